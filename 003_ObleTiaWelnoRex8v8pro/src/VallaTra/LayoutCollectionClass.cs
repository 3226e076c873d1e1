/*
 * Exposes a drawing's native layout list as an indexed managed collection. Each public member
 * first calls EnsureObject, which throws ObjectDisposedException when the drawing is null and then
 * runs the drawing's own check. Native pointers are reached through the drawing (feature) or
 * through its document (draw document). The indexer turns a position into a native layout id, and
 * FindLayoutByID returns one cached LayoutClass per id, so repeated lookups yield the same object.
 * RemoveLayout clears and drops a cached wrapper; RemoveAt does not touch the cache.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class LayoutCollectionClass : LayoutCollection
	{
		protected Drawing drawing;

		/// <summary>
		/// Wrappers keyed by layout id, created lazily by FindLayoutByID and removed only by
		/// RemoveLayout.
		/// </summary>
		protected Dictionary<int, Layout> layoutList;

		public override unsafe Layout this[int index]
		{
			get
			{
				EnsureObject();
				DrawingFeatureBase* nativeDrawingFeature = GetNativeDrawingFeature();
				// Index must lie in [0, Count); with 3 layouts, index 3 throws
				// ArgumentOutOfRangeException.
				if (index >= 0 && index < Module1.alxw(nativeDrawingFeature))
				{
					// The id found at this position is resolved through the cache, so the same
					// layout always returns the same wrapper.
					return FindLayoutByID((int)Module1.alxn(Module1.alxy(nativeDrawingFeature, index)));
				}
				throw new ArgumentOutOfRangeException();
			}
		}

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				return Module1.alxw(GetNativeDrawingFeature());
			}
		}

		public override Drawing Drawing
		{
			get
			{
				EnsureObject();
				return drawing;
			}
		}

		public LayoutCollectionClass(Drawing drawing)
		{
			this.drawing = drawing;
		}

		public override void Remove(Layout layout)
		{
			EnsureObject();
			if (layout == null)
			{
				throw new ArgumentNullException();
			}
			// A layout that is not found (-1) is ignored instead of throwing.
			int num = IndexOf(layout);
			if (num >= 0)
			{
				RemoveAt(num);
			}
		}

		public override unsafe void RemoveAt(int index)
		{
			EnsureObject();
			DrawingFeatureBase* nativeDrawingFeature = GetNativeDrawingFeature();
			if (index >= 0 && index < Module1.alxw(nativeDrawingFeature))
			{
				int num = (int)Module1.alxn(Module1.alxy(nativeDrawingFeature, index));
				// A zero result from the native call becomes InvalidOperationException.
				if (Module1.anxp(GetNativeDrawDocument(), num, 1) == 0)
				{
					throw new InvalidOperationException();
				}
				return;
			}
			throw new ArgumentOutOfRangeException();
		}

		public override int IndexOf(Layout layout)
		{
			EnsureObject();
			if (layout == null)
			{
				throw new ArgumentNullException();
			}
			// A layout from another drawing never matches, even if its ID also exists here.
			if (layout.Drawing != Drawing)
			{
				return -1;
			}
			int num = IndexOfID(layout.ID);
			if (num == -1)
			{
				return -1;
			}
			return num;
		}

		public override unsafe int IndexOfID(int id)
		{
			EnsureObject();
			DrawingFeatureBase* nativeDrawingFeature = GetNativeDrawingFeature();
			return (int)Module1.aqfv(nativeDrawingFeature, id);
		}

		public unsafe Layout FindLayoutByID(int id)
		{
			EnsureObject();
			// Ids with no native layout are rejected before anything is cached.
			if (Module1.alux(GetNativeDrawingFeature(), id) == null)
			{
				throw new ArgumentException();
			}
			if (layoutList == null)
			{
				layoutList = new Dictionary<int, Layout>();
			}
			if (layoutList.ContainsKey(id))
			{
				return layoutList[id];
			}
			LayoutClass layoutClass = new LayoutClass(drawing, id);
			layoutList.Add(id, layoutClass);
			return layoutClass;
		}

		public void RemoveLayout(int id)
		{
			EnsureObject();
			// The cast holds because only FindLayoutByID adds entries, and it adds LayoutClass; a
			// later lookup of this id builds a new wrapper.
			if (layoutList != null && layoutList.ContainsKey(id))
			{
				((LayoutClass)layoutList[id]).ClearObject();
				layoutList.Remove(id);
			}
		}

		protected void EnsureObject()
		{
			if (drawing == null)
			{
				// A null drawing is treated as disposed.
				throw new ObjectDisposedException("");
			}
			((IDrawingClassAdaptor)drawing).EnsureObject();
		}

		protected unsafe DrawingFeatureBase* GetNativeDrawingFeature()
		{
			Drawing drawing = this.drawing;
			if (drawing != null)
			{
				return ((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature();
			}
			return null;
		}

		protected unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			Drawing drawing = this.drawing;
			if (drawing != null)
			{
				// The hard cast throws if Document is not a DocumentClass; a null document yields
				// null.
				DocumentClass documentClass = (DocumentClass)drawing.Document;
				if (documentClass != null)
				{
					return documentClass.GetNativeDrawDocument();
				}
			}
			return null;
		}
	}
}
