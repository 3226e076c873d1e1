// Stand-in for the native CAD engine: Shapes (features of a document, draw groups, draw components, regions, hatches,
// attributes). A feature's geometry is in its Props: "Point" (double[2]) and "Points" (double[] of x, y pairs); a draw
// group lists its members' record ids ("Members") and each member names its group ("Group"); a draw component names its
// master ("Master", the id of the master's drawing) with "Point", "Angle" (degrees), "ScaleX", "ScaleY"; a region holds
// its shapes and a hatch its outer region and then its inner regions as Children. A NativePoint2d* is a double[2].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NativeCad;

namespace NativeCad
{
    internal static unsafe class Shapes
    {
        public static FeatureModel Feature(void* p) => Handles.Get<FeatureModel>(p);

        public static Feature2dBase* Of(FeatureModel f) => Handles.Of<Feature2dBase>(f);

        public static long[] Members(FeatureModel group) => group.Props.Get("Members", new long[0]);

        public static FeatureModel Group(DocModel doc, int groupId)
        {
            return groupId == 0 ? null : doc.State.Features.Values.FirstOrDefault(g => !g.Deleted && g.Type == FeatureType.DrawGroupShape && g.Props.Get("GroupId", 0) == groupId);
        }

        /// <summary>Sets a value of a feature; a feature of a document records the change for undo first.</summary>
        public static int Set(void* feature, string key, object value)
        {
            var f = Feature(feature);
            f.Doc?.Changing();
            f.Props.Set(key, value);
            Events.ShapeChanged(f);
            return 1;
        }

        /// <summary>Sets a colour, linetype or linewidth number: 0 (the layer's) or a number of the document's table.</summary>
        public static int SetNumber(void* feature, string key, Func<DocState, List<ItemModel>> table, int number)
        {
            var f = Feature(feature);
            if (number < 0 || f.Doc != null && number != 0 && table(f.Doc.State).All(i => i.Number != number))
                return 0;
            return Set(feature, key, number);
        }

        public static T Get<T>(void* feature, string key, T fallback = default) => Feature(feature).Props.Get(key, fallback);

        public static NativePoint2d* Point(FeatureModel f) => Handles.Of<NativePoint2d>(f.Props.Get("Point", new double[2]));

        /// <summary>A copy of a feature that belongs to no document (a temporary feature).</summary>
        public static FeatureModel Detached(FeatureModel f)
        {
            var copy = f.Clone();
            Detach(copy);
            return copy;
        }

        static void Detach(FeatureModel f)
        {
            f.Doc = null;
            f.RecordId = -1;
            f.DrawingId = -1;
            f.Children.ForEach(Detach);
        }

        static void Attach(FeatureModel f, DocModel doc)
        {
            f.Doc = doc;
            f.Children.ForEach(c => Attach(c, doc));
        }

        /// <summary>The kind of the document's settings that a new shape of a kind takes (None: no settings).</summary>
        public static FeatureSettingType SettingType(FeatureType type)
        {
            switch (type)
            {
                case FeatureType.PointMarker: return FeatureSettingType.PointMarker;
                case FeatureType.Text: return FeatureSettingType.TextNote;
                case FeatureType.Balloon: return FeatureSettingType.Balloon;
                case FeatureType.Lead: return FeatureSettingType.Lead;
            }
            if (type == FeatureType.Polyline || type == FeatureType.BSplineCurve || type >= FeatureType.Line && type <= FeatureType.HalfInfiniteLine)
                return FeatureSettingType.BasicShape;
            return type >= FeatureType.LinearDimension && type <= FeatureType.DiameterDimension ? FeatureSettingType.Dimension : FeatureSettingType.None;
        }

        /// <summary>Runs changes of a document as one undo step.</summary>
        public static T Unit<T>(DocModel doc, Func<T> change)
        {
            bool outer = doc.UndoUnitDepth > 0;
            doc.UndoUnitDepth++;
            try
            {
                return change();
            }
            finally
            {
                doc.UndoUnitDepth--;
                if (!outer)
                    doc.UndoUnitRecorded = false;
            }
        }

        /// <summary>Adds a feature to a drawing of a document: a draw group's members are copied with it.</summary>
        public static FeatureModel Add(DocModel doc, FeatureModel f, int drawingId) => Unit(doc, () =>
        {
            Attach(f, doc);
            f.Props.Remove("Group");
            doc.AddFeature(f, drawingId);
            if (f.Type == FeatureType.DrawGroupShape)
            {
                int groupId = doc.NewId();
                var members = Members(f).Select(r => doc.Feature(r)).Where(m => m != null).Select(m => Add(doc, m.Clone(), drawingId)).ToList();
                members.ForEach(m => m.Props.Set("Group", groupId));
                f.Props.Set("GroupId", groupId);
                f.Props.Set("Members", members.Select(m => m.RecordId).ToArray());
            }
            return Events.ShapeAdded(f);
        });

        public static void Delete(DocModel doc, FeatureModel f)
        {
            Events.ShapeDelete(f);
            f.Deleted = true;
            Commands.Unselect(doc);
            var group = Group(doc, f.Props.Get("Group", 0));
            if (group != null)
                group.Props.Set("Members", Members(group).Where(r => r != f.RecordId).ToArray());
            if (f.Type == FeatureType.DrawGroupShape)
                foreach (var m in Members(f).Select(doc.Feature).Where(m => m != null))
                    m.Props.Remove("Group");
        }

        /// <summary>
        /// q = R(angle) S(scaleX, scaleY) (p - p1) + p2, the angle in degrees, for the points of a feature (a lead's text point
        /// too); a draw component, point marker or text turns by the angle, a text's characters scale; a dimension turns its angles
        /// and scales its radius and projection line length.
        /// </summary>
        public static void Transform(FeatureModel f, double x1, double y1, double sx, double sy, double angle, double x2, double y2)
        {
            double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
            Curves.Transform(f, sx, sy, angle);
            double[] Map(double[] pts)
            {
                var q = (double[])pts.Clone();
                for (int i = 0; i + 1 < q.Length; i += 2)
                {
                    double x = (pts[i] - x1) * sx, y = (pts[i + 1] - y1) * sy;
                    q[i] = x * c - y * s + x2;
                    q[i + 1] = x * s + y * c + y2;
                }
                return q;
            }
            foreach (var key in new[] { "Point", "Points", "TextPoint" })
                if (f.Props.Has(key))
                    f.Props.Set(key, Map(f.Props.Get<double[]>(key)));
            if (f.Type == FeatureType.DrawComponent || f.Type == FeatureType.PointMarker || f.Type == FeatureType.Text)
                f.Props.Set("Angle", f.Props.Get("Angle", 0.0) + angle);
            if (f.Type == FeatureType.DrawComponent)
            {
                f.Props.Set("ScaleX", f.Props.Get("ScaleX", 1.0) * sx);
                f.Props.Set("ScaleY", f.Props.Get("ScaleY", 1.0) * sy);
            }
            if (f.Type == FeatureType.Text)
            {
                f.Props.Set("FontHeight", f.Props.Get("FontHeight", 3.5) * Math.Abs(sy));
                f.Props.Set("WidthScale", f.Props.Get("WidthScale", 1.0) * Math.Abs(sx / sy));
            }
            if (f.Type >= FeatureType.LinearDimension && f.Type <= FeatureType.DiameterDimension)
            {
                double Turn(double a)
                {
                    var q = Map(new[] { x1 + Math.Cos(a * Math.PI / 180), y1 + Math.Sin(a * Math.PI / 180) });
                    return Curves.Deg(Math.Atan2(q[1] - y2, q[0] - x2));
                }
                double start = f.Props.Get("StartAngle", 0.0), sweep = f.Props.Get("EndAngle", 0.0) - start;
                foreach (var key in new[] { "DimensionAngle", "ProjectionAngle", "DimensionTextAngle", "Radius", "ProjectionLineLength" }.Where(f.Props.Has))
                    f.Props.Set(key, key.EndsWith("Angle") ? Turn(f.Props.Get(key, 0.0)) : f.Props.Get(key, 0.0) * Math.Abs(sx));
                if (f.Props.Has("StartAngle"))
                {
                    f.Props.Set("StartAngle", Turn(sx * sy < 0 ? start + sweep : start));
                    f.Props.Set("EndAngle", f.Props.Get("StartAngle", 0.0) + sweep);
                }
            }
            if (f.Type == FeatureType.DrawGroupShape && f.Doc != null)
                foreach (var m in Members(f).Select(f.Doc.Feature).Where(m => m != null))
                    Transform(m, x1, y1, sx, sy, angle, x2, y2);
            foreach (var child in f.Children)
                Transform(child, x1, y1, sx, sy, angle, x2, y2);
        }

        /// <summary>The points of a feature's "Point" and "Points".</summary>
        public static IEnumerable<double[]> OwnPoints(FeatureModel f)
        {
            foreach (var key in new[] { "Point", "Points" })
            {
                var p = f.Props.Get<double[]>(key);
                for (int i = 0; p != null && i + 1 < p.Length; i += 2)
                    yield return new[] { p[i], p[i + 1] };
            }
        }

        /// <summary>The points that bound a feature's geometry (a draw component: its master's box placed by it; text kinds: TextShapes).</summary>
        public static IEnumerable<double[]> BoundPoints(FeatureModel f)
        {
            switch (f.Type)
            {
                case FeatureType.Text:
                case FeatureType.Tolerance:
                case FeatureType.Balloon:
                case FeatureType.Lead:
                    return TextShapes.BoundPoints(f);
                case FeatureType.HatchShape:
                    return f.Children.Take(1).SelectMany(BoundPoints);
                case FeatureType.DrawGroupShape:
                    return f.Doc == null ? Enumerable.Empty<double[]>() : Members(f).Select(f.Doc.Feature).Where(m => m != null).SelectMany(BoundPoints);
                case FeatureType.DrawComponent:
                    {
                        var master = f.Doc?.State.Features.Values.Where(m => !m.Deleted && m.DrawingId == f.Props.Get("Master", 0));
                        var box = Box(master?.SelectMany(BoundPoints) ?? Enumerable.Empty<double[]>());
                        if (box == null)
                            return Enumerable.Empty<double[]>();
                        var corners = new FeatureModel { Type = FeatureType.Region };
                        corners.Props.Set("Points", new[] { box[0], box[1], box[2], box[1], box[2], box[3], box[0], box[3] });
                        var p = f.Props.Get("Point", new double[2]);
                        Transform(corners, 0, 0, f.Props.Get("ScaleX", 1.0), f.Props.Get("ScaleY", 1.0), f.Props.Get("Angle", 0.0), p[0], p[1]);
                        return BoundPoints(corners);
                    }
            }
            if (Curves.Of(f) != null)
                return Curves.BoundPoints(f);
            return OwnPoints(f).Concat(f.Children.SelectMany(BoundPoints)).ToList();
        }

        /// <summary>The box (x0, y0, x1, y1) of points, or null.</summary>
        public static double[] Box(IEnumerable<double[]> points)
        {
            var list = points.ToList();
            if (list.Count == 0)
                return null;
            return new[] { list.Min(p => p[0]), list.Min(p => p[1]), list.Max(p => p[0]), list.Max(p => p[1]) };
        }

        /// <summary>The shapes that a feature breaks into, as temporary features.</summary>
        public static List<FeatureModel> Exploded(FeatureModel f)
        {
            switch (f.Type)
            {
                case FeatureType.DrawGroupShape:
                    return f.Doc == null ? new List<FeatureModel>() : Members(f).Select(f.Doc.Feature).Where(m => m != null).Select(Detached).ToList();
                case FeatureType.DrawComponent:
                    {
                        var p = f.Props.Get("Point", new double[2]);
                        var shapes = f.Doc == null ? new List<FeatureModel>() : f.Doc.State.Features.Values
                            .Where(m => !m.Deleted && m.DrawingId == f.Props.Get("Master", 0)).OrderBy(m => m.RecordId).Select(Detached).ToList();
                        shapes.ForEach(m => Transform(m, 0, 0, f.Props.Get("ScaleX", 1.0), f.Props.Get("ScaleY", 1.0), f.Props.Get("Angle", 0.0), p[0], p[1]));
                        shapes.ForEach(m => m.LayerId = f.LayerId);
                        return shapes;
                    }
                case FeatureType.HatchShape:
                    return f.Children.SelectMany(r => r.Children).Select(Detached).ToList();
            }
            return f.Children.Select(Detached).ToList();
        }

        /// <summary>Attributes of a shape or a draw component (FeatureModel) or of a master draw component (ItemModel), with ids.</summary>
        public static List<KeyValuePair<string, string>> Attributes(object owner)
        {
            return owner is FeatureModel f ? f.Attributes : ((ItemModel)owner).Props.Get("Attributes", new KeyValuePair<string, string>[0]).ToList();
        }

        public static int[] AttributeIds(object owner)
        {
            var props = owner is FeatureModel f ? f.Props : ((ItemModel)owner).Props;
            int count = Attributes(owner).Count;
            var ids = props.Get<int[]>("AttributeIds");
            if (ids == null || ids.Length != count)
                props.Set("AttributeIds", ids = Enumerable.Range(1, count).ToArray());
            return ids;
        }

        public static int ChangeAttributes(object owner, Action<List<KeyValuePair<string, string>>, List<int>> change)
        {
            var doc = owner is FeatureModel f ? f.Doc : ((ItemModel)owner).Doc;
            var list = Attributes(owner);
            var ids = AttributeIds(owner).ToList();
            doc?.Changing();
            change(list, ids);
            var props = owner is FeatureModel g ? g.Props : ((ItemModel)owner).Props;
            if (owner is ItemModel)
                props.Set("Attributes", list.ToArray());
            props.Set("AttributeIds", ids.ToArray());
            return 1;
        }

        /// <summary>An attribute of an owner (FeatureAttributeItem*): one object per owner and id, so that its pointer compares equal.</summary>
        public sealed class AttributeItem
        {
            public object Owner;
            public int Id;
        }

        static readonly ConditionalWeakTable<object, Dictionary<int, AttributeItem>> items = new ConditionalWeakTable<object, Dictionary<int, AttributeItem>>();

        public static AttributeItem Item(object owner, int id)
        {
            var byId = items.GetOrCreateValue(owner);
            if (!byId.TryGetValue(id, out var item))
                byId[id] = item = new AttributeItem { Owner = owner, Id = id };
            return item;
        }

        public static int AttributeIndex(AttributeItem item) => Array.IndexOf(AttributeIds(item.Owner), item.Id);
    }
}

internal static unsafe partial class Module1
{
    internal static long alen(Feature2dBase* feature) => Shapes.Feature(feature).RecordId;

    /// <summary>The id of a draw group.</summary>
    internal static int alez(DrawGroup2dFeature* group) => Shapes.Get(group, "GroupId", 0);

    internal static double alfz(NativePoint2d* point) => Handles.Get<double[]>(point)[1];
    internal static double algb(NativePoint2d* point) => Handles.Get<double[]>(point)[0];

    /// <summary>The shape of a document with a record id, or null.</summary>
    internal static Feature2dBase* algg(Draw2dDocument* doc, long recordId) => Shapes.Of(Docs.Doc(doc).Feature(recordId));

    /// <summary>The drawing that holds a shape of a document.</summary>
    internal static DrawingFeatureBase* alhq(Draw2dDocument* doc, long recordId)
    {
        var d = Docs.Doc(doc);
        var f = d.Feature(recordId);
        return f == null ? null : Handles.Of<DrawingFeatureBase>(d.Drawing(f.DrawingId));
    }

    internal static FeatureType alhr(Draw2dDocument* doc, long recordId) => Docs.Doc(doc).Feature(recordId)?.Type ?? default;

    /// <summary>Deletes a shape of a document (a draw group with its members).</summary>
    internal static int alov(Draw2dDocument* doc, long recordId, int update)
    {
        var d = Docs.Doc(doc);
        var f = d.Feature(recordId);
        if (f == null)
            return 0;
        d.Changing();
        foreach (var m in Shapes.Members(f).Select(d.Feature).Where(m => m != null).ToList())
            Shapes.Delete(d, m);
        Shapes.Delete(d, f);
        return 1;
    }

    internal static int alpg(FeatureAttribute* attributes, int flags) => Shapes.Attributes(Handles.Get<object>(attributes)).Count;

    /// <summary>The attributes of a master draw component (the master of its drawing).</summary>
    internal static FeatureAttribute* alpi(DrawComponent2dFeatureDefine* master)
    {
        var drawing = Handles.Get<DrawingModel>(master);
        return Handles.Of<FeatureAttribute>(drawing.Doc.State.Masters.FirstOrDefault(m => m.Number == drawing.Id));
    }

    internal static DrawComponent2dFeatureDefineTable* alpj(Draw2dDocument* doc) => VallaTra.Api.alpj(doc);

    /// <summary>The master id of a draw component.</summary>
    internal static int alpk(DrawComponent2dFeature* component) => Shapes.Get(component, "Master", 0);

    internal static FeatureAttribute* alpl(DrawComponent2dFeature* component) => alpu((Feature2dBase*)component);
    internal static DrawComponent2dFeatureDefine* alpt(DrawComponent2dFeatureDefineTable* table, int id) => VallaTra.Api.alpt(table, id);
    internal static FeatureAttribute* alpu(Feature2dBase* feature) => Handles.Of<FeatureAttribute>(Shapes.Feature(feature));
    internal static int alpv(Feature2dBase* feature) => Shapes.Feature(feature).Number;

    /// <summary>The record id after a position of a drawing's shapes (-1: the first), or -1.</summary>
    internal static long alpy(Draw2dDocument* doc, DrawingFeatureBase* drawing, long position, int flags) => aqhs(drawing, position, flags);

    internal static int alth(Feature2dBase* feature) => Shapes.Get(feature, "ColorNumber", 0);
    internal static int altm(Feature2dBase* feature) => Shapes.Feature(feature).LayerId;
    internal static int altn(Feature2dBase* feature) => amgi(feature);

    /// <summary>The record id of a draw group's member at an index, or -1.</summary>
    internal static long alyn(DrawGroup2dFeature* group, int index)
    {
        var members = Shapes.Members(Shapes.Feature(group));
        return index >= 0 && index < members.Length ? members[index] : -1;
    }

    internal static int alyo(DrawGroup2dFeature* group) => Shapes.Members(Shapes.Feature(group)).Length;

    /// <summary>The id of the draw group that holds a shape (0: none).</summary>
    internal static int amgi(Feature2dBase* feature) => Shapes.Get(feature, "Group", 0);

    internal static Feature2dBase* amhv(Region2dFeature* region, int index)
    {
        var f = Shapes.Feature(region);
        return index >= 0 && index < f.Children.Count ? Shapes.Of(f.Children[index]) : null;
    }

    internal static Region2dFeature* amjs(Hatch2dFeature* hatch) => (Region2dFeature*)Shapes.Of(Shapes.Feature(hatch).Children.FirstOrDefault());
    internal static int amjt(Hatch2dFeature* hatch) => Math.Max(Shapes.Feature(hatch).Children.Count - 1, 0);

    internal static Region2dFeature* amju(Hatch2dFeature* hatch, int index)
    {
        var f = Shapes.Feature(hatch);
        return index >= 0 && index + 1 < f.Children.Count ? (Region2dFeature*)Shapes.Of(f.Children[index + 1]) : null;
    }

    /// <summary>Ungroups a draw group.</summary>
    internal static int anxj(Draw2dDocument* doc, int groupId, int update, int redraw)
    {
        var d = Docs.Doc(doc);
        var group = Shapes.Group(d, groupId);
        if (group == null)
            return 0;
        d.Changing();
        Shapes.Delete(d, group);
        return 1;
    }

    /// <summary>Takes a shape out of a draw group (the shape stays in the drawing).</summary>
    internal static int anxj(Draw2dDocument* doc, int groupId, long recordId, int update, int redraw, int flags)
    {
        var d = Docs.Doc(doc);
        var group = Shapes.Group(d, groupId);
        var member = d.Feature(recordId);
        if (group == null || member == null || !Shapes.Members(group).Contains(recordId))
            return 0;
        d.Changing();
        group.Props.Set("Members", Shapes.Members(group).Where(r => r != recordId).ToArray());
        member.Props.Remove("Group");
        return 1;
    }

    internal static HatchFeatureType aojl(Hatch2dFeature* hatch) => (HatchFeatureType)Shapes.Get(hatch, "HatchType", default(ObleTia.WelnoRex.HatchType));
    internal static NativePoint2d* aojm(Hatch2dFeature* hatch) => Shapes.Point(Shapes.Feature(hatch));
    internal static double aojn(PatternHatchFormat* custom) => Shapes.Get(custom, "CustomHatchAngle", 0.0);
    internal static double aojo(PatternHatchFormat* custom) => Shapes.Get(custom, "CustomHatchScale", 1.0);

    internal static Feature2dBase* apan(DrawGroup2dFeature* group, Draw2dDocument* doc, int index) => algg(doc, alyn(group, index));

    /// <summary>Copies a shape of a document into its drawing; the new record id, or -1.</summary>
    internal static long apax(Draw2dDocument* doc, long recordId, long flags, int update)
    {
        var d = Docs.Doc(doc);
        var f = d.Feature(recordId);
        return f == null ? -1 : Shapes.Add(d, f.Clone(), f.DrawingId).RecordId;
    }

    /// <summary>The region of a layout (made empty on first use).</summary>
    internal static Region2dFeature* apfq(PartDrawingLayout* layout)
    {
        var l = Handles.Get<LayoutModel>(layout);
        if (!(l.Props.Get<object>("Region") is FeatureModel region))
            l.Props.Set("Region", region = new FeatureModel { Doc = l.Doc, Type = FeatureType.Region });
        return (Region2dFeature*)Shapes.Of(region);
    }

    internal static DrawGroup2dFeature* apgh(Feature2dBase* feature, Draw2dDocument* doc) => (DrawGroup2dFeature*)Shapes.Of(Shapes.Group(Docs.Doc(doc), amgi(feature)));
    internal static int aqbs(DrawGroup2dFeature* group, long recordId) => Array.IndexOf(Shapes.Members(Shapes.Feature(group)), recordId);

    /// <summary>The solid fill, predefined pattern and custom hatch parts of a hatch (held by the hatch itself).</summary>
    internal static PatternHatchFormat* aqem(Hatch2dFeature* hatch) => (PatternHatchFormat*)hatch;
    internal static PatternHatchFormat* aqen(Hatch2dFeature* hatch) => (PatternHatchFormat*)hatch;
    internal static PatternHatchFormat* asid(Hatch2dFeature* hatch) => (PatternHatchFormat*)hatch;

    internal static ObleTia.WelnoRex.HatchPatternType aqeo(PatternHatchFormat* pattern) => Shapes.Get(pattern, "PatternType", default(ObleTia.WelnoRex.HatchPatternType));
    internal static int aqep(PatternHatchFormat* pattern) => Shapes.Get(pattern, "ForegroundColorNumber", 1);
    internal static float aqeq(PatternHatchFormat* pattern) => Shapes.Get(pattern, "Transparency", 0f);
    internal static float aqer(PatternHatchFormat* solid) => aqeq(solid);
    internal static int aqes(PatternHatchFormat* solid) => Shapes.Get(solid, "ReverseColor", 0);
    internal static int aqfb(Hatch2dFeature* hatch) => Shapes.Get(hatch, "RegionLinewidthNumber", 1);
    internal static int aqfd(Hatch2dFeature* hatch) => Shapes.Get(hatch, "RegionLinetypeNumber", 1);
    internal static int aqff(Hatch2dFeature* hatch) => Shapes.Get(hatch, "RegionColorNumber", 1);
    internal static int aqfh(Hatch2dFeature* hatch) => Shapes.Get(hatch, "ShowRegion", 1);

    /// <summary>The id of the attribute at an index.</summary>
    internal static int aqio(FeatureAttribute* attributes, int index, int flags)
    {
        var ids = Shapes.AttributeIds(Handles.Get<object>(attributes));
        return index >= 0 && index < ids.Length ? ids[index] : 0;
    }

    /// <summary>The index of the attribute with an id, or -1.</summary>
    internal static int aqiq(FeatureAttribute* attributes, int id, int flags) => Array.IndexOf(Shapes.AttributeIds(Handles.Get<object>(attributes)), id);

    internal static FeatureAttributeItem* asig(FeatureAttribute* attributes, int id, int flags)
    {
        var owner = Handles.Get<object>(attributes);
        return owner == null || Array.IndexOf(Shapes.AttributeIds(owner), id) < 0 ? null : Handles.Of<FeatureAttributeItem>(Shapes.Item(owner, id));
    }
}

internal static unsafe partial class Native
{
    internal static long RCdoCopyShapeTo(Draw2dDocument* doc, long recordId, long flags, int update) => Module1.apax(doc, recordId, flags, update);
    internal static int RCdoDeleteShape(Draw2dDocument* doc, long recordId, int update) => Module1.alov(doc, recordId, update);
    internal static DrawingFeatureBase* RCdoFindDrawingByID(Draw2dDocument* doc, long recordId) => Module1.alhq(doc, recordId);
    internal static Feature2dBase* RCgeDrawGetFeature(Draw2dDocument* doc, long recordId) => Module1.algg(doc, recordId);
    internal static Region2dFeature* RCgeHatchGetInnerRegion(Hatch2dFeature* hatch, int index) => Module1.amju(hatch, index);
    internal static int RCgeHatchGetInnerRegionCount(Hatch2dFeature* hatch) => Module1.amjt(hatch);
    internal static Region2dFeature* RCgeHatchGetOuterRegion(Hatch2dFeature* hatch) => Module1.amjs(hatch);
    internal static Region2dFeature* RCgeLayoutGetRegion(PartDrawingLayout* layout) => Module1.apfq(layout);
    internal static Feature2dBase* RCgeRegionGetFeature(Region2dFeature* region, int index) => Module1.amhv(region, index);
    internal static DrawGroup2dFeature* RCtpDrawGroup(Feature2dBase* feature, Draw2dDocument* doc) => Module1.apgh(feature, doc);
    internal static long RCtpFeatureID(Feature2dBase* feature) => Module1.alen(feature);
    internal static int RCtpGroupShapeId(Feature2dBase* feature) => Module1.amgi(feature);
    internal static int RCtpLayerID(Feature2dBase* feature) => Module1.altm(feature);
    internal static int RCtpNumber(Feature2dBase* feature) => Module1.alpv(feature);

    /// <summary>A new temporary feature of a kind (in no document, on no layer: -1): a draw component at scale 1, a hatch with an outer region.</summary>
    internal static Feature2dBase* NewFeature(FeatureType type)
    {
        var f = new FeatureModel { Type = type, LayerId = -1 };
        if (type == FeatureType.DrawComponent)
        {
            f.Props.Set("ScaleX", 1.0);
            f.Props.Set("ScaleY", 1.0);
        }
        if (type == FeatureType.HatchShape)
            f.Children.Add(new FeatureModel { Type = FeatureType.Region });
        return Shapes.Of(f);
    }

    /// <summary>A temporary copy of a feature.</summary>
    internal static Feature2dBase* CopyFeature(Feature2dBase* feature) => Shapes.Of(Shapes.Detached(Shapes.Feature(feature)));

    /// <summary>Frees a temporary feature.</summary>
    internal static void DeleteFeature(Feature2dBase* feature) => Handles.Free(feature);

    /// <summary>Replaces the contents of a feature (its kind, layer, values, children, attributes) by those of another.</summary>
    internal static int UpdateFeature(Feature2dBase* feature, Feature2dBase* source, int flags)
    {
        var f = Shapes.Feature(feature);
        var copy = Shapes.Detached(Shapes.Feature(source));
        f.Doc?.Changing();
        f.Type = copy.Type;
        f.LayerId = copy.LayerId;
        f.Props = copy.Props;
        f.Children = copy.Children;
        f.Attributes = copy.Attributes;
        f.Children.ForEach(c => c.Doc = f.Doc);
        Events.ShapeChanged(f);
        return 1;
    }

    /// <summary>
    /// Adds a copy of a feature to a drawing of a document (a draw group with copies of its members): on the current layer when
    /// it is on none of the document's, with the document's settings of its kind for the values it does not hold; the new record id, or -1.
    /// </summary>
    internal static long AddFeature(Draw2dDocument* doc, DrawingFeatureBase* drawing, Feature2dBase* feature, int update)
    {
        var d = Docs.Doc(doc);
        var dr = Handles.Get<DrawingModel>(drawing);
        if (dr == null || feature == null)
            return -1;
        var f = Shapes.Feature(feature).Clone();
        if (!Hatches.Editable(dr) || f.Type == FeatureType.DrawComponent && (d.State.Masters.All(m => m.Number != f.Props.Get("Master", 0)) || f.Props.Get("Master", 0) == dr.Id))
            return -1;
        if (f.LayerId == -1 || f.LayerId != 0 && d.Layer(f.LayerId) == null)
            f.LayerId = d.State.Props.Get("CurrentLayer", -1);
        if (d.State.Settings.TryGetValue(Shapes.SettingType(f.Type), out var setting))
        {
            var values = new FeatureModel { Type = f.Type };
            if (Dimensions.CopySetting(values, setting) == 0)
                values.Props.CopyFrom(setting.Props);
            f.Props.Fill(values.Props);
        }
        return Shapes.Add(d, f, dr.Id).RecordId;
    }

    /// <summary>Makes a draw group of shapes of a drawing (on the empty layer 0 or the current layer); its record id, or -1.</summary>
    internal static long CreateDrawGroup(Draw2dDocument* doc, DrawingFeatureBase* drawing, long[] recordIds, int emptyLayer, int update)
    {
        var d = Docs.Doc(doc);
        var dr = Handles.Get<DrawingModel>(drawing);
        var members = recordIds.Select(d.Feature).ToList();
        if (members.Count == 0 || members.Any(m => m == null || m.DrawingId != dr.Id || m.Props.Get("Group", 0) != 0) || recordIds.Distinct().Count() != recordIds.Length)
            return -1;
        return Shapes.Unit(d, () =>
        {
            d.Changing();
            int groupId = d.NewId();
            var group = new FeatureModel { Doc = d, Type = FeatureType.DrawGroupShape, LayerId = emptyLayer != 0 ? 0 : d.State.Props.Get("CurrentLayer", 0) };
            group.Props.Set("GroupId", groupId);
            group.Props.Set("Members", recordIds);
            d.State.Features.Values.Where(m => recordIds.Contains(m.RecordId)).ToList().ForEach(m => m.Props.Set("Group", groupId));
            return Events.ShapeAdded(d.AddFeature(group, dr.Id)).RecordId;
        });
    }

    /// <summary>Places a master draw component in a drawing; the record id, or -1.</summary>
    internal static long CreateDrawComponent(Draw2dDocument* doc, DrawingFeatureBase* drawing, int masterId, double x, double y, double scaleX, double scaleY, double angle, int emptyLayer, int update)
    {
        var d = Docs.Doc(doc);
        var dr = Handles.Get<DrawingModel>(drawing);
        if (dr == null || d.State.Masters.All(m => m.Number != masterId) || masterId == dr.Id || !Hatches.Editable(dr))
            return -1;
        var f = new FeatureModel { Doc = d, Type = FeatureType.DrawComponent, LayerId = emptyLayer != 0 ? 0 : d.State.Props.Get("CurrentLayer", 0) };
        f.Props.Set("Master", masterId);
        f.Props.Set("Point", new[] { x, y });
        f.Props.Set("ScaleX", scaleX);
        f.Props.Set("ScaleY", scaleY);
        f.Props.Set("Angle", angle);
        return Events.ShapeAdded(d.AddFeature(f, dr.Id)).RecordId;
    }

    /// <summary>Makes a hatch of the document's hatch settings whose regions hold copies of shapes; the record id, or -1.</summary>
    internal static long CreateHatch(Draw2dDocument* doc, DrawingFeatureBase* drawing, Feature2dBase*[] outerShapes, int update)
    {
        var d = Docs.Doc(doc);
        var dr = Handles.Get<DrawingModel>(drawing);
        if (dr == null || outerShapes.Length == 0 || !Hatches.Editable(dr))
            return -1;
        var hatch = new FeatureModel { Doc = d, Type = FeatureType.HatchShape, LayerId = d.State.Props.Get("CurrentLayer", 0) };
        hatch.Props.CopyFrom(d.State.Settings[FeatureSettingType.Hatch].Props);
        hatch.Props.Set("ColorNumber", hatch.Props.Get("BackgroundColorNumber", hatch.Props.Get("ColorNumber", 1)));
        Hatches.SetRegions(hatch, outerShapes);
        return Shapes.Add(d, hatch, dr.Id).RecordId;
    }

    internal static int SetFeatureLayerID(Feature2dBase* feature, int layerId)
    {
        var f = Shapes.Feature(feature);
        f.Doc?.Changing();
        f.LayerId = layerId;
        Events.ShapeChanged(f);
        return 1;
    }

    internal static int TransformFeature(Feature2dBase* feature, double x1, double y1, double scaleX, double scaleY, double angle, double x2, double y2)
    {
        var f = Shapes.Feature(feature);
        f.Doc?.Changing();
        Shapes.Transform(f, x1, y1, scaleX, scaleY, angle, x2, y2);
        Events.ShapeChanged(f);
        return 1;
    }

    /// <summary>The box of a feature's geometry; 0 when it has none.</summary>
    internal static int GetFeatureBoundingBox(Feature2dBase* feature, out double x0, out double y0, out double x1, out double y1)
    {
        var box = Shapes.Box(Shapes.BoundPoints(Shapes.Feature(feature)));
        x0 = box?[0] ?? 0; y0 = box?[1] ?? 0; x1 = box?[2] ?? 0; y1 = box?[3] ?? 0;
        return box == null ? 0 : 1;
    }

    /// <summary>The shapes that a feature breaks into, as temporary features.</summary>
    internal static Feature2dBase*[] GetExplodedFeatures(Feature2dBase* feature)
    {
        var list = Shapes.Exploded(Shapes.Feature(feature));
        var result = new Feature2dBase*[list.Count];
        for (int i = 0; i < result.Length; i++)
            result[i] = Shapes.Of(list[i]);
        return result;
    }

    /// <summary>Breaks a shape of a document into its parts in its drawing and deletes it; the parts' record ids, or null.</summary>
    internal static long[] ExplodeFeature(Draw2dDocument* doc, long recordId, int update)
    {
        var d = Docs.Doc(doc);
        var f = d.Feature(recordId);
        if (f == null)
            return null;
        var parts = f.Type == FeatureType.DrawGroupShape ? new List<FeatureModel>() : Shapes.Exploded(f);
        if (f.Type != FeatureType.DrawGroupShape && parts.Count == 0)
            return null;
        var members = Shapes.Members(f);
        return Shapes.Unit(d, () =>
        {
            d.Changing();
            Shapes.Delete(d, f);
            return f.Type == FeatureType.DrawGroupShape ? members : parts.Select(p => Shapes.Add(d, p, f.DrawingId).RecordId).ToArray();
        });
    }

    internal static int SetDrawComponentMaster(DrawComponent2dFeature* component, int masterId)
    {
        var f = Shapes.Feature(component);
        return f.Doc != null && f.Doc.State.Masters.All(m => m.Number != masterId) ? 0 : Shapes.Set(component, "Master", masterId);
    }

    internal static int SetDrawComponentPoint(DrawComponent2dFeature* component, double x, double y) => Shapes.Set(component, "Point", new[] { x, y });
    internal static int SetDrawComponentAngle(DrawComponent2dFeature* component, double angle) => Shapes.Set(component, "Angle", angle);
    internal static int SetDrawComponentScale(DrawComponent2dFeature* component, double scaleX, double scaleY)
    {
        var f = Shapes.Feature(component);
        f.Doc?.Changing();
        f.Props.Set("ScaleX", scaleX);
        f.Props.Set("ScaleY", scaleY);
        Events.ShapeChanged(f);
        return 1;
    }

    internal static int SetFeatureColorNumber(Feature2dBase* feature, int number) => Shapes.SetNumber(feature, "ColorNumber", s => s.Colors, number);
    internal static int SetHatchPoint(Hatch2dFeature* hatch, double x, double y) => Shapes.Set(hatch, "Point", new[] { x, y });
    internal static int SetHatchType(Hatch2dFeature* hatch, HatchFeatureType type) => Shapes.Set(hatch, "HatchType", (ObleTia.WelnoRex.HatchType)type);
    internal static int SetHatchShowRegion(Hatch2dFeature* hatch, int show) => Shapes.Set(hatch, "ShowRegion", show);
    internal static int SetHatchRegionColorNumber(Hatch2dFeature* hatch, int number) => Shapes.SetNumber(hatch, "RegionColorNumber", s => s.Colors, number);
    internal static int SetHatchRegionLinetypeNumber(Hatch2dFeature* hatch, int number) => Shapes.SetNumber(hatch, "RegionLinetypeNumber", s => s.Linetypes, number);
    internal static int SetHatchRegionLinewidthNumber(Hatch2dFeature* hatch, int number) => Shapes.SetNumber(hatch, "RegionLinewidthNumber", s => s.Linewidths, number);
    internal static int SetHatchPatternType(PatternHatchFormat* pattern, ObleTia.WelnoRex.HatchPatternType type) => Shapes.Set(pattern, "PatternType", type);
    internal static int SetHatchForegroundColorNumber(PatternHatchFormat* pattern, int number) => Shapes.SetNumber(pattern, "ForegroundColorNumber", s => s.Colors, number);
    internal static int SetHatchTransparency(PatternHatchFormat* format, float transparency) => Shapes.Set(format, "Transparency", transparency);
    internal static int SetHatchReverseColor(PatternHatchFormat* solid, int reverse) => Shapes.Set(solid, "ReverseColor", reverse);
    internal static int GetHatchCustomHatchID(PatternHatchFormat* custom) => Shapes.Get(custom, "CustomHatchID", 0);
    internal static int SetHatchCustomHatchID(PatternHatchFormat* custom, int id) => Shapes.Set(custom, "CustomHatchID", id);
    internal static int SetHatchCustomHatchScale(PatternHatchFormat* custom, double scale) => Shapes.Set(custom, "CustomHatchScale", scale);
    internal static int SetHatchCustomHatchAngle(PatternHatchFormat* custom, double angle) => Shapes.Set(custom, "CustomHatchAngle", angle);

    internal static string GetFeatureAttributeName(FeatureAttributeItem* item)
    {
        var a = Handles.Get<Shapes.AttributeItem>(item);
        return Shapes.Attributes(a.Owner)[Shapes.AttributeIndex(a)].Key;
    }

    internal static string GetFeatureAttributeValue(FeatureAttributeItem* item)
    {
        var a = Handles.Get<Shapes.AttributeItem>(item);
        return Shapes.Attributes(a.Owner)[Shapes.AttributeIndex(a)].Value;
    }

    internal static int SetFeatureAttribute(FeatureAttributeItem* item, string name, string value)
    {
        var a = Handles.Get<Shapes.AttributeItem>(item);
        return Shapes.ChangeAttributes(a.Owner, (list, ids) => list[ids.IndexOf(a.Id)] = new KeyValuePair<string, string>(name, value));
    }

    internal static int DeleteFeatureAttribute(FeatureAttribute* attributes, int index)
    {
        var owner = Handles.Get<object>(attributes);
        if (index < 0 || index >= Shapes.Attributes(owner).Count)
            return 0;
        return Shapes.ChangeAttributes(owner, (list, ids) => { list.RemoveAt(index); ids.RemoveAt(index); });
    }
}

namespace VallaTra
{
    internal static unsafe partial class NativeApi
    {
        internal static Feature2dBase* GetRegionItem(Region2dFeature* region, int index) => Module1.amhv(region, index);
        internal static int GetRegionItemCount(Region2dFeature* region) => NativeCad.Shapes.Feature(region).Children.Count;
    }
}

internal static unsafe partial class Module1
{
    internal static NativePoint2d* anwc(DrawComponent2dFeature* component) => Shapes.Point(Shapes.Feature(component));
    internal static double anwd(DrawComponent2dFeature* component) => Shapes.Get(component, "Angle", 0.0);
    internal static double anwe(DrawComponent2dFeature* component) => Shapes.Get(component, "ScaleX", 1.0);
    internal static double anwf(DrawComponent2dFeature* component) => Shapes.Get(component, "ScaleY", 1.0);

    /// <summary>The shape with a record id in a drawing (or a master draw component's drawing), or null.</summary>
    internal static Feature2dBase* apfr(DrawingFeatureBase* drawing, long recordId)
    {
        var d = Handles.Get<DrawingModel>(drawing);
        var f = d?.Doc.Feature(recordId);
        return f != null && f.DrawingId == d.Id ? Shapes.Of(f) : null;
    }
}
