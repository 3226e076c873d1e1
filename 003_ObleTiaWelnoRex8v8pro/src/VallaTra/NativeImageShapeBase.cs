/*
 * Adapts a native 2D feature to the managed ImageShape API. A wrapper is bound to one context by a
 * Set*Shape call, which records the owning document, the context kind in shapeClassType, and a
 * record ID or index. Each later access resolves the native feature again from those fields
 * through GetNativeFeature. Most public members first call EnsureObject, which throws
 * ObjectDisposedException once the document or feature is gone or the feature's kind has changed.
 * Copy and Delete work only for document-bound shapes, while region and hatch-region shapes take
 * their drawing from their parent and refuse layer changes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;

using ObleTia.WelnoRex.Geometry;
using static VallaTra.NativeMethods;


namespace VallaTra
{
    internal abstract partial class NativeImageShapeBase : ObleTia.WelnoRex.ImageShape, IShapeClassAdaptor, IDisposable
    {
        protected DocumentClass doc;
        /// <summary>
        /// Selects the context the wrapper is bound to; every lookup below switches on it, and the
        /// Set*Shape methods assign it.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Its meaning depends on shapeClassType: the document record ID for Document, the child
        /// index for Region, the position for MasterDrawComponent, and the inner-region index for
        /// HatchInnerRegion. LayoutRegion and HatchOuterRegion lookups ignore it.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// Returned directly for Temporary shapes, the one context where no document or record
        /// lookup is made.
        /// </summary>
        unsafe protected Feature2dBase* temporaryFeature;
        /// <summary>
        /// Created by Attributes on first use and then reused.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;

        unsafe public NativeImageShapeBase()
        {
            temporaryFeature = null;
        }

        /// <summary>
        /// Empty hook that Dispose(true) calls ahead of OnFinalize.
        /// </summary>
        private void OnDispose()
        {
        }

        public override nint RecordID
        {
            get
            {
                EnsureObject();

                // Only document-bound shapes expose their record ID. Every other context reports
                // -1 even when recordId holds an index; for example, a Region child at index 2
                // still returns -1.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    nint ret = new IntPtr(recordId);
                    return ret;
                }

                nint ret2 = new IntPtr(-1);
                return ret2;
            }
        }

        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                int ret = RCtpNumber(GetNativeFeature());
                return ret;
            }
        }

        public override ObleTia.WelnoRex.ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();

                // Attributes exist only for Document, MasterDrawComponent and Temporary shapes.
                // Region, layout-region and hatch-region shapes get null rather than an empty
                // collection.
                IShapeClassAdaptor.ShapeClassType type = shapeClassType;
                if ((type != IShapeClassAdaptor.ShapeClassType.Document) && (type != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent) && (type != IShapeClassAdaptor.ShapeClassType.Temporary))
                {
                    return null;
                }

                // Built once, so repeated reads return the same collection instance bound to doc
                // and this wrapper.
                if (attributes == null)
                {
                    attributes = new ShapeAttributeCollectionClass(doc, this);
                }

                return attributes;
            }
        }

        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();
                // Temporary shapes report no document even if doc was assigned.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                return doc;
            }
        }

        public override unsafe ObleTia.WelnoRex.Drawing Drawing
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    // The drawing is found natively from recordId, and its drawing record ID is
                    // then mapped back to the managed Drawing through doc.
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        DrawingFeatureBase* drawing = RCdoFindDrawingByID(GetNativeDrawDocument(), recordId);
                        return doc.GetDrawingByID(RCtpDrawingRecordID(drawing));

                    // A region child takes its drawing from the parent region wrapper, and hatch
                    // regions likewise from their hatch.
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        return regionShape.Drawing;

                    // LayoutRegion, MasterDrawComponent and Temporary shapes fall through to null.
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                        break;

                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return hatchShape.Drawing;

                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        break;
                }
                return null;
            }
        }

        public override unsafe ObleTia.WelnoRex.Layer Layer
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    // Only Document and MasterDrawComponent shapes resolve a Layer object.
                    // Temporary shapes still report a LayerID below but get null here, as do the
                    // region kinds.
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                        Feature2dBase* feature = GetNativeFeature();
                        global::ObleTia.WelnoRex.Layer layer = doc.LayerTable.GetLayerByID(RCtpLayerID(feature));
                        return layer;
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
                // Routes through the LayerID setter, so the same context, validity and
                // native-update checks apply to both properties.
                LayerID = value.ID;
            }
        }

        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                // Region, layout-region and hatch-region shapes have no layer of their own and
                // report -1.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return RCtpLayerID(GetNativeFeature());
                }

                return -1;
            }
            set
            {
                EnsureObject();
                // The context check runs before IsValidLayerID, so region kinds fail with
                // NotSupportedException whatever the ID. An ID that passes validation but that the
                // native update rejects (returns 0) throws InvalidOperationException.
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

        public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();

                Feature2dBase* feature = GetNativeFeature();

                // A group ID of 0 means the feature is not in a group, so no native group lookup
                // is made.
                if (RCtpGroupShapeId(feature) == 0)
                {
                    return null;
                }

                Draw2dDocument* draw = GetNativeDrawDocument();

                DrawGroup2dFeature* group = RCtpDrawGroup(feature, draw);
                if (null == group)
                {
                    return null;
                }

                Feature2dBase* g = (Feature2dBase*)group;

                // The group's own feature ID is used as a record ID to find its managed wrapper.
                // The as cast gives null if that record is not a DrawGroupShape.
                global::ObleTia.WelnoRex.DrawGroupShape drawGroup = doc.FindShapeByRecordId(RCtpFeatureID(g)) as global::ObleTia.WelnoRex.DrawGroupShape;

                return drawGroup;
            }
        }

        public override bool IsComposite
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        public override void Move(Point2d point1, Point2d point2)
        {
            // Move, Rotate and Scale all funnel into Transform, passing neutral values for the
            // parts they leave alone. Here that means scale 1 on both axes and angle 0, with
            // point1 and point2 as the first and last arguments.
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        public override void Rotate(Point2d point, double angle)
        {
            // The same point is passed at both ends with unit scale, so only the angle varies.
            Transform(point, 1.0, 1.0, angle, point);
        }

        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            // Angle 0 and the same point at both ends; scaleX and scaleY pass through, so Scale(p,
            // 2, 0.5) becomes Transform(p, 2, 0.5, 0, p).
            Transform(point, scaleX, scaleY, 0.0, point);
        }

        public override unsafe Shape Copy()
        {
            EnsureObject();
            // Copying goes through the document's record table, so other contexts are refused
            // before any native call.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }

            // The native copy returns the new record ID, or -1 on failure. The managed wrapper for
            // that ID is then looked up through doc.
            long result = RCdoCopyShapeTo(GetNativeDrawDocument(), recordId, 0, 1);
            if (result == -1)
            {
                throw new InvalidOperationException();
            }

            Shape shape = doc.FindShapeByRecordId(result);
            return shape;
        }

        public override unsafe void Delete()
        {
            EnsureObject();
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }

            // The native delete returns 0 on failure, which becomes InvalidOperationException;
            // like Copy, it is limited to Document shapes.
            int result = RCdoDeleteShape(GetNativeDrawDocument(), recordId, 1);
            if (result == 0)
            {
                throw new InvalidOperationException();
            }
        }

        public override unsafe Shape Clone()
        {
            EnsureObject();
            Feature2dBase* feature = GetNativeFeature();

            // Layout and Drawing features cannot be cloned. Any other type gets a new wrapper
            // built from the current native feature by ShapeClass.CreateShape, without the
            // document record lookup that Copy uses.
            FeatureType featureType = RCtpFeatureType(feature);
            switch (featureType)
            {
                case FeatureType.Layout:
                case FeatureType.Drawing:
                    throw new NotSupportedException();
            }

            return ShapeClass.CreateShape(feature);
        }

        /// <summary>
        /// Binds the wrapper to a document record. The Set*Shape methods neither clear fields left
        /// from an earlier context nor validate their input; a bad binding shows up at the next
        /// EnsureObject call.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// recordId holds the child's index within the parent region's native feature.
        /// </summary>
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
        /// recordId is left as it was, since the layout-region lookup reads only layout.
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

        /// <summary>
        /// The index is bounds-checked when the feature is looked up, not here.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// Resolves the native feature on every call from the context fields and returns null when
        /// any link in the chain is missing. EnsureObject calls this method, so it must not call
        /// EnsureObject itself.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Draw2dDocument* drawocument = GetNativeDrawDocument();
                        if (null == drawocument)
                        {
                            return null;
                        }

                        return RCgeDrawGetFeature(drawocument, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* feature = (Region2dFeature*)GetNativeRegionFeature();
                        if (null == feature)
                        {
                            return null;
                        }

                        // Takes the child feature at position recordId inside the parent region,
                        // with the index narrowed to int.
                        return RCgeRegionGetFeature(feature, (int)recordId);
                    }

                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* feature = (DrawComponent2dFeatureDefine*)GetNativeDrawComponentDefine();
                        if (null == feature)
                        {
                            return null;
                        }

                        // The component definition is treated as a drawing, and recordId is the
                        // feature's position within it.
                        return RCgeDrawingGetFeature((DrawingFeatureBase*)feature, recordId);
                    }

                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    // A layout region is the layout's own region feature, so no index is involved.
                    return (Feature2dBase*)GetNativeRegionFeature();

                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* feature = GetNativeHatchFeature();
                        if (null == feature)
                        {
                            return null;
                        }

                        return (Feature2dBase*)RCgeHatchGetOuterRegion(feature);
                    }

                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* hatch = GetNativeHatchFeature();
                        if (null == hatch)
                        {
                            return null;
                        }

                        // The index must lie in [0, count). With two inner regions, recordId 1
                        // returns the second region, while 2 and -1 both return null.
                        if (recordId < 0)
                        {
                            return null;
                        }

                        long count = RCgeHatchGetInnerRegionCount(hatch);
                        long pos = recordId;

                        if (pos >= count)
                        {
                            return null;
                        }

                        return (Feature2dBase*)RCgeHatchGetInnerRegion(hatch, (int)pos);
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return temporaryFeature;
            }

            return null;
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // Forwards to the overload that takes an extra argument, fixed at 3 here;
            // UpdateNativeFeature below does the same.
            return CopyNativeFeature(3);
        }

        /// <summary>
        /// Returns the native region for Region and LayoutRegion contexts and null for all others.
        /// Region asks the parent region wrapper for its feature, while LayoutRegion goes from the
        /// layout to its native layout and then to that layout's region.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    break;
                default:
                    return null;
            }

            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                return (Region2dFeature*)(((IShapeClassAdaptor)regionShape).GetNativeFeature());
            }

            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                PartDrawingLayout* _layout = layout.GetNativeLayout();
                if (null == _layout)
                {
                    return null;
                }

                return RCgeLayoutGetRegion(_layout);
            }

            return null;
        }

        /// <summary>
        /// Returns the native hatch for either hatch-region context, taken from the parent hatch
        /// wrapper, and null otherwise.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    break;
                default:
                    return null;
            }

            return (Hatch2dFeature*)(((IShapeClassAdaptor)hatchShape).GetNativeFeature());
        }

        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }

            return masterComponent.GetNativeDrawComponent();
        }

        /// <summary>
        /// The validity gate that most public members call first. The wrapper counts as closed when
        /// its draw document is gone (a check skipped for Temporary shapes) or its feature no
        /// longer resolves. It also counts as closed when the feature's type maps to a shape class
        /// other than this object's runtime type, which catches a record now holding a different
        /// kind of feature.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            bool closed = false;
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                if (null == GetNativeDrawDocument())
                {
                    closed = true;
                }
            }

            if (false == closed)
            {
                Feature2dBase* feature = GetNativeFeature();
                if (null == feature)
                {
                    closed = true;
                }
                else
                {
                    Type t = ShapeClass.GetShapeClassType(RCtpFeatureType(feature));
                    if (t != GetType())
                    {
                        closed = true;
                    }
                }
            }

            if (closed)
            {
                // Closure is reported as ObjectDisposedException with an empty object name.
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
        /// Decides whether layerId may be assigned. Document-bound shapes need a layer that exists
        /// in the document's layer table and is not deleted, and PartDrawing and Drawing features
        /// also accept 0. Temporary shapes skip the table: PartDrawing and Drawing accept 0 or any
        /// positive ID, and other types accept 1 and up. For example, 0 passes for a temporary
        /// Drawing but fails for other types, and -1 fails everywhere.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        unsafe protected bool IsValidLayerID(int layerId)
        {
            bool ret = false;

            Feature2dBase* fe = GetNativeFeature();
            FeatureType type = RCtpFeatureType(fe);

            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // The layer is looked up once, before the type switch, so both cases test the same
                // result.
                LayerFeature* f = RCdoFindLayerByID(RCgeGetLayerTable(GetNativeDrawDocument()), layerId);
                switch (type)
                {
                    case FeatureType.PartDrawing:
                    case FeatureType.Drawing:
                        if (layerId == 0 || (null != f && RCtpIsDeleted(f) == 0))
                        {
                            ret = true;
                        }
                        break;

                    default:
                        if (null != f && RCtpIsDeleted(f) == 0)
                        {
                            ret = true;
                        }
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case FeatureType.PartDrawing:
                    case FeatureType.Drawing:
                        if (layerId == 0 || layerId >= 1)
                        {
                            ret = true;
                        }
                        break;
                    default:
                        if (layerId >= 1)
                        {
                            ret = true;
                        }
                        break;
                }
            }

            return ret;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // With disposing true, the empty OnDispose hook runs and then OnFinalize; with false,
            // OnFinalize runs alone.
            if (disposing)
            {
                OnDispose();
                OnFinalize();
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // GC.SuppressFinalize stops the runtime from running a finalizer for this object after
            // explicit disposal.
            GC.SuppressFinalize(this);
        }
    }
}
