using ObleTia.WelnoRex.UI;

namespace VallaTra;

internal class LayerViewClass : NativeLayerViewBase
{
    public unsafe LayerViewClass(TabViewCollectionClass tabviews, HWND__* viewHWnd)
        : base(tabviews, viewHWnd)
    {
    }
}
