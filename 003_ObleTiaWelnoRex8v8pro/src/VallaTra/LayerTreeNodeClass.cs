/*
 * Pairs a layer-bar selection with its layer item. Reading Layer checks the bar and then the layer
 * again, so a node kept after its layer has gone throws ObjectDisposedException.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;
namespace VallaTra
{
	internal class LayerTreeNodeClass : LayerTreeNode
	{
		protected LayerBarClass layerBar;

		protected LayerItemClass layerItem;


      public override Layer Layer
      {
         get
         {
            EnsureObject();
            return this.layerItem;
         }
      }
		public void EnsureObject()
		{
			this.layerBar.EnsureObject();
			this.layerItem.EnsureObject();
		}
		public LayerTreeNodeClass(LayerBarClass layerBar, LayerItemClass layerItem)
		{
			this.layerBar = layerBar;
			this.layerItem = layerItem;
		}
	}

}
