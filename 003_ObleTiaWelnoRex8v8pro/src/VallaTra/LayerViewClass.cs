/*
 * Layer tab view wrapper that adds moving its tab to a new position.
 */
using ObleTia.WelnoRex.UI;

namespace VallaTra;

internal class LayerViewClass : NativeLayerViewBase
{
    public unsafe LayerViewClass(TabViewCollectionClass tabviews, HWND__* viewHWnd)
        : base(tabviews, viewHWnd)
    {
    }

    public override unsafe int TabIndex
    {
        set
        {
            EnsureObject();
            // Moves the tab from its current index to value; a zero result from MoveTab is
            // reported as out of range.
            if (Module1.MoveTab((CRcBCGPTabView*)((WindowClass)tabviews.Window).GetNativeTabView(), TabIndex, value) == 0)
            {
                throw new System.ArgumentOutOfRangeException();
            }
        }
    }
}
