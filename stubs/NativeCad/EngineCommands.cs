// Stand-in for the native CAD engine: the selected shapes of a document and of its selection groups, the parameter
// groups and parameter items of a custom command and their values (a shape group item keeps its document's shapes).
using System.Collections.Generic;
using System.Linq;
using DJ2Command;
using NativeCad;

namespace NativeCad
{
    /// <summary>Lookups of the command area.</summary>
    internal static unsafe class Commands
    {
        public static CommandModel Command(void* p) => Handles.Get<CommandModel>(p);

        public static ParameterModel Parameter(void* p) => Handles.Get<ParameterModel>(p);

        /// <summary>The selected shapes of a document: those of all its selection groups, each once.</summary>
        public static List<KeyValuePair<long, int>> Selected(DocModel doc)
        {
            var selected = new List<KeyValuePair<long, int>>();
            foreach (var g in doc.Selection)
            {
                for (int i = 0; i < g.RecordIds.Count; i++)
                {
                    if (!selected.Any(s => s.Key == g.RecordIds[i]))
                        selected.Add(new KeyValuePair<long, int>(g.RecordIds[i], g.LayoutIds[i]));
                }
            }
            return selected;
        }

        /// <summary>Takes the shapes that a document no longer holds (deleted, or their adding undone) out of its selection.</summary>
        public static void Unselect(DocModel doc)
        {
            var gone = Selected(doc).Select(s => s.Key).Where(r => doc.Feature(r) == null).ToArray();
            if (gone.Length > 0)
                Module1.UnselectFeatures(Module1.GetSelectionManager(Handles.Of<Draw2dDocument>(doc)), gone);
        }

        public static long Get(List<KeyValuePair<long, int>> shapes, int index, int* layoutId)
        {
            *layoutId = shapes[index].Value;
            return shapes[index].Key;
        }

        public static T Value<T>(ParameterItemBase* item, T fallback = default) => Parameter(item).Props.Get("Value", fallback);

        public static void SetValue(ParameterItemBase* item, object value) => Parameter(item).Props.Set("Value", value);
    }
}

internal static unsafe partial class Module1
{
    // Selected shapes

    internal static int GetSelectedFeatureCount(ObleTia.WelnoRex.SelectionManager* manager) => Commands.Selected(Docs.Doc(manager)).Count;

    internal static long GetSelectedFeature(ObleTia.WelnoRex.SelectionManager* manager, int index, int* layoutId)
    {
        return Commands.Get(Commands.Selected(Docs.Doc(manager)), index, layoutId);
    }

    internal static int GetSelectionGroupFeatureCount(ObleTia.WelnoRex.SelectionGroup* group) => Handles.Get<SelectionGroupModel>(group).RecordIds.Count;

    internal static long GetSelectionGroupFeature(ObleTia.WelnoRex.SelectionGroup* group, int index, int* layoutId)
    {
        var g = Handles.Get<SelectionGroupModel>(group);
        *layoutId = g.LayoutIds[index];
        return g.RecordIds[index];
    }

    // Parameter groups and items of a command

    internal static int AddParameterGroup(CommandBase* command) => Commands.Command(command).GroupCount++;

    /// <summary>A new parameter item in a group; its id, or -1 when there is no such group.</summary>
    internal static int AddParameterItem(CommandBase* command, int groupIndex, CommandParameterType type, string name)
    {
        var c = Commands.Command(command);
        if (groupIndex < 0 || groupIndex >= c.GroupCount || type == CommandParameterType.PT_NONE)
            return -1;
        var p = new ParameterModel { Id = c.Parameters.Count == 0 ? 1 : c.Parameters.Max(q => q.Id) + 1, GroupIndex = groupIndex, Type = type };
        p.Props.Set("Name", name);
        c.Parameters.Add(p);
        return p.Id;
    }

    internal static int[] GetParameterItemIds(CommandBase* command, int groupIndex)
    {
        return Commands.Command(command).Parameters.Where(p => p.GroupIndex == groupIndex).Select(p => p.Id).ToArray();
    }

    internal static CommandParameterType GetParameterItemType(ParameterItemBase* item) => Commands.Parameter(item).Type;

    // Values: a number, a text, a point (x, y), points, a list and its selected index, or shapes of a document

    internal static double GetParameterItemDouble(ParameterItemBase* item) => Commands.Value(item, 0.0);
    internal static void SetParameterItemDouble(ParameterItemBase* item, double value) => Commands.SetValue(item, value);
    internal static int GetParameterItemInt(ParameterItemBase* item) => Commands.Value(item, 0);
    internal static void SetParameterItemInt(ParameterItemBase* item, int value) => Commands.SetValue(item, value);
    internal static string GetParameterItemString(ParameterItemBase* item) => Commands.Value(item, "");
    internal static void SetParameterItemString(ParameterItemBase* item, string value) => Commands.SetValue(item, value);

    internal static NativePoint2d* GetParameterItemPoint(ParameterItemBase* item) => Docs.Point(Commands.Value<double[]>(item));
    internal static void SetParameterItemPoint(ParameterItemBase* item, double x, double y) => Commands.SetValue(item, new[] { x, y });

    internal static int GetParameterItemPointCount(ParameterItemBase* item) => Commands.Value(item, new double[0][]).Length;
    internal static NativePoint2d* GetParameterItemPointAt(ParameterItemBase* item, int index) => Docs.Point(Commands.Value<double[][]>(item)[index]);
    internal static void SetParameterItemPoints(ParameterItemBase* item, double[] xs, double[] ys)
    {
        Commands.SetValue(item, xs.Select((x, i) => new[] { x, ys[i] }).ToArray());
    }

    internal static string[] GetParameterItemListItems(ParameterItemBase* item) => Commands.Parameter(item).Props.Get("Items", new string[0]);
    internal static void SetParameterItemListItems(ParameterItemBase* item, string[] items)
    {
        var p = Commands.Parameter(item);
        p.Props.Set("Items", items.ToArray());
        if (p.Props.Get("Value", -1) >= items.Length)
            p.Props.Remove("Value");
    }
    internal static int GetParameterItemListIndex(ParameterItemBase* item) => Commands.Value(item, -1);
    internal static int SetParameterItemListIndex(ParameterItemBase* item, int index)
    {
        if (index < -1 || index >= GetParameterItemListItems(item).Length)
            return 0;
        if (index == -1)
            Commands.Parameter(item).Props.Remove("Value");
        else
            Commands.SetValue(item, index);
        return 1;
    }

    /// <summary>The document of the shapes of a shape or shape group item, or null when it has none.</summary>
    internal static CDJ2Doc* GetParameterItemDocument(ParameterItemBase* item) => Handles.Of<CDJ2Doc>(Commands.Parameter(item).Props.Get<DocModel>("Document"));
    internal static int GetParameterItemFeatureCount(ParameterItemBase* item) => Commands.Value(item, new long[0]).Length;
    internal static long GetParameterItemFeature(ParameterItemBase* item, int index) => Commands.Value<long[]>(item)[index];

    /// <summary>Sets the shapes (record ids of a document) of an item; an empty list empties it; 0 when a shape is not in the document.</summary>
    internal static int SetParameterItemFeatures(ParameterItemBase* item, CDJ2Doc* doc, long[] recordIds)
    {
        var d = Docs.Doc(doc);
        var p = Commands.Parameter(item);
        if (recordIds.Any(id => d.Feature(id) == null))
            return 0;
        if (recordIds.Length == 0)
        {
            p.Props.Remove("Value");
            p.Props.Remove("Document");
            return 1;
        }
        p.Props.Set("Document", d);
        Commands.SetValue(item, recordIds.Distinct().ToArray());
        return 1;
    }
}

namespace VallaTra
{
    internal static unsafe partial class RcCsLibrary_Inline
    {
        internal static ParameterItemBase* GetFirstParameterItemBase(ParameterItemBase* item) => Module1.ahxa(item);
        internal static int GetParameterIndex(CommandBase* command, int paramId) => Module1.aamj(command, paramId);
        internal static ParameterItemBase* GetParameterItem(CommandBase* command, int paramId) => Module1.aami(command, paramId);
        internal static void SetParameterItemValueSaveMode(ParameterItemBase* item, ObleTia.WelnoRex.Command.ParameterValueSaveMode mode) => Module1.ahxd(item, mode);
    }
}
