/*
 * Pairs a draw-component bar with one master component. Reading MasterDrawComponent first runs
 * both objects' EnsureObject checks, so a stale item fails through one of them instead of
 * returning its master.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;
namespace VallaTra
{
	internal class DrawComponentListItemClass : DrawComponentListItem
	{
		protected DrawComponentBarClass componentBar;

		protected MasterDrawComponentClass masterComponent;


		public override MasterDrawComponent MasterDrawComponent
		{
			get
			{
				this.EnsureObject();
				return this.masterComponent;
			}
		}
		public void EnsureObject()
		{
			// The bar is checked first, so a missing native bar throws ObjectDisposedException
			// before the master is examined.
			this.componentBar.EnsureObject();
			this.masterComponent.EnsureObject();
		}
		public DrawComponentListItemClass(DrawComponentBarClass componentBar, MasterDrawComponentClass masterComponent)
		{
			this.componentBar = componentBar;
			this.masterComponent = masterComponent;
		}
	}

}
