/*
 * Adds text, balloon, lead and geometric tolerance shapes to the current drawing of the host's
 * document and reads them back. The tests check how layout size, width scale, bounding boxes,
 * rotation, scaling, copied settings, lead text placement and tolerance cell text follow from the
 * values set. Each test starts and quits its own Host. Near compares coordinates to six decimal
 * places, so rounding in rotations and scaling does not break the checks.
 */
using System;
using System.Linq;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> Text, balloon, lead and geometric tolerance shapes, added to the current drawing of the host's document. </summary>
    public class TextShapesTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Document doc;

        public TextShapesTests()
        {
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            host.Quit();
        }

        /// <summary>
        /// Read each time through the document, so it always returns the current drawing's shapes.
        /// </summary>
        ShapeCollection Shapes => doc.CurrentDrawing.Shapes;

        static void Near(Point2d expected, Point2d actual)
        {
            Assert.Equal(expected.X, actual.X, 6);
            Assert.Equal(expected.Y, actual.Y, 6);
        }

        [Fact]
        public void TextIsCreatedAndReadBack()
        {
            var text = Shapes.AddText("ABCD", new Point2d(10, 20), 30);
            text.FontName = "Arial";
            text.FontHeight = 5;
            text.Bold = true;

            // Looking the shape up again by its RecordID returns it as a TextShape, which shows
            // the values were stored on the shape.
            var found = (TextShape)doc.GetShapeByID(text.RecordID);
            Assert.Equal("ABCD", found.Text);
            Assert.Equal("Arial", found.FontName);
            Assert.Equal(5, found.FontHeight);
            Assert.Equal(30, found.Angle);
            Assert.True(found.Bold);
            Near(new Point2d(10, 20), found.Point);
            // Four characters at font height 5 give a layout width of 10, each character being
            // half the height wide, and a single line gives a layout height of 5.
            Assert.Equal(10, found.LayoutWidth, 6);
            Assert.Equal(5, found.LayoutHeight, 6);
        }

        [Fact]
        public void TextLayoutTransformAndBoundingBoxFollowItsValues()
        {
            var text = Shapes.AddText("AB\nCDEF", new Point2d(0, 0), 0);
            text.FontHeight = 2;
            text.LineSpacing = 1;
            // The longest line, CDEF, is 4 characters × 1 = 4 wide. The height is two lines of 2
            // plus a line spacing of 1, which gives 5.
            Assert.Equal(4, text.LayoutWidth, 6);
            Assert.Equal(5, text.LayoutHeight, 6);
            text.LayoutWidth = 8;
            // Stretching the natural width of 4 to 8 gives a width scale of 2.
            Assert.Equal(2, text.WidthScale, 6);

            var box = text.GetBoundingBox();
            Near(new Point2d(0, 0), box[0]);
            Near(new Point2d(8, 5), box[1]);

            text.Rotate(new Point2d(0, 0), 90);
            Assert.Equal(90, text.Angle, 6);
            box = text.GetBoundingBox();
            // A 90° rotation about the origin turns the box (0,0)–(8,5) into (-5,0)–(0,8).
            Near(new Point2d(-5, 0), box[0]);
            Near(new Point2d(0, 8), box[1]);

            text.Scale(new Point2d(0, 0), 2, 2);
            // Scaling by 2 doubles the font height from 2 to 4.
            Assert.Equal(4, text.FontHeight, 6);
            Assert.Throws<ArgumentOutOfRangeException>(() => text.FontHeight = 0);
            Assert.Throws<ArgumentNullException>(() => text.Text = null);
        }

        [Fact]
        public void TextSettingsAreCopiedOntoAText()
        {
            var settings = doc.TextSettings;
            settings.FontName = "Meiryo";
            settings.FontHeight = 7;
            settings.Slant = 15;
            settings.Underline = true;
            settings.Color = doc.Colors[3];

            var text = Shapes.AddText("x", new Point2d(1, 1), 0);
            // Copying the settings changes only the formatting: the text content x is kept, and
            // the colour is compared by palette number.
            settings.CopyToShape(text);
            Assert.Equal("Meiryo", text.FontName);
            Assert.Equal(7, text.FontHeight);
            Assert.Equal(15, text.Slant);
            Assert.True(text.Underline);
            Assert.Equal(doc.Colors[3].Number, text.ColorNumber);
            Assert.Equal("x", text.Text);

            // Lead settings cannot be copied onto a text shape.
            Assert.Throws<ArgumentException>(() => doc.LeadSettings.CopyToShape(text));
            Assert.Throws<ArgumentNullException>(() => settings.CopyToShape(null));
        }

        [Fact]
        public void BalloonAndLeadKeepTheirTextAndPoints()
        {
            var points = new[] { new Point2d(0, 0), new Point2d(10, 0), new Point2d(10, 10) };
            var balloon = Shapes.AddBalloon("1", points);
            balloon.Size = 4;
            Assert.Equal("1", balloon.Text);
            Assert.Equal(points, balloon.Points);
            var box = balloon.GetBoundingBox();
            Near(new Point2d(0, 0), box[0]);
            // The box runs from the first point to the last point plus half the size on each axis:
            // 10 + 4 / 2 = 12.
            Near(new Point2d(12, 12), box[1]);

            var lead = Shapes.AddLead("note", points);
            lead.Points = new[] { new Point2d(0, 0), new Point2d(3, 4) };
            lead.TextLastpointDistance = 5;
            Assert.Equal("note", lead.Text);
            Assert.Equal(2, lead.Points.Length);
            Assert.False(lead.TextPositionFree);
            // The text is placed along the direction of the last segment, beyond the last point:
            // (3,4) + 5 × (0.6, 0.8) = (6,8).
            Near(new Point2d(6, 8), lead.TextPoint);

            lead.Move(new Point2d(0, 0), new Point2d(1, 1));
            // Moving by (1,1) shifts every point, so (3,4) becomes (4,5).
            Near(new Point2d(4, 5), lead.Points[1]);
            // Assigning a text point directly switches the text position to free.
            lead.TextPoint = new Point2d(20, 20);
            Assert.True(lead.TextPositionFree);
            Near(new Point2d(20, 20), lead.TextPoint);

            // A single point is refused as a lead, as is a null balloon text.
            Assert.Throws<ArgumentException>(() => lead.Points = new[] { new Point2d(0, 0) });
            Assert.Throws<ArgumentNullException>(() => Shapes.AddBalloon(null, points));
        }

        [Fact]
        public void ToleranceCellsAreSetAndReadAndOutOfRangeRefused()
        {
            // %%v separates the cells of a row: cell (0,1) holds 0.05, cell (0,2) holds A, and a
            // row that does not exist reads as empty.
            var tolerance = Shapes.AddTolerance("a%%v0.05%%vA", new Point2d(5, 5));
            Assert.Equal("0.05", tolerance.GetCellText(0, 1));
            Assert.Equal("A", tolerance.GetCellText(0, 2));
            Assert.Equal("", tolerance.GetCellText(1, 0));

            tolerance.SetCellText(1, 0, "b");
            tolerance.SetCellText(0, 2, "");
            // Writing row 1 adds a row joined with ^J, and clearing cell (0,2) removes the
            // trailing %%vA.
            Assert.Equal("a%%v0.05^Jb", tolerance.Text);
            Near(new Point2d(5, 5), tolerance.Point);

            Assert.Throws<ArgumentOutOfRangeException>(() => tolerance.GetCellText(tolerance.MaxRowCount, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => tolerance.SetCellText(0, -1, "x"));
            Assert.Throws<ArgumentOutOfRangeException>(() => tolerance.GetCellText(0, tolerance.MaxColumnCount));

            // One cell more than MaxColumnCount allows, joined with the same separator.
            string tooWide = string.Join("%%v", Enumerable.Repeat("x", tolerance.MaxColumnCount + 1));
            // TrySetText reports the refusal with false and keeps the old text. The Text setter
            // throws instead, and AddTolerance refuses the same text as an argument error.
            Assert.False(tolerance.TrySetText(tooWide));
            Assert.Equal("a%%v0.05^Jb", tolerance.Text);
            Assert.Throws<InvalidOperationException>(() => tolerance.Text = tooWide);
            Assert.Throws<ArgumentException>(() => Shapes.AddTolerance(tooWide, new Point2d(0, 0)));
        }
    }
}
