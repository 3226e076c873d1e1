/*
 * Adapts a native polyline feature to the shape and curve API: transforms, bounds, curve
 * parameters, lengths, offsets and intersections. Each member calls EnsureObject, passes
 * GetNativeFeature to a native helper and turns coordinates, parameters or result codes into
 * managed values or exceptions. Spots on the curve come back as PointOnShapeClass built from a
 * curve parameter. A temporary shape owns its feature through temporaryFeature, which
 * ReleaseNativeResources deletes.
 */
namespace VallaTra {
        using System;
        using ObleTia.WelnoRex;
        using ObleTia.WelnoRex.Geometry;

        internal abstract partial class PolylineShapeBase {
            public override unsafe void Transform(Point2d point1, double scaleX, double scaleY, double angle, Point2d point2) {
                this.EnsureObject();
                // Zero from TransformFeature is reported as InvalidOperationException.
                if (TransformFeature(this.GetNativeFeature(), point1.X, point1.Y, scaleX, scaleY, angle, point2.X, point2.Y) == 0) {
                    throw new InvalidOperationException();
                }
            }
            public override unsafe Point2d[] GetBoundingBox() {
                this.EnsureObject();
                double x0, y0, x1, y1;
                // Failure gives an empty array, not an exception, so callers check Length first.
                if (GetFeatureBoundingBox(this.GetNativeFeature(), out x0, out y0, out x1, out y1) == 0) {
                    return new Point2d[0];
                }
                return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y1) };
            }
            public override unsafe Point2d[] GetBoundingPoints() {
                this.EnsureObject();
                double x0, y0, x1, y1;
                if (GetFeatureBoundingBox(this.GetNativeFeature(), out x0, out y0, out x1, out y1) == 0) {
                    return new Point2d[0];
                }
                // Corners go round the box: for x0=1, y0=1, x1=3, y1=2 the result is (1,1), (3,1),
                // (3,2), (1,2).
                return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y0), new Point2d(x1, y1), new Point2d(x0, y1) };
            }
            public override Shape[] GetExplodedShapes() {
                // Delegates to GetSplitLineShapes, just as Explode below delegates to Split.
                return this.GetSplitLineShapes();
            }
            public override Shape[] Explode() {
                return this.Split();
            }
            public override unsafe Point2d GetPointAtParameter(double param) {
                this.EnsureObject();
                double x, y;
                // A zero result is reported as ArgumentOutOfRangeException for the given param.
                if (GetCurvePointAtParameter(this.GetNativeFeature(), param, out x, out y) == 0) {
                    throw new ArgumentOutOfRangeException();
                }
                return new Point2d(x, y);
            }
            public override unsafe double GetParameterAtPoint(Point2d point) {
                this.EnsureObject();
                // Uses the same native lookup as GetClosestPoint, so both give the same parameter
                // for a given point.
                return GetCurveClosestParameter(this.GetNativeFeature(), point.X, point.Y);
            }
            public override unsafe PointOnShape GetClosestPoint(Point2d point) {
                this.EnsureObject();
                // Wraps the parameter in a PointOnShapeClass tied to this shape instead of
                // returning coordinates.
                return new PointOnShapeClass(this, GetCurveClosestParameter(this.GetNativeFeature(), point.X, point.Y));
            }
            public override unsafe bool IsPointOnShape(Point2d point) {
                this.EnsureObject();
                // Any non-zero native result means true.
                return IsPointOnCurve(this.GetNativeFeature(), point.X, point.Y) != 0;
            }
            public override unsafe bool IsValidParameter(double param) {
                this.EnsureObject();
                return IsValidCurveParameter(this.GetNativeFeature(), param) != 0;
            }
            public override unsafe double GetLength(double startParam, double endParam) {
                this.EnsureObject();
                double length = GetCurveLength(this.GetNativeFeature(), startParam, endParam);
                // A negative length is the failure signal and becomes ArgumentOutOfRangeException;
                // zero is a valid result.
                if (length < 0) {
                    throw new ArgumentOutOfRangeException();
                }
                return length;
            }
            public override unsafe PointOnShape GetPointAtLength(double param, double length) {
                this.EnsureObject();
                double result;
                // The native call fills result with a parameter derived from param and length;
                // zero means failure and becomes ArgumentOutOfRangeException.
                if (GetCurveParameterAtLength(this.GetNativeFeature(), param, length, out result) == 0) {
                    throw new ArgumentOutOfRangeException();
                }
                return new PointOnShapeClass(this, result);
            }
            public override unsafe PointSide GetPointSide(Point2d point) {
                this.EnsureObject();
                // The native int is cast straight to PointSide, so its values must match the
                // enum's.
                return (PointSide)GetCurvePointSide(this.GetNativeFeature(), point.X, point.Y);
            }
            public override unsafe BasicShape GetOffsetShape(double offset) {
                this.EnsureObject();
                Feature2dBase* feature = GetOffsetCurve(this.GetNativeFeature(), offset);
                // A null feature means no offset curve was produced for this distance.
                if (feature == null) {
                    throw new ArgumentOutOfRangeException();
                }
                // The native offset feature is deleted once CreateShape has built the managed
                // shape, so it does not outlive this call; the cast throws if the result is not a
                // BasicShape.
                BasicShape shape = (BasicShape)ShapeClass.CreateShape(feature);
                DeleteFeature(feature);
                return shape;
            }
            public override unsafe IntersectionPoint[] GetIntersectionPoint(BasicShape shape) {
                this.EnsureObject();
                if (shape == null) {
                    throw new ArgumentNullException();
                }
                // The other shape must implement IShapeClassAdaptor or the cast throws
                // InvalidCastException; its own EnsureObject then checks it as well.
                IShapeClassAdaptor adaptor = (IShapeClassAdaptor)shape;
                adaptor.EnsureObject();
                double[] parameters = GetShapeIntersections(this.GetNativeFeature(), adaptor.GetNativeFeature());
                // Null means the native call failed; an empty array simply yields no points.
                if (parameters == null) {
                    throw new ArgumentException();
                }
                // Parameters come in pairs, this curve's then the other shape's: {0.5, 1.2, 2.0,
                // 0.3} gives two points, (0.5 here, 1.2 there) and (2.0, 0.3); integer division
                // drops an odd trailing value.
                IntersectionPoint[] points = new IntersectionPoint[parameters.Length / 2];
                for (int i = 0; i < points.Length; i++) {
                    points[i] = new IntersectionPointClass(new PointOnShapeClass(this, parameters[2 * i]), new PointOnShapeClass(shape, parameters[2 * i + 1]));
                }
                return points;
            }
            public virtual unsafe void SetTemporaryShape(Feature2dBase* feature) {
                // Marks the shape temporary and takes ownership of the pointer, which
                // ReleaseNativeResources later deletes.
                this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
                this.temporaryFeature = feature;
            }
            public virtual void CopyFromSettings(ShapeSettings settings) {
                this.EnsureObject();
                if (settings == null) {
                    throw new ArgumentNullException();
                }
                BasicShapeSettings basic = settings as BasicShapeSettings;
                if (basic == null) {
                    throw new ArgumentException();
                }
                // Only the color, line type and line width numbers are copied from the settings.
                this.ColorNumber = basic.Color.Number;
                this.LinetypeNumber = basic.Linetype.Number;
                this.LinewidthNumber = basic.Linewidth.Number;
            }
            public unsafe Draw2dDocument* GetNativeDrawDocument() {
                // Reads doc once so the null check and the call use the same reference; no
                // document gives a null pointer.
                DocumentClass d = this.doc;
                if (null == d) {
                    return null;
                }
                return d.GetNativeDrawDocument();
            }
            public virtual unsafe Feature2dBase* CopyNativeFeature(int flags) {
                return CopyFeature(this.GetNativeFeature());
            }
            public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature, int flags) {
                // flags is passed through, and a zero result becomes InvalidOperationException.
                if (UpdateFeature(this.GetNativeFeature(), feature, flags) == 0) {
                    throw new InvalidOperationException();
                }
            }
            private unsafe void ReleaseNativeResources() {
                if (null != this.temporaryFeature) {
                    // Deletes the owned feature and clears the field, so a repeated call does
                    // nothing.
                    DeleteFeature(this.temporaryFeature);
                    this.temporaryFeature = null;
                }
            }
        }
    }
