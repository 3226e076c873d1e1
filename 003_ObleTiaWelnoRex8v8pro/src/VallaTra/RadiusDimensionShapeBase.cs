/*
 * Wraps a native 2D radius dimension feature in a managed shape that can live in one of several
 * places. These are a document record, an entry of a region, a master draw component, a layout
 * region, the outer or an inner region of a hatch, or a temporary native feature. A Set...Shape
 * method records the place in shapeClassType plus the matching context fields. GetNativeFeature
 * turns that context back into a native pointer on every call rather than caching it. Public
 * members call EnsureObject first, which fails if that pointer cannot be resolved or now has a
 * different feature type.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract partial class RadiusDimensionShapeBase : RadiusDimensionShape, IShapeClassAdaptor, IDisposable
    {
        protected DocumentClass doc;
        /// <summary>
        /// Selects which context fields below are in use and which branch each member takes.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Its meaning follows shapeClassType: the document record id for Document, the entry index
        /// for Region and HatchInnerRegion, and the position for MasterDrawComponent; LayoutRegion
        /// and HatchOuterRegion ignore it.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// Pointer returned as-is by GetNativeFeature for Temporary shapes; the constructor starts
        /// it at null.
        /// </summary>
        protected unsafe Feature2dBase *temporaryFeature;
        protected ShapeAttributeCollectionClass attributes;
        public unsafe RadiusDimensionShapeBase ()
        {
            temporaryFeature = null;
        }
        /// <summary>
        /// The finalizer passes false, so only DisposeUnmanagedResources runs on this path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        ~RadiusDimensionShapeBase ()
        {
            Dispose(false);
        }
        /// <summary>
        /// Has nothing to release; Dispose(true) still calls it before the unmanaged cleanup.
        /// </summary>
        private void DisposeManagedResources()
        {
        }
        /// <summary>
        /// Only Document shapes expose their record id; every other kind reports -1 even when
        /// recordId holds an index.
        /// </summary>
        public override IntPtr RecordID { get { EnsureObject(); if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document) return new IntPtr(recordId); else return new IntPtr(-1); } }
        public override int Number { get { EnsureObject(); unsafe { return Module1.alpv(GetNativeFeature()); } } }
        /// <summary>
        /// The collection is created on first use and cached for Document, MasterDrawComponent and
        /// Temporary shapes; region and hatch kinds get null.
        /// </summary>
        public override ShapeAttributeCollection Attributes { get { EnsureObject(); switch (shapeClassType) { case IShapeClassAdaptor.ShapeClassType.Document: case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent: case IShapeClassAdaptor.ShapeClassType.Temporary: if (attributes == null) attributes = new ShapeAttributeCollectionClass(doc, this); return attributes; } return null; } }
        public override Document Document { get { EnsureObject(); if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null; return doc; } }
        /// <summary>
        /// Document shapes look up the native drawing that owns their record and map its id to a
        /// managed Drawing; region and hatch entries report their owning shape's drawing; the
        /// remaining kinds have none.
        /// </summary>
        public override Drawing Drawing { get { EnsureObject(); unsafe { DrawingFeatureBase *ptr; switch (shapeClassType) { case IShapeClassAdaptor.ShapeClassType.Document: ptr = Module1.alhq(GetNativeDrawDocument(), recordId); return doc.GetDrawingByID(Module1.alxs(ptr)); case IShapeClassAdaptor.ShapeClassType.Region: return regionShape.Drawing; case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion: case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion: return hatchShape.Drawing; case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent: case IShapeClassAdaptor.ShapeClassType.LayoutRegion: case IShapeClassAdaptor.ShapeClassType.Temporary: return null; } return null; } } }
        /// <summary>
        /// Region-type and Temporary shapes have no layer object; the setter rejects null and
        /// otherwise forwards value.ID to LayerID, so it inherits all of LayerID's checks.
        /// </summary>
        public override Layer Layer { get { EnsureObject(); unsafe { switch (shapeClassType) { case IShapeClassAdaptor.ShapeClassType.Temporary: case IShapeClassAdaptor.ShapeClassType.Region: case IShapeClassAdaptor.ShapeClassType.LayoutRegion: case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion: case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion: return null; } return doc.LayerTable.GetLayerByID(Module1.altm(GetNativeFeature())); } } set { EnsureObject(); if (value == null) { throw new ArgumentNullException(); } LayerID = value.ID; } }
        /// <summary>
        /// The getter returns -1 for region and hatch entries and the setter throws
        /// NotSupportedException for them. For other kinds the setter throws ArgumentException when
        /// IsValidLayerID rejects the id, and InvalidOperationException when SetFeatureLayerID
        /// returns 0.
        /// </summary>
        public override int LayerID { get { EnsureObject(); unsafe { switch (shapeClassType) { case IShapeClassAdaptor.ShapeClassType.Region: case IShapeClassAdaptor.ShapeClassType.LayoutRegion: case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion: case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion: return -1; } return Module1.altm(GetNativeFeature()); } } set { EnsureObject(); switch (shapeClassType) { case IShapeClassAdaptor.ShapeClassType.Region: case IShapeClassAdaptor.ShapeClassType.LayoutRegion: case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion: case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion: throw new NotSupportedException(); } if (!IsValidLayerID(value)) { throw new ArgumentException(); } unsafe { if (SetFeatureLayerID(GetNativeFeature(), value) == 0) { throw new InvalidOperationException(); } } } }
        public override bool IsTemporary { get { EnsureObject(); return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary; } }
        /// <summary>
        /// Returns null when amgi reports 0 for the feature or apgh finds no related feature;
        /// otherwise that feature's record id is looked up in the document and the result cast to
        /// DrawGroupShape.
        /// </summary>
        public override DrawGroupShape DrawGroup { get { EnsureObject(); unsafe { Feature2dBase *feature = GetNativeFeature(); if (Module1.amgi(feature) == 0) return null; Draw2dDocument *draw2dDocument = GetNativeDrawDocument(); Feature2dBase *child = (Feature2dBase*)Module1.apgh(feature, draw2dDocument); if (child == null) return null; return (DrawGroupShape)doc.FindShapeByRecordId(Module1.alen(child)); } } }
        public override bool IsComposite { get; }
        /// <summary>
        /// Move, Rotate and Scale all funnel into Transform with neutral values for what they leave
        /// unchanged: here scale 1 and angle 0, with point1 as base and point2 as target.
        /// </summary>
        public override void Move(Point2d point1, Point2d point2)
        {
            Transform(point1, 1, 1, 0, point2);
        }
        /// <summary>
        /// The same point is both base and target, so only the angle changes.
        /// </summary>
        public override void Rotate(Point2d point, double angle)
        {
            Transform(point, 1, 1, angle, point);
        }
        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0, point);
        }
        /// <summary>
        /// Only Document shapes can be copied; apax returns the new record id, -1 signals failure,
        /// and the new shape is found again by that id.
        /// </summary>
        public override Shape Copy()
        {
            EnsureObject(); unsafe { if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) throw new NotSupportedException(); long newRecordId = Module1.apax(GetNativeDrawDocument(), recordId, 0, 1); if (newRecordId == -1) throw new System.InvalidOperationException(); else return doc.FindShapeByRecordId(newRecordId); } }
        /// <summary>
        /// Only Document shapes can be deleted; a zero result from alov becomes
        /// InvalidOperationException.
        /// </summary>
        public override void Delete()
        {
            EnsureObject(); if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document) { throw new NotSupportedException(); } else { unsafe { if (Module1.alov(GetNativeDrawDocument(), recordId, 1) == 0) throw new InvalidOperationException(); } }
        }
        /// <summary>
        /// Unlike Copy, this is not limited to Document shapes; it rejects shape groups and
        /// floating notations and rebuilds any other feature through ShapeClass.CreateShape.
        /// </summary>
        public override Shape Clone()
        {
            EnsureObject(); unsafe { Feature2dBase *feature = GetNativeFeature(); switch (Module1.alem(feature)) { case FeatureType.FEATURE_SHAPE_GROUP: case FeatureType.FEATURE_FLOATING_NOTATION: throw new NotSupportedException(); } return ShapeClass.CreateShape(feature); } }
        /// <summary>
        /// The Set...Shape methods bind the wrapper to a place. None of them clears fields left by
        /// an earlier binding, so only the fields matching the new shapeClassType are meaningful
        /// afterwards.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }
        /// <summary>
        /// The index is later cast to int when the region entry is fetched.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            recordId = index;
        }
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            masterComponent = master;
            recordId = pos;
        }
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            recordId = index;
        }
        /// <summary>
        /// Resolves the native pointer from the current binding on each call and returns null when
        /// the container is gone or, for hatch inner regions, the index is out of range. For
        /// example, with three inner regions reported by amjt, recordId 2 yields entry 2 and
        /// recordId 3 yields null.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    Draw2dDocument *draw2dDocument = GetNativeDrawDocument();
                    if (draw2dDocument == null) return null;
                    return Module1.algg(draw2dDocument, recordId);
                case IShapeClassAdaptor.ShapeClassType.Region:
                    Region2dFeature *ptr = GetNativeRegionFeature();
                    if (ptr == null) return null;
                    return Module1.amhv(ptr, (int)recordId);
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    DrawComponent2dFeatureDefine *define = GetNativeDrawComponentDefine();
                    if (define == null) return null;
                    return Module1.apfr((DrawingFeatureBase*)define, recordId);
                // A layout region shape is the region feature itself, so it is returned cast,
                // without indexing.
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    Region2dFeature *layoutRegionFeature = GetNativeRegionFeature();
                    return (Feature2dBase*)layoutRegionFeature;
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    Hatch2dFeature* hatch2dFeature = GetNativeHatchFeature();
                    if (hatch2dFeature == null) return null;
                    return (Feature2dBase*)Module1.amjs(hatch2dFeature);
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    Hatch2dFeature *hatchPtr = GetNativeHatchFeature();
                    if (hatchPtr == null) return null;
                    if (recordId >= 0 && recordId < Module1.amjt(hatchPtr)) return (Feature2dBase*)Module1.amju(hatchPtr, (int)recordId);
                    return null;
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return temporaryFeature;
            }
            return null; }
        /// <summary>
        /// Forwards to the two-argument overload with the value 3, the same value
        /// UpdateNativeFeature passes to its overload.
        /// </summary>
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            return CopyNativeFeature((ushort)3);
        }
        /// <summary>
        /// Region entries take their container from the owning region shape; a layout region reads
        /// it from the layout and returns null when the layout has no native object.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                    return (Region2dFeature*)regionShape.GetNativeFeature();
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    PartDrawingLayout *partDrawingLayout = layout.GetNativeLayout();
                    if (partDrawingLayout != null) return Module1.apfq(partDrawingLayout);
                    break;
            }
            return null; }
        /// <summary>
        /// Both hatch kinds share the owning hatch shape's native feature as their container.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    return (Hatch2dFeature*)hatchShape.GetNativeFeature();
            }
            return null; }
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
                return masterComponent.GetNativeDrawComponent();
            return null; }
        /// <summary>
        /// Throws ObjectDisposedException when GetNativeDrawDocument returns null for a
        /// non-temporary shape, or when the feature can no longer be resolved. It also throws when
        /// the feature's type now maps to a different shape class than this object, such as when a
        /// record now holds a feature of another kind.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null) throw new ObjectDisposedException("");
            Feature2dBase *feature = GetNativeFeature();
            if (feature == null) throw new ObjectDisposedException("");
            if (ShapeClass.GetShapeClassType(Module1.alem(feature)) != this.GetType()) throw new ObjectDisposedException("");
        }
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, (ushort)3);
        }
        /// <summary>
        /// For non-temporary shapes the layer must exist in the document's layer table and aoda
        /// must report 0 for it; groups also accept 0. Temporary shapes only get a range check:
        /// groups accept 0 or any id of 1 and up, others only ids of 1 and up. So layerId 0 on a
        /// temporary non-group shape returns false.
        /// </summary>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            bool result = false;
            FeatureType shapeType = Module1.alem(GetNativeFeature());
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeature *layerById = Module1.aopg(Module1.alwi(GetNativeDrawDocument()), layerId);
                switch (shapeType)
                {
                    case FeatureType.FEATURE_DRAW_GROUP:
                    case FeatureType.FEATURE_SHAPE_GROUP:
                        if (layerId == 0 || (layerById != null && Module1.aoda(layerById) == 0)) result = true;
                        break;
                    default:
                        if (layerById != null && Module1.aoda(layerById) == 0) result = true;
                        break;
                }
            }
            else
            {
                switch (shapeType)
                {
                    case FeatureType.FEATURE_DRAW_GROUP:
                    case FeatureType.FEATURE_SHAPE_GROUP:
                        if (layerId == 0 || layerId >= 1) result = true;
                        break;
                    default:
                        if (layerId >= 1) result = true;
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Both branches release unmanaged resources; managed cleanup runs only when called from
        /// Dispose().
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
                DisposeUnmanagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }
        /// <summary>
        /// Suppressing finalization after cleanup keeps the finalizer from calling Dispose(false) a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
