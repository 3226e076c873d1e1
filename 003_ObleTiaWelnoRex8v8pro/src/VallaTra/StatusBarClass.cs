/*
 * Status bar wrapper whose EnsureObject throws ObjectDisposedException once the native status bar
 * can no longer be obtained.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;
using System.Diagnostics;

namespace VallaTra
{
	internal partial class StatusBarClass : StatusBar
	{
		public StatusBarClass()
		{
		}

		[DebuggerNonUserCode]
		public unsafe void EnsureObject()
		{
			if (this.GetNativeStatusBar() == null)
			{
				throw new ObjectDisposedException("");
			}
		}
	}
}
