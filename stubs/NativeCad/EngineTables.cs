// Stand-in for the native CAD engine: Tables (the layer tree, the colour, linetype and linewidth tables, master draw
// components and custom hatches). The root layer has id -1 and the empty layer 0; the colour, linetype and linewidth
// tables start with the layer entry (number 0), which has no entry of its own.
using System.Collections.Generic;
using System.Linq;
using NativeCad;

namespace NativeCad
{
    internal static unsafe class Tables
    {
        /// <summary>
        /// The tables of a new document: the root layer (-1) with two layers, the first current; colours 1 to 256 (1 to 16
        /// fixed); linetypes 1 to 20 (1 to 15 fixed, 16 to 20 solid user linetypes); linewidths 1 to 15 (1 to 9 fixed).
        /// </summary>
        public static void Create(DocModel doc)
        {
            var s = doc.State;
            s.Layers.Add(new LayerModel { Doc = doc, Id = -1 });
            s.Layers.Add(new LayerModel { Doc = doc, Id = doc.NewId(), ParentId = -1 });
            s.Layers.Add(new LayerModel { Doc = doc, Id = doc.NewId(), ParentId = -1 });
            for (int i = 0; i < s.Layers.Count; i++)
            {
                s.Layers[i].Props.Set("Name", i == 0 ? "Root" : "Layer" + i);
                s.Layers[i].Props.Set("Color", 1);
                s.Layers[i].Props.Set("Linetype", 1);
                s.Layers[i].Props.Set("Linewidth", 1);
                s.Layers[i].Props.Set("Printable", true);
            }
            s.Props.Set("CurrentLayer", s.Layers[1].Id);

            // COLORREF (red in the low byte).
            int[] system = { 0x000000, 0x0000FF, 0x00FF00, 0xFF0000, 0x00FFFF, 0xFF00FF, 0xFFFF00, 0x808080,
                0xC0C0C0, 0x000080, 0x008000, 0x800000, 0x008080, 0x800080, 0x808000, 0xFFFFFF };
            for (int n = 1; n <= 256; n++)
            {
                int rgb = n <= 16 ? system[n - 1] : (n - 17) % 6 * 51 | (n - 17) / 6 % 8 * 36 << 8 | (n - 17) / 48 * 63 << 16;
                var color = new ItemModel { Doc = doc, Number = n, System = n <= 16 };
                color.Props.Set("R", (byte)rgb);
                color.Props.Set("G", (byte)(rgb >> 8));
                color.Props.Set("B", (byte)(rgb >> 16));
                s.Colors.Add(color);
            }

            // 2 to 13: dashed, dotted, dash-dot and dash-dot-dot lines, each as is, small and large.
            string[] names = { "Solid", "Dashed", "Dotted", "DashDot", "DashDotDot", "Center", "Phantom" };
            double[][] pitches = { new double[0], new[] { 6.0, 2.0 }, new[] { 0.5, 1.0 }, new[] { 6.0, 1.5, 0.5, 1.5 },
                new[] { 6.0, 1.5, 0.5, 1.5, 0.5, 1.5 }, new[] { 12.0, 2.0, 2.0, 2.0 }, new[] { 12.0, 2.0, 2.0, 2.0, 2.0, 2.0 } };
            string[] sizes = { "", " (small)", " (large)" };
            double[] scales = { 1.0, 0.5, 2.0 };
            for (int n = 1; n <= 20; n++)
            {
                int kind = n == 1 || n > 15 ? 0 : n <= 13 ? (n - 2) / 3 + 1 : n - 9, size = n >= 2 && n <= 13 ? (n - 2) % 3 : 0;
                var linetype = new ItemModel { Doc = doc, Number = n, System = n <= 15 };
                linetype.Props.Set("Name", n > 15 ? "User" + (n - 15) : names[kind] + sizes[size]);
                linetype.Props.Set("Pitches", pitches[kind].Select(p => p * scales[size]).ToArray());
                s.Linetypes.Add(linetype);
            }

            double[] widths = { 0.13, 0.18, 0.25, 0.35, 0.5, 0.7, 1.0, 1.4, 2.0, 0.1, 0.3, 0.4, 0.6, 0.8, 1.2 };
            for (int n = 1; n <= 15; n++)
            {
                var linewidth = new ItemModel { Doc = doc, Number = n, System = n <= 9 };
                linewidth.Props.Set("Width", widths[n - 1]);
                s.Linewidths.Add(linewidth);
            }
        }

        public static LayerModel Layer(void* p) => Handles.Get<LayerModel>(p);

        public static ItemModel Item(void* p) => Handles.Get<ItemModel>(p);

        public static ItemModel Find(List<ItemModel> items, int number) => items.FirstOrDefault(i => i.Number == number);

        /// <summary>Whether a layer is a group layer (the root): it holds layers, not shapes.</summary>
        public static bool IsGroup(LayerModel layer) => layer.Id == -1;

        public static List<LayerModel> Children(DocModel doc, int layerId)
        {
            return doc.State.Layers.Where(l => l.ParentId == layerId && l.Id != layerId).ToList();
        }

        /// <summary>A layer and the layers under it, parents first.</summary>
        public static IEnumerable<LayerModel> Tree(DocModel doc, LayerModel layer)
        {
            yield return layer;
            foreach (var child in Children(doc, layer.Id))
                foreach (var l in Tree(doc, child))
                    yield return l;
        }

        /// <summary>A layer and the layers above it.</summary>
        public static IEnumerable<LayerModel> Path(LayerModel layer)
        {
            for (var l = layer; l != null; l = l.ParentId == l.Id ? null : l.Doc.Layer(l.ParentId))
                yield return l;
        }

        public static IEnumerable<FeatureModel> Features(DocModel doc)
        {
            var stack = new Stack<FeatureModel>(doc.State.Features.Values.Where(f => !f.Deleted));
            while (stack.Count > 0)
            {
                var f = stack.Pop();
                yield return f;
                foreach (var c in f.Children)
                    stack.Push(c);
            }
        }

        public static int SetLayer(Draw2dDocument* doc, int layerId, string key, object value)
        {
            var d = Docs.Doc(doc);
            var layer = d.Layer(layerId);
            if (layer == null)
                return 0;
            d.Changing();
            layer.Props.Set(key, value);
            Events.LayerChanged(d, layerId);
            return 1;
        }

        /// <summary>Gives a layer a colour, linetype or linewidth of the document's table; a group layer has none.</summary>
        public static int SetLayerItem(Draw2dDocument* doc, int layerId, string key, List<ItemModel> items, int number)
        {
            var layer = Docs.Doc(doc).Layer(layerId);
            if (layer == null || IsGroup(layer) || Find(items, number) == null)
                return 0;
            return SetLayer(doc, layerId, key, number);
        }

        /// <summary>Stores a value of a table entry; a system entry keeps its own.</summary>
        public static int SetItem(Draw2dDocument* doc, List<ItemModel> items, int number, string key, object value)
        {
            var item = Find(items, number);
            if (item == null || item.System)
                return 0;
            Docs.Doc(doc).Changing();
            item.Props.Set(key, value);
            return 1;
        }

        /// <summary>Renames a master draw component or custom hatch; names are unique in their table.</summary>
        public static int SetName(Draw2dDocument* doc, List<ItemModel> items, int id, string name)
        {
            var item = Find(items, id);
            if (item == null || string.IsNullOrEmpty(name) || items.Any(i => i != item && i.Props.Get<string>("Name") == name))
                return 0;
            Docs.Doc(doc).Changing();
            item.Props.Set("Name", name);
            return 1;
        }

        public static int IndexOf(List<ItemModel> items, int number) => items.FindIndex(i => i.Number == number);

        /// <summary>The record ids of a drawing's shapes, in order.</summary>
        public static List<long> Positions(DrawingFeatureBase* drawing)
        {
            var d = Handles.Get<DrawingModel>(drawing);
            return d.Doc.State.Features.Values.Where(f => !f.Deleted && f.DrawingId == d.Id).Select(f => f.RecordId).OrderBy(r => r).ToList();
        }
    }
}

namespace VallaTra
{
    internal static unsafe partial class Api
    {
        /// <summary>The id of a master draw component's drawing.</summary>
        internal static int alpi(DrawComponent2dFeatureDefine* master) => Handles.Get<DrawingModel>(master).Id;

        internal static DrawComponent2dFeatureDefineTable* alpj(Draw2dDocument* doc) => Handles.Of<DrawComponent2dFeatureDefineTable>(Docs.Doc(doc));

        /// <summary>A master draw component: its drawing (of type PartMasterDrawing), which shares its id.</summary>
        internal static DrawComponent2dFeatureDefine* alpt(DrawComponent2dFeatureDefineTable* table, int id)
        {
            var doc = Docs.Doc(table);
            return Tables.Find(doc.State.Masters, id) == null ? null : Handles.Of<DrawComponent2dFeatureDefine>(doc.Drawing(id));
        }

        internal static int alxs(DrawingFeatureBase* drawing) => Module1.alxs(drawing);

        /// <summary>Begins editing a master draw component.</summary>
        internal static DrawComponent2dFeatureDefine* amnj(Draw2dDocument* doc, int id, int activate, int update)
        {
            var d = Docs.Doc(doc);
            var master = Tables.Find(d.State.Masters, id);
            if (master == null)
                return null;
            if (!master.Props.Get("Editing", false))
            {
                d.Changing();
                master.Props.Set("Editing", true);
            }
            return alpt(alpj(doc), id);
        }

        /// <summary>Ends editing a master draw component.</summary>
        internal static void ansb(Draw2dDocument* doc, int id)
        {
            var d = Docs.Doc(doc);
            var master = Tables.Find(d.State.Masters, id);
            if (master == null || !master.Props.Get("Editing", false))
                return;
            d.Changing();
            master.Props.Set("Editing", false);
        }

        internal static int anvt(DrawComponent2dFeatureDefine* master)
        {
            var drawing = Handles.Get<DrawingModel>(master);
            return Tables.Find(drawing.Doc.State.Masters, drawing.Id).Props.Get("AttributePrompt", false) ? 1 : 0;
        }

        internal static int anwk(DrawComponent2dFeatureDefineTable* table) => Docs.Doc(table).State.Masters.Count;

        internal static int anwq(Draw2dDocument* doc, int id, int drawingId, int attributePrompt)
        {
            var d = Docs.Doc(doc);
            var master = Tables.Find(d.State.Masters, id);
            if (master == null || drawingId != id)
                return 0;
            d.Changing();
            master.Props.Set("AttributePrompt", attributePrompt != 0);
            return 1;
        }

        /// <summary>Deletes a master draw component that no shape uses, with its drawing and shapes.</summary>
        internal static int anwr(Draw2dDocument* doc, int id)
        {
            var d = Docs.Doc(doc);
            if (Tables.Find(d.State.Masters, id) == null || anwt(doc, id) != 0)
                return 0;
            Events.MasterDrawComponentDeleting(d, id);
            d.Changing();
            d.State.Masters.RemoveAll(m => m.Number == id);
            d.State.Drawings.RemoveAll(g => g.Id == id);
            foreach (var f in d.State.Features.Values.Where(f => f.DrawingId == id).ToList())
                d.State.Features.Remove(f.RecordId);
            return 1;
        }

        /// <summary>Whether a master draw component is being edited.</summary>
        internal static int anws(Draw2dDocument* doc, int id) => Tables.Find(Docs.Doc(doc).State.Masters, id)?.Props.Get("Editing", false) == true ? 1 : 0;

        /// <summary>Whether a draw component shape uses a master draw component.</summary>
        internal static int anwt(Draw2dDocument* doc, int id)
        {
            return Tables.Features(Docs.Doc(doc)).Any(f => f.Props.Get("Master", 0) == id) ? 1 : 0;
        }

        internal static int apkb(DrawComponent2dFeatureDefineTable* table, int index) => Docs.Doc(table).State.Masters[index].Number;

        internal static int aqhq(DrawComponent2dFeatureDefineTable* table, int id) => Tables.Find(Docs.Doc(table).State.Masters, id) != null ? 1 : 0;

        internal static int aqhr(DrawComponent2dFeatureDefineTable* table, int id) => Tables.IndexOf(Docs.Doc(table).State.Masters, id);
    }
}

internal static unsafe partial class Module1
{
    /// <summary>The id of the current layer.</summary>
    internal static int aljp(Draw2dDocument* doc) => Docs.Doc(doc).State.Props.Get("CurrentLayer", 0);

    /// <summary>Makes a layer the current one; a group layer cannot be.</summary>
    internal static int alyw(Draw2dDocument* doc, int layerId, int update)
    {
        var d = Docs.Doc(doc);
        var layer = d.Layer(layerId);
        if (layer == null || Tables.IsGroup(layer))
            return 0;
        d.Changing();
        d.State.Props.Set("CurrentLayer", layerId);
        Events.CurrentLayerChanged(d, layerId);
        return 1;
    }

    /// <summary>The number of shapes in a drawing.</summary>
    internal static int anrt(DrawingFeatureBase* drawing) => Tables.Positions(drawing).Count;

    internal static int aocz(LayerFeature* layer) => Tables.Layer(layer).Id;

    internal static LineTypeFeatureTable* aodh(Draw2dDocument* doc) => Handles.Of<LineTypeFeatureTable>(Docs.Doc(doc));

    internal static LineWidthFeatureTable* aodp(Draw2dDocument* doc) => Handles.Of<LineWidthFeatureTable>(Docs.Doc(doc));

    internal static double aodq(LineWidthFeatureTable* table, short number) => Tables.Find(Docs.Doc(table).State.Linewidths, number)?.Props.Get("Width", 0.0) ?? 0.0;

    internal static HatchPatternTable* aojr(Draw2dDocument* doc) => Handles.Of<HatchPatternTable>(Docs.Doc(doc));

    internal static int aojv(HatchPatternTable* table) => Docs.Doc(table).State.CustomHatches.Count;

    internal static HatchPatternBase* aoka(HatchPatternTable* table, int index) => Handles.Of<HatchPatternBase>(Docs.Doc(table).State.CustomHatches[index]);

    internal static int aokl(HatchPatternBase* hatch) => Tables.Item(hatch).Number;

    /// <summary>Whether a shape or a hatch setting uses a custom hatch.</summary>
    internal static int aokq(Draw2dDocument* doc, int id)
    {
        var d = Docs.Doc(doc);
        return Tables.Features(d).Any(f => f.Props.Get("CustomHatchID", 0) == id)
            || d.State.Settings.Values.Concat(d.State.Styles.Values.SelectMany(s => s)).Any(s => s.Props.Get("CustomHatchID", 0) == id) ? 1 : 0;
    }

    internal static HatchPatternBase* aokr(HatchPatternTable* table, int id) => Handles.Of<HatchPatternBase>(Tables.Find(Docs.Doc(table).State.CustomHatches, id));

    internal static int aony(LayerFeature* layer) => Tables.Layer(layer).Props.Get("Hide", false) ? 1 : 0;

    internal static int aonz(LayerFeature* layer) => Tables.Layer(layer).Props.Get("Printable", true) ? 1 : 0;

    internal static int aooh(Draw2dDocument* doc, int layerId, LayerFeatureState state, int update) => Tables.SetLayer(doc, layerId, "State", state);

    internal static int aooi(Draw2dDocument* doc, int layerId, int printable) => Tables.SetLayer(doc, layerId, "Printable", printable != 0);

    internal static int aooj(Draw2dDocument* doc, int layerId, int hide, int update) => Tables.SetLayer(doc, layerId, "Hide", hide != 0);

    /// <summary>Deletes a layer and the layers under it, unless one of them is current or holds shapes.</summary>
    internal static int aoon(Draw2dDocument* doc, int layerId, int update)
    {
        var d = Docs.Doc(doc);
        var layer = d.Layer(layerId);
        if (layer == null || layer.Id == -1)
            return 0;
        var ids = new HashSet<int>(Tables.Tree(d, layer).Select(l => l.Id));
        if (ids.Contains(aljp(doc)) || aqfr(doc, layerId) != 0)
            return 0;
        Events.LayerDeleting(d, layerId);
        d.Changing();
        d.State.Layers.RemoveAll(l => ids.Contains(l.Id));
        return 1;
    }

    internal static LayerFeatureState aoov(LayerFeature* layer) => Tables.Layer(layer).Props.Get("State", LayerFeatureState.Active);

    internal static int aopc(LayerFeature* layer) => Tables.Layer(layer).Props.Get<int>("Color");

    internal static int aopd(LayerFeature* layer) => Tables.Layer(layer).Props.Get<int>("Linetype");

    internal static int aope(LayerFeature* layer) => Tables.Layer(layer).Props.Get<int>("Linewidth");

    internal static int aopi(Draw2dDocument* doc, int layerId, short linewidth, int update) => Tables.SetLayerItem(doc, layerId, "Linewidth", Docs.Doc(doc).State.Linewidths, linewidth);

    internal static int aopj(Draw2dDocument* doc, int layerId, short linetype, int update) => Tables.SetLayerItem(doc, layerId, "Linetype", Docs.Doc(doc).State.Linetypes, linetype);

    internal static int aopk(Draw2dDocument* doc, int layerId, short color, int update) => Tables.SetLayerItem(doc, layerId, "Color", Docs.Doc(doc).State.Colors, color);

    /// <summary>The number of entries of the linetype table, the layer linetype first.</summary>
    internal static int aopt(LineTypeFeatureTable* table) => Docs.Doc(table).State.Linetypes.Count + 1;

    /// <summary>The id of a layer's child layer at an index, or 0.</summary>
    internal static int aopv(LayerFeatureTable* table, int layerId, int index) => Tables.Children(Docs.Doc(table), layerId).ElementAtOrDefault(index)?.Id ?? 0;

    /// <summary>The id of a layer's parent layer.</summary>
    internal static int aoqj(LayerFeatureTable* table, int layerId) => Docs.Doc(table).Layer(layerId).ParentId;

    /// <summary>Whether a layer is shown: neither it nor a layer above it is hidden or inactive.</summary>
    internal static int aoqp(LayerFeature* layer)
    {
        return Tables.Path(Tables.Layer(layer)).All(l => !l.Props.Get("Hide", false) && l.Props.Get("State", LayerFeatureState.Active) != LayerFeatureState.Inactive) ? 1 : 0;
    }

    /// <summary>The number of a linetype entry (null: the layer linetype).</summary>
    internal static int aoul(LineTypeFeature* linetype) => linetype == null ? 0 : Tables.Item(linetype).Number;

    internal static LineTypeFeature* aoun(LineTypeFeatureTable* table, int index) => index == 0 ? null : Handles.Of<LineTypeFeature>(Docs.Doc(table).State.Linetypes[index - 1]);

    /// <summary>The number of entries of the linewidth table, the layer linewidth first; the number is the index.</summary>
    internal static int aovf(LineWidthFeatureTable* table) => Docs.Doc(table).State.Linewidths.Count + 1;

    internal static int aprr(HatchPatternTable* table, int id) => Tables.IndexOf(Docs.Doc(table).State.CustomHatches, id);

    internal static int aqfp(LayerFeature* layer) => Tables.Children(Tables.Layer(layer).Doc, Tables.Layer(layer).Id).Count;

    /// <summary>Whether a layer can be edited: it and the layers above it are active and not hidden.</summary>
    internal static int aqfq(LayerFeature* layer)
    {
        return Tables.Path(Tables.Layer(layer)).All(l => !l.Props.Get("Hide", false) && l.Props.Get("State", LayerFeatureState.Active) == LayerFeatureState.Active) ? 1 : 0;
    }

    /// <summary>Whether a shape lies on a layer or on a layer under it.</summary>
    internal static int aqfr(Draw2dDocument* doc, int layerId)
    {
        var d = Docs.Doc(doc);
        var layer = d.Layer(layerId);
        if (layer == null)
            return 0;
        var ids = new HashSet<int>(Tables.Tree(d, layer).Select(l => l.Id));
        return Tables.Features(d).Any(f => ids.Contains(f.LayerId)) ? 1 : 0;
    }

    /// <summary>The display order of a layer: its place in the layer tree, parents first.</summary>
    internal static int aqfs(LayerFeatureTable* table, int layerId)
    {
        var d = Docs.Doc(table);
        return Tables.Tree(d, d.Layer(-1)).Skip(1).ToList().FindIndex(l => l.Id == layerId);
    }

    /// <summary>Moves a user linetype to another index of the table.</summary>
    internal static int aqhe(Draw2dDocument* doc, short number, int index)
    {
        var d = Docs.Doc(doc);
        var linetype = Tables.Find(d.State.Linetypes, number);
        if (linetype == null || linetype.System || index < 1 || index > d.State.Linetypes.Count)
            return 0;
        d.Changing();
        d.State.Linetypes.Remove(linetype);
        d.State.Linetypes.Insert(index - 1, linetype);
        Events.LinetypesChanged(d);
        return 1;
    }

    /// <summary>The index of a linetype in the table, or -1.</summary>
    internal static int aqhf(LineTypeFeatureTable* table, short number)
    {
        return number == 0 ? 0 : Tables.IndexOf(Docs.Doc(table).State.Linetypes, number) is int i && i >= 0 ? i + 1 : -1;
    }

    /// <summary>Deletes a user linetype that no layer uses.</summary>
    internal static int aqhk(Draw2dDocument* doc, int number, int update)
    {
        var d = Docs.Doc(doc);
        var linetype = Tables.Find(d.State.Linetypes, number);
        if (linetype == null || linetype.System || d.State.Layers.Any(l => l.Props.Get<int>("Linetype") == number))
            return 0;
        Events.LinetypeItemDeleting(d, number);
        d.Changing();
        d.State.Linetypes.Remove(linetype);
        return 1;
    }

    internal static int aqhn(Draw2dDocument* doc, short number, double width, int update)
    {
        return Events.LinewidthItemChanged(Docs.Doc(doc), number, width > 0 ? Tables.SetItem(doc, Docs.Doc(doc).State.Linewidths, number, "Width", width) : 0);
    }

    /// <summary>The record id after a position of a drawing's shapes (-1: the first), or -1.</summary>
    internal static long aqhs(DrawingFeatureBase* drawing, long position, int flags)
    {
        return Tables.Positions(drawing).Where(r => r > position).DefaultIfEmpty(-1).First();
    }

    /// <summary>The record id of a drawing's shape at an index, or -1.</summary>
    internal static long aqht(DrawingFeatureBase* drawing, int index, int flags)
    {
        var positions = Tables.Positions(drawing);
        return index >= 0 && index < positions.Count ? positions[index] : -1;
    }
}

internal static unsafe partial class Native
{
    internal static string GetLinetypeName(LineTypeFeatureTable* table, short number) => Tables.Find(Docs.Doc(table).State.Linetypes, number)?.Props.Get<string>("Name");

    internal static int SetLinetypeName(Draw2dDocument* doc, short number, string name, int update) => Events.LinetypeItemChanged(Docs.Doc(doc), number, Tables.SetItem(doc, Docs.Doc(doc).State.Linetypes, number, "Name", name));

    internal static double[] GetLinetypePitches(LineTypeFeatureTable* table, short number)
    {
        return (double[])(Tables.Find(Docs.Doc(table).State.Linetypes, number)?.Props.Get("Pitches", new double[0]) ?? new double[0]).Clone();
    }

    internal static int SetLinetypePitches(Draw2dDocument* doc, short number, double[] pitches, int update) => Events.LinetypeItemChanged(Docs.Doc(doc), number, Tables.SetItem(doc, Docs.Doc(doc).State.Linetypes, number, "Pitches", pitches));

    internal static string GetLayerName(LayerFeature* layer) => Tables.Layer(layer).Props.Get<string>("Name");

    /// <summary>Renames a layer; names are unique among the layers of one parent.</summary>
    internal static int SetLayerName(Draw2dDocument* doc, int layerId, string name, int update)
    {
        var d = Docs.Doc(doc);
        var layer = d.Layer(layerId);
        if (layer == null || string.IsNullOrEmpty(name) || Tables.Children(d, layer.ParentId).Any(l => l != layer && l.Props.Get<string>("Name") == name))
            return 0;
        return Tables.SetLayer(doc, layerId, "Name", name);
    }

    internal static string GetHatchPatternName(HatchPatternBase* hatch) => Tables.Item(hatch).Props.Get<string>("Name");

    internal static int SetHatchPatternName(Draw2dDocument* doc, int id, string name, int update) => Tables.SetName(doc, Docs.Doc(doc).State.CustomHatches, id, name);

    internal static string GetDrawComponentName(DrawComponent2dFeatureDefine* master)
    {
        var drawing = Handles.Get<DrawingModel>(master);
        return Tables.Find(drawing.Doc.State.Masters, drawing.Id).Props.Get<string>("Name");
    }

    internal static int SetDrawComponentName(Draw2dDocument* doc, int id, string name, int update) => Tables.SetName(doc, Docs.Doc(doc).State.Masters, id, name);

    /// <summary>A picture of a master draw component (GDI; none here).</summary>
    internal static HBITMAP__* CreateDrawComponentThumbnail(Draw2dDocument* doc, int id, int width, int height, int backColor) => null;
}

namespace VallaTra
{
    internal static unsafe partial class RcCsLibrary_Inline
    {
        /// <summary>The RGB (COLORREF, red in the low byte) of a colour; the layer colour (0) has none.</summary>
        internal static int GetColorTableEntry(ColorFeatureTable* table, short number)
        {
            var color = Tables.Find(Docs.Doc(table).State.Colors, number);
            return color == null ? 0 : color.Props.Get<byte>("R") | color.Props.Get<byte>("G") << 8 | color.Props.Get<byte>("B") << 16;
        }

        internal static int GetColorTableEntryRGB(int entry) => entry;

        /// <summary>The number of entries of the colour table, the layer colour first; the number is the index.</summary>
        internal static int GetColorTableSize(ColorFeatureTable* table) => Docs.Doc(table).State.Colors.Count + 1;

        internal static ColorFeatureTable* GetDrawDocumentColorTable(Draw2dDocument* doc) => Handles.Of<ColorFeatureTable>(Docs.Doc(doc));

        /// <summary>Sets the RGB of a user colour; a system colour keeps its own.</summary>
        internal static int SetDrawDocumentColor(Draw2dDocument* doc, short number, uint rgb, int update)
        {
            var color = Tables.Find(Docs.Doc(doc).State.Colors, number);
            if (color == null || color.System)
                return 0;
            Docs.Doc(doc).Changing();
            color.Props.Set("R", (byte)rgb);
            color.Props.Set("G", (byte)(rgb >> 8));
            color.Props.Set("B", (byte)(rgb >> 16));
            Events.ColorItemChanged(Docs.Doc(doc), number);
            return 1;
        }
    }
}
