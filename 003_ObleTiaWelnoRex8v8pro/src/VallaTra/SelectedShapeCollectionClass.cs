/*
 * Presents the shapes held by one of three native sources (a selection manager, a shape-group
 * parameter item or a selection group) as one indexed collection. The constructor used fixes
 * classType, and each member switches on it to reach the matching native object, so the source
 * cannot change after construction. Count and the indexer both go through EnsureObject, which
 * checks that the chosen source is still live before any native call.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class SelectedShapeCollectionClass : SelectedShapeCollection
	{
		/// <summary>
		/// Names the source this instance reads from; only the constructor sets it.
		/// </summary>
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
			// A missing source or an unknown classType throws ObjectDisposedException, so later
			// code can dereference the field that belongs to the current classType.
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

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				switch (classType)
				{
				case ClassType.SelectionManager:
					return Module1.GetSelectedFeatureCount(selectMgr.GetNativeSelectionManager());
				case ClassType.ShapeGroupParameterItem:
					return Module1.GetParameterItemFeatureCount(shapeGroupParameterItem.GetNativeParameterItem());
				// The default branch stands for SelectionGroup, because EnsureObject has already
				// thrown for any value outside the three.
				default:
					return Module1.GetSelectionGroupFeatureCount(selectGroup.GetNativeSelectionGroup());
				}
			}
		}

		public override unsafe SelectedShape this[int index]
		{
			get
			{
				// Count runs EnsureObject, so this check also validates the source; for example,
				// with Count 4, indexes 4 and -1 throw before any native read.
				if (index < 0 || index >= Count)
				{
					throw new System.ArgumentOutOfRangeException();
				}
				// Only the selection manager and selection group calls fill layoutId; for a
				// parameter item it stays -1, so that shape gets no layout.
				int layoutId = -1;
				long recordId;
				DocumentClass doc;
				switch (classType)
				{
				case ClassType.SelectionManager:
					recordId = Module1.GetSelectedFeature(selectMgr.GetNativeSelectionManager(), index, &layoutId);
					doc = (DocumentClass)selectMgr.Document;
					break;
				case ClassType.ShapeGroupParameterItem:
				{
					DJ2Command.ParameterItemBase* paramItem = shapeGroupParameterItem.GetNativeParameterItem();
					recordId = Module1.GetParameterItemFeature(paramItem, index);
					// Here the document is taken from the native parameter item itself, not from a
					// managed owner as in the other two cases.
					doc = GetDocument(Module1.GetParameterItemDocument(paramItem));
					break;
				}
				default:
					recordId = Module1.GetSelectionGroupFeature(selectGroup.GetNativeSelectionGroup(), index, &layoutId);
					doc = (DocumentClass)selectGroup.Document;
					break;
				}
				// For example, layoutId 3 yields doc.GetLayoutByID(3) as the layout, while -1
				// yields null.
				return new SelectedShape(doc.FindShapeByRecordId(recordId), layoutId == -1 ? null : doc.GetLayoutByID(layoutId));
			}
		}
	}
}
