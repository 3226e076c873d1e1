/*
 * Exposes a selection manager's groups by index. It caches one SelectionGroupClass wrapper per
 * index, so repeated lookups of the same index return the same object. Count and the range check
 * both use Module1.alew on the native selection manager, and EnsureObject guards every access.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class SelectionGroupCollectionClass : SelectionGroupCollection
	{
		protected SelectionManagerClass selectMgr;

		/// <summary>
		/// Created on the first lookup that finds a native group; keys are group indexes.
		/// </summary>
		protected Dictionary<int, ObleTia.WelnoRex.SelectionGroup> selectGroupList;

		public override unsafe ObleTia.WelnoRex.SelectionGroup this[int index]
		{
			get
			{
				EnsureObject();
				SelectionManager* nativeSelectionManager = selectMgr.GetNativeSelectionManager();
				if (index >= 0 && index < Module1.alew(nativeSelectionManager))
				{
					// An in-range index with no native group returns null and caches nothing.
					if (Module1.alit(nativeSelectionManager, index) == null)
					{
						return null;
					}
					if (selectGroupList == null)
					{
						selectGroupList = new Dictionary<int, ObleTia.WelnoRex.SelectionGroup>();
					}
					else if (selectGroupList.ContainsKey(index))
					{
						ObleTia.WelnoRex.SelectionGroup selectionGroup = selectGroupList[index];
						if (selectionGroup != null)
						{
							return selectionGroup;
						}
					}
					// Reached when there is no cache yet, no entry for this index, or a null
					// entry; the new wrapper is stored under the index.
					SelectionGroupClass selectionGroupClass = new SelectionGroupClass(selectMgr, index);
					selectGroupList[index] = selectionGroupClass;
					return selectionGroupClass;
				}
				// Negative indexes and those at or beyond the native group count throw.
				throw new ArgumentOutOfRangeException();
			}
		}

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				return Module1.alew(selectMgr.GetNativeSelectionManager());
			}
		}

		public SelectionGroupCollectionClass(SelectionManagerClass selectMgr)
		{
			this.selectMgr = selectMgr;
		}

		public void EnsureObject()
		{
			if (selectMgr != null)
			{
				selectMgr.EnsureObject();
				return;
			}
			throw new ObjectDisposedException("");
		}
	}
}
