/*
 * Wraps one native 2D feature as a line shape, and binds the wrapper to where that feature lives
 * instead of holding the feature itself. A Set*Shape call records the owning document, the kind of
 * owner in shapeClassType and, for most kinds, an index or record id. Every later access finds the
 * native pointer again through GetNativeFeature, which branches on that kind. Public members call
 * EnsureObject first, so a wrapper whose feature no longer resolves, or now has a different type,
 * fails with ObjectDisposedException. Only Document shapes support Copy and Delete and report a
 * real RecordID; derived classes cast the resolved pointer to their own feature type.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.AddIn;

namespace VallaTra
{
    internal abstract partial class LineShapeBase : LineShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// Owning document, used for layer, drawing and shape lookups; Document returns it for
        /// every kind except Temporary.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Chooses the owner the native feature is resolved from. Each Set*Shape method overwrites
        /// it, and most members branch on it.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Its meaning depends on shapeClassType: the document record id for Document, the index
        /// passed with the parent region feature to WelnoRex.amhv for Region, the position within
        /// the master component for MasterDrawComponent, and an index checked against WelnoRex.amjt
        /// for HatchInnerRegion. SetLayoutRegionShape and SetHatchOuterRegionShape leave it
        /// unchanged.
        /// </summary>
        protected long recordId;

        protected DrawGroupShapeClass groupShape;
        /// <summary>
        /// Parent wrappers, each set only by the matching Set*Shape method. Region, hatch and
        /// master component shapes resolve their own feature through the parent, so the parent must
        /// still resolve for this wrapper to resolve.
        /// </summary>
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// GetNativeFeature returns this pointer unchanged for Temporary shapes. The constructor
        /// sets it to null, so a Temporary wrapper with no pointer assigned fails EnsureObject.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;

        /// <summary>
        /// Created on the first Attributes read and reused by later reads.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        public unsafe LineShapeBase()
        {
            temporaryFeature = null;
        }

        private void DisposeManaged()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose. ReleaseNativeResources runs on
            // both the explicit path and the finalizer path.
            if (disposing)
                DisposeManaged();
            ReleaseNativeResources();
        }

        ~LineShapeBase()
        {
            // Finalizer path: disposing is false, so only the native release runs.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The native release has already run, so the finalizer is suppressed to stop it
            // running a second time.
            GC.SuppressFinalize(this);
        }

        public override nint RecordID
        {
            get
            {
                EnsureObject();
                // Only Document shapes have a document record id; every other kind reports -1.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    IntPtr result = new IntPtr(recordId);
                    return result;
                }
                return new IntPtr(-1);
            }
        }

        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                return WelnoRex.alpv(GetNativeFeature());
            }
        }

        public override ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                // Attribute collections exist only for Document, MasterDrawComponent and Temporary
                // shapes; region, layout and hatch sub-shapes get null.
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

        public override Document Document
        {
            get
            {
                EnsureObject();
                // A Temporary shape reports no document even when doc has been set.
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
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                // A Document shape asks the native document for its drawing feature through
                // WelnoRex.alhq with recordId, then passes WelnoRex.alxs of that feature to
                // GetDrawingByID.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    DrawingFeatureBase* ptr = WelnoRex.alhq(GetNativeDrawDocument(), recordId);
                    return doc.GetDrawingByID(WelnoRex.alxs(ptr));
                }
                // Region and hatch sub-shapes report their parent's drawing. MasterDrawComponent,
                // LayoutRegion and Temporary shapes, and any other kind, get null.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
                {
                    return regionShape.Drawing;
                }
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    return hatchShape.Drawing;
                }
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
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
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                // Of the kinds set in this class, only Document and MasterDrawComponent resolve a
                // Layer object and all others return null. LayerID, by contrast, still reads the
                // native value for Temporary shapes.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* nativeFeature = GetNativeFeature();
                    return doc.LayerTable.GetLayerByID(WelnoRex.altm(nativeFeature));
                }
                return null;
            }
            set
            {
                EnsureObject();
                // Null is rejected here. Otherwise the write goes through LayerID, so it gets the
                // same kind, validity and native checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                LayerID = value.ID;
            }
        }

        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                // Region, layout and hatch sub-shapes report -1. Document, MasterDrawComponent and
                // Temporary shapes return the native layer id.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    return WelnoRex.altm(GetNativeFeature());
                }
                return -1;
            }
            set
            {
                EnsureObject();
                IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
                // The checks run in this order: an unsupported kind (NotSupportedException), then
                // IsValidLayerID (ArgumentException), then the native write, where a result of 0
                // becomes InvalidOperationException.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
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
            [return: MarshalAs(UnmanagedType.U1)]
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
                // The containing group is looked up only when WelnoRex.amgi returns nonzero. The
                // group feature's record id from WelnoRex.alen is then mapped back to its managed
                // wrapper through the document and cast to DrawGroupShape.
                if (WelnoRex.amgi(nativeFeature) != 0)
                {
                    Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                    DrawGroup2dFeature* ptr = WelnoRex.apgh(nativeFeature, nativeDrawDocument);
                    if (ptr != null)
                    {
                        return (DrawGroupShape)doc.FindShapeByRecordId(WelnoRex.alen((Feature2dBase*)ptr));
                    }
                }
                return null;
            }
        }

        public override bool IsComposite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public override void Move(Point2d point1, Point2d point2)
        {
            // Move, Rotate and Scale all call Transform. Move keeps both scales at 1.0 and the
            // angle at 0.0 and passes its two points through as given.
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        public override void Rotate(Point2d point, double angle)
        {
            // Passes the same point as the first and last argument with unit scales; only the
            // angle varies.
            Transform(point, 1.0, 1.0, angle, point);
        }

        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            // Passes the same point twice with angle 0.0; only the two scale factors vary.
            Transform(point, scaleX, scaleY, 0.0, point);
        }

        public override unsafe Shape Copy()
        {
            EnsureObject();
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            // WelnoRex.apax returns the new record id, or -1 on failure. The copy's wrapper is
            // then fetched by that id, so the result is a separate Document shape and not this
            // one.
            long num = WelnoRex.apax(GetNativeDrawDocument(), recordId, 0L, 1);
            if (num == -1)
            {
                throw new InvalidOperationException();
            }
            return doc.FindShapeByRecordId(num);
        }

        public override unsafe void Delete()
        {
            EnsureObject();
            // Only Document shapes can be deleted. A result of 0 from WelnoRex.alov means the
            // native delete failed.
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (WelnoRex.alov(GetNativeDrawDocument(), recordId, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
                return;
            }
            throw new NotSupportedException();
        }

        public override unsafe Shape Clone()
        {
            EnsureObject();
            Feature2dBase* nativeFeature = GetNativeFeature();
            // Draw components and pictures cannot be cloned. For every other feature type, the
            // resolved native pointer is passed to ShapeClass.CreateShape.
            FeatureType featureType = WelnoRex.alem(nativeFeature);
            switch (featureType)
            {
                default:
                    return ShapeClass.CreateShape(nativeFeature);
                case FeatureType.Feature_DrawComponent:
                case FeatureType.Feature_Picture:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Binds the wrapper to a top-level document record. Nothing is read between the three
        /// assignments, so their order does not matter.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// Binds to the item at index inside a parent region wrapper; index is narrowed to int each
        /// time the feature is resolved.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            recordId = index;
        }

        /// <summary>
        /// Binds to the item at pos inside a master draw component; pos is passed to WelnoRex.apfr
        /// with that component's native define.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            masterComponent = master;
            recordId = pos;
        }

        /// <summary>
        /// Binds to a layout's region. recordId keeps whatever value it had, because resolving this
        /// kind does not read it.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// Binds to a hatch's outer region; this kind does not read recordId either.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// Binds to one inner region of a hatch; index is range-checked each time the feature is
        /// resolved.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            recordId = index;
        }

        /// <summary>
        /// Resolves the native feature again on every call instead of caching it, so changes in the
        /// owner show up immediately. Any null link along the way gives null, which EnsureObject
        /// turns into ObjectDisposedException.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                if (nativeDrawDocument == null)
                {
                    return null;
                }
                return WelnoRex.algg(nativeDrawDocument, recordId);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
                if (nativeRegionFeature == null)
                {
                    return null;
                }
                return WelnoRex.amhv(nativeRegionFeature, (int)recordId);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
                if (nativeDrawComponentDefine == null)
                {
                    return null;
                }
                return WelnoRex.apfr((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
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
                return (Feature2dBase*)WelnoRex.amjs(nativeHatchFeature);
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
                if (nativeHatchFeature2 == null)
                {
                    return null;
                }
                // The index must lie in 0 to count-1, where count comes from WelnoRex.amjt. With a
                // count of 3, indices 0, 1 and 2 resolve, while 3 or -1 give null.
                if (recordId >= 0 && recordId < WelnoRex.amjt(nativeHatchFeature2))
                {
                    return (Feature2dBase*)WelnoRex.amju(nativeHatchFeature2, (int)recordId);
                }
                return null;
            }
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                return temporaryFeature;
            }
            // Any other kind value resolves to null.
            return null;
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the int overload with the fixed argument 3.
            return CopyNativeFeature(3);
        }

        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            // Region shapes read their parent region wrapper's native feature. LayoutRegion shapes
            // get their region from the layout's native layout through WelnoRex.apfq, or null when
            // that native layout is null.
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
                {
                    return (Region2dFeature*)((IShapeClassAdaptor)(object)regionShape).GetNativeFeature();
                }
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
                {
                    PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
                    if (nativeLayout == null)
                    {
                        return null;
                    }
                    return WelnoRex.apfq(nativeLayout);
                }
            }
            return null;
        }

        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                // Both hatch kinds read the parent hatch wrapper's native feature;
                // GetNativeFeature then chooses between outer and inner.
                return (Hatch2dFeature*)((IShapeClassAdaptor)(object)hatchShape).GetNativeFeature();
            }
            return null;
        }

        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            return masterComponent.GetNativeDrawComponent();
        }

        public virtual unsafe void EnsureObject()
        {
            // Temporary shapes skip the document check because their feature comes from
            // temporaryFeature and not from the document. Every other kind needs a live native
            // document.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
            Feature2dBase* nativeFeature = GetNativeFeature();
            if (nativeFeature == null)
            {
                throw new ObjectDisposedException("");
            }
            // The feature type must still map to this exact runtime class. A record that now holds
            // a different kind of feature is treated as disposed, not cast to the wrong type.
            if (ShapeClass.GetShapeClassType(WelnoRex.alem(nativeFeature)) != GetType())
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
            // Forwards to the two-argument overload with the fixed argument 3.
            UpdateNativeFeature(feature, 3);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            // Decides whether layerId may be assigned. The feature type is read first because draw
            // groups and draw components also accept layer 0.
            FeatureType featureType = WelnoRex.alem(GetNativeFeature());
            bool flag = false;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // For kinds tied to a document, the id must name a layer that WelnoRex.aopg finds
                // from WelnoRex.alwi of the native document, and WelnoRex.aoda of that layer must
                // return 0.
                LayerFeature* ptr = WelnoRex.aopg(WelnoRex.alwi(GetNativeDrawDocument()), layerId);
                switch (featureType)
                {
                    case FeatureType.Feature_DrawGroup:
                    case FeatureType.Feature_DrawComponent:
                        if (layerId == 0 || (ptr != null && WelnoRex.aoda(ptr) == 0))
                        {
                            flag = true;
                        }
                        break;
                    default:
                        if (ptr != null && WelnoRex.aoda(ptr) == 0)
                        {
                            flag = true;
                        }
                        break;
                }
            }
            else
            {
                // Temporary shapes skip the lookup and check only the range: groups and components
                // accept any id of 0 or more, other features only ids of 1 or more. For example, 0
                // is accepted for a group but rejected for a line.
                switch (featureType)
                {
                    case FeatureType.Feature_DrawGroup:
                    case FeatureType.Feature_DrawComponent:
                        if (layerId == 0 || layerId >= 1)
                        {
                            flag = true;
                        }
                        break;
                    default:
                        if (layerId >= 1)
                        {
                            flag = true;
                        }
                        break;
                }
            }
            return flag;
        }
    }
}
