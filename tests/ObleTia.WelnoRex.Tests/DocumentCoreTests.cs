/*
 * Checks the tables and state of the document that the host opens at start. These cover layers and
 * the current layer, drawings, colors, linetypes and their events, paper state, settings and
 * styles, undo and redo, and refused arguments. Each test runs on a fresh host, started in the
 * constructor and quit in Dispose, so one test's changes are not seen by another. Values are often
 * changed through one object and read back another way, such as looking a layer up again by ID, to
 * show the change is stored in the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObleTia.WelnoRex;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> The document core (part 003 over the engine stand-in), on the document that the host creates at start. </summary>
    public class DocumentCoreTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Document doc;

        public DocumentCoreTests()
        {
            host.Start(new string[0], new string[0]);
            doc = host.Application.ActiveDocument;
        }

        public void Dispose()
        {
            host.Quit();
        }

        /// <summary>
        /// Looked up anew each time from the root's child list; the start document has two
        /// top-level layers, the first of them current.
        /// </summary>
        Layer SecondLayer => doc.LayerTable.RootLayer.ChildLayers[1];

        [Fact]
        public void CurrentLayerAndCurrentDrawingChange()
        {
            var layers = doc.LayerTable.RootLayer.ChildLayers;
            Assert.Equal(2, layers.Count);
            Assert.True(layers[0].IsCurrent);

            // Setting the current layer moves the IsCurrent flag: the new layer gains it and the
            // old one loses it.
            doc.LayerTable.CurrentLayer = SecondLayer;
            Assert.Equal(SecondLayer.ID, doc.LayerTable.CurrentLayer.ID);
            Assert.True(SecondLayer.IsCurrent);
            Assert.False(layers[0].IsCurrent);

            // Single demands exactly one Part among the drawings; the drawing current at start is
            // a different one.
            var part = doc.Drawings.Cast<Drawing>().Single(d => d is Part);
            Assert.NotEqual(part.ID, doc.CurrentDrawing.ID);
            doc.CurrentDrawing = part;
            Assert.Equal(part.ID, doc.CurrentDrawing.ID);
        }

        [Fact]
        public void LayerPropertiesAreStored()
        {
            var layer = SecondLayer;
            layer.Color = doc.Colors[3];
            layer.Linetype = doc.Linetypes[1];
            layer.Linewidth = doc.Linewidths[2];
            layer.Printable = false;
            layer.Hide = true;
            layer.Name = "Walls";

            Assert.Equal(doc.Colors[3].Number, layer.Color.Number);
            Assert.Equal(doc.Linetypes[1].Number, layer.Linetype.Number);
            Assert.Equal(doc.Linewidths[2].Number, layer.Linewidth.Number);
            Assert.False(layer.Printable);
            Assert.True(layer.Hide);
            // The new name is read back through a fresh lookup by ID.
            Assert.Equal("Walls", doc.LayerTable.GetLayerByID(layer.ID).Name);
        }

        [Fact]
        public void UserColorTakesRgbAndSystemColorRefuses()
        {
            // A user color is one that is neither a system color nor the layer color.
            var user = doc.Colors.Cast<ColorItem>().First(c => !c.IsSystemColor && !c.IsLayerColor);
            // RGB keeps red in the lowest byte: 0x123456 gives R 0x56, G 0x34 and B 0x12.
            user.RGB = 0x123456;
            Assert.Equal(0x123456, user.RGB);
            Assert.Equal(0x56, user.R);
            Assert.Equal(0x34, user.G);
            Assert.Equal(0x12, user.B);

            var system = doc.Colors.Cast<ColorItem>().First(c => c.IsSystemColor);
            var before = system.RGB;
            // A system color refuses a new RGB and keeps its old value.
            Assert.Throws<NotSupportedException>(() => system.RGB = 0x123456);
            Assert.Equal(before, system.RGB);
        }

        [Fact]
        public void UserLinetypeIsRenamedMovedAndRemoved()
        {
            var heard = new List<string>();
            // Handlers record the order of events; the user linetype picked below has number 16,
            // so each entry names it.
            doc.LinetypeItemChanged += (sender, e) => heard.Add("changed " + e.Linetype.Number);
            doc.LinetypesChanged += (sender, e) => heard.Add("moved");
            doc.LinetypeItemDeleting += (sender, e) => heard.Add("deleting " + e.Linetype.Number);
            var user = doc.Linetypes.Cast<LinetypeItem>().First(l => !l.IsSystemLinetype && !l.IsLayerLinetype);
            // Renaming and setting pitches each raise one item-changed event, moving to the last
            // index raises one list-changed event, and removing raises the deleting event.
            user.Name = "Rail";
            user.Pitches = new[] { 4.0, 1.0 };
            user.Index = doc.Linetypes.Count - 1;
            Assert.Equal("Rail", doc.Linetypes[doc.Linetypes.Count - 1].Name);
            Assert.Equal(new[] { 4.0, 1.0 }, user.Pitches);

            doc.Linetypes.RemoveAt(user.Index);
            Assert.DoesNotContain(doc.Linetypes.Cast<LinetypeItem>(), l => l.Name == "Rail");
            Assert.Equal(new[] { "changed 16", "changed 16", "moved", "deleting 16" }, heard);
            Assert.Throws<NotSupportedException>(() => doc.Linetypes[1].Name = "Mine");
        }

        [Fact]
        public void PaperStateDecidesVisibleAndEditable()
        {
            var paper = doc.CurrentDrawing;
            // View shows the paper but blocks editing, Inactive hides it, and Selected allows
            // both.
            paper.State = ShapeState.View;
            Assert.True(paper.Visible);
            Assert.False(paper.Editable);
            paper.State = ShapeState.Inactive;
            Assert.False(paper.Visible);
            Assert.False(paper.Editable);
            paper.State = ShapeState.Selected;
            Assert.True(paper.Visible && paper.Editable);
        }

        [Fact]
        public void SettingsAndStylesAreStored()
        {
            var settings = doc.BasicShapeSettings;
            settings.Color = doc.Colors[4];
            Assert.Equal(doc.Colors[4].Number, doc.BasicShapeSettings.Color.Number);

            var style = doc.BasicShapeSettingsStyles[0];
            // Assigning the settings stores their values in the style, read back through a cast to
            // the basic settings type.
            style.Settings = settings;
            Assert.Equal(doc.Colors[4].Number, ((BasicShapeSettings)style.Settings).Color.Number);

            doc.CurrentBasicShapeStyleName = style.Name;
            Assert.Equal(style.Name, doc.CurrentBasicShapeStyleName);
        }

        [Fact]
        public void UndoAndRedoRestoreAChange()
        {
            var layer = SecondLayer;
            var name = layer.Name;
            // The rename is recorded in the undo history; undo restores the old name and offers
            // redo, which reapplies the new one.
            layer.Name = "Changed";
            Assert.True(doc.UndoManager.CanUndo);

            doc.UndoManager.Undo();
            Assert.Equal(name, doc.LayerTable.GetLayerByID(layer.ID).Name);
            Assert.True(doc.UndoManager.CanRedo);

            doc.UndoManager.Redo();
            Assert.Equal("Changed", doc.LayerTable.GetLayerByID(layer.ID).Name);
        }

        [Fact]
        public void InvalidArgumentsAreRefused()
        {
            Assert.Throws<ArgumentNullException>(() => doc.LayerTable.CurrentLayer = null);
            Assert.Throws<ArgumentNullException>(() => doc.CurrentDrawing = null);

            // A second started host has its own document; its layer, though valid there, is
            // refused as this document's current layer.
            var other = new Host();
            other.Start(new string[0], new string[0]);
            // The finally block quits the second host even when the assertion fails.
            try
            {
                var foreign = other.Document.LayerTable.RootLayer.ChildLayers[1];
                Assert.Throws<ArgumentException>(() => doc.LayerTable.CurrentLayer = foreign);
            }
            finally
            {
                other.Quit();
            }

            // 100 is accepted while 0 and 101 are refused, leaving 100 in place.
            doc.DotSize = 100;
            Assert.Throws<ArgumentException>(() => doc.DotSize = 0);
            Assert.Throws<ArgumentException>(() => doc.DotSize = 101);
            Assert.Equal(100, doc.DotSize);
        }
    }
}
