namespace VallaTra {
        using System.AddIn;
        using System.AddIn.Pipeline;
        using System.Runtime.InteropServices;
        using System.ServiceProcess;
        using System.ServiceModel;
        using System.Xml.Serialization;
        using ObleTia.WelnoRex.Internal;
        using ObleTia.WelnoRex.Geometry;

        internal class PolylineShapeClass : VallaTra.StyledShapeBase3 {
            public PolylineShapeClass() : base() {
                return;
            }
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
            public override unsafe double? GetPolygonArea() {
                double r;
                this.EnsureObject();
                r = NativeApi.GetPolygonArea(this.GetNativeFeature());
                if (r >= 0d) {
                    return r;
                }
                return default(double?);
            }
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
        }
    }
