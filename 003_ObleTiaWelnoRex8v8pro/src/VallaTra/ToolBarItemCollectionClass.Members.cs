/*
 * Removes toolbar items by index and counts them through the native toolbar.
 */
using System;
namespace VallaTra
{
	internal partial class ToolBarItemCollectionClass
	{
      public override unsafe void RemoveAt(int index)
      {
         EnsureObject();
         // The native remove reports failure as 0, which surfaces as ArgumentOutOfRangeException.
         if (Module1.RemoveToolBarButton(toolbar.GetNativeToolBar(), index) == 0)
         {
            throw new ArgumentOutOfRangeException();
         }
      }

      protected unsafe int GetToolbarButtonCount()
      {
         return Module1.GetToolBarButtonCount(toolbar.GetNativeToolBar());
      }
	}

}
