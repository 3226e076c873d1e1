/*
 * Exposes the tabs of one window as TabView objects, reading the count and tab handles from the
 * window's native tab view. A wrapper is created on the first request for a handle and cached
 * under that handle, so repeated lookups of one tab return the same object. Every member first
 * checks that the owning window is still alive.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;

namespace VallaTra;

internal class TabViewCollectionClass : TabViewCollection
{
    protected WindowClass window;

    protected Dictionary<nint, TabView> viewList;

    public override Document Document
    {
        get
        {
            EnsureObject();
            return window.Document;
        }
    }

    public Window Window
    {
        get
        {
            EnsureObject();
            return window;
        }
    }

    public void EnsureObject()
    {
        if (window == null)
        {
            throw new ObjectDisposedException("");
        }

        window.EnsureObject();
    }

    public TabViewCollectionClass(WindowClass window)
    {
        this.window = window;
    }

    public unsafe int Count
    {
        get
        {
            EnsureObject();
            return Module1.GetTabCount(window.GetNativeTabView());
        }
    }

    public unsafe TabView this[int index]
    {
        get
        {
            EnsureObject();
            // For example, with Count 3 the valid indexes are 0 to 2; index 3 throws.
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            return GetTabView(Module1.GetTabWnd(window.GetNativeTabView(), index));
        }
    }

    public unsafe int IndexOf(TabView tabview)
    {
        EnsureObject();
        if (tabview == null)
        {
            throw new ArgumentNullException();
        }

        // The cast requires the view to implement ITabViewClassAdaptor, or an InvalidCastException
        // is raised.
        return Module1.FindTab(window.GetNativeTabView(), ((ITabViewClassAdaptor)tabview).GetNativeHWnd());
    }

    public unsafe TabView GetTabView(HWND__* hWnd)
    {
        EnsureObject();
        if (hWnd == null)
        {
            return null;
        }

        if (viewList == null)
        {
            viewList = new Dictionary<nint, TabView>();
        }

        nint key = (nint)hWnd;
        if (viewList.ContainsKey(key))
        {
            return viewList[key];
        }

        TabView tabview;
        // A non-null ashv result for the view runtime class picks a drawing view; any other handle
        // becomes a layer view.
        if (Module1.ashv(Module1.GetDJ2ViewRuntimeClass(), Module1.aldy(hWnd)) != null)
        {
            tabview = new DrawingViewClass(this, hWnd);
        }
        else
        {
            tabview = new LayerViewClass(this, hWnd);
        }

        viewList.Add(key, tabview);
        return tabview;
    }
}
