// Stand-in for the native CAD engine: the geometry tools, fillet (FeatureFilletting) and chamfer (FeatureChamfering) of lines
// and arcs. A line is taken as the whole line through its points and an arc as its whole circle (its "Point", "Radius",
// "StartAngle", "EndAngle" in degrees and "CounterClockwise", see EngineCurves.cs). A fillet is the arc of a radius
// tangent to both curves whose centre lies on the side of each curve where the other curve's pick point lies (the nearest
// to the pick points when several do); a chamfer joins the points at two lengths from the corner of two lines along the
// parts that hold the pick points. Trimming moves the end of each curve on the corner's side to the point where the new
// shape meets it (a line or an arc that does not reach it is extended); a fillet also takes circles, which stay whole.
using System;
using System.Collections.Generic;
using NativeCad;

internal struct FeatureFilletting { }
internal struct FeatureChamfering { }

namespace NativeCad
{
    internal static class Corners
    {
        /// <summary>The whole line (point X, Y and unit direction Ux, Uy) or circle (centre X, Y and radius R) of a line, an arc or a circle.</summary>
        sealed class Carrier
        {
            public double X, Y, Ux, Uy, R;
            public bool Circle;

            public static Carrier Of(FeatureModel f)
            {
                if (f.Type == FeatureType.Arc || f.Type == FeatureType.Circle)
                {
                    var c = f.Props.Get("Point", new double[2]);
                    return new Carrier { X = c[0], Y = c[1], R = f.Props.Get("Radius", 0.0), Circle = true };
                }
                if (f.Type != FeatureType.Line)
                    return null;
                var p = f.Props.Get("Points", new double[4]);
                double dx = p[2] - p[0], dy = p[3] - p[1], l = Math.Sqrt(dx * dx + dy * dy);
                return l == 0 ? null : new Carrier { X = p[0], Y = p[1], Ux = dx / l, Uy = dy / l };
            }

            /// <summary>The curves at a distance: the two parallels of a line, the two concentric circles of a circle.</summary>
            public IEnumerable<Carrier> Offsets(double d)
            {
                if (!Circle)
                {
                    yield return new Carrier { X = X - d * Uy, Y = Y + d * Ux, Ux = Ux, Uy = Uy };
                    yield return new Carrier { X = X + d * Uy, Y = Y - d * Ux, Ux = Ux, Uy = Uy };
                    yield break;
                }
                yield return new Carrier { X = X, Y = Y, R = R + d, Circle = true };
                if (Math.Abs(R - d) > 1e-9)
                    yield return new Carrier { X = X, Y = Y, R = Math.Abs(R - d), Circle = true };
            }

            /// <summary>1 left of a line or outside a circle, -1 right of it or inside, 0 on it.</summary>
            public int Side(double[] p)
            {
                double s = Circle ? Math.Sqrt((p[0] - X) * (p[0] - X) + (p[1] - Y) * (p[1] - Y)) - R : Ux * (p[1] - Y) - Uy * (p[0] - X);
                return Math.Abs(s) < 1e-9 ? 0 : Math.Sign(s);
            }

            /// <summary>The point where a circle of a centre and a radius touches this curve.</summary>
            public double[] Touch(double[] c, double r)
            {
                if (!Circle)
                {
                    double t = (c[0] - X) * Ux + (c[1] - Y) * Uy;
                    return new[] { X + t * Ux, Y + t * Uy };
                }
                double dx = c[0] - X, dy = c[1] - Y, l = Math.Sqrt(dx * dx + dy * dy);
                double[] a = { X + R * dx / l, Y + R * dy / l }, b = { X - R * dx / l, Y - R * dy / l };
                return Math.Abs(Distance(a, c) - r) <= Math.Abs(Distance(b, c) - r) ? a : b;
            }

            /// <summary>The direction of the curve at a point of it (counterclockwise on a circle).</summary>
            public double[] Tangent(double[] p) => Circle ? new[] { Y - p[1], p[0] - X } : new[] { Ux, Uy };

            public static List<double[]> Intersections(Carrier a, Carrier b)
            {
                var result = new List<double[]>();
                if (a.Circle && !b.Circle)
                    return Intersections(b, a);
                if (!a.Circle && !b.Circle)
                {
                    double cross = a.Ux * b.Uy - a.Uy * b.Ux;
                    if (Math.Abs(cross) < 1e-12)
                        return result;
                    double t = ((b.X - a.X) * b.Uy - (b.Y - a.Y) * b.Ux) / cross;
                    result.Add(new[] { a.X + t * a.Ux, a.Y + t * a.Uy });
                }
                else if (!a.Circle)
                {
                    double t0 = (b.X - a.X) * a.Ux + (b.Y - a.Y) * a.Uy, h = a.Ux * (b.Y - a.Y) - a.Uy * (b.X - a.X);
                    double w = b.R * b.R - h * h;
                    if (w < -1e-12)
                        return result;
                    w = Math.Sqrt(Math.Max(0, w));
                    foreach (double t in w == 0 ? new[] { t0 } : new[] { t0 - w, t0 + w })
                        result.Add(new[] { a.X + t * a.Ux, a.Y + t * a.Uy });
                }
                else
                {
                    double dx = b.X - a.X, dy = b.Y - a.Y, d = Math.Sqrt(dx * dx + dy * dy);
                    if (d == 0 || d > a.R + b.R + 1e-12 || d < Math.Abs(a.R - b.R) - 1e-12)
                        return result;
                    double m = (d * d + a.R * a.R - b.R * b.R) / (2 * d), h = Math.Sqrt(Math.Max(0, a.R * a.R - m * m));
                    double mx = a.X + m * dx / d, my = a.Y + m * dy / d;
                    result.Add(new[] { mx - h * dy / d, my + h * dx / d });
                    if (h > 0)
                        result.Add(new[] { mx + h * dy / d, my - h * dx / d });
                }
                return result;
            }
        }

        static double Distance(double[] a, double[] b) => Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]));

        /// <summary>A new temporary shape of a kind on the layer of a shape.</summary>
        static FeatureModel New(FeatureType type, FeatureModel like) => new FeatureModel { Type = type, LayerId = like.LayerId };

        /// <summary>A copy of a line or an arc whose end on the corner's side is moved to a point; the part kept runs from it along a direction.</summary>
        static FeatureModel Trimmed(FeatureModel f, double[] q, double[] keep)
        {
            var copy = f.Clone();
            if (f.Type == FeatureType.Line)
            {
                var p = (double[])f.Props.Get("Points", new double[4]).Clone();
                int end = (p[0] - q[0]) * keep[0] + (p[1] - q[1]) * keep[1] <= (p[2] - q[0]) * keep[0] + (p[3] - q[1]) * keep[1] ? 0 : 1;
                p[2 * end] = q[0];
                p[2 * end + 1] = q[1];
                copy.Props.Set("Points", p);
                return copy;
            }
            var c = f.Props.Get("Point", new double[2]);
            bool ccw = f.Props.Get("CounterClockwise", true);
            string from = ccw ? "StartAngle" : "EndAngle", to = ccw ? "EndAngle" : "StartAngle";
            bool forward = (c[1] - q[1]) * keep[0] + (q[0] - c[0]) * keep[1] > 0;
            copy.Props.Set(forward ? from : to, Curves.Deg(Math.Atan2(q[1] - c[1], q[0] - c[0])));
            return copy;
        }

        /// <summary>Gives shapes the geometry of their trimmed copies (none for a null copy), as one undo step of their document.</summary>
        static void Apply(FeatureModel f1, FeatureModel t1, FeatureModel f2, FeatureModel t2)
        {
            void Set(FeatureModel f, FeatureModel t)
            {
                if (t == null)
                    return;
                f.Doc?.Changing();
                f.Props = t.Props;
                Events.ShapeChanged(f);
            }
            var doc = f1.Doc ?? f2.Doc;
            if (doc == null)
            {
                Set(f1, t1);
                Set(f2, t2);
            }
            else
                Shapes.Unit(doc, () => { Set(f1, t1); Set(f2, t2); return 0; });
        }

        /// <summary>
        /// The fillet of two lines, arcs or circles (-1 when one is another kind, 0 when there is none): a temporary arc (null for
        /// the radius 0, which only trims the curves to their corner); the lines and arcs are trimmed when trim is set (trimmed1
        /// and trimmed2 tell which), a circle stays whole.
        /// </summary>
        public static int Fillet(FeatureModel f1, double[] p1, FeatureModel f2, double[] p2, double r, bool trim, out FeatureModel arc, out bool trimmed1, out bool trimmed2)
        {
            arc = null;
            trimmed1 = trim && f1.Type != FeatureType.Circle;
            trimmed2 = trim && f2.Type != FeatureType.Circle;
            Carrier c1 = Carrier.Of(f1), c2 = Carrier.Of(f2);
            if (c1 == null || c2 == null)
                return -1;
            int side1 = c1.Side(p2), side2 = c2.Side(p1);
            double[] centre = null, q1 = null, q2 = null;
            double best = double.MaxValue;
            foreach (var o1 in c1.Offsets(r))
                foreach (var o2 in c2.Offsets(r))
                    foreach (var c in Carrier.Intersections(o1, o2))
                    {
                        if (c1.Side(c) == -side1 && side1 != 0 || c2.Side(c) == -side2 && side2 != 0)
                            continue;
                        if (c1.Circle && Distance(c, new[] { c1.X, c1.Y }) == 0 || c2.Circle && Distance(c, new[] { c2.X, c2.Y }) == 0)
                            continue;
                        double[] t1 = c1.Touch(c, r), t2 = c2.Touch(c, r);
                        double d = Distance(t1, p1) + Distance(t2, p2);
                        if (d < best)
                        {
                            best = d;
                            centre = c;
                            q1 = t1;
                            q2 = t2;
                        }
                    }
            if (centre == null)
                return 0;
            double[] k1, k2;
            if (r > 0)
            {
                double a1 = Math.Atan2(q1[1] - centre[1], q1[0] - centre[0]), a2 = Math.Atan2(q2[1] - centre[1], q2[0] - centre[0]);
                bool ccw = ((a2 - a1) % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI) <= Math.PI;
                double s = ccw ? 1 : -1;
                k1 = new[] { s * (q1[1] - centre[1]), -s * (q1[0] - centre[0]) };
                k2 = new[] { -s * (q2[1] - centre[1]), s * (q2[0] - centre[0]) };
                arc = New(FeatureType.Arc, f1);
                arc.Props.Set("Point", centre);
                arc.Props.Set("Radius", r);
                arc.Props.Set("StartAngle", Curves.Deg(ccw ? a1 : a2));
                arc.Props.Set("EndAngle", Curves.Deg(ccw ? a2 : a1));
                arc.Props.Set("CounterClockwise", true);
            }
            else
            {
                double[] Toward(Carrier c, double[] p)
                {
                    var t = c.Tangent(centre);
                    double s = t[0] * (p[0] - centre[0]) + t[1] * (p[1] - centre[1]) < 0 ? -1 : 1;
                    return new[] { s * t[0], s * t[1] };
                }
                k1 = Toward(c1, p1);
                k2 = Toward(c2, p2);
            }
            if (trimmed1 || trimmed2)
                Apply(f1, trimmed1 ? Trimmed(f1, q1, k1) : null, f2, trimmed2 ? Trimmed(f2, q2, k2) : null);
            return 1;
        }

        /// <summary>
        /// The chamfer of two lines by two side lengths, or by its own length when bySides is not set (-1 when a shape is no
        /// line, 0 when they are parallel): a temporary line (null when both lengths are 0); the lines are trimmed when trim is set.
        /// </summary>
        public static int Chamfer(FeatureModel f1, double[] p1, FeatureModel f2, double[] p2, bool bySides, double length1, double length2, bool trim, out FeatureModel line)
        {
            line = null;
            Carrier c1 = Carrier.Of(f1), c2 = Carrier.Of(f2);
            if (c1 == null || c2 == null || c1.Circle || c2.Circle)
                return -1;
            var corners = Carrier.Intersections(c1, c2);
            if (corners.Count == 0)
                return 0;
            var corner = corners[0];
            double s1 = c1.Ux * (p1[0] - corner[0]) + c1.Uy * (p1[1] - corner[1]) < 0 ? -1 : 1;
            double s2 = c2.Ux * (p2[0] - corner[0]) + c2.Uy * (p2[1] - corner[1]) < 0 ? -1 : 1;
            double[] k1 = { s1 * c1.Ux, s1 * c1.Uy }, k2 = { s2 * c2.Ux, s2 * c2.Uy };
            if (!bySides)
                length1 = length2 = length1 / (2 * Math.Sin(Math.Acos(Math.Max(-1, Math.Min(1, k1[0] * k2[0] + k1[1] * k2[1]))) / 2));
            double[] q1 = { corner[0] + length1 * k1[0], corner[1] + length1 * k1[1] }, q2 = { corner[0] + length2 * k2[0], corner[1] + length2 * k2[1] };
            if (Distance(q1, q2) > 0)
            {
                line = New(FeatureType.Line, f1);
                line.Props.Set("Points", new[] { q1[0], q1[1], q2[0], q2[1] });
            }
            if (trim)
                Apply(f1, Trimmed(f1, q1, k1), f2, Trimmed(f2, q2, k2));
            return 1;
        }
    }
}

internal static unsafe partial class Native
{
    /// <summary>
    /// The fillet of two lines, arcs or circles of a radius: 1, a temporary arc (null for the radius 0) and whether each shape
    /// was trimmed (a circle never is), 0 when there is none, -1 for other kinds.
    /// </summary>
    internal static int FilletFeatures(Feature2dBase* feature1, double x1, double y1, Feature2dBase* feature2, double x2, double y2, double radius, int trim, out Feature2dBase* arc, out int trimmed1, out int trimmed2)
    {
        int done = Corners.Fillet(Shapes.Feature(feature1), new[] { x1, y1 }, Shapes.Feature(feature2), new[] { x2, y2 }, radius, trim != 0, out var f, out bool t1, out bool t2);
        arc = f == null ? null : Shapes.Of(f);
        trimmed1 = t1 ? 1 : 0;
        trimmed2 = t2 ? 1 : 0;
        return done;
    }

    /// <summary>The chamfer of two lines: 1 and a temporary line (null when it has no length), 0 when the lines are parallel, -1 for other kinds.</summary>
    internal static int ChamferFeatures(Feature2dBase* feature1, double x1, double y1, Feature2dBase* feature2, double x2, double y2, ChamferMethod method, double length1, double length2, int trim, out Feature2dBase* line)
    {
        int done = Corners.Chamfer(Shapes.Feature(feature1), new[] { x1, y1 }, Shapes.Feature(feature2), new[] { x2, y2 }, method == ChamferMethod.SideLength, length1, length2, trim != 0, out var f);
        line = f == null ? null : Shapes.Of(f);
        return done;
    }
}
