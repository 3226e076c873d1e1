// Stand-in for the native CAD engine: the document (files, drawings, papers, parts, layouts, grid and print settings,
// document values, undo, summary info and custom properties, selection) and the commands. A DrawingFeatureBase*
// (Paper2dFeature*, GridSetting*) points at a DrawingModel, a PartDrawingLayout* at a LayoutModel; the
// DJ2DocumentProperties*, PlotSetting*, PlotDevice* and SelectionManager* of a document point at its DocModel.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DJ2Command;
using NativeCad;

namespace VallaTra
{
    internal static unsafe partial class Api
    {
        internal static int aler(PartDrawingLayout* layout) => Module1.aler(layout);
        internal static DrawingFeatureBase* aley(Draw2dDocument* doc, int drawingId) => Module1.aley(doc, drawingId);
        internal static double alfz(NativePoint2d* point) => Module1.alfz(point);
        internal static double algb(NativePoint2d* point) => Module1.algb(point);
        internal static PartDrawingLayout* aluu(Draw2dDocument* doc, int layoutId) => Module1.aluu(doc, layoutId);
        internal static int alxw(DrawingFeatureBase* drawing) => Module1.alxw(drawing);
        internal static int alxx(DrawingFeatureBase* drawing) => Module1.alxx(drawing);
        internal static int alza(Draw2dDocument* doc, int layoutId, int index, int redraw) => Module1.alza(doc, layoutId, index, redraw);
        internal static PartDrawingLayout* alzb(Draw2dDocument* doc) => Module1.alzb(doc);
        internal static DrawingFeatureState alzk(DrawingFeatureBase* drawing) => Module1.alzk(drawing);
        internal static int alzu(PartDrawingLayout* layout) => Module1.alzu(layout);
        internal static double amhw(PartDrawingLayout* layout) => Module1.amhw(layout);
        internal static DrawingType anrs(DrawingFeatureBase* drawing) => Module1.anrs(drawing);
        internal static int anrv(DrawComponent2dFeatureDefine* drawing) => Module1.anrv(drawing);
        internal static double anxl(PartDrawingLayout* layout) => Module1.anxl(layout);
        internal static double anxm(PartDrawingLayout* layout) => Module1.anxm(layout);
        internal static NativePoint2d* anya(PartDrawingLayout* layout) => Module1.anya(layout);
        internal static double anyb(PartDrawingLayout* layout) => Module1.anyb(layout);
        internal static double anyc(PartDrawingLayout* layout) => Module1.anyc(layout);
        internal static double anyd(PartDrawingLayout* layout) => Module1.anyd(layout);
        internal static double anye(PartDrawingLayout* layout) => Module1.anye(layout);
        internal static int anyf(PartDrawingLayout* layout) => Module1.anyf(layout);
        internal static int anyn(Draw2dDocument* doc, int layoutId, double xNumerator, double xDenominator, int enableY, double yNumerator, double yDenominator, int redraw)
            => Module1.anyn(doc, layoutId, xNumerator, xDenominator, enableY, yNumerator, yDenominator, redraw);
        internal static int anyo(Draw2dDocument* doc, int layoutId, double angle, int redraw) => Module1.anyo(doc, layoutId, angle, redraw);
        internal static int anza(Draw2dDocument* doc) => Module1.anza(doc);
        internal static int anzd(DrawingFeatureBase* drawing) => Module1.anzd(drawing);
        internal static int aqbv(DrawingFeatureBase* drawing) => Module1.aqbv(drawing);
        internal static int aqft(Draw2dDocument* doc, int layoutId) => Module1.aqft(doc, layoutId);
    }
}

namespace NativeCad
{
    /// <summary>Lookups of the document area and the points it hands out.</summary>
    internal static unsafe class Docs
    {
        static readonly double[] zero = new double[2];

        public static DocModel Doc(void* p) => Handles.Get<DocModel>(p);

        public static DrawingModel Drawing(void* p) => Handles.Get<DrawingModel>(p);

        public static LayoutModel Layout(void* p) => Handles.Get<LayoutModel>(p);

        /// <summary>The drawings of the drawing collection: papers and parts.</summary>
        public static List<DrawingModel> Drawings(DocModel doc) => doc.State.Drawings.Where(d => d.Type != DrawingType.MasterDrawComponent).ToList();

        /// <summary>The state of a drawing: a paper is active, a part normal, until one is set.</summary>
        public static DrawingFeatureState State(DrawingModel d) => d.Props.Get("State", d.Type == DrawingType.Paper ? DrawingFeatureState.Active : DrawingFeatureState.Normal);

        /// <summary>The drawing whose layouts hold a layout.</summary>
        public static DrawingModel Parent(LayoutModel layout) => layout.Doc.State.Drawings.FirstOrDefault(d => d.Layouts.Contains(layout));

        /// <summary>A point as the engine returns one: a double[2] (x, y).</summary>
        public static NativePoint2d* Point(double[] xy) => Handles.Of<NativePoint2d>(xy ?? zero);

        public static int Set(DocModel doc, Bag bag, string key, object value)
        {
            doc.Changing();
            bag.Set(key, value);
            return 1;
        }

        static readonly int[][] isoSizes = { new[] { 841, 1189 }, new[] { 594, 841 }, new[] { 420, 594 }, new[] { 297, 420 }, new[] { 210, 297 } };

        /// <summary>The width (0) or height (1) of an ISO sheet, A0 (0) to A4 (4), landscape or portrait.</summary>
        public static double IsoSize(int type, bool landscape, int side) => isoSizes[type][landscape ? 1 - side : side];

        /// <summary>The width (0) or height (1) of a paper: from its ISO size and orientation, or as stored for a custom size.</summary>
        public static double PaperSize(DrawingModel paper, int side)
        {
            var type = paper.Props.Get("PaperSizeType", PaperSizeType.A4);
            if (type == PaperSizeType.Custom)
                return paper.Props.Get(side == 0 ? "PaperWidth" : "PaperHeight", side == 0 ? 297.0 : 210.0);
            return IsoSize((int)type, paper.Props.Get("PaperOrient", PaperOrientType.Landscape) == PaperOrientType.Landscape, side);
        }

        /// <summary>A corner of a drawing's print range (or grid bounds): as set, or that of the paper's whole sheet.</summary>
        public static double[] Corner(DrawingModel d, string key, int corner)
        {
            return d.Props.Get<double[]>(key) ?? (corner == 0 ? zero : new[] { PaperSize(d, 0), PaperSize(d, 1) });
        }

        public static int SetCorners(DrawingModel d, string bottomLeft, string topRight, double x1, double y1, double x2, double y2)
        {
            Set(d.Doc, d.Props, bottomLeft, new[] { Math.Min(x1, x2), Math.Min(y1, y2) });
            d.Props.Set(topRight, new[] { Math.Max(x1, x2), Math.Max(y1, y2) });
            return 1;
        }

        /// <summary>The file that an MFC document stands for (not part of the undo state).</summary>
        public static DocumentFile File(void* doc)
        {
            var d = Doc(doc);
            lock (files)
            {
                if (!files.TryGetValue(d, out var f))
                    files.Add(d, f = new DocumentFile { Title = "Document" + (++untitled) });
                return f;
            }
        }

        static readonly ConditionalWeakTable<DocModel, DocumentFile> files = new ConditionalWeakTable<DocModel, DocumentFile>();
        static int untitled;
    }

    internal class DocumentFile
    {
        public string PathName = "";
        public string Title;
        public string TemplateName = "";
        public int Format;
        public DocState SavedMark;
    }

    /// <summary>One selection step: the shapes it selected (record ids and layout ids, -1 for none).</summary>
    internal class SelectionGroupModel
    {
        public List<long> RecordIds = new List<long>();
        public List<int> LayoutIds = new List<int>();
    }

    /// <summary>A command of the program (a custom command added by an add-in) and its parameter items.</summary>
    internal class CommandModel
    {
        public static readonly List<CommandModel> All = new List<CommandModel>();

        public string UniqueName;
        public string Name;
        public int CurrentGroup;
        public int GroupCount;
        public List<ParameterModel> Parameters = new List<ParameterModel>();
    }

    internal class ParameterModel
    {
        public int Id;
        public int GroupIndex;
        public CommandParameterType Type;
        public Bag Props = new Bag();
    }
}

internal static unsafe partial class Module1
{
    internal static int _finite(double value) => double.IsNaN(value) || double.IsInfinity(value) ? 0 : 1;

    // Drawings: the collection holds the papers and the parts; a master draw component in editing is a drawing too.

    internal static DrawingFeatureBase* aley(Draw2dDocument* doc, int drawingId) => Handles.Of<DrawingFeatureBase>(Docs.Doc(doc).Drawing(drawingId));

    internal static int alzh(Draw2dDocument* doc) => Docs.Drawings(Docs.Doc(doc)).Count;

    internal static DrawingFeatureBase* alxz(Draw2dDocument* doc, int index) => Handles.Of<DrawingFeatureBase>(Docs.Drawings(Docs.Doc(doc))[index]);

    internal static int anxo(Draw2dDocument* doc, int drawingId) => Docs.Drawings(Docs.Doc(doc)).FindIndex(d => d.Id == drawingId);

    internal static int amau(Draw2dDocument* doc) => Docs.Doc(doc).State.Drawings.Count(d => d.Type == DrawingType.Paper);

    internal static int aqbx(Draw2dDocument* doc) => Docs.Doc(doc).State.Drawings.Count(d => d.Type == DrawingType.Part);

    internal static int anza(Draw2dDocument* doc) => Docs.Doc(doc).State.Props.Get("CurrentDrawing", -1);

    internal static DrawingType anrs(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Type;

    /// <summary>The master draw component that a drawing in editing belongs to (its ParentId).</summary>
    internal static int anrv(DrawComponent2dFeatureDefine* drawing) => Docs.Drawing(drawing).ParentId;

    internal static int alxx(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Props.Get("Printable", true) ? 1 : 0;

    /// <summary>Whether a drawing is shown: a paper unless it is inactive (a part's states are normal, temporary and deleted).</summary>
    internal static int anzd(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Type != DrawingType.Paper || alzk(drawing) != DrawingFeatureState.Inactive ? 1 : 0;

    internal static int aqbv(DrawingFeatureBase* drawing) => Hatches.Editable(Docs.Drawing(drawing)) ? 1 : 0;

    internal static DrawingFeatureState alzk(DrawingFeatureBase* drawing) => Docs.State(Docs.Drawing(drawing));

    internal static string GetDrawingName(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Props.Get("Name", "");

    internal static int SetDrawingName(Draw2dDocument* doc, int drawingId, string name, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        return d == null ? 0 : Events.DrawingChanged(d, Docs.Set(d.Doc, d.Props, "Name", name));
    }

    internal static int SetDrawingPrintable(Draw2dDocument* doc, int drawingId, int printable, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        return d == null ? 0 : Events.DrawingChanged(d, Docs.Set(d.Doc, d.Props, "Printable", printable != 0));
    }

    internal static int SetDrawingState(Draw2dDocument* doc, int drawingId, DrawingFeatureState state, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        return d == null ? 0 : Events.DrawingChanged(d, Docs.Set(d.Doc, d.Props, "State", state));
    }

    internal static NativePoint2d* GetDrawingUserOrigin(DrawingFeatureBase* drawing) => Docs.Point(Docs.Drawing(drawing).Props.Get<double[]>("UserOrigin"));

    internal static int SetDrawingUserOrigin(Draw2dDocument* doc, int drawingId, double x, double y, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        return d == null ? 0 : Events.DrawingChanged(d, Docs.Set(d.Doc, d.Props, "UserOrigin", new[] { x, y }));
    }

    /// <summary>The bottom left (0) or top right (1) corner of a drawing's print range.</summary>
    internal static NativePoint2d* GetDrawingPrintRange(DrawingFeatureBase* drawing, int corner)
    {
        return Docs.Point(Docs.Corner(Docs.Drawing(drawing), corner == 0 ? "PrintRangeBottomLeft" : "PrintRangeTopRight", corner));
    }

    internal static int SetDrawingPrintRange(Draw2dDocument* doc, int drawingId, double x1, double y1, double x2, double y2, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        return d == null ? 0 : Events.DrawingChanged(d, Docs.SetCorners(d, "PrintRangeBottomLeft", "PrintRangeTopRight", x1, y1, x2, y2));
    }

    /// <summary>Deletes a paper or part with the layouts that show it; the current drawing and the last paper stay.</summary>
    internal static int DeleteDrawing(Draw2dDocument* doc, int drawingId, int redraw)
    {
        var d = Docs.Doc(doc);
        var drawing = d.Drawing(drawingId);
        if (drawing == null || drawingId == anza(doc) || drawing.Type == DrawingType.Paper && amau(doc) == 1)
            return 0;
        Events.DrawingDeleting(d, drawingId);
        d.Changing();
        d.State.Drawings.Remove(drawing);
        foreach (var other in d.State.Drawings)
            other.Layouts.RemoveAll(l => l.DrawingId == drawingId);
        foreach (var f in d.State.Features.Values.Where(f => f.DrawingId == drawingId))
            f.Deleted = true;
        return 1;
    }

    // Papers

    internal static PaperSizeType anyh(Paper2dFeature* paper) => Docs.Drawing(paper).Props.Get("PaperSizeType", PaperSizeType.A4);

    internal static PaperOrientType anyi(Paper2dFeature* paper) => Docs.Drawing(paper).Props.Get("PaperOrient", PaperOrientType.Landscape);

    internal static double anhl(Paper2dFeature* paper) => Docs.Drawing(paper).Props.Get("PrintScale", 1.0);

    internal static double GetPaperWidth(Paper2dFeature* paper) => Docs.PaperSize(Docs.Drawing(paper), 0);

    internal static double GetPaperHeight(Paper2dFeature* paper) => Docs.PaperSize(Docs.Drawing(paper), 1);

    internal static int SetPaperSizeType(Draw2dDocument* doc, int drawingId, PaperSizeType type, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        if (d == null || d.Type != DrawingType.Paper)
            return 0;
        double width = Docs.PaperSize(d, 0), height = Docs.PaperSize(d, 1);
        Docs.Set(d.Doc, d.Props, "PaperSizeType", type);
        d.Props.Set("PaperWidth", width);
        d.Props.Set("PaperHeight", height);
        return Events.DrawingChanged(d, 1);
    }

    internal static int SetPaperOrient(Draw2dDocument* doc, int drawingId, PaperOrientType orient, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        return d == null || d.Type != DrawingType.Paper ? 0 : Events.DrawingChanged(d, Docs.Set(d.Doc, d.Props, "PaperOrient", orient));
    }

    /// <summary>Gives a paper a custom size.</summary>
    internal static int SetPaperSize(Draw2dDocument* doc, int drawingId, double width, double height, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        if (d == null || d.Type != DrawingType.Paper)
            return 0;
        Docs.Set(d.Doc, d.Props, "PaperSizeType", PaperSizeType.Custom);
        d.Props.Set("PaperWidth", width);
        d.Props.Set("PaperHeight", height);
        return Events.DrawingChanged(d, 1);
    }

    internal static int SetPaperPrintScale(Draw2dDocument* doc, int drawingId, double scale, int redraw)
    {
        var d = Docs.Doc(doc).Drawing(drawingId);
        return d == null || d.Type != DrawingType.Paper ? 0 : Events.DrawingChanged(d, Docs.Set(d.Doc, d.Props, "PrintScale", scale));
    }

    // Layouts: a layout is held by its parent drawing and shows a drawing (LayoutModel.DrawingId).

    internal static PartDrawingLayout* aluu(Draw2dDocument* doc, int layoutId) => Handles.Of<PartDrawingLayout>(Docs.Doc(doc).Layout(layoutId));

    internal static PartDrawingLayout* alzb(Draw2dDocument* doc)
    {
        var d = Docs.Doc(doc);
        return Handles.Of<PartDrawingLayout>(d.Layout(d.State.Props.Get("CurrentLayout", -1)));
    }

    internal static int alxw(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Layouts.Count;

    internal static PartDrawingLayout* alxy(DrawingFeatureBase* drawing, int index) => Handles.Of<PartDrawingLayout>(Docs.Drawing(drawing).Layouts[index]);

    internal static void* alux(DrawingFeatureBase* drawing, int layoutId) => Handles.Of<PartDrawingLayout>(Docs.Drawing(drawing).Layouts.FirstOrDefault(l => l.Id == layoutId));

    internal static int aqfv(DrawingFeatureBase* drawing, int layoutId) => Docs.Drawing(drawing).Layouts.FindIndex(l => l.Id == layoutId);

    internal static int alxn(PartDrawingLayout* layout) => Docs.Layout(layout).Id;

    internal static int aler(PartDrawingLayout* layout) => Docs.Layout(layout).DrawingId;

    internal static int alzu(PartDrawingLayout* layout) => Docs.Parent(Docs.Layout(layout))?.Id ?? -1;

    internal static int aqft(Draw2dDocument* doc, int layoutId)
    {
        var l = Docs.Doc(doc).Layout(layoutId);
        return l == null ? -1 : Docs.Parent(l).Layouts.IndexOf(l);
    }

    internal static int alza(Draw2dDocument* doc, int layoutId, int index, int redraw)
    {
        var d = Docs.Doc(doc);
        var l = d.Layout(layoutId);
        if (l == null)
            return 0;
        var layouts = Docs.Parent(l).Layouts;
        if (index < 0 || index >= layouts.Count)
            return 0;
        d.Changing();
        layouts.Remove(l);
        layouts.Insert(index, l);
        return Events.LayoutChanged(l, 1);
    }

    /// <summary>Deletes a layout; the current layout stays.</summary>
    internal static int anxp(Draw2dDocument* doc, int layoutId, int redraw)
    {
        var d = Docs.Doc(doc);
        var l = d.Layout(layoutId);
        if (l == null || layoutId == d.State.Props.Get("CurrentLayout", -1))
            return 0;
        Events.LayoutDeleting(d, layoutId);
        d.Changing();
        Docs.Parent(l).Layouts.Remove(l);
        return 1;
    }

    internal static string GetLayoutName(PartDrawingLayout* layout) => Docs.Layout(layout).Props.Get("Name", "");

    internal static int SetLayoutName(Draw2dDocument* doc, int layoutId, string name, int redraw)
    {
        var l = Docs.Doc(doc).Layout(layoutId);
        return l == null ? 0 : Events.LayoutChanged(l, Docs.Set(l.Doc, l.Props, "Name", name));
    }

    internal static NativePoint2d* anya(PartDrawingLayout* layout) => Docs.Point(Docs.Layout(layout).Props.Get<double[]>("Origin"));

    internal static int SetLayoutOrigin(Draw2dDocument* doc, int layoutId, double x, double y, int redraw)
    {
        var l = Docs.Doc(doc).Layout(layoutId);
        return l == null ? 0 : Events.LayoutChanged(l, Docs.Set(l.Doc, l.Props, "Origin", new[] { x, y }));
    }

    internal static double anyc(PartDrawingLayout* layout) => Docs.Layout(layout).Props.Get("ScaleXNumerator", 1.0);

    internal static double anyb(PartDrawingLayout* layout) => Docs.Layout(layout).Props.Get("ScaleXDenominator", 1.0);

    internal static double anye(PartDrawingLayout* layout) => Docs.Layout(layout).Props.Get("ScaleYNumerator", 1.0);

    internal static double anyd(PartDrawingLayout* layout) => Docs.Layout(layout).Props.Get("ScaleYDenominator", 1.0);

    internal static int anyf(PartDrawingLayout* layout) => Docs.Layout(layout).Props.Get("EnableScaleY", false) ? 1 : 0;

    internal static double anxl(PartDrawingLayout* layout) => anyc(layout) / anyb(layout);

    internal static double anxm(PartDrawingLayout* layout) => anyf(layout) != 0 ? anye(layout) / anyd(layout) : anxl(layout);

    internal static int anyn(Draw2dDocument* doc, int layoutId, double xNumerator, double xDenominator, int enableY, double yNumerator, double yDenominator, int redraw)
    {
        var l = Docs.Doc(doc).Layout(layoutId);
        if (l == null)
            return 0;
        Docs.Set(l.Doc, l.Props, "ScaleXNumerator", xNumerator);
        l.Props.Set("ScaleXDenominator", xDenominator);
        l.Props.Set("EnableScaleY", enableY != 0);
        l.Props.Set("ScaleYNumerator", yNumerator);
        l.Props.Set("ScaleYDenominator", yDenominator);
        return Events.LayoutChanged(l, 1);
    }

    internal static double amhw(PartDrawingLayout* layout) => Docs.Layout(layout).Props.Get("Angle", 0.0);

    internal static int anyo(Draw2dDocument* doc, int layoutId, double angle, int redraw)
    {
        var l = Docs.Doc(doc).Layout(layoutId);
        return l == null ? 0 : Events.LayoutChanged(l, Docs.Set(l.Doc, l.Props, "Angle", angle));
    }

    // Grid settings of a drawing

    internal static GridSetting* GetDrawingGridSetting(DrawingFeatureBase* drawing) => (GridSetting*)drawing;

    internal static int amlk(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridEnabled", 1);

    internal static int aoio(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridUnbounded", 0);

    internal static ObleTia.WelnoRex.GridType aois(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridType", default(ObleTia.WelnoRex.GridType));

    internal static int aoit(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridUnit", 2);

    internal static NativePoint2d* GetGridOrigin(GridSetting* grid) => Docs.Point(Docs.Drawing(grid).Props.Get<double[]>("GridOrigin"));

    internal static double GetGridSpaceX(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridSpaceX", 10.0);

    internal static double GetGridSpaceY(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridSpaceY", 10.0);

    internal static double GetGridAngleX(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridAngleX", 0.0);

    internal static double GetGridAngleY(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridAngleY", 90.0);

    internal static int GetGridColor(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridColor", 8);

    internal static int GetGridUnitColor(GridSetting* grid) => Docs.Drawing(grid).Props.Get("GridUnitColor", 8);

    /// <summary>The bottom left (0) or top right (1) corner of the grid bounds.</summary>
    internal static NativePoint2d* GetGridBounds(GridSetting* grid, int corner)
    {
        return Docs.Point(Docs.Corner(Docs.Drawing(grid), corner == 0 ? "GridBoundsBottomLeft" : "GridBoundsTopRight", corner));
    }

    static void SetGrid(GridSetting* grid, string key, object value)
    {
        var d = Docs.Drawing(grid);
        Docs.Set(d.Doc, d.Props, key, value);
    }

    internal static void SetGridEnabled(GridSetting* grid, int enabled) => SetGrid(grid, "GridEnabled", enabled);

    internal static void SetGridUnbounded(GridSetting* grid, int unbounded) => SetGrid(grid, "GridUnbounded", unbounded);

    internal static void SetGridType(GridSetting* grid, ObleTia.WelnoRex.GridType type) => SetGrid(grid, "GridType", type);

    internal static void SetGridUnit(GridSetting* grid, int unit) => SetGrid(grid, "GridUnit", unit);

    internal static void SetGridOrigin(GridSetting* grid, double x, double y) => SetGrid(grid, "GridOrigin", new[] { x, y });

    internal static void SetGridSpaceX(GridSetting* grid, double space) => SetGrid(grid, "GridSpaceX", space);

    internal static void SetGridSpaceY(GridSetting* grid, double space) => SetGrid(grid, "GridSpaceY", space);

    internal static void SetGridAngleX(GridSetting* grid, double angle) => SetGrid(grid, "GridAngleX", angle);

    internal static void SetGridAngleY(GridSetting* grid, double angle) => SetGrid(grid, "GridAngleY", angle);

    internal static void SetGridColor(GridSetting* grid, int color) => SetGrid(grid, "GridColor", color);

    internal static void SetGridUnitColor(GridSetting* grid, int color) => SetGrid(grid, "GridUnitColor", color);

    internal static void SetGridBounds(GridSetting* grid, double x1, double y1, double x2, double y2)
    {
        Docs.SetCorners(Docs.Drawing(grid), "GridBoundsBottomLeft", "GridBoundsTopRight", x1, y1, x2, y2);
    }

    // Print settings of a document ("Print." keys of its values); the printer device is only recorded.

    internal static PlotSetting* GetPlotSetting(Draw2dDocument* doc) => (PlotSetting*)doc;

    internal static PlotDevice* GetPlotDevice(Draw2dDocument* doc) => (PlotDevice*)doc;

    static T GetPlot<T>(void* plot, string key, T fallback) => Docs.Doc(plot).State.Props.Get("Print." + key, fallback);

    static void SetPlot(void* plot, string key, object value)
    {
        var d = Docs.Doc(plot);
        Docs.Set(d, d.State.Props, "Print." + key, value);
    }

    internal static int antp(PlotSetting* plot) => GetPlot(plot, "PaperSizeKind", 9);
    internal static PaperOrientType anos(PlotSetting* plot) => GetPlot(plot, "Orient", PaperOrientType.Landscape);
    internal static ObleTia.WelnoRex.PrintScaleMode anov(PlotSetting* plot) => GetPlot(plot, "ScaleMode", default(ObleTia.WelnoRex.PrintScaleMode));
    internal static double anow(PlotSetting* plot) => GetPlot(plot, "Scale", 1.0);
    internal static double GetPlotOffsetX(PlotSetting* plot) => GetPlot(plot, "OffsetX", 0.0);
    internal static double GetPlotOffsetY(PlotSetting* plot) => GetPlot(plot, "OffsetY", 0.0);
    internal static ObleTia.WelnoRex.PrintRange anox(PlotSetting* plot) => GetPlot(plot, "PrintRange", default(ObleTia.WelnoRex.PrintRange));
    internal static PlotConvertColorMode anoy(PlotSetting* plot) => GetPlot(plot, "ColorMode", default(PlotConvertColorMode));
    internal static int anpa(PlotSetting* plot) => GetPlot(plot, "PrintLinewidth", 1);
    internal static int anoz(PlotSetting* plot) => GetPlot(plot, "PrintPointMarker", 0);
    internal static int anpb(PlotSetting* plot) => GetPlot(plot, "LineScaling", 0);
    internal static ObleTia.WelnoRex.OffsetMode anot(PlotSetting* plot) => GetPlot(plot, "OffsetMode", default(ObleTia.WelnoRex.OffsetMode));
    internal static double anpc(PlotSetting* plot) => GetPlot(plot, "DotSize", 0.5);
    internal static PlotLayerDrawingMode anpd(PlotSetting* plot) => GetPlot(plot, "LayerDrawingMode", default(PlotLayerDrawingMode));

    internal static void SetPlotPaperSizeKind(PlotSetting* plot, int kind) => SetPlot(plot, "PaperSizeKind", kind);
    internal static void SetPlotOrient(PlotSetting* plot, PaperOrientType orient) => SetPlot(plot, "Orient", orient);
    internal static void SetPlotScaleMode(PlotSetting* plot, ObleTia.WelnoRex.PrintScaleMode mode) => SetPlot(plot, "ScaleMode", mode);
    internal static void SetPlotScale(PlotSetting* plot, double scale) => SetPlot(plot, "Scale", scale);
    internal static void SetPlotOffsetX(PlotSetting* plot, double offset) => SetPlot(plot, "OffsetX", offset);
    internal static void SetPlotOffsetY(PlotSetting* plot, double offset) => SetPlot(plot, "OffsetY", offset);
    internal static void SetPlotRange(PlotSetting* plot, ObleTia.WelnoRex.PrintRange range) => SetPlot(plot, "PrintRange", range);
    internal static void SetPlotColorMode(PlotSetting* plot, PlotConvertColorMode mode) => SetPlot(plot, "ColorMode", mode);
    internal static void SetPlotLinewidth(PlotSetting* plot, int print) => SetPlot(plot, "PrintLinewidth", print);
    internal static void SetPlotPointMarker(PlotSetting* plot, int print) => SetPlot(plot, "PrintPointMarker", print);
    internal static void SetPlotLineScaling(PlotSetting* plot, int scaling) => SetPlot(plot, "LineScaling", scaling);
    internal static void SetPlotOffsetMode(PlotSetting* plot, ObleTia.WelnoRex.OffsetMode mode) => SetPlot(plot, "OffsetMode", mode);
    internal static void SetPlotDotSize(PlotSetting* plot, double size) => SetPlot(plot, "DotSize", size);
    internal static void SetPlotLayerDrawingMode(PlotSetting* plot, PlotLayerDrawingMode mode) => SetPlot(plot, "LayerDrawingMode", mode);

    internal static string GetPlotPrinterName(PlotDevice* device) => GetPlot(device, "PrinterName", "");
    internal static void SetPlotPrinterName(PlotDevice* device, string name) => SetPlot(device, "PrinterName", name);

    /// <summary>Whether the device has no DEVMODE yet (the printer driver would then be asked for its default one).</summary>
    internal static int antt(PlotDevice* device) => GetPlot(device, "DevMode", 0L) == 0 ? 1 : 0;
    internal static void anvf(PlotDevice* device) { }
    internal static long anvc(PlotDevice* device) => GetPlot(device, "DevMode", 0L);
    internal static long anvb(PlotDevice* device) => GetPlot(device, "DevNames", 0L);
    internal static void SetPlotDevMode(PlotDevice* device, long devMode) => SetPlot(device, "DevMode", devMode);
    internal static void SetPlotDevNames(PlotDevice* device, long devNames) => SetPlot(device, "DevNames", devNames);

    // Undo: an undo unit records the state once, before its first change.

    internal static int alfv(Draw2dDocument* doc, long reserved)
    {
        var d = Docs.Doc(doc);
        if (d.UndoUnitDepth++ == 0)
            d.UndoUnitRecorded = false;
        return 1;
    }

    internal static int alfj(Draw2dDocument* doc)
    {
        var d = Docs.Doc(doc);
        if (d.UndoUnitDepth == 0)
            return 0;
        if (--d.UndoUnitDepth == 0)
            d.UndoUnitRecorded = false;
        return 1;
    }

    internal static int anbr(Draw2dDocument* doc) => Docs.Doc(doc).UndoStack.Count > 0 ? 1 : 0;

    internal static int anbq(Draw2dDocument* doc) => Docs.Doc(doc).RedoStack.Count > 0 ? 1 : 0;

    internal static int aphb(Draw2dDocument* doc, int redraw)
    {
        var d = Docs.Doc(doc);
        return d.UndoUnitDepth == 0 && d.Undo() ? 1 : 0;
    }

    internal static int appg(Draw2dDocument* doc, int redraw)
    {
        var d = Docs.Doc(doc);
        return d.UndoUnitDepth == 0 && d.Redo() ? 1 : 0;
    }

    internal static void amdf(Draw2dDocument* doc)
    {
        var d = Docs.Doc(doc);
        d.UndoStack.Clear();
        d.RedoStack.Clear();
    }

    // Summary info and custom properties

    internal static DJ2DocumentProperties* acla(CDJ2Doc* doc) => (DJ2DocumentProperties*)doc;

    internal static string GetSummaryText(DJ2DocumentProperties* props, string key) => Docs.Doc(props).State.Summary.Get(key, "");

    internal static void SetSummaryText(DJ2DocumentProperties* props, string key, string value)
    {
        var d = Docs.Doc(props);
        Docs.Set(d, d.State.Summary, key, value);
    }

    internal static int appj(DJ2DocumentProperties* props) => Docs.Doc(props).State.CustomProperties.Count;

    internal static void ankc(DJ2DocumentProperties* props, int index)
    {
        var d = Docs.Doc(props);
        d.Changing();
        d.State.CustomProperties.RemoveAt(index);
    }

    internal static void appm(DJ2DocumentProperties* props)
    {
        var d = Docs.Doc(props);
        d.Changing();
        d.State.CustomProperties.Clear();
    }

    // Selection: the combine modes of ObleTia.WelnoRex.SelectionCombineMode: 0 replaces the selection, 1 keeps the
    // selected shapes among the given ones, 2 adds to it, 3 toggles, 4 removes from it.

    internal static ObleTia.WelnoRex.SelectionManager* GetSelectionManager(Draw2dDocument* doc) => (ObleTia.WelnoRex.SelectionManager*)doc;

    internal static int alew(ObleTia.WelnoRex.SelectionManager* manager) => Docs.Doc(manager).Selection.Count;

    internal static ObleTia.WelnoRex.SelectionGroup* alit(ObleTia.WelnoRex.SelectionManager* manager, int index)
    {
        var groups = Docs.Doc(manager).Selection;
        return index < 0 || index >= groups.Count ? null : (ObleTia.WelnoRex.SelectionGroup*)Handles.Of<byte>(groups[index]);
    }

    internal static int SelectFeatures(ObleTia.WelnoRex.SelectionManager* manager, long[] recordIds, int[] layoutIds, int mode)
    {
        var d = Docs.Doc(manager);
        if (mode < 0 || mode > 4 || mode != 4 && recordIds.Any(id => d.Feature(id) == null))
            return 0;
        var groups = d.Selection;
        if (mode == 0)
            groups.Clear();
        var selected = new HashSet<long>(groups.SelectMany(g => g.RecordIds));
        foreach (var g in groups)
        {
            for (int at = g.RecordIds.Count - 1; at >= 0; at--)
            {
                if (mode == 1 ? !recordIds.Contains(g.RecordIds[at]) : mode >= 3 && recordIds.Contains(g.RecordIds[at]))
                {
                    g.RecordIds.RemoveAt(at);
                    g.LayoutIds.RemoveAt(at);
                }
            }
        }
        var group = new SelectionGroupModel();
        for (int i = 0; i < recordIds.Length; i++)
        {
            if ((mode == 0 || mode == 2 || mode == 3) && !selected.Contains(recordIds[i]) && !group.RecordIds.Contains(recordIds[i]))
            {
                group.RecordIds.Add(recordIds[i]);
                group.LayoutIds.Add(layoutIds == null ? -1 : layoutIds[i]);
            }
        }
        groups.RemoveAll(g => g.RecordIds.Count == 0);
        if (group.RecordIds.Count > 0)
            groups.Add(group);
        Events.SelectionChanged(d);
        return 1;
    }

    internal static int UnselectFeatures(ObleTia.WelnoRex.SelectionManager* manager, long[] recordIds) => SelectFeatures(manager, recordIds, null, 4);

    internal static int SelectAllFeatures(ObleTia.WelnoRex.SelectionManager* manager)
    {
        var d = Docs.Doc(manager);
        return SelectFeatures(manager, d.State.Features.Values.Where(f => !f.Deleted).Select(f => f.RecordId).ToArray(), null, 0);
    }

    internal static void ClearFeatureSelection(ObleTia.WelnoRex.SelectionManager* manager)
    {
        var d = Docs.Doc(manager);
        d.Selection.Clear();
        Events.SelectionChanged(d);
    }

    // A selection step by record ids has no pick kind and no picked points.

    internal static int GetSelectionGroupType(ObleTia.WelnoRex.SelectionGroup* group) => 0;

    internal static int GetSelectionGroupPointCount(ObleTia.WelnoRex.SelectionGroup* group) => 0;

    internal static NativePoint2d* GetSelectionGroupPoint(ObleTia.WelnoRex.SelectionGroup* group, int index) => null;

    // Commands and their parameter items

    /// <summary>A new custom command; null when a command with the unique name exists.</summary>
    internal static CommandBase* CreateCustomCommand(string uniqueName, string name)
    {
        lock (CommandModel.All)
        {
            if (CommandModel.All.Any(c => c.UniqueName == uniqueName))
                return null;
            var command = new CommandModel { UniqueName = uniqueName, Name = name };
            CommandModel.All.Add(command);
            return Handles.Of<CommandBase>(command);
        }
    }

    internal static int GetParameterGroupCount(CommandBase* command) => Handles.Get<CommandModel>(command).GroupCount;

    internal static int GetCurrentParameterGroup(CommandBase* command) => Handles.Get<CommandModel>(command).CurrentGroup;

    internal static void SetCurrentParameterGroup(CommandBase* command, int index) => Handles.Get<CommandModel>(command).CurrentGroup = index;

    internal static void UpdateCommandWindow(CommandBase* command) { }

    internal static ParameterItemBase* aami(CommandBase* command, int paramId)
    {
        return Handles.Of<ParameterItemBase>(Handles.Get<CommandModel>(command).Parameters.FirstOrDefault(p => p.Id == paramId));
    }

    internal static int aamj(CommandBase* command, int paramId)
    {
        return Handles.Get<CommandModel>(command).Parameters.FirstOrDefault(p => p.Id == paramId)?.GroupIndex ?? -1;
    }

    /// <summary>A copy of a parameter item (a temporary one).</summary>
    internal static ParameterItemBase* ahxa(ParameterItemBase* item)
    {
        var p = Handles.Get<ParameterModel>(item);
        return Handles.Of<ParameterItemBase>(new ParameterModel { Id = p.Id, GroupIndex = p.GroupIndex, Type = p.Type, Props = p.Props.Clone() });
    }

    internal static void ahxd(ParameterItemBase* item, ObleTia.WelnoRex.Command.ParameterValueSaveMode mode) => Handles.Get<ParameterModel>(item).Props.Set("ValueSaveMode", mode);

    internal static string GetParameterItemName(ParameterItemBase* item) => Handles.Get<ParameterModel>(item).Props.Get("Name", "");
    internal static void SetParameterItemName(ParameterItemBase* item, string name) => Handles.Get<ParameterModel>(item).Props.Set("Name", name);
    internal static string GetParameterItemDescription(ParameterItemBase* item) => Handles.Get<ParameterModel>(item).Props.Get("Description", "");
    internal static void SetParameterItemDescription(ParameterItemBase* item, string description) => Handles.Get<ParameterModel>(item).Props.Set("Description", description);
    internal static int GetParameterItemEnabled(ParameterItemBase* item) => Handles.Get<ParameterModel>(item).Props.Get("Enabled", 1);
    internal static void SetParameterItemEnabled(ParameterItemBase* item, int enabled) => Handles.Get<ParameterModel>(item).Props.Set("Enabled", enabled);
    internal static int GetParameterItemIsOptional(ParameterItemBase* item) => Handles.Get<ParameterModel>(item).Props.Get("IsOptional", 0);
    internal static void SetParameterItemIsOptional(ParameterItemBase* item, int optional) => Handles.Get<ParameterModel>(item).Props.Set("IsOptional", optional);
    internal static int GetParameterItemIsEmpty(ParameterItemBase* item) => Handles.Get<ParameterModel>(item).Props.Has("Value") ? 0 : 1;
}

internal static unsafe partial class Native
{
    internal static PartDrawingLayout* M_GetCurrentPartDrawingLayout(Draw2dDocument* doc) => Module1.alzb(doc);
    internal static DrawingType M_GetDrawDwgsType(DrawingFeatureBase* drawing) => Module1.anrs(drawing);
    internal static int M_GetDrawFeatIDFromDocWithDrawing(Draw2dDocument* doc) => Module1.anza(doc);
    internal static DrawingFeatureBase* M_GetDrawFromDocWithFeatID(Draw2dDocument* doc, int drawingId) => Module1.aley(doc, drawingId);
    internal static int M_GetDrawLayoutDrawing(PartDrawingLayout* layout) => Module1.alzu(layout);
    internal static int M_GetDrawMasterIsClin(DrawComponent2dFeatureDefine* drawing) => Module1.anrv(drawing);
    internal static FeatureType M_GetFeatIsType(Feature2dBase* feature) => Module1.alem(feature);
    internal static int M_GetLayoutFeatID(PartDrawingLayout* layout) => Module1.alxn(layout);
    internal static PartDrawingLayout* QM_GetDrawlayoutFromLayout(Draw2dDocument* doc, int layoutId) => Module1.aluu(doc, layoutId);
    internal static Feature2dBase* QM_GetShapeFromDoc(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
    internal static int QM_DeleteShape(Draw2dDocument* doc, int recordId, int redraw) => Module1.alov(doc, recordId, redraw);

    /// <summary>Makes a drawing the current drawing, with its first layout the current layout.</summary>
    internal static int M_SetCurrentDrawingAndActive(Draw2dDocument* doc, DrawingFeatureBase* drawing, int redraw)
    {
        var d = Docs.Doc(doc);
        var target = Docs.Drawing(drawing);
        if (target == null || d.Drawing(target.Id) != target || target.Layouts.Count == 0)
            return 0;
        d.Changing();
        d.State.Props.Set("CurrentDrawing", target.Id);
        d.State.Props.Set("CurrentLayout", target.Layouts[0].Id);
        Events.CurrentDrawingChanged(d, target.Id);
        return 1;
    }

    internal static int M_SetCurrentLayout(Draw2dDocument* doc, int drawingId, int layoutId, int redraw)
    {
        var d = Docs.Doc(doc);
        var drawing = d.Drawing(drawingId);
        if (drawing == null || !drawing.Layouts.Any(l => l.Id == layoutId))
            return 0;
        d.Changing();
        d.State.Props.Set("CurrentDrawing", drawingId);
        d.State.Props.Set("CurrentLayout", layoutId);
        return 1;
    }

    internal static long QM_GetFeatFromShapeNum(Draw2dDocument* doc, int number)
    {
        return Docs.Doc(doc).State.Features.Values.FirstOrDefault(f => !f.Deleted && f.Number == number)?.RecordId ?? -1;
    }

    static T GetValue<T>(Draw2dDocument* doc, string key, T fallback) => Docs.Doc(doc).State.Props.Get(key, fallback);

    static void SetValue(Draw2dDocument* doc, string key, object value)
    {
        var d = Docs.Doc(doc);
        Docs.Set(d, d.State.Props, key, value);
    }

    internal static ObleTia.WelnoRex.LineDisplayMode QM_GetPaperLwDisplayMode(Draw2dDocument* doc) => GetValue(doc, "PaperLinewidthDisplayMode", default(ObleTia.WelnoRex.LineDisplayMode));
    internal static ObleTia.WelnoRex.LineDisplayMode QM_GetPaperLtDisplayMode(Draw2dDocument* doc) => GetValue(doc, "PaperLinetypeDisplayMode", default(ObleTia.WelnoRex.LineDisplayMode));
    internal static ObleTia.WelnoRex.LineDisplayMode QM_GetPartLwDisplayMode(Draw2dDocument* doc) => GetValue(doc, "PartLinewidthDisplayMode", default(ObleTia.WelnoRex.LineDisplayMode));
    internal static ObleTia.WelnoRex.LineDisplayMode QM_GetPartLtDisplayMode(Draw2dDocument* doc) => GetValue(doc, "PartLinetypeDisplayMode", default(ObleTia.WelnoRex.LineDisplayMode));
    internal static ObleTia.WelnoRex.LineCapMode QM_GetLineCapMode(Draw2dDocument* doc) => GetValue(doc, "LineCapMode", default(ObleTia.WelnoRex.LineCapMode));
    internal static ObleTia.WelnoRex.LineJoinMode QM_GetLineJoinMode(Draw2dDocument* doc) => GetValue(doc, "LineJoinMode", default(ObleTia.WelnoRex.LineJoinMode));
    internal static ObleTia.WelnoRex.LengthUnitFormatType QM_GetLengthUnitFormatType(Draw2dDocument* doc) => GetValue(doc, "LengthUnitFormatType", default(ObleTia.WelnoRex.LengthUnitFormatType));
    internal static int QM_GetLengthPrecision(Draw2dDocument* doc) => GetValue(doc, "LengthPrecision", 2);
    internal static ObleTia.WelnoRex.AngleUnitFormatType QM_GetAngleUnitFormatType(Draw2dDocument* doc) => GetValue(doc, "AngleUnitFormatType", default(ObleTia.WelnoRex.AngleUnitFormatType));
    internal static int QM_GetAnglePrecision(Draw2dDocument* doc) => GetValue(doc, "AnglePrecision", 2);
    internal static ObleTia.WelnoRex.LinetypeScalingMode QM_GetLinetypeScalingMode(Draw2dDocument* doc) => GetValue(doc, "LinetypeScalingMode", default(ObleTia.WelnoRex.LinetypeScalingMode));
    internal static double QM_GetLinetypeScaleFactor(Draw2dDocument* doc) => GetValue(doc, "LinetypeScaleFactor", 1.0);
    internal static int QM_GetInsertDotSize(Draw2dDocument* doc) => GetValue(doc, "DotSize", 1);

    internal static void QM_SetPaperLwDisplayMode(Draw2dDocument* doc, ObleTia.WelnoRex.LineDisplayMode mode, int redraw) => SetValue(doc, "PaperLinewidthDisplayMode", mode);
    internal static void QM_SetPaperLtDisplayMode(Draw2dDocument* doc, ObleTia.WelnoRex.LineDisplayMode mode, int redraw) => SetValue(doc, "PaperLinetypeDisplayMode", mode);
    internal static void QM_SetPartLwDisplayMode(Draw2dDocument* doc, ObleTia.WelnoRex.LineDisplayMode mode, int redraw) => SetValue(doc, "PartLinewidthDisplayMode", mode);
    internal static void QM_SetPartLtDisplayMode(Draw2dDocument* doc, ObleTia.WelnoRex.LineDisplayMode mode, int redraw) => SetValue(doc, "PartLinetypeDisplayMode", mode);
    internal static void QM_SetLineCapMode(Draw2dDocument* doc, ObleTia.WelnoRex.LineCapMode mode, int redraw) => SetValue(doc, "LineCapMode", mode);
    internal static void QM_SetLineJoinMode(Draw2dDocument* doc, ObleTia.WelnoRex.LineJoinMode mode, int redraw) => SetValue(doc, "LineJoinMode", mode);
    internal static void QM_SetLengthUnitFormatType(Draw2dDocument* doc, ObleTia.WelnoRex.LengthUnitFormatType type) => SetValue(doc, "LengthUnitFormatType", type);
    internal static void QM_SetLengthPrecision(Draw2dDocument* doc, int precision) => SetValue(doc, "LengthPrecision", precision);
    internal static void QM_SetAngleUnitFormatType(Draw2dDocument* doc, ObleTia.WelnoRex.AngleUnitFormatType type) => SetValue(doc, "AngleUnitFormatType", type);
    internal static void QM_SetAnglePrecision(Draw2dDocument* doc, int precision) => SetValue(doc, "AnglePrecision", precision);
    internal static void QM_SetLinetypeScalingMode(Draw2dDocument* doc, ObleTia.WelnoRex.LinetypeScalingMode mode, int redraw) => SetValue(doc, "LinetypeScalingMode", mode);
    internal static void QM_SetLinetypeScaleFactor(Draw2dDocument* doc, double factor, int redraw) => SetValue(doc, "LinetypeScaleFactor", factor);
    internal static void QM_SetInsertDotSize(Draw2dDocument* doc, uint size, int redraw) => SetValue(doc, "DotSize", (int)size);

    internal static void RubberFeatureDraw_V8(CommandBase* command, Feature2dBase* feature) { }

    // The file of a document (its name, format, template and saved state; saving writes a plain text listing) and printing.

    internal static string GetDocumentTitle(CDJ2Doc* doc)
    {
        var f = Docs.File(doc);
        return f.PathName.Length == 0 ? f.Title : Path.GetFileName(f.PathName);
    }

    internal static string GetDocumentPathName(CDJ2Doc* doc) => Docs.File(doc).PathName;

    internal static int GetDocumentFileFormat(CDJ2Doc* doc) => Docs.File(doc).Format;

    internal static string GetDocumentTemplateName(CDJ2Doc* doc) => Docs.File(doc).TemplateName;

    internal static void SetDocumentTemplateName(CDJ2Doc* doc, string fileName) => Docs.File(doc).TemplateName = fileName;

    /// <summary>Whether the document changed since it was saved (or made): its last undo record is not the one it had then.</summary>
    internal static int IsDocumentModified(CDJ2Doc* doc)
    {
        var d = Docs.Doc(doc);
        return (d.UndoStack.Count == 0 ? null : d.UndoStack.Peek()) != Docs.File(doc).SavedMark ? 1 : 0;
    }

    /// <summary>
    /// Saves a document: the program is told first (BeforeSave may cancel: -1), then the file gets a plain text listing
    /// of the drawings and shapes (0 when it cannot be written), the document its name, format and saved state.
    /// </summary>
    internal static int SaveDocument(CDJ2Doc* doc, string fileName, int format)
    {
        var d = Docs.Doc(doc);
        var f = Docs.File(doc);
        if (Notify.BeforeSave != null && Notify.BeforeSave(doc) != 0)
            return -1;
        if (WriteDocumentListing(d, fileName, "format " + format) == 0)
            return 0;
        f.PathName = Path.GetFullPath(fileName);
        f.Format = format;
        f.SavedMark = d.UndoStack.Count == 0 ? null : d.UndoStack.Peek();
        Notify.AfterSave?.Invoke(doc);
        return 1;
    }

    /// <summary>Exports a document as PDF: the listing, with the names of the embedded files; the document keeps its name.</summary>
    internal static int SaveDocumentAsPdf(CDJ2Doc* doc, string fileName, string userPassword, string ownerPassword, int permissions, string[] embeddedFileNames)
    {
        var embedded = embeddedFileNames == null ? "" : ", embedded " + string.Join(", ", embeddedFileNames);
        // This stub ignores userPassword and ownerPassword and writes plain text, unlike the
        // engine's PDF export, which produces a PDF file.
        return WriteDocumentListing(Docs.Doc(doc), fileName, "PDF, permissions " + permissions + embedded);
    }

    static int WriteDocumentListing(DocModel d, string fileName, string format)
    {
        var lines = new List<string> { "ObleTia WelnoRex document, " + format };
        foreach (var drawing in d.State.Drawings)
        {
            lines.Add("Drawing " + drawing.Id + " " + drawing.Type + " \"" + drawing.Props.Get("Name", "") + "\"");
            foreach (var layout in drawing.Layouts)
                lines.Add("  Layout " + layout.Id + " \"" + layout.Props.Get("Name", "") + "\" of drawing " + layout.DrawingId);
            foreach (var f in d.State.Features.Values.Where(f => !f.Deleted && f.DrawingId == drawing.Id).OrderBy(f => f.Number))
                lines.Add("  Shape " + f.Number + " " + f.Type + " id " + f.RecordId + " layer " + f.LayerId);
        }
        try
        {
            File.WriteAllLines(fileName, lines);
            return 1;
        }
        catch (IOException)
        {
            return 0;
        }
        catch (UnauthorizedAccessException)
        {
            return 0;
        }
    }

    /// <summary>The open document with a full path name, or null.</summary>
    internal static CDJ2Doc* FindOpenDocument(string fullName)
    {
        if (string.IsNullOrEmpty(fullName))
            return null;
        var d = DocModel.Documents.FirstOrDefault(x => string.Equals(Docs.File(Handles.Of<CDJ2Doc>(x)).PathName, Path.GetFullPath(fullName), StringComparison.OrdinalIgnoreCase));
        return Handles.Of<CDJ2Doc>(d);
    }

    /// <summary>Its window becomes the active one (MDIActivate), and the document the active document.</summary>
    internal static void ActivateDocument(CDJ2Doc* doc)
    {
        Events.DocumentActivated(DocModel.Active = Docs.Doc(doc));
        Events.WindowActivated(Ui.ActiveFrame());
    }

    internal static void CloseDocument(CDJ2Doc* doc)
    {
        var d = Docs.Doc(doc);
        DocModel.Documents.Remove(d);
        if (DocModel.Active == d)
            DocModel.Active = DocModel.Documents.LastOrDefault();
        Events.DocumentClosed(d);
    }

    internal static void PrintDocument(CDJ2Doc* doc, string printerName, int copies) => PrintLayouts(doc, 0);

    internal static void PrintPreviewDocument(CDJ2Doc* doc) => PrintLayouts(doc, 1);

    /// <summary>
    /// The printer: walks the current drawing's layouts and, for each printable drawing shown, its shapes in order,
    /// telling the program (BeginPrint, ShapePrinting per shape, EndPrint); it prints nothing.
    /// </summary>
    static void PrintLayouts(CDJ2Doc* doc, int preview)
    {
        var d = Docs.Doc(doc);
        var drawing = d.Drawing(d.State.Props.Get("CurrentDrawing", -1));
        Notify.BeginPrint?.Invoke(doc, preview);
        foreach (var layout in drawing.Layouts)
        {
            var shown = d.Drawing(layout.DrawingId);
            if (shown == null || !shown.Props.Get("Printable", true))
                continue;
            foreach (var f in d.State.Features.Values.Where(f => !f.Deleted && f.DrawingId == shown.Id).OrderBy(f => f.Number).ToList())
                Notify.ShapePrinting?.Invoke(doc, layout.Id, f.RecordId, preview);
        }
        Notify.EndPrint?.Invoke(doc, preview);
    }
}
