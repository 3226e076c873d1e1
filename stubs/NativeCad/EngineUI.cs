// Stand-in for the native program's MFC/BCG windows: the main frame, its document windows (MDI child frames) and their
// tab views (drawing views and the layer view), the tool bars and their buttons, the status bar, and the layer, drawing
// and draw component bars. Nothing is drawn: each keeps what the managed side sets and reads. An HWND__*, CObject*,
// CWnd* or CDJ2TabView* of a window and a CBCGPToolbarButton* point at its model object; a CRuntimeClass* at a model Type.
using System;
using System.Collections.Generic;
using System.Linq;
using NativeCad;

internal struct CBCGPMDIChildWnd { }
internal struct CMDIChildWnd { }
internal struct CDJ2View { }
internal struct CLayerTableView { }
internal struct CBCGPStatusBar { }
internal struct CLayerBar { }
internal struct CDrawingBar { }
internal struct CDrawComponentBar { }

namespace NativeCad
{
    /// <summary>A window or bar; Visible is its WS_VISIBLE style, Destroyed that its HWND is gone.</summary>
    internal class WndModel
    {
        public bool Visible = true;
        public bool Destroyed;
    }

    /// <summary>
    /// A document window and its tab control: the tabs in order, the active one, and what the bars show selected while
    /// it is active (a layer id, a drawing and layout id; null: none chosen).
    /// </summary>
    internal class FrameModel : WndModel
    {
        public DocModel Doc;
        public readonly List<ViewModel> Tabs = new List<ViewModel>();
        public ViewModel Active;
        public int? SelectedLayer;
        public int[] SelectedDrawing;
    }

    internal class ViewModel : WndModel
    {
        public FrameModel Frame;
    }

    internal class LayerViewModel : ViewModel
    {
    }

    /// <summary>A drawing view: its drawing (and layout), the world point at its centre, its zoom scale (pixels per unit) and client size in pixels.</summary>
    internal class DrawingViewModel : ViewModel
    {
        public int DrawingId;
        public int LayoutId = -1;
        public double CenterX, CenterY, Scale = 1;
        public double Width = 800, Height = 600;
    }

    internal class ToolBarModel : WndModel
    {
        public int Id;
        public readonly List<ButtonModel> Buttons = new List<ButtonModel>();
    }

    /// <summary>A tool bar button: its style (TBBS_SEPARATOR for a separator).</summary>
    internal class ButtonModel
    {
        public uint Style;
    }

    internal class ComboButtonModel : ButtonModel
    {
    }

    /// <summary>The status bar's information text and until when it shows (then the idle text).</summary>
    internal class StatusBarModel : WndModel
    {
        public string Text = "";
        public DateTime Until = DateTime.MaxValue;
    }

    /// <summary>The main frame: its bars, and one document window per open document, made when first asked.</summary>
    internal static unsafe class Ui
    {
        public const uint TBBS_SEPARATOR = 0x0001;

        public static readonly WndModel MainFrame = new WndModel();
        public static readonly StatusBarModel StatusBar = new StatusBarModel();
        public static readonly WndModel LayerBar = new WndModel(), DrawingBar = new WndModel(), DrawComponentBar = new WndModel();
        public static readonly List<ToolBarModel> ToolBars = new List<ToolBarModel>
        {
            // AFX_IDW_TOOLBAR: new, open, save | undo, redo; the properties bar: layer, colour, linetype, linewidth.
            ToolBar(0xE800, 0xE100, 0xE101, 0xE103, 0, 0xE12B, 0xE12C),
            ToolBar(0xE801, -0x8100, -0x8101, -0x8102, -0x8103),
        };
        static readonly List<FrameModel> frames = new List<FrameModel>();

        /// <summary>A tool bar of buttons by command id (0: a separator, negative: a combo box).</summary>
        static ToolBarModel ToolBar(int id, params int[] commands)
        {
            var bar = new ToolBarModel { Id = id };
            foreach (int c in commands)
                bar.Buttons.Add(c < 0 ? new ComboButtonModel() : new ButtonModel { Style = c == 0 ? TBBS_SEPARATOR : 0 });
            return bar;
        }

        /// <summary>
        /// The document windows: a closed document's window is destroyed, a removed drawing's view closes; a new document
        /// gets a window with a view of its current drawing and the layer view.
        /// </summary>
        public static List<FrameModel> Frames()
        {
            foreach (var frame in frames.Where(f => !DocModel.Documents.Contains(f.Doc)).ToList())
            {
                frame.Destroyed = true;
                frame.Tabs.ForEach(v => v.Destroyed = true);
                frames.Remove(frame);
            }
            foreach (var view in frames.SelectMany(f => f.Tabs).OfType<DrawingViewModel>().Where(v => v.Frame.Doc.Drawing(v.DrawingId) == null).ToList())
                Close(view);
            foreach (var doc in DocModel.Documents.Where(d => !frames.Any(f => f.Doc == d)).ToList())
            {
                var frame = new FrameModel { Doc = doc };
                frames.Add(frame);
                frame.Active = AddView(frame, doc.State.Props.Get("CurrentDrawing", -1));
                frame.Tabs.Add(new LayerViewModel { Frame = frame });
            }
            return frames;
        }

        public static FrameModel ActiveFrame() => Frames().FirstOrDefault(f => f.Doc == DocModel.Active);

        /// <summary>A window as its handle finds it: null once destroyed.</summary>
        public static object Live(void* p)
        {
            var o = Handles.Get<object>(p);
            Frames();
            return (o as WndModel)?.Destroyed == true ? null : o;
        }

        public static DrawingViewModel AddView(FrameModel frame, int drawingId)
        {
            var view = new DrawingViewModel { Frame = frame, DrawingId = drawingId };
            frame.Tabs.Insert(frame.Tabs.FindLastIndex(v => v is DrawingViewModel) + 1, view);
            ZoomAll(view);
            return view;
        }

        /// <summary>Makes a tab the active one (the program tells it); a drawing view's drawing becomes the document's current drawing.</summary>
        public static void Activate(FrameModel frame, ViewModel view)
        {
            frame.Active = view;
            Events.TabViewActivated(view);
            if (view is DrawingViewModel d && frame.Doc.State.Props.Get("CurrentDrawing", -1) != d.DrawingId)
            {
                var drawing = frame.Doc.Drawing(d.DrawingId);
                if (drawing == null || drawing.Layouts.Count == 0)
                    return;
                frame.Doc.State.Props.Set("CurrentDrawing", drawing.Id);
                frame.Doc.State.Props.Set("CurrentLayout", drawing.Layouts.Any(l => l.Id == d.LayoutId) ? d.LayoutId : drawing.Layouts[0].Id);
                Events.CurrentDrawingChanged(frame.Doc, drawing.Id);
            }
        }

        /// <summary>Removes a tab; the tab after it (or the last one) becomes active.</summary>
        public static void Close(ViewModel view)
        {
            var frame = view.Frame;
            int index = frame.Tabs.IndexOf(view);
            frame.Tabs.Remove(view);
            view.Destroyed = true;
            if (frame.Active == view)
                frame.Active = null;
            if (frame.Active == null && frame.Tabs.Count > 0)
                Activate(frame, frame.Tabs[Math.Min(index, frame.Tabs.Count - 1)]);
        }

        /// <summary>The box (x0, y0, x1, y1) of a drawing: a paper's sheet and the shapes in the drawing.</summary>
        static double[] Extent(DocModel doc, int drawingId, IEnumerable<FeatureModel> features)
        {
            var points = features.SelectMany(Shapes.BoundPoints).ToList();
            var drawing = doc.Drawing(drawingId);
            if (drawing != null && drawing.Type == DrawingType.Paper)
            {
                points.Add(new[] { 0.0, 0.0 });
                points.Add(new[] { Docs.PaperSize(drawing, 0), Docs.PaperSize(drawing, 1) });
            }
            return Shapes.Box(points);
        }

        public static void ZoomAll(DrawingViewModel view)
        {
            var doc = view.Frame.Doc;
            Fit(view, Extent(doc, view.DrawingId, doc.State.Features.Values.Where(f => !f.Deleted && f.DrawingId == view.DrawingId)));
        }

        public static void ZoomSelection(DrawingViewModel view)
        {
            var doc = view.Frame.Doc;
            Fit(view, Shapes.Box(Commands.Selected(doc).Select(s => doc.Feature(s.Key)).Where(f => f != null && f.DrawingId == view.DrawingId).SelectMany(Shapes.BoundPoints)));
        }

        /// <summary>Centres a box in the view and, unless it has no width and no height, scales it to fit.</summary>
        public static void Fit(DrawingViewModel view, double[] box)
        {
            if (box == null)
                return;
            view.CenterX = (box[0] + box[2]) / 2;
            view.CenterY = (box[1] + box[3]) / 2;
            double w = box[2] - box[0], h = box[3] - box[1];
            if (w > 0 || h > 0)
                view.Scale = Math.Min(w > 0 ? view.Width / w : double.MaxValue, h > 0 ? view.Height / h : double.MaxValue);
        }
    }
}

internal static unsafe partial class Module1
{
    static T Wnd<T>(void* p) where T : class => Ui.Live(p) as T;

    static FrameModel TabFrame(void* tabView) => Wnd<FrameModel>(tabView);

    static DrawingViewModel View(CDJ2View* view) => Wnd<DrawingViewModel>(view);

    /// <summary>The main frame window (AfxGetMainWnd).</summary>
    internal static CWnd* AfxGetMainWnd() => Handles.Of<CWnd>(Ui.MainFrame);

    /// <summary>CWnd::FromHandlePermanent: the window of a handle, or null once it is destroyed.</summary>
    internal static CObject* aldy(HWND__* hWnd) => Handles.Of<CObject>(Ui.Live(hWnd));

    /// <summary>DYNAMIC_DOWNCAST: the object when it is of the runtime class, else null.</summary>
    internal static CObject* ashv(CRuntimeClass* runtimeClass, CObject* obj)
    {
        return Handles.Get<Type>(runtimeClass)?.IsInstanceOfType(Handles.Get<object>(obj)) == true ? obj : null;
    }

    /// <summary>RUNTIME_CLASS(CDJ2BaseView).</summary>
    internal static CRuntimeClass* acaq() => Handles.Of<CRuntimeClass>(typeof(ViewModel));

    /// <summary>RUNTIME_CLASS(CBCGPMDIChildWnd).</summary>
    internal static CRuntimeClass* alxf() => Handles.Of<CRuntimeClass>(typeof(FrameModel));

    internal static CRuntimeClass* GetDJ2ViewRuntimeClass() => Handles.Of<CRuntimeClass>(typeof(DrawingViewModel));

    internal static CRuntimeClass* GetToolbarComboBoxButtonRuntimeClass() => Handles.Of<CRuntimeClass>(typeof(ComboButtonModel));

    /// <summary>CWnd::GetStyle: WS_VISIBLE (0x10000000) of a window or bar.</summary>
    internal static int amcu(CWnd* wnd) => Wnd<WndModel>(wnd)?.Visible == true ? 0x10000000 : 0;

    /// <summary>CFrameWnd::ShowControlBar.</summary>
    internal static void ShowControlBar(CWnd* bar, int show) => Wnd<WndModel>(bar).Visible = show != 0;

    /// <summary>CView::GetDocument.</summary>
    internal static CDJ2Doc* GetViewDocument(CDJ2BaseView* view) => Handles.Of<CDJ2Doc>(Wnd<ViewModel>(view)?.Frame.Doc);

    /// <summary>Makes sure the MFC document has its managed document object (the program attaches it when it opens a document).</summary>
    internal static void acls(CDJ2Doc* doc)
    {
    }

    /// <summary>The managed document object of an MFC document.</summary>
    internal static ObleTia.WelnoRex.Document aclt(CDJ2Doc* doc) => Native.GetDocument(doc);

    internal static int GetDocumentWindowCount(CWnd* mainWnd) => Ui.Frames().Count;

    internal static HWND__* GetDocumentWindow(CWnd* mainWnd, int index) => Handles.Of<HWND__>(Ui.Frames()[index]);

    /// <summary>CMDIFrameWnd::MDIGetActive: the window of the active document.</summary>
    internal static HWND__* GetActiveDocumentWindow(CWnd* mainWnd) => Handles.Of<HWND__>(Ui.ActiveFrame());

    /// <summary>CMDIChildWnd::MDIActivate: its document becomes the active one.</summary>
    internal static void akxu(CMDIChildWnd* wnd) => Native.ActivateDocument(GetFrameDocument((CFrameWnd*)wnd));

    /// <summary>CFrameWnd::GetActiveDocument.</summary>
    internal static CDJ2Doc* GetFrameDocument(CFrameWnd* wnd) => Handles.Of<CDJ2Doc>(Wnd<FrameModel>(wnd)?.Doc);

    /// <summary>The tab view of a document window.</summary>
    internal static CDJ2TabView* GetChildFrameTabView(CBCGPMDIChildWnd* wnd) => Handles.Of<CDJ2TabView>(Wnd<FrameModel>(wnd));

    internal static int GetTabCount(CDJ2TabView* tabView) => TabFrame(tabView).Tabs.Count;

    internal static HWND__* GetTabWnd(CDJ2TabView* tabView, int index) => Handles.Of<HWND__>(TabFrame(tabView).Tabs[index]);

    internal static HWND__* GetActiveTabWnd(CDJ2TabView* tabView) => Handles.Of<HWND__>(TabFrame(tabView).Active);

    /// <summary>The index of a view's tab, or -1.</summary>
    internal static int FindTab(CDJ2TabView* tabView, HWND__* hWnd) => TabFrame(tabView).Tabs.IndexOf(Handles.Get<ViewModel>(hWnd));

    /// <summary>CBCGPTabWnd::SetActiveTab.</summary>
    internal static void airc(CRcBCGPTabView* tabView, int index)
    {
        var frame = TabFrame(tabView);
        if (index >= 0 && index < frame.Tabs.Count)
            Ui.Activate(frame, frame.Tabs[index]);
    }

    /// <summary>CBCGPTabWnd::MoveTab.</summary>
    internal static int MoveTab(CRcBCGPTabView* tabView, int from, int to)
    {
        var tabs = TabFrame(tabView).Tabs;
        if (from < 0 || from >= tabs.Count || to < 0 || to >= tabs.Count)
            return 0;
        var view = tabs[from];
        tabs.RemoveAt(from);
        tabs.Insert(to, view);
        return 1;
    }

    /// <summary>CBCGPTabWnd::RemoveTab: closes the view.</summary>
    internal static int RemoveTab(CRcBCGPTabView* tabView, int index)
    {
        var frame = TabFrame(tabView);
        if (index < 0 || index >= frame.Tabs.Count)
            return 0;
        Ui.Close(frame.Tabs[index]);
        return 1;
    }

    /// <summary>The tab index of a drawing's view, or -1.</summary>
    internal static int adcd(CDJ2TabView* tabView, DrawingFeatureBase* drawing)
    {
        int id = Docs.Drawing(drawing).Id;
        return TabFrame(tabView).Tabs.FindIndex(v => v is DrawingViewModel d && d.DrawingId == id);
    }

    /// <summary>Opens a view of a drawing in a new tab, unless it has one.</summary>
    internal static int AddDrawingTab(CDJ2TabView* tabView, DrawingFeatureBase* drawing)
    {
        if (adcd(tabView, drawing) == -1)
            Ui.AddView(TabFrame(tabView), Docs.Drawing(drawing).Id);
        return 1;
    }

    internal static int adbu(CDJ2TabView* view, Paper2dFeature* paper) => AddDrawingTab(view, (DrawingFeatureBase*)paper);
    internal static int adbv(CDJ2TabView* view, PartDrawing2dFeature* drawing) => AddDrawingTab(view, (DrawingFeatureBase*)drawing);
    internal static int adbw(CDJ2TabView* view, DrawComponent2dFeatureDefine* define) => AddDrawingTab(view, (DrawingFeatureBase*)define);
    internal static int adbz(CDJ2TabView* view, DrawingFeatureBase* drawing) => AddDrawingTab(view, drawing);
    internal static int adca(CDJ2TabView* view, DrawingFeatureBase* drawing) => AddDrawingTab(view, drawing);

    /// <summary>The view of a drawing in a tab view, or null.</summary>
    internal static CDJ2View* adcc(CDJ2TabView* tabView, DrawingFeatureBase* drawing)
    {
        int index = adcd(tabView, drawing);
        return index == -1 ? null : Handles.Of<CDJ2View>(TabFrame(tabView).Tabs[index]);
    }

    /// <summary>Recalculates the tab view's layout after a tab change.</summary>
    internal static void adck(CDJ2TabView* tabView)
    {
    }

    /// <summary>Shows the layer view: its tab becomes active (a closed one opens again, last).</summary>
    internal static void adcl(CDJ2TabView* tabView)
    {
        var frame = TabFrame(tabView);
        var view = frame.Tabs.OfType<LayerViewModel>().FirstOrDefault();
        if (view == null)
            frame.Tabs.Add(view = new LayerViewModel { Frame = frame });
        Ui.Activate(frame, view);
    }

    /// <summary>The layer view of a tab view, or null.</summary>
    internal static CLayerTableView* adco(CDJ2TabView* tabView) => Handles.Of<CLayerTableView>(TabFrame(tabView).Tabs.OfType<LayerViewModel>().FirstOrDefault());

    internal static void agjq(CLayerTableView* view, uint backColor) { }

    internal static int aluw(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Type == DrawingType.Paper ? 1 : 0;
    internal static int alxt(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Type == DrawingType.Part ? 1 : 0;
    internal static int alxu(DrawingFeatureBase* drawing) => Docs.Drawing(drawing).Type == DrawingType.MasterDrawComponent ? 1 : 0;

    /// <summary>The drawing of a drawing view.</summary>
    internal static DrawingFeatureBase* adjf(CDJ2View* view)
    {
        var v = View(view);
        return Handles.Of<DrawingFeatureBase>(v.Frame.Doc.Drawing(v.DrawingId));
    }

    /// <summary>Shows a layout of the paper in a drawing view.</summary>
    internal static void adjg(CDJ2View* view, PartDrawingLayout* layout) => View(view).LayoutId = Docs.Layout(layout).Id;

    internal static double GetViewZoomScale(CDJ2View* view) => View(view).Scale;

    internal static int SetViewZoomScale(CDJ2View* view, double scale)
    {
        if (!(scale > 0) || double.IsInfinity(scale))
            return 0;
        View(view).Scale = scale;
        return 1;
    }

    internal static void ScrollViewTo(CDJ2View* view, double x, double y)
    {
        var v = View(view);
        v.CenterX = x;
        v.CenterY = y;
    }

    internal static void ZoomViewAll(CDJ2View* view) => Ui.ZoomAll(View(view));

    internal static void ZoomViewSelection(CDJ2View* view) => Ui.ZoomSelection(View(view));

    /// <summary>Fits a window (two corners) into the view; 0 when it has no width and no height.</summary>
    internal static int ZoomViewWindow(CDJ2View* view, double x1, double y1, double x2, double y2)
    {
        if (x1 == x2 && y1 == y2)
            return 0;
        Ui.Fit(View(view), new[] { Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2) });
        return 1;
    }

    /// <summary>The world point at a corner of the view: 0 bottom left, 1 top right.</summary>
    internal static NativePoint2d* GetViewCorner(CDJ2View* view, int corner)
    {
        var v = View(view);
        double sign = corner == 0 ? -1 : 1;
        return Docs.Point(new[] { v.CenterX + sign * v.Width / 2 / v.Scale, v.CenterY + sign * v.Height / 2 / v.Scale });
    }

    /// <summary>A world point in client pixels (y down), or back.</summary>
    internal static NativePoint2d* TransformViewPoint(CDJ2View* view, double x, double y, int toScreen)
    {
        var v = View(view);
        if (toScreen != 0)
            return Docs.Point(new[] { (x - v.CenterX) * v.Scale + v.Width / 2, v.Height / 2 - (y - v.CenterY) * v.Scale });
        return Docs.Point(new[] { v.CenterX + (x - v.Width / 2) / v.Scale, v.CenterY + (v.Height / 2 - y) / v.Scale });
    }

    /// <summary>A point of a paper in a layout's coordinates, or back: paper = origin + R(angle) S(scaleX, scaleY) local, the angle in degrees.</summary>
    internal static NativePoint2d* TransformLayoutPoint(PartDrawingLayout* layout, double x, double y, int toLocal)
    {
        var origin = anya(layout);
        double ox = algb(origin), oy = alfz(origin), sx = anxl(layout), sy = anxm(layout);
        double c = Math.Cos(amhw(layout) * Math.PI / 180), s = Math.Sin(amhw(layout) * Math.PI / 180);
        if (toLocal != 0)
        {
            double dx = x - ox, dy = y - oy;
            return Docs.Point(new[] { (dx * c + dy * s) / sx, (-dx * s + dy * c) / sy });
        }
        return Docs.Point(new[] { ox + x * sx * c - y * sy * s, oy + x * sx * s + y * sy * c });
    }

    internal static CBCGPStatusBar* GetMainFrameStatusBar(CWnd* mainWnd) => Handles.Of<CBCGPStatusBar>(Ui.StatusBar);

    /// <summary>Shows a text in the status bar, for elapse milliseconds (0: until the next one).</summary>
    internal static void SetStatusBarInformation(CBCGPStatusBar* bar, string text, uint elapse)
    {
        var model = Wnd<StatusBarModel>(bar);
        model.Text = text;
        model.Until = elapse == 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(elapse);
    }

    /// <summary>The text that the status bar shows: the information text until it elapses, then the idle text (empty).</summary>
    internal static string GetStatusBarText(CBCGPStatusBar* bar)
    {
        var model = Wnd<StatusBarModel>(bar);
        return DateTime.Now < model.Until ? model.Text : "";
    }

    internal static CLayerBar* GetMainFrameLayerBar(CWnd* mainWnd) => Handles.Of<CLayerBar>(Ui.LayerBar);

    internal static CDrawingBar* GetMainFrameDrawingBar(CWnd* mainWnd) => Handles.Of<CDrawingBar>(Ui.DrawingBar);

    internal static CDrawComponentBar* GetMainFrameDrawComponentBar(CWnd* mainWnd) => Handles.Of<CDrawComponentBar>(Ui.DrawComponentBar);

    /// <summary>The layer selected in the layer bar's tree (the user's choice while it exists, else the current layer), or null.</summary>
    internal static LayerFeature* GetLayerBarSelectedLayer(CLayerBar* bar)
    {
        var frame = Ui.ActiveFrame();
        if (frame == null)
            return null;
        var layer = frame.SelectedLayer.HasValue ? frame.Doc.Layer(frame.SelectedLayer.Value) : null;
        return Handles.Of<LayerFeature>(layer ?? frame.Doc.Layer(frame.Doc.State.Props.Get("CurrentLayer", 0)));
    }

    /// <summary>The user clicks a layer in the layer bar.</summary>
    internal static void SelectLayerBarLayer(CLayerBar* bar, int layerId) => Ui.ActiveFrame().SelectedLayer = layerId;

    /// <summary>The drawing node (layout -1) or layout node selected in the drawing bar's tree (the user's choice while it exists, else the current drawing), or null.</summary>
    internal static int GetDrawingBarSelection(CDrawingBar* bar, out int layoutId)
    {
        layoutId = -1;
        var frame = Ui.ActiveFrame();
        if (frame == null)
            return -1;
        var selected = frame.SelectedDrawing;
        if (selected != null && frame.Doc.Drawing(selected[0]) != null && (selected[1] == -1 || frame.Doc.Layout(selected[1]) != null))
        {
            layoutId = selected[1];
            return selected[0];
        }
        return frame.Doc.State.Props.Get("CurrentDrawing", -1);
    }

    /// <summary>The user clicks a drawing (layout -1) or a layout in the drawing bar.</summary>
    internal static void SelectDrawingBarNode(CDrawingBar* bar, int drawingId, int layoutId) => Ui.ActiveFrame().SelectedDrawing = new[] { drawingId, layoutId };

    /// <summary>The master draw component selected in the draw component bar's list: none is.</summary>
    internal static DrawComponent2dFeatureDefine* GetDrawComponentBarSelectedItem(CDrawComponentBar* bar) => null;

    internal static CBCGPToolBar* GetToolBarByID(CWnd* mainWnd, int id) => Handles.Of<CBCGPToolBar>(Ui.ToolBars.FirstOrDefault(b => b.Id == id && !b.Destroyed));

    internal static int GetToolBarIndex(CWnd* mainWnd, CBCGPToolBar* toolBar) => Ui.ToolBars.IndexOf(Wnd<ToolBarModel>(toolBar));

    /// <summary>CBCGPToolBar::IsUserDefined: the program's tool bars are not.</summary>
    internal static int aobt(CBCGPToolBar* toolBar) => 0;

    internal static int GetToolBarButtonCount(CBCGPToolBar* toolBar) => Wnd<ToolBarModel>(toolBar).Buttons.Count;

    /// <summary>CBCGPToolBar::GetButton.</summary>
    internal static CBCGPToolbarButton* anma(CBCGPToolBar* toolBar, int index)
    {
        var buttons = Wnd<ToolBarModel>(toolBar).Buttons;
        return index >= 0 && index < buttons.Count ? Handles.Of<CBCGPToolbarButton>(buttons[index]) : null;
    }

    internal static int GetToolBarButtonIndex(CBCGPToolBar* toolBar, CBCGPToolbarButton* button)
    {
        return Wnd<ToolBarModel>(toolBar).Buttons.IndexOf(Handles.Get<ButtonModel>(button));
    }

    internal static int RemoveToolBarButton(CBCGPToolBar* toolBar, int index)
    {
        var buttons = Wnd<ToolBarModel>(toolBar).Buttons;
        if (index < 0 || index >= buttons.Count)
            return 0;
        buttons.RemoveAt(index);
        return 1;
    }

    internal static uint GetToolBarButtonStyle(CBCGPToolbarButton* button) => Handles.Get<ButtonModel>(button).Style;
}

namespace VallaTra
{
    internal static unsafe partial class SDK
    {
        internal static CWinApp* GetApplicationInstance() => Handles.Of<CWinApp>(Ui.MainFrame);
        internal static CWnd* AfxGetMainWnd() => Module1.AfxGetMainWnd();

        /// <summary>The BCG tool bar manager of the application (it lives as long as the main frame).</summary>
        internal static void* GetToolBarManager(CWinApp* app, CObject* mainWnd) => Handles.Get<object>(mainWnd) == null ? null : app;
    }
}
