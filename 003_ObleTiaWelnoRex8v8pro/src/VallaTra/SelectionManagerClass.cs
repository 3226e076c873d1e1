/*
 * Gives access to a document's selection. It hands out shape and group collections that are
 * created on first use and tied back to this manager. The single-shape select and clear calls are
 * reduced to their array forms. Every accessor depends on EnsureObject, which passes the liveness
 * check on to the owning document.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal partial class SelectionManagerClass : ObleTia.WelnoRex.SelectionManager
	{
		protected DocumentClass doc;

		protected SelectedShapeCollectionClass selectedShapes;

		protected SelectionGroupCollectionClass selectionGroups;

		/// <summary>
		/// Created once and reused; the collection reads the native selection manager on each
		/// access.
		/// </summary>
		public override SelectedShapeCollection SelectedShapes
		{
			get
			{
				EnsureObject();
				if (selectedShapes == null)
				{
					selectedShapes = new SelectedShapeCollectionClass(this);
				}
				return selectedShapes;
			}
		}

		public override SelectionGroupCollection SelectionGroups
		{
			get
			{
				EnsureObject();
				if (selectionGroups == null)
				{
					selectionGroups = new SelectionGroupCollectionClass(this);
				}
				return selectionGroups;
			}
		}

		public override Document Document
		{
			get
			{
				EnsureObject();
				return doc;
			}
		}

		public SelectionManagerClass(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override void SelectShape(Shape shape, Layout layout, SelectionCombineMode mode)
		{
			// One shape and one layout become one-element arrays, so index 0 of each pairs them.
			Layout[] layouts = new Layout[1] { layout };
			SelectShapes(new Shape[1] { shape }, layouts, mode);
		}

		public override void SelectShape(Shape shape, SelectionCombineMode mode)
		{
			// This overload without a layout forwards to the array form that takes no layouts.
			SelectShapes(new Shape[1] { shape }, mode);
		}

		public override void ClearSelection(Shape shape)
		{
			ClearSelection(new Shape[1] { shape });
		}

		public void EnsureObject()
		{
			// A null document counts as disposed; otherwise the document's own EnsureObject
			// decides.
			if (doc != null)
			{
				doc.EnsureObject();
				return;
			}
			throw new ObjectDisposedException("");
		}
	}
}
