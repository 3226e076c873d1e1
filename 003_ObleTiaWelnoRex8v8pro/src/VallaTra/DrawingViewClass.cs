/*
 * Adapts a native drawing tab view to the Drawing API: the view's drawing is found by ID, and
 * EnsureTransformLayout checks that a layout belongs with this view before it is used.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra;

internal unsafe partial class DrawingViewClass : NativeDrawingViewBase
{
    public override Drawing Drawing
    {
        get
        {
            EnsureObject();
            // Module1.alxs on the view's adjf result gives the ID that GetDrawingByID resolves;
            // EnsureTransformLayout compares a layout against this same value.
            int index = Module1.alxs(Module1.adjf((CDJ2View*)GetNativeView()));
            return ((DocumentClass)Document).GetDrawingByID(index);
        }
    }

    protected void EnsureTransformLayout(Layout layout)
    {
        if (layout == null)
        {
            throw new ArgumentNullException();
        }

        ((LayoutClass)layout).EnsureObject();
        Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
        Draw2dDocument* nativeDrawDocument2 = ((LayoutClass)layout).GetNativeDrawDocument();
        if (nativeDrawDocument != nativeDrawDocument2)
        {
            throw new ArgumentException();
        }

        PartDrawingLayout* nativeLayout = ((LayoutClass)layout).GetNativeLayout();
        DrawingFeatureBase* id = Module1.adjf((CDJ2View*)GetNativeView());
        if (Module1.alzu(nativeLayout) != Module1.alxs(id))
        {
            throw new ArgumentException();
        }
    }

    public DrawingViewClass(TabViewCollectionClass views, HWND__* hwnd)
        : base(views, hwnd)
    {
    }
}
