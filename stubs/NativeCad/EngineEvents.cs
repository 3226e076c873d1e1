// Stand-in for the native program's notifications to the managed side: where the engine changes a document on the
// program's behalf, the program tells the Application object that it made, which raises the SDK event on the document
// (its layer table, its selection manager) and on the application and runs the event scripts through the add-in and
// script hookup. Nobody hears before the hookup connects, nor of a document without its DocumentClass.
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;
using VallaTra;

namespace NativeCad
{
    internal static unsafe class Events
    {
        static ApplicationClass application;
        static RcLibraryHookup* hookup;

        /// <summary>The hookup connects (the application and the hookup; both null: it is freed); saving and printing tell through Notify.</summary>
        public static void Connect(RcLibraryHookup* d, ApplicationClass app)
        {
            hookup = d;
            application = app;
            Notify.BeforeSave = doc => Tell(Docs.Doc(doc), (a, m) => a.RaiseEvent(hookup, m, m.RaiseBeforeSave, a.RaiseDocumentBeforeSave, new DocumentBeforeSaveEventArgs(m))) ? 1 : 0;
            Notify.AfterSave = doc => Tell(Docs.Doc(doc), (a, m) => a.RaiseEvent(hookup, m, m.RaiseAfterSave, a.RaiseDocumentAfterSave, new DocumentEventArgs(m)));
            Notify.BeginPrint = (doc, preview) => Tell(Docs.Doc(doc), (a, m) => a.RaiseEvent(hookup, m, m.RaiseBeginPrint, a.RaiseDocumentBeginPrint, new DocumentPrintEventArgs(m, preview != 0)));
            Notify.ShapePrinting = (doc, layoutId, recordId, preview) => Tell(Docs.Doc(doc), (a, m) => a.RaiseEvent(hookup, m, m.RaiseShapePrinting, a.RaiseShapePrinting, new ShapePrintingEventArgs(m, m.GetLayoutByID(layoutId), m.FindShapeByRecordId(recordId), preview != 0)));
            Notify.EndPrint = (doc, preview) => Tell(Docs.Doc(doc), (a, m) => a.RaiseEvent(hookup, m, m.RaiseEndPrint, a.RaiseDocumentEndPrint, new DocumentPrintEventArgs(m, preview != 0)));
        }

        /// <summary>Tells the application of a change of a document that has its DocumentClass; whether it was cancelled.</summary>
        static bool Tell(DocModel d, Func<ApplicationClass, DocumentClass, bool> raise)
        {
            var doc = application == null || d == null ? null : Native.GetDocument(Handles.Of<CDJ2Doc>(d));
            return doc != null && raise(application, doc);
        }

        static LayerTableClass Layers(DocumentClass doc) => (LayerTableClass)doc.LayerTable;

        public static void ApplicationQuit() => application?.RaiseEvent<EventArgs>(hookup, null, null, application.RaiseApplicationQuit, EventArgs.Empty);

        public static void NewDocument(DocModel d) => Tell(d, (a, m) => a.RaiseEvent<DocumentEventArgs>(hookup, null, null, a.RaiseNewDocument, new DocumentEventArgs(m)));

        public static void DocumentActivated(DocModel d) => Tell(d, (a, m) => a.RaiseEvent<DocumentEventArgs>(hookup, null, null, a.RaiseDocumentActivated, new DocumentEventArgs(m)));

        static WindowClass Window(ApplicationClass a, FrameModel frame) => (WindowClass)((WindowCollectionClass)a.Windows).GetWindow(Handles.Of<HWND__>(frame));

        public static void WindowActivated(FrameModel frame) => Tell(frame.Doc, (a, m) => a.RaiseEvent<WindowEventArgs>(hookup, null, null, a.RaiseWindowActivated, new WindowEventArgs(Window(a, frame))));

        public static void TabViewActivated(ViewModel view) => Tell(view.Frame.Doc, (a, m) => a.RaiseEvent<TabViewEventArgs>(hookup, null, null, a.RaiseTabViewActivated,
            new TabViewEventArgs(((TabViewCollectionClass)Window(a, view.Frame).TabViews).GetTabView(Handles.Of<HWND__>(view)))));

        public static void DocumentClosed(DocModel d) => Tell(d, (a, m) => a.RaiseEvent<DocumentEventArgs>(hookup, null, null, a.RaiseDocumentClosed, new DocumentEventArgs(m)));

        public static void CurrentLayerChanged(DocModel d, int layerId) => Tell(d, (a, m) => a.RaiseEvent(hookup, m.LayerTable, Layers(m).RaiseCurrentLayerChanged, a.RaiseCurrentLayerChanged, new CurrentLayerChangedEventArgs(m, layerId)));

        public static void LayerChanged(DocModel d, int layerId) => Tell(d, (a, m) => a.RaiseEvent(hookup, m.LayerTable, Layers(m).RaiseLayerChanged, a.RaiseLayerChanged, new LayerChangedEventArgs(m, layerId)));

        public static void LayerDeleting(DocModel d, int layerId) => Tell(d, (a, m) => a.RaiseEvent(hookup, m.LayerTable, Layers(m).RaiseLayerDeleting, a.RaiseLayerDeleting, new LayerDeletingEventArgs(m, layerId)));

        public static void CurrentDrawingChanged(DocModel d, int drawingId) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseCurrentDrawingChanged, a.RaiseCurrentDrawingChanged, new CurrentDrawingChangedEventArgs(m, drawingId)));

        /// <summary>A drawing's values changed, when done is not 0; done.</summary>
        public static int DrawingChanged(DrawingModel drawing, int done)
        {
            if (done != 0)
                Tell(drawing.Doc, (a, m) => a.RaiseEvent(hookup, m, m.RaiseDrawingChanged, a.RaiseDrawingChanged, new DrawingChangedEventArgs(m, drawing.Id)));
            return done;
        }

        public static void DrawingDeleting(DocModel d, int drawingId) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseDrawingDeleting, a.RaiseDrawingDeleting, new DrawingDeletingEventArgs(m, drawingId)));

        /// <summary>A layout's values changed, when done is not 0; done.</summary>
        public static int LayoutChanged(LayoutModel layout, int done)
        {
            if (done != 0)
                Tell(layout.Doc, (a, m) => a.RaiseEvent(hookup, m, m.RaiseLayoutChanged, a.RaiseLayoutChanged, new LayoutChangedEventArgs(m.GetLayoutByID(layout.Id))));
            return done;
        }

        public static void LayoutDeleting(DocModel d, int layoutId) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseLayoutDeleting, a.RaiseLayoutDeleting, new LayoutDeletingEventArgs(m.GetLayoutByID(layoutId))));

        public static void ColorItemChanged(DocModel d, int number) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseColorItemChanged, a.RaiseColorItemChanged, new ColorItemEventArgs(m, number)));

        public static void LinetypesChanged(DocModel d) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseLinetypesChanged, a.RaiseLinetypesChanged, new LinetypesChangedEventArgs(m)));

        /// <summary>A linetype's values changed, when done is not 0; done.</summary>
        public static int LinetypeItemChanged(DocModel d, int number, int done)
        {
            if (done != 0)
                Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseLinetypeItemChanged, a.RaiseLinetypeItemChanged, new LinetypeItemEventArgs(m, number)));
            return done;
        }

        public static void LinetypeItemDeleting(DocModel d, int number) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseLinetypeItemDeleting, a.RaiseLinetypeItemDeleting, new LinetypeItemDeletingEventArgs(m, number)));

        /// <summary>A linewidth's value changed, when done is not 0; done.</summary>
        public static int LinewidthItemChanged(DocModel d, int number, int done)
        {
            if (done != 0)
                Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseLinewidthItemChanged, a.RaiseLinewidthItemChanged, new LinewidthItemEventArgs(m, number)));
            return done;
        }

        /// <summary>The document's settings of a shape kind, or one of its styles, changed.</summary>
        public static void SettingChanged(SettingModel s) => Tell(s.Doc, (a, m) => s.Name == null
            ? a.RaiseEvent(hookup, m, m.RaiseShapeSettingsChanged, a.RaiseShapeSettingsChanged, new ShapeSettingsEventArgs(m.GetShapeSettings(s.Type)))
            : a.RaiseEvent(hookup, m, m.RaiseShapeSettingsStyleChanged, a.RaiseShapeSettingsStyleChanged, new ShapeSettingsStyleEventArgs(m, (int)s.Type, s.Name)));

        public static void CurrentStyleChanged(DocModel d, FeatureSettingType type, string name) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseCurrentShapeSettingsStyleChanged, a.RaiseCurrentShapeSettingsStyleChanged, new ShapeSettingsStyleEventArgs(m, (int)type, name)));

        public static void MasterDrawComponentAdded(DocModel d, int id) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseMasterDrawComponentAdded, a.RaiseMasterDrawComponentAdded, new MasterDrawComponentEventArgs(m, id)));

        public static void MasterDrawComponentDeleting(DocModel d, int id) => Tell(d, (a, m) => a.RaiseEvent(hookup, m, m.RaiseMasterDrawComponentDeleting, a.RaiseMasterDrawComponentDeleting, new MasterDrawComponentDeletingEventArgs(m, id)));

        /// <summary>A shape was added to a document; the shape.</summary>
        public static FeatureModel ShapeAdded(FeatureModel f)
        {
            Tell(f.Doc, (a, m) => a.RaiseEvent(hookup, m, m.RaiseShapeAdded, a.RaiseShapeAdded, new ShapeEventArgs(m.FindShapeByRecordId(f.RecordId))));
            return f;
        }

        /// <summary>A shape of a document changed (a temporary shape tells nobody).</summary>
        public static void ShapeChanged(FeatureModel f) => Tell(f.RecordId == -1 ? null : f.Doc, (a, m) => a.RaiseEvent(hookup, m, m.RaiseShapeChanged, a.RaiseShapeChanged, new ShapeEventArgs(m.FindShapeByRecordId(f.RecordId))));

        public static void ShapeDelete(FeatureModel f) => Tell(f.Doc, (a, m) => a.RaiseEvent(hookup, m, m.RaiseShapeDelete, a.RaiseShapeDelete, new ShapeEventArgs(m.FindShapeByRecordId(f.RecordId))));

        public static void SelectionChanged(DocModel d) => Tell(d, (a, m) => a.RaiseEvent(hookup, m.SelectionManager, ((SelectionManagerClass)m.SelectionManager).RaiseSelectionChanged, a.RaiseSelectionChanged, new SelectionChangedEventArgs(m)));
    }
}
