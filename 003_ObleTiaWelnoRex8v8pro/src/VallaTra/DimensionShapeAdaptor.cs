/*
 * Presents a native 2D feature as a managed dimension shape, and the adaptor can be bound in one
 * of several modes. The modes are a document record, an indexed member of a region, a position
 * inside a master draw component, a layout region, or the outer or an inner region of a hatch. One
 * of the Set methods has to be called first: it records the mode in shapeClassType, the owning
 * objects and a number in recordId that each mode reads in its own way. GetNativeFeature resolves
 * the native pointer again on every call from that stored state, and nothing is cached. Almost
 * every public member starts with EnsureObject, so a binding that no longer resolves raises
 * ObjectDisposedException before any native call. Copy and Delete only work for document-bound
 * shapes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract unsafe partial class DimensionShapeAdaptor : DimensionShape, IShapeClassAdaptor, IDisposable
    {
        protected DocumentClass doc;
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// In Document mode this is the record ID in the draw document, in Region and
        /// HatchInnerRegion mode an index, and in MasterDrawComponent mode a position; the
        /// layout-region and hatch-outer modes never read it.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// Read only by GetNativeFeature in Temporary mode, where it is the sole source of the
        /// feature; the constructor starts it at null.
        /// </summary>
        protected Feature2dBase* temporaryFeature;
        /// <summary>
        /// Created on first use by the Attributes getter and then reused, so repeated reads return
        /// the same collection instance.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public DimensionShapeAdaptor()
        { temporaryFeature = null; }// intialize temporary feature pointer as null for this derived class

        private void ReleaseManaged()
        {
        }

        /// <summary>
        /// Exposes the stored record ID only for document-bound shapes, for example recordId 42
        /// gives an IntPtr of 42, while every other mode reports -1 because its number is an index
        /// or position rather than a record.
        /// </summary>
        public override IntPtr RecordID
        {
            get
            {
                this.EnsureObject();
                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        IntPtr result = new IntPtr(this.recordId);

                        return result;
                    default:
                        return new IntPtr(-1);
                }
            }
        }

        public override int Number
        {
            get
            {
                this.EnsureObject();
                // EnsureObject has already confirmed that GetNativeFeature returns non-null, so
                // Module1.alpv always receives a live feature here.
                return Module1.alpv(this.GetNativeFeature());
            }
        }

        /// <summary>
        /// Attributes exist only for the document, master-component and temporary modes; region,
        /// layout-region and hatch modes get null. The collection is built once against doc and
        /// this adaptor.
        /// </summary>
        public override ShapeAttributeCollection Attributes
        {
            get
            {
                this.EnsureObject();
                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        if (this.attributes == null)
                            this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
                        return this.attributes;
                    default:
                        return null;
                }
            }
        }

        public override Document Document
        {
            get
            {
                this.EnsureObject();
                // A temporary shape reports no document even if doc was set, so callers cannot
                // reach document services through it.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;
                else
                    return this.doc;
            }
        }

        /// <summary>
        /// Each mode finds its drawing differently. A document record goes through Module1.alhq and
        /// Module1.alxs to a drawing ID looked up in doc, and region or hatch members ask their
        /// owning shape. Master-component, layout-region and temporary shapes return null.
        /// </summary>
        public override Drawing Drawing
        {
            get
            {
                this.EnsureObject();
                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        DrawingFeatureBase* drawingFeature = Module1.alhq(this.GetNativeDrawDocument(), this.recordId);
                        int drawingID = Module1.alxs(drawingFeature);
                        return this.doc.GetDrawingByID(drawingID);
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        return this.regionShape.Drawing;
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return this.hatchShape.Drawing;
                    default:
                        return null;
                }
            }
        }

        public override Layer Layer
        {
            get
            {
                this.EnsureObject();
                // The five listed modes have no layer object, so only document and
                // master-component shapes reach the layer table lookup below.
                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return null;
                    default:
                        break;
                }
                return this.doc.LayerTable.GetLayerByID(Module1.altm(this.GetNativeFeature()));
            }
            // Checks for null and then routes through the LayerID setter, so the same mode,
            // validity and native-update checks apply to both entry points.
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                LayerID = value.ID;
            }
        }

        public override int LayerID
        {
            // Unlike the Layer getter, temporary shapes still return their native layer ID here,
            // and only region and hatch modes answer -1.
            get
            {
                this.EnsureObject();
                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return -1;
                    default:
                        return Module1.altm(this.GetNativeFeature());
                }
            }
            // The checks run in order: a stale binding gives ObjectDisposedException, region or
            // hatch modes give NotSupportedException, an ID rejected by IsValidLayerID gives
            // ArgumentException, and a zero result from SetFeatureLayerID gives
            // InvalidOperationException.
            set
            {
                EnsureObject();
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        throw new NotSupportedException();
                }
                if (!IsValidLayerID(value))
                {
                    throw new ArgumentException();
                }
                unsafe
                {
                    if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }
        }

        public override bool IsTemporary
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                this.EnsureObject();
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns the enclosing draw group of a document shape by translating the native group
        /// feature back to its record ID and asking doc for the managed shape at that record.
        /// </summary>
        public override DrawGroupShape DrawGroup
        {
            get
            {
                this.EnsureObject();
                Feature2dBase* feature = this.GetNativeFeature();
                // A zero result from Module1.amgi means there is no group to look up, so null is
                // returned without touching the document.
                if (Module1.amgi(feature) == 0)
                    return null;
                Draw2dDocument* drawDocument = this.GetNativeDrawDocument();
                DrawGroup2dFeature* groupFeature = Module1.apgh(feature, drawDocument);
                if (groupFeature == null)
                    return null;
                long recordId = Module1.alen((Feature2dBase*)groupFeature);
                // The explicit cast throws InvalidCastException if the record resolves to a shape
                // that is not a DrawGroupShape; a null result passes through as null.
                return (DrawGroupShape)doc.FindShapeByRecordId(recordId);
            }
        }

        public override bool IsComposite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Move, Rotate and Scale all funnel into Transform. Here the scales are 1 and the angle is
        /// 0, so only the two points differ between the arguments.
        /// </summary>
        public override void Move(Point2d point1, Point2d point2)
        { this.Transform(point1, 1, 1, 0, point2); }

        /// <summary>
        /// The same point is passed as both the first and last argument, with unit scales, so the
        /// angle is the only change requested.
        /// </summary>
        public override void Rotate(Point2d point, double angle)
        { this.Transform(point, 1, 1, angle, point); }

        /// <summary>
        /// Zero angle and the same point in both positions leave the two scale factors as the only
        /// change requested.
        /// </summary>
        public override void Scale(Point2d point, double scaleX, double scaleY)
        { this.Transform(point, scaleX, scaleY, 0, point); }

        /// <summary>
        /// Copy is document-only: Module1.apax is asked for a new record, a result of -1 counts as
        /// failure, and otherwise the managed shape for the new record ID is looked up and
        /// returned.
        /// </summary>
        public override Shape Copy()
        {
            this.EnsureObject();
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
                throw new NotSupportedException();
            Draw2dDocument* drawDocument = this.GetNativeDrawDocument();
            long recordId = Module1.apax(drawDocument, this.recordId, 0, 1);
            if (recordId == -1)
                throw new InvalidOperationException();
            else
                return this.doc.FindShapeByRecordId(recordId);
        }

        /// <summary>
        /// Deletion is supported only for document records, and a zero result from Module1.alov
        /// becomes InvalidOperationException; every other mode throws NotSupportedException.
        /// </summary>
        public override void Delete()
        {
            this.EnsureObject();
            switch (this.shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    Draw2dDocument* drawDocument = this.GetNativeDrawDocument();
                    if (Module1.alov(drawDocument, this.recordId, 1) == 0)
                        throw new InvalidOperationException();
                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Unlike Copy, Clone works in any mode because it builds a new managed shape straight from
        /// the current native feature. Shape-group and floating-notation features are refused.
        /// </summary>
        public override Shape Clone()
        {
            this.EnsureObject();
            Feature2dBase* feature = this.GetNativeFeature();
            FeatureType featureType = Module1.alem(feature);
            switch (featureType)
            {
                case FeatureType.FEATURE_SHAPE_GROUP:
                case FeatureType.FEATURE_FLOATING_NOTATION:
                    throw new NotSupportedException();
            }
            return ShapeClass.CreateShape(feature);
        }

        /// <summary>
        /// Each Set method overwrites doc, shapeClassType and the one owner field its mode reads.
        /// Owner fields stored by an earlier call keep their values but are no longer read, because
        /// every lookup switches on shapeClassType.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId) 
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// recordId is left as it was because a layout region resolves through the layout alone.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Resolves the native feature afresh from the bound owner on each call. If the owner or
        /// document pointer is null the result is null, and EnsureObject turns that into
        /// ObjectDisposedException.
        /// </summary>
        public virtual Feature2dBase* GetNativeFeature()
        {
            switch (this.shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    Draw2dDocument* drawDocument = this.GetNativeDrawDocument();
                    if (drawDocument == null)
                        return null;
                    return Module1.algg(drawDocument, this.recordId);
                case IShapeClassAdaptor.ShapeClassType.Region:
                    Region2dFeature* regionFeature = this.GetNativeRegionFeature();
                    if (regionFeature == null)
                        return null;
                    // The stored long index is narrowed to int for the native region member
                    // lookup.
                    return Module1.amhv(regionFeature, (int)this.recordId);
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    DrawComponent2dFeatureDefine* drawComponent = this.GetNativeDrawComponentDefine();
                    if (drawComponent == null)
                        return null;
                    return Module1.apfr((DrawingFeatureBase*)drawComponent, this.recordId);
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    // In layout-region mode the region feature itself is the shape, so its pointer
                    // is returned cast to the base type.
                    return (Feature2dBase*)this.GetNativeRegionFeature();
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    Hatch2dFeature* hatchFeature = this.GetNativeHatchFeature();
                    if (hatchFeature == null)
                        return null;
                    return (Feature2dBase*)Module1.amjs(hatchFeature);
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    hatchFeature = this.GetNativeHatchFeature();
                    if (hatchFeature == null)
                        return null;
                    // For example, with Module1.amjt reporting 3 holes, indexes 0 to 2 resolve,
                    // while 3 or -1 yield null.
                    if (this.recordId >= 0 && this.recordId < Module1.amjt(hatchFeature))     // only allowed when index >= 0 && index < HoleRegionCount
                        return (Feature2dBase*)Module1.amju(hatchFeature, (int)this.recordId);
                    else
                        return null;
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    if (this.temporaryFeature != null)
                        return this.temporaryFeature;
                    return null;
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Both parameterless forms, this one and UpdateNativeFeature, pass the fixed value 3 to
        /// their overloads, so all callers of the short forms share that setting.
        /// </summary>
        public virtual Feature2dBase* CopyNativeFeature()
        { return this.CopyNativeFeature(3); }

        /// <summary>
        /// Region mode takes the pointer from the owning RegionShapeClass, and layout-region mode
        /// derives it from the native layout via Module1.apfq; all other modes get null.
        /// </summary>
        public virtual Region2dFeature* GetNativeRegionFeature()
        {
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Region &&
                this.shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                return null;
            }
            else if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Region2dFeature* regionFeature = (Region2dFeature*)this.regionShape.GetNativeFeature();
                if (regionFeature == null)
                    return null;
                return regionFeature;
            }
            else if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                PartDrawingLayout* layout = this.layout.GetNativeLayout();
                if (layout == null)
                    return null;
                return Module1.apfq(layout);
            }
            else
                return null;
        }

        /// <summary>
        /// Both hatch modes share the owning hatch's native feature; GetNativeFeature then picks
        /// the outer or an indexed inner region from it.
        /// </summary>
        public virtual Hatch2dFeature* GetNativeHatchFeature()
        {
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion &&
                this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                return null;
            return (Hatch2dFeature*)this.hatchShape.GetNativeFeature();
        }

        public virtual DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
                return null;
            return this.masterComponent.GetNativeDrawComponent();
        }

        /// <summary>
        /// Guards nearly every member. A non-temporary shape needs a live draw document, the
        /// binding must still resolve to a feature, and that feature's type must map to this
        /// adaptor's own runtime class.
        /// </summary>
        public virtual void EnsureObject()
        {
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary &&
                this.GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
            Feature2dBase* feature = this.GetNativeFeature();
            if (feature == null)
            {
                throw new ObjectDisposedException("");
            }
            // This comparison catches a binding that now resolves to a different kind of feature:
            // Module1.alem's type is mapped to a shape class and compared with GetType().
            if (ShapeClass.GetShapeClassType(Module1.alem(feature)) != GetType())
            {
                throw new ObjectDisposedException("");
            }
        }

        public virtual IShapeClassAdaptor.ShapeClassType GetClassType() 
        { return this.shapeClassType; }

        public virtual void UpdateNativeFeature(Feature2dBase* feature)
        { this.UpdateNativeFeature(feature, 3); }

        /// <summary>
        /// Decides whether a layer ID may be assigned, depending on whether the shape is temporary
        /// and whether the feature is a group type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool IsValidLayerID(int layerId)
        {
            bool isValid = false;
            FeatureType type = Module1.alem(this.GetNativeFeature());
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // For bound shapes the ID is looked up in the document's layer table, and the
                // result decides validity together with Module1.aoda.
                LayerFeature* layer = Module1.aopg(Module1.alwi(this.GetNativeDrawDocument()), layerId);
                switch (type)
                {
                    case FeatureType.FEATURE_DRAW_GROUP:
                    case FeatureType.FEATURE_SHAPE_GROUP:
                        // Groups accept layer 0 even when no layer record exists. Any other ID
                        // needs a found layer with Module1.aoda equal to 0, so 0 passes while an
                        // unknown 7 fails.
                        if (layerId != 0 && (layer == null || Module1.aoda(layer) != 0))
                            break;
                        isValid = true;
                        break;
                    default:
                        // Non-group shapes get no exception for 0; they need an existing layer
                        // whose Module1.aoda result is 0.
                        if (layer != null && Module1.aoda(layer) == 0)
                            isValid = true;
                        break;
                }
            }
            else
            {
                // Temporary shapes have no layer table to consult, so only the range is checked.
                switch (type)
                {
                    case FeatureType.FEATURE_DRAW_GROUP:
                    case FeatureType.FEATURE_SHAPE_GROUP:
                        // For groups any non-negative ID passes, for example 0 or 5, while -1
                        // fails.
                        if (layerId == 0 || layerId >= 0)
                            isValid = true;
                        break;
                    default:
                        // Other temporary shapes need an ID of at least 1, so 0 is rejected here
                        // although a group would accept it.
                        if (layerId >= 1) { isValid = true; }
                        break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// With disposing true, managed and then unmanaged resources are released. The finalizer
        /// path, with false, releases only unmanaged resources, since other managed objects may
        /// already be finalized.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManaged();
                this.ReleaseUnmanaged();
            }
            else
            {
                try
                {
                    this.ReleaseUnmanaged();
                }
                finally
                {
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed after an explicit dispose so the release logic does not
            // run a second time from the finalizer.
            GC.SuppressFinalize(this);
        }
    }
}
