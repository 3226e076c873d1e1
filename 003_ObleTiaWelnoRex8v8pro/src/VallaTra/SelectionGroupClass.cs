using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class SelectionGroupClass : ObleTia.WelnoRex.SelectionGroup
	{
		protected SelectionManagerClass selectMgr;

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
	}
}
