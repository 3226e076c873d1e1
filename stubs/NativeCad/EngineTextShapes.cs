// Stand-in for the native CAD engine: text, balloon, lead and geometric tolerance shapes (Text2dFeature, Balloon2dFeature,
// Lead2dFeature, Tolerance2dFeature; a tolerance's dimension values are those of EngineDimensions). A feature's values are
// Props named after the property, as the kinds' settings name them; "Point" is a text's or tolerance's place (the lower left
// of its box), "Points" a balloon's or lead's points (the arrow at the first, the balloon or the text at the
// last), "TextPoint" a lead's free text place, "Cells" a tolerance's cell texts row by row.
using System;
using System.Collections.Generic;
using System.Linq;
using NativeCad;

/// <summary>
/// Keeps the values of text, geometric tolerance, balloon and lead features as named Props on the
/// FeatureModel that Shapes returns for a pointer, and derives shapes from them. TextShapes works
/// out a text's box size, the bounding points of each kind, a lead's text point, and a tolerance's
/// text, which is split into or joined from a fixed grid of 2 rows by 5 cells. The Module1, Native
/// and NativeMethods members read a Prop with a fallback value or write it through Shapes.Set, and
/// the RCAPI_ members pass their arguments to Module1. SetTextLayoutWidth and SetTextLayoutHeight
/// work back from a requested box size to a new WidthScale or FontHeight, and give 0 instead of
/// storing a value that is not positive.
/// </summary>
internal struct Text2dFeature { }
internal struct Tolerance2dFeature { }

namespace NativeCad
{
    internal static unsafe class TextShapes
    {
        /// <summary>A tolerance frame: rows and columns, written as DXF TOLERANCE text (cells split by "%%v", rows by "^J").</summary>
        public const int ToleranceRows = 2, ToleranceColumns = 5;
        public const string CellSeparator = "%%v", RowSeparator = "^J";

        public static string[] Lines(FeatureModel f) => f.Props.Get("Text", "").Replace("\r\n", "\n").Split('\n');

        /// <summary>
        /// The width and height of a text's box: a full-width character is FontHeight * WidthScale wide (a half-width one half
        /// of it), Spacing between characters, LineSpacing between lines; a vertical text's lines are columns.
        /// </summary>
        public static double[] TextSize(FeatureModel f)
        {
            var lines = Lines(f);
            double h = f.Props.Get("FontHeight", 3.5), ws = f.Props.Get("WidthScale", 1.0), sp = f.Props.Get("Spacing", 0.0), ls = f.Props.Get("LineSpacing", 0.0);
            int count = lines.Max(l => l.Length);
            if (f.Props.Get("TextOrient", (TextOrientType)0) == TextOrientType.Vertical)
                return new[] { lines.Length * h * ws + (lines.Length - 1) * ls, count * h + Math.Max(count - 1, 0) * sp };
            double chars = lines.Max(l => l.Sum(c => c < 0x100 ? 0.5 : 1.0));
            return new[] { chars * h * ws + Math.Max(count - 1, 0) * sp, lines.Length * h + (lines.Length - 1) * ls };
        }

        public static string[] Cells(FeatureModel f) => f.Props.Get("Cells", new string[ToleranceRows * ToleranceColumns]).Select(c => c ?? "").ToArray();

        /// <summary>The cells of a tolerance text, or null when it has more rows or columns than a frame.</summary>
        public static string[] ParseCells(string text)
        {
            var rows = text.Split(new[] { RowSeparator }, StringSplitOptions.None);
            if (rows.Length > ToleranceRows)
                return null;
            var cells = Enumerable.Repeat("", ToleranceRows * ToleranceColumns).ToArray();
            for (int r = 0; r < rows.Length; r++)
            {
                var columns = rows[r].Split(new[] { CellSeparator }, StringSplitOptions.None);
                if (columns.Length > ToleranceColumns)
                    return null;
                columns.CopyTo(cells, r * ToleranceColumns);
            }
            return cells;
        }

        public static string CellText(string[] cells)
        {
            var rows = Enumerable.Range(0, ToleranceRows)
                .Select(r => string.Join(CellSeparator, cells.Skip(r * ToleranceColumns).Take(ToleranceColumns).Reverse().SkipWhile(c => c == "").Reverse()))
                .Reverse().SkipWhile(r => r == "").Reverse();
            return string.Join(RowSeparator, rows);
        }

        /// <summary>A box (width, height, at "Point") turned by an angle in degrees: its corners.</summary>
        static IEnumerable<double[]> Corners(FeatureModel f, double w, double h, double angle)
        {
            var p = f.Props.Get("Point", new double[2]);
            double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
            return new[] { new[] { 0.0, 0.0 }, new[] { w, 0.0 }, new[] { w, h }, new[] { 0.0, h } }
                .Select(q => new[] { p[0] + q[0] * c - q[1] * s, p[1] + q[0] * s + q[1] * c });
        }

        /// <summary>
        /// The points that bound a text (its box), a tolerance (its frame: a column as wide as its longest cell plus one
        /// character, a row twice the font height), a balloon (its points and the circle of diameter Size at the last) and a
        /// lead (the rest: its points and its text point).
        /// </summary>
        public static IEnumerable<double[]> BoundPoints(FeatureModel f)
        {
            double h = f.Props.Get("FontHeight", 3.5);
            switch (f.Type)
            {
                case FeatureType.Text:
                    {
                        var size = TextSize(f);
                        return Corners(f, size[0], size[1], f.Props.Get("Angle", 0.0));
                    }
                case FeatureType.Tolerance:
                    {
                        var cells = Cells(f);
                        int rows = Enumerable.Range(0, ToleranceRows).Count(r => cells.Skip(r * ToleranceColumns).Take(ToleranceColumns).Any(c => c != ""));
                        double width = Enumerable.Range(0, ToleranceColumns).Select(c => Enumerable.Range(0, ToleranceRows).Max(r => cells[r * ToleranceColumns + c].Length))
                            .Where(n => n > 0).Sum(n => (n + 1) * h * f.Props.Get("WidthScale", 1.0));
                        return Corners(f, width, Math.Max(rows, 1) * 2 * h, 0);
                    }
                case FeatureType.Balloon:
                    {
                        var points = Shapes.OwnPoints(f).ToList();
                        double r = f.Props.Get("Size", 5.0) / 2;
                        if (points.Count > 0)
                        {
                            var c = points[points.Count - 1];
                            points.Add(new[] { c[0] - r, c[1] - r });
                            points.Add(new[] { c[0] + r, c[1] + r });
                        }
                        return points;
                    }
            }
            return Shapes.OwnPoints(f).Concat(new[] { LeadTextPoint(f) }).ToList();
        }

        /// <summary>A lead's text point: the free one, or the last point moved TextLastpointDistance along the last segment.</summary>
        public static double[] LeadTextPoint(FeatureModel f)
        {
            if (f.Props.Get("TextPositionFree", 0) != 0)
                return f.Props.Get("TextPoint", new double[2]);
            var p = f.Props.Get("Points", new double[0]);
            if (p.Length < 4)
                return new double[2];
            int n = p.Length;
            double dx = p[n - 2] - p[n - 4], dy = p[n - 1] - p[n - 3], len = Math.Sqrt(dx * dx + dy * dy), d = f.Props.Get("TextLastpointDistance", 1.0);
            return len == 0 ? new[] { p[n - 2], p[n - 1] } : new[] { p[n - 2] + dx / len * d, p[n - 1] + dy / len * d };
        }
    }
}

internal static unsafe partial class Module1
{
    internal static NativePoint2d* amud(Text2dFeature* text) => Shapes.Point(Shapes.Feature(text));
    internal static double aqjj(Text2dFeature* text) => TextShapes.TextSize(Shapes.Feature(text))[0];
    internal static double aqjk(Text2dFeature* text) => TextShapes.TextSize(Shapes.Feature(text))[1];
    internal static NativePoint2d* aork(Lead2dFeature* lead) => Handles.Of<NativePoint2d>(TextShapes.LeadTextPoint(Shapes.Feature(lead)));
    internal static NativePoint2d* apom(Tolerance2dFeature* tolerance) => Shapes.Point(Shapes.Feature(tolerance));

    /// <summary>The character spacing of a dimension (a tolerance's; apxx is its slant).</summary>
    internal static double apxr(Dimension2dFeatureBase* dimension) => Dimensions.Get<double>(dimension, "Spacing");
    internal static int aqjo(Text2dFeature* text) => Shapes.Get(text, "Bold", 0);
    internal static double aqjp(Text2dFeature* text) => Shapes.Get(text, "Slant", 0.0);
    internal static TextOrientType aoft(Text2dFeature* text) => Shapes.Get(text, "TextOrient", (TextOrientType)0);
    internal static double apno(Text2dFeature* text) => Shapes.Get(text, "FontHeight", 3.5);
    internal static ObleTia.WelnoRex.Alignment aofs(Text2dFeature* text) => Shapes.Get(text, "Alignment", default(ObleTia.WelnoRex.Alignment));
    internal static double aqjq(Text2dFeature* text) => Shapes.Get(text, "WidthScale", 1.0);
    internal static double aqjl(Text2dFeature* text) => Shapes.Get(text, "Spacing", 0.0);
    internal static double aqjm(Text2dFeature* text) => Shapes.Get(text, "LineSpacing", 0.0);
    internal static int aqjs(Text2dFeature* text) => Shapes.Get(text, "Outline", 0);
    internal static int aqju(Text2dFeature* text) => Shapes.Get(text, "VerticalReverse", 0);
    internal static int aqjw(Text2dFeature* text) => Shapes.Get(text, "HorizontalReverse", 0);
    internal static double apnm(Text2dFeature* text) => Shapes.Get(text, "Angle", 0.0);
    internal static int aqjy(Text2dFeature* text) => Shapes.Get(text, "Underline", 0);
    internal static int aqka(Text2dFeature* text) => Shapes.Get(text, "Overline", 0);
    internal static int aqkc(Text2dFeature* text) => Shapes.Get(text, "Strikeout", 0);

    internal static int aore(Lead2dFeature* lead) => Shapes.Get(lead, "TextPositionFree", 0);
    internal static ObleTia.WelnoRex.ArrowType aqfx(Lead2dFeature* lead) => Shapes.Get(lead, "ArrowType", default(ObleTia.WelnoRex.ArrowType));
    internal static double aqfy(Lead2dFeature* lead) => Shapes.Get(lead, "ArrowSize", 3.0);
    internal static int aqfz(Lead2dFeature* lead) => Shapes.Get(lead, "UseTextColor", 0);
    internal static int aqgr(Lead2dFeature* lead) => Shapes.Get(lead, "Bold", 0);
    internal static double aqgi(Lead2dFeature* lead) => Shapes.Get(lead, "Slant", 0.0);
    internal static double aqgn(Lead2dFeature* lead) => Shapes.Get(lead, "FontHeight", 3.5);
    internal static double aqgp(Lead2dFeature* lead) => Shapes.Get(lead, "WidthScale", 1.0);
    internal static ObleTia.WelnoRex.LeadTextVerticalPosition aqga(Lead2dFeature* lead) => Shapes.Get(lead, "TextVerticalPosition", default(ObleTia.WelnoRex.LeadTextVerticalPosition));
    internal static double aqgb(Lead2dFeature* lead) => Shapes.Get(lead, "TextVerticalDistance", 1.0);
    internal static double aqgc(Lead2dFeature* lead) => Shapes.Get(lead, "TextLastpointDistance", 1.0);
    internal static ObleTia.WelnoRex.LeadTextAngleType aqgd(Lead2dFeature* lead) => Shapes.Get(lead, "TextAngleType", default(ObleTia.WelnoRex.LeadTextAngleType));
    internal static double aqge(Lead2dFeature* lead) => Shapes.Get(lead, "TextAngle", 0.0);
    internal static int aqgf(Lead2dFeature* lead) => Shapes.Get(lead, "TextUnderline", 0);
    internal static double aqgg(Lead2dFeature* lead) => Shapes.Get(lead, "TextUnderlineExtension", 0.0);
    internal static int aqgv(Lead2dFeature* lead) => Shapes.Get(lead, "TextColorNumber", 1);
}

internal static unsafe partial class Native
{
    /// <summary>Sets the width of a text's box by its WidthScale; 0 when the text is empty or the width too small.</summary>
    internal static int SetTextLayoutWidth(Text2dFeature* text, double width)
    {
        var f = Shapes.Feature(text);
        var lines = TextShapes.Lines(f);
        double h = f.Props.Get("FontHeight", 3.5), sp = f.Props.Get("Spacing", 0.0), ls = f.Props.Get("LineSpacing", 0.0);
        int count = lines.Max(l => l.Length);
        double scale = f.Props.Get("TextOrient", (TextOrientType)0) == TextOrientType.Vertical
            ? (width - (lines.Length - 1) * ls) / (lines.Length * h)
            : (width - Math.Max(count - 1, 0) * sp) / (lines.Max(l => l.Sum(c => c < 0x100 ? 0.5 : 1.0)) * h);
        return count == 0 || !(scale > 0) || double.IsInfinity(scale) ? 0 : Shapes.Set(text, "WidthScale", scale);
    }

    /// <summary>Sets the height of a text's box by its FontHeight, keeping its width; 0 when the height is too small.</summary>
    internal static int SetTextLayoutHeight(Text2dFeature* text, double height)
    {
        var f = Shapes.Feature(text);
        var lines = TextShapes.Lines(f);
        double h = f.Props.Get("FontHeight", 3.5);
        int count = lines.Max(l => l.Length);
        double fontHeight = f.Props.Get("TextOrient", (TextOrientType)0) == TextOrientType.Vertical
            ? (height - Math.Max(count - 1, 0) * f.Props.Get("Spacing", 0.0)) / Math.Max(count, 1)
            : (height - (lines.Length - 1) * f.Props.Get("LineSpacing", 0.0)) / lines.Length;
        if (!(fontHeight > 0))
            return 0;
        f.Doc?.Changing();
        f.Props.Set("WidthScale", f.Props.Get("WidthScale", 1.0) * h / fontHeight);
        f.Props.Set("FontHeight", fontHeight);
        return 1;
    }

    /// <summary>Sets a lead's text point, which makes the text position free.</summary>
    internal static int SetLeadTextPoint(Lead2dFeature* lead, double x, double y)
    {
        var f = Shapes.Feature(lead);
        f.Doc?.Changing();
        f.Props.Set("TextPoint", new[] { x, y });
        f.Props.Set("TextPositionFree", 1);
        return 1;
    }

    internal static int SetTolerancePoint(Tolerance2dFeature* tolerance, double x, double y) => Shapes.Set(tolerance, "Point", new[] { x, y });
    internal static string GetToleranceText(Tolerance2dFeature* tolerance) => TextShapes.CellText(TextShapes.Cells(Shapes.Feature(tolerance)));

    /// <summary>Sets a tolerance's cells from its text; 0 when the text has more rows or columns than the frame.</summary>
    internal static int SetToleranceText(Tolerance2dFeature* tolerance, string text)
    {
        var cells = TextShapes.ParseCells(text);
        return cells == null ? 0 : Shapes.Set(tolerance, "Cells", cells);
    }

    internal static int GetToleranceMaxRowCount(Tolerance2dFeature* tolerance) => TextShapes.ToleranceRows;
    internal static int GetToleranceMaxColumnCount(Tolerance2dFeature* tolerance) => TextShapes.ToleranceColumns;
    internal static string GetToleranceCellText(Tolerance2dFeature* tolerance, int row, int column) => TextShapes.Cells(Shapes.Feature(tolerance))[row * TextShapes.ToleranceColumns + column];

    internal static int SetToleranceCellText(Tolerance2dFeature* tolerance, int row, int column, string text)
    {
        if (text.Contains(TextShapes.CellSeparator) || text.Contains(TextShapes.RowSeparator))
            return 0;
        var cells = TextShapes.Cells(Shapes.Feature(tolerance));
        cells[row * TextShapes.ToleranceColumns + column] = text;
        return Shapes.Set(tolerance, "Cells", cells);
    }

    internal static string GetTextString(Text2dFeature* text) => Shapes.Get(text, "Text", "");
    internal static string GetTextFontName(Text2dFeature* text) => Shapes.Get(text, "FontName", SettingValues.DefaultFontName);
    internal static int SetTextPoint(Text2dFeature* text, double x, double y) => Shapes.Set(text, "Point", new[] { x, y });
    internal static int SetTextBold(Text2dFeature* text, int value) => Shapes.Set(text, "Bold", value);
    internal static int SetTextSlant(Text2dFeature* text, double value) => Shapes.Set(text, "Slant", value);
    internal static int SetTextOrient(Text2dFeature* text, TextOrientType value) => Shapes.Set(text, "TextOrient", value);
    internal static int SetTextFontHeight(Text2dFeature* text, double value) => Shapes.Set(text, "FontHeight", value);
    internal static int SetTextAlignment(Text2dFeature* text, ObleTia.WelnoRex.Alignment value) => Shapes.Set(text, "Alignment", value);
    internal static int SetTextWidthScale(Text2dFeature* text, double value) => Shapes.Set(text, "WidthScale", value);
    internal static int SetTextSpacing(Text2dFeature* text, double value) => Shapes.Set(text, "Spacing", value);
    internal static int SetTextLineSpacing(Text2dFeature* text, double value) => Shapes.Set(text, "LineSpacing", value);
    internal static int SetTextOutline(Text2dFeature* text, int value) => Shapes.Set(text, "Outline", value);
    internal static int SetTextVerticalReverse(Text2dFeature* text, int value) => Shapes.Set(text, "VerticalReverse", value);
    internal static int SetTextHorizontalReverse(Text2dFeature* text, int value) => Shapes.Set(text, "HorizontalReverse", value);
    internal static int SetTextAngle(Text2dFeature* text, double value) => Shapes.Set(text, "Angle", value);
    internal static int SetTextUnderline(Text2dFeature* text, int value) => Shapes.Set(text, "Underline", value);
    internal static int SetTextOverline(Text2dFeature* text, int value) => Shapes.Set(text, "Overline", value);
    internal static int SetTextStrikeout(Text2dFeature* text, int value) => Shapes.Set(text, "Strikeout", value);
    internal static int SetTextString(Text2dFeature* text, string value) => Shapes.Set(text, "Text", value);
    internal static int SetTextFontName(Text2dFeature* text, string value) => Shapes.Set(text, "FontName", value);

    internal static double GetLeadSpacing(Lead2dFeature* lead) => Shapes.Get(lead, "Spacing", 0.0);
    internal static string GetLeadText(Lead2dFeature* lead) => Shapes.Get(lead, "Text", "");
    internal static string GetLeadFontName(Lead2dFeature* lead) => Shapes.Get(lead, "FontName", SettingValues.DefaultFontName);
    internal static double[] GetLeadPoints(Lead2dFeature* lead) => Shapes.Get(lead, "Points", new double[0]);
    internal static int SetLeadTextPositionFree(Lead2dFeature* lead, int value) => Shapes.Set(lead, "TextPositionFree", value);
    internal static int SetLeadArrowType(Lead2dFeature* lead, ObleTia.WelnoRex.ArrowType value) => Shapes.Set(lead, "ArrowType", value);
    internal static int SetLeadArrowSize(Lead2dFeature* lead, double value) => Shapes.Set(lead, "ArrowSize", value);
    internal static int SetLeadUseTextColor(Lead2dFeature* lead, int value) => Shapes.Set(lead, "UseTextColor", value);
    internal static int SetLeadBold(Lead2dFeature* lead, int value) => Shapes.Set(lead, "Bold", value);
    internal static int SetLeadSlant(Lead2dFeature* lead, double value) => Shapes.Set(lead, "Slant", value);
    internal static int SetLeadFontHeight(Lead2dFeature* lead, double value) => Shapes.Set(lead, "FontHeight", value);
    internal static int SetLeadWidthScale(Lead2dFeature* lead, double value) => Shapes.Set(lead, "WidthScale", value);
    internal static int SetLeadSpacing(Lead2dFeature* lead, double value) => Shapes.Set(lead, "Spacing", value);
    internal static int SetLeadTextVerticalPosition(Lead2dFeature* lead, ObleTia.WelnoRex.LeadTextVerticalPosition value) => Shapes.Set(lead, "TextVerticalPosition", value);
    internal static int SetLeadTextVerticalDistance(Lead2dFeature* lead, double value) => Shapes.Set(lead, "TextVerticalDistance", value);
    internal static int SetLeadTextLastpointDistance(Lead2dFeature* lead, double value) => Shapes.Set(lead, "TextLastpointDistance", value);
    internal static int SetLeadTextAngleType(Lead2dFeature* lead, ObleTia.WelnoRex.LeadTextAngleType value) => Shapes.Set(lead, "TextAngleType", value);
    internal static int SetLeadTextAngle(Lead2dFeature* lead, double value) => Shapes.Set(lead, "TextAngle", value);
    internal static int SetLeadTextUnderline(Lead2dFeature* lead, int value) => Shapes.Set(lead, "TextUnderline", value);
    internal static int SetLeadTextUnderlineExtension(Lead2dFeature* lead, double value) => Shapes.Set(lead, "TextUnderlineExtension", value);
    internal static int SetLeadTextColorNumber(Lead2dFeature* lead, int number) => Shapes.SetNumber(lead, "TextColorNumber", s => s.Colors, number);
    internal static int SetLeadText(Lead2dFeature* lead, string value) => Shapes.Set(lead, "Text", value);
    internal static int SetLeadFontName(Lead2dFeature* lead, string value) => Shapes.Set(lead, "FontName", value);
    internal static int SetLeadPoints(Lead2dFeature* lead, double[] points) => Shapes.Set(lead, "Points", points);
}

namespace VallaTra
{
    internal static unsafe partial class NativeMethods
    {
        internal static int RCAPI_GetFeatureNumber(Feature2dBase* feature) => Module1.alpv(feature);
        internal static FeatureType RCAPI_GetFeatureType(Feature2dBase* feature) => Module1.alem(feature);
        internal static int RCAPI_GetFeatureLayerID(Feature2dBase* feature) => Module1.altm(feature);
        internal static int RCAPI_GetFeatureIsInGroup(Feature2dBase* feature) => Module1.amgi(feature);
        internal static DrawGroup2dFeature* RCAPI_GetDrawGroupBelongToFeature(Feature2dBase* feature, Draw2dDocument* doc) => Module1.apgh(feature, doc);
        internal static long RCAPI_GetDrawGroupID(DrawGroup2dFeature* group) => Module1.alen((Feature2dBase*)group);
        internal static DrawingFeatureBase* RCAPI_FindDrawingBelongToShapeByRecordID(Draw2dDocument* doc, long recordId) => Module1.alhq(doc, recordId);
        internal static int RCAPI_GetDrawingID(DrawingFeatureBase* drawing) => Module1.alxs(drawing);
        internal static long RCAPI_CopyShape(Draw2dDocument* doc, long recordId, long flags, int update) => Module1.apax(doc, recordId, flags, update);
        internal static int RCAPI_DeleteShape(Draw2dDocument* doc, long recordId, int update) => Module1.alov(doc, recordId, update);
        internal static Feature2dBase* RCAPI_GetShapeFromIDC(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
        internal static Feature2dBase* RCAPI_GetRegionShape(Region2dFeature* region, int index) => Module1.amhv(region, index);
        internal static Feature2dBase* RCAPI_GetDrawingFeature(DrawComponent2dFeatureDefine* master, long recordId) => Module1.apfr((DrawingFeatureBase*)master, recordId);
        internal static Region2dFeature* RCAPI_GetHatchOuterRegion(Hatch2dFeature* hatch) => Module1.amjs(hatch);
        internal static int RCAPI_GetHatchInnerRegionCount(Hatch2dFeature* hatch) => Module1.amjt(hatch);
        internal static Region2dFeature* RCAPI_GetHatchInnerRegion(Hatch2dFeature* hatch, int index) => Module1.amju(hatch, index);
        internal static Region2dFeature* RCAPI_GetLayoutBodyRegion(PartDrawingLayout* layout) => Module1.apfq(layout);
        internal static LayerFeatureTable* RCAPI_GetDocumentLayerTable(Draw2dDocument* doc) => Module1.alwi(doc);
        internal static LayerFeature* RCAPI_GetLayerTableItem(LayerFeatureTable* table, int layerId) => Module1.aopg(table, layerId);
        internal static int RCAPI_GetLayerReadonly(LayerFeature* layer) => Module1.aoda(layer);

        internal static ObleTia.WelnoRex.BalloonType GetBalloonType(Balloon2dFeature* balloon) => Shapes.Get(balloon, "BalloonType", default(ObleTia.WelnoRex.BalloonType));
        internal static double GetBalloonSize(Balloon2dFeature* balloon) => Shapes.Get(balloon, "Size", 5.0);
        internal static ObleTia.WelnoRex.ArrowType GetBalloonArrowType(Balloon2dFeature* balloon) => Shapes.Get(balloon, "ArrowType", default(ObleTia.WelnoRex.ArrowType));
        internal static double GetBalloonArrowSize(Balloon2dFeature* balloon) => Shapes.Get(balloon, "ArrowSize", 3.0);
        internal static int GetBalloonUseTextColor(Balloon2dFeature* balloon) => Shapes.Get(balloon, "UseTextColor", 0);
        internal static int GetBalloonBold(Balloon2dFeature* balloon) => Shapes.Get(balloon, "Bold", 0);
        internal static double GetBalloonSlant(Balloon2dFeature* balloon) => Shapes.Get(balloon, "Slant", 0.0);
        internal static int GetBalloonUseLeadColor(Balloon2dFeature* balloon) => Shapes.Get(balloon, "UseLeadColor", 0);
        internal static int GetBalloonUseLeadLinetype(Balloon2dFeature* balloon) => Shapes.Get(balloon, "UseLeadLinetype", 0);
        internal static int GetBalloonUseLeadLinewidth(Balloon2dFeature* balloon) => Shapes.Get(balloon, "UseLeadLinewidth", 0);
        internal static int GetBalloonTextColorNumber(Balloon2dFeature* balloon) => Shapes.Get(balloon, "TextColorNumber", 1);
        internal static int GetBalloonLeadColorNumber(Balloon2dFeature* balloon) => Shapes.Get(balloon, "LeadColorNumber", 1);
        internal static int GetBalloonLeadLinetypeNumber(Balloon2dFeature* balloon) => Shapes.Get(balloon, "LeadLinetypeNumber", 1);
        internal static int GetBalloonLeadLinewidthNumber(Balloon2dFeature* balloon) => Shapes.Get(balloon, "LeadLinewidthNumber", 1);
        internal static string GetBalloonText(Balloon2dFeature* balloon) => Shapes.Get(balloon, "Text", "");
        internal static string GetBalloonFontName(Balloon2dFeature* balloon) => Shapes.Get(balloon, "FontName", SettingValues.DefaultFontName);
        internal static double[] GetBalloonPoints(Balloon2dFeature* balloon) => Shapes.Get(balloon, "Points", new double[0]);
        internal static int SetBalloonType(Balloon2dFeature* balloon, ObleTia.WelnoRex.BalloonType value) => Shapes.Set(balloon, "BalloonType", value);
        internal static int SetBalloonSize(Balloon2dFeature* balloon, double value) => Shapes.Set(balloon, "Size", value);
        internal static int SetBalloonArrowType(Balloon2dFeature* balloon, ObleTia.WelnoRex.ArrowType value) => Shapes.Set(balloon, "ArrowType", value);
        internal static int SetBalloonArrowSize(Balloon2dFeature* balloon, double value) => Shapes.Set(balloon, "ArrowSize", value);
        internal static int SetBalloonUseTextColor(Balloon2dFeature* balloon, int value) => Shapes.Set(balloon, "UseTextColor", value);
        internal static int SetBalloonBold(Balloon2dFeature* balloon, int value) => Shapes.Set(balloon, "Bold", value);
        internal static int SetBalloonSlant(Balloon2dFeature* balloon, double value) => Shapes.Set(balloon, "Slant", value);
        internal static int SetBalloonUseLeadColor(Balloon2dFeature* balloon, int value) => Shapes.Set(balloon, "UseLeadColor", value);
        internal static int SetBalloonUseLeadLinetype(Balloon2dFeature* balloon, int value) => Shapes.Set(balloon, "UseLeadLinetype", value);
        internal static int SetBalloonUseLeadLinewidth(Balloon2dFeature* balloon, int value) => Shapes.Set(balloon, "UseLeadLinewidth", value);
        internal static int SetBalloonTextColorNumber(Balloon2dFeature* balloon, int number) => Shapes.SetNumber(balloon, "TextColorNumber", s => s.Colors, number);
        internal static int SetBalloonLeadColorNumber(Balloon2dFeature* balloon, int number) => Shapes.SetNumber(balloon, "LeadColorNumber", s => s.Colors, number);
        internal static int SetBalloonLeadLinetypeNumber(Balloon2dFeature* balloon, int number) => Shapes.SetNumber(balloon, "LeadLinetypeNumber", s => s.Linetypes, number);
        internal static int SetBalloonLeadLinewidthNumber(Balloon2dFeature* balloon, int number) => Shapes.SetNumber(balloon, "LeadLinewidthNumber", s => s.Linewidths, number);
        internal static int SetBalloonText(Balloon2dFeature* balloon, string value) => Shapes.Set(balloon, "Text", value);
        internal static int SetBalloonFontName(Balloon2dFeature* balloon, string value) => Shapes.Set(balloon, "FontName", value);
        internal static int SetBalloonPoints(Balloon2dFeature* balloon, double[] points) => Shapes.Set(balloon, "Points", points);
    }
}
