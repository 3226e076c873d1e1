/*
 * Wraps the main frame's native layer bar and turns its selected layer into a tree node. The layer
 * ID that Module1.aocz reads from the native selection is looked up in the active document's layer
 * table.
 */
using ObleTia.WelnoRex.UI;
using System;
namespace VallaTra
{
	internal class LayerBarClass : LayerBar
	{

      public LayerBarClass()
      {
      }
		public unsafe void EnsureObject()
		{
			if (this.GetNativeBar() == null)
			{
				throw new ObjectDisposedException("");
			}
		}

      public override unsafe LayerTreeNode SelectedNode
      {
         get
         {
            EnsureObject();
            LayerFeature* layer = Module1.GetLayerBarSelectedLayer(this.GetNativeBar());
            // When nothing is selected in the native bar, the result is null instead of an
            // exception.
            if (layer == null)
            {
               return null;
            }
            DocumentClass doc = GetDocument(GetActiveDocument());
            return new LayerTreeNodeClass(this, (LayerItemClass)doc.LayerTable.GetLayerByID(Module1.aocz(layer)));
         }
      }

      public unsafe CLayerBar* GetNativeBar()
      {
         return Module1.GetMainFrameLayerBar(Module1.AfxGetMainWnd());
      }
	}

}
