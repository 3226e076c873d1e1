/*
 * Wraps a native 2D feature as a managed shape whose kind (document record, region part, master
 * component member, layout region, hatch outer or inner region, or temporary) is fixed by one of
 * the Set*Shape methods. Except for the temporary kind, the native feature is not held.
 * GetNativeFeature finds it again on each call, either from the document and recordId or from the
 * owning region, hatch, master or layout wrapper. Most public members first call EnsureObject,
 * which throws ObjectDisposedException when the document or feature is gone, or when the feature's
 * type maps to another managed class. They then read or write through Module1 calls on that
 * feature. DrawComponentShapeClass adds master, point, angle and scale access on the same resolved
 * feature.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace VallaTra
{
    abstract partial class DrawComponentShapeBase : DrawComponentShape, IShapeClassAdaptor, IDisposable
    {
        /// <summary>
        /// Owning document, set by every Set*Shape method. It is used for record-id lookups, the
        /// layer table, drawings and master components.
        /// </summary>
        protected DocumentClass doc = null;
        /// <summary>
        /// Every switch in this class branches on this value, so it decides how the native feature
        /// is found and which members are supported.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Its meaning depends on the kind. It is a record id in the draw document for Document, a
        /// part index for Region, a position in the master for MasterDrawComponent, and an
        /// inner-region index for HatchInnerRegion. The layout-region and hatch-outer kinds do not
        /// use it.
        /// </summary>
        protected long recordId = 0;
        protected DrawGroupShapeClass groupShape = null;
        protected RegionShapeClass regionShape = null;
        protected HatchShapeClass hatchShape = null;
        protected MasterDrawComponentClass masterComponent = null;
        protected LayoutClass layout;
        /// <summary>
        /// The only native pointer held directly. For the Temporary kind, GetNativeFeature returns
        /// it as is, while all other kinds resolve their feature on each call.
        /// </summary>
        unsafe protected Feature2dBase* temporaryFeature = null;
        /// <summary>
        /// Created on first use by the Attributes getter and reused afterwards.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes = null;
        /// <summary>
        /// Leaves the shape unbound. A Set*Shape method supplies the kind and the owner that
        /// GetNativeFeature needs.
        /// </summary>
        unsafe public DrawComponentShapeBase()
        {
            temporaryFeature = null;
        }
        private void DisposeManaged()
        {
        }
        /// <summary>
        /// Only a document-bound shape has a real record id; every other kind reports -1 because
        /// its recordId is an index or position, not a document record.
        /// </summary>
        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        return new IntPtr(recordId);
                }
                return new IntPtr(-1);
            }
        }
        unsafe public override int Number
        {
            get
            {
                EnsureObject();
                return 
Module1.alpv
(
GetNativeFeature
());
            }
        }
        /// <summary>
        /// Attributes exist only for document, master-component and temporary shapes. Region and
        /// hatch parts, and layout regions, get null.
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
                                attributes = new ShapeAttributeCollectionClass
(doc, this);
                            }
                            return attributes;
                        }
                }
                return null;
            }
        }
        /// <summary>
        /// A temporary shape reports no document, even if doc was assigned.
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
        /// For a document shape, Module1.alhq takes the draw document and recordId. Module1.alxs
        /// turns the result into an id that doc.GetDrawingByID maps to a managed Drawing. Region
        /// and hatch parts report their owner's drawing.
        /// </summary>
        unsafe public override ObleTia.WelnoRex.Drawing Drawing
        {
            get
            {
                EnsureObject();
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        {
                            DrawingFeatureBase* drawingFeature =
Module1.alhq
(
GetNativeDrawDocument
(), recordId);
                            return 
doc
.
GetDrawingByID
(
Module1.alxs
(drawingFeature));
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
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        {
                            return null;
                        }
                }
                return null;
            }
        }
        /// <summary>
        /// Region parts, hatch parts, layout regions and temporary shapes have no layer here. The
        /// other kinds look up the layer table by the id that Module1.altm reads from the feature.
        /// </summary>
        unsafe public override ObleTia.WelnoRex.Layer Layer
        {
            get
            {
                EnsureObject();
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
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    default:
                        {
                            Feature2dBase* feature =
GetNativeFeature
();
                            return 
doc
.LayerTable.
GetLayerByID
(
Module1.altm
(feature));
                        }
                }
            }
            // The setter routes through LayerID so that the kind check, IsValidLayerID and the
            // native write all apply.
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
        /// Part kinds read -1 and reject writes with NotSupportedException. A write to any other
        /// kind fails with ArgumentException when IsValidLayerID rejects the id, and with
        /// InvalidOperationException when SetFeatureLayerID returns 0.
        /// </summary>
        unsafe public override int LayerID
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
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    default:
                        {
                            return 
Module1.altm
(
GetNativeFeature
());
                        }
                }
            }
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
        public override bool IsTemporary
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }
        /// <summary>
        /// A zero result from Module1.amgi means the feature is not in a group. Otherwise the group
        /// feature is found through Module1.apgh, its record id comes from Module1.alen, and the
        /// managed shape is fetched from doc. A null lookup result passes through the cast as null.
        /// </summary>
        unsafe public override ObleTia.WelnoRex.DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                Feature2dBase* feature =
GetNativeFeature
();
                if (
Module1.amgi
(feature)==0)
                {
                    return null;
                }
                Draw2dDocument* drawDoc = 
GetNativeDrawDocument
();
                DrawGroup2dFeature* drawGroupFeature = 
Module1.apgh
(feature, drawDoc);
                if (drawGroupFeature == null)
                {
                    return null;
                }
                ObleTia.WelnoRex.Shape shape = 
doc
.
FindShapeByRecordId
(
Module1.alen
((Feature2dBase*)drawGroupFeature));
                return (DrawGroupShape)shape;
            }
        }
        public override bool IsComposite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        /// <summary>
        /// Move, Rotate and Scale all use Transform(base, scaleX, scaleY, angle, target). Move(a,
        /// b) is Transform(a, 1, 1, 0, b), while Rotate and Scale pass the same point as base and
        /// target.
        /// </summary>
        public override void Move(Point2d point1, Point2d point2)
        {
            Transform(point1, 1, 1, 0, point2);
        }
        public override void Rotate(Point2d point, double angle)
        {
            Transform(point, 1, 1, angle, point);
        }
        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0, point);
        }
        /// <summary>
        /// Only document shapes can be copied. Module1.apax receives the draw document, recordId, 0
        /// and 1 and returns the new record id, with -1 meaning failure. The copy is returned as
        /// the managed shape doc finds for that id.
        /// </summary>
        unsafe public override ObleTia.WelnoRex.Shape Copy()
        {
            EnsureObject();
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        long newRecordId =
Module1.apax
(
GetNativeDrawDocument
(),
recordId, 0
, 1);
                        if (newRecordId == -1)
                        {
                            throw new InvalidOperationException();
                        }
                        return 
doc
.
FindShapeByRecordId
(newRecordId);
                    }
                default:throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Only document shapes can be deleted. A zero result from Module1.alov raises
        /// InvalidOperationException.
        /// </summary>
        unsafe public override void Delete()
        {
            EnsureObject();
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    if (0==
Module1.alov
(
GetNativeDrawDocument
(), recordId, 1))
                    {
                        throw new InvalidOperationException();
                    }
                    break;
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Unlike Copy, this works for every kind, because it hands the resolved native feature to
        /// ShapeClass.CreateShape. Features whose type is document or layout are refused.
        /// </summary>
        unsafe public override ObleTia.WelnoRex.Shape Clone()
        {
            EnsureObject();
            Feature2dBase* feature = 
GetNativeFeature
();
            FeatureType t =
Module1.alem
(feature);
            switch (t)
            {
                case FeatureType
.Feature2d_Document:
                case FeatureType
.Feature2d_Layout:
                    throw new NotSupportedException();
            }
            return
ShapeClass
.CreateShape(feature);
        }
        /// <summary>
        /// Binds the shape to a record in the document's native draw document; recordId is then a
        /// real record id.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }
        /// <summary>
        /// Binds the shape to one part of a region. The index is stored in recordId and later cast
        /// to int for Module1.amhv.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }
        /// <summary>
        /// Binds the shape to an entry of a master component definition; pos is stored in recordId
        /// and passed to Module1.apfr.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }
        /// <summary>
        /// The layout-region kind leaves recordId unchanged because GetNativeFeature resolves it
        /// from the layout alone.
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
        /// The index is stored in recordId. GetNativeFeature accepts it only when it lies in 0 up
        /// to, but not including, the hatch's inner-region count.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }
        /// <summary>
        /// The feature is resolved afresh on each call, so a removed owner yields null instead of a
        /// dangling pointer. For a hatch inner region, recordId must satisfy 0 &lt;= recordId &lt;
        /// Module1.amjt(hatch). With a count of 3, index 2 resolves but 3 or -1 gives null.
        /// </summary>
        unsafe public virtual Feature2dBase* GetNativeFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Draw2dDocument* drawDoc = 
GetNativeDrawDocument
();
                        if (drawDoc == null)
                        {
                            return null;
                        }
                        return 
Module1.algg
(drawDoc, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* regionFeature = 
GetNativeRegionFeature
();
                        if (regionFeature == null)
                        {
                            return null;
                        }
                        return (Feature2dBase*)
Module1.amhv
(
regionFeature, (int)recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* define = 
GetNativeDrawComponentDefine
();
                        if (define == null)
                        {
                            return null;
                        }
                        return (Feature2dBase*)
Module1.apfr
((DrawingFeatureBase*)define, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        return (Feature2dBase*)
GetNativeRegionFeature
();
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* hatchFeature = 
GetNativeHatchFeature
();
                        if (hatchFeature == null)
                        {
                            return null;
                        }
                        return (Feature2dBase*)
Module1.amjs
(hatchFeature);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* hatchFeature = 
GetNativeHatchFeature
();
                        if (hatchFeature == null)
                        {
                            return null;
                        }
                        if (recordId >= 0)
                        {
                            long count = 
Module1.amjt
(hatchFeature);
                            long rid = recordId;
                            if (rid < count)
                            {
                                return (Feature2dBase*)
Module1.amju
(hatchFeature, (int)rid);
                            }
                        }
                        return null;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    {
                        return temporaryFeature;
                    }
            }
            return null;
        }
        /// <summary>
        /// Uses the same value 3 that UpdateNativeFeature's one-argument form passes to its
        /// overload.
        /// </summary>
        unsafe public virtual Feature2dBase* CopyNativeFeature()
        {
            return CopyNativeFeature((ushort)3);
        }
        /// <summary>
        /// A region part asks its owning region wrapper for the native feature through
        /// IShapeClassAdaptor. A layout region gets it from the layout's native layout through
        /// Module1.apfq. Every other kind gets null.
        /// </summary>
        unsafe public virtual Region2dFeature* GetNativeRegionFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        return (Region2dFeature*)((IShapeClassAdaptor)regionShape).GetNativeFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        PartDrawingLayout* pdl = layout.GetNativeLayout();
                        if (pdl == null)
                        {
                            return null;
                        }
                        return 
Module1.apfq
(pdl);
                    }
            }
            return null;
        }
        /// <summary>
        /// Both hatch kinds take the owning hatch wrapper's native feature through
        /// IShapeClassAdaptor; other kinds get null.
        /// </summary>
        unsafe public virtual Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        return (Hatch2dFeature*)((IShapeClassAdaptor)hatchShape).GetNativeFeature();
                    }
            }
            return null;
        }
        unsafe public virtual DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        return masterComponent.GetNativeDrawComponent();
                    }
            }
            return null;
        }
        /// <summary>
        /// Non-temporary shapes first need a live draw document; temporary shapes skip this check
        /// because they have none. The feature must then resolve. Finally,
        /// ShapeClass.GetShapeClassType for its FeatureType must equal this object's runtime type,
        /// so a slot now holding a different kind of feature makes the wrapper count as disposed.
        /// </summary>
        unsafe public virtual void EnsureObject()
        {
            if(shapeClassType!= IShapeClassAdaptor.ShapeClassType.Temporary
                &&GetNativeDrawDocument()==null)
            {
                throw new ObjectDisposedException("");
            }
            if(GetNativeFeature()==null)
            {
                throw new ObjectDisposedException("");
            }
            
            FeatureType t =
Module1.alem
(
GetNativeFeature
());
            if(
ShapeClass
.GetShapeClassType(t)!=GetType())
            {
                throw new ObjectDisposedException("");
            }
        }
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }
        unsafe public virtual void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, (ushort)3);
        }
        /// <summary>
        /// For attached shapes, the id is looked up through Module1.aopg in the table from
        /// Module1.alwi. It passes only if the layer exists and Module1.aoda returns 0, or, for
        /// Drawing and Document features, if it is 0. Temporary shapes have no table, so only the
        /// range is checked: Drawing and Document features accept 0 and up, and others accept 1 and
        /// up. For example, -1 always fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe protected bool IsValidLayerID(int layerId)
        {
            bool result = false;
            FeatureType type =
Module1.alem
(
GetNativeFeature
());
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeature* layerFeature =
Module1.aopg
(
Module1.alwi
(
GetNativeDrawDocument
()), layerId);
                switch (type)
                {
                    case FeatureType
.Feature2d_Drawing:
                    case FeatureType
.Feature2d_Document:
                        {
                            if (layerId == 0 || layerFeature != null &&
Module1.aoda
(layerFeature) == 0)
                            {
                                result = true;
                            }
                            break;
                        }
                    default:
                        {
                            if (layerFeature != null &&
Module1.aoda
(layerFeature) == 0)
                            {
                                result = true;
                            }
                            break;
                        }
                }
            }
            else
            {
                switch (type)
                {
                    case FeatureType
.Feature2d_Drawing:
                    case FeatureType
.Feature2d_Document:
                        {
                            if (layerId == 0 || layerId >= 1)
                            {
                                result = true;
                            }
                            break;
                        }
                    default:
                        {
                            if (layerId >= 1)
                            {
                                result = true;
                            }
                            break;
                        }
                }
            }
            return result;
        }
        /// <summary>
        /// Both paths call ReleaseNativeResources; only an explicit dispose also runs
        /// DisposeManaged.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
DisposeManaged
();
                ReleaseNativeResources();
            }
            else
            {
ReleaseNativeResources
();
            }
        }

        /// <summary>
        /// SuppressFinalize follows so that the finalizer path does not release the native
        /// resources a second time.
        /// </summary>
        public void Dispose()
        {
Dispose
(true);
GC
.
SuppressFinalize
(
this);
        }
    }

    /// <summary>
    /// Adds master, insertion point, angle and scale access by casting the resolved native feature
    /// to DrawComponent2dFeature.
    /// </summary>
    class DrawComponentShapeClass : DrawComponentShapeBase
    {
        public DrawComponentShapeClass()
        {
        }
        /// <summary>
        /// A temporary shape returns null. Otherwise the master id read by Module1.alpk is looked
        /// up in doc's master collection. The setter rejects null and, for non-temporary shapes, a
        /// master from another document, then writes through MasterID.
        /// </summary>
        public override ObleTia.WelnoRex.MasterDrawComponent Master
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                unsafe
                {
                    int masterID =
Module1.alpk
((DrawComponent2dFeature*)
GetNativeFeature
());
                    return
((MasterDrawComponentCollectionClass)
doc
.MasterDrawComponents)
.GetMasterDrawComponentByID
(masterID);
                }
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
                {
                    throw new ArgumentException();
                }
                MasterID = value.ID;
            }
        }
        unsafe public override Point2d Point
        {
            get
            {
                EnsureObject();
                NativePoint2d* point =
Module1.anwc
((DrawComponent2dFeature*)
GetNativeFeature
());
                // X comes from Module1.algb and Y from Module1.alfz of the native point.
                return new Point2d(
Module1.algb
(point),
Module1.alfz
(point));
            }
            set
            {
                EnsureObject();
                unsafe
                {
                    SetDrawComponentPoint((DrawComponent2dFeature*)GetNativeFeature(), value.X, value.Y);
                }
            }
        }
        unsafe public override double Angle
        {
            get
            {
                EnsureObject();
                return
Module1.anwd
((DrawComponent2dFeature*)
GetNativeFeature
());
            }
            set
            {
                EnsureObject();
                unsafe
                {
                    SetDrawComponentAngle((DrawComponent2dFeature*)GetNativeFeature(), value);
                }
            }
        }
        unsafe public override double ScaleX
        {
            get
            {
                EnsureObject();
                return
Module1.anwe
((DrawComponent2dFeature*)
GetNativeFeature
());
            }
            set
            {
                EnsureObject();
                unsafe
                {
                    // The current Y is read back through Module1.anwf, which is also the ScaleY
                    // getter, so only X changes. With X 2 and Y 3, setting ScaleX to 5 calls
                    // SetDrawComponentScale(f, 5, 3).
                    SetDrawComponentScale((DrawComponent2dFeature*)GetNativeFeature(), value, Module1.anwf((DrawComponent2dFeature*)GetNativeFeature()));
                }
            }
        }
        unsafe public override double ScaleY
        {
            get
            {
                EnsureObject();
                return
Module1.anwf
((DrawComponent2dFeature*)
GetNativeFeature
());
            }
            set
            {
                EnsureObject();
                unsafe
                {
                    // Mirrors the ScaleX setter by keeping the current X from Module1.anwe and
                    // replacing Y.
                    SetDrawComponentScale((DrawComponent2dFeature*)GetNativeFeature(), Module1.anwe((DrawComponent2dFeature*)GetNativeFeature()), value);
                }
            }
        }
        unsafe public override int MasterID
        {
            get
            {
                EnsureObject();
                return
Module1.alpk
((DrawComponent2dFeature*)
GetNativeFeature
());
            }
            set
            {
                EnsureObject();
                unsafe
                {
                    // A zero result from SetDrawComponentMaster means the id was not accepted, and
                    // it surfaces as ArgumentException.
                    if (SetDrawComponentMaster((DrawComponent2dFeature*)GetNativeFeature(), value) == 0)
                    {
                        throw new ArgumentException();
                    }
                }
            }
        }
        public override void SetScale(double scale)
        {
            EnsureObject();
            unsafe
            {
                // Uniform scaling: SetScale(2) writes 2 for both X and Y.
                SetDrawComponentScale((DrawComponent2dFeature*)GetNativeFeature(), scale, scale);
            }
        }
    }
}
