/*
 * Wraps one MDI child window by its handle and gives its document, its tab views and commands to
 * activate it or show a drawing or layer view. The native window is resolved from the stored
 * handle on each call, and every member first checks through EnsureObject that the window
 * collection and the native window still exist.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;

namespace VallaTra;

internal unsafe partial class WindowClass : Window
{
    protected WindowCollectionClass windows;

    protected HWND__* childHWnd;

    protected TabViewCollectionClass tabviews;

    public override unsafe Document Document
    {
        get
        {
            EnsureObject();
            CDJ2Doc* nativeDocument = GetNativeDocument();
            if (nativeDocument != null)
            {
                Module1.acls(nativeDocument);
                // acls is called on the native document before aclt returns its managed Document;
                // a window without a native document gives null.
                return Module1.aclt(nativeDocument);
            }

            return null;
        }
    }

    public override TabViewCollection TabViews
    {
        get
        {
            EnsureObject();
            if (tabviews == null)
            {
                // Created once on first access; it caches the tab view wrappers by handle.
                tabviews = new TabViewCollectionClass(this);
            }

            return tabviews;
        }
    }

    public override void Activate()
    {
        EnsureObject();
        Module1.akxu((CMDIChildWnd*)GetNativeWnd());
    }

    public override void ShowDrawingView(Drawing drawing)
    {
        EnsureObject();
        if (drawing == null)
        {
            throw new ArgumentNullException();
        }

        // The drawing must belong to this window's document; arguments are checked before the
        // native tab view is fetched.
        if (drawing.Document != Document)
        {
            throw new ArgumentException();
        }

        // The drawing must implement IDrawingClassAdaptor, or the cast throws
        // InvalidCastException.
        DrawingFeatureBase* nativeDrawingFeature = ((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature();
        CDJ2TabView* nativeTabView = GetNativeTabView();
        if (nativeTabView == null)
        {
            throw new InvalidOperationException();
        }

        Module1.AttachFeatureToView(nativeTabView, nativeDrawingFeature);
    }

    public override void ShowLayerView()
    {
        EnsureObject();
        CDJ2TabView* nativeTabView = GetNativeTabView();
        if (nativeTabView == null)
        {
            throw new InvalidOperationException();
        }

        Module1.adcl(nativeTabView);
    }

    public CBCGPMDIChildWnd* GetNativeWnd()
    {
        return (CBCGPMDIChildWnd*)Module1.ashv(Module1.alxf(), (CObject*)Module1.aldy(childHWnd));
    }

    public HWND__* GetNativeHWnd()
    {
        return childHWnd;
    }

    public void EnsureObject()
    {
        if (windows == null)
        {
            throw new ObjectDisposedException("");
        }

        windows.EnsureObject();
        // A handle that no longer resolves to a native child window is treated as a disposed
        // object.
        if (GetNativeWnd() == null)
        {
            throw new ObjectDisposedException("");
        }
    }

    public unsafe WindowClass(WindowCollectionClass windows, HWND__* hWnd)
    {
        this.windows = windows;
        childHWnd = hWnd;
    }
}
