/*
 * Wraps the main window's status bar for visibility and information text, passing elapse through.
 * Each member looks the native bar up again on every call.
 */
using System;

namespace VallaTra
{
	internal partial class StatusBarClass
	{
		public override unsafe bool Visible
		{
			get
			{
				this.EnsureObject();
				// Visible is bit 28 of amcu's result; for example, 0x10000000 gives true.
				return ((Module1.amcu((CWnd*)this.GetNativeStatusBar()) >> 28) & 1) != 0;
			}
			set
			{
				this.EnsureObject();
				Module1.ShowControlBar((CWnd*)this.GetNativeStatusBar(), value ? 1 : 0);
			}
		}

		public override unsafe void SetInformation(string text, uint elapse)
		{
			this.EnsureObject();
			if (text == null)
			{
				throw new ArgumentNullException();
			}
			Module1.SetStatusBarInformation(this.GetNativeStatusBar(), text, elapse);
		}

		public unsafe CBCGPStatusBar* GetNativeStatusBar()
		{
			return Module1.GetMainFrameStatusBar(Module1.AfxGetMainWnd());
		}
	}
}
