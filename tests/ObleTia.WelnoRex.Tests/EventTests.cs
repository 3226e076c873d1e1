/*
 * Checks that changes made in the engine reach handlers on the document, its tables and managers,
 * the application, add-in entry points and event scripts. Each test writes scripts into a fresh
 * temporary folder and starts the host with that folder or with none. It then connects an add-in
 * where needed, triggers the change, and compares the ordered list of what the handlers heard.
 * Event scripts sit in subfolders named after their event and pass values back through the shared
 * Variables dictionary, which tests read with the host's eval command.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> Events: the engine tells the managed side of its changes; add-ins and event scripts hear of them. </summary>
    public class EventTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, with a GUID keeping the names of different
        /// instances apart; it is created at construction and deleted in Dispose.
        /// </summary>
        readonly string scripts = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "welnorex-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Not started here: each test starts it, some with the script folder as the second
        /// argument.
        /// </summary>
        readonly Host host = new Host();
        /// <summary>
        /// Handlers append here, so the tests check both what fired and in what order.
        /// </summary>
        readonly List<string> heard = new List<string>();

        public void Dispose()
        {
            host.Quit();
            Directory.Delete(scripts, true);
        }

        void WriteScript(string name, string code)
        {
            // A name may include a subfolder, the event name for event scripts, so the folder is
            // made first.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(scripts, name)));
            File.WriteAllText(Path.Combine(scripts, name), code);
        }

        /// <summary> An add-in's entry point, connected as the add-in loader connects it. </summary>
        ApplicationEntryPoint AddIn()
        {
            // The entry point gets the running application before Initialize is called through the
            // explicit interface with null; its events then report what happens in that
            // application, as the tests below check.
            var entryPoint = new ApplicationEntryPoint();
            entryPoint.RemoteObject = host.Application;
            ((IEntryPoint)entryPoint).Initialize(null);
            return entryPoint;
        }

        [Fact]
        public void AddInHearsTheCurrentLayerThatAScriptSets()
        {
            // The plain script makes the second layer current; the event script, in the folder
            // named after the layer table's event, stores the new layer's name and the sender's
            // base type name.
            WriteScript("layer.csx", "var t = ActiveDocument.LayerTable; t.CurrentLayer = t.RootLayer.ChildLayers[1];");
            WriteScript("LayerTable.CurrentLayerChanged/a.csx", "Variables[\"layer\"] = ((CurrentLayerChangedEventArgs)EventArgs).NewCurrentLayer.Name + \" \" + EventSender.GetType().BaseType.Name;");
            host.Start(new string[0], new[] { scripts });
            var addIn = AddIn();
            addIn.CurrentLayerChanged += (sender, e) => heard.Add(e.NewCurrentLayer.Name);
            host.Document.LayerTable.CurrentLayerChanged += (sender, e) => heard.Add("table " + e.NewCurrentLayer.Name);

            // The host command is expected to answer done; the table's own handler hears the
            // change before the add-in's, and the event script sees a sender whose base type is
            // LayerTable.
            Assert.Equal("done", host.Execute("run 0"));
            Assert.Equal(new[] { "table Layer2", "Layer2" }, heard);
            Assert.Equal("Layer2 LayerTable", host.Execute("eval Variables[\"layer\"]"));

            // Making the root layer current is refused and raises no further event, so the count
            // stays 2.
            Assert.Throws<ArgumentException>(() => host.Document.LayerTable.CurrentLayer = host.Document.LayerTable.RootLayer);
            Assert.Equal(2, heard.Count);
        }

        [Fact]
        public void EventScriptOrHandlerCancelsTheSave()
        {
            // The script cancels only while the cancel key exists in Variables.
            WriteScript("Document.BeforeSave/cancel.csx", "((DocumentBeforeSaveEventArgs)EventArgs).Cancel = Variables.ContainsKey(\"cancel\");");
            host.Start(new string[0], new[] { scripts });
            var doc = host.Document;
            var file = Path.Combine(scripts, "drawing.rcd");
            doc.AfterSave += (sender, e) => heard.Add("after");
            host.Application.DocumentAfterSave += (sender, e) => heard.Add("application after");
            host.Application.DocumentBeforeSave += (sender, e) => heard.Add("application before");

            // With the script cancelling, the application's before event still fires, but no file
            // is written and no after event follows.
            host.Execute("eval Variables[\"cancel\"] = true");
            doc.SaveAs(file);
            Assert.False(File.Exists(file));
            Assert.Equal(new[] { "application before" }, heard);

            host.Execute("eval Variables.Remove(\"cancel\")");
            var cancel = true;
            // A document handler that cancels stops the save before the application's before
            // event, so nothing new is heard.
            doc.BeforeSave += (sender, e) => e.Cancel = cancel;
            doc.SaveAs(file);
            Assert.False(File.Exists(file));
            Assert.Single(heard);

            // Once nothing cancels, the file is written and the order is the application's before
            // event, the document's after event, then the application's after event.
            cancel = false;
            doc.SaveAs(file);
            Assert.True(File.Exists(file));
            Assert.Equal(new[] { "application before", "application before", "after", "application after" }, heard);
        }

        [Fact]
        public void ShapeAddedAndShapeDeleteFireOnceEach()
        {
            host.Start(new string[0], new string[0]);
            var doc = host.Document;
            var addIn = AddIn();
            addIn.ShapeAdded += (sender, e) => heard.Add("added " + e.Shape.RecordID);
            addIn.ShapeDelete += (sender, e) => heard.Add("delete " + e.Shape.RecordID);
            // The shape passed to the document's delete event still reports this document.
            doc.ShapeDelete += (sender, e) => heard.Add("document delete " + (e.Shape.Document == doc));

            var shapes = doc.CurrentDrawing.Shapes;
            var line = shapes.AddLine(new Point2d(0, 0), new Point2d(1, 1));
            var id = line.RecordID;
            shapes.Remove(line);
            // Adding raises one event; removing raises the document's delete event before the
            // add-in's.
            Assert.Equal(new[] { "added " + id, "document delete True", "delete " + id }, heard);

            // A factory shape is never added to a drawing, so transforming it raises no add or
            // delete event and the count stays 3.
            host.Application.ShapeFactory.CreateLine(new Point2d(0, 0), new Point2d(2, 0)).Transform(new Point2d(0, 0), 1, 1, 90, new Point2d(1, 1));
            Assert.Equal(3, heard.Count);
        }

        [Fact]
        public void SelectionChangedFiresOnTheManagerAndTheApplication()
        {
            host.Start(new string[0], new string[0]);
            var doc = host.Document;
            var line = doc.CurrentDrawing.Shapes.AddLine(new Point2d(0, 0), new Point2d(1, 1));
            doc.SelectionManager.SelectionChanged += (sender, e) => heard.Add("manager " + (sender == doc.SelectionManager));
            AddIn().SelectionChanged += (sender, e) => heard.Add("application " + (e.Document == doc));

            // Selecting and clearing each raise the manager's event and then the application's,
            // with the manager as sender and this document in the application's arguments.
            doc.SelectionManager.SelectShape(line, SelectionCombineMode.Replace);
            doc.SelectionManager.ClearSelection();
            Assert.Equal(new[] { "manager True", "application True", "manager True", "application True" }, heard);
        }

        [Fact]
        public void ActivatingATabViewOrAWindowReachesAddInsAndEventScripts()
        {
            WriteScript("TabViewActivated/a.csx", "Variables[\"tab\"] = ((TabViewEventArgs)EventArgs).TabView.TabIndex;");
            WriteScript("WindowActivated/a.csx", "Variables[\"window\"] = ((WindowEventArgs)EventArgs).Window.Document.CurrentDrawing.Name;");
            host.Start(new string[0], new[] { scripts });
            var window = host.Application.ActiveWindow;
            var drawingView = window.ActiveTabView;
            var addIn = AddIn();
            // Each handler checks that ActiveTabView already names the tab view being activated
            // when the event arrives.
            addIn.TabViewActivated += (sender, e) => heard.Add((e.TabView is LayerView ? "layer " : "drawing ") + (e.TabView == host.Application.ActiveTabView));
            addIn.WindowActivated += (sender, e) => heard.Add("window " + (e.Window == window));

            // Showing the layer view activates it; activating the drawing view and then the window
            // each raise one more event, in that order.
            window.ShowLayerView();
            drawingView.Activate();
            window.Activate();
            Assert.Equal(new[] { "layer True", "drawing True", "window True" }, heard);
            // The tab script keeps the last tab activated, the drawing view with tab index 0, and
            // the window script keeps the current drawing's name.
            Assert.Equal("0", host.Execute("eval Variables[\"tab\"]"));
            Assert.Equal("Paper1", host.Execute("eval Variables[\"window\"]"));
        }

        [Fact]
        public void TablesDrawingsLayoutsSettingsAndQuitReachTheApplication()
        {
            host.Start(new string[0], new string[0]);
            var doc = host.Document;
            var app = host.Application;
            // Handlers sit on the application only; each change below is made through the document
            // and must still reach them.
            app.LayerChanged += (sender, e) => heard.Add("layer " + e.Layer.Name);
            app.DrawingChanged += (sender, e) => heard.Add("drawing " + e.Drawing.Name);
            app.LayoutChanged += (sender, e) => heard.Add("layout " + e.Layout.Name);
            app.ShapeSettingsChanged += (sender, e) => heard.Add("settings " + (e.Settings == doc.TextSettings));
            app.ShapeSettingsStyleChanged += (sender, e) => heard.Add("style " + e.Style.Name);
            app.ApplicationQuit += (sender, e) => heard.Add("quit");

            doc.LayerTable.CurrentLayer.Name = "Walls";
            doc.CurrentDrawing.Name = "Plan";
            doc.CurrentDrawing.Layouts[0].Name = "Main";
            doc.TextSettings.FontHeight = 5;
            ((TextSettings)doc.TextSettings.Styles[0].Settings).FontHeight = 7;
            // Quitting raises ApplicationQuit last, after every change event.
            host.Quit();
            Assert.Equal(new[] { "layer Walls", "drawing Plan", "layout Main", "settings True", "style Standard", "quit" }, heard);
        }
    }
}
