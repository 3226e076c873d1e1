/*
 * Turns managed selection calls into native calls on the owning document's selection manager.
 * Shapes become record ids and layouts become layout ids. Each is checked to belong to this
 * document before any native call, so a bad argument throws before the selection is touched.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal partial class SelectionManagerClass
	{
		public override unsafe void SelectShapes(Shape[] shapes, Layout[] layouts, SelectionCombineMode mode)
		{
			EnsureObject();
			if (shapes == null || layouts == null)
			{
				throw new ArgumentNullException();
			}
			if (shapes.Length != layouts.Length)
			{
				throw new ArgumentException();
			}
			// These are parallel arrays: entry i of both describes shapes[i].
			long[] recordIds = new long[shapes.Length];
			int[] layoutIds = new int[shapes.Length];
			for (int i = 0; i < shapes.Length; i++)
			{
				recordIds[i] = GetShapeRecordId(shapes[i]);
				// -1 stands for no layout and is used when layouts[i] is null.
				layoutIds[i] = -1;
				if (layouts[i] != null)
				{
					// This is a reference comparison: the layout must belong to this very document
					// object.
					if (layouts[i].Document != doc)
					{
						throw new ArgumentException();
					}
					layoutIds[i] = layouts[i].ID;
				}
			}
			if (Module1.SelectFeatures(GetNativeSelectionManager(), recordIds, layoutIds, (int)mode) == 0)
			{
				// A zero result from the native selection is reported as
				// InvalidOperationException.
				throw new InvalidOperationException();
			}
		}

		public override void SelectShapes(Shape[] shapes, SelectionCombineMode mode)
		{
			EnsureObject();
			if (shapes == null)
			{
				throw new ArgumentNullException();
			}
			// A fresh Layout array holds only nulls, so every layout id becomes -1.
			SelectShapes(shapes, new Layout[shapes.Length], mode);
		}

		public override unsafe void SelectAll()
		{
			EnsureObject();
			Module1.SelectAllFeatures(GetNativeSelectionManager());
		}

		public override unsafe void ClearSelection()
		{
			EnsureObject();
			Module1.ClearFeatureSelection(GetNativeSelectionManager());
		}

		public override unsafe void ClearSelection(Shape[] shapes)
		{
			EnsureObject();
			if (shapes == null)
			{
				throw new ArgumentNullException();
			}
			long[] recordIds = new long[shapes.Length];
			for (int i = 0; i < shapes.Length; i++)
			{
				recordIds[i] = GetShapeRecordId(shapes[i]);
			}
			Module1.UnselectFeatures(GetNativeSelectionManager(), recordIds);
		}

		public unsafe SelectionManager* GetNativeSelectionManager()
		{
			DocumentClass documentClass = doc;
			if (documentClass != null)
			{
				return Module1.GetSelectionManager(documentClass.GetNativeDrawDocument());
			}
			// Returns null when the manager has no document.
			return null;
		}

		protected long GetShapeRecordId(Shape shape)
		{
			if (shape == null)
			{
				throw new ArgumentNullException();
			}
			// Temporary shapes are rejected along with shapes of another document.
			if (shape.IsTemporary || shape.Document != doc)
			{
				throw new ArgumentException();
			}
			return shape.RecordID.ToInt64();
		}

		internal void RaiseSelectionChanged(SelectionChangedEventArgs e) => OnSelectionChanged(e);
	}
}
