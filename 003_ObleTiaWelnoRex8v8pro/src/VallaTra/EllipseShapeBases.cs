/*
 * Wraps a native 2D ellipse-arc or ellipse feature behind the ObleTia.WelnoRex shape API. A
 * wrapper is first bound by one of the Set...Shape methods, which store the owning document, the
 * kind of owner in shapeClassType, and an id or index in recordId. Most members then begin with
 * EnsureObject, which resolves the native feature again through GetNativeFeature and throws
 * ObjectDisposedException when the document, the feature or its type no longer fit. Apart from the
 * stored temporaryFeature pointer, the native pointer is looked up fresh on each call and handed
 * to NativeMethods or to setter helpers such as SetFeatureLayerID. StyledEllipseArcShapeBase adds
 * color, linetype and linewidth, EllipseArcShapeClass supplies the arc geometry, and
 * EllipseShapeBase repeats the base machinery for full ellipses.
 */
using System;
namespace VallaTra
{
    internal abstract partial class EllipseArcShapeBase : ObleTia.WelnoRex.EllipseArcShape, IShapeClassAdaptor, System.IDisposable
    {
        /// <summary>
        /// Version value fixed at 3 and passed to the two-argument CopyNativeFeature and
        /// UpdateNativeFeature overloads, so both one-argument forms below always send the same
        /// value.
        /// </summary>
        private const ushort FeatureVersion = 3;

        /// <summary>
        /// Owning document. Its tables resolve numbers read from the native feature, and
        /// FindShapeByRecordId turns native record ids back into wrapper objects.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Kind of owner this wrapper hangs off. It is chosen by the Set...Shape method, and nearly
        /// every switch below reads it to decide where the native feature lives and which
        /// operations are allowed.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Meaning depends on shapeClassType. It is a document record id for Document, an index
        /// into the region for Region, a position inside the component definition for
        /// MasterDrawComponent, and an inner-region index for HatchInnerRegion. LayoutRegion and
        /// HatchOuterRegion never read it.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        /// <summary>
        /// Owner for the Region kind only. It is used to reach the native region and to answer
        /// Drawing.
        /// </summary>
        protected RegionShapeClass regionShape;
        /// <summary>
        /// Owner for both hatch kinds. Its native feature is reinterpreted as a Hatch2dFeature* to
        /// reach the outer or inner region.
        /// </summary>
        protected HatchShapeClass hatchShape;
        /// <summary>
        /// Owner for the MasterDrawComponent kind. It supplies the native component definition in
        /// which the shape is looked up by position.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;
        /// <summary>
        /// Owner for the LayoutRegion kind. The native region is read from its layout.
        /// </summary>
        protected LayoutClass layout;
        /// <summary>
        /// Native feature returned directly for the Temporary kind, with no document lookup. The
        /// constructor sets it to null, so a Temporary wrapper fails EnsureObject until a feature
        /// is stored here.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        /// <summary>
        /// Created by Attributes on first use and then reused. None of the Set...Shape methods
        /// reset it.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;
        public unsafe EllipseArcShapeBase()
        {
            temporaryFeature = null;
        }

        /// <summary>
        /// Runs only on the disposing path of Dispose(bool), before ReleaseNativeResources. It is
        /// empty here.
        /// </summary>
        private void OnDispose()
        {
        }

        /// <summary>
        /// Only Document shapes expose their record id; every other kind reports -1. The
        /// IntPtr(long) constructor throws OverflowException in a 32-bit process when the id does
        /// not fit.
        /// </summary>
        public override System.IntPtr RecordID
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    System.IntPtr id = new System.IntPtr(recordId);
                    return id;
                }
                System.IntPtr invalidId = new System.IntPtr(-1);
                return invalidId;
            }
        }

        /// <summary>
        /// EnsureObject has already proved that GetNativeFeature returns non-null, so the pointer
        /// is passed straight to GetNumber.
        /// </summary>
        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetNumber(GetNativeFeature());
            }
        }

        /// <summary>
        /// The collection is built on first access and cached, but only for Document,
        /// MasterDrawComponent and Temporary shapes. Region, layout and hatch kinds get null. For a
        /// Temporary shape it is built with whatever doc currently holds, which may be null.
        /// </summary>
        public override ObleTia.WelnoRex.ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        {
                            if (attributes == null)
                            {
                                attributes = new ShapeAttributeCollectionClass(doc, this);
                            }
                            return attributes;
                        }
                    default:
                        {
                            return null;
                        }
                }
            }
        }

        /// <summary>
        /// Temporary shapes report no document even when doc has a value. Every other kind returns
        /// the stored doc.
        /// </summary>
        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                return doc;
            }
        }

        /// <summary>
        /// The drawing is found by kind. A Document shape asks the native document which drawing
        /// holds recordId, then maps that drawing's id back through doc.GetDrawingByID. Region and
        /// hatch shapes defer to their owner's Drawing. MasterDrawComponent, LayoutRegion and
        /// Temporary fall to the default and return null.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Drawing Drawing
        {
            get
            {
                EnsureObject();
                DrawingFeatureBase* nativeDrawing;
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        {
                            nativeDrawing = NativeMethods.GetNativeDrawing(GetNativeDrawDocument(), recordId);
                            return doc.GetDrawingByID(NativeMethods.GetID(nativeDrawing));
                        }
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        {
                            return regionShape.Drawing;
                        }
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            return hatchShape.Drawing;
                        }
                    default:
                        {
                            return null;
                        }
                }
            }
        }

        /// <summary>
        /// Only Document and MasterDrawComponent shapes get a Layer object. The native display
        /// layer id is resolved through doc.LayerTable. LayerID's getter still reads the native id
        /// for Temporary, so Layer null does not imply LayerID -1.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Layer Layer
        {
            get
            {
                EnsureObject();
                Feature2dBase* nativeFeature;
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            return null;
                        }
                    default:
                        {
                            nativeFeature = GetNativeFeature();
                            return doc.LayerTable.GetLayerByID(NativeMethods.GetDisplayLayerId(nativeFeature));
                        }
                }
            }
            // Going through LayerID keeps the kind check and the layer validation in one place. A
            // null layer is rejected first with ArgumentNullException.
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

        /// <summary>
        /// Region, layout and hatch kinds report -1. All other kinds, Temporary included, return
        /// the native display layer id.
        /// </summary>
        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            return -1;
                        }
                    default:
                        {
                            int layerId = NativeMethods.GetDisplayLayerId(GetNativeFeature());
                            return layerId;
                        }
                }
            }
            // The checks run in order. The kind check throws NotSupportedException, then
            // IsValidLayerID rejects bad ids with ArgumentException. Only an accepted id reaches
            // SetFeatureLayerID, and a 0 result from it becomes InvalidOperationException.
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
                if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// The answer comes from the kind alone. EnsureObject still runs first, so a stale
        /// non-temporary wrapper throws rather than returning false.
        /// </summary>
        public override bool IsTemporary
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }

        /// <summary>
        /// A group is returned only when the native feature reports membership and the native
        /// document yields the group feature. The group's record id is then mapped to its wrapper.
        /// The explicit cast throws InvalidCastException if the shape found is not a
        /// DrawGroupShape, and it lets null through.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                DrawGroup2dFeature* drawGroup;
                Feature2dBase* nativeFeature = GetNativeFeature();
                if (NativeMethods.IsDrawGroup(nativeFeature) == 0)
                {
                    return null;
                }
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                drawGroup = NativeMethods.GetDrawGroup(nativeFeature, nativeDrawDocument);
                if (drawGroup == null)
                {
                    return null;
                }
                return (ObleTia.WelnoRex.DrawGroupShape)doc.FindShapeByRecordId(NativeMethods.GetRecordID((Feature2dBase*)drawGroup));
            }
        }

        public abstract override bool IsComposite
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Move, Rotate and Scale all pass through Transform. Move supplies scales 1 and 1 and
        /// angle 0, so the two points are its only non-neutral arguments.
        /// </summary>
        public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2)
        {
            Transform(point1, 1, 1, 0, point2);
        }

        /// <summary>
        /// The same point is passed as both point arguments, with unit scales, so angle is the only
        /// non-neutral input.
        /// </summary>
        public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle)
        {
            Transform(point, 1, 1, angle, point);
        }

        /// <summary>
        /// The same point is passed twice with angle 0, so only scaleX and scaleY differ from
        /// neutral.
        /// </summary>
        public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0, point);
        }

        /// <summary>
        /// Copying is limited to Document shapes. MoveRecordShapeById receives the record id and
        /// the arguments 0 and 1, and returns a new record id or -1 on failure. The new id is
        /// resolved through doc, so the returned wrapper's type follows the native feature rather
        /// than this class.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Copy()
        {
            EnsureObject();
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new System.NotSupportedException();
            }
            long newRecordId = NativeMethods.MoveRecordShapeById(GetNativeDrawDocument(), recordId, 0, 1);
            if (newRecordId == -1)
            {
                throw new System.InvalidOperationException();
            }
            return doc.FindShapeByRecordId(newRecordId);
        }

        /// <summary>
        /// Only Document shapes are accepted. The native call gets the record id and flag 1, and a
        /// 0 result becomes InvalidOperationException. Every other kind throws
        /// NotSupportedException, once EnsureObject has passed.
        /// </summary>
        public override unsafe void Delete()
        {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (NativeMethods.IsRecordShapeValidById(GetNativeDrawDocument(), recordId, 1) == 0)
                {
                    throw new System.InvalidOperationException();
                }
                return;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Table and xref native types are refused. Any other type is wrapped anew by
        /// ShapeClass.CreateShape from the current native pointer, whatever this wrapper's kind.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Clone()
        {
            EnsureObject();
            Feature2dBase* nativeFeature = GetNativeFeature();
            FeatureType shapeType = NativeMethods.GetShapeType(nativeFeature);
            switch (shapeType)
            {
                case FeatureType.FeatureTable:
                case FeatureType.FeatureXref:
                    {
                        throw new System.NotSupportedException();
                    }
                default:
                    {
                        return ShapeClass.CreateShape(nativeFeature);
                    }
            }
        }

        /// <summary>
        /// Binds the wrapper to a top-level document record. No Set...Shape method clears owner
        /// fields left by an earlier call; the switches on shapeClassType simply ignore them.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// The index is narrowed to int when GetNativeFeature passes it to GetAcrossShape.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            recordId = index;
        }

        /// <summary>
        /// The position is passed unchanged to GetInsideShapeById as the lookup key inside the
        /// component definition.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            masterComponent = master;
            recordId = pos;
        }

        /// <summary>
        /// recordId keeps its previous value, because the LayoutRegion kind resolves its feature
        /// from the layout alone.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// The outer region needs no index, so recordId keeps its previous value.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// The index is checked only at lookup time. It must lie between 0 and the hatch's inner
        /// count minus one, otherwise GetNativeFeature returns null and EnsureObject throws.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            recordId = index;
        }

        /// <summary>
        /// Rebuilds the native pointer on every call from the kind and its owner. It returns null
        /// wherever the chain is broken, such as a missing document, region, component or hatch.
        /// Callers depend on EnsureObject to turn that null into ObjectDisposedException.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            Hatch2dFeature* nativeHatch;
            long count;
            DrawComponent2dFeatureDefine* nativeComponent;
            Region2dFeature* nativeRegion;
            Draw2dDocument* nativeDrawDocument;
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        nativeDrawDocument = GetNativeDrawDocument();
                        if (nativeDrawDocument == null)
                        {
                            return null;
                        }
                        return NativeMethods.GetNativeDrawFeatureById(nativeDrawDocument, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        nativeRegion = GetNativeRegionFeature();
                        if (nativeRegion == null)
                        {
                            return null;
                        }
                        // recordId is narrowed to int for the native region lookup.
                        return NativeMethods.GetAcrossShape(nativeRegion, (int)recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        nativeComponent = GetNativeDrawComponentDefine();
                        if (nativeComponent == null)
                        {
                            return null;
                        }
                        return NativeMethods.GetInsideShapeById((DrawingFeatureBase*)nativeComponent, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        return (Feature2dBase*)GetNativeRegionFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        nativeHatch = GetNativeHatchFeature();
                        if (nativeHatch == null)
                        {
                            return null;
                        }
                        return (Feature2dBase*)NativeMethods.GetOuterRegion(nativeHatch);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        nativeHatch = GetNativeHatchFeature();
                        if (nativeHatch == null)
                        {
                            return null;
                        }
                        // Bounds check against the hatch's current inner count. With 3 inner
                        // regions, index 2 resolves, while 3 or -1 fall through to null.
                        if (recordId >= 0)
                        {
                            count = NativeMethods.GetInnerCount(nativeHatch);
                            if (recordId < count)
                            {
                                return (Feature2dBase*)NativeMethods.GetInnerRegion(nativeHatch, (int)recordId);
                            }
                        }
                        return null;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    {
                        // Temporary shapes skip the document check and use the stored pointer as
                        // is.
                        return temporaryFeature;
                    }
                // A kind matched by no case has no native feature, so EnsureObject throws for it.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Fixes the version argument of the two-argument overload to FeatureVersion.
        /// </summary>
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            return CopyNativeFeature(FeatureVersion);
        }

        /// <summary>
        /// Only Region and LayoutRegion have a native region. Region reinterprets its owner's
        /// native feature, LayoutRegion reads the layout's shape, and every other kind gets null.
        /// GetNativeFeature uses this for both kinds.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            PartDrawingLayout* nativeLayout;
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        // The interface cast reaches the owner's
                        // IShapeClassAdaptor.GetNativeFeature, whose result is reinterpreted as a
                        // Region2dFeature*.
                        return (Region2dFeature*)((IShapeClassAdaptor)regionShape).GetNativeFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        // A layout with no native layout yields null rather than a lookup on a
                        // null pointer.
                        nativeLayout = layout.GetNativeLayout();
                        if (nativeLayout == null)
                        {
                            return null;
                        }
                        return NativeMethods.GetPartDrawingLayoutShape(nativeLayout);
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Only the two hatch kinds get a hatch pointer, taken from the owner's native feature.
        /// Other kinds get null.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        return (Hatch2dFeature*)((IShapeClassAdaptor)hatchShape).GetNativeFeature();
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns null unless the kind is MasterDrawComponent, so masterComponent is read only for
        /// that kind.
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
        /// Guard at the top of almost every member. Three checks each throw ObjectDisposedException
        /// with an empty message. A non-temporary shape needs a live native document, and every
        /// shape needs a resolvable native feature. The class that ShapeClass maps the native type
        /// to must also be this object's exact runtime type, so a record now holding a different
        /// kind of shape counts as disposed.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                if (GetNativeDrawDocument() == null)
                {
                    throw new System.ObjectDisposedException("");
                }
            }
            Feature2dBase* nativeFeature = GetNativeFeature();
            if (nativeFeature == null)
            {
                throw new System.ObjectDisposedException("");
            }
            // Type equality is exact, not assignability: a subclass instance fails this check.
            if (ShapeClass.GetShapeClassType(NativeMethods.GetShapeType(nativeFeature)) != GetType())
            {
                throw new System.ObjectDisposedException("");
            }
        }

        /// <summary>
        /// Returns the kind without calling EnsureObject, so it answers even for a detached
        /// wrapper.
        /// </summary>
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }

        /// <summary>
        /// Uses the same fixed version as CopyNativeFeature.
        /// </summary>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, FeatureVersion);
        }

        /// <summary>
        /// The rules depend on the kind and the native type. A non-temporary shape needs an id
        /// naming a layer that exists in the native document's container and is not deleted, and
        /// normal text and table features also accept 0. A temporary shape has no container, so
        /// only the number is checked. Text and table then accept any id from 0, other types any id
        /// from 1. For example, id 0 on a temporary ellipse feature is rejected and id 5 is
        /// accepted.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            bool valid = false;
            FeatureType type = NativeMethods.GetShapeType(GetNativeFeature());
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                // The layer lookup runs before the switch for every type. A missing or deleted
                // layer therefore makes the id invalid unless the 0 rule for text and table
                // applies.
                LayerFeature* layer = NativeMethods.GetLayerFeature(NativeMethods.GetNativeDrawContainerOut(GetNativeDrawDocument()), layerId);
                switch (type)
                {
                    case FeatureType.FeatureNormalText:
                    case FeatureType.FeatureTable:
                        {
                            if (layerId == 0 || (layer != null && NativeMethods.IsLayerDeleted(layer) == 0))
                            {
                                valid = true;
                            }
                            break;
                        }
                    default:
                        {
                            if (layer != null && NativeMethods.IsLayerDeleted(layer) == 0)
                            {
                                valid = true;
                            }
                            break;
                        }
                }
            }
            else
            {
                switch (type)
                {
                    case FeatureType.FeatureNormalText:
                    case FeatureType.FeatureTable:
                        {
                            if (layerId == 0 || layerId >= 1)
                            {
                                valid = true;
                            }
                            break;
                        }
                    default:
                        {
                            if (layerId >= 1)
                            {
                                valid = true;
                            }
                            break;
                        }
                }
            }
            return valid;
        }

        /// <summary>
        /// With disposing true, called from Dispose(), OnDispose runs and then
        /// ReleaseNativeResources. With false, the finalizer path, OnDispose is skipped and only
        /// native resources are released.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
        {
            if (disposing)
            {
                OnDispose();
                ReleaseNativeResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        /// <summary>
        /// After native resources are released, SuppressFinalize stops the runtime from calling a
        /// finalizer for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
namespace VallaTra
{
    /// <summary>
    /// Adds the style properties to the shared wrapper base and leaves the curve parameter members
    /// abstract for the concrete class.
    /// </summary>
    internal abstract class StyledEllipseArcShapeBase : EllipseArcShapeBase
    {
        public StyledEllipseArcShapeBase()
        {
        }

        /// <summary>
        /// Temporary shapes have no document tables, so the object getters return null for them,
        /// while ColorNumber still reads the native value. For other kinds the native color number
        /// is looked up in doc.Colors.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem Color
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = GetNativeFeature();
                return doc.Colors.GetColorByNumber((int)NativeMethods.GetColorNumber(nativeFeature));
            }
            // Only the item's Number is used. Whether the number is accepted is decided by
            // ColorNumber's setter.
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                ColorNumber = value.Number;
            }
        }

        /// <summary>
        /// Same pattern as Color, resolved through doc.Linetypes, with a null result for Temporary.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = GetNativeFeature();
                return doc.Linetypes.GetLinetypeByNumber((int)NativeMethods.GetLinetypeNumber(nativeFeature));
            }
            // Hands the item's Number to LinetypeNumber, which does the native update.
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                LinetypeNumber = value.Number;
            }
        }

        /// <summary>
        /// Same pattern as Color, resolved through doc.Linewidths.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = GetNativeFeature();
                return doc.Linewidths.GetLinewidthByNumber((int)NativeMethods.GetLinewidthNumber(nativeFeature));
            }
            // Hands the item's Number to LinewidthNumber, which does the native update.
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                LinewidthNumber = value.Number;
            }
        }

        /// <summary>
        /// Raw native color number for every kind, Temporary included. The setter treats a 0 result
        /// from SetFeatureColorNumber as a rejected value and throws ArgumentException.
        /// </summary>
        public override unsafe int ColorNumber
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetColorNumber(GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetFeatureColorNumber(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Linetype counterpart of ColorNumber. A 0 result from SetFeatureLinetypeNumber throws
        /// ArgumentException.
        /// </summary>
        public override unsafe int LinetypeNumber
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetLinetypeNumber(GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetFeatureLinetypeNumber(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Linewidth counterpart of ColorNumber. A 0 result from SetFeatureLinewidthNumber throws
        /// ArgumentException.
        /// </summary>
        public override unsafe int LinewidthNumber
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetLinewidthNumber(GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetFeatureLinewidthNumber(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// The parameter range members are left to the concrete class, which reads them from the
        /// native curve.
        /// </summary>
        public abstract override double StartParameter
        {
            get;
        }

        public abstract override double EndParameter
        {
            get;
        }

        public abstract override bool IsPeriodic
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        public abstract override double Period
        {
            get;
        }
    }
}
namespace VallaTra
{
    /// <summary>
    /// Concrete ellipse-arc wrapper. Each geometry getter reinterprets the native feature as an
    /// EllipseArc2dFeature*. EnsureObject's exact-type check backs this, since it throws unless the
    /// native type maps to this class.
    /// </summary>
    internal class EllipseArcShapeClass : StyledEllipseArcShapeBase
    {
        public EllipseArcShapeClass()
        {
        }

        public override unsafe ObleTia.WelnoRex.Geometry.Point2d Center
        {
            get
            {
                EnsureObject();
                // X and Y are copied out of the native center into a new Point2d, so the result
                // does not follow later edits to the shape.
                NativePoint2d* center = NativeMethods.GetCenterPoint((EllipseArc2dFeature*)GetNativeFeature());
                ObleTia.WelnoRex.Geometry.Point2d point = new ObleTia.WelnoRex.Geometry.Point2d(NativeMethods.GetX(center), NativeMethods.GetY(center));
                return point;
            }
            set
            {
                EnsureObject();
                // The coordinates are passed separately. A 0 result from SetCurveCenter becomes
                // InvalidOperationException.
                if (SetCurveCenter(GetNativeFeature(), value.X, value.Y) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Read through GetLongRadius. A rejected new radius throws ArgumentOutOfRangeException
        /// rather than InvalidOperationException.
        /// </summary>
        public override unsafe double MajorRadius
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetLongRadius((EllipseArc2dFeature*)GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetEllipseMajorRadius(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Read through GetShortRadius. A rejected value on set throws ArgumentOutOfRangeException.
        /// </summary>
        public override unsafe double MinorRadius
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetShortRadius((EllipseArc2dFeature*)GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetEllipseMinorRadius(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Read through GetRotationAngle. A 0 result on set becomes InvalidOperationException.
        /// </summary>
        public override unsafe double RotationAngle
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetRotationAngle((EllipseArc2dFeature*)GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetEllipseRotationAngle(GetNativeFeature(), value) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// StartAngle and EndAngle map to the native sweep start and sweep end angles.
        /// </summary>
        public override unsafe double StartAngle
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetSweepStartAngle((EllipseArc2dFeature*)GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetCurveStartAngle(GetNativeFeature(), value) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public override unsafe double EndAngle
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetSweepEndAngle((EllipseArc2dFeature*)GetNativeFeature());
            }
            set
            {
                EnsureObject();
                if (SetCurveEndAngle(GetNativeFeature(), value) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// On get, any direction other than ArcCounterclockWise reads as false. On set, true passes
        /// ArcCounterclockWise and false passes the enum value 0.
        /// </summary>
        public override unsafe bool CounterClockwise
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();
                bool value = NativeMethods.GetSweepDirection((EllipseArc2dFeature*)GetNativeFeature()) == ArcDirection.ArcCounterclockWise;
                return value;
            }
            set
            {
                EnsureObject();
                if (SetCurveDirection(GetNativeFeature(), value ? ArcDirection.ArcCounterclockWise : 0) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// Always false, but EnsureObject runs first, so a stale wrapper still throws.
        /// </summary>
        public override bool IsComposite
        {
            get
            {
                EnsureObject();
                return false;
            }
        }

        /// <summary>
        /// Each parameter property calls GetCurveParameterRange once and keeps one output, so
        /// reading all four costs four native calls.
        /// </summary>
        public override unsafe double StartParameter
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                return start;
            }
        }

        public override unsafe double EndParameter
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                return end;
            }
        }

        /// <summary>
        /// periodic is an int flag; any nonzero value means periodic.
        /// </summary>
        public override unsafe bool IsPeriodic
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                return periodic != 0;
            }
        }

        /// <summary>
        /// Length of the parameter range for periodic curves, 0 otherwise. For example, start 0 and
        /// end 6.28 with the flag set give 6.28, and the same range with the flag clear gives 0.
        /// </summary>
        public override unsafe double Period
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                return periodic != 0 ? end - start : 0.0;
            }
        }

        /// <summary>
        /// Has no EnsureObject call of its own. StartParameter runs it before GetPointAtParameter
        /// is reached.
        /// </summary>
        public override ObleTia.WelnoRex.Geometry.Point2d StartPoint
        {
            get
            {
                return GetPointAtParameter(StartParameter);
            }
        }

        /// <summary>
        /// Same as StartPoint, with EndParameter doing the guard.
        /// </summary>
        public override ObleTia.WelnoRex.Geometry.Point2d EndPoint
        {
            get
            {
                return GetPointAtParameter(EndParameter);
            }
        }
    }
}
namespace VallaTra
{
    internal abstract partial class EllipseShapeBase : ObleTia.WelnoRex.EllipseShape, IShapeClassAdaptor, System.IDisposable
    {
        /// <summary>
        /// EllipseShapeBase repeats every field and member of EllipseArcShapeBase with the same
        /// logic, so a change to one class must be mirrored in the other. This version value is
        /// fixed at 3 and sent to the two-argument CopyNativeFeature and UpdateNativeFeature
        /// overloads.
        /// </summary>
        private const ushort FeatureVersion = 3;

        /// <summary>
        /// Owning document, used for table lookups and for mapping record ids back to wrappers.
        /// </summary>
        protected DocumentClass doc;
        /// <summary>
        /// Kind of owner, read by nearly every switch to pick the lookup path and the allowed
        /// operations.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Record id, region index, component position or inner-region index, depending on
        /// shapeClassType.
        /// </summary>
        protected long recordId;
        protected DrawGroupShapeClass groupShape;
        protected RegionShapeClass regionShape;
        protected HatchShapeClass hatchShape;
        /// <summary>
        /// Owner for the MasterDrawComponent kind; recordId is its lookup position.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;
        protected LayoutClass layout;
        /// <summary>
        /// Returned as is for Temporary and set to null by the constructor.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        /// <summary>
        /// Cached Attributes collection; none of the Set...Shape methods reset it.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;
        public unsafe EllipseShapeBase()
        {
            temporaryFeature = null;
        }

        /// <summary>
        /// Runs only when Dispose is called with disposing true, and it is empty.
        /// </summary>
        private void OnDispose()
        {
        }

        /// <summary>
        /// A HatchInnerRegion shape with index 2 still reports -1, not 2; only Document shapes
        /// expose recordId.
        /// </summary>
        public override System.IntPtr RecordID
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    System.IntPtr id = new System.IntPtr(recordId);
                    return id;
                }
                System.IntPtr invalidId = new System.IntPtr(-1);
                return invalidId;
            }
        }

        /// <summary>
        /// Reads the native number once EnsureObject has proved the pointer is non-null.
        /// </summary>
        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                return NativeMethods.GetNumber(GetNativeFeature());
            }
        }

        /// <summary>
        /// Document, MasterDrawComponent and Temporary shapes get one cached collection per
        /// wrapper; other kinds get null.
        /// </summary>
        public override ObleTia.WelnoRex.ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        {
                            if (attributes == null)
                            {
                                attributes = new ShapeAttributeCollectionClass(doc, this);
                            }
                            return attributes;
                        }
                    default:
                        {
                            return null;
                        }
                }
            }
        }

        /// <summary>
        /// Temporary shapes report null; every other kind returns doc as stored.
        /// </summary>
        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                return doc;
            }
        }

        /// <summary>
        /// Document shapes go through the native drawing's id and doc.GetDrawingByID, Region and
        /// hatch shapes ask their owner, and the rest return null.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Drawing Drawing
        {
            get
            {
                EnsureObject();
                DrawingFeatureBase* nativeDrawing;
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        {
                            nativeDrawing = NativeMethods.GetNativeDrawing(GetNativeDrawDocument(), recordId);
                            return doc.GetDrawingByID(NativeMethods.GetID(nativeDrawing));
                        }
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        {
                            return regionShape.Drawing;
                        }
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            return hatchShape.Drawing;
                        }
                    default:
                        {
                            return null;
                        }
                }
            }
        }

        /// <summary>
        /// Only Document and MasterDrawComponent reach the LayerTable lookup; all other kinds
        /// return null.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Layer Layer
        {
            get
            {
                EnsureObject();
                Feature2dBase* nativeFeature;
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            return null;
                        }
                    default:
                        {
                            nativeFeature = GetNativeFeature();
                            return doc.LayerTable.GetLayerByID(NativeMethods.GetDisplayLayerId(nativeFeature));
                        }
                }
            }
            // Null is rejected with ArgumentNullException, then the layer's ID goes through
            // LayerID's checks.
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

        /// <summary>
        /// Region, layout and hatch kinds report -1; other kinds read the native display layer id.
        /// </summary>
        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        {
                            return -1;
                        }
                    default:
                        {
                            int layerId = NativeMethods.GetDisplayLayerId(GetNativeFeature());
                            return layerId;
                        }
                }
            }
            // Order of checks: unsupported kind, then an invalid id through IsValidLayerID, then a
            // native set that returns 0. Each throws a different exception type.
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
                if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// EnsureObject runs before the kind comparison.
        /// </summary>
        public override bool IsTemporary
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }

        /// <summary>
        /// Returns null when the feature is not in a group or the group feature cannot be found.
        /// Otherwise the group is resolved by record id and cast to DrawGroupShape.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                DrawGroup2dFeature* drawGroup;
                Feature2dBase* nativeFeature = GetNativeFeature();
                if (NativeMethods.IsDrawGroup(nativeFeature) == 0)
                {
                    return null;
                }
                Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
                drawGroup = NativeMethods.GetDrawGroup(nativeFeature, nativeDrawDocument);
                if (drawGroup == null)
                {
                    return null;
                }
                return (ObleTia.WelnoRex.DrawGroupShape)doc.FindShapeByRecordId(NativeMethods.GetRecordID((Feature2dBase*)drawGroup));
            }
        }

        public abstract override bool IsComposite
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
        }

        /// <summary>
        /// Calls Transform with unit scales and zero angle, so the two points carry the change.
        /// </summary>
        public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2)
        {
            Transform(point1, 1, 1, 0, point2);
        }

        /// <summary>
        /// The same point serves as both point arguments, so only the angle is non-neutral.
        /// </summary>
        public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle)
        {
            Transform(point, 1, 1, angle, point);
        }

        /// <summary>
        /// The same point serves twice with angle 0, so only the two scale factors are non-neutral.
        /// </summary>
        public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0, point);
        }

        /// <summary>
        /// Document shapes only. A result of -1 from MoveRecordShapeById throws
        /// InvalidOperationException, and any other id is resolved through doc.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Copy()
        {
            EnsureObject();
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new System.NotSupportedException();
            }
            long newRecordId = NativeMethods.MoveRecordShapeById(GetNativeDrawDocument(), recordId, 0, 1);
            if (newRecordId == -1)
            {
                throw new System.InvalidOperationException();
            }
            return doc.FindShapeByRecordId(newRecordId);
        }

        /// <summary>
        /// After EnsureObject, a Document shape makes the native call with flag 1 and throws if it
        /// returns 0. Any other kind throws NotSupportedException.
        /// </summary>
        public override unsafe void Delete()
        {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (NativeMethods.IsRecordShapeValidById(GetNativeDrawDocument(), recordId, 1) == 0)
                {
                    throw new System.InvalidOperationException();
                }
                return;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Refuses table and xref native types and otherwise wraps the current native pointer anew.
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Clone()
        {
            EnsureObject();
            Feature2dBase* nativeFeature = GetNativeFeature();
            FeatureType shapeType = NativeMethods.GetShapeType(nativeFeature);
            switch (shapeType)
            {
                case FeatureType.FeatureTable:
                case FeatureType.FeatureXref:
                    {
                        throw new System.NotSupportedException();
                    }
                default:
                    {
                        return ShapeClass.CreateShape(nativeFeature);
                    }
            }
        }

        /// <summary>
        /// Sets the document, the record id and the Document kind. Owner fields from earlier
        /// bindings are left in place.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// The index is later narrowed to int for GetAcrossShape.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            recordId = index;
        }

        /// <summary>
        /// The position is later passed unchanged to GetInsideShapeById.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            masterComponent = master;
            recordId = pos;
        }

        /// <summary>
        /// recordId is not touched, because the layout alone locates the region.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// recordId is not touched, because the outer region needs no index.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// An out-of-range index surfaces only later, as ObjectDisposedException from EnsureObject.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            recordId = index;
        }

        /// <summary>
        /// Same per-kind resolution as in EllipseArcShapeBase. Any broken link in the chain yields
        /// null, which EnsureObject then turns into ObjectDisposedException.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            Hatch2dFeature* nativeHatch;
            long count;
            DrawComponent2dFeatureDefine* nativeComponent;
            Region2dFeature* nativeRegion;
            Draw2dDocument* nativeDrawDocument;
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        nativeDrawDocument = GetNativeDrawDocument();
                        if (nativeDrawDocument == null)
                        {
                            return null;
                        }
                        return NativeMethods.GetNativeDrawFeatureById(nativeDrawDocument, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        nativeRegion = GetNativeRegionFeature();
                        if (nativeRegion == null)
                        {
                            return null;
                        }
                        // recordId is narrowed to int for the native region lookup.
                        return NativeMethods.GetAcrossShape(nativeRegion, (int)recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        nativeComponent = GetNativeDrawComponentDefine();
                        if (nativeComponent == null)
                        {
                            return null;
                        }
                        return NativeMethods.GetInsideShapeById((DrawingFeatureBase*)nativeComponent, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        return (Feature2dBase*)GetNativeRegionFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        nativeHatch = GetNativeHatchFeature();
                        if (nativeHatch == null)
                        {
                            return null;
                        }
                        return (Feature2dBase*)NativeMethods.GetOuterRegion(nativeHatch);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        nativeHatch = GetNativeHatchFeature();
                        if (nativeHatch == null)
                        {
                            return null;
                        }
                        // With an inner count of 1, only index 0 resolves; 1 or any negative index
                        // returns null.
                        if (recordId >= 0)
                        {
                            count = NativeMethods.GetInnerCount(nativeHatch);
                            if (recordId < count)
                            {
                                return (Feature2dBase*)NativeMethods.GetInnerRegion(nativeHatch, (int)recordId);
                            }
                        }
                        return null;
                    }
                // Temporary shapes skip the document lookup and use the stored pointer.
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    {
                        return temporaryFeature;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Fixes the version argument of the two-argument overload to FeatureVersion.
        /// </summary>
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            return CopyNativeFeature(FeatureVersion);
        }

        /// <summary>
        /// Only Region and LayoutRegion kinds yield a region pointer; every other kind gets null.
        /// </summary>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            PartDrawingLayout* nativeLayout;
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        return (Region2dFeature*)((IShapeClassAdaptor)regionShape).GetNativeFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        nativeLayout = layout.GetNativeLayout();
                        if (nativeLayout == null)
                        {
                            return null;
                        }
                        return NativeMethods.GetPartDrawingLayoutShape(nativeLayout);
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Only the two hatch kinds return the owner's native feature, reinterpreted as a hatch.
        /// </summary>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        return (Hatch2dFeature*)((IShapeClassAdaptor)hatchShape).GetNativeFeature();
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Returns null unless the kind is MasterDrawComponent.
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
        /// Requires a live native document for non-temporary kinds, a non-null native feature, and
        /// a native type that maps to this object's exact class. Each failure throws
        /// ObjectDisposedException.
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                if (GetNativeDrawDocument() == null)
                {
                    throw new System.ObjectDisposedException("");
                }
            }
            Feature2dBase* nativeFeature = GetNativeFeature();
            if (nativeFeature == null)
            {
                throw new System.ObjectDisposedException("");
            }
            if (ShapeClass.GetShapeClassType(NativeMethods.GetShapeType(nativeFeature)) != GetType())
            {
                throw new System.ObjectDisposedException("");
            }
        }

        /// <summary>
        /// Answers without EnsureObject, so it also works for a detached wrapper.
        /// </summary>
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }

        /// <summary>
        /// Sends the same fixed version as CopyNativeFeature.
        /// </summary>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, FeatureVersion);
        }

        /// <summary>
        /// Non-temporary shapes need an existing, undeleted layer, or 0 for text and table types.
        /// Temporary shapes are checked by number only: at least 0 for text and table, at least 1
        /// otherwise. For example, id -1 is rejected in every case.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            bool valid = false;
            FeatureType type = NativeMethods.GetShapeType(GetNativeFeature());
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeature* layer = NativeMethods.GetLayerFeature(NativeMethods.GetNativeDrawContainerOut(GetNativeDrawDocument()), layerId);
                switch (type)
                {
                    case FeatureType.FeatureNormalText:
                    case FeatureType.FeatureTable:
                        {
                            if (layerId == 0 || (layer != null && NativeMethods.IsLayerDeleted(layer) == 0))
                            {
                                valid = true;
                            }
                            break;
                        }
                    default:
                        {
                            if (layer != null && NativeMethods.IsLayerDeleted(layer) == 0)
                            {
                                valid = true;
                            }
                            break;
                        }
                }
            }
            else
            {
                switch (type)
                {
                    case FeatureType.FeatureNormalText:
                    case FeatureType.FeatureTable:
                        {
                            if (layerId == 0 || layerId >= 1)
                            {
                                valid = true;
                            }
                            break;
                        }
                    default:
                        {
                            if (layerId >= 1)
                            {
                                valid = true;
                            }
                            break;
                        }
                }
            }
            return valid;
        }

        /// <summary>
        /// Both paths release native resources; only the disposing path also runs OnDispose first.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool disposing)
        {
            if (disposing)
            {
                OnDispose();
                ReleaseNativeResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        /// <summary>
        /// Releases through Dispose(true), then stops the runtime from calling a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
