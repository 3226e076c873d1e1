/*
 * Lists the main window's document windows by index and wraps each native window handle in a
 * managed window. The wrappers are cached by handle, so asking twice for one handle gives the same
 * object. Each member except the constructor first checks that the main window still exists.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex.UI;

namespace VallaTra;

internal unsafe class WindowCollectionClass : WindowCollection
{
    protected Dictionary<nint, Window> windowList;

    public int Count
    {
        get
        {
            EnsureObject();
            return Module1.GetDocumentWindowCount(Module1.AfxGetMainWnd());
        }
    }

    public Window this[int index]
    {
        get
        {
            EnsureObject();
            // Count asks the native side again, so the bound follows windows opened or closed
            // since the last call.
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            return GetWindow(Module1.GetDocumentWindow(Module1.AfxGetMainWnd(), index));
        }
    }

    public Window GetWindow(HWND__* hWnd)
    {
        EnsureObject();
        if (hWnd == null)
        {
            return null;
        }

        if (windowList == null)
        {
            windowList = new Dictionary<nint, Window>();
        }

        // The handle's address is the key, and a null handle has already returned null, so only
        // real handles are cached.
        nint key = (nint)hWnd;
        if (windowList.ContainsKey(key))
        {
            return windowList[key];
        }

        Window window = new WindowClass(this, hWnd);
        windowList.Add(key, window);
        return window;
    }

    public void EnsureObject()
    {
        // Without a main window the collection counts as disposed, so every member that calls this
        // throws.
        if (Module1.AfxGetMainWnd() == null)
        {
            throw new ObjectDisposedException("");
        }
    }

    public WindowCollectionClass()
    {
    }
}
