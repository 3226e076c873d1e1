/*
 * Wraps one toolbar of a toolbar collection by holding that collection and the toolbar's ID, and
 * exposes its built-in flag, visibility, index and items. Every member first checks through
 * EnsureObject that the collection and the native toolbar still exist.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex.UI;
using ObleTia.WelnoRex;

namespace VallaTra;

internal unsafe partial class ToolBarClass : ToolBar
{
    protected ToolBarCollectionClass toolbars;

    protected int toolbarID;

    protected ToolBarItemCollectionClass toolbarItems;

    public override unsafe bool BuiltIn
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            // A zero result from aobt reads as built in; any other value reads as not built in.
            int num = ((Module1.aobt(GetNativeToolBar()) == 0) ? 1 : 0);
            return (byte)num != 0;
        }
    }

    public override unsafe bool Visible
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            EnsureObject();
            // Tests bit 28 of the amcu result: for example 0x10000000 gives true and 0x0FFFFFFF
            // gives false.
            bool result = ((Module1.amcu((CWnd*)GetNativeToolBar()) >> 28) & 1) != 0;
            return result;
        }
    }

    public override int Index
    {
        get
        {
            EnsureObject();
            return toolbars.IndexOf(this);
        }
    }

    public override ToolBarItemCollection Items
    {
        get
        {
            EnsureObject();
            if (toolbarItems == null)
            {
                // The item collection is created on first use and reused afterwards.
                toolbarItems = new ToolBarItemCollectionClass(this);
            }

            return toolbarItems;
        }
    }

    public unsafe void EnsureObject()
    {
        if (toolbars == null)
        {
            throw new ObjectDisposedException("");
        }

        toolbars.EnsureObject();
        if (GetNativeToolBar() == null)
        {
            throw new ObjectDisposedException("");
        }
    }

    public ToolBarClass(ToolBarCollectionClass toolbars, int id)
    {
        this.toolbars = toolbars;
        toolbarID = id;
    }
}
