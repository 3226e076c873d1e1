/*
 * Presents a toolbar's native buttons as an indexed collection of managed items. The indexer and
 * IndexOf walk the native bar by position through Module1.anma. GetToolBarItem turns a native
 * button pointer into a managed item, choosing the wrapper class from the button's item type and
 * caching it by pointer. The cache is static, so every collection instance and the static
 * GetManagedToolBarItem share one pointer-to-item map, and a button returned through
 * GetToolBarItem always maps to the same managed object.
 */
using ObleTia.WelnoRex.UI;
using System;
using System.Collections.Generic;
namespace VallaTra
{
	internal partial class ToolBarItemCollectionClass : ToolBarItemCollection
	{

      public override unsafe ToolBarItem this[int index]
      {
         get
         {
            EnsureObject();
            CBCGPToolBar* nativeBar = toolbar.GetNativeToolBar();
            // Valid indices run from 0 to the button count minus one. Anything outside that range,
            // such as -1 or Count, throws ArgumentOutOfRangeException.
            if ((index >= 0) && 
                (index < GetToolbarButtonCount()))
            {
               return GetToolBarItem(Module1.anma(nativeBar, index));
            }
            else
            {
               throw new ArgumentOutOfRangeException();
            }
         }
      }

      public override int Count
      {
         get
         {
            EnsureObject();
            return GetToolbarButtonCount();
         }
      }

      public override void Remove(ToolBarItem toolbarItem)
      {
         EnsureObject();
         if(toolbarItem == null)
         {
            throw new ArgumentNullException();
         }
         // The position comes from IndexOf's pointer comparison, so the item is found only if it
         // wraps a button on this toolbar.
         int index = IndexOf(toolbarItem);
         this.RemoveAt(index);
      }

      /// <summary>
      /// Checks the item through IToolBarItemClassAdaptor, then compares its native button pointer
      /// with each button on the bar in order. Returns the first matching position, or -1 when
      /// there is no match.
      /// </summary>
      public override unsafe int IndexOf(ToolBarItem toolbarItem)
      {
         EnsureObject();
         if(toolbarItem == null)
         {
            throw new ArgumentNullException();
         }
         CBCGPToolBar* nativeBar = toolbar.GetNativeToolBar();
         ((IToolBarItemClassAdaptor)toolbarItem).EnsureObject();
		   CBCGPToolbarButton* button = ((IToolBarItemClassAdaptor)toolbarItem).GetNativeToolbarButton();
		   int count = GetToolbarButtonCount();
         for(int i = 0; i < count; ++i)
         {
            if(button == Module1.anma(nativeBar, i))
            {
               return i;
            }
         }
         return -1;
      }

		public void EnsureObject()
		{
			// A null toolbar throws ObjectDisposedException. Otherwise the toolbar's own check
			// runs.
			if (this.toolbar != null)
			{
				this.toolbar.EnsureObject();
			}
			else
			{
				throw new ObjectDisposedException("");
			}
		}
		public ToolBarItemCollectionClass(ToolBarClass toolbar)
		{
			this.toolbar = toolbar;
		}

		protected ToolBarClass toolbar;

      /// <summary>
      /// Returns the cached wrapper for a pointer already seen. Otherwise it builds a button,
      /// combo-box or separator wrapper, or a plain ToolBarItemClass for any other type, and caches
      /// it, so repeated lookups of one button yield the same object.
      /// </summary>
      public unsafe ToolBarItem GetToolBarItem(CBCGPToolbarButton* nativeButton)
      {
         EnsureObject();
         ToolBarItem toolbarItem;
         IntPtr button = new IntPtr(nativeButton);
         if(toolbarItemList == null)
         {
            toolbarItemList = new Dictionary<IntPtr, ToolBarItem>();
         }
         
         if (toolbarItemList.ContainsKey(button))
         {
            return toolbarItemList[button];
         }
         else
         {
            ToolBarItemType type = ToolBarItemClass.GetToolBarItemType(nativeButton);
            if(type == ToolBarItemType.Button)
            {
               toolbarItem = new ToolBarButtonItemClass(toolbar, nativeButton); 
            }
            else if(type == ToolBarItemType.ComboBox)
            {
               toolbarItem = new ToolBarComboBoxItemClass(toolbar, nativeButton); 
            }
            else if(type == ToolBarItemType.Separator)
            {
               toolbarItem = new ToolBarSeparatorItemClass(toolbar, nativeButton);
            }  
            else
            {
               toolbarItem = new ToolBarItemClass(toolbar, nativeButton);
            }
            toolbarItemList.Add(button, toolbarItem);
            return toolbarItem;
         }
      }

      /// <summary>
      /// Lookup only, with no toolbar check: it returns null for a null pointer, before anything
      /// has been cached, or for a pointer that is not cached, and it never creates a wrapper.
      /// </summary>
      public static unsafe ToolBarItem GetManagedToolBarItem(CBCGPToolbarButton* button)
      {
         if(button == null)
         {
            return null;
         }
         if(toolbarItemList == null)
         {
            return null;
         }
         IntPtr intPtr = new IntPtr(button);
         if(toolbarItemList.ContainsKey(intPtr))
         {
            return toolbarItemList[intPtr];
         }
         return null;
      }
      /// <summary>
      /// Created on the first GetToolBarItem call. Keys are native button addresses wrapped in
      /// IntPtr.
      /// </summary>
      protected static Dictionary<IntPtr, ToolBarItem> toolbarItemList = null;

	}

}
