/*
 * General base for tab views that holds a view's window handle and owning collection and resolves
 * the native view from that handle on each call. Every public member first calls EnsureObject,
 * which fails once the collection or native view is gone, and only then reads the document, index
 * or handle.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;

namespace VallaTra;

internal abstract partial class NativeTabViewBase : TabView, ITabViewClassAdaptor
{
    protected TabViewCollectionClass tabviews;

    protected unsafe HWND__* viewHWnd;

    public override unsafe Document Document
    {
        get
        {
            EnsureObject();
            CDJ2Doc* nativeDocument = GetNativeDocument();
            if (nativeDocument != null)
            {
                Module1.acls(nativeDocument);
                return Module1.aclt(nativeDocument);
            }

            return null;
        }
    }

    public override int TabIndex
    {
        get
        {
            EnsureObject();
            // The index comes from the collection, which finds the tab by this view's window
            // handle.
            return tabviews.IndexOf(this);
        }
    }

    public override unsafe nint WindowHandle
    {
        get
        {
            EnsureObject();
            nint num = (nint)viewHWnd;
            return num;
        }
    }

    public override void Activate()
    {
        EnsureObject();
        tabviews.Window.ActiveTabView = this;
    }

    public virtual unsafe CDJ2BaseView* GetNativeView()
    {
        return (CDJ2BaseView*)Module1.ashv(Module1.acaq(), (CObject*)Module1.aldy(viewHWnd));
    }

    public virtual unsafe HWND__* GetNativeHWnd()
    {
        return viewHWnd;
    }

    public virtual unsafe void EnsureObject()
    {
        if (tabviews == null)
        {
            throw new ObjectDisposedException("");
        }

        tabviews.EnsureObject();
        // A handle whose native view can no longer be resolved is treated as a disposed object.
        if (GetNativeView() == null)
        {
            throw new ObjectDisposedException("");
        }
    }

    public unsafe NativeTabViewBase(TabViewCollectionClass views, HWND__* hwnd)
    {
        tabviews = views;
        viewHWnd = hwnd;
    }
}
