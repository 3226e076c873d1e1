using ObleTia.WelnoRex.UI;
using System;
namespace VallaTra
{
	internal class DrawingBarClass : DrawingBar
	{

      public DrawingBarClass()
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
