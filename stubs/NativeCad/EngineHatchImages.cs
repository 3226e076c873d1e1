// Stand-in for the native CAD engine: Hatch and region outlines, images and OLE objects, and what the native program itself
// makes (master draw components, custom hatches, attributes, OLE objects). An image or OLE object keeps its alignment point
// ("Point"), its alignment and the corners of its rectangle ("Points": bottom left, bottom right, top right, top left), so
// that transforms and bounding boxes need nothing of their own; width, height and angle are read from the corners.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NativeCad;

namespace NativeCad
{
    internal static unsafe class Pictures
    {
        /// <summary>
        /// Places the rectangle of an image or OLE object: width by height, turned by an angle (degrees) about its alignment
        /// point; the alignment is a column (0 left, 1 centre, 2 right) plus three times a row (0 bottom, 1 middle, 2 top).
        /// </summary>
        public static void Place(FeatureModel f, double x, double y, int alignment, double width, double height, double angle)
        {
            double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
            double u0 = -width * (alignment % 3) / 2, v0 = -height * (alignment / 3) / 2;
            double[] u = { u0, u0 + width, u0 + width, u0 }, v = { v0, v0, v0 + height, v0 + height };
            var corners = new double[8];
            for (int i = 0; i < 4; i++)
            {
                corners[2 * i] = x + u[i] * c - v[i] * s;
                corners[2 * i + 1] = y + u[i] * s + v[i] * c;
            }
            f.Props.Set("Point", new[] { x, y });
            f.Props.Set("Alignment", alignment);
            f.Props.Set("Points", corners);
        }

        static double[] Corners(FeatureModel f) => f.Props.Get("Points", new double[8]);

        public static double Width(FeatureModel f)
        {
            var p = Corners(f);
            return Math.Sqrt((p[2] - p[0]) * (p[2] - p[0]) + (p[3] - p[1]) * (p[3] - p[1]));
        }

        public static double Height(FeatureModel f)
        {
            var p = Corners(f);
            return Math.Sqrt((p[6] - p[0]) * (p[6] - p[0]) + (p[7] - p[1]) * (p[7] - p[1]));
        }

        public static double Angle(FeatureModel f)
        {
            var p = Corners(f);
            return Math.Atan2(p[3] - p[1], p[2] - p[0]) * 180 / Math.PI;
        }

        /// <summary>Places a feature again with a new size (its point, alignment and angle kept).</summary>
        public static int Resize(void* feature, double width, double height)
        {
            var f = Shapes.Feature(feature);
            if (width <= 0 || height <= 0)
                return 0;
            var p = f.Props.Get("Point", new double[2]);
            f.Doc?.Changing();
            Place(f, p[0], p[1], f.Props.Get("Alignment", 0), width, height, Angle(f));
            return 1;
        }
    }

    internal static unsafe class Hatches
    {
        /// <summary>
        /// The regions that shapes bound: the shapes that reach the edge of their common box make the outer region; the
        /// others, joined where their boxes touch, make one inner region (a hole) each. The shapes are copied.
        /// </summary>
        public static List<FeatureModel> Regions(DocModel doc, Feature2dBase*[] shapes)
        {
            const double eps = 1e-9;
            var copies = Copies(shapes);
            copies.ForEach(c => c.Doc = doc);
            var boxes = copies.Select(c => Shapes.Box(Shapes.BoundPoints(c))).ToList();
            var all = Shapes.Box(boxes.Where(b => b != null).SelectMany(b => new[] { new[] { b[0], b[1] }, new[] { b[2], b[3] } }));
            bool OnEdge(double[] b) => b == null || b[0] <= all[0] + eps || b[1] <= all[1] + eps || b[2] >= all[2] - eps || b[3] >= all[3] - eps;
            bool Touch(double[] a, double[] b) => a[0] <= b[2] + eps && b[0] <= a[2] + eps && a[1] <= b[3] + eps && b[1] <= a[3] + eps;

            var regions = new List<FeatureModel> { new FeatureModel { Doc = doc, Type = FeatureType.Region } };
            var inner = new List<List<int>>();
            for (int i = 0; i < copies.Count; i++)
            {
                if (OnEdge(boxes[i]))
                {
                    regions[0].Children.Add(copies[i]);
                    continue;
                }
                var joined = inner.Where(g => g.Any(j => Touch(boxes[i], boxes[j]))).ToList();
                var group = new List<int> { i };
                foreach (var g in joined)
                {
                    group.AddRange(g);
                    inner.Remove(g);
                }
                inner.Add(group);
            }
            foreach (var g in inner.OrderBy(g => g.Min()))
            {
                var region = new FeatureModel { Doc = doc, Type = FeatureType.Region };
                region.Children.AddRange(g.OrderBy(i => i).Select(i => copies[i]));
                regions.Add(region);
            }
            return regions;
        }

        /// <summary>Temporary copies of shapes.</summary>
        public static List<FeatureModel> Copies(Feature2dBase*[] shapes)
        {
            var copies = new List<FeatureModel>();
            foreach (var shape in shapes)
                copies.Add(Shapes.Detached(Shapes.Feature(shape)));
            return copies;
        }

        /// <summary>Gives a hatch the regions of shapes, and its point the low corner of the outer region.</summary>
        public static void SetRegions(FeatureModel hatch, Feature2dBase*[] shapes)
        {
            hatch.Children = Regions(hatch.Doc, shapes);
            var box = Shapes.Box(Shapes.BoundPoints(hatch.Children[0]));
            hatch.Props.Set("Point", box == null ? new double[2] : new[] { box[0], box[1] });
        }

        /// <summary>Whether shapes can be added to a drawing: a paper only while it is active, a master draw component's drawing only while it is edited.</summary>
        public static bool Editable(DrawingModel drawing)
        {
            if (drawing.Type == DrawingType.Paper)
                return Docs.State(drawing) == DrawingFeatureState.Active;
            return drawing.Type != DrawingType.MasterDrawComponent || drawing.Doc.State.Masters.Any(m => m.Number == drawing.Id && m.Props.Get("Editing", false));
        }
    }
}

internal static unsafe partial class Native
{
    /// <summary>Gives a temporary hatch the outer and inner regions of copies of shapes; 0 without shapes.</summary>
    internal static int SetHatchRegions(Hatch2dFeature* hatch, Feature2dBase*[] shapes)
    {
        if (shapes.Length == 0)
            return 0;
        var f = Shapes.Feature(hatch);
        f.Doc?.Changing();
        Hatches.SetRegions(f, shapes);
        return 1;
    }

    /// <summary>Gives a temporary region copies of shapes.</summary>
    internal static int SetRegionShapes(Region2dFeature* region, Feature2dBase*[] shapes)
    {
        var f = Shapes.Feature(region);
        f.Doc?.Changing();
        f.Children = Hatches.Copies(shapes);
        return 1;
    }

    /// <summary>
    /// Loads an image file into an image: its pixel size, and its size in millimetres from its resolution, placed at a
    /// point; 0 when the file cannot be read as an image.
    /// </summary>
    internal static int SetImageFile(Image2dFeature* image, string fileName, double x, double y, int alignment, double angle)
    {
        int pixelWidth, pixelHeight;
        double dpiX, dpiY;
        try
        {
            using (var stream = File.OpenRead(fileName))
            using (var bitmap = System.Drawing.Image.FromStream(stream, false, false))
            {
                pixelWidth = bitmap.Width;
                pixelHeight = bitmap.Height;
                dpiX = bitmap.HorizontalResolution > 0 ? bitmap.HorizontalResolution : 96;
                dpiY = bitmap.VerticalResolution > 0 ? bitmap.VerticalResolution : 96;
            }
        }
        catch (Exception e) when (e is IOException || e is ArgumentException || e is UnauthorizedAccessException || e is NotSupportedException || e is OutOfMemoryException)
        {
            return 0;
        }
        var f = Shapes.Feature(image);
        f.Doc?.Changing();
        Pictures.Place(f, x, y, alignment, pixelWidth * 25.4 / dpiX, pixelHeight * 25.4 / dpiY, angle);
        return 1;
    }

    internal static int SetImageSize(Image2dFeature* image, double width, double height) => Pictures.Resize(image, width, height);

    internal static NativePoint2d* RCimgGetPoint(Image2dFeature* image) => Shapes.Point(Shapes.Feature(image));
    internal static ObleTia.WelnoRex.Alignment RCimgGetAlignment(Image2dFeature* image) => (ObleTia.WelnoRex.Alignment)Shapes.Get(image, "Alignment", 0);
    internal static double RCimgGetWidth(Image2dFeature* image) => Pictures.Width(Shapes.Feature(image));
    internal static double RCimgGetHeight(Image2dFeature* image) => Pictures.Height(Shapes.Feature(image));
    internal static double RCimgGetAngle(Image2dFeature* image) => Pictures.Angle(Shapes.Feature(image));
    internal static float RCpcsGetImageBrightness(Image2dFeature* image) => Shapes.Get(image, "Brightness", 0f);
    internal static float RCpcsGetImageContrast(Image2dFeature* image) => Shapes.Get(image, "Contrast", 0f);
    /// <summary>The native program's image adjustment: the brightness and contrast of an image.</summary>
    internal static int RCpcsSetImageBrightness(Image2dFeature* image, float brightness) => Shapes.Set(image, "Brightness", brightness);
    internal static int RCpcsSetImageContrast(Image2dFeature* image, float contrast) => Shapes.Set(image, "Contrast", contrast);
    internal static double RCgeGetX(NativePoint2d* point) => Module1.algb(point);
    internal static double RCgeGetY(NativePoint2d* point) => Module1.alfz(point);

    internal static int SetOleObjectPoint(OleObject2dFeature* ole, double x, double y)
    {
        var f = Shapes.Feature(ole);
        var p = f.Props.Get("Point", new double[2]);
        f.Doc?.Changing();
        Shapes.Transform(f, p[0], p[1], 1, 1, 0, x, y);
        return 1;
    }

    internal static int SetOleObjectWidth(OleObject2dFeature* ole, double width) => Pictures.Resize(ole, width, Module1.amcl(ole));
    internal static int SetOleObjectHeight(OleObject2dFeature* ole, double height) => Pictures.Resize(ole, Module1.amck(ole), height);
    internal static int SetOleObjectFillBackground(OleObject2dFeature* ole, int fill) => Shapes.Set(ole, "FillBackground", fill);
    internal static int SetOleObjectBackgroundColorNumber(OleObject2dFeature* ole, int number) => Shapes.SetNumber(ole, "BackgroundColorNumber", s => s.Colors, number);

    /// <summary>The native program's insert-object command: an OLE object in a drawing (on the current layer); its record id.</summary>
    internal static long CreateOleObject(Draw2dDocument* doc, DrawingFeatureBase* drawing, double x, double y, double width, double height)
    {
        var d = Docs.Doc(doc);
        var f = new FeatureModel { Doc = d, Type = FeatureType.OleObject, LayerId = d.State.Props.Get("CurrentLayer", 0) };
        Pictures.Place(f, x, y, 0, width, height, 0);
        f.Props.Set("BackgroundColorNumber", 16);
        return Events.ShapeAdded(d.AddFeature(f, Handles.Get<DrawingModel>(drawing).Id)).RecordId;
    }

    /// <summary>The native program's register-component command: an empty master draw component with a name; its id.</summary>
    internal static int CreateMasterDrawComponent(Draw2dDocument* doc, string name)
    {
        var d = Docs.Doc(doc);
        d.Changing();
        int id = d.NewId();
        var drawing = new DrawingModel { Doc = d, Id = id, Type = DrawingType.MasterDrawComponent, ParentId = id };
        drawing.Props.Set("Name", name);
        d.State.Drawings.Add(drawing);
        var master = new ItemModel { Doc = d, Number = id };
        master.Props.Set("Name", name);
        d.State.Masters.Add(master);
        Events.MasterDrawComponentAdded(d, id);
        return id;
    }

    /// <summary>The native program's hatch pattern import: a custom hatch with a name; its id.</summary>
    internal static int CreateCustomHatch(Draw2dDocument* doc, string name)
    {
        var d = Docs.Doc(doc);
        d.Changing();
        var hatch = new ItemModel { Doc = d, Number = d.NewId() };
        hatch.Props.Set("Name", name);
        d.State.CustomHatches.Add(hatch);
        return hatch.Number;
    }

    /// <summary>The native program's attribute command: adds a name and value to the attributes of a shape or master.</summary>
    internal static int AddFeatureAttribute(FeatureAttribute* attributes, string name, string value)
    {
        return Shapes.ChangeAttributes(Handles.Get<object>(attributes), (list, ids) =>
        {
            list.Add(new KeyValuePair<string, string>(name, value));
            ids.Add(ids.Count == 0 ? 1 : ids.Max() + 1);
        });
    }
}

internal static unsafe partial class Module1
{
    internal static NativePoint2d* apbp(OleObject2dFeature* ole) => Shapes.Point(Shapes.Feature(ole));
    internal static double amck(OleObject2dFeature* ole) => Pictures.Width(Shapes.Feature(ole));
    internal static double amcl(OleObject2dFeature* ole) => Pictures.Height(Shapes.Feature(ole));
    internal static int aqhu(OleObject2dFeature* ole) => Shapes.Get(ole, "FillBackground", 0);
    internal static int aqhv(OleObject2dFeature* ole) => Shapes.Get(ole, "BackgroundColorNumber", 16);
}
