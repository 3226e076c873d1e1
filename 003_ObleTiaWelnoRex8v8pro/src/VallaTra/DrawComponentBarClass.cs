/*
 * Wraps the main frame's native draw-component bar for managed callers. The bar pointer is fetched
 * again from the main window on every use and never stored, and the bar's selection is turned into
 * a list item tied to the active document's master component collection.
 */
using ObleTia.WelnoRex.UI;
using System;
namespace VallaTra
{
	internal class DrawComponentBarClass : DrawComponentBar
	{

      public DrawComponentBarClass()
      {
      }
		/// <summary>
		/// Throws ObjectDisposedException when the main window gives no native bar, so SelectedItem
		/// fails before it touches native memory.
		/// </summary>
		public unsafe void EnsureObject()
		{
			if (this.GetNativeBar() == null)
			{
				throw new ObjectDisposedException("");
			}
		}

      public override unsafe DrawComponentListItem SelectedItem
      {
         get
         {
            EnsureObject();
            // A null native selection gives null. Otherwise the ID that Api.alpi reads from it is
            // looked up in the active document's master collection.
            DrawComponent2dFeatureDefine* master = Module1.GetDrawComponentBarSelectedItem(this.GetNativeBar());
            if (master == null)
            {
               return null;
            }
            DocumentClass doc = GetDocument(GetActiveDocument());
            MasterDrawComponentCollectionClass masters = (MasterDrawComponentCollectionClass)doc.MasterDrawComponents;
            return new DrawComponentListItemClass(this, (MasterDrawComponentClass)masters.GetMasterDrawComponentByID(Api.alpi(master)));
         }
      }

      public unsafe CDrawComponentBar* GetNativeBar()
      {
         return Module1.GetMainFrameDrawComponentBar(Module1.AfxGetMainWnd());
      }
	}

}
