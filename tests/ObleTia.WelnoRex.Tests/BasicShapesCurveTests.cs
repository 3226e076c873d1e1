/*
 * Checks the circle, arc, ellipse, elliptic-arc and B-spline shapes of the host's library through
 * their public API. xUnit builds a new instance for each test, so each test gets its own Host,
 * started with no add-in or script folders, and its own first document. Dispose quits that host
 * afterwards. Shapes and Factory re-read the active document's current drawing and the
 * application's factory on each use. Expected values follow from the inputs by plain geometry.
 * AssertPoint compares them to nine decimal places unless a test passes fewer where the library's
 * result is approximate.
 */
using System;
using System.Linq;
using ObleTia.WelnoRex.Geometry;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary>
    /// Circles, arcs, ellipses, elliptic arcs and B-splines: made by the application's shape factory or added to the current
    /// drawing of the document that the host creates at start, read, changed, transformed and queried as curves.
    /// </summary>
    public class BasicShapesCurveTests : IDisposable
    {
        readonly Host host = new Host();
        /// <summary>
        /// Taken from Application.ActiveDocument rather than Host.Document, because later asserts
        /// compare a shape's Document to it with Assert.Same.
        /// </summary>
        readonly Document doc;

        public BasicShapesCurveTests()
        {
            // Empty arrays, so the hookup is given no add-in or script folders; Start must run
            // before host.Application can be read.
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            // Quit raises the quit event, disconnects and frees the native hookup, and returns at
            // once when the hookup is already null.
            host.Quit();
        }

        ShapeCollection Shapes => doc.CurrentDrawing.Shapes;

        ShapeFactory Factory => host.Application.ShapeFactory;

        /// <summary>
        /// digits is the number of decimal places xUnit rounds both values to before comparing;
        /// tests lower it where the library iterates, as for ellipse lengths and closest points.
        /// </summary>
        static void AssertPoint(double x, double y, Point2d p, int digits = 9)
        {
            Assert.Equal(x, p.X, digits);
            Assert.Equal(y, p.Y, digits);
        }

        /// <summary>
        /// Plain Euclidean distance, used to measure how far a sampled point lies from a curve.
        /// </summary>
        static double Distance(Point2d a, Point2d b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));

        [Fact]
        public void EachKindIsCreatedAddedAndReadBack()
        {
            // A factory-made shape is temporary and belongs to no document until it is added.
            var temporary = Factory.CreateCircle(new Point2d(1, 2), 3);
            Assert.True(temporary.IsTemporary);
            Assert.Null(temporary.Document);

            // Add returns the shape as it now lives in the drawing, typed as Shape, hence the
            // cast.
            var circle = (CircleShape)Shapes.Add(temporary);
            // Radius 2 from 0 to 90 degrees, so it starts at (2, 0), ends at (0, 2) and runs
            // counter-clockwise.
            var arc = Shapes.AddArc(new Point2d(0, 0), 2, 0, 90);
            var ellipse = Shapes.AddEllipse(new Point2d(1, 1), 4, 2, 30);
            // On an unrotated 4 by 2 ellipse, the arc from 0 to 180 degrees ends at (-4, 0).
            var ellipseArc = Shapes.AddEllipseArc(new Point2d(0, 0), 4, 2, 0, 0, 180);
            // The ends of this open spline coincide with its first and last control points, (0, 0)
            // and (4, 0).
            var spline = Shapes.AddBSplineCurve(new[] { new Point2d(0, 0), new Point2d(1, 2), new Point2d(3, 2), new Point2d(4, 0) }, false);

            Assert.False(circle.IsTemporary);
            Assert.Same(doc, circle.Document);
            Assert.Equal(doc.CurrentDrawing.ID, circle.Drawing.ID);
            AssertPoint(1, 2, circle.Center);
            // Diameter is 2 × 3 = 6 and area is π × 3² = 9π; the 4 by 2 ellipse below has area π ×
            // 4 × 2 = 8π.
            Assert.Equal(6, circle.Diameter, 12);
            Assert.Equal(9 * Math.PI, circle.Area, 9);
            AssertPoint(2, 0, arc.StartPoint);
            AssertPoint(0, 2, arc.EndPoint);
            Assert.True(arc.CounterClockwise);
            Assert.Equal(4, ellipse.MajorRadius);
            Assert.Equal(30, ellipse.RotationAngle);
            Assert.Equal(8 * Math.PI, ellipse.Area, 9);
            AssertPoint(-4, 0, ellipseArc.EndPoint);
            Assert.Equal(4, spline.ControlPointCount);
            Assert.False(spline.IsClosed);
            AssertPoint(0, 0, spline.GetPointAtParameter(spline.StartParameter));
            AssertPoint(4, 0, spline.GetPointAtParameter(spline.EndParameter));
            // Counts the five shapes added above: circle, arc, ellipse, elliptic arc and spline.
            Assert.Equal(5, doc.CurrentDrawing.Shapes.Count);

            circle.Radius = 5;
            circle.Center = new Point2d(0, 0);
            // Turning the arc clockwise keeps its 0 and 90 degree ends but takes the long way
            // round: 270 degrees of a radius-2 circle is 3/4 × 4π = 3π.
            arc.CounterClockwise = false;
            ellipse.MinorRadius = 3;
            // A fresh lookup by RecordID sees the new radius, so the setters write through to the
            // document.
            Assert.Equal(5, ((CircleShape)doc.GetShapeByID(circle.RecordID)).Radius);
            Assert.Equal(3 * Math.PI, arc.GetLength(arc.StartParameter, arc.EndParameter), 9);
            Assert.Equal(3, ellipse.MinorRadius);
        }

        [Fact]
        public void ArcAndEllipseLengthsAndPointsAlongThem()
        {
            var arc = Shapes.AddArc(new Point2d(0, 0), 2, 0, 90);
            // A quarter of a radius-2 circle is 2π × 2 / 4 = π long.
            Assert.Equal(Math.PI, arc.GetLength(arc.StartParameter, arc.EndParameter), 9);
            // Half the length, π/2, from the start reaches 45 degrees, which is (√2, √2).
            AssertPoint(Math.Sqrt(2), Math.Sqrt(2), arc.GetPointAtLength(arc.StartParameter, Math.PI / 2).Point);
            // A negative length walks backwards: π back from the end at (0, 2) lands on the start
            // (2, 0).
            AssertPoint(2, 0, arc.GetPointAtLength(arc.EndParameter, -Math.PI).Point);
            Assert.False(arc.IsPeriodic);

            var ellipse = Shapes.AddEllipse(new Point2d(0, 0), 4, 2, 0);
            // Ramanujan's second perimeter approximation for a = 4, b = 2: h = ((a − b)/(a + b))²
            // = (2/6)², and P ≈ π(a + b)(1 + 3h/(10 + √(4 − 3h))).
            double h = Math.Pow(2.0 / 6, 2), ramanujan = Math.PI * 6 * (1 + 3 * h / (10 + Math.Sqrt(4 - 3 * h)));
            Assert.Equal(ramanujan, ellipse.GetLength(ellipse.StartParameter, ellipse.EndParameter), 6);
            Assert.True(ellipse.IsPeriodic);
            Assert.Equal(2 * Math.PI, ellipse.Period, 12);
            // Walking one whole perimeter from parameter 0 comes back to (4, 0); five places only,
            // since the expected length is itself an approximation.
            AssertPoint(4, 0, ellipse.GetPointAtLength(0, ramanujan).Point, 5);
        }

        [Fact]
        public void BoundingBoxesMovesRotationsAndScales()
        {
            var circle = Shapes.AddCircle(new Point2d(1, 2), 3);
            var box = circle.GetBoundingBox();
            // The centre (1, 2) plus or minus radius 3 gives the corners (-2, -1) and (4, 5).
            AssertPoint(-2, -1, box[0]);
            AssertPoint(4, 5, box[1]);
            var arc = Shapes.AddArc(new Point2d(0, 0), 2, 30, 120);
            box = arc.GetBoundingBox();
            // The arc from 30 to 120 degrees runs from (√3, 1) to (-1, √3) and passes the top
            // point (0, 2). Its box is therefore x from -1 to √3 and y from 1 to 2.
            AssertPoint(-1, 1, box[0]);
            AssertPoint(Math.Sqrt(3), 2, box[1]);

            // The move shifts the centre from (1, 2) to (10, 10). Scaling by 2 about that same
            // point keeps the centre and doubles the radius to 6.
            circle.Move(new Point2d(1, 2), new Point2d(10, 10));
            circle.Scale(new Point2d(10, 10), 2, 2);
            AssertPoint(10, 10, circle.Center);
            Assert.Equal(6, circle.Radius, 12);
            // A non-uniform scale cannot keep a circle a circle. It throws and leaves the radius
            // unchanged.
            Assert.Throws<InvalidOperationException>(() => circle.Scale(new Point2d(0, 0), 2, 1));
            Assert.Equal(6, circle.Radius, 12);

            // Rotating 90 degrees about the centre turns the angles 30..120 into 120..210.
            arc.Rotate(new Point2d(0, 0), 90);
            Assert.Equal(120, arc.StartAngle, 9);
            Assert.Equal(210, arc.EndAngle, 9);
            // Mirroring in x reverses the direction of travel. The start at 120 degrees, (-1, √3),
            // becomes (1, √3), and the length stays 90 degrees of radius 2, which is π.
            arc.Scale(new Point2d(0, 0), -1, 1);
            Assert.False(arc.CounterClockwise);
            AssertPoint(1, Math.Sqrt(3), arc.StartPoint);
            Assert.Equal(Math.PI, arc.GetLength(arc.StartParameter, arc.EndParameter), 9);

            var ellipse = Shapes.AddEllipse(new Point2d(0, 0), 4, 2, 0);
            // Stretching y by 3 makes the y semi-axis 6 and the x semi-axis 4. The major axis now
            // lies along y, hence major 6, minor 4, rotation 90 and the box ±4 by ±6.
            ellipse.Scale(new Point2d(0, 0), 1, 3);
            Assert.Equal(6, ellipse.MajorRadius, 9);
            Assert.Equal(4, ellipse.MinorRadius, 9);
            Assert.Equal(90, ellipse.RotationAngle, 9);
            box = ellipse.GetBoundingBox();
            AssertPoint(-4, -6, box[0]);
            AssertPoint(4, 6, box[1]);
        }

        [Fact]
        public void ClosestPointAndPointSide()
        {
            var circle = Shapes.AddCircle(new Point2d(0, 0), 5);
            AssertPoint(5, 0, circle.GetClosestPoint(new Point2d(10, 0)).Point);
            // (3, 4) lies on the circle because 3² + 4² = 25 = 5²; (3, 3) does not.
            Assert.True(circle.IsPointOnShape(new Point2d(3, 4)));
            Assert.False(circle.IsPointOnShape(new Point2d(3, 3)));
            // The point inside, (1, 1), gets side 1, the point outside gets 2 and the point on the
            // circle gets 0.
            Assert.Equal((PointSide)1, circle.GetPointSide(new Point2d(1, 1)));
            Assert.Equal((PointSide)2, circle.GetPointSide(new Point2d(10, 0)));
            Assert.Equal((PointSide)0, circle.GetPointSide(new Point2d(0, -5)));

            var ellipse = Shapes.AddEllipse(new Point2d(0, 0), 4, 2, 0);
            // The nearest point of the 4 by 2 ellipse to (0, 10) is the end of its minor axis, (0,
            // 2).
            AssertPoint(0, 2, ellipse.GetClosestPoint(new Point2d(0, 10)).Point, 7);
            var arc = Shapes.AddArc(new Point2d(0, 0), 2, 0, 90);
            // The nearest point on the full circle would be at -45 degrees, outside the arc. The
            // arc's nearer end, (2, 0), at distance √34, wins over (0, 2).
            AssertPoint(2, 0, arc.GetClosestPoint(new Point2d(5, -5)).Point);
            // Collinear control points make the spline the segment from 0 to 3 on the x axis, so
            // the foot of (1.5, 1) is (1.5, 0).
            var spline = Shapes.AddBSplineCurve(new[] { new Point2d(0, 0), new Point2d(1, 0), new Point2d(2, 0), new Point2d(3, 0) }, false);
            AssertPoint(1.5, 0, spline.GetClosestPoint(new Point2d(1.5, 1)).Point, 7);
            Assert.Equal((PointSide)1, spline.GetPointSide(new Point2d(1.5, 1)));
        }

        [Fact]
        public void IntersectionsOfCirclesArcsEllipsesAndSplines()
        {
            var circle = Shapes.AddCircle(new Point2d(0, 0), 5);
            // Two radius-5 circles 8 apart meet at x = 4, y = ±3, since 4² + 3² = 25. Ordering by
            // Y puts (4, -3) first.
            var points = circle.GetIntersectionPoint(Shapes.AddCircle(new Point2d(8, 0), 5)).Select(p => p.PointOnShape1.Point).OrderBy(p => p.Y).ToList();
            Assert.Equal(2, points.Count);
            AssertPoint(4, -3, points[0]);
            AssertPoint(4, 3, points[1]);

            var upper = Shapes.AddArc(new Point2d(8, 0), 5, 0, 180);
            // The upper half-arc of the second circle keeps only (4, 3). PointOnShape2 refers to
            // the argument shape and carries that same object.
            var single = circle.GetIntersectionPoint(upper).Single();
            AssertPoint(4, 3, single.PointOnShape2.Point);
            Assert.Same(upper, single.PointOnShape2.Shape);

            var ellipse = Shapes.AddEllipse(new Point2d(0, 0), 5, 3, 0);
            var four = Shapes.AddCircle(new Point2d(0, 0), 4).GetIntersectionPoint(ellipse);
            Assert.Equal(4, four.Length);
            // x² + y² = 16 and x²/25 + y²/9 = 1 give 9(16 − y²) + 25y² = 225, so y² = 81/16 and
            // |y| = 9/4 at all four points.
            Assert.All(four, p => Assert.Equal(9.0 / 4, Math.Abs(p.PointOnShape1.Point.Y), 9));

            var spline = Shapes.AddBSplineCurve(new[] { new Point2d(-10, 0), new Point2d(-5, 0), new Point2d(5, 0), new Point2d(10, 0) }, false);
            // The spline lies along the x axis from -10 to 10 and meets the radius-5 circle at x =
            // ±5. Rounding to 9 places lets the sequence compare as exact doubles.
            Assert.Equal(new[] { -5.0, 5.0 }, spline.GetIntersectionPoint(circle).Select(p => Math.Round(p.PointOnShape1.Point.X, 9)).OrderBy(x => x));
        }

        [Fact]
        public void OffsetOfACircleAndAnEllipse()
        {
            var circle = Shapes.AddCircle(new Point2d(1, 1), 5);
            // Offsetting by +2 and -2 grows radius 5 to 7 and shrinks it to 3 about the same
            // centre. An offset of -6 would leave radius -1, so it throws.
            var offset = (CircleShape)circle.GetOffsetShape(2);
            Assert.True(offset.IsTemporary);
            Assert.Equal(7, offset.Radius);
            AssertPoint(1, 1, offset.Center);
            Assert.Equal(3, ((CircleShape)circle.GetOffsetShape(-2)).Radius);
            Assert.Throws<ArgumentOutOfRangeException>(() => circle.GetOffsetShape(-6));

            var ellipse = Shapes.AddEllipse(new Point2d(0, 0), 4, 2, 0);
            // The offset of an ellipse is not an ellipse and comes back as a closed B-spline. Each
            // flattened point must lie 1 from the ellipse, to two places.
            var curve = (BSplineCurveShape)ellipse.GetOffsetShape(1);
            Assert.True(curve.IsClosed);
            foreach (var p in curve.GetFlattenedPoints(0.001, 200))
                Assert.Equal(1, Distance(p, ellipse.GetClosestPoint(p).Point), 2);
        }

        [Fact]
        public void CopyDeleteAndAnotherLayer()
        {
            var circle = Shapes.AddCircle(new Point2d(1, 1), 2);
            var copy = (CircleShape)circle.Copy();
            // The copy is a new record in the same drawing and can be found again by its Number.
            Assert.NotEqual(circle.RecordID, copy.RecordID);
            Assert.Equal(2, copy.Radius);
            Assert.Equal(copy.RecordID, doc.GetShapeByNumber(copy.Number).RecordID);
            copy.Delete();
            // After Delete only the copy's wrapper is invalid; reading it throws
            // ObjectDisposedException, while the original circle stays valid.
            Assert.False(doc.IsValidShape(copy));
            Assert.True(doc.IsValidShape(circle));
            Assert.Throws<ObjectDisposedException>(() => copy.Radius);

            // Assumes the new document's root layer has at least two child layers.
            var layer = doc.LayerTable.RootLayer.ChildLayers[1];
            var ellipse = Shapes.AddEllipseArc(new Point2d(0, 0), 3, 1, 0, 0, 90);
            ellipse.Layer = layer;
            ellipse.ColorNumber = 3;
            ellipse.Linetype = doc.Linetypes[1];
            Assert.Equal(layer.ID, ellipse.LayerID);
            Assert.Equal(3, ellipse.Color.Number);
            Assert.Equal(doc.Linetypes[1].Number, ellipse.LinetypeNumber);

            doc.BasicShapeSettings.Color = doc.Colors[5];
            doc.BasicShapeSettings.CopyToShape(ellipse);
            Assert.Equal(doc.Colors[5].Number, ellipse.ColorNumber);
            // Basic shape settings apply to the elliptic arc, but text settings are refused for
            // it.
            Assert.Throws<ArgumentException>(() => doc.TextSettings.CopyToShape(ellipse));

            var clone = (EllipseArcShape)ellipse.Clone();
            Assert.True(clone.IsTemporary);
            // The clone is temporary; the 0 to 90 degree arc of a 3 by 1 ellipse ends at (0, 1).
            AssertPoint(0, 1, clone.EndPoint);
        }

        [Fact]
        public void BSplineCurvesFlattenAndClose()
        {
            var points = new[] { new Point2d(0, 0), new Point2d(2, 4), new Point2d(4, 0), new Point2d(6, 4), new Point2d(8, 0) };
            var open = Shapes.AddBSplineCurve(points, false);
            var flat = open.GetFlattenedPoints(0.01, 1000);
            AssertPoint(0, 0, flat.First());
            AssertPoint(8, 0, flat.Last());
            Assert.All(flat, p => Assert.True(open.IsPointOnShape(p)));
            for (int i = 1; i < flat.Length; i++)
            {
                var mid = new Point2d((flat[i - 1].X + flat[i].X) / 2, (flat[i - 1].Y + flat[i].Y) / 2);
                // Every chord midpoint stays within the 0.01 tolerance of the curve, plus 0.001 of
                // slack.
                Assert.True(Distance(mid, open.GetClosestPoint(mid).Point) < 0.011);
            }
            // The second argument caps the point count even when the tolerance is tiny.
            Assert.True(open.GetFlattenedPoints(1e-9, 10).Length <= 10);
            var polyline = open.Flatten(0.01, 1000);
            Assert.True(polyline.IsTemporary);
            Assert.Equal(flat.Length, polyline.PointCount);

            var closed = Shapes.AddBSplineCurve(points, true);
            Assert.True(closed.IsClosed);
            Assert.True(closed.IsPeriodic);
            // A closed spline with five control points has period 5, so parameter 5 repeats
            // parameter 0.
            Assert.Equal(5, closed.Period);
            AssertPoint(closed.GetPointAtParameter(0).X, closed.GetPointAtParameter(0).Y, closed.GetPointAtParameter(5));

            // Keeping the first three control points, (0, 0), (2, 4) and (4, 0), moves the end to
            // (4, 0).
            open.ControlPoints = points.Take(3).ToArray();
            Assert.Equal(3, open.ControlPointCount);
            AssertPoint(4, 0, open.GetPointAtParameter(open.EndParameter));
        }

        [Fact]
        public void GroupedCircleScalesAndBounds()
        {
            var circle = Shapes.AddCircle(new Point2d(0, 0), 1);
            var group = Shapes.AddDrawGroup(new Shape[] { circle, Shapes.AddArc(new Point2d(5, 0), 1, 0, 90) }, false);
            // The circle spans (-1, -1)..(1, 1) and the quarter arc at (5, 0) spans (5, 0)..(6,
            // 1), which together give (-1, -1)..(6, 1).
            var box = group.GetBoundingBox();
            AssertPoint(-1, -1, box[0]);
            AssertPoint(6, 1, box[1]);
            group.Scale(new Point2d(0, 0), 2, 2);
            // Scaling the group reaches the member circle through the original wrapper, doubling
            // its radius to 2.
            Assert.Equal(2, circle.Radius, 12);
        }

        [Fact]
        public void ErrorPaths()
        {
            var circle = Shapes.AddCircle(new Point2d(0, 0), 1);
            var arc = Shapes.AddArc(new Point2d(0, 0), 1, 0, 90);
            Assert.Throws<ArgumentOutOfRangeException>(() => Factory.CreateCircle(new Point2d(0, 0), 0));
            // A minor radius (2) larger than the major (1) is refused. So is a closed spline with
            // only two control points.
            Assert.Throws<ArgumentOutOfRangeException>(() => Shapes.AddEllipse(new Point2d(0, 0), 1, 2, 0));
            Assert.Throws<ArgumentNullException>(() => Shapes.AddBSplineCurve(null, false));
            Assert.Throws<ArgumentOutOfRangeException>(() => Shapes.AddBSplineCurve(new[] { new Point2d(0, 0), new Point2d(1, 1) }, true));
            Assert.Throws<ArgumentNullException>(() => circle.GetIntersectionPoint(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => circle.Radius = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => arc.GetPointAtParameter(arc.EndParameter + 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => arc.GetPointAtLength(arc.StartParameter, 100));
            Assert.False(arc.IsValidParameter(arc.EndParameter + 1));
            // Past its end an arc parameter is invalid, yet any parameter, here 100, is accepted
            // on a circle.
            Assert.True(circle.IsValidParameter(100));
            Assert.Throws<ArgumentException>(() => circle.ColorNumber = 100000);
            Assert.Throws<ArgumentException>(() => arc.LayerID = 100000);
            // A temporary shape cannot be copied, and a circle cannot be exploded; none of these
            // failures disturbs the circle.
            Assert.Throws<NotSupportedException>(() => Factory.CreateCircle(new Point2d(0, 0), 1).Copy());
            Assert.Throws<InvalidOperationException>(() => circle.Explode());
            Assert.True(doc.IsValidShape(circle));
        }
    }
}
