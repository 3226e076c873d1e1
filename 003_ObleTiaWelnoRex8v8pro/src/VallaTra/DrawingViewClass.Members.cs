/*
 * Exposes a drawing view's zoom, scroll, tab position and coordinate conversions by passing the
 * native view pointer to Module1 routines. Points that come back from native code are rebuilt as
 * Point2d, with algb as X and alfz as Y. Layout conversions of shapes run in managed code on
 * clones, using the layout's origin, angle and scales. The array overloads apply the single-item
 * method to each element in turn.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra;

internal unsafe partial class DrawingViewClass
{
    public override int TabIndex
    {
        set
        {
            EnsureObject();
            // The tab moves from its current TabIndex to the requested one; a zero status means
            // the native call rejected the target index.
            if (Module1.MoveTab((CRcBCGPTabView*)((WindowClass)tabviews.Window).GetNativeTabView(), TabIndex, value) == 0)
            {
                throw new ArgumentOutOfRangeException();
            }
        }
    }

    public override double ZoomScale
    {
        get
        {
            EnsureObject();
            return Module1.GetViewZoomScale(GetNativeDrawingView());
        }
        set
        {
            EnsureObject();
            // A zero status from the native setter is raised as ArgumentOutOfRangeException.
            if (Module1.SetViewZoomScale(GetNativeDrawingView(), value) == 0)
            {
                throw new ArgumentOutOfRangeException();
            }
        }
    }

    public override Point2d ViewBottomLeftPoint
    {
        get
        {
            EnsureObject();
            // This reads corner index 0, and ViewTopRightPoint reads index 1.
            NativePoint2d* pt = Module1.GetViewCorner(GetNativeDrawingView(), 0);
            return new Point2d(Module1.algb(pt), Module1.alfz(pt));
        }
    }

    public override Point2d ViewTopRightPoint
    {
        get
        {
            EnsureObject();
            NativePoint2d* pt = Module1.GetViewCorner(GetNativeDrawingView(), 1);
            return new Point2d(Module1.algb(pt), Module1.alfz(pt));
        }
    }

    public override void ZoomAll()
    {
        EnsureObject();
        Module1.ZoomViewAll(GetNativeDrawingView());
    }

    public override void ZoomWindow(Point2d point1, Point2d point2)
    {
        EnsureObject();
        // A zero status means the native side refused the window spanned by the two corners, and
        // it is raised as ArgumentException.
        if (Module1.ZoomViewWindow(GetNativeDrawingView(), point1.X, point1.Y, point2.X, point2.Y) == 0)
        {
            throw new ArgumentException();
        }
    }

    public override void ScrollTo(Point2d point)
    {
        EnsureObject();
        Module1.ScrollViewTo(GetNativeDrawingView(), point.X, point.Y);
    }

    public override void ZoomSelection()
    {
        EnsureObject();
        Module1.ZoomViewSelection(GetNativeDrawingView());
    }

    public override Point2d TransformPointWorldToLocal(Layout layout, Point2d point)
    {
        EnsureObject();
        EnsureTransformLayout(layout);
        // The last argument selects the direction: 1 here for world to local, and 0 in
        // TransformPointLocalToWorld.
        NativePoint2d* pt = Module1.TransformLayoutPoint(((LayoutClass)layout).GetNativeLayout(), point.X, point.Y, 1);
        return new Point2d(Module1.algb(pt), Module1.alfz(pt));
    }

    public override Point2d TransformPointLocalToWorld(Layout layout, Point2d point)
    {
        EnsureObject();
        EnsureTransformLayout(layout);
        NativePoint2d* pt = Module1.TransformLayoutPoint(((LayoutClass)layout).GetNativeLayout(), point.X, point.Y, 0);
        return new Point2d(Module1.algb(pt), Module1.alfz(pt));
    }

    public override Point2d[] TransformPointsWorldToLocal(Layout layout, Point2d[] points)
    {
        if (points == null)
        {
            throw new ArgumentNullException();
        }

        // No EnsureObject or layout check happens at this level, so an empty array returns an
        // empty result without touching the view; each element is checked by the single-point
        // method.
        Point2d[] result = new Point2d[points.Length];
        for (int i = 0; i < points.Length; i++)
        {
            result[i] = TransformPointWorldToLocal(layout, points[i]);
        }

        return result;
    }

    public override Point2d[] TransformPointsLocalToWorld(Layout layout, Point2d[] points)
    {
        if (points == null)
        {
            throw new ArgumentNullException();
        }

        Point2d[] result = new Point2d[points.Length];
        for (int i = 0; i < points.Length; i++)
        {
            result[i] = TransformPointLocalToWorld(layout, points[i]);
        }

        return result;
    }

    public override Point2d TransformPointWorldToScreen(Point2d point)
    {
        EnsureObject();
        // Direction flag 1 converts world to screen, and 0, used in TransformPointScreenToWorld,
        // converts back.
        NativePoint2d* pt = Module1.TransformViewPoint(GetNativeDrawingView(), point.X, point.Y, 1);
        return new Point2d(Module1.algb(pt), Module1.alfz(pt));
    }

    public override Point2d TransformPointScreenToWorld(Point2d point)
    {
        EnsureObject();
        NativePoint2d* pt = Module1.TransformViewPoint(GetNativeDrawingView(), point.X, point.Y, 0);
        return new Point2d(Module1.algb(pt), Module1.alfz(pt));
    }

    public override Shape TransformShapeWorldToLocal(Layout layout, Shape shape)
    {
        EnsureObject();
        EnsureTransformLayout(layout);
        if (shape == null)
        {
            throw new ArgumentNullException();
        }

        // Working on a clone leaves the input shape unchanged. The two steps undo
        // TransformShapeLocalToWorld in reverse order: first move the layout origin to (0,0) and
        // rotate back, then divide out the scales. With origin (10,0), angle 0 and scales 2, point
        // (12,2) becomes (2,2) and then (1,1).
        Shape result = shape.Clone();
        result.Transform(layout.Origin, 1.0, 1.0, -layout.Angle, new Point2d(0.0, 0.0));
        result.Transform(new Point2d(0.0, 0.0), 1.0 / layout.ScaleX, 1.0 / layout.ScaleY, 0.0, new Point2d(0.0, 0.0));
        return result;
    }

    public override Shape TransformShapeLocalToWorld(Layout layout, Shape shape)
    {
        EnsureObject();
        EnsureTransformLayout(layout);
        if (shape == null)
        {
            throw new ArgumentNullException();
        }

        Shape result = shape.Clone();
        // A single call scales about (0,0), rotates by the layout angle and moves to the layout
        // origin; with origin (10,0), angle 0 and scales 2, point (1,1) becomes (12,2).
        result.Transform(new Point2d(0.0, 0.0), layout.ScaleX, layout.ScaleY, layout.Angle, layout.Origin);
        return result;
    }

    public override Shape[] TransformShapesWorldToLocal(Layout layout, Shape[] shapes)
    {
        if (shapes == null)
        {
            throw new ArgumentNullException();
        }

        Shape[] result = new Shape[shapes.Length];
        for (int i = 0; i < shapes.Length; i++)
        {
            // A null element throws ArgumentNullException from the single-shape method, after the
            // earlier elements have already been converted.
            result[i] = TransformShapeWorldToLocal(layout, shapes[i]);
        }

        return result;
    }

    public override Shape[] TransformShapesLocalToWorld(Layout layout, Shape[] shapes)
    {
        if (shapes == null)
        {
            throw new ArgumentNullException();
        }

        Shape[] result = new Shape[shapes.Length];
        for (int i = 0; i < shapes.Length; i++)
        {
            result[i] = TransformShapeLocalToWorld(layout, shapes[i]);
        }

        return result;
    }

    public CDJ2View* GetNativeDrawingView()
    {
        return (CDJ2View*)GetNativeView();
    }

    public Draw2dDocument* GetNativeDrawDocument()
    {
        // The direct cast throws InvalidCastException if Document is not a DocumentClass.
        return ((DocumentClass)Document).GetNativeDrawDocument();
    }
}
