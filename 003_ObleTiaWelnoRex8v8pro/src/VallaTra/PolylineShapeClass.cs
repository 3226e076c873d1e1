/*
 * Implements a concrete polyline shape over the native polyline feature: point access, closure and
 * shape tests, rectangle measurements and edits, splitting into lines, and curve parameters. Each
 * member validates the wrapper through EnsureObject, then casts the pointer from GetNativeFeature
 * to a polyline feature before calling NativeApi or a native helper. Rectangle queries return
 * null, and rectangle edits throw, when the native polyline is not currently a rectangle.
 */
namespace VallaTra {
        using System.AddIn;
        using System.AddIn.Pipeline;
        using System.Runtime.InteropServices;
        using System.ServiceProcess;
        using System.ServiceModel;
        using System.Xml.Serialization;
        using ObleTia.WelnoRex.Internal;
        using ObleTia.WelnoRex.Geometry;

        internal class PolylineShapeClass : VallaTra.StyledPolylineShapeBase {
            public PolylineShapeClass() : base() {
                return;
            }
            /// <summary>
            /// Copies the points one by one into a new array sized to the native count. With 3
            /// points the array has length 3 and the loop fills indices 0 to 2; a count of 0 gives
            /// an empty array because the loop is guarded.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.Geometry.Point2d[] Points {
                get {
                    var r = new ObleTia.WelnoRex.Geometry.Point2d[0];
                    int i;
                    int l;
                    NativePoint2d* d;
                    Polyline2dFeature* n;
                    ObleTia.WelnoRex.Geometry.Point2d[] p;
                    this.EnsureObject();
                    n = (Polyline2dFeature*)this.GetNativeFeature();
                    l = NativeApi.GetPointCount(n);
                    p = new ObleTia.WelnoRex.Geometry.Point2d[l - 1 + 1];
                    i = 0;
                    if (0 < l) {
                        do {
                            d = NativeApi.GetPoint(n, i);
                            p[i] = new ObleTia.WelnoRex.Geometry.Point2d((double)NativeApi.GetX(d), (double)NativeApi.GetY(d));
                            i = i + 1;
                        } while (i < l);
                    }
                    r = p;
                    return r;
                }
                // Fewer than two points are rejected. The points are flattened into x, y pairs for
                // the native call, so (1,2),(3,4) becomes 1, 2, 3, 4.
                set {
                    double[] d;
                    int i;
                    this.EnsureObject();
                    if (value == null) {
                        throw new System.ArgumentNullException();
                    }
                    if (value.Length < 2) {
                        throw new System.ArgumentException();
                    }
                    d = new double[value.Length * 2];
                    for (i = 0; i < value.Length; i = i + 1) {
                        d[2 * i] = value[i].X;
                        d[2 * i + 1] = value[i].Y;
                    }
                    SetPolylinePoints((Polyline2dFeature*)this.GetNativeFeature(), d);
                }
            }
            public override unsafe int PointCount {
                get {
                    int r;
                    this.EnsureObject();
                    r = NativeApi.GetPointCount((Polyline2dFeature*)this.GetNativeFeature());
                    return r;
                }
            }
            public override unsafe double Length {
                get {
                    double r;
                    this.EnsureObject();
                    r = NativeApi.GetLength(this.GetNativeFeature());
                    return r;
                }
            }
            /// <summary>
            /// IsClosed, IsRectangle, IsPolygon and HasSelfIntersection each turn a nonzero native
            /// result into true.
            /// </summary>
            public override unsafe bool IsClosed {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    bool r;
                    var d = false;
                    this.EnsureObject();
                    if (NativeApi.IsClosed((Polyline2dFeature*)this.GetNativeFeature()) != 0L) {
                        d = true;
                    }
                    r = d;
                    return r;
                }
            }
            public override unsafe bool IsRectangle {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    bool r;
                    var d = false;
                    this.EnsureObject();
                    if (NativeApi.IsRectangle((Polyline2dFeature*)this.GetNativeFeature()) != 0L) {
                        d = true;
                    }
                    r = d;
                    return r;
                }
            }
            public override unsafe bool IsPolygon {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    bool r;
                    var d = false;
                    this.EnsureObject();
                    if (NativeApi.IsPolygon((Polyline2dFeature*)this.GetNativeFeature()) != 0L) {
                        d = true;
                    }
                    r = d;
                    return r;
                }
            }
            public override unsafe bool HasSelfIntersection {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    bool r;
                    var d = false;
                    this.EnsureObject();
                    if (NativeApi.HasSelfIntersection((Polyline2dFeature*)this.GetNativeFeature()) != 0L) {
                        d = true;
                    }
                    r = d;
                    return r;
                }
            }
            /// <summary>
            /// A negative native area is returned as null; zero and positive values pass through.
            /// </summary>
            public override unsafe double? GetPolygonArea() {
                double r;
                this.EnsureObject();
                r = NativeApi.GetPolygonArea(this.GetNativeFeature());
                if (r >= 0d) {
                    return r;
                }
                return default(double?);
            }
            /// <summary>
            /// Width, height and angle are read only when the polyline is a rectangle; otherwise
            /// the result is null.
            /// </summary>
            public override unsafe double? GetRectangleWidth() {
                double r;
                Polyline2dFeature* d;
                this.EnsureObject();
                d = (Polyline2dFeature*)this.GetNativeFeature();
                if (NativeApi.IsRectangle(d) != 0L) {
                    r = NativeApi.GetRectangleWidth(d);
                    return r;
                }
                return default(double?);
            }
            public override unsafe double? GetRectangleHeight() {
                double r;
                Polyline2dFeature* d;
                this.EnsureObject();
                d = (Polyline2dFeature*)this.GetNativeFeature();
                if (NativeApi.IsRectangle(d) != 0L) {
                    r = NativeApi.GetRectangleHeight(d);
                    return r;
                }
                return default(double?);
            }
            public override unsafe double? GetRectangleAngle() {
                double r;
                Polyline2dFeature* d;
                this.EnsureObject();
                d = (Polyline2dFeature*)this.GetNativeFeature();
                if (NativeApi.IsRectangle(d) != 0L) {
                    r = NativeApi.GetRectangleAngle(d);
                    return r;
                }
                return default(double?);
            }
            /// <summary>
            /// index may equal PointCount, which appends after the last point; a zero native result
            /// means the insert failed.
            /// </summary>
            public override unsafe void InsertPoint(int index, ObleTia.WelnoRex.Geometry.Point2d point) {
                this.EnsureObject();
                if (index < 0 || index > this.PointCount) {
                    throw new System.ArgumentOutOfRangeException();
                }
                if (InsertPolylinePoint((Polyline2dFeature*)this.GetNativeFeature(), index, point.X, point.Y) == 0) {
                    throw new System.InvalidOperationException();
                }
            }
            /// <summary>
            /// Unlike InsertPoint, index must be below PointCount, so an empty polyline rejects
            /// every index.
            /// </summary>
            public override unsafe void RemovePoint(int index) {
                this.EnsureObject();
                if (index < 0 || index >= this.PointCount) {
                    throw new System.ArgumentOutOfRangeException();
                }
                if (RemovePolylinePoint((Polyline2dFeature*)this.GetNativeFeature(), index) == 0) {
                    throw new System.InvalidOperationException();
                }
            }
            /// <summary>
            /// Builds one LineShape from each native line feature returned for this polyline, and
            /// deletes each native line right after CreateShape has built its shape.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.LineShape[] GetSplitLineShapes() {
                Feature2dBase*[] d;
                ObleTia.WelnoRex.LineShape[] r;
                int i;
                this.EnsureObject();
                d = GetPolylineLines((Polyline2dFeature*)this.GetNativeFeature());
                r = new ObleTia.WelnoRex.LineShape[d.Length];
                for (i = 0; i < d.Length; i = i + 1) {
                    r[i] = (ObleTia.WelnoRex.LineShape)ShapeClass.CreateShape(d[i]);
                    DeleteFeature(d[i]);
                }
                return r;
            }
            /// <summary>
            /// Works only for Document shapes. The native split returns the record ids of the new
            /// lines, or null on failure, and each id is resolved to its managed LineShape through
            /// doc.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.LineShape[] Split() {
                long[] l;
                ObleTia.WelnoRex.LineShape[] r;
                int i;
                this.EnsureObject();
                if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) {
                    throw new System.NotSupportedException();
                }
                l = SplitPolyline(this.GetNativeDrawDocument(), this.recordId, 1);
                if (l == null) {
                    throw new System.InvalidOperationException();
                }
                r = new ObleTia.WelnoRex.LineShape[l.Length];
                for (i = 0; i < l.Length; i = i + 1) {
                    r[i] = (ObleTia.WelnoRex.LineShape)this.doc.FindShapeByRecordId(l[i]);
                }
                return r;
            }
            /// <summary>
            /// Keeps the current height and angle and changes only the width, about the given
            /// alignment; a zero native result is reported as ArgumentOutOfRangeException.
            /// </summary>
            public override unsafe void SetRectangleWidth(ObleTia.WelnoRex.Alignment alignment, double width) {
                Polyline2dFeature* d;
                this.EnsureObject();
                d = (Polyline2dFeature*)this.GetNativeFeature();
                if (NativeApi.IsRectangle(d) == 0L) {
                    throw new System.InvalidOperationException();
                }
                if (SetPolylineRectangle(d, alignment, width, NativeApi.GetRectangleHeight(d), NativeApi.GetRectangleAngle(d)) == 0) {
                    throw new System.ArgumentOutOfRangeException();
                }
            }
            /// <summary>
            /// Keeps the current width and angle and changes only the height, about the given
            /// alignment; a zero native result throws as in SetRectangleWidth.
            /// </summary>
            public override unsafe void SetRectangleHeight(ObleTia.WelnoRex.Alignment alignment, double height) {
                Polyline2dFeature* d;
                this.EnsureObject();
                d = (Polyline2dFeature*)this.GetNativeFeature();
                if (NativeApi.IsRectangle(d) == 0L) {
                    throw new System.InvalidOperationException();
                }
                if (SetPolylineRectangle(d, alignment, NativeApi.GetRectangleWidth(d), height, NativeApi.GetRectangleAngle(d)) == 0) {
                    throw new System.ArgumentOutOfRangeException();
                }
            }
            /// <summary>
            /// Keeps the current width and height and passes only the new angle with the alignment.
            /// </summary>
            public override unsafe void SetRectangleAngle(ObleTia.WelnoRex.Alignment alignment, double angle) {
                Polyline2dFeature* d;
                this.EnsureObject();
                d = (Polyline2dFeature*)this.GetNativeFeature();
                if (NativeApi.IsRectangle(d) == 0L) {
                    throw new System.InvalidOperationException();
                }
                SetPolylineRectangle(d, alignment, NativeApi.GetRectangleWidth(d), NativeApi.GetRectangleHeight(d), angle);
            }
            /// <summary>
            /// Returns null when the native call returns zero; otherwise the out values form the
            /// point.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.Geometry.Point2d? GetRectanglePoint(ObleTia.WelnoRex.Alignment alignment) {
                double x;
                double y;
                this.EnsureObject();
                if (GetPolylineRectanglePoint((Polyline2dFeature*)this.GetNativeFeature(), alignment, out x, out y) == 0) {
                    return default(ObleTia.WelnoRex.Geometry.Point2d?);
                }
                return new ObleTia.WelnoRex.Geometry.Point2d(x, y);
            }
            /// <summary>
            /// Each of the four parameter members queries the native parameter range afresh and
            /// uses only part of the result.
            /// </summary>
            public override unsafe double StartParameter {
                get {
                    double s;
                    double e;
                    int p;
                    this.EnsureObject();
                    GetCurveParameterRange(this.GetNativeFeature(), out s, out e, out p);
                    return s;
                }
            }
            public override unsafe double EndParameter {
                get {
                    double s;
                    double e;
                    int p;
                    this.EnsureObject();
                    GetCurveParameterRange(this.GetNativeFeature(), out s, out e, out p);
                    return e;
                }
            }
            public override unsafe bool IsPeriodic {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    double s;
                    double e;
                    int p;
                    this.EnsureObject();
                    GetCurveParameterRange(this.GetNativeFeature(), out s, out e, out p);
                    return p != 0;
                }
            }
            /// <summary>
            /// For a periodic curve the period is the range length, so start 0 and end 10 give 10;
            /// a non-periodic curve gives 0.
            /// </summary>
            public override unsafe double Period {
                get {
                    double s;
                    double e;
                    int p;
                    this.EnsureObject();
                    GetCurveParameterRange(this.GetNativeFeature(), out s, out e, out p);
                    return p != 0 ? e - s : 0d;
                }
            }
            /// <summary>
            /// A polyline is never composite, but the wrapper is still validated first.
            /// </summary>
            public override bool IsComposite {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    this.EnsureObject();
                    return false;
                }
            }
        }
    }
