/*
 * Wraps a native 2D feature as a managed shape, whichever container holds it. The container can be
 * a document record, an element of a region, a component of a master draw component, a layout's
 * sheet region, the outer boundary or an inner region of a hatch, or a temporary feature. One of
 * the Set...Shape methods fixes the binding kind and owner. GetNativeFeature then resolves the
 * native pointer afresh on each call by switching on that kind. Most members start with
 * EnsureObject, which throws ObjectDisposedException when the document or feature is gone or the
 * feature's type no longer matches. Copy and Delete work only for document shapes, and region-like
 * kinds refuse layer changes.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract partial class CircleShapeBase : CircleShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// Owning document; every binding method sets it, and layer, drawing and attribute lookups
        /// go through it.
        /// </summary>
        protected DocumentClass doc;

        /// <summary>
        /// Binding kind set by the Set...Shape methods; GetNativeFeature and most properties branch
        /// on it.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Holds the record number for document shapes, the element index for region and
        /// inner-hatch shapes, and the position for master-component shapes. Layout and outer-hatch
        /// bindings leave it unchanged.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;

        /// <summary>
        /// Native feature returned for the Temporary kind; null after construction.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        /// <summary>
        /// Attribute collection cached on first access to Attributes and returned on later reads.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe CircleShapeBase()
	    {
            temporaryFeature = null;
        }

        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
		        // Only document shapes expose their record number; every other kind returns a
		        // pointer holding -1.
		        if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
		        {
                    IntPtr recordId = new IntPtr(this.recordId);
			        return recordId;
                }
		        return new IntPtr(-1);
            }
        }

        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                return Convert.ToInt32(RcCsLibrary_Inline.GetShapeFeatureNumber(GetNativeFeature()));
            }
        }
        public override ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                // Attributes are offered only for document, master-component and temporary shapes.
                // One collection is created lazily and reused, and other kinds get null.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document || shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    if (attributes == null)
                    {
                        attributes = new ShapeAttributeCollectionClass(doc, this);
                    }
                    return attributes;
                }
                return null;
            }
        }
        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();
		        // Temporary shapes report no document even if doc holds a value.
		        if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
		        {
			        return null;
		        }
		        return doc;
            }
        }
        public override unsafe Drawing Drawing
        {
            get
            {
                EnsureObject();

                // A document shape finds its drawing in two steps: it reads the drawing feature
                // for its record, then asks the document for the drawing with that feature's draw
                // ID.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    DrawingFeatureBase* drawingfeaturebase = RcCsLibrary_Inline.GetFeatureDrawing(GetNativeDrawDocument(), recordId);
                    return doc.GetDrawingByID(RcCsLibrary_Inline.GetDrawingFeatureDrawId(drawingfeaturebase));
                }

                // Region and hatch-region shapes take the drawing of the parent shape they were
                // bound to.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
                {
                    return regionShape.Drawing;
                }

                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    return hatchShape.Drawing;
                }

                // Master-component, layout-region and temporary shapes, like any unlisted kind,
                // have no drawing here.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                return null;
            }
        }

        public override unsafe Layer Layer
        {
            get
            {
                EnsureObject();
                // The getter returns null for temporary and region-like shapes. Otherwise the
                // native layer ID is resolved through the document's layer table.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* nativeFeature = GetNativeFeature();
                    return doc.LayerTable.GetLayerByID(RcCsLibrary_Inline.GetLayerID(nativeFeature));
                }
                return null;
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Routes through LayerID so the same kind check, validation and native update
                // apply.
                LayerID = value.ID;
            }
        }
        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                // Region-like kinds report -1. Temporary shapes still read the native ID here,
                // although Layer returns null for them.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    return RcCsLibrary_Inline.GetLayerID(GetNativeFeature());
                }
                return -1;
            }
            set
            {
                EnsureObject();
                // Region-like kinds refuse any layer change. Other kinds must pass IsValidLayerID,
                // and a zero result from the native setter becomes InvalidOperationException.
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
                if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }
        public override bool IsTemporary
        {
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }
        public override unsafe DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                Feature2dBase* nativeFeature = GetNativeFeature();
                // A draw group ID of 0 means the feature belongs to no group, so no further lookup
                // is made.
                if (RcCsLibrary_Inline.GetDrawGroupId(nativeFeature) == 0)
                {
                    return null;
                }
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                DrawGroup2dFeature* drawGroupFeature = RcCsLibrary_Inline.GetDrawGroup2dFeature(nativeFeature, nativeDrawDocument);
                if (drawGroupFeature == null)
                {
                    return null;
                }
                Feature2dBase* drawGroupBaseFeature = (Feature2dBase*)drawGroupFeature;
                // The group's native feature is mapped back to its managed wrapper through its
                // record index in the document.
                return (DrawGroupShape)doc.FindShapeByRecordId(RcCsLibrary_Inline.GetShape2dRecordIndex(drawGroupBaseFeature));
            }
        }
        public override bool IsComposite
        {
            get;
        }
        public override void Move(Point2d point1, Point2d point2)
        {
            // Move is a Transform with unit scale and zero angle from point1 to point2. Rotate and
            // Scale pass the same point as both base and target, so the shape turns or scales
            // about it.
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        public override void Rotate(Point2d point, double angle)
        {
            Transform(point, 1.0, 1.0, angle, point);
        }

        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0.0, point);
        }
        public override unsafe Shape Copy()
        {
            EnsureObject();
            // Only document shapes can be copied. A copy result of -1 is treated as failure; any
            // other value is the new record number, whose wrapper is then fetched from the
            // document.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            long num = RcCsLibrary_Inline.CopyFeature(GetNativeDrawDocument(), recordId, 0L, 1);
            if (num == -1)
            {
                throw new InvalidOperationException();
            }
            return doc.FindShapeByRecordId(num);
        }
        public override unsafe void Delete()
        {
            EnsureObject();
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            // Only document shapes can be deleted; a zero result from the native delete becomes
            // InvalidOperationException.
            if (RcCsLibrary_Inline.DeleteFeature(GetNativeDrawDocument(), recordId, 1) == 0)
            {
                throw new InvalidOperationException();
            }
        }
        public override unsafe Shape Clone()
        {
            EnsureObject();
            Feature2dBase* nativeFeature = GetNativeFeature();
            // Region and layout-region feature types cannot be cloned. Every other type gets a new
            // wrapper from ShapeClass.CreateShape for the resolved native feature.
            switch (RcCsLibrary_Inline.GetShapeFeatureType(nativeFeature))
            {
                case FeatureType._FEATURE_TYPE_REGION:
                case FeatureType._FEATURE_TYPE_LAYOUT_REGION:
                    throw new NotSupportedException();
            }
            return ShapeClass.CreateShape(nativeFeature);
        }
        /// <summary>
        /// Binds the wrapper to a document record. The other Set...Shape methods bind to a parent
        /// shape instead, storing in recordId any index or position they need.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }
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
        /// <summary>
        /// The layout binding stores no index, because the sheet region is reached through the
        /// layout itself.
        /// </summary>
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
        /// The native feature is resolved on every call rather than cached, so a removed record or
        /// parent yields null, and EnsureObject then treats the wrapper as disposed.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                if (nativeDrawDocument == null)
                {
                    return null;
                }
                // Document shapes look up their feature by record number in the native draw
                // document.
                return RcCsLibrary_Inline.GetDrawingFeatureByCnt(nativeDrawDocument, recordId);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
                if (nativeRegionFeature == null)
                {
                    return null;
                }
                // Region elements are taken by index from the parent region's native feature.
                return RcCsLibrary_Inline.GetRegion2dElement(nativeRegionFeature, (int)recordId);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
                if (nativeDrawComponentDefine == null)
                {
                    return null;
                }
                // Master-component shapes read the component at their stored position in the
                // component definition.
                return RcCsLibrary_Inline.GetFeatureDrawComponent((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                return (Feature2dBase*)GetNativeRegionFeature();
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
            {
                Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
                if (nativeHatchFeature == null)
                {
                    return null;
                }
                // The outer hatch region is the hatch feature's boundary, so no index is used.
                return (Feature2dBase*)RcCsLibrary_Inline.GetHatch2dFeatureBoundary(nativeHatchFeature);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
                if (nativeHatchFeature == null)
                {
                    return null;
                }
                long innerRegionCount;
                // The inner-region index must lie between 0 and count minus 1; with three inner
                // regions, a recordId of 3 or -1 gives null.
                if (recordId >= 0L)
                {
                    innerRegionCount = RcCsLibrary_Inline.GetHatch2dFeatureInnerRegionCount(nativeHatchFeature);
                    long num = recordId;
                    if (num < (long)innerRegionCount)
                    {
                        return (Feature2dBase*)RcCsLibrary_Inline.GetHatch2dFeatureInnerRegion(nativeHatchFeature, (int)num);
                    }
                }
                return null;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                return temporaryFeature;
            }
            return null;
        }
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the overload with the argument 3, the same value UpdateNativeFeature
            // passes.
            return CopyNativeFeature(3);
        }
        /// <summary>
        /// Region shapes get their parent region's native feature, and LayoutRegion shapes get the
        /// layout's sheet region. Every other kind, or a layout without a native object, yields
        /// null.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
		    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
		    {
			    return null;
            }
		    if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
		    {
			    return (Region2dFeature*)regionShape.GetNativeFeature();
		    }
		    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
		    {
			    return null;
            }

            PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
		    if (nativeLayout == null)
		    {
			    return null;
            }
		    return RcCsLibrary_Inline.GetPartDrawingLayoutSheetRegion(nativeLayout);
        }

        /// <summary>
        /// Only the two hatch-region kinds have a parent hatch; that parent's native feature is
        /// cast to a hatch feature.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                return (Hatch2dFeature*)hatchShape.GetNativeFeature();
            }
            return null;
        }

        /// <summary>
        /// Only master-component shapes have a component definition, which comes from the master
        /// component's native object.
        /// </summary>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            return masterComponent.GetNativeDrawComponent();
        }

        /// <summary>
        /// Runs three checks in order. A non-temporary shape needs a live draw document, the
        /// resolved feature must be non-null, and the feature's native type must map to this
        /// wrapper's own runtime class. A record that now holds a different kind of feature
        /// therefore counts as disposed.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }

            Feature2dBase* nativeFeature = GetNativeFeature();
            if (nativeFeature == null)
            {
                throw new ObjectDisposedException("");
            }
            if (ShapeClass.GetShapeClassType(RcCsLibrary_Inline.GetShapeFeatureType(nativeFeature)) != GetType())
            {
                throw new ObjectDisposedException("");
            }
        }
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, 3);
        }

        /// <summary>
        /// Decides whether a layer ID may be assigned to the current shape. Document-backed shapes
        /// look the ID up in the document's layer table. Temporary shapes skip the table and check
        /// only the range.
        /// </summary>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            FeatureType shapeFeatureType;
            bool result;
            LayerFeature* layerById;
            shapeFeatureType = RcCsLibrary_Inline.GetShapeFeatureType(GetNativeFeature());
            result = false;
		    if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
		    {
			    layerById = RcCsLibrary_Inline.GetLayerFeatureById(RcCsLibrary_Inline.GetDrawDocumentLayerTable(GetNativeDrawDocument()), layerId);
			    switch (shapeFeatureType)
			    {
				    case FeatureType._FEATURE_TYPE_LAYER:
				    case FeatureType._FEATURE_TYPE_REGION:
                        // For layer and region features, 0 passes even without a table entry. Any
                        // other ID must name an existing layer that is not marked deleted, which
                        // the default branch below also requires.
                        if (layerId != 0 && (layerById == null || RcCsLibrary_Inline.GetLayerFeatureDeleted(layerById) != 0))
                        {
                            break;
                        }
                        result = true;
                        break;
				    default:
                        if (layerById != null && RcCsLibrary_Inline.GetLayerFeatureDeleted(layerById) == 0)
                        {
                            result = true;
                        }
                        break;
			    }
		    }
		    else
		    {
			    switch (shapeFeatureType)
			    {
				    case FeatureType._FEATURE_TYPE_LAYER:
				    case FeatureType._FEATURE_TYPE_REGION:
                        // Without a table, only the range is checked: layer and region features
                        // accept 0 and up, and other features accept 1 and up. A temporary circle
                        // given layer 0 therefore fails, and the LayerID setter throws
                        // ArgumentException.
                        if (layerId == 0 || layerId >= 1)
                        {
                            result = true;
                        }
                        break;
				    default:
					    if (layerId >= 1)
					    {
						    result = true;
					    }
					    break;
			    }
		    }
		    return result;
        }

        /// <summary>
        /// Native resources are released on both paths; the managed cleanup runs only from an
        /// explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
            }
            ReleaseNativeResources();
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose has released native resources, this keeps the finalizer
            // from running Dispose(false) again.
            GC.SuppressFinalize(this);
        }

        ~CircleShapeBase()
        {
            Dispose(false);
        }

        private void DisposeManagedResources()
        {
        }
    }
}
