/*
 * Checks the line, polyline, infinite-line, half-infinite-line and point-marker shapes of the
 * host's library through their public API. xUnit builds a new instance for each test, so each test
 * gets its own Host with no add-in or script folders and a fresh first document, and Dispose quits
 * it. Shapes and Factory re-read the current drawing and the application's factory on each use.
 * Two tests start a second Host to check that shapes, colours and linetypes of another document
 * are refused. They quit it in a finally block so its native hookup is freed even when an assert
 * fails.
 */
using System;
using System.Linq;
using ObleTia.WelnoRex.Geometry;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary>
    /// Lines, polylines, infinite and half-infinite lines and point markers: made by the application's shape factory or added
    /// to the current drawing of the document that the host creates at start, read, changed, transformed and queried.
    /// </summary>
    public class BasicShapesLineTests : IDisposable
    {
        readonly Host host = new Host();
        /// <summary>
        /// Taken from Application.ActiveDocument, the object that shape.Document is compared to
        /// with Assert.Same.
        /// </summary>
        readonly Document doc;

        public BasicShapesLineTests()
        {
            // Start must run before host.Application can be read; the empty arrays give the hookup
            // no add-in or script folders.
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            host.Quit();
        }

        ShapeCollection Shapes => doc.CurrentDrawing.Shapes;

        ShapeFactory Factory => host.Application.ShapeFactory;

        /// <summary>
        /// Compares both coordinates rounded to nine decimal places.
        /// </summary>
        static void AssertPoint(double x, double y, Point2d p)
        {
            Assert.Equal(x, p.X, 9);
            Assert.Equal(y, p.Y, 9);
        }

        [Fact]
        public void EachKindIsCreatedAddedAndReadBack()
        {
            var temporary = Factory.CreateLine(new Point2d(1, 2), new Point2d(4, 6));
            Assert.True(temporary.IsTemporary);
            Assert.Null(temporary.Document);
            // A temporary shape has the record ID -1.
            Assert.Equal(new IntPtr(-1), temporary.RecordID);

            var line = (LineShape)Shapes.Add(temporary);
            ((IDisposable)temporary).Dispose();
            Assert.Throws<ObjectDisposedException>(() => temporary.Length);
            var polyline = Shapes.AddPolyline(new[] { new Point2d(0, 0), new Point2d(1, 0), new Point2d(1, 1) });
            var infinite = Shapes.AddInfiniteLine(new Point2d(1, 1), 30);
            var half = (HalfInfiniteLineShape)Shapes.Add(Factory.CreateHalfInfiniteLine(new Point2d(2, 2), 135));
            var marker = Shapes.AddPointMarker(new Point2d(5, 5));

            Assert.False(line.IsTemporary);
            Assert.Same(doc, line.Document);
            Assert.Equal(doc.CurrentDrawing.ID, line.Drawing.ID);
            AssertPoint(1, 2, line.StartPoint);
            AssertPoint(4, 6, line.EndPoint);
            Assert.Equal(3, polyline.PointCount);
            AssertPoint(1, 1, polyline.Points[2]);
            AssertPoint(1, 1, infinite.Point);
            Assert.Equal(30, infinite.Angle, 9);
            Assert.Equal(135, half.Angle, 9);
            AssertPoint(5, 5, marker.Point);

            foreach (Shape shape in new Shape[] { line, polyline, infinite, half, marker })
                Assert.Equal(shape.GetType(), doc.GetShapeByID(shape.RecordID).GetType());
            // ShapeCollection is enumerated non-generically here, hence Cast.
            Assert.Equal(5, Shapes.Cast<Shape>().Count());
            Assert.Equal(line.Number, doc.GetShapeByNumber(line.Number).Number);

            line.EndPoint = new Point2d(10, 2);
            line.ColorNumber = 3;
            marker.Size = 2.5;
            marker.Angle = 45;
            half.Angle = 90;
            // The end moved to (10, 2) leaves a horizontal line from (1, 2), which is 9 long; the
            // 3-4-5 line below is 5.
            Assert.Equal(9, line.Length, 9);
            Assert.Equal(3, line.Color.Number);
            Assert.Equal(2.5, marker.Size);
            Assert.Equal(45, marker.Angle);
            Assert.Equal(90, half.Angle, 9);
        }

        [Fact]
        public void LineLengthAndPointsAlongIt()
        {
            var line = Shapes.AddLine(new Point2d(0, 0), new Point2d(3, 4));
            Assert.Equal(5, line.Length, 9);
            Assert.Equal(5, line.GetLength(line.StartParameter, line.EndParameter), 9);
            AssertPoint(3, 4, line.GetPointAtParameter(line.EndParameter));
            var half = line.GetPointAtLength(line.StartParameter, 2.5);
            // 2.5 along is half way, (1.5, 2). The result carries its shape and a parameter that
            // measures back to the same 2.5.
            AssertPoint(1.5, 2, half.Point);
            Assert.Same(line, half.Shape);
            Assert.Equal(2.5, line.GetLength(line.StartParameter, half.Parameter), 9);
            // 6 is longer than the line's 5, so it throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => line.GetPointAtLength(line.StartParameter, 6));
        }

        [Fact]
        public void LineMovesRotatesAndScales()
        {
            var line = Shapes.AddLine(new Point2d(1, 0), new Point2d(3, 0));
            // The move adds (10, 5): the start becomes (11, 5) and the end (13, 5). A 90-degree
            // turn about the start puts the end at (11, 7), and scaling by 3 about the start puts
            // it at (11, 11), 6 long.
            line.Move(new Point2d(0, 0), new Point2d(10, 5));
            AssertPoint(11, 5, line.StartPoint);
            line.Rotate(new Point2d(11, 5), 90);
            AssertPoint(11, 5, line.StartPoint);
            AssertPoint(11, 7, line.EndPoint);
            line.Scale(new Point2d(11, 5), 3, 3);
            AssertPoint(11, 11, line.EndPoint);
            Assert.Equal(6, line.Length, 9);

            var box = line.GetBoundingBox();
            // A vertical line has a box of zero width.
            AssertPoint(11, 5, box[0]);
            AssertPoint(11, 11, box[1]);
        }

        [Fact]
        public void ClosestPointAndPointSide()
        {
            var line = Shapes.AddLine(new Point2d(0, 0), new Point2d(10, 0));
            AssertPoint(3, 0, line.GetClosestPoint(new Point2d(3, 5)).Point);
            // The foot of (15, 5) would lie past the end, so the closest point is clamped to (10,
            // 0).
            AssertPoint(10, 0, line.GetClosestPoint(new Point2d(15, 5)).Point);
            Assert.True(line.IsPointOnShape(new Point2d(4, 0)));
            Assert.False(line.IsPointOnShape(new Point2d(11, 0)));
            // Above the line gives side 1, below gives 2 and on it gives 0.
            Assert.Equal(1, (int)line.GetPointSide(new Point2d(3, 5)));
            Assert.Equal(2, (int)line.GetPointSide(new Point2d(3, -5)));
            Assert.Equal(0, (int)line.GetPointSide(new Point2d(3, 0)));

            var infinite = Shapes.AddInfiniteLine(new Point2d(0, 0), 0);
            // An infinite line is not clamped, so (-7, 3) projects to (-7, 0), and (-70, -3) far
            // to the left still gets side 2.
            AssertPoint(-7, 0, infinite.GetClosestPoint(new Point2d(-7, 3)).Point);
            Assert.Equal(2, (int)infinite.GetPointSide(new Point2d(-70, -3)));
        }

        [Fact]
        public void IntersectionsOfLinesPolylinesAndInfiniteLines()
        {
            var a = Shapes.AddLine(new Point2d(0, 0), new Point2d(10, 10));
            var b = Shapes.AddLine(new Point2d(0, 10), new Point2d(10, 0));
            var points = a.GetIntersectionPoint(b);
            Assert.Single(points);
            // The diagonals cross at (5, 5). The segment (20, 0)-(30, 10) is parallel to a, so
            // there are no hits.
            AssertPoint(5, 5, points[0].PointOnShape1.Point);
            AssertPoint(5, 5, points[0].PointOnShape2.Point);
            Assert.Same(b, points[0].PointOnShape2.Shape);
            Assert.Empty(a.GetIntersectionPoint(Shapes.AddLine(new Point2d(20, 0), new Point2d(30, 10))));

            var square = Shapes.AddPolyline(new[] { new Point2d(0, 0), new Point2d(4, 0), new Point2d(4, 4), new Point2d(0, 4), new Point2d(0, 0) });
            var across = Shapes.AddInfiniteLine(new Point2d(2, 100), 90);
            // The vertical line x = 2 cuts the bottom and top of the 4 by 4 square at (2, 0) and
            // (2, 4); asking from the square's side finds the same two.
            var hits = across.GetIntersectionPoint(square).Select(p => p.PointOnShape1.Point).OrderBy(p => p.Y).ToList();
            Assert.Equal(2, hits.Count);
            AssertPoint(2, 0, hits[0]);
            AssertPoint(2, 4, hits[1]);
            Assert.Equal(2, square.GetIntersectionPoint(across).Length);

            var ray = Shapes.AddHalfInfiniteLine(new Point2d(2, 10), 0);
            // The ray from (2, 10) at 0 degrees starts on x = 2 and counts as one hit. The ray
            // from (3, 10) heads away from it and never meets it.
            Assert.Single(across.GetIntersectionPoint(ray));
            Assert.Empty(Shapes.AddHalfInfiniteLine(new Point2d(3, 10), 0).GetIntersectionPoint(across));
        }

        [Fact]
        public void IntersectionsOfALineAndACircle()
        {
            var line = Shapes.AddLine(new Point2d(-10, 3), new Point2d(10, 3));
            var circle = Shapes.AddCircle(new Point2d(0, 0), 5);
            var points = line.GetIntersectionPoint(circle).Select(p => p.PointOnShape1.Point).OrderBy(p => p.X).ToList();
            Assert.Equal(2, points.Count);
            // y = 3 meets the radius-5 circle where x² = 25 − 9, so x = ±4. A ray from the centre
            // crosses it once.
            AssertPoint(-4, 3, points[0]);
            AssertPoint(4, 3, points[1]);
            Assert.Single(Shapes.AddHalfInfiniteLine(new Point2d(0, 0), 0).GetIntersectionPoint(circle));
        }

        [Fact]
        public void OffsetOfALineAndAPolyline()
        {
            var line = (LineShape)Shapes.AddLine(new Point2d(0, 0), new Point2d(10, 0)).GetOffsetShape(2);
            Assert.True(line.IsTemporary);
            // The offsets here put positive distances to the right of the direction of travel and
            // negative ones to the left. The line along +x moves to y = -2, the corner polyline to
            // y = 1 and x = 9, and the upward line to x = 3.
            AssertPoint(0, -2, line.StartPoint);
            AssertPoint(10, -2, line.EndPoint);

            var corner = Shapes.AddPolyline(new[] { new Point2d(0, 0), new Point2d(10, 0), new Point2d(10, 10) });
            var inside = (PolylineShape)corner.GetOffsetShape(-1);
            AssertPoint(0, 1, inside.Points[0]);
            AssertPoint(9, 1, inside.Points[1]);
            AssertPoint(9, 10, inside.Points[2]);

            var infinite = (InfiniteLineShape)Shapes.AddInfiniteLine(new Point2d(0, 0), 90).GetOffsetShape(3);
            AssertPoint(3, 0, infinite.Point);
            Assert.Equal(90, infinite.Angle, 9);
        }

        [Fact]
        public void CopyDeleteAndAnotherLayer()
        {
            var line = Shapes.AddLine(new Point2d(0, 0), new Point2d(1, 1));
            var copy = (LineShape)line.Copy();
            Assert.NotEqual(line.RecordID, copy.RecordID);
            AssertPoint(1, 1, copy.EndPoint);
            // The copy is added to the same drawing.
            Assert.Equal(2, Shapes.Cast<Shape>().Count());

            var layer = doc.LayerTable.RootLayer.ChildLayers[1];
            copy.Layer = layer;
            Assert.Equal(layer.ID, copy.LayerID);
            Assert.Equal(layer.ID, doc.GetShapeByID(copy.RecordID).LayerID);
            // Moving the copy to another layer leaves the original on its own.
            Assert.NotEqual(layer.ID, line.LayerID);

            copy.Delete();
            Assert.Single(Shapes.Cast<Shape>());
            Assert.Throws<ObjectDisposedException>(() => copy.StartPoint);
            Assert.False(doc.IsValidShape(copy));
            // Explode throws for a line, but GetExplodedShapes just returns an empty array.
            Assert.Throws<NotSupportedException>(() => line.Explode());
            Assert.Empty(line.GetExplodedShapes());

            var marker = Shapes.AddPointMarker(new Point2d(1, 0));
            marker.Rotate(new Point2d(0, 0), 90);
            // Rotating 90 degrees about the origin moves (1, 0) to (0, 1) and turns the marker's
            // own angle by 90 as well.
            AssertPoint(0, 1, marker.Point);
            Assert.Equal(90, marker.Angle, 9);
        }

        [Fact]
        public void NewShapesTakeTheCurrentLayerAndSettingsUnlessSetBeforeAdd()
        {
            var layers = doc.LayerTable.RootLayer.ChildLayers;
            doc.LayerTable.CurrentLayer = layers[1];
            doc.BasicShapeSettings.Color = doc.Colors.GetColorByNumber(5);
            doc.TextSettings.FontHeight = 7.5;
            var line = Shapes.AddLine(new Point2d(0, 0), new Point2d(1, 1));
            Assert.Equal(layers[1].ID, line.LayerID);
            Assert.Equal(5, line.ColorNumber);
            // A new text takes the font height from the document's text settings.
            Assert.Equal(7.5, Shapes.AddText("A", new Point2d(0, 0), 0).FontHeight);

            var temporary = Factory.CreateLine(new Point2d(0, 0), new Point2d(1, 1));
            temporary.Layer = layers[0];
            temporary.ColorNumber = 3;
            // Layer and colour set on a temporary before Add are kept rather than replaced by the
            // current ones.
            var added = (LineShape)Shapes.Add(temporary);
            Assert.Equal(layers[0].ID, added.LayerID);
            Assert.Equal(3, added.ColorNumber);
        }

        [Fact]
        public void ShapeOfAnotherDocumentIsRefused()
        {
            var line = Shapes.AddLine(new Point2d(0, 0), new Point2d(1, 0));
            var other = new Host();
            // A second Host has its own application and document.
            other.Start(new string[0], new string[0]);
            try
            {
                var foreign = other.Document.CurrentDrawing.Shapes.AddLine(new Point2d(0, 0), new Point2d(2, 0));
                // Removing, or grouping, a shape of the other document throws ArgumentException
                // and leaves this document's line valid.
                Assert.Throws<ArgumentException>(() => Shapes.Remove(foreign));
                Assert.Throws<ArgumentException>(() => Shapes.AddDrawGroup(new Shape[] { foreign }, false));
                Assert.True(doc.IsValidShape(line));
            }
            finally
            {
                // Frees the second host's hookup even when an assert above fails.
                other.Quit();
            }
        }

        [Fact]
        public void PolylineAreaRectangleAndEditing()
        {
            var rectangle = Shapes.AddPolyline(new[] { new Point2d(0, 0), new Point2d(4, 0), new Point2d(4, 3), new Point2d(0, 3), new Point2d(0, 0) });
            Assert.True(rectangle.IsClosed);
            Assert.True(rectangle.IsRectangle);
            Assert.True(rectangle.IsPolygon);
            Assert.False(rectangle.HasSelfIntersection);
            // The closed 4 by 3 rectangle has area 12 and perimeter 2 × (4 + 3) = 14.
            Assert.Equal(12, rectangle.GetPolygonArea().Value, 9);
            Assert.Equal(4, rectangle.GetRectangleWidth().Value, 9);
            Assert.Equal(3, rectangle.GetRectangleHeight().Value, 9);
            Assert.Equal(14, rectangle.Length, 9);
            AssertPoint(2, 1.5, rectangle.GetRectanglePoint((Alignment)4).Value);

            rectangle.SetRectangleWidth((Alignment)0, 8);
            // Width 8 doubles the area to 24 and puts the third point at (8, 3).
            Assert.Equal(24, rectangle.GetPolygonArea().Value, 9);
            AssertPoint(8, 3, rectangle.Points[2]);
            rectangle.SetRectangleAngle((Alignment)4, 90);
            Assert.Equal(90, rectangle.GetRectangleAngle().Value, 9);
            AssertPoint(4, 1.5, rectangle.GetRectanglePoint((Alignment)4).Value);

            // This open path crosses itself where its first and last segments meet, (2, 1.5).
            // Being open, it has no polygon area or rectangle width, and setting a width throws.
            var open = Shapes.AddPolyline(new[] { new Point2d(0, 0), new Point2d(4, 3), new Point2d(4, 0), new Point2d(0, 3) });
            Assert.False(open.IsRectangle);
            Assert.Null(open.GetPolygonArea());
            Assert.Null(open.GetRectangleWidth());
            Assert.True(open.HasSelfIntersection);
            Assert.Throws<InvalidOperationException>(() => open.SetRectangleWidth((Alignment)0, 1));

            open.InsertPoint(1, new Point2d(2, -1));
            Assert.Equal(5, open.PointCount);
            open.RemovePoint(0);
            // Inserting at 1 and then removing index 0 leaves (2, -1), (4, 3), (4, 0), (0, 3).
            // Split makes three lines, the first ending at (4, 3), and disposes the polyline's
            // wrapper.
            AssertPoint(2, -1, open.Points[0]);
            var lines = open.Split();
            Assert.Equal(3, lines.Length);
            AssertPoint(4, 3, lines[0].EndPoint);
            Assert.Throws<ObjectDisposedException>(() => open.PointCount);
            // The four sides of the rectangle.
            Assert.Equal(4, rectangle.GetSplitLineShapes().Length);
        }

        [Fact]
        public void InfiniteAndHalfInfiniteLineRanges()
        {
            var infinite = Shapes.AddInfiniteLine(new Point2d(1, 1), 45);
            var half = Shapes.AddHalfInfiniteLine(new Point2d(1, 1), 45);
            Assert.True(infinite.IsValidParameter(-100));
            Assert.False(half.IsValidParameter(-100));
            Assert.True(double.IsPositiveInfinity(half.EndParameter));
            // The parameters measure distance, so -√2 along 45 degrees from (1, 1) is (0, 0). From
            // 1 to 4 is 3 long.
            AssertPoint(0, 0, infinite.GetPointAtParameter(-Math.Sqrt(2)));
            // A half-infinite line takes no negative parameter, and its end parameter is +∞.
            Assert.Throws<ArgumentOutOfRangeException>(() => half.GetPointAtParameter(-1));
            Assert.Equal(3, half.GetLength(1, 4), 9);
            // An infinite line has no bounding box and gives an empty array.
            Assert.Empty(infinite.GetBoundingBox());

            infinite.Rotate(new Point2d(1, 1), 45);
            // Rotating about its own point adds 45 degrees to the angle. Moving the half line's
            // point keeps its angle.
            Assert.Equal(90, infinite.Angle, 9);
            half.Point = new Point2d(5, 5);
            AssertPoint(5, 5, half.Point);
            Assert.Equal(45, half.Angle, 9);
        }

        [Fact]
        public void ErrorPaths()
        {
            var line = Shapes.AddLine(new Point2d(0, 0), new Point2d(1, 0));
            Assert.Throws<ArgumentNullException>(() => Shapes.AddPolyline(null));
            Assert.Throws<ArgumentException>(() => Shapes.AddPolyline(new[] { new Point2d(0, 0) }));
            Assert.Throws<ArgumentNullException>(() => Shapes.Add(null));
            Assert.Throws<ArgumentNullException>(() => line.GetIntersectionPoint(null));
            Assert.Throws<ArgumentNullException>(() => line.Layer = null);
            Assert.Throws<ArgumentOutOfRangeException>(() => line.GetPointAtParameter(line.EndParameter + 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => line.GetLength(line.StartParameter - 1, line.EndParameter));
            Assert.False(line.IsValidParameter(line.EndParameter + 1));
            Assert.Throws<ArgumentException>(() => line.ColorNumber = 100000);
            Assert.Throws<ArgumentException>(() => line.LayerID = 100000);
            // A marker size of 0 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => Shapes.AddPointMarker(new Point2d(0, 0)).Size = 0);
            // A temporary polyline cannot be split.
            Assert.Throws<NotSupportedException>(() => Factory.CreatePolyline(new[] { new Point2d(0, 0), new Point2d(1, 0) }).Split());
            Assert.Throws<ArgumentOutOfRangeException>(() => Shapes.AddPolyline(new[] { new Point2d(0, 0), new Point2d(1, 0) }).RemovePoint(2));
            // Index 2 is past the end of a two-point polyline. Removing index 0 would leave one
            // point, the count AddPolyline refuses.
            Assert.Throws<InvalidOperationException>(() => Shapes.AddPolyline(new[] { new Point2d(0, 0), new Point2d(1, 0) }).RemovePoint(0));

            var other = new Host();
            other.Start(new string[0], new string[0]);
            try
            {
                // A colour or linetype of another document is refused.
                Assert.Throws<ArgumentException>(() => line.Color = other.Document.Colors[1]);
                Assert.Throws<ArgumentException>(() => line.Linetype = other.Document.Linetypes[1]);
            }
            finally
            {
                other.Quit();
            }
        }
    }
}
