/*
 * Finds the native document and tab view behind a window's frame. Reads or switches the window's
 * active tab by mapping between the native active tab window and the managed tab view collection.
 */
using System;
using ObleTia.WelnoRex.UI;

namespace VallaTra;

internal unsafe partial class WindowClass
{
    public override TabView ActiveTabView
    {
        get
        {
            EnsureObject();
            return ((TabViewCollectionClass)TabViews).GetTabView(Module1.GetActiveTabWnd(GetNativeTabView()));
        }
        set
        {
            EnsureObject();
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // A tab view that is not in this window's collection gives -1 and is refused before
            // the native call.
            int index = ((TabViewCollectionClass)TabViews).IndexOf(value);
            if (index == -1)
            {
                throw new ArgumentException();
            }

            Module1.airc((CRcBCGPTabView*)GetNativeTabView(), index);
        }
    }

    public CDJ2Doc* GetNativeDocument()
    {
        return Module1.GetFrameDocument((CFrameWnd*)GetNativeWnd());
    }

    public CDJ2TabView* GetNativeTabView()
    {
        return Module1.GetChildFrameTabView(GetNativeWnd());
    }
}
