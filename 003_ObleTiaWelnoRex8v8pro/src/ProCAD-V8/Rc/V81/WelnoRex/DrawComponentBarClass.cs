using ObleTia.WelnoRex.UI;
using System;
namespace VallaTra
{
	internal class DrawComponentBarClass : DrawComponentBar
	{

      public DrawComponentBarClass()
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
