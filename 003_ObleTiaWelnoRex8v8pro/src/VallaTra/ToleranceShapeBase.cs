/*
 * Serves as the base for tolerance shapes, a managed wrapper that looks up its native
 * Feature2dBase on demand instead of holding it. A Set...Shape method records the kind of owner
 * (document record, region, component definition, layout, or hatch outer or inner region) along
 * with the owner object and an id or index. For the Temporary kind, the pointer is
 * temporaryFeature. GetNativeFeature resolves the pointer from this state on every call, and
 * EnsureObject, called first by the properties and by Copy, Delete and Clone, throws
 * ObjectDisposedException when it is gone or of another shape class.
 */
using System;
using ObleTia.WelnoRex;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex.Internal;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.ExceptionServices;

namespace VallaTra
{
    /// <summary>
    /// <para>图形类的基类</para>
    /// <para>图形类的基类不能从外部显式的构建对象</para>
    /// </summary>
    abstract partial class ToleranceShapeBase : ObleTia.WelnoRex.ToleranceShape, IShapeClassAdaptor, IDisposable
    {
        #region attribute

        // internal members

        protected DocumentClass doc;
        /// <summary>
        /// This selects which owner fields and which branch of GetNativeFeature apply. Properties
        /// return null or -1, or throw NotSupportedException, for kinds that have no layer, drawing
        /// or record of their own.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// The meaning depends on the kind. It is the record id for Document, the shape index for
        /// Region, the inner-region index for HatchInnerRegion, and the position in the definition
        /// for MasterDrawComponent. LayoutRegion and HatchOuterRegion do not read it.
        /// </summary>
        protected Int64 recordId;
        protected DrawGroupShapeClass groupShape;
        /// <summary>
        /// This is the owner for the Region kind. Its native feature is the region that
        /// GetNativeFeature indexes into, and its Drawing is reported as this shape's.
        /// </summary>
        protected RegionShapeClass regionShape;
        /// <summary>
        /// This is the owner for both hatch region kinds. Its native feature is the hatch whose
        /// outer or inner region this shape stands for.
        /// </summary>
        protected HatchShapeClass hatchShape;

        /// <summary>
        /// This is the owner for the MasterDrawComponent kind. It supplies the component definition
        /// that recordId indexes into.
        /// </summary>
        protected MasterDrawComponentClass masterComponent;
        /// <summary>
        /// This is the owner for the LayoutRegion kind. Its native layout's body region is this
        /// shape's feature.
        /// </summary>
        protected LayoutClass layout;

        /// <summary>
        /// This is returned as is by GetNativeFeature for the Temporary kind. It starts as null,
        /// and while it stays null EnsureObject throws.
        /// </summary>
        protected unsafe Feature2dBase* temporaryFeature;
        /// <summary>
        /// The attribute collection is created on first access and reused after that.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;
        #endregion attribute

        #region public properties

        public unsafe ToleranceShapeBase()
        {
            // Clearing the pointer means a temporary shape with no feature assigned fails
            // EnsureObject instead of reading a garbage pointer.
            this.temporaryFeature = null;
        }

        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
                // Only Document shapes expose recordId. Every other kind reports -1 even when
                // recordId holds an index; for example, a Region shape bound with index 3 still
                // returns -1.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    return new IntPtr(recordId);
                }

                return new IntPtr(-1);
            }
        }

        /// <summary>
        /// 数字
        /// </summary>
        public override unsafe int Number
        {
            get
            {
                EnsureObject();
                return NativeMethods.RCAPI_GetFeatureNumber(this.GetNativeFeature());
            }
        }


        /// <summary>
        /// 获取属性集
        /// </summary>
        public override ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                // Document, MasterDrawComponent and Temporary shapes get a cached collection built
                // from doc and this shape. The region kinds get null.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        if (this.attributes == null)
                        {
                            this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
                        }
                        return this.attributes;
                    default:
                        return null;
                }

            }
        }

        /// <summary>
        /// 图形所属的文档
        /// </summary>
        public override Document Document
        {
            get
            {
                EnsureObject();

                // A temporary shape reports no document even if doc was set.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }

                return this.doc;
            }
        }

        /// <summary>
        /// 图形所属的图纸对象
        /// </summary>
        public override unsafe Drawing Drawing
        {
            get
            {
                EnsureObject();
                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        {
                            // Native code is asked which drawing holds this record id. That
                            // drawing's native ID is then mapped back to the managed Drawing
                            // through doc.GetDrawingByID.
                            DrawingFeatureBase* rcdrawing = NativeMethods.RCAPI_FindDrawingBelongToShapeByRecordID(this.GetNativeDrawDocument(),this.recordId);
                            return this.doc.GetDrawingByID(NativeMethods.RCAPI_GetDrawingID(rcdrawing));
                        }
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        // A shape inside a region reports the region's drawing, and a hatch region
                        // reports the hatch's. MasterDrawComponent, LayoutRegion and Temporary
                        // shapes fall to the default and get null.
                        return this.regionShape.Drawing;
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return this.hatchShape.Drawing;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// 图形所属的图层
        /// </summary>
        public override unsafe Layer Layer
        {
            get
            {
                EnsureObject();

                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                        {
                            Feature2dBase* rcfeature = this.GetNativeFeature();
                            int layerID=NativeMethods.RCAPI_GetFeatureLayerID(rcfeature);
                            // The layer ID read from the native feature is resolved through
                            // doc.LayerTable. Temporary shapes, unlike in LayerID, get null here.
                            return this.doc.LayerTable.GetLayerByID(layerID);
                        }
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return null;
                    default:
                        break;
                }

                return null;
            }
            set
            {
                EnsureObject();
                // A null layer is rejected before anything else. Otherwise the layer's ID goes
                // through the LayerID setter with all of its checks.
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

                switch (this.shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    // Temporary shapes are included here, so they report their native layer ID
                    // even though Layer returns null for them.
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        {
                            Feature2dBase* rcfeature = this.GetNativeFeature();
                            return NativeMethods.RCAPI_GetFeatureLayerID(rcfeature);
                        }
                    case IShapeClassAdaptor.ShapeClassType.Region:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        // The region kinds have no layer of their own, so the getter answers -1
                        // instead of reading native data.
                        return -1;
                    default:
                        break;
                }

                return -1;
            }
            set
            {
                EnsureObject();
                // The order matters. Region kinds are refused first, then the ID is checked with
                // IsValidLayerID, and only then is the native value written. A native result of 0
                // turns into InvalidOperationException.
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
        /// 是否为临时图形
        /// 如果是临时图形，则返回 true ; 否则返回 false
        /// </summary>
        public override bool IsTemporary
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // This is true only for the Temporary kind. Document and all the region kinds
                // answer false.
                return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }

        /// <summary>
        ///如果对象是整体对象的组成部分，则DrawGroup属性返回整体对象；否则返回 null。
        /// </summary>
        public override unsafe DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                Feature2dBase* rcfeature = this.GetNativeFeature();
                // The in-group flag is checked first, so a shape outside any group returns null
                // without searching for a group.
                if(NativeMethods.RCAPI_GetFeatureIsInGroup(rcfeature)==0)
                {
                    return null;
                }
                Draw2dDocument* rcdoc = this.GetNativeDrawDocument();
                // If the native lookup finds no group despite the flag, the getter returns null.
                // Otherwise the group's ID is used to find the managed shape in the document.
                DrawGroup2dFeature* rcgroup = NativeMethods.RCAPI_GetDrawGroupBelongToFeature(rcfeature, rcdoc);
                if (rcgroup == null)
                {
                    return null;
                }
                return (DrawGroupShape)this.doc.FindShapeByRecordId(NativeMethods.RCAPI_GetDrawGroupID(rcgroup));
            }
        }

        /// <summary>
        /// 是否为组合体
        /// </summary>
        public override unsafe bool IsComposite
        {

            // This get-only auto-property can be assigned only during construction, and the
            // constructor here does not set it.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            
        }

        #endregion public properties

        #region public methods

        public override void Move(Point2d point1, Point2d point2)
        {
            // Move passes scales of 1, an angle of 0, and point1 and point2 as the two points to
            // Transform.
            Transform(point1, 1.0, 1.0, 0.0,point2);
        }

        public override void Rotate(Point2d point, double angle)
        {
            // Rotate passes the same point twice with unit scales, so only the angle differs from
            // an identity call.
            Transform(point, 1.0, 1.0, angle,point);
        }

        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            // Scale uses a zero angle and the same point twice, so only the two scale factors
            // vary.
            Transform(point, scaleX, scaleY, 0.0,point);
        }

        public unsafe override Shape Copy()
        {
            EnsureObject();
            // Only Document shapes can be copied. Any other kind throws NotSupportedException
            // before native code is called.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }

            // A result of -1 from the native copy means failure. Otherwise the new record id is
            // looked up in doc to return the managed shape.
            Int64 newRecordID = NativeMethods.RCAPI_CopyShape(this.GetNativeDrawDocument(), this.recordId,0,1);
            if (newRecordID == -1)
            {
                throw new InvalidOperationException();
            }

            return this.doc.FindShapeByRecordId(newRecordID);
        }

        public unsafe override void Delete()
        {
            EnsureObject();
            // Only Document shapes are deleted, by record id. A native result of 0 becomes
            // InvalidOperationException, and every other kind throws NotSupportedException.
            if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (NativeMethods.RCAPI_DeleteShape(this.GetNativeDrawDocument(), this.recordId,1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        public unsafe override Shape Clone()
        {
            EnsureObject();
            Feature2dBase* rcf=this.GetNativeFeature();
            FeatureType featureType=NativeMethods.RCAPI_GetFeatureType(rcf);
            // Region and Hatch feature types are refused. Every other type is wrapped by
            // ShapeClass.CreateShape from the current native feature.
            switch (featureType)
            {
                case FeatureType.Region:
                case FeatureType.Hatch:
                    throw new NotSupportedException();
                default:
                    break;
            }
            return ShapeClass.CreateShape(rcf);
        }

        #endregion public methods

        #region IShapeClassAdaptor 成员

        /// <summary>
        /// This binds the shape to a document record. After this call, GetNativeFeature looks the
        /// feature up by record id on each access.
        /// </summary>
        public virtual void SetDocumentShape(DocumentClass doc, Int64 recordId)
        {
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// This binds the shape to the shape at an index inside a region. The index is stored in
        /// recordId.
        /// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, Int64 index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        /// <summary>
        /// This binds the shape to an entry of a component definition. The position is kept in
        /// recordId.
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, Int64 pos)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// The layout kind does not assign recordId, so any earlier value stays but is not used.
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// The outer hatch region has no index, so recordId is left as it was.
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// The inner region index is stored in recordId and checked against the hatch's count on
        /// each lookup.
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, Int64 index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// The pointer is resolved from the owner on every call, and a missing owner or document
        /// gives null. Because EnsureObject turns null into ObjectDisposedException, a deleted
        /// owner shows up on the next access.
        /// </summary>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            switch (this.shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Draw2dDocument* rcdoc = this.GetNativeDrawDocument();
                        if (rcdoc == null)
                        {
                            return null;
                        }
                        return NativeMethods.RCAPI_GetShapeFromIDC(rcdoc, this.recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* rcRegion = this.GetNativeRegionFeature();
                        if (rcRegion == null)
                        {
                            return null;
                        }
                        // recordId is narrowed to Int32 for the native call, so an index outside
                        // the int range would wrap.
                        return NativeMethods.RCAPI_GetRegionShape(rcRegion, (Int32)this.recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* rcDefine = this.GetNativeDrawComponentDefine();
                        if (rcDefine == null)
                        {
                            return null;
                        }
                        return (Feature2dBase*)NativeMethods.RCAPI_GetDrawingFeature(rcDefine, this.recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        // For a layout region, the feature is the layout's body region itself and
                        // not a shape inside it.
                        return (Feature2dBase*)this.GetNativeRegionFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* rchatch = this.GetNativeHatchFeature();
                        if (rchatch == null)
                        {
                            return null;
                        }
                        return (Feature2dBase*)NativeMethods.RCAPI_GetHatchOuterRegion(rchatch);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* rchatch = this.GetNativeHatchFeature();
                        if (rchatch == null)
                        {
                            return null;
                        }

                        // The index must lie in the range from 0 up to, but not including, the
                        // inner-region count. For example, with a count of 2, index 1 resolves and
                        // index 2 or -1 returns null.
                        if (this.recordId >= 0)
                        {
                            int num = NativeMethods.RCAPI_GetHatchInnerRegionCount(rchatch);
                            int num2 = (int)this.recordId;
                            if (num2 < num)
                            {
                                return (Feature2dBase*)NativeMethods.RCAPI_GetHatchInnerRegion(rchatch, num2);
                            }

                        }
                        return null;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return this.temporaryFeature;
                default:
                    return null;
            }

        }

        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // This is the parameterless form, passing 3 to the overload that takes an argument.
            return this.CopyNativeFeature(3);
        }

        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {

            // Only the Region and LayoutRegion kinds have a region. All others return null at
            // once.
            switch (this.shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Region:
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    break;
                default:
                    return null;
            }
            if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                return (Region2dFeature*)this.regionShape.GetNativeFeature();
            }
            if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                // A layout without a native object gives null. Otherwise native code returns the
                // layout's body region.
                PartDrawingLayout* rcLayout = this.layout.GetNativeLayout();
                if (rcLayout == null)
                {
                    return null;
                }
                return NativeMethods.RCAPI_GetLayoutBodyRegion(rcLayout);
            }
            return null;
        }

        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (this.shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    break;
                default:
                    return null;
            }
            // The hatch pointer comes from the owning hatch shape's own GetNativeFeature.
            return (Hatch2dFeature*)this.hatchShape.GetNativeFeature();
        }

        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            // This is only for the MasterDrawComponent kind. Other kinds return null.
            return this.masterComponent.GetNativeDrawComponent();
        }


        public virtual unsafe void EnsureObject()
        {
            // Temporary shapes skip the document check because their feature does not come from a
            // document.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                Draw2dDocument* rcdoc=this.GetNativeDrawDocument();
                if(rcdoc==null)
                {
                    throw new ObjectDisposedException("");
                }
            }
            Feature2dBase* rcFeature=this.GetNativeFeature();
            if (rcFeature==null)
            {
                throw new ObjectDisposedException("");
            }
            // The native feature type is mapped to its managed shape class and compared with this
            // object's runtime type. If the record now holds another kind of feature, the object
            // is treated as disposed.
            if (ShapeClass.GetShapeClassType(NativeMethods.RCAPI_GetFeatureType(rcFeature)) != this.GetType())
            {
                throw new ObjectDisposedException("");
            }
        }

        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return this.shapeClassType;
        }

        /// <summary>
        /// This is the single-argument form, passing 3 to the two-argument overload.
        /// </summary>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            this.UpdateNativeFeature(feature, 3);
        }
        #endregion

        #region Protected Members

        /// <summary>
        /// The rules depend on whether the shape is temporary and on its feature type. Point and
        /// Region features also accept layer 0.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        protected unsafe bool IsValidLayerID(int layerId)
        {
            bool flag = false;
            FeatureType rctype = NativeMethods.RCAPI_GetFeatureType(this.GetNativeFeature());
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeature* ly = NativeMethods.RCAPI_GetLayerTableItem(NativeMethods.RCAPI_GetDocumentLayerTable(this.GetNativeDrawDocument()), layerId);
                switch (rctype)
                {
                    case FeatureType.Point:
                    case FeatureType.Region:
                        // A non-temporary shape needs an existing layer that is not read-only,
                        // except that Point and Region also accept 0. For example, a line with
                        // layer 5 passes only if layer 5 exists and is writable.
                        if (layerId == 0 || (ly != null && NativeMethods.RCAPI_GetLayerReadonly(ly) == 0))
                        {
                            flag = true;
                        }
                        break;
                    default:
                        if (ly != null && NativeMethods.RCAPI_GetLayerReadonly(ly) == 0)
                        {
                            flag = true;
                        }
                        break;
                }
            }
            else
            {
                switch (rctype)
                {
                    case FeatureType.Point:
                    case FeatureType.Region:
                        // For temporary shapes no layer table is consulted. Point and Region
                        // accept any ID of 0 or more, and other types need 1 or more, so a
                        // temporary line with 0 fails.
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

        /// <summary>
        /// With disposing true, managed resources are released before native ones. From the
        /// finalizer, only native resources are released.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseManagedResources();
                this.ReleaseNativeResources();
            }
            else
            {
                this.ReleaseNativeResources();
            }
        }

        #endregion Protected Members 

        #region IDisposable 成员


        public void Dispose()
        {
            // SuppressFinalize keeps the finalizer from releasing native resources a second time
            // after an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        ~ToleranceShapeBase()
        {
            // The finalizer passes false, so it never touches managed resources.
            Dispose(false);
        }

        private void ReleaseManagedResources()
        {
        }
        #endregion
    }
}
