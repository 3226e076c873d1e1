/*
 * Implements a layout's name property and the conversions between world and layout-local
 * coordinates. Point conversion uses the layout's Origin, Angle in degrees, ScaleX and ScaleY.
 * Shape conversion applies the matching Transform and Scale calls to a clone. The array versions
 * call the single-item versions element by element, and GetNativeDrawDocument reaches the native
 * document through drawing.Document.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;

namespace VallaTra
{
    internal partial class LayoutClass
    {
        // Name
        public override unsafe string Name
        {
            get
            {
                EnsureObject();

                // The name is read from the native layout on every access.
                return Module1.GetLayoutName(GetNativeLayout());
            }
            set
            {
                EnsureObject();

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // The rename goes through the native document by layoutId, with 1 as the last
                // argument. A zero return is reported as InvalidOperationException.
                if (Module1.SetLayoutName(GetNativeDrawDocument(), layoutId, value, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // Origin

        public override Point2d TransformPointWorldToLocal(Point2d point)
        {
            EnsureObject();
            // Non-finite input is rejected before any arithmetic.
            ApiUtility.EnsureFiniteValue(point);

            Point2d origin = Origin;
            // Angle is in degrees and is converted to radians.
            double angle = Angle * Math.PI / 180.0;
            double x = point.X - origin.X;
            double y = point.Y - origin.Y;

            // Translates by -origin, rotates by -angle, then divides by the scales. With origin
            // (10,0), angle 90 and scales 2, world (10,4) gives x=0, y=4 and local ((0·0+4·1)/2,
            // (4·0−0·1)/2) = (2,0). A zero scale yields infinities or NaN.
            return new Point2d((x * Math.Cos(angle) + y * Math.Sin(angle)) / ScaleX,
                (y * Math.Cos(angle) - x * Math.Sin(angle)) / ScaleY);
        }

        public override Point2d TransformPointLocalToWorld(Point2d point)
        {
            EnsureObject();
            ApiUtility.EnsureFiniteValue(point);

            Point2d origin = Origin;
            double angle = Angle * Math.PI / 180.0;
            double x = point.X * ScaleX;
            double y = point.Y * ScaleY;

            // This is the inverse of the world-to-local mapping: scale, then rotate by angle, then
            // add the origin. Local (2,0) with the same layout gives x=4, y=0 and world (10+0−0,
            // 0+4+0) = (10,4).
            return new Point2d(origin.X + x * Math.Cos(angle) - y * Math.Sin(angle),
                origin.Y + x * Math.Sin(angle) + y * Math.Cos(angle));
        }

        public override Point2d[] TransformPointsWorldToLocal(Point2d[] points)
        {
            EnsureObject();

            if (points == null)
            {
                throw new ArgumentNullException();
            }

            // An empty array gives an empty result. If one point fails the finite check, the
            // exception aborts the whole call and no partial array is returned.
            Point2d[] ret = new Point2d[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                ret[i] = TransformPointWorldToLocal(points[i]);
            }

            return ret;
        }

        public override Point2d[] TransformPointsLocalToWorld(Point2d[] points)
        {
            EnsureObject();

            if (points == null)
            {
                throw new ArgumentNullException();
            }

            Point2d[] ret = new Point2d[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                ret[i] = TransformPointLocalToWorld(points[i]);
            }

            return ret;
        }

        public override Shape TransformShapeWorldToLocal(Shape shape)
        {
            EnsureObject();

            if (shape == null)
            {
                throw new ArgumentNullException();
            }

            // Both transformations are applied to the value returned by Clone. The rotation about
            // Origin comes first and the division by the scales second, matching the point
            // version, which also rotates before dividing.
            Shape ret = shape.Clone();
            ret.Transform(Origin, 1.0, 1.0, -Angle, new Point2d(0.0, 0.0));
            ret.Scale(new Point2d(0.0, 0.0), 1.0 / ScaleX, 1.0 / ScaleY);

            return ret;
        }

        public override Shape TransformShapeLocalToWorld(Shape shape)
        {
            EnsureObject();

            if (shape == null)
            {
                throw new ArgumentNullException();
            }

            Shape ret = shape.Clone();
            // Local-to-world uses a single Transform call with the layout's scales and angle and
            // Origin as the target point.
            ret.Transform(new Point2d(0.0, 0.0), ScaleX, ScaleY, Angle, Origin);

            return ret;
        }

        public override Shape[] TransformShapesWorldToLocal(Shape[] shapes)
        {
            EnsureObject();

            if (shapes == null)
            {
                throw new ArgumentNullException();
            }

            // Each element goes through TransformShapeWorldToLocal, so a null element throws
            // ArgumentNullException there.
            Shape[] ret = new Shape[shapes.Length];
            for (int i = 0; i < shapes.Length; i++)
            {
                ret[i] = TransformShapeWorldToLocal(shapes[i]);
            }

            return ret;
        }

        public override Shape[] TransformShapesLocalToWorld(Shape[] shapes)
        {
            EnsureObject();

            if (shapes == null)
            {
                throw new ArgumentNullException();
            }

            // A null element likewise throws inside TransformShapeLocalToWorld.
            Shape[] ret = new Shape[shapes.Length];
            for (int i = 0; i < shapes.Length; i++)
            {
                ret[i] = TransformShapeLocalToWorld(shapes[i]);
            }

            return ret;
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            if (drawing == null)
            {
                return null;
            }

            // The cast throws InvalidCastException if drawing.Document is not a DocumentClass. A
            // null drawing or document returns null.
            DocumentClass doc = (DocumentClass)drawing.Document;
            if (doc == null)
            {
                return null;
            }

            return doc.GetNativeDrawDocument();
        }
    }
}
