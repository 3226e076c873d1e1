// Stand-in for the native CAD engine: lines, polylines, infinite and half-infinite lines and point markers. A line keeps
// "Points" (start, end), a polyline its "Points" (closed when the last is the first), an infinite or half-infinite line
// "Points" (its point and the point one unit along it), a point marker "Point", "Angle" (degrees), "Size" and "MarkerType";
// so transforms and bounding boxes need nothing of their own. Lines and polylines answer the curve queries through
// EngineCurves.cs (Curves); an infinite or half-infinite line, which has no finite range, here: its parameter is the
// length along it from its point. The Shape/ files call the engine as WelnoRex.*, i.e. Module1.
global using WelnoRex = Module1;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NativeCad;

internal struct SemiInfiniteLine2dFeature { }

namespace NativeCad
{
    /// <summary>Polyline shapes: closed, rectangle and polygon checks and edits of their points.</summary>
    internal static class Polylines
    {
        public const double Tolerance = 1e-7;

        public static bool IsClosed(double[] p)
        {
            int n = p.Length / 2;
            return n >= 3 && Math.Abs(p[0] - p[2 * n - 2]) < Tolerance && Math.Abs(p[1] - p[2 * n - 1]) < Tolerance;
        }

        public static bool IsPolygon(double[] p) => IsClosed(p) && Math.Abs(Area(p)) > Tolerance;

        /// <summary>The signed area of a closed polyline (shoelace formula).</summary>
        public static double Area(double[] p)
        {
            double area = 0;
            for (int i = 0; i + 3 < p.Length; i += 2)
                area += p[i] * p[i + 3] - p[i + 2] * p[i + 1];
            return area / 2;
        }

        /// <summary>A closed polyline of four corners with right angles: its first corner and the vectors of its first and last edges, or null.</summary>
        public static double[] Rectangle(double[] p)
        {
            if (p.Length != 10 || !IsClosed(p))
                return null;
            double ex = p[2] - p[0], ey = p[3] - p[1], fx = p[6] - p[0], fy = p[7] - p[1];
            double e = Math.Sqrt(ex * ex + ey * ey), f = Math.Sqrt(fx * fx + fy * fy);
            if (e < Tolerance || f < Tolerance || Math.Abs(ex * fx + ey * fy) > Tolerance * e * f)
                return null;
            if (Math.Abs(p[4] - (p[0] + ex + fx)) > Tolerance || Math.Abs(p[5] - (p[1] + ey + fy)) > Tolerance)
                return null;
            return new[] { p[0], p[1], ex, ey, fx, fy };
        }

        /// <summary>
        /// The point of a rectangle at an alignment: a column (0 left, 1 centre, 2 right) plus three times a row
        /// (0 bottom, 1 middle, 2 top), the rectangle seen from its first corner along its first edge.
        /// </summary>
        public static double[] Point(double[] r, int alignment)
        {
            double u = alignment % 3 / 2.0, v = alignment / 3 / 2.0;
            return new[] { r[0] + u * r[2] + v * r[4], r[1] + u * r[3] + v * r[5] };
        }

        /// <summary>The rectangle with new edge vectors, the point at an alignment kept.</summary>
        public static double[] Rectangle(double[] r, int alignment, double ex, double ey, double fx, double fy)
        {
            var a = Point(r, alignment);
            double u = alignment % 3 / 2.0, v = alignment / 3 / 2.0;
            double x = a[0] - u * ex - v * fx, y = a[1] - u * ey - v * fy;
            return new[] { x, y, x + ex, y + ey, x + ex + fx, y + ey + fy, x + fx, y + fy, x, y };
        }

        public static bool HasSelfIntersection(double[] p)
        {
            int n = p.Length / 2 - 1;
            bool closed = IsClosed(p);
            for (int i = 0; i < n; i++)
                for (int j = i + 2; j < n; j++)
                {
                    if (closed && i == 0 && j == n - 1)
                        continue;
                    double dx = p[2 * i + 2] - p[2 * i], dy = p[2 * i + 3] - p[2 * i + 1], ex = p[2 * j + 2] - p[2 * j], ey = p[2 * j + 3] - p[2 * j + 1];
                    double cross = dx * ey - dy * ex;
                    if (cross == 0)
                        continue;
                    double s = ((p[2 * j] - p[2 * i]) * ey - (p[2 * j + 1] - p[2 * i + 1]) * ex) / cross;
                    double r = ((p[2 * j] - p[2 * i]) * dy - (p[2 * j + 1] - p[2 * i + 1]) * dx) / cross;
                    if (s >= 0 && s <= 1 && r >= 0 && r <= 1)
                        return true;
                }
            return false;
        }

        /// <summary>A temporary copy of a polyline with each segment moved to its right, neighbours joined where their lines meet.</summary>
        public static FeatureModel Offset(FeatureModel f, double distance)
        {
            var p = f.Props.Get("Points", new double[0]);
            var lines = new List<double[]>();
            for (int i = 0; i + 3 < p.Length; i += 2)
            {
                double dx = p[i + 2] - p[i], dy = p[i + 3] - p[i + 1], l = Math.Sqrt(dx * dx + dy * dy);
                if (l > 0)
                    lines.Add(new[] { p[i] + distance * dy / l, p[i + 1] - distance * dx / l, dx, dy });
            }
            if (lines.Count == 0)
                return null;
            bool closed = IsClosed(p);
            var points = new List<double>();
            for (int i = 0; i <= lines.Count; i++)
            {
                double[] a = i > 0 ? lines[i - 1] : closed ? lines[lines.Count - 1] : null, b = i < lines.Count ? lines[i] : closed ? lines[0] : null;
                if (a == null)
                    points.AddRange(new[] { b[0], b[1] });
                else if (b == null)
                    points.AddRange(new[] { a[0] + a[2], a[1] + a[3] });
                else
                {
                    double cross = a[2] * b[3] - a[3] * b[2];
                    double s = Math.Abs(cross) < 1e-12 ? 1 : ((b[0] - a[0]) * b[3] - (b[1] - a[1]) * b[2]) / cross;
                    points.AddRange(new[] { a[0] + s * a[2], a[1] + s * a[3] });
                }
            }
            var copy = Shapes.Detached(f);
            copy.Props.Set("Points", points.ToArray());
            return copy;
        }

        /// <summary>The segments of a polyline as temporary lines with its layer, colour, linetype and linewidth.</summary>
        public static List<FeatureModel> Lines(FeatureModel f)
        {
            var p = f.Props.Get("Points", new double[0]);
            var lines = new List<FeatureModel>();
            for (int i = 0; i + 3 < p.Length; i += 2)
            {
                var line = Shapes.Detached(f);
                line.Type = FeatureType.Line;
                line.Props.Set("Points", new[] { p[i], p[i + 1], p[i + 2], p[i + 3] });
                lines.Add(line);
            }
            return lines;
        }
    }
    /// <summary>Infinite and half-infinite lines: the points p + t u (u a unit vector) for any t, or for t &gt;= 0.</summary>
    internal static class InfiniteLines
    {
        public static bool Is(FeatureModel f) => f.Type == FeatureType.InfiniteLine || f.Type == FeatureType.HalfInfiniteLine;

        /// <summary>The point and the unit direction (x, y, ux, uy).</summary>
        public static double[] Line(FeatureModel f)
        {
            var p = f.Props.Get("Points", new double[] { 0, 0, 1, 0 });
            double dx = p[2] - p[0], dy = p[3] - p[1], l = Math.Sqrt(dx * dx + dy * dy);
            return new[] { p[0], p[1], l == 0 ? 1 : dx / l, l == 0 ? 0 : dy / l };
        }

        public static double Start(FeatureModel f) => f.Type == FeatureType.HalfInfiniteLine ? 0 : double.NegativeInfinity;

        public static bool IsValid(FeatureModel f, double t) => t >= Start(f) - Polylines.Tolerance && !double.IsInfinity(t) && !double.IsNaN(t);

        public static double[] At(FeatureModel f, double t)
        {
            var l = Line(f);
            return new[] { l[0] + t * l[2], l[1] + t * l[3] };
        }

        public static double Closest(FeatureModel f, double x, double y)
        {
            var l = Line(f);
            return Math.Max(Start(f), (x - l[0]) * l[2] + (y - l[1]) * l[3]);
        }

        /// <summary>0 on the line, 1 left of its direction, 2 right of it.</summary>
        public static int Side(FeatureModel f, double x, double y)
        {
            var l = Line(f);
            var p = At(f, Closest(f, x, y));
            double cross = l[2] * (y - p[1]) - l[3] * (x - p[0]);
            if (Math.Sqrt((x - p[0]) * (x - p[0]) + (y - p[1]) * (y - p[1])) < Polylines.Tolerance || cross == 0)
                return 0;
            return cross > 0 ? 1 : 2;
        }

        /// <summary>
        /// The parameter pairs where an infinite or half-infinite line meets a shape: exactly with another such line, with any
        /// other curve (Curves) along the piece of the line that crosses the curve's box.
        /// </summary>
        public static List<double[]> Intersections(FeatureModel f, FeatureModel other)
        {
            var l = Line(f);
            var result = new List<double[]>();
            if (Is(other))
            {
                var m = Line(other);
                double cross = l[2] * m[3] - l[3] * m[2];
                double t = ((m[0] - l[0]) * m[3] - (m[1] - l[1]) * m[2]) / cross, s = ((m[0] - l[0]) * l[3] - (m[1] - l[1]) * l[2]) / cross;
                if (Math.Abs(cross) > 1e-12 && IsValid(f, t) && IsValid(other, s))
                    result.Add(new[] { t, s });
                return result;
            }
            var curve = Curves.Of(other);
            var box = Shapes.Box(Curves.BoundPoints(other));
            if (curve == null || box == null)
                return null;
            double margin = 1 + box[2] - box[0] + box[3] - box[1];
            double middle = ((box[0] + box[2]) / 2 - l[0]) * l[2] + ((box[1] + box[3]) / 2 - l[1]) * l[3];
            double t0 = Math.Max(Start(f), middle - margin), t1 = middle + margin;
            if (t1 > t0)
                foreach (var p in Curves.Intersections(new PointsCurve(new[] { At(f, t0), At(f, t1) }, false), curve))
                    result.Add(new[] { t0 + p[0] * (t1 - t0), p[1] });
            return result;
        }
    }
}

internal static unsafe partial class Module1
{
    static readonly ConditionalWeakTable<FeatureModel, double[][]> featureVertices = new ConditionalWeakTable<FeatureModel, double[][]>();

    /// <summary>The point of a feature's "Points" at an index (its own NativePoint2d, refreshed on each call).</summary>
    static NativePoint2d* FeatureVertex(void* feature, int index)
    {
        var f = Shapes.Feature(feature);
        var p = f.Props.Get("Points", new double[4]);
        var v = featureVertices.GetValue(f, _ => new[] { new double[2], new double[2] })[index];
        v[0] = p[2 * index];
        v[1] = p[2 * index + 1];
        return Handles.Of<NativePoint2d>(v);
    }

    static readonly double[] xAxisVector = { 1, 0 };

    internal static NativePoint2d* angh(Line2dFeature* line) => FeatureVertex(line, 0);
    internal static NativePoint2d* angi(Line2dFeature* line) => FeatureVertex(line, 1);

    /// <summary>The length of a line or polyline.</summary>
    internal static double aobm(Feature2dBase* feature)
    {
        var c = Curves.Of(Shapes.Feature(feature));
        return c.Length(c.T0, c.T1);
    }

    internal static NativePoint2d* aoni(InfiniteLine2dFeature* line) => FeatureVertex(line, 0);
    internal static RcGeDir2d* aonj(InfiniteLine2dFeature* line) => (RcGeDir2d*)LineDirection(line);
    internal static NativePoint2d* aonk(SemiInfiniteLine2dFeature* line) => FeatureVertex(line, 0);
    internal static RcGeDir2d* aonl(SemiInfiniteLine2dFeature* line) => (RcGeDir2d*)LineDirection(line);

    static RcGeVec2d* LineDirection(void* line)
    {
        var p = Shapes.Get(line, "Points", new double[4]);
        return Handles.Of<RcGeVec2d>(new[] { p[2] - p[0], p[3] - p[1] });
    }

    /// <summary>The X axis.</summary>
    internal static RcGeVec2d* alki() => Handles.Of<RcGeVec2d>(xAxisVector);

    /// <summary>The angle (radians, counterclockwise, in (-pi, pi]) from a vector to a direction.</summary>
    internal static double alkj(RcGeVec2d* from, RcGeDir2d* to)
    {
        double[] a = Handles.Get<double[]>(from), b = Handles.Get<double[]>(to);
        return Math.Atan2(a[0] * b[1] - a[1] * b[0], a[0] * b[0] + a[1] * b[1]);
    }

    /// <summary>An angle (radians) brought into [0, 2 pi).</summary>
    internal static double anny(double angle) => (angle % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);

    internal static double alkz(double radians) => radians * 180 / Math.PI;

    internal static NativePoint2d* apdm(PointMarker2dFeature* marker) => Shapes.Point(Shapes.Feature(marker));
    internal static ObleTia.WelnoRex.PointMarkerType apdn(PointMarker2dFeature* marker) => Shapes.Get(marker, "MarkerType", default(ObleTia.WelnoRex.PointMarkerType));
    internal static double apdp(PointMarker2dFeature* marker) => Shapes.Get(marker, "Size", 1.0);
    internal static double aqif(PointMarker2dFeature* marker) => Shapes.Get(marker, "Angle", 0.0);
}

internal static unsafe partial class Native
{
    internal static int SetLinePoint(Line2dFeature* line, int index, double x, double y)
    {
        var p = (double[])Shapes.Get(line, "Points", new double[4]).Clone();
        p[2 * index] = x;
        p[2 * index + 1] = y;
        return Shapes.Set(line, "Points", p);
    }

    /// <summary>Moves an infinite or half-infinite line to a point (its angle kept).</summary>
    internal static int SetInfiniteLinePoint(InfiniteLine2dFeature* line, double x, double y)
    {
        var p = Shapes.Get(line, "Points", new double[] { 0, 0, 1, 0 });
        return Shapes.Set(line, "Points", new[] { x, y, x + p[2] - p[0], y + p[3] - p[1] });
    }

    /// <summary>Turns an infinite or half-infinite line about its point to an angle (degrees).</summary>
    internal static int SetInfiniteLineAngle(InfiniteLine2dFeature* line, double angle)
    {
        var p = Shapes.Get(line, "Points", new double[4]);
        return Shapes.Set(line, "Points", new[] { p[0], p[1], p[0] + Math.Cos(angle * Math.PI / 180), p[1] + Math.Sin(angle * Math.PI / 180) });
    }

    internal static int SetHalfInfiniteLinePoint(SemiInfiniteLine2dFeature* line, double x, double y) => SetInfiniteLinePoint((InfiniteLine2dFeature*)line, x, y);
    internal static int SetHalfInfiniteLineAngle(SemiInfiniteLine2dFeature* line, double angle) => SetInfiniteLineAngle((InfiniteLine2dFeature*)line, angle);

    /// <summary>Sets the points (x, y pairs) of a polyline: at least two.</summary>
    internal static int SetPolylinePoints(Polyline2dFeature* polyline, double[] points) => points.Length < 4 ? 0 : Shapes.Set(polyline, "Points", points);

    internal static int InsertPolylinePoint(Polyline2dFeature* polyline, int index, double x, double y)
    {
        var p = Shapes.Get(polyline, "Points", new double[0]).ToList();
        if (index < 0 || 2 * index > p.Count)
            return 0;
        p.InsertRange(2 * index, new[] { x, y });
        return Shapes.Set(polyline, "Points", p.ToArray());
    }

    internal static int RemovePolylinePoint(Polyline2dFeature* polyline, int index)
    {
        var p = Shapes.Get(polyline, "Points", new double[0]).ToList();
        if (index < 0 || 2 * index >= p.Count || p.Count <= 4)
            return 0;
        p.RemoveRange(2 * index, 2);
        return Shapes.Set(polyline, "Points", p.ToArray());
    }

    /// <summary>Gives a rectangle a new width, height and angle (degrees), the point at an alignment kept.</summary>
    internal static int SetPolylineRectangle(Polyline2dFeature* polyline, ObleTia.WelnoRex.Alignment alignment, double width, double height, double angle)
    {
        var r = Polylines.Rectangle(Shapes.Get(polyline, "Points", new double[0]));
        if (r == null || width <= 0 || height <= 0)
            return 0;
        double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
        double side = r[2] * r[5] - r[3] * r[4] >= 0 ? 1 : -1;
        return Shapes.Set(polyline, "Points", Polylines.Rectangle(r, (int)alignment, width * c, width * s, -side * height * s, side * height * c));
    }

    internal static int GetPolylineRectanglePoint(Polyline2dFeature* polyline, ObleTia.WelnoRex.Alignment alignment, out double x, out double y)
    {
        var r = Polylines.Rectangle(Shapes.Get(polyline, "Points", new double[0]));
        x = y = 0;
        if (r == null)
            return 0;
        var p = Polylines.Point(r, (int)alignment);
        x = p[0];
        y = p[1];
        return 1;
    }

    /// <summary>The segments of a polyline as temporary lines.</summary>
    internal static Feature2dBase*[] GetPolylineLines(Polyline2dFeature* polyline)
    {
        var lines = Polylines.Lines(Shapes.Feature(polyline));
        var result = new Feature2dBase*[lines.Count];
        for (int i = 0; i < result.Length; i++)
            result[i] = Shapes.Of(lines[i]);
        return result;
    }

    /// <summary>Replaces a polyline of a document by lines of its segments; their record ids, or null.</summary>
    internal static long[] SplitPolyline(Draw2dDocument* doc, long recordId, int update)
    {
        var d = Docs.Doc(doc);
        var f = d.Feature(recordId);
        if (f == null || f.Type != FeatureType.Polyline)
            return null;
        var lines = Polylines.Lines(f);
        return Shapes.Unit(d, () =>
        {
            d.Changing();
            Shapes.Delete(d, f);
            return lines.Select(l => Shapes.Add(d, l, f.DrawingId).RecordId).ToArray();
        });
    }

    internal static int SetPointMarkerPoint(PointMarker2dFeature* marker, double x, double y) => Shapes.Set(marker, "Point", new[] { x, y });
    internal static int SetPointMarkerAngle(PointMarker2dFeature* marker, double angle) => Shapes.Set(marker, "Angle", angle);
    internal static int SetPointMarkerSize(PointMarker2dFeature* marker, double size) => size <= 0 ? 0 : Shapes.Set(marker, "Size", size);
    internal static int SetPointMarkerType(PointMarker2dFeature* marker, ObleTia.WelnoRex.PointMarkerType type) => Shapes.Set(marker, "MarkerType", type);

    internal static double GetInfiniteLineStartParameter(Feature2dBase* line) => InfiniteLines.Start(Shapes.Feature(line));
    internal static int IsValidInfiniteLineParameter(Feature2dBase* line, double t) => InfiniteLines.IsValid(Shapes.Feature(line), t) ? 1 : 0;

    internal static int GetInfiniteLinePointAtParameter(Feature2dBase* line, double t, out double x, out double y)
    {
        var f = Shapes.Feature(line);
        var p = InfiniteLines.IsValid(f, t) ? InfiniteLines.At(f, t) : new double[2];
        x = p[0];
        y = p[1];
        return InfiniteLines.IsValid(f, t) ? 1 : 0;
    }

    internal static double GetInfiniteLineClosestParameter(Feature2dBase* line, double x, double y) => InfiniteLines.Closest(Shapes.Feature(line), x, y);

    internal static int IsPointOnInfiniteLine(Feature2dBase* line, double x, double y)
    {
        var f = Shapes.Feature(line);
        var p = InfiniteLines.At(f, InfiniteLines.Closest(f, x, y));
        return Math.Sqrt((x - p[0]) * (x - p[0]) + (y - p[1]) * (y - p[1])) <= 1e-6 ? 1 : 0;
    }

    /// <summary>The length of an infinite or half-infinite line between two parameters; -1 when one is out of its range.</summary>
    internal static double GetInfiniteLineLength(Feature2dBase* line, double start, double end)
    {
        var f = Shapes.Feature(line);
        return InfiniteLines.IsValid(f, start) && InfiniteLines.IsValid(f, end) ? Math.Abs(end - start) : -1;
    }

    internal static int GetInfiniteLinePointSide(Feature2dBase* line, double x, double y) => InfiniteLines.Side(Shapes.Feature(line), x, y);

    /// <summary>The parameter at a length along an infinite or half-infinite line from a parameter; 0 before its point.</summary>
    internal static int GetInfiniteLineParameterAtLength(Feature2dBase* line, double t, double length, out double result)
    {
        result = t + length;
        return InfiniteLines.IsValid(Shapes.Feature(line), t) && InfiniteLines.IsValid(Shapes.Feature(line), result) ? 1 : 0;
    }

    /// <summary>A temporary copy of an infinite or half-infinite line moved to the right of its direction.</summary>
    internal static Feature2dBase* GetOffsetInfiniteLine(Feature2dBase* line, double offset)
    {
        var f = Shapes.Feature(line);
        var l = InfiniteLines.Line(f);
        var copy = Shapes.Detached(f);
        Shapes.Transform(copy, 0, 0, 1, 1, 0, offset * l[3], -offset * l[2]);
        return Shapes.Of(copy);
    }

    /// <summary>The parameter pairs where two shapes meet, infinite and half-infinite lines among them; null when one is no curve.</summary>
    internal static double[] GetShapeIntersections(Feature2dBase* feature1, Feature2dBase* feature2)
    {
        FeatureModel f1 = Shapes.Feature(feature1), f2 = Shapes.Feature(feature2);
        if (InfiniteLines.Is(f1))
            return InfiniteLines.Intersections(f1, f2)?.SelectMany(p => p).ToArray();
        if (InfiniteLines.Is(f2))
            return InfiniteLines.Intersections(f2, f1)?.SelectMany(p => new[] { p[1], p[0] }).ToArray();
        return GetCurveIntersections(feature1, feature2);
    }
}

namespace VallaTra
{
    internal static unsafe partial class NativeApi
    {
        internal static long CopyFeature(Draw2dDocument* doc, long recordId, long flags, int update) => Module1.apax(doc, recordId, flags, update);
        internal static byte DeleteFeature(Draw2dDocument* doc, long recordId, int update) => (byte)Module1.alov(doc, recordId, update);
        internal static DrawGroup2dFeature* FindDrawGroupFeature(Feature2dBase* feature, Draw2dDocument* doc) => Module1.apgh(feature, doc);
        internal static LayerFeature* FindLayer(LayerFeatureTable* table, int layerId) => Module1.aopg(table, layerId);
        internal static Feature2dBase* GetComponentItem(DrawingFeatureBase* drawing, long recordId) => Module1.apfr(drawing, recordId);
        internal static int GetDrawGroupId(Feature2dBase* feature) => Module1.amgi(feature);
        internal static DrawingFeatureBase* GetDrawingFeature(Draw2dDocument* doc, long recordId) => Module1.alhq(doc, recordId);
        internal static int GetDrawingId(DrawingFeatureBase* drawing) => Module1.alxs(drawing);
        internal static Feature2dBase* GetFeature(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
        internal static int GetFeatureNumber(Feature2dBase* feature) => Module1.alpv(feature);
        internal static Region2dFeature* GetHatchInnerRegion(Hatch2dFeature* hatch, int index) => Module1.amju(hatch, index);
        internal static int GetHatchInnerRegionCount(Hatch2dFeature* hatch) => Module1.amjt(hatch);
        internal static Region2dFeature* GetHatchOuterRegion(Hatch2dFeature* hatch) => Module1.amjs(hatch);
        internal static int GetLayerId(Feature2dBase* feature) => Module1.altm(feature);
        internal static LayerFeatureTable* GetLayerTable(Draw2dDocument* doc) => Module1.alwi(doc);
        internal static Region2dFeature* GetLayoutRegion(PartDrawingLayout* layout) => Module1.apfq(layout);
        internal static long GetRecordId(Feature2dBase* feature) => Module1.alen(feature);
        internal static int IsLayerUnusable(LayerFeature* layer) => Module1.aoda(layer);
        internal static int GetColorNumber(Feature2dBase* feature) => Module1.alth(feature);
        internal static int GetLinetypeNumber(Feature2dBase* feature) => Module1.altj(feature);
        internal static int GetLinewidthNumber(Feature2dBase* feature) => Module1.altk(feature);
        internal static double GetLength(Feature2dBase* feature) => Module1.aobm(feature);
        internal static double GetX(NativePoint2d* point) => Module1.algb(point);
        internal static double GetY(NativePoint2d* point) => Module1.alfz(point);
        internal static int GetPointCount(Polyline2dFeature* polyline) => NativeCad.Shapes.Get(polyline, "Points", new double[0]).Length / 2;

        internal static NativePoint2d* GetPoint(Polyline2dFeature* polyline, int index)
        {
            var p = NativeCad.Shapes.Get(polyline, "Points", new double[0]);
            return Handles.Of<NativePoint2d>(new[] { p[2 * index], p[2 * index + 1] });
        }

        internal static int IsClosed(Polyline2dFeature* polyline) => Polylines.IsClosed(NativeCad.Shapes.Get(polyline, "Points", new double[0])) ? 1 : 0;
        internal static int IsPolygon(Polyline2dFeature* polyline) => Polylines.IsPolygon(NativeCad.Shapes.Get(polyline, "Points", new double[0])) ? 1 : 0;
        internal static int IsRectangle(Polyline2dFeature* polyline) => Polylines.Rectangle(NativeCad.Shapes.Get(polyline, "Points", new double[0])) == null ? 0 : 1;
        internal static int HasSelfIntersection(Polyline2dFeature* polyline) => Polylines.HasSelfIntersection(NativeCad.Shapes.Get(polyline, "Points", new double[0])) ? 1 : 0;

        /// <summary>The area of a closed polyline, or -1.</summary>
        internal static double GetPolygonArea(Feature2dBase* polyline)
        {
            var p = NativeCad.Shapes.Get(polyline, "Points", new double[0]);
            return Polylines.IsPolygon(p) ? Math.Abs(Polylines.Area(p)) : -1;
        }

        internal static double GetRectangleWidth(Polyline2dFeature* polyline)
        {
            var r = Polylines.Rectangle(NativeCad.Shapes.Get(polyline, "Points", new double[0]));
            return Math.Sqrt(r[2] * r[2] + r[3] * r[3]);
        }

        internal static double GetRectangleHeight(Polyline2dFeature* polyline)
        {
            var r = Polylines.Rectangle(NativeCad.Shapes.Get(polyline, "Points", new double[0]));
            return Math.Sqrt(r[4] * r[4] + r[5] * r[5]);
        }

        /// <summary>The angle (degrees) of a rectangle's first edge.</summary>
        internal static double GetRectangleAngle(Polyline2dFeature* polyline)
        {
            var r = Polylines.Rectangle(NativeCad.Shapes.Get(polyline, "Points", new double[0]));
            return Math.Atan2(r[3], r[2]) * 180 / Math.PI;
        }
    }
}
