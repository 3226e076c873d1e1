/*
 * Hands out toolbar wrappers keyed by id, creating each one on first request and returning the
 * cached instance after that. It also finds a toolbar's position in the main window. Both lookups
 * first check that the toolbar manager for the main window still exists.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace VallaTra
{
	internal class ToolBarCollectionClass : ToolBarCollection
	{
		/// <summary>
		/// Created on the first GetToolBarByID call. Entries are never removed here.
		/// </summary>
		protected Dictionary<int, ToolBar> toolbarList;

		public ToolBarCollectionClass()
		{
		}

		[DebuggerNonUserCode]
		public ToolBar GetToolBarByID(int id)
		{
			this.EnsureObject();
			if (this.toolbarList == null)
			{
				this.toolbarList = new Dictionary<int, ToolBar>();
			}
			ToolBar result;
			// The same id always yields the same wrapper object. For example, two calls with id 7
			// return one instance, created by the first call.
			if (this.toolbarList.ContainsKey(id))
			{
				result = this.toolbarList[id];
			}
			else
			{
				ToolBar toolBar = new ToolBarClass(this, id);
				this.toolbarList.Add(id, toolBar);
				result = toolBar;
			}
			return result;
		}

		[DebuggerNonUserCode]
		public unsafe void EnsureObject()
		{
			if (SDK.GetToolBarManager(SDK.GetApplicationInstance(), (CObject*)SDK.AfxGetMainWnd()) == null)
			{
				throw new ObjectDisposedException("");
			}
		}

		public override unsafe int IndexOf(ToolBar toolbar)
		{
			this.EnsureObject();
			if (toolbar == null)
			{
				throw new ArgumentNullException();
			}
			((ToolBarClass)toolbar).EnsureObject();
			// The cast requires a ToolBarClass instance. Another ToolBar implementation throws
			// InvalidCastException, and a stale toolbar fails its own EnsureObject first.
			return Module1.GetToolBarIndex(Module1.AfxGetMainWnd(), ((ToolBarClass)toolbar).GetNativeToolBar());
		}
	}
}
