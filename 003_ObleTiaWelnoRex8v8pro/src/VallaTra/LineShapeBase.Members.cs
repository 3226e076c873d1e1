/*
 * Implements a line shape's members by forwarding to native generic curve functions on the pointer
 * from GetNativeFeature. Each geometry query calls EnsureObject first. Native failures show up as
 * a zero return, a negative length or a null pointer and are turned into exceptions. Bounding data
 * come from GetFeatureBoundingBox, while offsets, exploded parts and intersections are converted
 * into managed shapes, with each native feature created for them deleted once it has been read. A
 * pointer given to SetTemporaryShape is owned here and deleted by ReleaseNativeResources.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract partial class LineShapeBase
    {
        public override unsafe void Transform(Point2d point1, double scaleX, double scaleY, double angle, Point2d point2)
        {
            EnsureObject();
            // Coordinates of both points plus scales and angle go to TransformFeature. A zero
            // return gives InvalidOperationException.
            if (TransformFeature(GetNativeFeature(), point1.X, point1.Y, scaleX, scaleY, angle, point2.X, point2.Y) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        public override unsafe Point2d[] GetBoundingBox()
        {
            EnsureObject();
            double x0, y0, x1, y1;
            // When the native box query fails, an empty array is returned rather than an
            // exception.
            if (GetFeatureBoundingBox(GetNativeFeature(), out x0, out y0, out x1, out y1) == 0)
            {
                return new Point2d[0];
            }
            // Two points are returned: the (x0,y0) corner first, then the (x1,y1) corner.
            return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y1) };
        }

        public override unsafe Point2d[] GetBoundingPoints()
        {
            EnsureObject();
            double x0, y0, x1, y1;
            if (GetFeatureBoundingBox(GetNativeFeature(), out x0, out y0, out x1, out y1) == 0)
            {
                return new Point2d[0];
            }
            // Corners go round in the order (x0,y0), (x1,y0), (x1,y1), (x0,y1). A box from (−1,0)
            // to (4,2) yields (−1,0), (4,0), (4,2), (−1,2).
            return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y0), new Point2d(x1, y1), new Point2d(x0, y1) };
        }

        public override unsafe Shape[] GetExplodedShapes()
        {
            EnsureObject();
            // An empty native list yields an empty array.
            Feature2dBase*[] features = GetExplodedFeatures(GetNativeFeature());
            Shape[] shapes = new Shape[features.Length];
            for (int i = 0; i < features.Length; i++)
            {
                shapes[i] = ShapeClass.CreateShape(features[i]);
                // Deleting the native part after CreateShape is required; deleting it first would
                // hand CreateShape a freed pointer.
                DeleteFeature(features[i]);
            }
            return shapes;
        }

        /// <summary>
        /// Explode always throws for line shapes once the object check passes. GetExplodedShapes is
        /// the working path.
        /// </summary>
        public override Shape[] Explode()
        {
            EnsureObject();
            throw new NotSupportedException();
        }

        public override unsafe Point2d GetPointAtParameter(double param)
        {
            EnsureObject();
            double x, y;
            // A zero return means the parameter was rejected, and gives
            // ArgumentOutOfRangeException.
            if (GetCurvePointAtParameter(GetNativeFeature(), param, out x, out y) == 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            return new Point2d(x, y);
        }

        public override unsafe double GetParameterAtPoint(Point2d point)
        {
            EnsureObject();
            // The closest parameter is returned as the native curve call reports it, with no
            // failure check.
            return GetCurveClosestParameter(GetNativeFeature(), point.X, point.Y);
        }

        public override unsafe PointOnShape GetClosestPoint(Point2d point)
        {
            EnsureObject();
            // Pairs the same closest-parameter result with this shape in a PointOnShapeClass.
            return new PointOnShapeClass(this, GetCurveClosestParameter(GetNativeFeature(), point.X, point.Y));
        }

        public override unsafe bool IsPointOnShape(Point2d point)
        {
            EnsureObject();
            // A nonzero native result means the point lies on the curve.
            return IsPointOnCurve(GetNativeFeature(), point.X, point.Y) != 0;
        }

        public override unsafe bool IsValidParameter(double param)
        {
            EnsureObject();
            return IsValidCurveParameter(GetNativeFeature(), param) != 0;
        }

        public override unsafe double GetLength(double startParam, double endParam)
        {
            EnsureObject();
            // A negative result is the native failure signal for the parameter range and becomes
            // ArgumentOutOfRangeException.
            double length = GetCurveLength(GetNativeFeature(), startParam, endParam);
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            return length;
        }

        public override unsafe PointOnShape GetPointAtLength(double param, double length)
        {
            EnsureObject();
            double result;
            // From start parameter param, the native call finds the parameter at the given length
            // along the curve and writes it to result. A zero return throws
            // ArgumentOutOfRangeException.
            if (GetCurveParameterAtLength(GetNativeFeature(), param, length, out result) == 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            return new PointOnShapeClass(this, result);
        }

        public override unsafe PointSide GetPointSide(Point2d point)
        {
            EnsureObject();
            // The native side code is cast straight to PointSide, so the two numberings must
            // agree.
            return (PointSide)GetCurvePointSide(GetNativeFeature(), point.X, point.Y);
        }

        public override unsafe BasicShape GetOffsetShape(double offset)
        {
            EnsureObject();
            // A null offset curve means the offset could not be built and gives
            // ArgumentOutOfRangeException.
            Feature2dBase* feature = GetOffsetCurve(GetNativeFeature(), offset);
            if (feature == null)
            {
                throw new ArgumentOutOfRangeException();
            }
            // CreateShape's result must be a BasicShape, or the cast throws. The native offset
            // curve is freed after conversion.
            BasicShape shape = (BasicShape)ShapeClass.CreateShape(feature);
            DeleteFeature(feature);
            return shape;
        }

        public override unsafe IntersectionPoint[] GetIntersectionPoint(BasicShape shape)
        {
            EnsureObject();
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            // The other shape must implement IShapeClassAdaptor. Its EnsureObject runs before its
            // native feature is passed on.
            IShapeClassAdaptor adaptor = (IShapeClassAdaptor)shape;
            adaptor.EnsureObject();
            // A null native result gives ArgumentException. An empty array gives no intersection
            // points.
            double[] parameters = GetShapeIntersections(GetNativeFeature(), adaptor.GetNativeFeature());
            if (parameters == null)
            {
                throw new ArgumentException();
            }
            // Parameters are interleaved: index 2i is on this line and 2i+1 on the other shape.
            // For [0.25, 1.0], the single result pairs this line at 0.25 with the other shape at
            // 1.0.
            IntersectionPoint[] points = new IntersectionPoint[parameters.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new IntersectionPointClass(new PointOnShapeClass(this, parameters[2 * i]), new PointOnShapeClass(shape, parameters[2 * i + 1]));
            }
            return points;
        }

        public virtual unsafe void SetTemporaryShape(Feature2dBase* feature)
        {
            // Marks the shape Temporary and stores a pointer that ReleaseNativeResources will
            // delete.
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
            temporaryFeature = feature;
        }

        public virtual void CopyFromSettings(ShapeSettings settings)
        {
            EnsureObject();
            if (settings == null)
            {
                throw new ArgumentNullException();
            }
            // Only BasicShapeSettings is accepted, and only its color, linetype and linewidth
            // numbers are copied.
            BasicShapeSettings basic = settings as BasicShapeSettings;
            if (basic == null)
            {
                throw new ArgumentException();
            }
            ColorNumber = basic.Color.Number;
            LinetypeNumber = basic.Linetype.Number;
            LinewidthNumber = basic.Linewidth.Number;
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            // With no attached document the method returns null rather than throwing.
            DocumentClass d = doc;
            if (null == d)
            {
                return null;
            }
            return d.GetNativeDrawDocument();
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature(int flags)
        {
            return CopyFeature(GetNativeFeature());
        }

        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature, int flags)
        {
            // A zero native update result becomes InvalidOperationException.
            if (UpdateFeature(GetNativeFeature(), feature, flags) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        private unsafe void ReleaseNativeResources()
        {
            // Clearing the field after deletion makes a repeated release a no-op.
            if (null != temporaryFeature)
            {
                DeleteFeature(temporaryFeature);
                temporaryFeature = null;
            }
        }
    }
}
