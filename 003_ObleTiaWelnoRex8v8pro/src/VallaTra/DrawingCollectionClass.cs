/*
 * Presents the drawings of a native draw document as a managed collection that can be addressed by
 * position or by ID. Counts, lookups and deletion all query the native document fetched from doc
 * on each call, so positions are never stored here. GetDrawingByID is the one place wrappers are
 * made. It keeps one wrapper per ID in drawingList, so repeated lookups return the same object.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class DrawingCollectionClass : DrawingCollection
	{
		protected DocumentClass doc;

		protected Dictionary<int, Drawing> drawingList;

		public override unsafe Drawing this[int index]
		{
			get
			{
				EnsureObject();
				if (index >= 0 && index < Count)
				{
					// The position is mapped to an ID through Module1.alxz and then Module1.alxs.
					// That ID goes through GetDrawingByID so the cached wrapper is reused.
					return GetDrawingByID((int)Module1.alxs(Module1.alxz(GetNativeDrawDocument(), index)));
				}
				throw new ArgumentOutOfRangeException();
			}
		}

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				return Module1.alzh(GetNativeDrawDocument());
			}
		}

		public override unsafe int PaperCount
		{
			get
			{
				EnsureObject();
				return Module1.amau(GetNativeDrawDocument());
			}
		}

		public override unsafe int PartCount
		{
			get
			{
				EnsureObject();
				return Module1.aqbx(GetNativeDrawDocument());
			}
		}

		public DrawingCollectionClass(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override void Remove(Drawing drawing)
		{
			EnsureObject();
			if (drawing == null)
			{
				throw new ArgumentNullException();
			}
			// IndexOf returns -1 both for a drawing from another document and for an unknown ID,
			// and both cases end here as ArgumentException.
			int num = IndexOf(drawing);
			if (num < 0)
			{
				throw new ArgumentException();
			}
			RemoveAt(num);
		}

		public override int IndexOf(Drawing layer)
		{
			EnsureObject();
			if (layer == null)
			{
				throw new ArgumentNullException();
			}
			if (layer.Document == doc)
			{
				int num = IndexOfID(layer.ID);
				if (num != -1)
				{
					return num;
				}
				return -1;
			}
			return -1;
		}

		public override unsafe int IndexOfID(int id)
		{
			EnsureObject();
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			return (int)Module1.anxo(nativeDrawDocument, id);
		}

		public override unsafe Drawing GetDrawingByID(int id)
		{
			EnsureObject();
			// A null pointer means the ID is unknown, so nothing is created or cached.
			DrawingFeatureBase* ptr = Module1.aley(GetNativeDrawDocument(), id);
			if (ptr == null)
			{
				throw new ArgumentException();
			}
			if (drawingList == null)
			{
				drawingList = new Dictionary<int, Drawing>();
			}
			if (drawingList.ContainsKey(id))
			{
				return drawingList[id];
			}
			DrawingType drawingType = Module1.anrs(ptr);
			switch (drawingType)
			{
			case DrawingType.Paper:
			{
				PaperClass paperClass = new PaperClass(doc, id);
				drawingList.Add(id, paperClass);
				return paperClass;
			}
			case DrawingType.Part:
			{
				PartClass partClass = new PartClass(doc, id);
				drawingList.Add(id, partClass);
				return partClass;
			}
			// Types other than Paper and Part return null without being cached, so each later call
			// repeats the native lookup.
			default:
				return null;
			}
		}

		public void RemoveDrawing(int id)
		{
			EnsureObject();
			if (drawingList != null && drawingList.ContainsKey(id))
			{
				((IDrawingClassAdaptor)drawingList[id]).ClearObject();
				drawingList.Remove(id);
			}
		}

		protected void EnsureObject()
		{
			if (doc == null)
			{
				throw new ObjectDisposedException("");
			}
		}

		public override unsafe void RemoveAt(int index)
		{
			EnsureObject();
			if (index < 0 || index >= Count)
			{
				throw new ArgumentOutOfRangeException();
			}
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			// Deletes by the ID found the same way as in the indexer. A zero result becomes
			// InvalidOperationException, and drawingList is left unchanged.
			if (Module1.DeleteDrawing(nativeDrawDocument, Module1.alxs(Module1.alxz(nativeDrawDocument, index)), 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		protected unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass documentClass = doc;
			if (documentClass != null)
			{
				return documentClass.GetNativeDrawDocument();
			}
			return null;
		}
	}
}
