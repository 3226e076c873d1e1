/*
 * Closes a tab view by removing its tab at TabIndex from the owning window's native tab view, and
 * finds the view's native document.
 */
namespace VallaTra;

internal abstract partial class NativeTabViewBase
{
    public override unsafe void Close()
    {
        EnsureObject();
        Module1.RemoveTab((CRcBCGPTabView*)((WindowClass)tabviews.Window).GetNativeTabView(), TabIndex);
    }

    public virtual unsafe CDJ2Doc* GetNativeDocument()
    {
        return Module1.GetViewDocument(GetNativeView());
    }
}
