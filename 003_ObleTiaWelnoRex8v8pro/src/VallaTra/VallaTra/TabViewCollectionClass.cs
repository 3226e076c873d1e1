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
}
