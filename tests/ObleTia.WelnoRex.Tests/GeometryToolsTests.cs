/*
 * Exercises the application's distance, fillet and chamfer tools on lines, arcs, circles and an
 * ellipse drawn into the active document of a freshly started host. xUnit builds a new instance
 * for each test, so each test gets its own host, started in the constructor and quit in Dispose.
 * The Fillet and Chamfer properties fetch the tools from the application on each access, and
 * settings such as Radius and TrimMode stay on the tool for the rest of the test. Each test places
 * shapes, runs a tool with one pick point per shape, and checks both the result object and the
 * originals that the tool altered in place.
 */
using System;
using ObleTia.WelnoRex.Geometry;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary>
    /// The geometry tools of the application (Application.Geometry, ShapeFillet, ShapeChamfer) on shapes of the document that
    /// the host creates at start: distance, fillets of lines, arcs and circles, chamfers of lines, trimming and its errors.
    /// </summary>
    public class GeometryToolsTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Document doc;

        public GeometryToolsTests()
        {
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            host.Quit();
        }

        ShapeCollection Shapes => doc.CurrentDrawing.Shapes;

        ShapeFillet Fillet => host.Application.ShapeFillet;

        ShapeChamfer Chamfer => host.Application.ShapeChamfer;

        /// <summary>
        /// Compares each coordinate to 9 decimal places, since tangent points and centres come out
        /// of floating-point work.
        /// </summary>
        static void AssertPoint(double x, double y, Point2d p)
        {
            Assert.Equal(x, p.X, 9);
            Assert.Equal(y, p.Y, 9);
        }

        /// <summary>
        /// Returns the added line itself, so later asserts see the tools' in-place trimming on the
        /// same object.
        /// </summary>
        LineShape Line(double x1, double y1, double x2, double y2) => Shapes.AddLine(new Point2d(x1, y1), new Point2d(x2, y2));

        [Fact]
        public void DistanceBetweenTwoPoints()
        {
            var geometry = host.Application.Geometry;
            // The points differ by 3 in x and 4 in y, so the distance is 5. A NaN coordinate is
            // refused with ArgumentException.
            Assert.Equal(5, geometry.GetDistance(geometry.CreatePoint(1, 2), new Point2d(4, 6)), 12);
            Assert.Throws<ArgumentException>(() => geometry.GetDistance(new Point2d(double.NaN, 0), new Point2d(0, 0)));
        }

        [Fact]
        public void FilletOfPerpendicularLinesTrimsThemAsOneUndoStep()
        {
            var line1 = Line(0, 0, 10, 0);
            var line2 = Line(0, 10, 0, 1);
            Fillet.Radius = 2;

            // The lines, extended, meet at the origin. A radius-2 arc tangent to both has its
            // centre at (2,2) and touches them at (2,0) and (0,2), so line1's start moves to (2,0)
            // and line2's end moves from (0,1) to (0,2).
            var result = Fillet.Execute(line1, new Point2d(6, 0), line2, new Point2d(0, 6));

            Assert.True(result.Succeeded);
            AssertPoint(2, 2, result.FilletShape.Center);
            Assert.Equal(2, result.FilletShape.Radius, 9);
            // Angles are in degrees about the fillet centre: (0,2) lies at 180 and (2,0) at 270.
            Assert.Equal(180, result.FilletShape.StartAngle, 9);
            Assert.Equal(270, result.FilletShape.EndAngle, 9);
            Assert.True(result.FilletShape.IsTemporary);
            Assert.Equal(ShapeTrimState.Trimmed, result.ShapeTrimState1);
            Assert.Equal(ShapeTrimState.Trimmed, result.ShapeTrimState2);
            Assert.Same(line1, result.TrimmedShape1);
            AssertPoint(2, 0, line1.StartPoint);
            AssertPoint(10, 0, line1.EndPoint);
            AssertPoint(0, 10, line2.StartPoint);
            AssertPoint(0, 2, line2.EndPoint);

            // A single Undo restores both lines, so the fillet and both trims form one undo step.
            doc.UndoManager.Undo();
            AssertPoint(0, 0, line1.StartPoint);
            AssertPoint(0, 1, line2.EndPoint);
        }

        [Fact]
        public void FilletLiesOnTheSideOfThePickPoints()
        {
            var line1 = Line(-10, 0, 10, 0);
            var line2 = Line(-10, -10, 10, 10);
            Fillet.Radius = 1;

            // The pick points keep the left half of the x-axis and the upper-right half of the
            // diagonal, so the fillet sits in the 135-degree wedge between them.
            var result = Fillet.Execute(line1, new Point2d(-5, 0), line2, new Point2d(5, 5));

            // The centre lies 1 above the x-axis on the bisector at 112.5 degrees, giving x =
            // -1/(1+√2) = -(√2-1). The diagonal's tangent point is the centre projected onto y =
            // x, which is (1-t)/2 on both axes and equals t/√2.
            double t = Math.Sqrt(2) - 1;
            AssertPoint(-t, 1, result.FilletShape.Center);
            AssertPoint(-10, 0, line1.StartPoint);
            AssertPoint(-t, 0, line1.EndPoint);
            AssertPoint(t / Math.Sqrt(2), t / Math.Sqrt(2), line2.StartPoint);
            AssertPoint(10, 10, line2.EndPoint);
        }

        [Fact]
        public void FilletsOfALineAndAnArcAndOfTwoArcsTouchBothAndTrimTheArcs()
        {
            var line = Line(-10, 0, 10, 0);
            var arc = Shapes.AddArc(new Point2d(0, 4.5), 3, -90, 90);
            Fillet.Radius = 1;

            // The fillet centre must be 1 above the line and 3 + 1 = 4 from the arc centre
            // (0,4.5). So x² = 16 - 3.5² = 3.75 and x ≈ 1.936, and the pick at (5,0) selects the
            // positive root.
            var result = Fillet.Execute(line, new Point2d(5, 0), arc, new Point2d(3, 4.5));

            var c = result.FilletShape.Center;
            Assert.Equal(1, c.Y, 9);
            Assert.Equal(4, host.Application.Geometry.GetDistance(c, arc.Center), 9);
            Assert.True(c.X > 0);
            AssertPoint(c.X, 0, line.StartPoint);
            // The arc's start moves to the direction of the fillet centre, atan2(-3.5, 1.936) ≈
            // -61.05 degrees, which is reported as 298.95 in the 0 to 360 range. Its end stays at
            // 90.
            Assert.Equal(Math.Atan2(c.Y - 4.5, c.X) * 180 / Math.PI + 360, arc.StartAngle, 9);
            Assert.Equal(90, arc.EndAngle, 9);

            var left = Shapes.AddArc(new Point2d(0, 0), 3, 0, 180);
            var right = Shapes.AddArc(new Point2d(8, 0), 3, 0, 180);
            Fillet.Radius = 2;
            // The arcs are radius-3 upper half circles at (0,0) and (8,0), and the fillet radius
            // is 2. The fillet centre is 5 from both arc centres, which puts it at (4,3), and it
            // touches each arc 2 units towards that arc's centre, at offsets (-1.6,-1.2) and
            // (1.6,-1.2).
            var bridge = Fillet.Execute(left, new Point2d(2, 2), right, new Point2d(6, 2)).FilletShape;
            AssertPoint(4, 3, bridge.Center);
            Assert.Equal(Math.Atan2(-1.2, -1.6) * 180 / Math.PI + 360, bridge.StartAngle, 9);
            Assert.Equal(Math.Atan2(-1.2, 1.6) * 180 / Math.PI + 360, bridge.EndAngle, 9);
            // The left arc now runs from its tangent point (2.4,1.8), about 36.87 degrees, to 180,
            // and the right arc runs from 0 to about 143.13. Each loses the part beyond the
            // bridge.
            Assert.Equal(Math.Atan2(1.8, 2.4) * 180 / Math.PI, left.StartAngle, 9);
            Assert.Equal(180, left.EndAngle, 9);
            Assert.Equal(0, right.StartAngle, 9);
            Assert.Equal(Math.Atan2(1.8, -2.4) * 180 / Math.PI, right.EndAngle, 9);
        }

        [Fact]
        public void FilletOfALineAndACircleTrimsOnlyTheLine()
        {
            var line = Line(-10, 0, 10, 0);
            var circle = Shapes.AddCircle(new Point2d(0, 4.5), 3);
            Fillet.Radius = 1;

            var result = Fillet.Execute(line, new Point2d(5, 0), circle, new Point2d(3, 4.5));

            var c = result.FilletShape.Center;
            Assert.Equal(4, host.Application.Geometry.GetDistance(c, circle.Center), 9);
            AssertPoint(c.X, 0, line.StartPoint);
            Assert.Equal(ShapeTrimState.Trimmed, result.ShapeTrimState1);
            Assert.Same(line, result.TrimmedShape1);
            // The full circle is left whole, with a NotTrimmed state and no trimmed shape, while
            // the line is still cut at its tangent point.
            Assert.Equal(ShapeTrimState.NotTrimmed, result.ShapeTrimState2);
            Assert.Null(result.TrimmedShape2);
            Assert.Equal(3, circle.Radius);
        }

        [Fact]
        public void ChamferBySideLengthsAndByFaceLength()
        {
            var line1 = Line(1, 0, 10, 0);
            var line2 = Line(0, 2, 0, 10);

            // Both distances are measured from the intersection at the origin, so the chamfer runs
            // from (3,0) to (0,4). Both start points move there: line1 from (1,0) and line2 from
            // (0,2).
            var result = Chamfer.Execute(line1, new Point2d(8, 0), line2, new Point2d(0, 8), 3, 4);

            Assert.True(result.Succeeded);
            AssertPoint(3, 0, result.ChamferShape.StartPoint);
            AssertPoint(0, 4, result.ChamferShape.EndPoint);
            Assert.Equal(ShapeTrimState.Trimmed, result.ShapeTrimState2);
            AssertPoint(3, 0, line1.StartPoint);
            AssertPoint(0, 4, line2.StartPoint);

            var line3 = Line(0, 0, 10, 10);
            var line4 = Line(0, 0, 10, -10);
            // The single-value overload gives the chamfer's own length. The lines lie at ±45
            // degrees, so a 6-long face spans (3,3) to (3,-3).
            var face = Chamfer.Execute(line3, new Point2d(5, 5), line4, new Point2d(5, -5), 6);
            Assert.Equal(6, face.ChamferShape.Length, 9);
            AssertPoint(3, 3, line3.StartPoint);
        }

        [Fact]
        public void NoTrimLeavesTheOriginals()
        {
            var line1 = Line(0, 0, 10, 0);
            var line2 = Line(0, 0, 0, 10);
            Fillet.Radius = 2;
            Fillet.TrimMode = TrimMode.NoTrim;
            Chamfer.TrimMode = TrimMode.NoTrim;

            // The fillet leaves the lines untouched, so the chamfer runs on the same original
            // lines and its 1-unit side starts at (1,0).
            var fillet = Fillet.Execute(line1, new Point2d(6, 0), line2, new Point2d(0, 6));
            var chamfer = Chamfer.Execute(line1, new Point2d(6, 0), line2, new Point2d(0, 6), 1, 1);

            Assert.True(fillet.Succeeded);
            AssertPoint(2, 2, fillet.FilletShape.Center);
            AssertPoint(1, 0, chamfer.ChamferShape.StartPoint);
            foreach (var state in new[] { fillet.ShapeTrimState1, fillet.ShapeTrimState2, chamfer.ShapeTrimState1, chamfer.ShapeTrimState2 })
                Assert.Equal(ShapeTrimState.NotTrimmed, state);
            Assert.Null(fillet.TrimmedShape1);
            AssertPoint(0, 0, line1.StartPoint);
            AssertPoint(0, 0, line2.StartPoint);
        }

        [Fact]
        public void ErrorsAndFilletsThatCannotBeMade()
        {
            var line1 = Line(0, 0, 10, 0);
            var line2 = Line(0, 3, 10, 3);
            // The Radius setter itself refuses a negative radius, before any Execute.
            Assert.Throws<ArgumentException>(() => Fillet.Radius = -1);
            Fillet.Radius = 1;

            // Parallel lines yield no fillet: the call reports failure and returns no shape
            // instead of throwing, and line1 keeps its start.
            var parallel = Fillet.Execute(line1, new Point2d(5, 0), line2, new Point2d(5, 3));
            Assert.False(parallel.Succeeded);
            Assert.Null(parallel.FilletShape);
            AssertPoint(0, 0, line1.StartPoint);
            Assert.False(Chamfer.Execute(line1, new Point2d(5, 0), line2, new Point2d(5, 3), 1).Succeeded);

            var ellipse = Shapes.AddEllipse(new Point2d(0, 0), 2, 1, 0);
            // ArgumentException is thrown for an ellipse passed to the fillet, an arc passed to
            // the chamfer and a negative chamfer distance. A null shape gives
            // ArgumentNullException.
            Assert.Throws<ArgumentException>(() => Fillet.Execute(line1, new Point2d(5, 0), ellipse, new Point2d(2, 0)));
            Assert.Throws<ArgumentException>(() => Chamfer.Execute(line1, new Point2d(5, 0), Shapes.AddArc(new Point2d(0, 0), 1, 0, 90), new Point2d(1, 0), 1));
            Assert.Throws<ArgumentException>(() => Chamfer.Execute(line1, new Point2d(5, 0), line2, new Point2d(5, 3), -1, 1));
            Assert.Throws<ArgumentNullException>(() => Fillet.Execute(null, new Point2d(5, 0), line2, new Point2d(5, 3)));
        }
    }
}
