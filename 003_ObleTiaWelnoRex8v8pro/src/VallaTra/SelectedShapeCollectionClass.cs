using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class SelectedShapeCollectionClass : SelectedShapeCollection
	{
		public enum ClassType
		{
			SelectionManager,
			ShapeGroupParameterItem,
			SelectionGroup,
		}

		protected SelectionManagerClass selectMgr;

		protected ShapeGroupParameterItemClass shapeGroupParameterItem;

		protected SelectionGroupClass selectGroup;

		protected ClassType classType;

		public SelectedShapeCollectionClass(SelectionGroupClass selectGroup)
		{
			this.selectGroup = selectGroup;
			classType = ClassType.SelectionGroup;
		}

		public SelectedShapeCollectionClass(ShapeGroupParameterItemClass shapeGroupParameterItem)
		{
			this.shapeGroupParameterItem = shapeGroupParameterItem;
			classType = ClassType.ShapeGroupParameterItem;
		}

		public SelectedShapeCollectionClass(SelectionManagerClass selectMgr)
		{
			this.selectMgr = selectMgr;
			classType = ClassType.SelectionManager;
		}

		public void EnsureObject()
		{
			switch (classType)
			{
			case ClassType.SelectionManager:
			{
				SelectionManagerClass selectionManagerClass = selectMgr;
				if (selectionManagerClass == null)
				{
					throw new System.ObjectDisposedException("");
				}
				selectionManagerClass.EnsureObject();
				break;
			}
			case ClassType.ShapeGroupParameterItem:
			{
				ShapeGroupParameterItemClass shapeGroupParameterItemClass = shapeGroupParameterItem;
				if (shapeGroupParameterItemClass == null)
				{
					throw new System.ObjectDisposedException("");
				}
				((IParameterItemClassAdaptor)shapeGroupParameterItemClass).EnsureObject();
				break;
			}
			case ClassType.SelectionGroup:
			{
				SelectionGroupClass selectionGroupClass = selectGroup;
				if (selectionGroupClass == null)
				{
					throw new System.ObjectDisposedException("");
				}
				selectionGroupClass.EnsureObject();
				break;
			}
			default:
				throw new System.ObjectDisposedException("");
			}
		}
	}
}
