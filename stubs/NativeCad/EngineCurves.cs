// Stand-in for the native CAD engine: basic curves (circle, arc, ellipse, elliptic arc, B-spline) and the curve queries of
// every basic shape. Geometry in a feature's Props: "Point" (centre, double[2]), "Radius"; an arc adds "StartAngle",
// "EndAngle" (degrees) and "CounterClockwise" (bool); an ellipse "MajorRadius", "MinorRadius", "Angle" (rotation, degrees),
// an elliptic arc adds "StartAngle", "EndAngle" (eccentric angles, degrees) and "CounterClockwise"; a B-spline "Points"
// (control points) and "Closed". Lines and polylines ("Points": their ends or vertices) are curves through their points.
// A curve's parameter: radians along its direction for circles and ellipses, the knot value of a uniform B-spline of degree
// 3 (less with fewer points), the vertex index along points. Offsets go outwards (circles, ellipses) or to the right.
using System;
using System.Collections.Generic;
using System.Linq;
using NativeCad;

internal struct Circle2dFeature { }
internal struct Arc2dFeature { }
internal struct Ellipse2dFeature { }
internal struct EllipseArc2dFeature { }

internal static unsafe partial class Module1
{
    internal static int altj(Feature2dBase* feature) => Shapes.Get(feature, "LinetypeNumber", 0);
    internal static int altk(Feature2dBase* feature) => Shapes.Get(feature, "LinewidthNumber", 0);
}

internal static unsafe partial class Native
{
    internal static int SetFeatureLinetypeNumber(Feature2dBase* feature, int number) => Shapes.SetNumber(feature, "LinetypeNumber", s => s.Linetypes, number);
    internal static int SetFeatureLinewidthNumber(Feature2dBase* feature, int number) => Shapes.SetNumber(feature, "LinewidthNumber", s => s.Linewidths, number);
}

namespace NativeCad
{
    /// <summary>A basic shape's curve: a point for each parameter of [T0, T1]; a periodic curve repeats every T1 - T0.</summary>
    internal abstract class Curve
    {
        public double T0, T1;
        public bool Periodic;

        public abstract double[] At(double t);

        /// <summary>The parameters between which the curve is flattened to segments.</summary>
        public abstract List<double> Samples();

        public double Eps => 1e-9 * Math.Max(1, T1 - T0);

        public bool Valid(double t) => Periodic || t >= T0 - Eps && t <= T1 + Eps;

        public double Normalize(double t)
        {
            if (!Periodic)
                return Math.Min(T1, Math.Max(T0, t));
            double p = T1 - T0;
            t = T0 + ((t - T0) % p + p) % p;
            return t > T1 - Eps ? T0 : t;
        }

        public virtual double[] Tangent(double t)
        {
            double h = 1e-6 * Math.Max(1, T1 - T0);
            double a = Periodic ? t - h : Math.Max(T0, t - h), b = Periodic ? t + h : Math.Min(T1, t + h);
            var p = At(a);
            var q = At(b);
            return new[] { (q[0] - p[0]) / (b - a), (q[1] - p[1]) / (b - a) };
        }

        /// <summary>The length between two parameters (Gauss-Legendre over the pieces between samples).</summary>
        public virtual double Length(double a, double b)
        {
            if (a > b)
                return Length(b, a);
            double[] x = { -0.9061798459386640, -0.5384693101056831, 0, 0.5384693101056831, 0.9061798459386640 };
            double[] w = { 0.2369268850561891, 0.4786286704993665, 0.5688888888888889, 0.4786286704993665, 0.2369268850561891 };
            int pieces = Math.Max(16, (int)Math.Ceiling(Samples().Count * 2 * (b - a) / (T1 - T0)));
            double sum = 0, h = (b - a) / pieces;
            for (int i = 0; i < pieces; i++)
                for (int k = 0; k < 5; k++)
                {
                    var d = Tangent(a + h * (i + 0.5 + x[k] / 2));
                    sum += w[k] * h / 2 * Math.Sqrt(d[0] * d[0] + d[1] * d[1]);
                }
            return sum;
        }

        /// <summary>The parameter of the point nearest to (x, y): the nearest sample, then a golden-section search beside it.</summary>
        public virtual double Closest(double x, double y)
        {
            var samples = Samples();
            double Dist(double t)
            {
                var p = At(t);
                return (p[0] - x) * (p[0] - x) + (p[1] - y) * (p[1] - y);
            }
            int best = 0;
            for (int i = 1; i < samples.Count; i++)
                if (Dist(samples[i]) < Dist(samples[best]))
                    best = i;
            double lo = samples[Math.Max(0, best - 1)], hi = samples[Math.Min(samples.Count - 1, best + 1)];
            if (Periodic && (best == 0 || best == samples.Count - 1))
            {
                lo = samples[samples.Count - 2] - (T1 - T0);
                hi = samples[1];
            }
            double g = (Math.Sqrt(5) - 1) / 2;
            for (int i = 0; i < 100; i++)
            {
                double m1 = hi - g * (hi - lo), m2 = lo + g * (hi - lo);
                if (Dist(m1) < Dist(m2))
                    hi = m2;
                else
                    lo = m1;
            }
            double t = (lo + hi) / 2, step = 1e-7 * Math.Max(1, T1 - T0);
            double G(double u)
            {
                var p = At(u);
                var d = Tangent(u);
                return d[0] * (p[0] - x) + d[1] * (p[1] - y);
            }
            for (int i = 0; i < 8; i++)
            {
                double slope = (G(t + step) - G(t - step)) / (2 * step);
                double next = Periodic ? t - G(t) / slope : Math.Min(T1, Math.Max(T0, t - G(t) / slope));
                if (slope == 0 || double.IsNaN(next) || Dist(next) > Dist(t))
                    break;
                t = next;
            }
            return Normalize(t);
        }

        public double Distance(double x, double y)
        {
            var p = At(Closest(x, y));
            return Math.Sqrt((p[0] - x) * (p[0] - x) + (p[1] - y) * (p[1] - y));
        }

        /// <summary>The parameter at a length from a parameter along the curve (backwards when negative), or NaN beyond its ends.</summary>
        public double AtLength(double t, double length)
        {
            double target = Math.Abs(length), sign = Math.Sign(length);
            if (target == 0)
                return t;
            double lo = t, hi;
            if (Periodic)
                hi = t + sign * (Math.Floor(target / Length(T0, T1)) + 1) * (T1 - T0);
            else
            {
                hi = sign > 0 ? T1 : T0;
                if (Length(t, hi) < target - 1e-9)
                    return double.NaN;
            }
            for (int i = 0; i < 100; i++)
            {
                double m = (lo + hi) / 2;
                if (Length(t, m) < target)
                    lo = m;
                else
                    hi = m;
            }
            return Normalize((lo + hi) / 2);
        }

        /// <summary>0 on the curve, 1 left of its direction, 2 right of it.</summary>
        public int Side(double x, double y)
        {
            double t = Closest(x, y);
            var p = At(t);
            var d = Tangent(t);
            double cross = d[0] * (y - p[1]) - d[1] * (x - p[0]);
            if (Math.Sqrt((p[0] - x) * (p[0] - x) + (p[1] - y) * (p[1] - y)) < 1e-9 || cross == 0)
                return 0;
            return cross > 0 ? 1 : 2;
        }

        /// <summary>Points of the curve whose chords stay within a resolution of it, at most maxCount of them.</summary>
        public List<double[]> Flatten(double resolution, int maxCount)
        {
            var ts = Samples();
            if (ts.Count > maxCount)
                ts = Enumerable.Range(0, maxCount).Select(i => ts[(int)Math.Round((double)i * (ts.Count - 1) / (maxCount - 1))]).ToList();
            bool split = true;
            while (split && ts.Count < maxCount)
            {
                split = false;
                var next = new List<double> { ts[0] };
                for (int i = 1; i < ts.Count; i++)
                {
                    double m = (ts[i - 1] + ts[i]) / 2;
                    var a = At(ts[i - 1]);
                    var b = At(ts[i]);
                    var c = At(m);
                    double len = Math.Sqrt((b[0] - a[0]) * (b[0] - a[0]) + (b[1] - a[1]) * (b[1] - a[1]));
                    double dev = len == 0 ? Math.Sqrt((c[0] - a[0]) * (c[0] - a[0]) + (c[1] - a[1]) * (c[1] - a[1])) : Math.Abs((b[0] - a[0]) * (c[1] - a[1]) - (b[1] - a[1]) * (c[0] - a[0])) / len;
                    if (dev > resolution && next.Count + ts.Count - i < maxCount)
                    {
                        next.Add(m);
                        split = true;
                    }
                    next.Add(ts[i]);
                }
                ts = next;
            }
            return ts.Select(At).ToList();
        }
    }

    /// <summary>A circle, an arc, an ellipse or an elliptic arc: centre, radii, rotation; the parameter runs along the direction.</summary>
    internal class EllipseCurve : Curve
    {
        public double X, Y, A, B, Phi;
        public int Dir = 1;

        public override double[] At(double t)
        {
            double th = Dir * t, x = A * Math.Cos(th), y = B * Math.Sin(th), c = Math.Cos(Phi), s = Math.Sin(Phi);
            return new[] { X + x * c - y * s, Y + x * s + y * c };
        }

        public override double[] Tangent(double t)
        {
            double th = Dir * t, x = -Dir * A * Math.Sin(th), y = Dir * B * Math.Cos(th), c = Math.Cos(Phi), s = Math.Sin(Phi);
            return new[] { x * c - y * s, x * s + y * c };
        }

        public override List<double> Samples()
        {
            int n = Math.Max(8, (int)Math.Ceiling(256 * (T1 - T0) / (2 * Math.PI)));
            return Enumerable.Range(0, n + 1).Select(i => T0 + (T1 - T0) * i / n).ToList();
        }

        /// <summary>The parameters (in range) where x or y is extreme.</summary>
        public IEnumerable<double> Extremes()
        {
            double tx = Math.Atan2(-B * Math.Sin(Phi), A * Math.Cos(Phi)), ty = Math.Atan2(B * Math.Cos(Phi), A * Math.Sin(Phi));
            foreach (double th in new[] { tx, tx + Math.PI, ty, ty + Math.PI })
            {
                double t = Dir * th;
                t = T0 + ((t - T0) % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);
                if (t <= T1 + Eps)
                    yield return t;
            }
        }
    }

    /// <summary>A uniform B-spline over control points (clamped at the ends when open, periodic when closed).</summary>
    internal class SplineCurve : Curve
    {
        public double[][] P;
        public int Degree;
        public double[] Knots;

        public SplineCurve(double[][] points, bool closed)
        {
            int n = points.Length;
            Degree = Math.Min(3, n - 1);
            int p = Degree;
            if (closed)
            {
                P = points.Concat(points.Take(p)).ToArray();
                Knots = Enumerable.Range(0, n + 2 * p + 1).Select(i => (double)(i - p)).ToArray();
                T1 = n;
                Periodic = true;
            }
            else
            {
                P = points;
                Knots = Enumerable.Range(0, n + p + 1).Select(i => (double)Math.Min(Math.Max(i - p, 0), n - p)).ToArray();
                T1 = n - p;
            }
        }

        public override double[] At(double t)
        {
            t = Normalize(t);
            int p = Degree, k = p;
            while (k < P.Length - 1 && t >= Knots[k + 1])
                k++;
            var d = Enumerable.Range(0, p + 1).Select(j => (double[])P[j + k - p].Clone()).ToArray();
            for (int r = 1; r <= p; r++)
                for (int j = p; j >= r; j--)
                {
                    double den = Knots[j + 1 + k - r] - Knots[j + k - p];
                    double a = den == 0 ? 0 : (t - Knots[j + k - p]) / den;
                    d[j][0] = (1 - a) * d[j - 1][0] + a * d[j][0];
                    d[j][1] = (1 - a) * d[j - 1][1] + a * d[j][1];
                }
            return d[p];
        }

        public override List<double> Samples()
        {
            int n = (int)Math.Round(T1 - T0) * 32;
            return Enumerable.Range(0, n + 1).Select(i => T0 + (T1 - T0) * i / n).ToList();
        }
    }

    /// <summary>Straight segments through points (a line: its two ends; periodic when the last is the first); the parameter is the vertex index.</summary>
    internal class PointsCurve : Curve
    {
        public double[][] V;

        public PointsCurve(double[][] points, bool closed)
        {
            V = points;
            T1 = V.Length - 1;
            Periodic = closed;
        }

        public override double[] At(double t)
        {
            t = Normalize(t);
            int i = Math.Min((int)Math.Floor(t), V.Length - 2);
            double u = t - i;
            return new[] { V[i][0] + (V[i + 1][0] - V[i][0]) * u, V[i][1] + (V[i + 1][1] - V[i][1]) * u };
        }

        public override double[] Tangent(double t)
        {
            int i = Math.Min((int)Math.Floor(Normalize(t)), V.Length - 2);
            return new[] { V[i + 1][0] - V[i][0], V[i + 1][1] - V[i][1] };
        }

        public override List<double> Samples() => Enumerable.Range(0, V.Length).Select(i => (double)i).ToList();

        public override double Length(double a, double b)
        {
            if (a > b)
                return Length(b, a);
            double sum = 0;
            for (double t = a; t < b; )
            {
                double next = Math.Min(b, Math.Floor(t + 1e-12) + 1);
                var p = At(t);
                var q = At(next);
                sum += Math.Sqrt((q[0] - p[0]) * (q[0] - p[0]) + (q[1] - p[1]) * (q[1] - p[1]));
                t = next;
            }
            return sum;
        }

        public override double Closest(double x, double y)
        {
            double best = double.MaxValue, bt = 0;
            for (int i = 0; i + 1 < V.Length; i++)
            {
                double dx = V[i + 1][0] - V[i][0], dy = V[i + 1][1] - V[i][1], len2 = dx * dx + dy * dy;
                double u = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - V[i][0]) * dx + (y - V[i][1]) * dy) / len2));
                double px = V[i][0] + u * dx - x, py = V[i][1] + u * dy - y;
                if (px * px + py * py < best)
                {
                    best = px * px + py * py;
                    bt = i + u;
                }
            }
            return Normalize(bt);
        }
    }

    internal static unsafe class Curves
    {
        public static double Rad(double degrees) => degrees * Math.PI / 180;

        public static double Deg(double radians) => (radians * 180 / Math.PI % 360 + 360) % 360;

        /// <summary>The sweep of an arc from its start to its end angle (radians) in its direction; the whole circle when they meet.</summary>
        public static double Sweep(double start, double end, bool ccw)
        {
            double sweep = ((ccw ? end - start : start - end) % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);
            return sweep == 0 ? 2 * Math.PI : sweep;
        }

        static double[][] Pairs(double[] p) => Enumerable.Range(0, p.Length / 2).Select(i => new[] { p[2 * i], p[2 * i + 1] }).ToArray();

        /// <summary>The curve of a feature, or null when its kind has none.</summary>
        public static Curve Of(FeatureModel f)
        {
            var props = f.Props;
            var c = props.Get("Point", new double[2]);
            switch (f.Type)
            {
                case FeatureType.Circle:
                case FeatureType.Arc:
                    {
                        double r = props.Get("Radius", 0.0);
                        return Ellipse(f, c, r, r, 0);
                    }
                case FeatureType.Ellipse:
                case FeatureType.EllipseArc:
                    return Ellipse(f, c, props.Get("MajorRadius", 0.0), props.Get("MinorRadius", 0.0), Rad(props.Get("Angle", 0.0)));
                case FeatureType.BSplineCurve:
                    {
                        var p = props.Get("Points", new double[0]);
                        return p.Length < 4 ? null : new SplineCurve(Pairs(p), props.Get("Closed", false));
                    }
                case FeatureType.Line:
                case FeatureType.Polyline:
                    {
                        var p = props.Get("Points", new double[0]);
                        return p.Length < 4 ? null : new PointsCurve(Pairs(p), Polylines.IsClosed(p));
                    }
            }
            return null;
        }

        static Curve Ellipse(FeatureModel f, double[] c, double a, double b, double phi)
        {
            var e = new EllipseCurve { X = c[0], Y = c[1], A = a, B = b, Phi = phi, T1 = 2 * Math.PI, Periodic = true };
            if (f.Type == FeatureType.Arc || f.Type == FeatureType.EllipseArc)
            {
                bool ccw = f.Props.Get("CounterClockwise", true);
                double s = Rad(f.Props.Get("StartAngle", 0.0)), end = Rad(f.Props.Get("EndAngle", 0.0));
                e.Dir = ccw ? 1 : -1;
                e.T0 = e.Dir * s;
                e.T1 = e.T0 + Sweep(s, end, ccw);
                e.Periodic = false;
            }
            return e;
        }

        public static Curve Of(void* feature) => Of(Shapes.Feature(feature));

        /// <summary>The points that bound a curve: its ends and its extremes in x and y (a B-spline: points along it).</summary>
        public static IEnumerable<double[]> BoundPoints(FeatureModel f)
        {
            var c = Of(f);
            if (!(c is EllipseCurve e))
                return c.Flatten(0, 2048);
            var ts = e.Extremes().ToList();
            if (!c.Periodic)
                ts.AddRange(new[] { c.T0, c.T1 });
            return ts.Select(c.At).ToList();
        }

        /// <summary>The parameter pairs where two curves meet: crossings of their flattened segments, refined by Newton's method.</summary>
        public static List<double[]> Intersections(Curve c1, Curve c2)
        {
            var s1 = c1.Samples();
            var s2 = c2.Samples();
            var p1 = s1.Select(c1.At).ToList();
            var p2 = s2.Select(c2.At).ToList();
            var result = new List<double[]>();
            for (int i = 1; i < p1.Count; i++)
                for (int j = 1; j < p2.Count; j++)
                {
                    double[] a = p1[i - 1], b = p1[i], c = p2[j - 1], d = p2[j];
                    double rx = b[0] - a[0], ry = b[1] - a[1], sx = d[0] - c[0], sy = d[1] - c[1];
                    double den = rx * sy - ry * sx;
                    if (den == 0)
                        continue;
                    double u = ((c[0] - a[0]) * sy - (c[1] - a[1]) * sx) / den, v = ((c[0] - a[0]) * ry - (c[1] - a[1]) * rx) / den;
                    if (u < -1e-9 || u > 1 + 1e-9 || v < -1e-9 || v > 1 + 1e-9)
                        continue;
                    double t1 = s1[i - 1] + u * (s1[i] - s1[i - 1]), t2 = s2[j - 1] + v * (s2[j] - s2[j - 1]);
                    for (int k = 0; k < 30; k++)
                    {
                        var q1 = c1.At(t1);
                        var q2 = c2.At(t2);
                        var d1 = c1.Tangent(t1);
                        var d2 = c2.Tangent(t2);
                        double fx = q1[0] - q2[0], fy = q1[1] - q2[1], det = -d1[0] * d2[1] + d2[0] * d1[1];
                        if (det == 0 || Math.Abs(fx) + Math.Abs(fy) < 1e-15)
                            break;
                        t1 -= (-fx * d2[1] + d2[0] * fy) / det;
                        t2 -= (d1[0] * fy - d1[1] * fx) / det;
                    }
                    if (!c1.Valid(t1) || !c2.Valid(t2))
                        continue;
                    t1 = c1.Normalize(t1);
                    t2 = c2.Normalize(t2);
                    var at = c1.At(t1);
                    var at2 = c2.At(t2);
                    if (Math.Abs(at[0] - at2[0]) + Math.Abs(at[1] - at2[1]) > 1e-6)
                        continue;
                    if (result.All(r => { var o = c1.At(r[0]); return Math.Abs(o[0] - at[0]) + Math.Abs(o[1] - at[1]) > 1e-7; }))
                        result.Add(new[] { t1, t2 });
                }
            return result;
        }

        /// <summary>
        /// A curve offset to the outside (circles and ellipses) or to the right of its direction (a line or polyline: see
        /// Polylines.Offset; an ellipse, elliptic arc or B-spline: a B-spline through offset points); null when it vanishes.
        /// </summary>
        public static FeatureModel Offset(FeatureModel f, double offset)
        {
            var c = Of(f);
            var copy = Shapes.Detached(f);
            switch (f.Type)
            {
                case FeatureType.Circle:
                case FeatureType.Arc:
                    {
                        double r = f.Props.Get("Radius", 0.0) + offset;
                        if (r <= 0)
                            return null;
                        copy.Props.Set("Radius", r);
                        return copy;
                    }
                case FeatureType.Line:
                case FeatureType.Polyline:
                    return Polylines.Offset(f, offset);
            }
            var e = c as EllipseCurve;
            double side = e != null ? e.Dir : 1;
            var ts = Enumerable.Range(0, 129).Select(i => c.T0 + (c.T1 - c.T0) * i / 128).ToList();
            if (c.Periodic)
                ts.RemoveAt(ts.Count - 1);
            var points = new List<double>();
            foreach (double t in ts)
            {
                var p = c.At(t);
                var d = c.Tangent(t);
                double len = Math.Sqrt(d[0] * d[0] + d[1] * d[1]);
                if (len == 0)
                    return null;
                points.Add(p[0] + d[1] / len * offset * side);
                points.Add(p[1] - d[0] / len * offset * side);
            }
            copy.Type = FeatureType.BSplineCurve;
            copy.Props = new Bag();
            copy.Props.CopyFrom(f.Props);
            foreach (var key in new[] { "Point", "Radius", "MajorRadius", "MinorRadius", "Angle", "StartAngle", "EndAngle", "CounterClockwise" })
                copy.Props.Remove(key);
            copy.Props.Set("Points", points.ToArray());
            copy.Props.Set("Closed", c.Periodic);
            return copy;
        }

        /// <summary>q = R(angle) S(scaleX, scaleY) (p - p1) + p2 for a curve's radii and angles; 0 when a circle would not stay one.</summary>
        public static int Transform(FeatureModel f, double sx, double sy, double angle)
        {
            double c = Math.Cos(Rad(angle)), s = Math.Sin(Rad(angle));
            double[] M(double x, double y) => new[] { c * sx * x - s * sy * y, s * sx * x + c * sy * y };
            var props = f.Props;
            bool flip = sx * sy < 0;
            if (sx == 0 || sy == 0)
                return 0;
            switch (f.Type)
            {
                case FeatureType.Circle:
                case FeatureType.Arc:
                    if (Math.Abs(Math.Abs(sx) - Math.Abs(sy)) > 1e-12 * Math.Abs(sx))
                        return 0;
                    props.Set("Radius", props.Get("Radius", 0.0) * Math.Abs(sx));
                    if (f.Type == FeatureType.Arc)
                        foreach (var key in new[] { "StartAngle", "EndAngle" })
                        {
                            var d = M(Math.Cos(Rad(props.Get(key, 0.0))), Math.Sin(Rad(props.Get(key, 0.0))));
                            props.Set(key, Deg(Math.Atan2(d[1], d[0])));
                        }
                    break;
                case FeatureType.Ellipse:
                case FeatureType.EllipseArc:
                    {
                        double a = props.Get("MajorRadius", 0.0), b = props.Get("MinorRadius", 0.0), phi = Rad(props.Get("Angle", 0.0));
                        var p = M(a * Math.Cos(phi), a * Math.Sin(phi));
                        var q = M(-b * Math.Sin(phi), b * Math.Cos(phi));
                        double t0 = Math.Atan2(2 * (p[0] * q[0] + p[1] * q[1]), p[0] * p[0] + p[1] * p[1] - q[0] * q[0] - q[1] * q[1]) / 2;
                        double[] A = { p[0] * Math.Cos(t0) + q[0] * Math.Sin(t0), p[1] * Math.Cos(t0) + q[1] * Math.Sin(t0) };
                        double[] B = { -p[0] * Math.Sin(t0) + q[0] * Math.Cos(t0), -p[1] * Math.Sin(t0) + q[1] * Math.Cos(t0) };
                        if (B[0] * B[0] + B[1] * B[1] > A[0] * A[0] + A[1] * A[1])
                        {
                            t0 += Math.PI / 2;
                            var t = A;
                            A = B;
                            B = new[] { -t[0], -t[1] };
                        }
                        props.Set("MajorRadius", Math.Sqrt(A[0] * A[0] + A[1] * A[1]));
                        props.Set("MinorRadius", Math.Sqrt(B[0] * B[0] + B[1] * B[1]));
                        props.Set("Angle", Deg(Math.Atan2(A[1], A[0])));
                        if (f.Type == FeatureType.EllipseArc)
                            foreach (var key in new[] { "StartAngle", "EndAngle" })
                                props.Set(key, Deg((flip ? -1 : 1) * (Rad(props.Get(key, 0.0)) - t0)));
                        break;
                    }
            }
            if (flip && props.Has("CounterClockwise"))
                props.Set("CounterClockwise", !props.Get("CounterClockwise", true));
            return 1;
        }
    }
}

internal static unsafe partial class Native
{
    /// <summary>The parameter range of a curve; 0 when the feature is none.</summary>
    internal static int GetCurveParameterRange(Feature2dBase* feature, out double start, out double end, out int periodic)
    {
        var c = Curves.Of(feature);
        start = c?.T0 ?? 0;
        end = c?.T1 ?? 0;
        periodic = c != null && c.Periodic ? 1 : 0;
        return c == null ? 0 : 1;
    }

    /// <summary>The point of a curve at a parameter; 0 when the parameter is out of its range.</summary>
    internal static int GetCurvePointAtParameter(Feature2dBase* feature, double t, out double x, out double y)
    {
        var c = Curves.Of(feature);
        var p = c != null && c.Valid(t) ? c.At(c.Normalize(t)) : null;
        x = p?[0] ?? 0;
        y = p?[1] ?? 0;
        return p == null ? 0 : 1;
    }

    /// <summary>The parameter of a curve's point nearest to a point.</summary>
    internal static double GetCurveClosestParameter(Feature2dBase* feature, double x, double y) => Curves.Of(feature)?.Closest(x, y) ?? double.NaN;

    internal static int IsPointOnCurve(Feature2dBase* feature, double x, double y)
    {
        var c = Curves.Of(feature);
        return c != null && c.Distance(x, y) <= 1e-6 ? 1 : 0;
    }

    internal static int IsValidCurveParameter(Feature2dBase* feature, double t)
    {
        var c = Curves.Of(feature);
        return c != null && c.Valid(t) ? 1 : 0;
    }

    /// <summary>The length of a curve between two parameters; -1 when one is out of its range.</summary>
    internal static double GetCurveLength(Feature2dBase* feature, double start, double end)
    {
        var c = Curves.Of(feature);
        return c == null || !c.Valid(start) || !c.Valid(end) ? -1 : c.Length(start, end);
    }

    /// <summary>The parameter at a length along a curve from a parameter; 0 when it lies beyond the curve's ends.</summary>
    internal static int GetCurveParameterAtLength(Feature2dBase* feature, double t, double length, out double result)
    {
        var c = Curves.Of(feature);
        result = c == null || !c.Valid(t) ? double.NaN : c.AtLength(c.Normalize(t), length);
        return double.IsNaN(result) ? 0 : 1;
    }

    /// <summary>0 when a point is on a curve, 1 when it is left of the curve's direction, 2 right of it.</summary>
    internal static int GetCurvePointSide(Feature2dBase* feature, double x, double y) => Curves.Of(feature)?.Side(x, y) ?? 0;

    /// <summary>A temporary curve offset from a curve, or null.</summary>
    internal static Feature2dBase* GetOffsetCurve(Feature2dBase* feature, double offset)
    {
        var f = Shapes.Feature(feature);
        return Curves.Of(f) == null ? null : Shapes.Of(Curves.Offset(f, offset));
    }

    /// <summary>The parameters (of the first curve, of the second, ...) where two curves meet; null when one is no curve.</summary>
    internal static double[] GetCurveIntersections(Feature2dBase* feature1, Feature2dBase* feature2)
    {
        var c1 = Curves.Of(feature1);
        var c2 = Curves.Of(feature2);
        return c1 == null || c2 == null ? null : Curves.Intersections(c1, c2).SelectMany(p => p).ToArray();
    }

    /// <summary>Points along a curve whose chords stay within a resolution, at most maxCount (x, y pairs).</summary>
    internal static double[] GetCurveFlattenedPoints(Feature2dBase* feature, double resolution, int maxCount)
    {
        var c = Curves.Of(feature);
        return c == null || maxCount < 2 ? null : c.Flatten(resolution, maxCount).SelectMany(p => p).ToArray();
    }

    /// <summary>Transforms a feature (TransformFeature); 0 when a circle or arc would not stay one.</summary>
    internal static int TransformCurve(Feature2dBase* feature, double x1, double y1, double scaleX, double scaleY, double angle, double x2, double y2)
    {
        return Curves.Transform(Shapes.Feature(feature).Clone(), scaleX, scaleY, angle) == 0 ? 0 : TransformFeature(feature, x1, y1, scaleX, scaleY, angle, x2, y2);
    }

    static int SetValues(void* feature, params object[] keyValues)
    {
        var f = Shapes.Feature(feature);
        f.Doc?.Changing();
        for (int i = 0; i < keyValues.Length; i += 2)
            f.Props.Set((string)keyValues[i], keyValues[i + 1]);
        Events.ShapeChanged(f);
        return 1;
    }

    internal static int SetCurveCenter(Feature2dBase* feature, double x, double y) => Shapes.Set(feature, "Point", new[] { x, y });
    internal static int SetCurveRadius(Feature2dBase* feature, double radius) => radius > 0 ? Shapes.Set(feature, "Radius", radius) : 0;
    internal static int SetCurveStartAngle(Feature2dBase* feature, double angle) => Shapes.Set(feature, "StartAngle", angle);
    internal static int SetCurveEndAngle(Feature2dBase* feature, double angle) => Shapes.Set(feature, "EndAngle", angle);
    internal static int SetCurveDirection(Feature2dBase* feature, ArcDirection direction) => Shapes.Set(feature, "CounterClockwise", direction == ArcDirection.ArcCounterclockWise);
    internal static int SetEllipseMajorRadius(Feature2dBase* feature, double radius) => radius > 0 && radius >= Module1.aoal(feature) ? Shapes.Set(feature, "MajorRadius", radius) : 0;
    internal static int SetEllipseMinorRadius(Feature2dBase* feature, double radius) => radius > 0 && radius <= Shapes.Get(feature, "MajorRadius", 0.0) ? Shapes.Set(feature, "MinorRadius", radius) : 0;
    internal static int SetEllipseRotationAngle(Feature2dBase* feature, double angle) => Shapes.Set(feature, "Angle", angle);

    internal static int SetBSplineControlPoints(Feature2dBase* feature, double[] points)
    {
        return points.Length < (Shapes.Get(feature, "Closed", false) ? 6 : 4) ? 0 : Shapes.Set(feature, "Points", points);
    }

    /// <summary>The geometry of a new circle or arc (angles in degrees); 0 when the radius is not positive.</summary>
    internal static int SetArcGeometry(Feature2dBase* feature, double x, double y, double radius, double startAngle, double endAngle, int counterClockwise)
    {
        if (!(radius > 0))
            return 0;
        if (Shapes.Feature(feature).Type == FeatureType.Circle)
            return SetValues(feature, "Point", new[] { x, y }, "Radius", radius);
        return SetValues(feature, "Point", new[] { x, y }, "Radius", radius, "StartAngle", startAngle, "EndAngle", endAngle, "CounterClockwise", counterClockwise != 0);
    }

    /// <summary>The geometry of a new ellipse or elliptic arc; 0 unless 0 &lt; minor radius &lt;= major radius.</summary>
    internal static int SetEllipseGeometry(Feature2dBase* feature, double x, double y, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle, int counterClockwise)
    {
        if (!(minorRadius > 0) || minorRadius > majorRadius)
            return 0;
        if (Shapes.Feature(feature).Type == FeatureType.Ellipse)
            return SetValues(feature, "Point", new[] { x, y }, "MajorRadius", majorRadius, "MinorRadius", minorRadius, "Angle", angle);
        return SetValues(feature, "Point", new[] { x, y }, "MajorRadius", majorRadius, "MinorRadius", minorRadius, "Angle", angle,
            "StartAngle", startAngle, "EndAngle", endAngle, "CounterClockwise", counterClockwise != 0);
    }

    /// <summary>The control points of a new B-spline: at least two (three when closed).</summary>
    internal static int SetBSplineGeometry(Feature2dBase* feature, double[] points, int closed)
    {
        return points.Length < (closed != 0 ? 6 : 4) ? 0 : SetValues(feature, "Points", points, "Closed", closed != 0);
    }

    internal static double[] GetBSplineControlPoints(BSplineCurve2dFeature* curve) => Shapes.Get(curve, "Points", new double[0]);
    internal static int GetBSplineClosed(BSplineCurve2dFeature* curve) => Shapes.Get(curve, "Closed", false) ? 1 : 0;
    internal static double GetCurveRadius(void* feature) => Shapes.Get(feature, "Radius", 0.0);
    internal static double GetCurveStartAngle(void* feature) => Shapes.Get(feature, "StartAngle", 0.0);
    internal static double GetCurveEndAngle(void* feature) => Shapes.Get(feature, "EndAngle", 0.0);
    internal static ArcDirection GetCurveDirection(void* feature) => Shapes.Get(feature, "CounterClockwise", true) ? ArcDirection.ArcCounterclockWise : 0;
}

internal static unsafe partial class Module1
{
    /// <summary>The centre of a circle, arc, ellipse or elliptic arc.</summary>
    internal static NativePoint2d* aoai(void* feature) => Shapes.Point(Shapes.Feature(feature));
    internal static double aoak(void* feature) => Shapes.Get(feature, "MajorRadius", 0.0);
    internal static double aoal(void* feature) => Shapes.Get(feature, "MinorRadius", 0.0);
    internal static double aoam(void* feature) => Shapes.Get(feature, "Angle", 0.0);

    /// <summary>The area of a circle or an ellipse.</summary>
    internal static double alxl(Feature2dBase* feature)
    {
        var f = Shapes.Feature(feature);
        return f.Type == FeatureType.Circle ? Math.PI * Math.Pow(f.Props.Get("Radius", 0.0), 2) : Math.PI * f.Props.Get("MajorRadius", 0.0) * f.Props.Get("MinorRadius", 0.0);
    }
}

namespace VallaTra
{
    internal static unsafe partial class RcCsLibrary_Inline
    {
        internal static NativePoint2d* GetCircle2dFeatureCenter(Circle2dFeature* circle) => Module1.aoai(circle);
        internal static double GetCircle2dFeatureRadius(Circle2dFeature* circle) => Native.GetCurveRadius(circle);
        internal static double GetCircle2dFeatureArea(Feature2dBase* circle) => Module1.alxl(circle);
        internal static double GetPoint2dX(NativePoint2d* point) => Module1.algb(point);
        internal static double GetPoint2dY(NativePoint2d* point) => Module1.alfz(point);
        internal static long CopyFeature(Draw2dDocument* doc, long recordId, long flags, int update) => Module1.apax(doc, recordId, flags, update);
        internal static int DeleteFeature(Draw2dDocument* doc, long recordId, int update) => Module1.alov(doc, recordId, update);
        internal static LayerFeatureTable* GetDrawDocumentLayerTable(Draw2dDocument* doc) => Module1.alwi(doc);
        internal static DrawGroup2dFeature* GetDrawGroup2dFeature(Feature2dBase* feature, Draw2dDocument* doc) => Module1.apgh(feature, doc);
        internal static int GetDrawGroupId(Feature2dBase* feature) => Module1.amgi(feature);
        internal static Feature2dBase* GetDrawingFeatureByCnt(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
        internal static int GetDrawingFeatureDrawId(DrawingFeatureBase* drawing) => Module1.alxs(drawing);
        internal static Feature2dBase* GetFeatureDrawComponent(DrawingFeatureBase* drawing, long recordId) => Module1.apfr(drawing, recordId);
        internal static DrawingFeatureBase* GetFeatureDrawing(Draw2dDocument* doc, long recordId) => Module1.alhq(doc, recordId);
        internal static Region2dFeature* GetHatch2dFeatureBoundary(Hatch2dFeature* hatch) => Module1.amjs(hatch);
        internal static Region2dFeature* GetHatch2dFeatureInnerRegion(Hatch2dFeature* hatch, int index) => Module1.amju(hatch, index);
        internal static int GetHatch2dFeatureInnerRegionCount(Hatch2dFeature* hatch) => Module1.amjt(hatch);
        internal static LayerFeature* GetLayerFeatureById(LayerFeatureTable* table, int layerId) => Module1.aopg(table, layerId);
        internal static int GetLayerFeatureDeleted(LayerFeature* layer) => Module1.aoda(layer);
        internal static int GetLayerID(Feature2dBase* feature) => Module1.altm(feature);
        internal static Region2dFeature* GetPartDrawingLayoutSheetRegion(PartDrawingLayout* layout) => Module1.apfq(layout);
        internal static Feature2dBase* GetRegion2dElement(Region2dFeature* region, int index) => Module1.amhv(region, index);
        internal static long GetShape2dRecordIndex(Feature2dBase* feature) => Module1.alen(feature);
        internal static int GetShapeFeatureColorIndex(Feature2dBase* feature) => Module1.alth(feature);
        internal static int GetShapeFeatureLinetypeIndex(Feature2dBase* feature) => Module1.altj(feature);
        internal static int GetShapeFeatureLinewidthIndex(Feature2dBase* feature) => Module1.altk(feature);
        internal static int GetShapeFeatureNumber(Feature2dBase* feature) => Module1.alpv(feature);
        internal static FeatureType GetShapeFeatureType(Feature2dBase* feature) => Module1.alem(feature);
    }

    internal static unsafe partial class NativeMethods
    {
        internal static NativePoint2d* GetCenterPoint(EllipseArc2dFeature* arc) => Module1.aoai(arc);
        internal static double GetLongRadius(EllipseArc2dFeature* arc) => Module1.aoak(arc);
        internal static double GetShortRadius(EllipseArc2dFeature* arc) => Module1.aoal(arc);
        internal static double GetRotationAngle(EllipseArc2dFeature* arc) => Module1.aoam(arc);
        internal static double GetSweepStartAngle(EllipseArc2dFeature* arc) => Native.GetCurveStartAngle(arc);
        internal static double GetSweepEndAngle(EllipseArc2dFeature* arc) => Native.GetCurveEndAngle(arc);
        internal static ArcDirection GetSweepDirection(EllipseArc2dFeature* arc) => Native.GetCurveDirection(arc);
        internal static int GetControlPointCount(BSplineCurve2dFeature* curve) => Native.GetBSplineControlPoints(curve).Length / 2;
        internal static long CopyRecord(Draw2dDocument* doc, long recordId, long flags, int update) => Module1.apax(doc, recordId, flags, update);
        internal static int DeleteRecord(Draw2dDocument* doc, long recordId, int update) => Module1.alov(doc, recordId, update);
        internal static LayerFeature* FindLayer(LayerFeatureTable* table, int layerId) => Module1.aopg(table, layerId);
        internal static Feature2dBase* GetAcrossShape(Region2dFeature* region, int index) => Module1.amhv(region, index);
        internal static int GetColorNumber(Feature2dBase* feature) => Module1.alth(feature);
        internal static Feature2dBase* GetComponentElement(DrawingFeatureBase* drawing, long recordId) => Module1.apfr(drawing, recordId);
        internal static int GetDisplayLayerId(Feature2dBase* feature) => Module1.altm(feature);
        internal static DrawGroup2dFeature* GetDrawGroup(Feature2dBase* feature, Draw2dDocument* doc) => Module1.apgh(feature, doc);
        internal static DrawingFeatureBase* GetDrawingFeatureByRecordId(Draw2dDocument* doc, long recordId) => Module1.alhq(doc, recordId);
        internal static int GetDrawingId(DrawingFeatureBase* drawing) => Module1.alxs(drawing);
        internal static Feature2dBase* GetFeatureByRecordId(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
        internal static int GetFeatureNumber(Feature2dBase* feature) => Module1.alpv(feature);
        internal static FeatureType GetFeatureType(Feature2dBase* feature) => Module1.alem(feature);
        internal static int GetGroupLevel(Feature2dBase* feature) => Module1.amgi(feature);
        internal static Region2dFeature* GetHatchInnerRegion(Hatch2dFeature* hatch, int index) => Module1.amju(hatch, index);
        internal static int GetHatchInnerRegionCount(Hatch2dFeature* hatch) => Module1.amjt(hatch);
        internal static Region2dFeature* GetHatchOuterRegion(Hatch2dFeature* hatch) => Module1.amjs(hatch);
        internal static int GetID(DrawingFeatureBase* drawing) => Module1.alxs(drawing);
        internal static int GetInnerCount(Hatch2dFeature* hatch) => Module1.amjt(hatch);
        internal static Region2dFeature* GetInnerRegion(Hatch2dFeature* hatch, int index) => Module1.amju(hatch, index);
        internal static Feature2dBase* GetInsideShapeById(DrawingFeatureBase* drawing, long recordId) => Module1.apfr(drawing, recordId);
        internal static int GetLayerDeletedFlag(LayerFeature* layer) => Module1.aoda(layer);
        internal static LayerFeature* GetLayerFeature(LayerFeatureTable* table, int layerId) => Module1.aopg(table, layerId);
        internal static int GetLayerId(Feature2dBase* feature) => Module1.altm(feature);
        internal static LayerFeatureTable* GetLayerTable(Draw2dDocument* doc) => Module1.alwi(doc);
        internal static Region2dFeature* GetLayoutRegion(PartDrawingLayout* layout) => Module1.apfq(layout);
        internal static int GetLinetypeNumber(Feature2dBase* feature) => Module1.altj(feature);
        internal static int GetLinewidthNumber(Feature2dBase* feature) => Module1.altk(feature);
        internal static LayerFeatureTable* GetNativeDrawContainerOut(Draw2dDocument* doc) => Module1.alwi(doc);
        internal static Feature2dBase* GetNativeDrawFeatureById(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
        internal static DrawingFeatureBase* GetNativeDrawing(Draw2dDocument* doc, long recordId) => Module1.alhq(doc, recordId);
        internal static int GetNumber(Feature2dBase* feature) => Module1.alpv(feature);
        internal static Region2dFeature* GetOuterRegion(Hatch2dFeature* hatch) => Module1.amjs(hatch);
        internal static DrawGroup2dFeature* GetParentDrawGroup(Feature2dBase* feature, Draw2dDocument* doc) => Module1.apgh(feature, doc);
        internal static Region2dFeature* GetPartDrawingLayoutShape(PartDrawingLayout* layout) => Module1.apfq(layout);
        internal static long GetRecordID(Feature2dBase* feature) => Module1.alen(feature);
        internal static long GetRecordId(Feature2dBase* feature) => Module1.alen(feature);
        internal static Feature2dBase* GetRegionElement(Region2dFeature* region, int index) => Module1.amhv(region, index);
        internal static FeatureType GetShapeType(Feature2dBase* feature) => Module1.alem(feature);
        internal static double GetX(NativePoint2d* point) => Module1.algb(point);
        internal static double GetY(NativePoint2d* point) => Module1.alfz(point);
        internal static int IsDrawGroup(Feature2dBase* feature) => Module1.amgi(feature);
        internal static int IsLayerDeleted(LayerFeature* layer) => Module1.aoda(layer);
        internal static int IsRecordShapeValidById(Draw2dDocument* doc, long recordId, int update) => Module1.alov(doc, recordId, update);
        internal static long MoveRecordShapeById(Draw2dDocument* doc, long recordId, long flags, int update) => Module1.apax(doc, recordId, flags, update);
    }

    internal static unsafe partial class SDK
    {
        internal static NativePoint2d* Arc2dFeature_getCenter(Arc2dFeature* arc) => Module1.aoai(arc);
        internal static double Arc2dFeature_getRadius(Arc2dFeature* arc) => Native.GetCurveRadius(arc);
        internal static double Arc2dFeature_getStart(Arc2dFeature* arc) => Native.GetCurveStartAngle(arc);
        internal static double Arc2dFeature_getEnd(Arc2dFeature* arc) => Native.GetCurveEndAngle(arc);
        internal static ArcDirection Arc2dFeature_getDirection(Arc2dFeature* arc) => Native.GetCurveDirection(arc);
        internal static LayerFeature* DocumentFeatureContainer_getLayer(LayerFeatureTable* table, int layerId) => Module1.aopg(table, layerId);
        internal static int Draw2dDocument_deleteDraw2dFeature(Draw2dDocument* doc, long recordId, int update) => Module1.alov(doc, recordId, update);
        internal static long Draw2dDocument_duplicateDraw2dFeature(Draw2dDocument* doc, long recordId, long flags, int update) => Module1.apax(doc, recordId, flags, update);
        internal static LayerFeatureTable* Draw2dDocument_getDocumentFeatures(Draw2dDocument* doc) => Module1.alwi(doc);
        internal static DrawingFeatureBase* Draw2dDocument_getDrawing(Draw2dDocument* doc, long recordId) => Module1.alhq(doc, recordId);
        internal static Feature2dBase* Draw2dDocument_getFeature(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
        internal static long DrawGroup2dFeature_getRecord(Feature2dBase* feature) => Module1.alen(feature);
        internal static Feature2dBase* DrawingDefineContainer_getFeature(DrawingFeatureBase* drawing, long recordId) => Module1.apfr(drawing, recordId);
        internal static int DrawingFeatureBase_getDrawingId(DrawingFeatureBase* drawing) => Module1.alxs(drawing);
        internal static int Feature2dBase_GetLayerNumber(Feature2dBase* feature) => Module1.altm(feature);
        internal static int Feature2dBase_GetNumber(Feature2dBase* feature) => Module1.alpv(feature);
        internal static FeatureType Feature2dBase_getType(Feature2dBase* feature) => Module1.alem(feature);
        internal static Region2dFeature* Hatch2dFeature_getInnerEdge(Hatch2dFeature* hatch, int index) => Module1.amju(hatch, index);
        internal static int Hatch2dFeature_getInnerEdgeSize(Hatch2dFeature* hatch) => Module1.amjt(hatch);
        internal static Region2dFeature* Hatch2dFeature_getOuterEdge(Hatch2dFeature* hatch) => Module1.amjs(hatch);
        internal static int LayerFeature_getHidden(LayerFeature* layer) => Module1.aoda(layer);
        internal static double NativePoint2d_getX(NativePoint2d* point) => Module1.algb(point);
        internal static double NativePoint2d_getY(NativePoint2d* point) => Module1.alfz(point);
        internal static Region2dFeature* PartDrawingLayout_getRegionFeature(PartDrawingLayout* layout) => Module1.apfq(layout);
        internal static Feature2dBase* RcFeatureContainer_getFeatureAt(Region2dFeature* region, int index) => Module1.amhv(region, index);
        internal static int Shape2dFeature_getColor(Feature2dBase* feature) => Module1.alth(feature);
        internal static DrawGroup2dFeature* Shape2dFeature_getDrawGroup(Feature2dBase* feature, Draw2dDocument* doc) => Module1.apgh(feature, doc);
        internal static int Shape2dFeature_getDrawGroupState(Feature2dBase* feature) => Module1.amgi(feature);
        internal static int Shape2dFeature_getLinetype(Feature2dBase* feature) => Module1.altj(feature);
        internal static int Shape2dFeature_getLinewidth(Feature2dBase* feature) => Module1.altk(feature);
    }
}
