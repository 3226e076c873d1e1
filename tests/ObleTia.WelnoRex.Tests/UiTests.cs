/*
 * xUnit tests that drive a freshly started host through its windows, tab views, zoom and point
 * transforms, tool bars, status bar and side bars, and check both the results and the exceptions
 * for bad input. xUnit builds a new instance of the class for each test, so the constructor starts
 * a host and Dispose quits it around every test. Each test begins with one document whose window
 * holds a drawing view and a layer view. The Tabs and Part helpers read live state on each use, so
 * they follow windows, drawings and tabs as the tests change them.
 */
using System;
using System.Linq;
using System.Threading;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using VallaTra;
using WelnoRexHost;
using Xunit;

namespace ObleTia.WelnoRex.Tests
{
    /// <summary> Windows, tab views, tool bars, the status bar and the bars (part 003 over the stand-in's windows), from the start. </summary>
    public unsafe class UiTests : IDisposable
    {
        readonly Host host = new Host();
        readonly Application app;
        readonly Document doc;

        public UiTests()
        {
            // Both start arguments are empty arrays. The application and its active document are
            // taken once here, so a test that switches windows has to reactivate the first one
            // before relying on them.
            host.Start(new string[0], new string[0]);
            app = host.Application;
            doc = app.ActiveDocument;
        }

        public void Dispose()
        {
            // Runs after each test, so no window, tab or tool bar change carries into the next
            // test.
            host.Quit();
        }

        /// <summary>
        /// Goes through ActiveWindow on every read, so it always shows the tabs of whichever window
        /// is active at that moment.
        /// </summary>
        TabViewCollectionClass Tabs => (TabViewCollectionClass)app.ActiveWindow.TabViews;

        /// <summary>
        /// Takes the first drawing of type Part; First throws if the document has none.
        /// </summary>
        Part Part => doc.Drawings.Cast<Drawing>().OfType<Part>().First();

        static Point2d P(double x, double y) => new Point2d(x, y);

        /// <summary>
        /// The precision argument makes each coordinate compare after rounding to 9 decimal places,
        /// which absorbs floating error from the transforms.
        /// </summary>
        static void Near(Point2d expected, Point2d actual)
        {
            Assert.Equal(expected.X, actual.X, 9);
            Assert.Equal(expected.Y, actual.Y, 9);
        }

        [Fact]
        public void TheDocumentHasAWindowWithAViewOfItsDrawingAndTheLayerView()
        {
            var windows = (WindowCollectionClass)app.Windows;
            var window = app.ActiveWindow;
            Assert.Contains(window, Enumerable.Range(0, windows.Count).Select(i => windows[i]));
            Assert.Same(doc, window.Document);

            Assert.Equal(2, Tabs.Count);
            var view = Assert.IsAssignableFrom<DrawingView>(Tabs[0]);
            Assert.Equal(doc.CurrentDrawing.ID, view.Drawing.ID);
            Assert.Same(doc, view.Document);
            Assert.IsAssignableFrom<LayerView>(Tabs[1]);
            Assert.Same(view, app.ActiveTabView);
            Assert.Equal(1, Tabs[1].TabIndex);

            // Moving the layer view to index 0 pushes the drawing view to 1, so the two tabs swap
            // places. With two tabs, 2 is out of range both as a new index and as an indexer
            // argument.
            Tabs[1].TabIndex = 0;
            Assert.Equal(1, view.TabIndex);
            Assert.Throws<ArgumentOutOfRangeException>(() => view.TabIndex = 2);
            Assert.Throws<ArgumentOutOfRangeException>(() => Tabs[2]);

            // A new document opens a new window that becomes active and sits last in the
            // collection.
            var other = Native.NewDocument();
            Assert.NotSame(window, app.ActiveWindow);
            Assert.Same(app.ActiveWindow, windows[windows.Count - 1]);
            window.Activate();
            Assert.Same(window, app.ActiveWindow);
            Assert.Same(doc, app.ActiveDocument);
            // The window is taken before its document closes, because afterwards it is gone from
            // the collection and its TabViews throws.
            var closed = windows[windows.Count - 1];
            Native.CloseDocument(other);
            Assert.Throws<ObjectDisposedException>(() => closed.TabViews);
        }

        [Fact]
        public void ShowingADrawingOpensOrActivatesItsViewAndMakesItCurrent()
        {
            var paper = doc.CurrentDrawing;
            // The new view for Part is inserted at index 1 and becomes active, and Part becomes
            // the current drawing.
            app.ActiveWindow.ShowDrawingView(Part);
            Assert.Equal(3, Tabs.Count);
            var partView = Assert.IsAssignableFrom<DrawingView>(app.ActiveTabView);
            Assert.Equal(1, partView.TabIndex);
            Assert.Equal(Part.ID, partView.Drawing.ID);
            Assert.Equal(Part.ID, doc.CurrentDrawing.ID);

            // Showing a drawing that already has a view reuses it, so the count stays at 3.
            app.ActiveWindow.ShowDrawingView(paper);
            Assert.Equal(3, Tabs.Count);
            Assert.Same(Tabs[0], app.ActiveTabView);
            Assert.Equal(paper.ID, doc.CurrentDrawing.ID);

            app.ActiveWindow.ShowLayerView();
            Assert.IsAssignableFrom<LayerView>(app.ActiveTabView);
            partView.Activate();
            Assert.Same(partView, app.ActiveTabView);

            Assert.Throws<ArgumentNullException>(() => app.ActiveWindow.ShowDrawingView(null));
            Assert.Throws<ArgumentNullException>(() => app.ActiveWindow.ActiveTabView = null);
        }

        [Fact]
        public void ZoomAndPointsBetweenScreenLayoutAndPaper()
        {
            var view = (DrawingView)app.ActiveTabView;
            // At scale 2 the scroll target lands at screen (400, 300). World (110, 60) is 10 units
            // right and up, which gives 20 pixels right and 20 up, so (420, 280), since screen y
            // grows downward. The visible world then runs from 100 − 400/2 = −100 to 300 in x and
            // from 50 − 300/2 = −100 to 200 in y.
            view.ZoomScale = 2;
            view.ScrollTo(P(100, 50));
            Near(P(400, 300), view.TransformPointWorldToScreen(P(100, 50)));
            Near(P(420, 280), view.TransformPointWorldToScreen(P(110, 60)));
            Near(P(110, 60), view.TransformPointScreenToWorld(P(420, 280)));
            Near(P(-100, -100), view.ViewBottomLeftPoint);
            Near(P(300, 200), view.ViewTopRightPoint);

            // The corners may come in either order. A span of 80 by 60 fills 800 by 600 pixels at
            // scale 10, and screen (0, 600), the bottom left, maps to world (0, 0).
            view.ZoomWindow(P(80, 60), P(0, 0));
            Assert.Equal(10, view.ZoomScale, 9);
            Near(P(0, 0), view.TransformPointScreenToWorld(P(0, 600)));
            view.ZoomAll();
            var corner = view.ViewBottomLeftPoint;
            // The check lets the fitted corner sit at or below zero on both axes and on zero on at
            // least one, so one axis may keep slack.
            Assert.True(corner.X <= 1e-9 && corner.Y <= 1e-9 && (Math.Abs(corner.X) < 1e-9 || Math.Abs(corner.Y) < 1e-9));
            Assert.Throws<ArgumentOutOfRangeException>(() => view.ZoomScale = 0);
            Assert.Throws<ArgumentException>(() => view.ZoomWindow(P(5, 5), P(5, 5)));

            var layout = doc.CurrentLayout;
            layout.Origin = P(10, 20);
            layout.Angle = 90;
            // Local (4, 0) is halved to (2, 0), turned 90° to (0, 2) and moved by the origin to
            // (10, 22). Going back, (7, 22) minus the origin is (−3, 2), turned −90° to (2, 3) and
            // doubled to (4, 6), so both axes are scaled by 2 here.
            layout.ScaleXDenominator = 2;
            Near(P(10, 22), view.TransformPointLocalToWorld(layout, P(4, 0)));
            Near(P(4, 0), view.TransformPointWorldToLocal(layout, P(10, 22)));
            Near(P(4, 6), view.TransformPointsWorldToLocal(layout, new[] { P(10, 22), P(7, 22) })[1]);
            // A layout of another drawing than the view's is rejected.
            Assert.Throws<ArgumentException>(() => view.TransformPointWorldToLocal(Part.Layouts[0], P(0, 0)));
            Assert.Throws<ArgumentNullException>(() => view.TransformPointWorldToLocal(null, P(0, 0)));
        }

        [Fact]
        public void AToolBarHasItsItemsByKind()
        {
            var toolbars = (ToolBarCollectionClass)app.ToolBars;
            // The numeric IDs are used as they stand. The first tool bar is built in, visible and
            // at index 0, and the next one starts with a combo box.
            var standard = toolbars.GetToolBarByID(0xE800);
            Assert.True(standard.BuiltIn);
            Assert.True(standard.Visible);
            Assert.Equal(0, toolbars.IndexOf(standard));
            Assert.Equal(1, toolbars.IndexOf(toolbars.GetToolBarByID(0xE801)));
            Assert.IsAssignableFrom<ToolBarComboBoxItem>(toolbars.GetToolBarByID(0xE801).Items[0]);

            var items = standard.Items;
            int count = items.Count;
            Assert.IsAssignableFrom<ToolBarButtonItem>(items[0]);
            var separator = Assert.IsAssignableFrom<ToolBarSeparatorItem>(items[3]);
            // Repeated indexing returns the same item object.
            Assert.Same(separator, items[3]);
            Assert.Throws<ArgumentOutOfRangeException>(() => items[count]);

            // Removing the separator shifts the next button into index 3 and disposes the removed
            // item. The old count is now past the end, so RemoveAt throws.
            items.Remove(separator);
            Assert.Equal(count - 1, items.Count);
            Assert.IsAssignableFrom<ToolBarButtonItem>(items[3]);
            Assert.Throws<ObjectDisposedException>(() => items.IndexOf(separator));
            Assert.Throws<ArgumentOutOfRangeException>(() => items.RemoveAt(count));
            // The test expects the tool bar returned for ID 1 to throw when its Items are read.
            Assert.Throws<ObjectDisposedException>(() => toolbars.GetToolBarByID(1).Items);
        }

        [Fact]
        public void TheStatusBarShowsInformationUntilItElapses()
        {
            // The text is read straight from the main frame's status bar rather than through
            // app.StatusBar.
            var bar = Module1.GetMainFrameStatusBar(Module1.AfxGetMainWnd());
            // With 0 the text stays. With 1 it is expected to be gone after a 30 ms sleep.
            app.StatusBar.SetInformation("Pick a point", 0);
            Assert.Equal("Pick a point", Module1.GetStatusBarText(bar));
            app.StatusBar.SetInformation("Saved", 1);
            Thread.Sleep(30);
            Assert.Equal("", Module1.GetStatusBarText(bar));
            Assert.Throws<ArgumentNullException>(() => app.StatusBar.SetInformation(null, 0));

            app.StatusBar.Visible = false;
            Assert.False(app.StatusBar.Visible);
            app.StatusBar.Visible = true;
            Assert.True(app.StatusBar.Visible);
        }

        [Fact]
        public void TheBarsShowTheirSelection()
        {
            var layers = doc.LayerTable.RootLayer.ChildLayers;
            Assert.Equal(doc.LayerTable.CurrentLayer.ID, app.LayerBar.SelectedNode.Layer.ID);
            // The layer bar selection follows CurrentLayer. A selection made on the bar itself,
            // passing null as the first argument, shows up the same way.
            doc.LayerTable.CurrentLayer = layers[1];
            Assert.Equal(layers[1].ID, app.LayerBar.SelectedNode.Layer.ID);
            Module1.SelectLayerBarLayer(null, layers[0].ID);
            Assert.Equal(layers[0].ID, app.LayerBar.SelectedNode.Layer.ID);

            Assert.Equal(doc.CurrentDrawing.ID, app.DrawingBar.SelectedNode.Drawing.ID);
            // The node of the current drawing carries no layout until a layout node is selected.
            Assert.Null(app.DrawingBar.SelectedNode.Layout);
            Module1.SelectDrawingBarNode(null, Part.ID, Part.Layouts[0].ID);
            Assert.Equal(Part.Layouts[0].ID, app.DrawingBar.SelectedNode.Layout.ID);

            Assert.Null(app.DrawComponentBar.SelectedItem);
        }

        [Fact]
        public void AClosedTabViewIsGone()
        {
            var view = Tabs[0];
            // Closing the drawing view leaves the layer view active. The closed view is disposed,
            // so reading it, closing it again or making it active all throw.
            view.Close();
            Assert.Equal(1, Tabs.Count);
            Assert.IsAssignableFrom<LayerView>(app.ActiveTabView);
            Assert.Throws<ObjectDisposedException>(() => view.TabIndex);
            Assert.Throws<ObjectDisposedException>(() => view.Close());
            Assert.Throws<ArgumentException>(() => app.ActiveWindow.ActiveTabView = view);

            // Closing the last tab leaves zero tabs and no active view, and ShowLayerView creates
            // a new one.
            app.ActiveTabView.Close();
            Assert.Equal(0, Tabs.Count);
            Assert.Null(app.ActiveTabView);
            app.ActiveWindow.ShowLayerView();
            Assert.IsAssignableFrom<LayerView>(app.ActiveTabView);

            var paper = doc.CurrentDrawing;
            app.ActiveWindow.ShowDrawingView(Part);
            var partView = app.ActiveTabView;
            // The current drawing is moved back to paper before Part is removed. Removing a
            // drawing closes its view, so the count falls from 2 back to 1 and the old view is
            // disposed.
            doc.CurrentDrawing = paper;
            doc.Drawings.Remove(Part);
            Assert.Equal(1, Tabs.Count);
            Assert.Throws<ObjectDisposedException>(() => partView.TabIndex);
        }
    }
}
