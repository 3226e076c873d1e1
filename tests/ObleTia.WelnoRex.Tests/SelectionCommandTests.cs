/*
 * Exercises the document's selection manager and the command manager through a started Host. It
 * covers replacing, combining and clearing shape selections, how deletion, undo and redo change
 * what is selected, macro commands that an add-in registers, and custom commands whose parameter
 * groups hold typed items. AddShapes draws short vertical lines into the current drawing. The Ids
 * helpers reduce shapes to their record IDs, so selections compare as plain long arrays in
 * enumeration order.
 */
using System;
using System.Linq;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> Selection, the command manager's macro commands, custom commands and their parameter items. </summary>
    public class SelectionCommandTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Document doc;

        public SelectionCommandTests()
        {
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            host.Quit();
        }

        /// <summary> An add-in that registers macro commands when it starts, as the CAD's add-ins do. </summary>
        class MacroAddIn : ApplicationEntryPoint
        {
            /// <summary>
            /// Counters that show which of the two registered callbacks ran, and how many times.
            /// </summary>
            public int First, Second;

            protected override void FinishInitialization()
            {
                // Both registrations use the same unique name, and the command test below expects
                // only this first callback to run when that name is executed.
                CommandManager.AddMacroCommand("Test.Macro", new[] { "Tools" }, "Macro", () => First++);
                CommandManager.AddMacroCommand("Test.Macro", "Macro again", () => Second++);
            }
        }

        Shape[] AddShapes(int count)
        {
            // Line i runs from (i, 0) to (i, 1), so a count of 3 gives three separate lines at x =
            // 0, 1 and 2.
            return Enumerable.Range(0, count).Select(i => (Shape)doc.CurrentDrawing.Shapes.AddLine(new Point2d(i, 0), new Point2d(i, 1))).ToArray();
        }

        /// <summary>
        /// Each selected entry wraps its Shape, and its record ID is taken from that shape.
        /// </summary>
        static long[] Ids(SelectedShapeCollection shapes) => shapes.Select(s => s.Shape.RecordID.ToInt64()).ToArray();

        static long[] Ids(params Shape[] shapes) => shapes.Select(s => s.RecordID.ToInt64()).ToArray();

        [Fact]
        public void SelectUnionClearAndReadShapesAndGroups()
        {
            var s = AddShapes(3);
            var selection = doc.SelectionManager;
            // The first call replaces any earlier selection with s0 and s1, the second adds s2
            // together with a layout, and ClearSelection(s0) removes only s0.
            selection.SelectShapes(new[] { s[0], s[1] }, SelectionCombineMode.Replace);
            selection.SelectShape(s[2], doc.CurrentDrawing.Layouts[0], SelectionCombineMode.Union);
            selection.ClearSelection(s[0]);

            Assert.Equal(Ids(s[1], s[2]), Ids(selection.SelectedShapes));
            // Each select call forms its own group: group 0 keeps s1 from the first call and group
            // 1 holds s2 with its layout.
            Assert.Equal(2, selection.SelectionGroups.Count);
            Assert.Equal(Ids(s[1]), Ids(selection.SelectionGroups[0].Items));
            var third = selection.SelectionGroups[1].Items[0];
            Assert.Equal(doc.CurrentDrawing.Layouts[0].ID, third.Layout.ID);
            // s1 was selected without a layout, so its Layout is null, and no pick points were
            // recorded for the second group.
            Assert.Null(selection.SelectedShapes[0].Layout);
            Assert.Empty(selection.SelectionGroups[1].Points);
        }

        [Fact]
        public void DeletedShapeLeavesTheSelection()
        {
            var s = AddShapes(3);
            var ids = Ids(s);
            var selection = doc.SelectionManager;
            selection.SelectShapes(s, SelectionCombineMode.Replace);
            // Deleting a selected shape drops it from the selection, while the order of the others
            // is kept.
            s[1].Delete();
            Assert.Equal(new[] { ids[0], ids[2] }, Ids(selection.SelectedShapes));
            // Undo restores the deleted line under its old record ID, which is why GetShapeByID
            // can find it and it can be selected again.
            doc.UndoManager.Undo();
            selection.SelectShape(doc.GetShapeByID(new IntPtr(ids[1])), SelectionCombineMode.Union);
            // Redo deletes the line once more, and it leaves the selection again.
            doc.UndoManager.Redo();
            Assert.Equal(new[] { ids[0], ids[2] }, Ids(selection.SelectedShapes));
            doc.UndoManager.Undo();
            doc.UndoManager.Undo();
            Assert.Equal(new[] { ids[0] }, Ids(selection.SelectedShapes));
        }

        [Fact]
        public void CombineModesAndRefusals()
        {
            var s = AddShapes(4);
            var selection = doc.SelectionManager;
            selection.SelectShapes(new[] { s[0], s[1] }, SelectionCombineMode.Replace);
            // Xor of {s0, s1} with {s1, s2} keeps the shapes that are in only one set, which gives
            // {s0, s2}.
            selection.SelectShapes(new[] { s[1], s[2] }, SelectionCombineMode.Xor);
            Assert.Equal(Ids(s[0], s[2]), Ids(selection.SelectedShapes));
            // Intersect with {s2, s3} keeps only s2. Excluding s2 then empties the selection and
            // removes its groups as well.
            selection.SelectShapes(new[] { s[2], s[3] }, SelectionCombineMode.Intersect);
            Assert.Equal(Ids(s[2]), Ids(selection.SelectedShapes));
            selection.SelectShapes(new[] { s[2] }, SelectionCombineMode.Exclude);
            Assert.Equal(0, selection.SelectedShapes.Count);
            Assert.Equal(0, selection.SelectionGroups.Count);

            selection.SelectAll();
            Assert.Equal(4, selection.SelectedShapes.Count);
            selection.ClearSelection();
            Assert.Equal(0, selection.SelectedShapes.Count);

            Assert.Throws<ArgumentNullException>(() => selection.SelectShape(null, SelectionCombineMode.Union));
            // One layout for four shapes is refused, because the layout array has to match the
            // shapes one to one.
            Assert.Throws<ArgumentException>(() => selection.SelectShapes(s, new Layout[1], SelectionCombineMode.Union));
            // A combine mode outside the defined values, such as 9, raises
            // InvalidOperationException and not an argument exception.
            Assert.Throws<InvalidOperationException>(() => selection.SelectShape(s[0], (SelectionCombineMode)9));
            Assert.Throws<ArgumentOutOfRangeException>(() => selection.SelectedShapes[0]);
            s[3].Delete();
            // A shape that has been deleted is rejected as disposed.
            Assert.Throws<ObjectDisposedException>(() => selection.SelectShape(s[3], SelectionCombineMode.Union));
        }

        [Fact]
        public void MacroCommandRunByItsUniqueNameCallsTheFirstCallbackOnce()
        {
            // RemoteObject must be set before Initialize, and FinishInitialization is where
            // MacroAddIn registers its macros, so this order is needed.
            var addIn = new MacroAddIn { RemoteObject = host.Application };
            ((IEntryPoint)addIn).Initialize(null);
            ((IEntryPoint)addIn).FinishInitialization();

            // The host's command verb answers done for a known name and no such command for an
            // unknown one.
            Assert.Equal("done", host.Execute("command Test.Macro"));
            Assert.Equal(1, addIn.First);
            Assert.Equal(0, addIn.Second);
            Assert.Equal("no such command", host.Execute("command Test.Other"));
            Assert.Throws<ArgumentNullException>(() => host.Application.CommandManager.AddMacroCommand("Test.Null", "Null", null));
        }

        [Fact]
        public void CustomCommandParameterItemsAreSetAndRead()
        {
            // A GUID-based name keeps the command name unused, so that only the second Add meets a
            // duplicate.
            var name = "Test.Custom." + Guid.NewGuid().ToString("N");
            var commands = host.Application.CommandManager.Commands;
            var command = commands.Add(name, "Custom");
            Assert.Throws<ArgumentException>(() => commands.Add(name, "Again"));

            var first = command.ParameterGroups.Add();
            var second = command.ParameterGroups.Add();
            Assert.Equal(2, command.ParameterGroups.Count);
            // AddParameterItem returns an item whose concrete type follows the requested
            // ParameterItemType, which is why each cast succeeds.
            var point = (PointParameterItem)first.AddParameterItem(ParameterItemType.Point, "Start");
            var length = (LengthParameterItem)first.AddParameterItem(ParameterItemType.Length, "Length");
            var list = (ListParameterItem)second.AddParameterItem(ParameterItemType.List, "Kind");
            var shapes = (ShapeGroupParameterItem)second.AddParameterItem(ParameterItemType.ShapeGroup, "Shapes");
            var multiple = (MultipleParameterItem)second.AddParameterItem(ParameterItemType.Multiple, "Either");

            Assert.True(point.IsEmpty);
            point.Point = new Point2d(1, 2);
            length.Length = 5;
            list.Items = new[] { "a", "b" };
            list.SelectedIndex = 1;
            var s = AddShapes(2);
            shapes.SetShapes(s);
            ((TextParameterItem)multiple.GetParameterItem(ParameterItemType.Text)).Text = "x";
            // Renaming the point changes its Name, and the group still holds the same instance.
            point.Name = "From";

            Assert.Equal(new ParameterItem[] { point, length }, first.Items);
            Assert.Same(point, command.ParameterGroups[0].Items[0]);
            Assert.False(point.IsEmpty);
            Assert.Equal(2, point.Point.Y);
            Assert.Equal("From", point.Name);
            Assert.Equal(ParameterItemType.Length, length.ParameterType);
            Assert.Equal(5, length.Length);
            Assert.Equal(1, list.SelectedIndex);
            Assert.Equal(1, list.Index);
            Assert.Same(second, list.Group);
            Assert.Equal(Ids(s), Ids(shapes.SelectedShapes));
            Assert.Equal(ParameterItemType.Text, multiple.GetParameterItem(ParameterItemType.Text).ParameterType);
            Assert.False(multiple.IsEmpty);

            // A negative length and an index past the two list entries are both refused as out of
            // range.
            Assert.Throws<ArgumentOutOfRangeException>(() => length.Length = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => list.SelectedIndex = 2);
            // A Multiple item cannot hold a Multiple sub-item, and Unknown is not an addable item
            // type.
            Assert.Throws<ArgumentException>(() => multiple.GetParameterItem(ParameterItemType.Multiple));
            Assert.Throws<ArgumentException>(() => first.AddParameterItem(ParameterItemType.Unknown, "None"));
            Assert.Throws<ArgumentOutOfRangeException>(() => command.ParameterGroups[2]);
            // Replacing the items resets the selection to -1, because index 1 would be past the
            // single new item.
            list.Items = new[] { "c" };
            Assert.Equal(-1, list.SelectedIndex);

            // The rubber band is drawn with the second group as the current one; a null shape is
            // refused.
            command.CurrentParameterGroup = second;
            command.DrawShapeRubberBand(s[0]);
            Assert.Throws<ArgumentNullException>(() => command.DrawShapeRubberBand(null));
        }
    }
}
