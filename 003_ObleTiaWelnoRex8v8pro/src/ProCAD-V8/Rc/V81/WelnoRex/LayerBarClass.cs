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
			if (base.GetNativeBar() == null)
			{
				throw new ObjectDisposedException("");
			}
		}
	}

}
