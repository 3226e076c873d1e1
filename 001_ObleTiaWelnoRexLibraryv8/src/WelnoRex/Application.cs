namespace ObleTia.WelnoRex
{
    using System;

    using ObleTia.WelnoRex.Command;
    using ObleTia.WelnoRex.Geometry;
    using ObleTia.WelnoRex.UI;

    /// <summary>
    /// Represents the application.
    /// </summary>
    public abstract class Application
    {
        /// <summary>
        /// Gets the collection of Document objects that are currently open.
        /// </summary>
        public abstract DocumentCollection Documents { get; }

        /// <summary>
        /// Gets the active document.
        /// </summary>
        public abstract Document ActiveDocument { get; }

        /// <summary>
        /// Gets the command manager.
        /// </summary>
        public abstract CommandManager CommandManager { get; }

        /// <summary>
        /// Gets the geometry.
        /// </summary>
        public abstract Geometry.Geometry Geometry { get; }

        /// <summary>
        /// Gets the collection of Window objects that are currently open.
        /// </summary>
        public abstract WindowCollection Windows { get; }

        /// <summary>
        /// Gets the collection of ToolBar objects that are currently open.
        /// </summary>
        public abstract ToolBarCollection ToolBars { get; }

        /// <summary>
        /// Gets the active window.
        /// </summary>
        public abstract Window ActiveWindow { get; }

        /// <summary>
        /// Gets the active tabview.
        /// </summary>
        public abstract TabView ActiveTabView { get; }

        /// <summary>
        /// Gets the window handle.
        /// </summary>
        public abstract IntPtr WindowHandle { get; }

        /// <summary>
        /// Gets the product version.
        /// </summary>
        public abstract string ProductVersion { get; }

        /// <summary>
        /// Gets the ShapeFactory object.
        /// </summary>
        public abstract ShapeFactory ShapeFactory { get; }

        /// <summary>
        /// Gets the settings of the application.
        /// </summary>
        public abstract ApplicationSettings Settings { get; }

        /// <summary>
        /// Gets the settings of a DXF file converter.
        /// </summary>
        public abstract DxfLoadConverterSettings DxfLoadConverterSettings { get; }

        /// <summary>
        /// Gets the settings of a DXF file converter.
        /// </summary>
        public abstract DxfSaveConverterSettings DxfSaveConverterSettings { get; }

        /// <summary>
        /// Gets the settings of a SXF file converter.
        /// </summary>
        public abstract SxfSaveConverterSettings SxfSaveConverterSettings { get; }

        /// <summary>
        /// Gets the settings of a PDF file converter.
        /// </summary>
        public abstract PdfSaveConverterSettings PdfSaveConverterSettings { get; }

        /// <summary>
        /// Gets or sets whether displays a dialog to change the DXF file converter settings or not.
        /// </summary>
        public abstract bool ShowDxfConverterSettingsDialog { get; set; }

        /// <summary>
        /// Gets or sets whether displays a dialog to change the SXF file converter settings or not.
        /// </summary>
        public abstract bool ShowSxfConverterSettingsDialog { get; set; }

        /// <summary>
        /// Gets or sets whether displays a dialog to change the PDF file converter settings or not.
        /// </summary>
        public abstract bool ShowPdfConverterSettingsDialog { get; set; }

        /// <summary>
        /// Gets the LayerBar for the application.
        /// </summary>
        public abstract LayerBar LayerBar { get; }

        /// <summary>
        /// Gets the DrawingBar for the application.
        /// </summary>
        public abstract DrawingBar DrawingBar { get; }

        /// <summary>
        /// Gets the DrawComponentBar for the application.
        /// </summary>
        public abstract DrawComponentBar DrawComponentBar { get; }

        /// <summary>
        /// Gets the StatusBar for the application.
        /// </summary>
        public abstract StatusBar StatusBar { get; }

        /// <summary>
        /// Gets the settings of a SXF file converter module.
        /// </summary>
        public abstract SxfLoadConverterSettings SxfLoadConverterSettings { get; }

        /// <summary>
        /// Gets the settings of a Jw file converter module.
        /// </summary>
        public abstract JwLoadConverterSettings JwLoadConverterSettings { get; }

        /// <summary>
        /// Gets the settings of a Jw file converter module.
        /// </summary>
        public abstract JwSaveConverterSettings JwSaveConverterSettings { get; }

        /// <summary>
        /// Gets or sets whether displays a dialog to change the Jw file converter settings or not.
        /// </summary>
        public abstract bool ShowJwConverterSettingsDialog { get; set; }

        /// <summary>
        /// Gets the shape rounding module.
        /// </summary>
        public abstract ShapeFillet ShapeFillet { get; }

        /// <summary>
        /// Gets the shape chamfer module.
        /// </summary>
        public abstract ShapeChamfer ShapeChamfer { get; }

        /// <summary>
        /// Closes the application.
        /// </summary>
        public abstract void Quit();

        /// <summary>
        /// Occurs when the NewDocument event is invoked. It is document event.
        /// </summary>
        public event DocumentEventHandler NewDocument;

        /// <summary>
        /// Occurs when the NewDocument event is invoked.
        /// </summary>
        /// <param name="e">The DocumentEventArgs that contains the event data.</param>
        protected virtual void OnNewDocument(DocumentEventArgs e)
        {
            // Every On... method in this class raises its event the same way, so this note covers
            // them all. A field-like event can only be invoked inside the class that declares it.
            // Derived applications therefore raise NewDocument by calling this method, and an
            // override that skips the base call leaves subscribers unnotified. The event field is
            // read once here, so only handlers subscribed at this moment are passed along. A new
            // argument array is built on each call, with this application as the sender first and
            // e second.
            EventHelper.Invoke(NewDocument, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DocumentOpened event is invoked. It is document event.
        /// </summary>
        public event DocumentEventHandler DocumentOpened;

        /// <summary>
        /// Occurs when the DocumentOpened event is invoked.
        /// </summary>
        /// <param name="e">The DocumentEventArgs that contains the event data.</param>
        protected virtual void OnDocumentOpened(DocumentEventArgs e)
        {
            // DocumentOpened shares DocumentEventHandler and DocumentEventArgs with NewDocument,
            // DocumentClosed, DocumentAfterSave and DocumentActivated. One handler method can be
            // attached to all of them. It cannot tell from the args type which event fired.
            EventHelper.Invoke(DocumentOpened, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DocumentClosed event is invoked. It is document event.
        /// </summary>
        public event DocumentEventHandler DocumentClosed;

        /// <summary>
        /// Occurs when the DocumentClosed event is invoked.
        /// </summary>
        /// <param name="e">The DocumentEventArgs that contains the event data.</param>
        protected virtual void OnDocumentClosed(DocumentEventArgs e)
        {
            EventHelper.Invoke(DocumentClosed, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DocumentAfterSave event is invoked. It is document event.
        /// </summary>
        public event DocumentEventHandler DocumentAfterSave;

        /// <summary>
        /// Occurs when the DocumentAfterSave event is invoked.
        /// </summary>
        /// <param name="e">The DocumentEventArgs that contains the event data.</param>
        protected virtual void OnDocumentAfterSave(DocumentEventArgs e)
        {
            EventHelper.Invoke(DocumentAfterSave, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DocumentBeforeSave event is invoked. It is document event.
        /// </summary>
        public event DocumentBeforeSaveEventHandler DocumentBeforeSave;

        /// <summary>
        /// Occurs when the DocumentBeforeSave event is invoked.
        /// </summary>
        /// <param name="e">The DocumentBeforeSaveEventArgs that contains the event data.</param>
        protected virtual void OnDocumentBeforeSave(DocumentBeforeSaveEventArgs e)
        {
            // DocumentBeforeSave is the only document event with its own handler and args types. A
            // DocumentEventHandler method cannot be attached to it, and renaming or merging it
            // with DocumentAfterSave changes the signature subscribers must match.
            EventHelper.Invoke(DocumentBeforeSave, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DocumentActivated event is invoked. It is document event.
        /// </summary>
        public event DocumentEventHandler DocumentActivated;

        /// <summary>
        /// Occurs when the DocumentActivated event is invoked.
        /// </summary>
        /// <param name="e">The DocumentEventArgs that contains the event data.</param>
        protected virtual void OnDocumentActivated(DocumentEventArgs e)
        {
            EventHelper.Invoke(DocumentActivated, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the CurrentLayerChanged event is invoked.
        /// </summary>
        public event CurrentLayerChangedEventHandler CurrentLayerChanged;

        /// <summary>
        /// Occurs when the CurrentLayerChanged event is invoked.
        /// </summary>
        /// <param name="e">The CurrentLayerChangedEventArgs that contains the event data.</param>
        protected virtual void OnCurrentLayerChanged(CurrentLayerChangedEventArgs e)
        {
            // CurrentLayerChanged uses its own args type, separate from LayerChanged. Raising one
            // does not raise the other.
            EventHelper.Invoke(CurrentLayerChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LayerAdded event is invoked.
        /// </summary>
        public event LayerEventHandler LayerAdded;

        /// <summary>
        /// Occurs when the LayerAdded event is invoked.
        /// </summary>
        /// <param name="e">The LayerEventArgs that contains the event data.</param>
        protected virtual void OnLayerAdded(LayerEventArgs e)
        {
            EventHelper.Invoke(LayerAdded, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LayerChanged event is invoked.
        /// </summary>
        public event LayerChangedEventHandler LayerChanged;

        /// <summary>
        /// Occurs when the LayerChanged event is invoked.
        /// </summary>
        /// <param name="e">The LayerChangedEventArgs that contains the event data.</param>
        protected virtual void OnLayerChanged(LayerChangedEventArgs e)
        {
            EventHelper.Invoke(LayerChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LayerDeleting event is invoked.
        /// </summary>
        public event LayerDeletingEventHandler LayerDeleting;

        /// <summary>
        /// Occurs when the LayerDeleting event is invoked.
        /// </summary>
        /// <param name="e">The LayerDeletingEventArgs that contains the event data.</param>
        protected virtual void OnLayerDeleting(LayerDeletingEventArgs e)
        {
            // The deleting events for layers, drawings, layouts, linetype items, shape settings
            // styles and master draw components each take a dedicated Deleting handler and args
            // type. The matching added or changed events use a different type.
            EventHelper.Invoke(LayerDeleting, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the CurrentDrawingChanged event is invoked.
        /// </summary>
        public event CurrentDrawingChangedEventHandler CurrentDrawingChanged;

        /// <summary>
        /// Occurs when the CurrentDrawingChanged event is invoked.
        /// </summary>
        /// <param name="e">The CurrentDrawingChangedEventArgs that contains the event data.</param>
        protected virtual void OnCurrentDrawingChanged(CurrentDrawingChangedEventArgs e)
        {
            // CurrentDrawingChanged and DrawingChanged are separate events with separate args
            // types, in the same way as the layer pair.
            EventHelper.Invoke(CurrentDrawingChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DrawingAdded event is invoked.
        /// </summary>
        public event DrawingEventHandler DrawingAdded;

        /// <summary>
        /// Occurs when the DrawingAdded event is invoked.
        /// </summary>
        /// <param name="e">The DrawingEventArgs that contains the event data.</param>
        protected virtual void OnDrawingAdded(DrawingEventArgs e)
        {
            EventHelper.Invoke(DrawingAdded, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DrawingChanged event is invoked.
        /// </summary>
        public event DrawingChangedEventHandler DrawingChanged;

        /// <summary>
        /// Occurs when the DrawingChanged event is invoked.
        /// </summary>
        /// <param name="e">The DrawingChangedEventArgs that contains the event data.</param>
        protected virtual void OnDrawingChanged(DrawingChangedEventArgs e)
        {
            EventHelper.Invoke(DrawingChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the DrawingDeleting event is invoked.
        /// </summary>
        public event DrawingDeletingEventHandler DrawingDeleting;

        /// <summary>
        /// Occurs when the DrawingDeleting event is invoked.
        /// </summary>
        /// <param name="e">The DrawingDeletingEventArgs that contains the event data.</param>
        protected virtual void OnDrawingDeleting(DrawingDeletingEventArgs e)
        {
            // DrawingDeleting takes DrawingDeletingEventArgs, not the DrawingEventArgs that
            // DrawingAdded uses.
            EventHelper.Invoke(DrawingDeleting, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LayoutAdded event is invoked.
        /// </summary>
        public event LayoutEventHandler LayoutAdded;

        /// <summary>
        /// Occurs when the LayoutAdded event is invoked.
        /// </summary>
        /// <param name="e">The LayoutEventArgs that contains the event data.</param>
        protected virtual void OnLayoutAdded(LayoutEventArgs e)
        {
            EventHelper.Invoke(LayoutAdded, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LayoutChanged event is invoked.
        /// </summary>
        public event LayoutChangedEventHandler LayoutChanged;

        /// <summary>
        /// Occurs when the LayoutChanged event is invoked.
        /// </summary>
        /// <param name="e">The LayoutChangedEventArgs that contains the event data.</param>
        protected virtual void OnLayoutChanged(LayoutChangedEventArgs e)
        {
            EventHelper.Invoke(LayoutChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LayoutDeleting event is invoked.
        /// </summary>
        public event LayoutDeletingEventHandler LayoutDeleting;

        /// <summary>
        /// Occurs when the LayoutDeleting event is invoked.
        /// </summary>
        /// <param name="e">The LayoutDeletingEventArgs that contains the event data.</param>
        protected virtual void OnLayoutDeleting(LayoutDeletingEventArgs e)
        {
            // LayoutDeleting takes LayoutDeletingEventArgs, not the LayoutEventArgs that
            // LayoutAdded uses.
            EventHelper.Invoke(LayoutDeleting, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ColorsChanged event is invoked.
        /// </summary>
        public event ColorsChangedEventHandler ColorsChanged;

        /// <summary>
        /// Occurs when the ColorsChanged event is invoked.
        /// </summary>
        /// <param name="e">The ColorsChangedEventArgs that contains the event data.</param>
        protected virtual void OnColorsChanged(ColorsChangedEventArgs e)
        {
            // ColorsChanged and ColorItemChanged use different handler types. A subscriber that
            // wants both whole-collection and single-item changes must attach to each event.
            EventHelper.Invoke(ColorsChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ColorItemChanged event is invoked.
        /// </summary>
        public event ColorItemEventHandler ColorItemChanged;

        /// <summary>
        /// Occurs when the ColorItemChanged event is invoked.
        /// </summary>
        /// <param name="e">The ColorItemEventArgs that contains the event data.</param>
        protected virtual void OnColorItemChanged(ColorItemEventArgs e)
        {
            EventHelper.Invoke(ColorItemChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LinetypesChanged event is invoked.
        /// </summary>
        public event LinetypesChangedEventHandler LinetypesChanged;

        /// <summary>
        /// Occurs when the LinetypesChanged event is invoked.
        /// </summary>
        /// <param name="e">The LinetypesChangedEventArgs that contains the event data.</param>
        protected virtual void OnLinetypesChanged(LinetypesChangedEventArgs e)
        {
            EventHelper.Invoke(LinetypesChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LinetypeItemAdded event is invoked.
        /// </summary>
        public event LinetypeItemEventHandler LinetypeItemAdded;

        /// <summary>
        /// Occurs when the LinetypeItemAdded event is invoked.
        /// </summary>
        /// <param name="e">The LinetypeItemEventArgs that contains the event data.</param>
        protected virtual void OnLinetypeItemAdded(LinetypeItemEventArgs e)
        {
            // LinetypeItemAdded and LinetypeItemChanged share LinetypeItemEventHandler. A handler
            // attached to both cannot tell them apart by args type.
            EventHelper.Invoke(LinetypeItemAdded, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LinetypeItemChanged event is invoked.
        /// </summary>
        public event LinetypeItemEventHandler LinetypeItemChanged;

        /// <summary>
        /// Occurs when the LinetypeItemChanged event is invoked.
        /// </summary>
        /// <param name="e">The LinetypeItemEventArgs that contains the event data.</param>
        protected virtual void OnLinetypeItemChanged(LinetypeItemEventArgs e)
        {
            EventHelper.Invoke(LinetypeItemChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LinetypeItemDeleting event is invoked.
        /// </summary>
        public event LinetypeItemDeletingEventHandler LinetypeItemDeleting;

        /// <summary>
        /// Occurs when the LinetypeItemDeleting event is invoked.
        /// </summary>
        /// <param name="e">The LinetypeItemDeletingEventArgs that contains the event data.</param>
        protected virtual void OnLinetypeItemDeleting(LinetypeItemDeletingEventArgs e)
        {
            // LinetypeItemDeleting is the only linetype item event with its own args type.
            EventHelper.Invoke(LinetypeItemDeleting, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LinewidthsChanged event is invoked.
        /// </summary>
        public event LinewidthsChangedEventHandler LinewidthsChanged;

        /// <summary>
        /// Occurs when the LinewidthsChanged event is invoked.
        /// </summary>
        /// <param name="e">The LinewidthsChangedEventArgs that contains the event data.</param>
        protected virtual void OnLinewidthsChanged(LinewidthsChangedEventArgs e)
        {
            // LinewidthsChanged and LinewidthItemChanged follow the same collection and item split
            // as the color and linetype events.
            EventHelper.Invoke(LinewidthsChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the LinewidthItemChanged event is invoked.
        /// </summary>
        public event LinewidthItemEventHandler LinewidthItemChanged;

        /// <summary>
        /// Occurs when the LinewidthItemChanged event is invoked.
        /// </summary>
        /// <param name="e">The LinewidthItemEventArgs that contains the event data.</param>
        protected virtual void OnLinewidthItemChanged(LinewidthItemEventArgs e)
        {
            EventHelper.Invoke(LinewidthItemChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ShapeSettingsChanged event is invoked.
        /// </summary>
        public event ShapeSettingsEventHandler ShapeSettingsChanged;

        /// <summary>
        /// Occurs when the ShapeSettingsChanged event is invoked.
        /// </summary>
        /// <param name="e">The ShapeSettingsEventArgs that contains the event data.</param>
        protected virtual void OnShapeSettingsChanged(ShapeSettingsEventArgs e)
        {
            EventHelper.Invoke(ShapeSettingsChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ShapeSettingsStyleAdded event is invoked.
        /// </summary>
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleAdded;

        /// <summary>
        /// Occurs when the ShapeSettingsStyleAdded event is invoked.
        /// </summary>
        /// <param name="e">The ShapeSettingsStyleEventArgs that contains the event data.</param>
        protected virtual void OnShapeSettingsStyleAdded(ShapeSettingsStyleEventArgs e)
        {
            EventHelper.Invoke(ShapeSettingsStyleAdded, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ShapeSettingsStyleChanged event is invoked.
        /// </summary>
        public event ShapeSettingsStyleEventHandler ShapeSettingsStyleChanged;

        /// <summary>
        /// Occurs when the ShapeSettingsStyleChanged event is invoked.
        /// </summary>
        /// <param name="e">The ShapeSettingsStyleEventArgs that contains the event data.</param>
        protected virtual void OnShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e)
        {
            EventHelper.Invoke(ShapeSettingsStyleChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ShapeSettingsStyleDeleting event is invoked.
        /// </summary>
        public event ShapeSettingsStyleDeletingEventHandler ShapeSettingsStyleDeleting;

        /// <summary>
        /// Occurs when the ShapeSettingsStyleDeleting event is invoked.
        /// </summary>
        /// <param name="e">The ShapeSettingsStyleDeletingEventArgs that contains the event data.</param>
        protected virtual void OnShapeSettingsStyleDeleting(ShapeSettingsStyleDeletingEventArgs e)
        {
            EventHelper.Invoke(ShapeSettingsStyleDeleting, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the CurrentShapeSettingsStyleChanged event is invoked.
        /// </summary>
        public event ShapeSettingsStyleEventHandler CurrentShapeSettingsStyleChanged;

        /// <summary>
        /// Occurs when the CurrentShapeSettingsStyleChanged event is invoked.
        /// </summary>
        /// <param name="e">The ShapeSettingsStyleEventArgs that contains the event data.</param>
        protected virtual void OnCurrentShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e)
        {
            // CurrentShapeSettingsStyleChanged shares ShapeSettingsStyleEventHandler with
            // ShapeSettingsStyleAdded and ShapeSettingsStyleChanged. Changing that delegate type
            // changes all three events at once.
            EventHelper.Invoke(CurrentShapeSettingsStyleChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the MasterDrawComponentAdded event is invoked.
        /// </summary>
        public event MasterDrawComponentEventHandler MasterDrawComponentAdded;

        /// <summary>
        /// Occurs when the MasterDrawComponentAdded event is invoked.
        /// </summary>
        /// <param name="e">The MasterDrawComponentEventArgs that contains the event data.</param>
        protected virtual void OnMasterDrawComponentAdded(MasterDrawComponentEventArgs e)
        {
            EventHelper.Invoke(MasterDrawComponentAdded, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the MasterDrawComponentDeleting event is invoked.
        /// </summary>
        public event MasterDrawComponentDeletingEventHandler MasterDrawComponentDeleting;

        /// <summary>
        /// Occurs when the MasterDrawComponentDeleting event is invoked.
        /// </summary>
        /// <param name="e">The MasterDrawComponentDeletingEventArgs that contains the event data.</param>
        protected virtual void OnMasterDrawComponentDeleting(MasterDrawComponentDeletingEventArgs e)
        {
            // MasterDrawComponentDeleting takes its own args type, while MasterDrawComponentAdded
            // uses MasterDrawComponentEventArgs.
            EventHelper.Invoke(MasterDrawComponentDeleting, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ShapeAdded event is invoked.
        /// </summary>
        public event ShapeEventHandler ShapeAdded;

        /// <summary>
        /// Occurs when the ShapeAdded event is invoked.
        /// </summary>
        /// <param name="e">The ShapeEventArgs that contains the event data.</param>
        protected virtual void OnShapeAdded(ShapeEventArgs e)
        {
            EventHelper.Invoke(ShapeAdded, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ShapeChanged event is invoked.
        /// </summary>
        public event ShapeEventHandler ShapeChanged;

        /// <summary>
        /// Occurs when the ShapeChanged event is invoked.
        /// </summary>
        /// <param name="e">The ShapeEventArgs that contains the event data.</param>
        protected virtual void OnShapeChanged(ShapeEventArgs e)
        {
            EventHelper.Invoke(ShapeChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ShapeDelete event is invoked.
        /// </summary>
        public event ShapeEventHandler ShapeDelete;

        /// <summary>
        /// Occurs when the ShapeDelete event is invoked.
        /// </summary>
        /// <param name="e">The ShapeEventArgs that contains the event data.</param>
        protected virtual void OnShapeDelete(ShapeEventArgs e)
        {
            // ShapeDelete does not follow the deleting pattern. It shares ShapeEventHandler and
            // ShapeEventArgs with ShapeAdded and ShapeChanged.
            EventHelper.Invoke(ShapeDelete, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the SelectionChanged event is invoked.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Occurs when the SelectionChanged event is invoked.
        /// </summary>
        /// <param name="e">The SelectionChangedEventArgs that contains the event data.</param>
        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            EventHelper.Invoke(SelectionChanged, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the ApplicationQuit event is invoked.
        /// </summary>
        public event EventHandler ApplicationQuit;

        /// <summary>
        /// Occurs when the ApplicationQuit event is invoked.
        /// </summary>
        /// <param name="e">The EventArgs that contains the event data.</param>
        protected virtual void OnApplicationQuit(EventArgs e)
        {
            // ApplicationQuit uses System.EventHandler, so subscribers receive a plain EventArgs
            // with this application as the sender. Quit is abstract in this class, so whether
            // quitting raises this event is up to the derived class.
            EventHelper.Invoke(ApplicationQuit, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the shape is printing.
        /// </summary>
        public event ShapePrintingEventHandler ShapePrinting;

        /// <summary>
        /// Occurs when the ShapePrinting event is invoked.
        /// </summary>
        /// <param name="e">The ShapePrintingEventArgs that contains the event data.</param>
        protected virtual void OnShapePrinting(ShapePrintingEventArgs e)
        {
            // ShapePrinting has its own handler type, separate from the begin and end print
            // events.
            EventHelper.Invoke(ShapePrinting, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when shape printing events begins.
        /// </summary>
        public event DocumentPrintEventHandler DocumentBeginPrint;

        /// <summary>
        /// Occurs when the DocumentBeginPrint event is invoked.
        /// </summary>
        /// <param name="e">The DocumentPrintEventArgs that contains the event data.</param>
        protected virtual void OnDocumentBeginPrint(DocumentPrintEventArgs e)
        {
            // DocumentBeginPrint and DocumentEndPrint share DocumentPrintEventHandler and
            // DocumentPrintEventArgs. Changing that type affects both events.
            EventHelper.Invoke(DocumentBeginPrint, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when shape printing events is complete.
        /// </summary>
        public event DocumentPrintEventHandler DocumentEndPrint;

        /// <summary>
        /// Occurs when the DocumentEndPrint event is invoked.
        /// </summary>
        /// <param name="e">The DocumentPrintEventArgs that contains the event data.</param>
        protected virtual void OnDocumentEndPrint(DocumentPrintEventArgs e)
        {
            EventHelper.Invoke(DocumentEndPrint, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the TabViewActivated event is invoked. It is tabview event.
        /// </summary>
        public event TabViewEventHandler TabViewActivated;

        /// <summary>
        /// Occurs when the TabViewActivated event is invoked.
        /// </summary>
        /// <param name="e">The TabViewEventArgs that contains the event data.</param>
        protected virtual void OnTabViewActivated(TabViewEventArgs e)
        {
            // TabViewActivated, WindowActivated and DocumentActivated are three separate events
            // with different args types. Raising one does not raise the others.
            EventHelper.Invoke(TabViewActivated, new object[] { this, e });
        }

        /// <summary>
        /// Occurs when the WindowActivated event is invoked. It is window event.
        /// </summary>
        public event WindowEventHandler WindowActivated;

        /// <summary>
        /// Occurs when the WindowActivated event is invoked.
        /// </summary>
        /// <param name="e">The WindowEventArgs that contains the event data.</param>
        protected virtual void OnWindowActivated(WindowEventArgs e)
        {
            EventHelper.Invoke(WindowActivated, new object[] { this, e });
        }
    }
}
