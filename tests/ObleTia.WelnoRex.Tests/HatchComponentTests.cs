/*
 * Drives hatches, regions, master draw components and their inserts, groups, images, OLE objects
 * and attributes through the application's shape API. It checks them against state set up by
 * native calls on the same document. Each test runs on a new host started in the constructor,
 * which also writes a blank 40 by 20 pixel PNG to a uniquely named temp file for use as an image
 * source. Dispose quits the host and deletes that file. NativeDoc, NewMaster and the adaptor casts
 * reach the native feature behind a wrapper, create or change something natively, and then read it
 * back through the wrapper the document exposes for it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ObleTia.WelnoRex.Geometry;
using VallaTra;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary>
    /// Hatches, regions, master draw components, draw components, groups, images, OLE objects and attributes, on the document
    /// that the host creates at start. Outlines are closed polyline rectangles; master
    /// components, custom hatches, OLE objects and attributes are made as the native program makes them.
    /// </summary>
    public unsafe class HatchComponentTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Document doc;
        /// <summary>
        /// The GUID in the name keeps separate test instances from sharing one image file.
        /// </summary>
        readonly string png = Path.Combine(Path.GetTempPath(), "hatchcomponenttests-" + Guid.NewGuid().ToString("N") + ".png");

        public HatchComponentTests()
        {
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
            using (var bitmap = new Bitmap(40, 20))
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
        }

        public void Dispose()
        {
            host.Quit();
            File.Delete(png);
        }

        /// <summary>
        /// Casting to DocumentClass exposes the native document pointer, which is why the class is
        /// declared unsafe.
        /// </summary>
        Draw2dDocument* NativeDoc => ((DocumentClass)doc).GetNativeDrawDocument();

        ShapeCollection Shapes => doc.CurrentDrawing.Shapes;

        /// <summary>
        /// The polyline has five points, with the last repeating the first, so the outline is
        /// closed.
        /// </summary>
        Shape Rect(double x, double y, double width, double height) => Shapes.AddPolyline(new[] { new Point2d(x, y), new Point2d(x + width, y),
            new Point2d(x + width, y + height), new Point2d(x, y + height), new Point2d(x, y) });

        static void AssertBox(Shape shape, double x0, double y0, double x1, double y1)
        {
            var box = shape.GetBoundingBox();
            // Rounding to 9 decimals lets the exact array comparison ignore floating-point noise
            // from moves and rotations.
            Assert.Equal(new[] { x0, y0, x1, y1 }, new[] { box[0].X, box[0].Y, box[1].X, box[1].Y }.Select(v => Math.Round(v, 9)));
        }

        MasterDrawComponent NewMaster(string name)
        {
            // The native call returns the new component's ID. Single then finds the one wrapper
            // with that ID in the document's collection, and throws if there is none or more than
            // one.
            int id = Native.CreateMasterDrawComponent(NativeDoc, name);
            return doc.MasterDrawComponents.Cast<MasterDrawComponent>().Single(m => m.ID == id);
        }

        [Fact]
        public void HatchFromAClosedOutlineWithOneHole()
        {
            // The second rectangle lies wholly inside the first, so it becomes the single inner
            // region, and the box is the outer 100 by 80.
            var hatch = Shapes.AddHatch(new Shape[] { Rect(0, 0, 100, 80), Rect(40, 30, 20, 10) });

            Assert.Equal(1, hatch.OuterRegion.Shapes.Count);
            Assert.Equal(1, hatch.InnerRegions.Count);
            var hole = (PolylineShape)hatch.InnerRegions[0].Shapes[0];
            Assert.Equal(new Point2d(40, 30), hole.Points[0]);
            AssertBox(hatch, 0, 0, 100, 80);

            // Moving from (0,0) to (10,5) shifts every outline by (10,5), so the hole's first
            // corner goes from (40,30) to (50,35). Exploding yields one shape per outline, two
            // here.
            hatch.Move(new Point2d(0, 0), new Point2d(10, 5));
            Assert.Equal(new Point2d(50, 35), ((PolylineShape)hatch.InnerRegions[0].Shapes[0]).Points[0]);
            Assert.Equal(2, hatch.GetExplodedShapes().Length);

            // The custom hatch is made natively and its wrapper is found by ID, and assigning it
            // to the hatch marks it in use.
            var custom = Native.CreateCustomHatch(NativeDoc, "Brick");
            hatch.HatchType = (HatchType)HatchFeatureType.Custom;
            hatch.CustomHatch = doc.CustomHatchs.Cast<CustomHatch>().Single(c => c.ID == custom);
            Assert.Equal(custom, hatch.CustomHatch.ID);
            Assert.True(hatch.CustomHatch.IsInUse);

            // The factory builds a hatch outside the drawing with two holes, and the hatch that
            // Shapes.Add returns keeps both of them.
            var temporary = host.Application.ShapeFactory.CreateHatch(new Shape[] { Rect(0, 0, 10, 10), Rect(2, 2, 1, 1), Rect(5, 5, 1, 1) });
            Assert.Equal(2, temporary.InnerRegions.Count);
            var added = (HatchShape)Shapes.Add(temporary);
            Assert.Equal(2, added.InnerRegions.Count);

            // A region made of two separate rectangles keeps both as shapes, in order, so its box
            // covers both: x from 0 to 25 and y from 0 to 10.
            var region = (RegionShape)Shapes.Add(host.Application.ShapeFactory.CreateRegion(new Shape[] { Rect(0, 0, 10, 10), Rect(20, 0, 5, 5) }));
            Assert.Equal(2, region.Shapes.Count);
            Assert.Equal(new Point2d(20, 0), ((PolylineShape)region.Shapes[1]).Points[0]);
            AssertBox(region, 0, 0, 25, 10);
        }

        [Fact]
        public void MasterComponentEditedThenInsertedTwiceIsInUse()
        {
            var master = NewMaster("Door");
            Assert.Null(master.DrawingInEdit);
            Assert.False(master.IsInUse);

            // The drawing from BeginEdit works only until EndEdit. DrawingInEdit is set meanwhile,
            // and after EndEdit adding through the old drawing throws InvalidOperationException.
            var editing = master.BeginEdit();
            editing.Shapes.AddImage(png, new Point2d(0, 0), default(Alignment), 10, 10, 0);
            Assert.NotNull(master.DrawingInEdit);
            master.EndEdit();
            Assert.Null(master.DrawingInEdit);
            Assert.Throws<InvalidOperationException>(() => editing.Shapes.AddImage(png, new Point2d(0, 0), default(Alignment), 10, 10, 0));
            Assert.Equal(1, master.Shapes.Count);

            // The insert is scaled by 2 and turned 90 degrees at (100,0). The 10 by 10 image
            // becomes 0..20 on both axes, the turn maps x to -20..0, and the offset gives the box
            // 80..100 by 0..20.
            var first = Shapes.AddDrawComponent(master, new Point2d(100, 0), 2, 2, 90, false);
            var second = (DrawComponentShape)Shapes.Add(host.Application.ShapeFactory.CreateDrawComponent(master.ID, new Point2d(0, 100), 1, 1, 0));
            Assert.True(master.IsInUse);
            Assert.Equal(master.ID, first.Master.ID);
            Assert.Equal(new Point2d(0, 100), second.Point);
            Assert.Equal(90, first.Angle);
            Assert.Equal(2, first.ScaleX);
            AssertBox(first, 80, 0, 100, 20);
            // The master cannot be removed from the document while an insert refers to it.
            Assert.Throws<InvalidOperationException>(() => doc.MasterDrawComponents.Remove(master));

            // Exploding the insert returns the master's single image with the insert's scale
            // applied, so its width of 10 becomes 20.
            var parts = first.Explode();
            Assert.IsAssignableFrom<ImageShape>(Assert.Single(parts));
            Assert.Equal(20, ((ImageShape)parts[0]).Width, 9);
        }

        [Fact]
        public void GroupOfTwoShapesUngrouped()
        {
            var a = Rect(0, 0, 10, 10);
            var b = Rect(20, 0, 10, 10);
            // Grouping sets each member's DrawGroup, and moving the group by (5,5) moves b's first
            // point from (20,0) to (25,5).
            var group = Shapes.AddDrawGroup(new Shape[] { a, b }, false);
            Assert.Equal(2, group.Shapes.Count);
            Assert.True(group.IsComposite);
            Assert.Equal(group.ID, a.DrawGroup.ID);
            AssertBox(group, 0, 0, 30, 10);

            group.Move(new Point2d(0, 0), new Point2d(5, 5));
            Assert.Equal(new Point2d(25, 5), ((PolylineShape)b).Points[0]);

            // Ungroup clears both members' DrawGroup but leaves them as valid shapes of the
            // document.
            group.Ungroup();
            Assert.Null(a.DrawGroup);
            Assert.Null(b.DrawGroup);
            Assert.True(doc.IsValidShape(a) && doc.IsValidShape(b));
        }

        [Fact]
        public void ImageAddedFromAPng()
        {
            // The 40 by 20 image turned 90 degrees spans 20 in x and 40 in y, and the expected box
            // has (10,20) at its middle.
            var image = Shapes.AddImage(png, new Point2d(10, 20), (Alignment)4, 40, 20, 90);
            Assert.Equal(new Point2d(10, 20), image.Point);
            Assert.Equal((Alignment)4, image.Alignment);
            Assert.Equal(40, image.Width, 9);
            Assert.Equal(20, image.Height, 9);
            Assert.Equal(90, image.Angle, 9);
            AssertBox(image, 0, 0, 20, 40);

            float dpi;
            // Without a size, the width is the pixel count over the horizontal dpi, converted from
            // inches at 25.4 per inch. At 96 dpi, 40 pixels give about 10.583.
            using (var bitmap = Image.FromFile(png))
                dpi = bitmap.HorizontalResolution;
            var natural = host.Application.ShapeFactory.CreateImage(png, new Point2d(0, 0), default(Alignment), 0);
            Assert.Equal(40 * 25.4 / dpi, natural.Width, 9);

            // Turning back by -90 about the same point restores angle 0, so the box spans -10..30
            // by 10..30 around (10,20).
            image.Rotate(new Point2d(10, 20), -90);
            Assert.Equal(0, image.Angle, 9);
            AssertBox(image, -10, 10, 30, 30);
        }

        [Fact]
        public void ImageKeepsTheBrightnessAndContrastOfTheProgram()
        {
            var image = Shapes.AddImage(png, new Point2d(0, 0), default(Alignment), 40, 20, 0);
            var native = (ObleTia.WelnoRex8.v8pro.Image2dFeature*)((IShapeClassAdaptor)image).GetNativeFeature();
            // Brightness and contrast are set on the native feature directly, and the wrapper must
            // read back the same values.
            Native.RCpcsSetImageBrightness(native, 0.25f);
            Native.RCpcsSetImageContrast(native, -0.5f);
            Assert.Equal(0.25f, image.Brightness);
            Assert.Equal(-0.5f, image.Contrast);
        }

        [Fact]
        public void OleObjectOfTheProgramIsReadAndChanged()
        {
            var drawing = ((IDrawingClassAdaptor)doc.CurrentDrawing).GetNativeDrawingFeature();
            // The OLE object is created natively at (5,5) with a size of 30 by 20, then wrapped by
            // looking up its record ID.
            var ole = (OleObjectShape)((DocumentClass)doc).FindShapeByRecordId(Native.CreateOleObject(NativeDoc, drawing, 5, 5, 30, 20));
            Assert.Equal(30, ole.Width, 9);
            // With the height set to 10, the box becomes 5..35 by 5..15, and the background colour
            // is kept as the colour's number.
            ole.Height = 10;
            ole.BackgroundColor = doc.Colors[3];
            ole.FillBackground = true;
            AssertBox(ole, 5, 5, 35, 15);
            Assert.Equal(doc.Colors[3].Number, ole.BackgroundColorNumber);
            Assert.True(ole.FillBackground);
        }

        [Fact]
        public void AttributesAreReadByNameAndValueAndOneRemoved()
        {
            var shape = Rect(0, 0, 10, 10);
            // Attributes are attached natively to the shape's feature, then read back through the
            // wrapper in insertion order as name=value pairs.
            var attributes = Module1.alpu(((IShapeClassAdaptor)shape).GetNativeFeature());
            Native.AddFeatureAttribute(attributes, "Maker", "Acme");
            Native.AddFeatureAttribute(attributes, "Size", "10");

            Assert.Equal(new[] { "Maker=Acme", "Size=10" }, shape.Attributes.Select(a => a.Name + "=" + a.Value));
            var size = shape.Attributes[1];
            // After the first entry is removed, the second moves to index 0 as the same wrapper
            // object, so a value set through it shows on a fresh read.
            shape.Attributes.Remove(shape.Attributes[0]);
            Assert.Equal(1, shape.Attributes.Count);
            Assert.Same(size, shape.Attributes[0]);
            size.Value = "12";
            Assert.Equal("12", shape.Attributes[0].Value);

            var master = NewMaster("Valve");
            // Attributes attached to the master show up on its insert by name and by index, but
            // the insert refuses to remove them.
            Native.AddFeatureAttribute(Module1.alpi(((MasterDrawComponentClass)master).GetNativeDrawComponent()), "Tag", "V1");
            var component = Shapes.AddDrawComponent(master, new Point2d(0, 0), 1, 1, 0, false);
            Assert.Equal("Tag", component.Attributes[0].Name);
            Assert.Equal(0, component.Attributes.IndexOf(component.Attributes[0]));
            Assert.Equal("V1", master.Attributes[0].Value);
            Assert.Throws<NotSupportedException>(() => component.Attributes.RemoveAt(0));
        }

        [Fact]
        public void InvalidArgumentsAreRefused()
        {
            // A null or empty outline list, a missing image file, a zero width and a null master
            // each fail. An unknown master ID fails only when the factory-made insert is added.
            Assert.Throws<ArgumentNullException>(() => Shapes.AddHatch(null));
            Assert.Throws<ArgumentException>(() => Shapes.AddHatch(new Shape[0]));
            Assert.Throws<ArgumentException>(() => Shapes.AddImage(png + ".missing", new Point2d(0, 0), default(Alignment), 1, 1, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => Shapes.AddImage(png, new Point2d(0, 0), default(Alignment), 0, 1, 0));
            Assert.Throws<ArgumentNullException>(() => Shapes.AddDrawComponent(null, new Point2d(0, 0), 1, 1, 0, false));
            Assert.Throws<InvalidOperationException>(() => Shapes.Add(host.Application.ShapeFactory.CreateDrawComponent(999999, new Point2d(0, 0), 1, 1, 0)));

            var a = Rect(0, 0, 1, 1);
            Shapes.AddDrawGroup(new Shape[] { a, Rect(2, 0, 1, 1) }, false);
            // A shape already in a group cannot join another, an image cannot be exploded, and
            // index 0 of an empty attribute list is out of range.
            Assert.Throws<InvalidOperationException>(() => Shapes.AddDrawGroup(new Shape[] { a }, false));
            Assert.Throws<InvalidOperationException>(() => Shapes.AddImage(png, new Point2d(0, 0), default(Alignment), 1, 1, 0).Explode());
            Assert.Throws<ArgumentOutOfRangeException>(() => a.Attributes.RemoveAt(0));

            // A second host has its own document, and inserting that document's master here is
            // refused. The finally block quits the second host even when the assert fails.
            var other = new Host();
            other.Start(new string[0], new string[0]);
            try
            {
                Native.CreateMasterDrawComponent(((DocumentClass)other.Document).GetNativeDrawDocument(), "Foreign");
                Assert.Throws<ArgumentException>(() => Shapes.AddDrawComponent(other.Document.MasterDrawComponents[0], new Point2d(0, 0), 1, 1, 0, false));
            }
            finally
            {
                other.Quit();
            }
        }
    }
}
