// Stand-in for the native CAD engine: the functions that several areas call (documents, features, drawings, layers).
using NativeCad;

internal static unsafe partial class Module1
{
    /// <summary>The kind of a feature.</summary>
    internal static FeatureType alem(Feature2dBase* feature) => Handles.Get<FeatureModel>(feature).Type;

    /// <summary>The layer table of a document.</summary>
    internal static LayerFeatureTable* alwi(Draw2dDocument* doc) => Handles.Of<LayerFeatureTable>(Handles.Get<DocModel>(doc));

    /// <summary>The id of a drawing.</summary>
    internal static int alxs(DrawingFeatureBase* drawing) => Handles.Get<DrawingModel>(drawing).Id;

    /// <summary>Whether a feature kind is in a ShapeTypeFilters mask (one bit a kind).</summary>
    internal static int amhm(FeatureType type, uint filters) => (int)((filters >> ((int)type & 31)) & 1);

    /// <summary>Whether a layer is a group of layers.</summary>
    internal static int aoda(LayerFeature* layer) => Tables.IsGroup(Handles.Get<LayerModel>(layer)) ? 1 : 0;

    /// <summary>The layer with an id, or null.</summary>
    internal static LayerFeature* aopg(LayerFeatureTable* table, int layerId)
    {
        return Handles.Of<LayerFeature>(Handles.Get<DocModel>(table).Layer(layerId));
    }
}

internal static unsafe partial class Native
{
    /// <summary>Set when the application was asked to quit; the program's message loop ends.</summary>
    internal static bool QuitRequested;

    /// <summary>A new document as the native program creates it, made the active one; the program then attaches its DocumentClass.</summary>
    internal static CDJ2Doc* NewDocument()
    {
        DocModel.Active = DocModel.Create();
        return Handles.Of<CDJ2Doc>(DocModel.Active);
    }

    internal static CDJ2Doc* GetActiveDocument() => Handles.Of<CDJ2Doc>(DocModel.Active);

    /// <summary>The managed document object that the program attached to an MFC document (its gcroot).</summary>
    internal static VallaTra.DocumentClass GetDocument(CDJ2Doc* doc)
    {
        var holder = Handles.Get<DocModel>(doc).Holder;
        return holder == System.IntPtr.Zero ? null : Module1.GetDocumentFromGCHandle((GCHandleHolder*)holder);
    }

    internal static System.IntPtr GetMainWindowHandle() => System.IntPtr.Zero;

    internal static void PostQuitMessage() => QuitRequested = true;

    /// <summary>The engine document of an MFC document.</summary>
    internal static Draw2dDocument* GetDrawDocument(CDJ2Doc* doc) => Handles.Of<Draw2dDocument>(Handles.Get<DocModel>(doc));

    /// <summary>Attaches the managed document object to the MFC document, in the document's gcroot, and tells the application.</summary>
    internal static void alil_SetCAPIApp2(CDJ2Doc* doc, VallaTra.DocumentClass managed)
    {
        var model = Handles.Get<DocModel>(doc);
        if (model.Holder == System.IntPtr.Zero)
        {
            model.Holder = System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(GCHandleHolder));
            Module1.AllocGCHandle((GCHandleHolder*)model.Holder);
        }
        Module1.SetDocumentInGCHandle((GCHandleHolder*)model.Holder, managed);
        Events.NewDocument(model);
    }

    internal static LayerFeature* RCdoFindLayerByID(LayerFeatureTable* table, int layerId) => Module1.aopg(table, layerId);
    internal static Feature2dBase* RCgeDrawingGetFeature(DrawingFeatureBase* drawing, long recordId) => Module1.apfr(drawing, recordId);
    internal static LayerFeatureTable* RCgeGetLayerTable(Draw2dDocument* doc) => Module1.alwi(doc);
    internal static int RCtpDrawingRecordID(DrawingFeatureBase* drawing) => Module1.alxs(drawing);
    internal static FeatureType RCtpFeatureType(Feature2dBase* feature) => Module1.alem(feature);
    internal static int RCtpIsDeleted(LayerFeature* layer) => Module1.aoda(layer);
}

namespace VallaTra
{
    internal static unsafe partial class NativeApi
    {
        internal static FeatureType GetFeatureType(Feature2dBase* feature) => Module1.alem(feature);
    }
}
