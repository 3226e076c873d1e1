/*
 * Wraps one selection group of a selection manager, identified only by its position index, and
 * looks up the native group again on each access instead of keeping a pointer. EnsureObject treats
 * the group as disposed once the manager is missing or its own check fails, or once the index
 * falls outside the count Module1.alew returns. Items, SelectionType and Points read through the
 * native group only after that check.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class SelectionGroupClass : ObleTia.WelnoRex.SelectionGroup
	{
		protected SelectionManagerClass selectMgr;

		/// <summary>
		/// Position in the manager's group list; if Module1.alew later returns a count at or below
		/// this value, EnsureObject reports the wrapper as disposed.
		/// </summary>
		protected int index;

		protected SelectedShapeCollectionClass selectedShapes;

		public override unsafe SelectedShapeCollection Items
		{
			get
			{
				EnsureObject();
				GetNativeSelectionGroup();
				if (selectedShapes == null)
				{
					// Created on first use and reused afterwards; the collection reads through
					// this wrapper on each access, so it follows the group's current contents.
					selectedShapes = new SelectedShapeCollectionClass(this);
				}
				return selectedShapes;
			}
		}

		public override Document Document
		{
			get
			{
				EnsureObject();
				return selectMgr.Document;
			}
		}

		public SelectionGroupClass(SelectionManagerClass selectMgr, int index)
		{
			this.selectMgr = selectMgr;
			this.index = index;
		}

		public unsafe void EnsureObject()
		{
			SelectionManagerClass selectionManagerClass = selectMgr;
			if (selectionManagerClass == null)
			{
				throw new System.ObjectDisposedException("");
			}
			selectionManagerClass.EnsureObject();
			SelectionManager* nativeSelectionManager = selectMgr.GetNativeSelectionManager();
			if (index < 0 || index >= Module1.alew(nativeSelectionManager))
			{
				throw new System.ObjectDisposedException("");
			}
		}

		public unsafe SelectionGroup* GetNativeSelectionGroup()
		{
			return Module1.alit(selectMgr.GetNativeSelectionManager(), index);
		}

		public override unsafe SelectionTypes SelectionType
		{
			get
			{
				EnsureObject();
				return (SelectionTypes)Module1.GetSelectionGroupType(GetNativeSelectionGroup());
			}
		}

		public override unsafe Point2d[] Points
		{
			get
			{
				EnsureObject();
				SelectionGroup* nativeSelectionGroup = GetNativeSelectionGroup();
				// The array size comes from the native point count, and each point is copied out
				// by position into a managed Point2d.
				Point2d[] points = new Point2d[Module1.GetSelectionGroupPointCount(nativeSelectionGroup)];
				for (int i = 0; i < points.Length; i++)
				{
					NativePoint2d* pt = Module1.GetSelectionGroupPoint(nativeSelectionGroup, i);
					points[i] = new Point2d(Module1.algb(pt), Module1.alfz(pt));
				}
				return points;
			}
		}
	}
}
