/*
 * Wraps one native 2D feature behind the managed polyline shape API, and the field shapeClassType
 * decides where that feature lives. It can be a document record, an item of a region, an item of a
 * master draw component, a layout's region, a hatch's outer or inner region, or a temporary
 * feature held by pointer. One of the Set...Shape methods fills in the owner fields and recordId
 * for its kind, and GetNativeFeature later uses them to find the native pointer again on each
 * access instead of keeping it. Most public members first call EnsureObject, which throws
 * ObjectDisposedException when that lookup fails or now yields a feature of another class, and
 * then read or write through NativeApi.
 */
namespace VallaTra {
        using System;
        using System.AddIn;
        using System.AddIn.Pipeline;
        using System.Runtime.InteropServices;
        using System.ServiceProcess;
        using System.ServiceModel;
        using System.Xml.Serialization;
        using ObleTia.WelnoRex.Internal;
        using ObleTia.WelnoRex.Geometry;

        internal abstract partial class PolylineShapeBase : ObleTia.WelnoRex.PolylineShape, VallaTra.IShapeClassAdaptor, IDisposable {
            /// <summary>
            /// Owning document; set by every Set...Shape method and used to resolve record ids,
            /// drawings, layers and attribute collections.
            /// </summary>
            protected VallaTra.DocumentClass doc;
            /// <summary>
            /// Selects which owner field below is meaningful and how recordId is read; the switches
            /// in this class branch on it.
            /// </summary>
            protected IShapeClassAdaptor.ShapeClassType shapeClassType;
            /// <summary>
            /// Its meaning depends on shapeClassType: a document record id for Document, an item
            /// index for Region and HatchInnerRegion, and a position for MasterDrawComponent.
            /// SetLayoutRegionShape and SetHatchOuterRegionShape leave it untouched.
            /// </summary>
            protected long recordId;
            protected VallaTra.DrawGroupShapeClass groupShape;
            /// <summary>
            /// Parent region for the Region kind; its native feature is the region that holds this
            /// shape as an item.
            /// </summary>
            protected VallaTra.RegionShapeClass regionShape;
            /// <summary>
            /// Parent hatch for both hatch region kinds.
            /// </summary>
            protected VallaTra.HatchShapeClass hatchShape;
            /// <summary>
            /// Master component whose native definition holds this shape as an item.
            /// </summary>
            protected VallaTra.MasterDrawComponentClass masterComponent;
            /// <summary>
            /// Layout whose native layout supplies the region for the LayoutRegion kind.
            /// </summary>
            protected VallaTra.LayoutClass layout;
            /// <summary>
            /// Native feature returned directly by GetNativeFeature for the Temporary kind; the
            /// constructor sets it to null.
            /// </summary>
            protected unsafe Feature2dBase* temporaryFeature;
            /// <summary>
            /// Created by the Attributes getter on first use and reused afterwards.
            /// </summary>
            protected VallaTra.ShapeAttributeCollectionClass attributes;
            public unsafe PolylineShapeBase() : base() {
                this.temporaryFeature = null;
            }
            /// <summary>
            /// Holds nothing to release; it is called only from Dispose(true).
            /// </summary>
            private void ReleaseManagedResources() {
                return;
            }
            /// <summary>
            /// Only Document shapes expose a record id; other kinds report -1 even though recordId
            /// may hold an index for them.
            /// </summary>
            public override System.IntPtr RecordID {
                get {
                    this.EnsureObject();
                    if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) {
                        return new System.IntPtr(-1L);
                    }
                    return new System.IntPtr(this.recordId);
                }
            }
            public override unsafe int Number {
                get {
                    this.EnsureObject();
                    return NativeApi.GetFeatureNumber(this.GetNativeFeature());
                }
            }
            /// <summary>
            /// Attribute collections exist only for Document, MasterDrawComponent and Temporary
            /// shapes. The first call builds one tied to doc and this shape, and later calls return
            /// the same instance; all other kinds get null.
            /// </summary>
            public override ObleTia.WelnoRex.ShapeAttributeCollection Attributes {
                get {
                    ObleTia.WelnoRex.ShapeAttributeCollection r;
                    this.EnsureObject();
                    switch (this.shapeClassType) {
                        case IShapeClassAdaptor.ShapeClassType.Document:
                        case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                        case IShapeClassAdaptor.ShapeClassType.Temporary:
                            if (this.attributes == null) {
                                this.attributes = new VallaTra.ShapeAttributeCollectionClass(this.doc, this);
                            }
                            return this.attributes;
                    }
                    r = null;
                    return r;
                }
            }
            /// <summary>
            /// Temporary shapes report no document even if doc has been set.
            /// </summary>
            public override ObleTia.WelnoRex.Document Document {
                get {
                    ObleTia.WelnoRex.Document r;
                    this.EnsureObject();
                    if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                        r = null;
                        return r;
                    }
                    return this.doc;
                }
            }
            /// <summary>
            /// For a Document shape, the record's drawing feature is looked up in the native draw
            /// document, and its drawing id is mapped back through doc. Region and hatch items take
            /// the drawing of their parent shape, and the remaining kinds have none.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.Drawing Drawing {
                get {
                    ObleTia.WelnoRex.Drawing r;
                    Draw2dDocument* d;
                    DrawingFeatureBase* n;
                    this.EnsureObject();
                    switch (this.shapeClassType) {
                        case IShapeClassAdaptor.ShapeClassType.Document:
                            d = this.GetNativeDrawDocument();
                            n = NativeApi.GetDrawingFeature(d, this.recordId);
                            return this.doc.GetDrawingByID(NativeApi.GetDrawingId(n));
                        case IShapeClassAdaptor.ShapeClassType.Region:
                            return this.regionShape.Drawing;
                        case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                        case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                            return this.hatchShape.Drawing;
                        case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                        case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                        case IShapeClassAdaptor.ShapeClassType.Temporary:
                            r = null;
                            return r;
                        default:
                            r = null;
                            return r;
                    }
                }
            }
            /// <summary>
            /// Only Document and MasterDrawComponent shapes resolve a Layer object, through the
            /// native layer id and doc.LayerTable. Temporary returns null here, although LayerID
            /// still reads its native layer id.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.Layer Layer {
                get {
                    ObleTia.WelnoRex.Layer r;
                    Feature2dBase* d;
                    long l;
                    this.EnsureObject();
                    switch (this.shapeClassType) {
                        case IShapeClassAdaptor.ShapeClassType.Document:
                        case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                            d = this.GetNativeFeature();
                            l = NativeApi.GetLayerId(d);
                            r = this.doc.LayerTable.GetLayerByID((int)l);
                            return r;
                        case IShapeClassAdaptor.ShapeClassType.Region:
                        case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                        case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                        case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        case IShapeClassAdaptor.ShapeClassType.Temporary:
                            r = null;
                            break;
                        default:
                            r = null;
                            break;
                    }
                    return r;
                }
                // Null is rejected first; the change is then passed to the LayerID setter, so all
                // of its checks apply.
                set {
                    this.EnsureObject();
                    if (value == null) {
                        throw new System.ArgumentNullException();
                    }
                    this.LayerID = value.ID;
                }
            }
            /// <summary>
            /// Region-bound kinds have no layer of their own and report -1.
            /// </summary>
            public override unsafe int LayerID {
                get {
                    Feature2dBase* d;
                    long l;
                    this.EnsureObject();
                    switch (this.shapeClassType) {
                        case IShapeClassAdaptor.ShapeClassType.Document:
                        case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                        case IShapeClassAdaptor.ShapeClassType.Temporary:
                            d = this.GetNativeFeature();
                            l = NativeApi.GetLayerId(d);
                            return (int)l;
                        case IShapeClassAdaptor.ShapeClassType.Region:
                        case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                        case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                        case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                            return -1;
                    }
                    return -1;
                }
                // The checks run in order: region-bound kinds throw NotSupportedException, then
                // IsValidLayerID rejects an unknown or unusable layer with ArgumentException. Only
                // after both does the native setter run, and a zero result from it means failure.
                set {
                    this.EnsureObject();
                    switch (this.shapeClassType) {
                        case IShapeClassAdaptor.ShapeClassType.Region:
                        case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                        case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                        case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                            throw new System.NotSupportedException();
                    }
                    if (!this.IsValidLayerID(value)) {
                        throw new System.ArgumentException();
                    }
                    if (SetFeatureLayerID(this.GetNativeFeature(), value) == 0) {
                        throw new System.InvalidOperationException();
                    }
                }
            }
            public override bool IsTemporary {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    this.EnsureObject();
                    return (int) this.shapeClassType == (int) IShapeClassAdaptor.ShapeClassType.Temporary;
                }
            }
            /// <summary>
            /// A group id of 0 means the feature belongs to no group. Otherwise the native group
            /// feature is located, and its record id is mapped to a managed shape through
            /// doc.FindShapeByRecordId.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup {
                get {
                    ObleTia.WelnoRex.Shape s;
                    int l;
                    DrawGroup2dFeature* d;
                    Feature2dBase* r;
                    Draw2dDocument* n;
                    this.EnsureObject();
                    r = this.GetNativeFeature();
                    l = NativeApi.GetDrawGroupId(r);
                    if (l == 0) {
                        s = null;
                        return (ObleTia.WelnoRex.DrawGroupShape)s;
                    }
                    n = this.GetNativeDrawDocument();
                    d = NativeApi.FindDrawGroupFeature(r, n);
                    if (d == null) {
                        s = null;
                        return (ObleTia.WelnoRex.DrawGroupShape)s;
                    }
                    return (ObleTia.WelnoRex.DrawGroupShape)this.doc.FindShapeByRecordId(NativeApi.GetRecordId((Feature2dBase*)d));
                }
            }
            public abstract override bool IsComposite {
                [return: MarshalAs(UnmanagedType.U1)]
                get;
            }
            /// <summary>
            /// Move, Rotate and Scale all go through Transform. Move passes unit scale and zero
            /// angle, with point1 as the base and point2 as the target; Rotate and Scale pass the
            /// same point twice.
            /// </summary>
            public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2) {
                this.Transform(point1, 1d, 1d, 0d, point2);
            }
            public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle) {
                this.Transform(point, 1d, 1d, angle, point);
            }
            public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY) {
                this.Transform(point, scaleX, scaleY, 0d, point);
            }
            /// <summary>
            /// Only Document shapes can be copied. CopyFeature returns the new record id, or -1 on
            /// failure, and the copy is returned as the managed shape doc finds for that id.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.Shape Copy() {
                ObleTia.WelnoRex.Shape r;
                Draw2dDocument* d;
                long l;
                this.EnsureObject();
                if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) {
                    throw new System.NotSupportedException();
                }
                d = this.GetNativeDrawDocument();
                l = NativeApi.CopyFeature(d, this.recordId, 0L, 1);
                if (l == -1) {
                    throw new System.InvalidOperationException();
                }
                r = this.doc.FindShapeByRecordId(l);
                return r;
            }
            /// <summary>
            /// Deletion is allowed only when the numeric value of shapeClassType is zero. The
            /// native delete returns nonzero on success, and a zero result leads to
            /// InvalidOperationException.
            /// </summary>
            public override unsafe void Delete() {
                Draw2dDocument* d;
                byte b;
                this.EnsureObject();
                if ((int) this.shapeClassType != 0) {
                    throw new System.NotSupportedException();
                }
                d = this.GetNativeDrawDocument();
                b = NativeApi.DeleteFeature(d, this.recordId, 1);
                if (b != 0) {
                    return;
                }
                throw new System.InvalidOperationException();
            }
            /// <summary>
            /// Works for any kind, but checks the native feature type: temporary and layout region
            /// features cannot be cloned. The new shape is built from the native pointer by
            /// ShapeClass.CreateShape, not through the document as in Copy.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.Shape Clone() {
                ObleTia.WelnoRex.Shape r;
                FeatureType d;
                Feature2dBase* l;
                this.EnsureObject();
                l = this.GetNativeFeature();
                d = NativeApi.GetFeatureType(l);
                switch (d) {
                    case FeatureType.frtTemporary:
                    case FeatureType.frtLayoutRegion:
                        throw new System.NotSupportedException();
                }
                r = ObleTia.WelnoRex.Internal.ShapeClass.CreateShape(l);
                return r;
            }
            /// <summary>
            /// Each Set...Shape method binds the wrapper to one kind of owner and must run before
            /// any member that calls EnsureObject. Calling another Set method later switches the
            /// kind, but fields set for the earlier kind keep their values.
            /// </summary>
            public virtual void SetDocumentShape(VallaTra.DocumentClass doc, long recordId) {
                this.doc = doc;
                this.recordId = recordId;
                this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
            }
            /// <summary>
            /// index is the item position inside the parent region, read later through
            /// GetRegionItem.
            /// </summary>
            public virtual void SetRegionShape(VallaTra.DocumentClass doc, VallaTra.RegionShapeClass regionShape, long index) {
                this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
                this.doc = doc;
                this.regionShape = regionShape;
                this.recordId = index;
            }
            /// <summary>
            /// pos is the item position inside the master component definition, read later through
            /// GetComponentItem.
            /// </summary>
            public virtual void SetMasterDrawComponentShape(VallaTra.DocumentClass doc, VallaTra.MasterDrawComponentClass master, long pos) {
                this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
                this.doc = doc;
                this.masterComponent = master;
                this.recordId = pos;
            }
            /// <summary>
            /// recordId is not set here because the layout alone locates the feature.
            /// </summary>
            public virtual void SetLayoutRegionShape(VallaTra.DocumentClass doc, VallaTra.LayoutClass layout) {
                this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
                this.doc = doc;
                this.layout = layout;
            }
            /// <summary>
            /// The outer region is found from the hatch alone, so recordId is left unchanged.
            /// </summary>
            public virtual void SetHatchOuterRegionShape(VallaTra.DocumentClass doc, VallaTra.HatchShapeClass hatchShape) {
                this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
                this.doc = doc;
                this.hatchShape = hatchShape;
            }
            /// <summary>
            /// index selects an inner region and is checked against the hatch's current inner
            /// region count on every lookup.
            /// </summary>
            public virtual void SetHatchInnerRegionShape(VallaTra.DocumentClass doc, VallaTra.HatchShapeClass hatchShape, long index) {
                this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
                this.doc = doc;
                this.hatchShape = hatchShape;
                this.recordId = index;
            }
            /// <summary>
            /// Resolves the native pointer afresh from the owner fields on every call. It returns
            /// null when the owner is gone or the index no longer exists, and EnsureObject turns
            /// that null into ObjectDisposedException.
            /// </summary>
            public virtual unsafe Feature2dBase* GetNativeFeature() {
                Feature2dBase* r;
                Hatch2dFeature* d;
                long l;
                Hatch2dFeature* n;
                DrawComponent2dFeatureDefine* p;
                Region2dFeature* s;
                Draw2dDocument* q;
                switch (this.shapeClassType) {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        q = this.GetNativeDrawDocument();
                        if (q == null) {
                            r = null;
                            return r;
                        }
                        r = NativeApi.GetFeature(q, this.recordId);
                        return r;
                    }
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        s = this.GetNativeRegionFeature();
                        if (s == null) {
                            r = null;
                            return r;
                        }
                        // recordId is narrowed to int for the region item lookup.
                        r = NativeApi.GetRegionItem(s, (int) this.recordId);
                        return r;
                    }
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        p = this.GetNativeDrawComponentDefine();
                        if (p == null) {
                            r = null;
                            return r;
                        }
                        r = NativeApi.GetComponentItem((DrawingFeatureBase*)p, this.recordId);
                        return r;
                    }
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        // A layout region shape is the layout's region feature itself, not an item
                        // of it.
                        r = (Feature2dBase*)this.GetNativeRegionFeature();
                        return r;
                    }
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        n = this.GetNativeHatchFeature();
                        if (n == null) {
                            r = null;
                            return r;
                        }
                        r = (Feature2dBase*)NativeApi.GetHatchOuterRegion(n);
                        return r;
                    }
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        d = this.GetNativeHatchFeature();
                        if (d == null) {
                            r = null;
                            return r;
                        }
                        // Negative or too large indices yield null; for example, with 3 inner
                        // regions, index 3 fails the recordId < count test.
                        if (this.recordId >= 0L) {
                            l = NativeApi.GetHatchInnerRegionCount(d);
                            if (this.recordId < l) {
                                r = (Feature2dBase*)NativeApi.GetHatchInnerRegion(d, (int) this.recordId);
                                return r;
                            }
                        }
                        r = null;
                        return r;
                    }
                    // Temporary shapes keep their pointer directly, with no owner to look up.
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        r = this.temporaryFeature;
                        return r;
                    default:
                        r = null;
                        break;
                }
                return r;
            }
            /// <summary>
            /// Passes the fixed value 3 to the overload that takes a flag, as UpdateNativeFeature
            /// does below.
            /// </summary>
            public virtual unsafe Feature2dBase* CopyNativeFeature() {
                return this.CopyNativeFeature((ushort) 3);
            }
            /// <summary>
            /// Returns the region that owns this shape or is this shape. For Region it is the
            /// parent region's native feature; for LayoutRegion it is the layout's region, provided
            /// the layout still has a native layout. Every other kind gets null.
            /// </summary>
            public virtual unsafe Region2dFeature* GetNativeRegionFeature() {
                Region2dFeature* r;
                PartDrawingLayout* regionPartLayout;
                switch (this.shapeClassType) {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        r = (Region2dFeature*)((VallaTra.IShapeClassAdaptor)this.regionShape).GetNativeFeature();
                        return r;
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                        regionPartLayout = this.layout.GetNativeLayout();
                        if (regionPartLayout == null) {
                            r = null;
                            return r;
                        }
                        r = NativeApi.GetLayoutRegion(regionPartLayout);
                        return r;
                    default:
                        r = null;
                        break;
                }
                return r;
            }
            /// <summary>
            /// Both hatch kinds use the parent hatch's native feature; other kinds get null.
            /// </summary>
            public virtual unsafe Hatch2dFeature* GetNativeHatchFeature() {
                Hatch2dFeature* r;
                switch (this.shapeClassType) {
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        r = (Hatch2dFeature*)((VallaTra.IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
                        return r;
                    default:
                        r = null;
                        break;
                }
                return r;
            }
            /// <summary>
            /// Only MasterDrawComponent shapes have a component definition; it comes from the
            /// master component.
            /// </summary>
            public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine() {
                DrawComponent2dFeatureDefine* r;
                if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent) {
                    r = null;
                    return r;
                }
                r = this.masterComponent.GetNativeDrawComponent();
                return r;
            }
            /// <summary>
            /// Runs three checks in order. Unless the shape is Temporary, the native draw document
            /// must exist; the native feature must resolve; and the managed class mapped from its
            /// native type must equal this object's runtime type. Any failure throws
            /// ObjectDisposedException, so a wrapper whose slot now holds another kind of feature
            /// behaves as disposed.
            /// </summary>
            public virtual unsafe void EnsureObject() {
                Feature2dBase* r;
                Draw2dDocument* d;
                FeatureType l;
                if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary) {
                    d = this.GetNativeDrawDocument();
                    if (d == null) {
                        throw new System.ObjectDisposedException("");
                    }
                }
                r = this.GetNativeFeature();
                if (r == null) {
                    throw new System.ObjectDisposedException("");
                }
                l = NativeApi.GetFeatureType(r);
                if (ObleTia.WelnoRex.Internal.ShapeClass.GetShapeClassType(l) != this.GetType()) {
                    throw new System.ObjectDisposedException("");
                }
                return;
            }
            public virtual VallaTra.IShapeClassAdaptor.ShapeClassType GetClassType() {
                var r = this.shapeClassType;
                return r;
            }
            public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature) {
                this.UpdateNativeFeature(feature, (ushort) 3);
            }
            /// <summary>
            /// Temporary shapes are checked by number only: layout region and layout window
            /// features accept 0 or any positive id, others accept only positive ids, so -1 fails
            /// both. Other kinds need an existing, usable layer in the document's layer table,
            /// except that layout region and window features also accept 0.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            protected unsafe bool IsValidLayerID(int layerId) {
                bool r;
                Feature2dBase* d;
                FeatureType l;
                LayerFeature* layer;
                d = this.GetNativeFeature();
                l = NativeApi.GetFeatureType(d);
                r = false;
                if ((int) this.shapeClassType == (int) IShapeClassAdaptor.ShapeClassType.Temporary) {
                    switch (l) {
                        case FeatureType.frtLayoutRegion:
                        case FeatureType.frtLayoutWindow:
                            if (layerId == 0 || layerId >= 1) {
                                r = true;
                            }
                            break;
                        default:
                            if (layerId >= 1) {
                                r = true;
                            }
                            break;
                    }
                    return r;
                }
                layer = NativeApi.FindLayer(NativeApi.GetLayerTable(this.GetNativeDrawDocument()), layerId);
                switch (l) {
                    case FeatureType.frtLayoutRegion:
                    case FeatureType.frtLayoutWindow:
                        if (layerId == 0 || (layer != null && NativeApi.IsLayerUnusable(layer) == 0)) {
                            r = true;
                        }
                        break;
                    default:
                        if (layer != null && NativeApi.IsLayerUnusable(layer) == 0) {
                            r = true;
                        }
                        break;
                }
                return r;
            }
            /// <summary>
            /// Both paths call ReleaseNativeResources; only an explicit Dispose also calls
            /// ReleaseManagedResources.
            /// </summary>
            [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
                if (disposing) {
                    this.ReleaseManagedResources();
                    this.ReleaseNativeResources();
                }
                else {
                    this.ReleaseNativeResources();
                }
            }
            /// <summary>
            /// SuppressFinalize stops the finalizer from later running Dispose(false) and calling
            /// ReleaseNativeResources a second time.
            /// </summary>
            public void Dispose() {
                this.Dispose(true);
                System.GC.SuppressFinalize(this);
            }
            /// <summary>
            /// The finalizer path releases only native resources.
            /// </summary>
            ~PolylineShapeBase() {
                this.Dispose(false);
            }
        }
    }
