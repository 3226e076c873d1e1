// Stand-in for the native CAD engine: the in-memory document model that the engine functions work on.
// A native pointer is a GCHandle to one of these objects; no drawing, no file formats.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeCad
{
    /// <summary>Native pointers: one GCHandle per model object, so that a pointer compares equal to itself.</summary>
    internal static unsafe class Handles
    {
        static readonly Dictionary<object, IntPtr> pointers = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);

        public static T* Of<T>(object o) where T : unmanaged
        {
            if (o == null)
                return null;
            lock (pointers)
            {
                if (!pointers.TryGetValue(o, out var p))
                    pointers[o] = p = GCHandle.ToIntPtr(GCHandle.Alloc(o));
                return (T*)p;
            }
        }

        public static T Get<T>(void* p) where T : class
        {
            return p == null ? null : GCHandle.FromIntPtr((IntPtr)p).Target as T;
        }

        /// <summary>Frees the pointer of an object that native code deletes (a temporary feature).</summary>
        public static void Free(void* p)
        {
            if (p == null)
                return;
            var h = GCHandle.FromIntPtr((IntPtr)p);
            lock (pointers)
                pointers.Remove(h.Target);
            h.Free();
        }

        sealed class ReferenceEqualityComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();
            public new bool Equals(object a, object b) => ReferenceEquals(a, b);
            public int GetHashCode(object o) => RuntimeHelpers.GetHashCode(o);
        }
    }

    /// <summary>Named values of a model object: a getter returns what a setter stored.</summary>
    internal class Bag
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public T Get<T>(string key, T fallback = default)
        {
            return values.TryGetValue(key, out var v) && v is T t ? t : fallback;
        }

        public void Set(string key, object value)
        {
            values[key] = value is Array a ? a.Clone() : value;
        }

        public bool Has(string key) => values.ContainsKey(key);

        public void Remove(string key) => values.Remove(key);

        public void CopyFrom(Bag other)
        {
            values.Clear();
            Fill(other);
        }

        /// <summary>Takes the values of another bag that this one does not hold.</summary>
        public void Fill(Bag other)
        {
            foreach (var kv in other.values.Where(kv => !Has(kv.Key)))
                Set(kv.Key, kv.Value);
        }

        public Bag Clone()
        {
            var b = new Bag();
            b.CopyFrom(this);
            return b;
        }
    }

    /// <summary>A shape ("feature") of a document: its record id, number, kind, layer, drawing and properties.</summary>
    internal class FeatureModel
    {
        public DocModel Doc;
        public long RecordId = -1;
        public int Number;
        public FeatureType Type;
        public int LayerId;
        public int DrawingId = -1;
        public bool Deleted;
        public Bag Props = new Bag();
        public List<FeatureModel> Children = new List<FeatureModel>();
        public List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();

        public FeatureModel Clone()
        {
            var f = (FeatureModel)MemberwiseClone();
            f.Props = Props.Clone();
            f.Children = Children.Select(c => c.Clone()).ToList();
            f.Attributes = new List<KeyValuePair<string, string>>(Attributes);
            return f;
        }
    }

    /// <summary>A drawing, paper, part or master draw component in editing, with its layouts.</summary>
    internal class DrawingModel
    {
        public DocModel Doc;
        public int Id;
        public DrawingType Type;
        public int ParentId = -1;
        public Bag Props = new Bag();
        public List<LayoutModel> Layouts = new List<LayoutModel>();

        public DrawingModel Clone()
        {
            var d = (DrawingModel)MemberwiseClone();
            d.Props = Props.Clone();
            d.Layouts = Layouts.Select(l => l.Clone()).ToList();
            return d;
        }
    }

    internal class LayoutModel
    {
        public DocModel Doc;
        public int Id;
        public int DrawingId;
        public Bag Props = new Bag();

        public LayoutModel Clone()
        {
            var l = (LayoutModel)MemberwiseClone();
            l.Props = Props.Clone();
            return l;
        }
    }

    /// <summary>A layer of the layer tree (the root layer has ParentId -1).</summary>
    internal class LayerModel
    {
        public DocModel Doc;
        public int Id;
        public int ParentId = -1;
        public Bag Props = new Bag();

        public LayerModel Clone()
        {
            var l = (LayerModel)MemberwiseClone();
            l.Props = Props.Clone();
            return l;
        }
    }

    /// <summary>An entry of the colour, linetype or linewidth table, or a master draw component or custom hatch.</summary>
    internal class ItemModel
    {
        public DocModel Doc;
        public int Number;
        public bool System;
        public Bag Props = new Bag();

        public ItemModel Clone()
        {
            var i = (ItemModel)MemberwiseClone();
            i.Props = Props.Clone();
            return i;
        }
    }

    /// <summary>The settings of one shape kind, or a named style of them.</summary>
    internal class SettingModel
    {
        public DocModel Doc;
        public FeatureSettingType Type;
        public string Name;
        public Bag Props = new Bag();

        public SettingModel Clone()
        {
            var s = (SettingModel)MemberwiseClone();
            s.Props = Props.Clone();
            return s;
        }
    }

    /// <summary>What undo and redo restore: everything that the document holds.</summary>
    internal class DocState
    {
        public Bag Props = new Bag();
        public Dictionary<long, FeatureModel> Features = new Dictionary<long, FeatureModel>();
        public List<DrawingModel> Drawings = new List<DrawingModel>();
        public List<LayerModel> Layers = new List<LayerModel>();
        public List<ItemModel> Colors = new List<ItemModel>();
        public List<ItemModel> Linetypes = new List<ItemModel>();
        public List<ItemModel> Linewidths = new List<ItemModel>();
        public List<ItemModel> Masters = new List<ItemModel>();
        public List<ItemModel> CustomHatches = new List<ItemModel>();
        public Dictionary<FeatureSettingType, SettingModel> Settings = new Dictionary<FeatureSettingType, SettingModel>();
        public Dictionary<FeatureSettingType, List<SettingModel>> Styles = new Dictionary<FeatureSettingType, List<SettingModel>>();
        public Bag Summary = new Bag();
        public List<KeyValuePair<string, string>> CustomProperties = new List<KeyValuePair<string, string>>();
        public int NextNumber = 1;
        public int NextId = 1;

        public DocState Clone()
        {
            var s = (DocState)MemberwiseClone();
            s.Props = Props.Clone();
            s.Features = Features.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            s.Drawings = Drawings.Select(d => d.Clone()).ToList();
            s.Layers = Layers.Select(l => l.Clone()).ToList();
            s.Colors = Colors.Select(i => i.Clone()).ToList();
            s.Linetypes = Linetypes.Select(i => i.Clone()).ToList();
            s.Linewidths = Linewidths.Select(i => i.Clone()).ToList();
            s.Masters = Masters.Select(i => i.Clone()).ToList();
            s.CustomHatches = CustomHatches.Select(i => i.Clone()).ToList();
            s.Settings = Settings.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
            s.Styles = Styles.ToDictionary(kv => kv.Key, kv => kv.Value.Select(x => x.Clone()).ToList());
            s.Summary = Summary.Clone();
            s.CustomProperties = new List<KeyValuePair<string, string>>(CustomProperties);
            return s;
        }
    }

    /// <summary>
    /// An engine document (Draw2dDocument) and the MFC document that holds it (CDJ2Doc): its state, the
    /// selection, the undo history and the gcroot of the managed DocumentClass the program attached to it. Its native
    /// pointers (CDJ2Doc*, Draw2dDocument* and its tables: LayerFeatureTable*, ColorFeatureTable*,
    /// LineTypeFeatureTable*, LineWidthFeatureTable*, HatchPatternTable*, DrawComponent2dFeatureDefineTable*)
    /// all point at the DocModel itself.
    /// </summary>
    internal class DocModel
    {
        public static readonly List<DocModel> Documents = new List<DocModel>();
        public static DocModel Active;
        /// <summary>Record ids are unique in the program, not only in a document.</summary>
        static long nextRecordId = 1;

        public DocState State = new DocState();
        /// <summary>The selection: one group per selection step.</summary>
        public readonly List<SelectionGroupModel> Selection = new List<SelectionGroupModel>();
        public readonly Stack<DocState> UndoStack = new Stack<DocState>();
        public readonly Stack<DocState> RedoStack = new Stack<DocState>();
        public int UndoUnitDepth;
        public bool UndoUnitRecorded;
        /// <summary>The MFC document's gcroot of its DocumentClass (real memory, see GCHandleHolder).</summary>
        public IntPtr Holder;

        public int NewId() => State.NextId++;

        /// <summary>
        /// A new document as the native program makes it: a root layer with two child layers, the first
        /// current; a paper (the current drawing) and a part, each with one layout; the colour, linetype and
        /// linewidth tables; the default settings and one style per shape kind.
        /// </summary>
        public static DocModel Create()
        {
            var doc = new DocModel();
            var s = doc.State;
            Tables.Create(doc);

            foreach (var type in new[] { DrawingType.Paper, DrawingType.Part })
            {
                var drawing = new DrawingModel { Doc = doc, Id = doc.NewId(), Type = type };
                drawing.Props.Set("Name", type == DrawingType.Paper ? "Paper1" : "Part1");
                var layout = new LayoutModel { Doc = doc, Id = doc.NewId(), DrawingId = drawing.Id };
                layout.Props.Set("Name", "Layout1");
                layout.Props.Set("Scale", 1.0);
                drawing.Layouts.Add(layout);
                s.Drawings.Add(drawing);
            }
            s.Props.Set("CurrentDrawing", s.Drawings[0].Id);
            s.Props.Set("CurrentLayout", s.Drawings[0].Layouts[0].Id);

            foreach (FeatureSettingType type in new[] { FeatureSettingType.BasicShape, FeatureSettingType.PointMarker,
                FeatureSettingType.TextNote, FeatureSettingType.Balloon, FeatureSettingType.Lead,
                FeatureSettingType.Dimension, FeatureSettingType.Hatch })
            {
                var setting = new SettingModel { Doc = doc, Type = type };
                setting.Props.Set("ColorNumber", 1);
                setting.Props.Set("LinetypeNumber", 1);
                setting.Props.Set("LinewidthNumber", 1);
                s.Settings[type] = setting;
                var style = setting.Clone();
                style.Name = "Standard";
                s.Styles[type] = new List<SettingModel> { style };
                s.Props.Set("CurrentStyle." + type, style.Name);
            }
            doc.Props("LengthPrecision", 2);
            doc.Props("AnglePrecision", 2);
            doc.Props("LinetypeScaleFactor", 1.0);
            doc.Props("DotSize", 1);

            Documents.Add(doc);
            return doc;
        }

        void Props(string key, object value) => State.Props.Set(key, value);

        /// <summary>Records the state before a change, so that undo can restore it.</summary>
        public void Changing()
        {
            if (UndoUnitDepth > 0 && UndoUnitRecorded)
                return;
            UndoStack.Push(State.Clone());
            RedoStack.Clear();
            UndoUnitRecorded = UndoUnitDepth > 0;
        }

        public bool Undo()
        {
            if (UndoStack.Count == 0)
                return false;
            RedoStack.Push(State);
            State = UndoStack.Pop();
            Commands.Unselect(this);
            return true;
        }

        public bool Redo()
        {
            if (RedoStack.Count == 0)
                return false;
            UndoStack.Push(State);
            State = RedoStack.Pop();
            Commands.Unselect(this);
            return true;
        }

        public FeatureModel Feature(long recordId)
        {
            return State.Features.TryGetValue(recordId, out var f) && !f.Deleted ? f : null;
        }

        public DrawingModel Drawing(int id) => State.Drawings.FirstOrDefault(d => d.Id == id);

        public LayerModel Layer(int id) => State.Layers.FirstOrDefault(l => l.Id == id);

        public LayoutModel Layout(int id) => State.Drawings.SelectMany(d => d.Layouts).FirstOrDefault(l => l.Id == id);

        public FeatureModel AddFeature(FeatureModel f, int drawingId)
        {
            Changing();
            f.RecordId = nextRecordId++;
            f.Number = State.NextNumber++;
            f.DrawingId = drawingId;
            State.Features[f.RecordId] = f;
            return f;
        }
    }
}
