/*
 * Wraps native 2D drawing features as managed shapes. Each DrawGroupShapeBase object is put into
 * one mode (document record, region child, master component child, layout region, hatch outer or
 * inner region, or temporary), and one of the Set...Shape methods sets all but temporary. Most
 * members first call EnsureObject and then reach the native feature through GetNativeFeature,
 * which resolves it according to that mode. Region, hatch and master-component children resolve
 * through their owner's native object, so a child stops working when its owner does.
 * DrawGroupShapeClass adds the group-only members. DrawGroupShapeItemCollectionClass lists a
 * group's members by index and turns each member's record id into a shape through the document's
 * FindShapeByRecordId.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;


namespace VallaTra
{
    /// <summary>
    /// 形状基类
    /// </summary>
    internal abstract partial class DrawGroupShapeBase : DrawGroupShape, IShapeClassAdaptor, IDisposable
    {
        //文档内的shape需要格的数据
        protected DocumentClass doc;
        /// <summary>
        /// Set by the Set...Shape methods; it decides which branch GetNativeFeature takes and which
        /// of the owner fields below are read, so fields left over from another mode are ignored.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType;
        /// <summary>
        /// Its meaning depends on the mode: the document record id in Document mode, the child
        /// index in Region and HatchInnerRegion mode, and the position inside the component in
        /// MasterDrawComponent mode. LayoutRegion and HatchOuterRegion never read it.
        /// </summary>
        protected long recordId;

        //成组shape需要的数据
        protected DrawGroupShapeClass groupShape;

        //区域shape需要的数据
        protected RegionShapeClass regionShape;

        //Hatch区域shape需要的数据
        protected HatchShapeClass hatchShape;

        //主零件shape需要的数据
        protected MasterDrawComponentClass masterComponent;

        //图纸区域shape需要的数据
        protected LayoutClass layout;

        //临时shape需要的数据
        protected unsafe Feature2dBase *temporaryFeature;

        //shape的属性集合
        protected ShapeAttributeCollectionClass attributes;

        #region override

        public unsafe DrawGroupShapeBase()
            : base()
        {
            // Starts as a null pointer, so a temporary-mode shape whose feature has not been
            // assigned resolves to null, and EnsureObject then throws ObjectDisposedException.
            temporaryFeature = (Feature2dBase *)IntPtr.Zero.ToPointer();
        }

        ~DrawGroupShapeBase()
        {
            // Dispose(bool) ignores its flag, so the finalizer and explicit disposal both release
            // the same native resources.
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeResources();
        }

        public void Dispose()
        {
            Dispose(true);
            // Explicit disposal has already released the native resources, so the finalizer is
            // suppressed to keep them from being released a second time.
            GC.SuppressFinalize(this);
        }

		/// <summary>
		/// 获取shape的记录索引号，该索引号在文档内唯一，可用于文档的查找。
		/// 一旦有图形的变动时，该值就会发生变化，因此不能保存于外部。
		/// </summary>
        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();
                // Only Document mode has a document record id; every other mode reports -1.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                {
                    unsafe
                    {
                        return new IntPtr(recordId);
                    }
                }
                return new IntPtr(-1);
            }
        }

		/// <summary>
		/// 获取形状的编号。该值在文档内唯一，在单次运行情况下，该值是不变的，一旦被删除，则其对应值将不可用。
		/// </summary>
        public override int Number
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    // The value from Module1.alpv is narrowed to int.
                    return (int)Module1.alpv(GetNativeFeature());
                }
            }
        }

        /// <summary>
        /// 获取形状的属性集合。
        /// </summary>
        public override ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();
                // Document, MasterDrawComponent and Temporary shapes get a collection that is
                // created on first use and cached in attributes. Region, layout and hatch modes
                // get null.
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
                }
                return null;
            }
        }

        /// <summary>
        /// 获取形状所属的文档
        /// </summary>
        public override Document Document
        {
            get
            {
                EnsureObject();
                // A temporary shape reports no document even if doc happens to be set.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                return doc;
            }
        }

		/// <summary>
		/// 获取形状所属的绘图
		/// </summary>
        public override Drawing Drawing
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    switch (shapeClassType)
                    {
                        case IShapeClassAdaptor.ShapeClassType.Document:
                            {
                                // In Document mode the record's drawing feature is looked up with
                                // Module1.alhq, and the id Module1.alxs gives for it is passed to
                                // GetDrawingByID. Region and hatch children forward to their owner
                                // shape. MasterDrawComponent, LayoutRegion and Temporary fall
                                // through to null.
                                DrawingFeatureBase* feature = Module1.alhq(GetNativeDrawDocument(), recordId);
                                return doc.GetDrawingByID(Module1.alxs(feature));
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
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// 获取图形所属的图层
        /// </summary>
        public override unsafe Layer Layer
        {
            get
            {
                EnsureObject();
                // Only Document and MasterDrawComponent shapes reach the default branch and
                // resolve a Layer object; the listed modes give null.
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
                            Feature2dBase* feature = GetNativeFeature();
                            return doc.LayerTable.GetLayerByID(Module1.altm(feature));
                        }
                }
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Delegates to LayerID so that the mode check, the layer validation and the native
                // write happen in one place.
                LayerID = value.ID;
            }
        }

        /// <summary>
        /// 获取图形所属的图层ID
        /// </summary>
        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();
                // Unlike the Layer getter, a temporary shape reads its layer id from its own
                // feature here; only region, layout and hatch modes report -1.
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
                            Feature2dBase* feature = GetNativeFeature();
                            return Module1.altm(feature);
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
                // IsValidLayerID applies per-feature-type rules; a native write that returns 0
                // becomes InvalidOperationException.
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
        /// 判断图形是否不属于任何文档，因此不能进行增加、删除、修改等操作。
        /// </summary>
        public override bool IsTemporary
        {
            get
            {
                EnsureObject();
                return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
            }
        }

        /// <summary>
        /// 在文档中，一个Shape可能不属于任何组，也可能属于唯一的组。该功能获取Shape所属的组，如不属于任何组，则返回null。
        /// </summary>
        public override unsafe DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();
                Feature2dBase* feature = GetNativeFeature();
                // When Module1.amgi reports 0 for the feature, no group lookup is made and null is
                // returned.
                if (Module1.amgi(feature) == 0)
                {
                    return null;
                }
                Draw2dDocument* drawDoc = GetNativeDrawDocument();
                DrawGroup2dFeature *group = Module1.apgh(feature, drawDoc);
                if (group == null)
                {
                    return null;
                }
                // The native group is mapped back to its managed shape through its record id
                // (Module1.alen), so the caller gets the document's shape for that record.
                return (DrawGroupShape)doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)group));
            }
        }

        /// <summary>
        /// 复合形状是指含有多个图形的图形，如成组图形。
        /// </summary>
        public override bool IsComposite
        {
            get
            {
                // A pure type test; unlike the other members, it does not call EnsureObject.
                return this is DrawGroupShapeClass;
            }
        }

        /// <summary>
        /// 移动图形
        /// </summary>
        public override void Move(Point2d point1, Point2d point2)
        {
            // A move is a transform with unit scale and zero angle whose base point is point1 and
            // whose target point is point2. Rotate and Scale use the same point as both base and
            // target.
            Transform(point1, 1.0, 1.0, 0.0, point2);
        }

        /// <summary>
        /// 以指定点为中心旋转图形
        /// </summary>
        public override void Rotate(Point2d point, double angle)
        {
            Transform(point, 1.0, 1.0, angle, point);
        }

        /// <summary>
        /// 以指定点为基点缩放图形
        /// </summary>
        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            Transform(point, scaleX, scaleY, 0.0, point);
        }

        /// <summary>
        /// 拷贝图形，可以在原文档内拷贝，也可以拷贝到另一个文档。
        /// </summary>
        public override Shape Copy()
        {
            EnsureObject();
            // Only document-bound shapes can be copied. Module1.apax returns the new record id, or
            // -1 on failure.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            unsafe
            {
                long feature = Module1.apax(GetNativeDrawDocument(), recordId, 0, 1);
                if (feature == -1L)
                {
                    throw new InvalidOperationException();
                }
                return doc.FindShapeByRecordId(feature);
            }
        }

		/// <summary>
		/// 删除图形
		/// </summary>
        public override void Delete()
        {
            EnsureObject();
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                unsafe
                {
                    // A zero result from Module1.alov means the native delete failed.
                    if (Module1.alov(GetNativeDrawDocument(), recordId, 1) == 0)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// 克隆图形
        /// </summary>
        public override Shape Clone()
        {
            EnsureObject();
            unsafe
            {
                Feature2dBase *feature = GetNativeFeature();
                // Hatch and group features are rejected. Any other feature becomes a new shape
                // built from the native feature by ShapeClass.CreateShape.
                switch (Module1.alem(feature))
                {
                    case FeatureType.Hatch2d:
                    case FeatureType.DrawGroup2d:
                        {
                            throw new NotSupportedException();
                        }
                }
                return ShapeClass.CreateShape(feature);
            }
        }

        #endregion



        #region IShapeClassAdaptor 成员
		/// <summary>
		/// 将本对象设置为以文档模式构造
		/// </summary>
        /// <param name="doc">所属文档的引用</param>
        /// <param name="recordId">记录ID的引用</param>
        public virtual void SetDocumentShape(DocumentClass doc, long recordId)
        {
            // Does not clear fields left by an earlier mode; only shapeClassType decides which
            // fields are read.
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

		/// <summary>
		/// 将本对象设置为以区域模式构造
		/// </summary>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
        {
            // The child index is stored in recordId and later narrowed to int when passed to
            // Module1.amhv.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        /// <summary>
        /// 将本对象设置为以主零件模式构造
        /// </summary>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// 将本对象设置为以图纸区域模式构造
        /// </summary>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            // recordId is left unchanged. A layout region resolves straight to the layout's region
            // feature, so it needs no index.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// 将本对象设置为以Hatch外区域模式构造
        /// </summary>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            // The outer region needs no index; it comes from Module1.amjs on the owner hatch.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// 将本对象设置为以Hatch内区域模式构造
        /// </summary>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// 获取对象的基本图形引擎的图形元素
        /// </summary>
        public unsafe virtual Feature2dBase* GetNativeFeature()
        {
            // Returns null whenever a step in the chain (document, owner or index) cannot be
            // resolved. EnsureObject turns that null into ObjectDisposedException.
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Draw2dDocument *drawDoc = GetNativeDrawDocument();
                        if (drawDoc == null)
                        {
                            return null;
                        }                        
                        return Module1.algg(drawDoc, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* region = GetNativeRegionFeature();
                        if (region == null)
                        {
                            return null;
                        }
                        return Module1.amhv(region, (int)recordId);
                    }
                
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* component = GetNativeDrawComponentDefine();
                        if (component == null)
                        {
                            return null;
                        }
                        return Module1.apfr((DrawingFeatureBase*)component, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    {
                        return (Feature2dBase*)GetNativeRegionFeature();
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* hatch = GetNativeHatchFeature();
                        if (hatch == null)
                            return null;
                        return (Feature2dBase*)Module1.amjs(hatch);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* hatch = GetNativeHatchFeature();
                        if (hatch == null)
                            return null;
                        // The index must lie in 0 to Module1.amjt(hatch) minus 1. For example,
                        // with a result of 3, indices 0, 1 and 2 resolve, while 3 or -1 give null.
                        if(recordId >= 0)
                        {
                            long pos = Module1.amjt(hatch);
                            if (recordId < pos) //从原理上将，不应该出现实际错误
                            {
                                return (Feature2dBase*)Module1.amju(hatch, (int)recordId);
                            }
                        }
                        return null;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    {
                        // Returns whatever pointer is held, which is null as set by the
                        // constructor until a feature is assigned.
                        return temporaryFeature;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// 返回一个本对象对应的一个图元素的副本
        /// </summary>
        public unsafe virtual Feature2dBase* CopyNativeFeature()
        {
            return CopyNativeFeature(3);
        }

        public unsafe virtual Region2dFeature* GetNativeRegionFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        // A Region child uses its owner's native feature as the region. A
                        // LayoutRegion uses Module1.apfq on the layout's native layout and gives
                        // null when that layout is gone.
                        if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
                        {
                            return (Region2dFeature*)((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
                        }
                        else  //IShapeClassAdaptor.ShapeClassType.LayoutRegion
                        {
                            PartDrawingLayout* l = layout.GetNativeLayout();
                            if (l == null)
                            {
                                return null;
                            }
                            return Module1.apfq(l);
                        }
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        public unsafe virtual Hatch2dFeature* GetNativeHatchFeature()
        {
            switch (shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        // Both hatch region kinds read the hatch through their owner shape, so
                        // they fail once the owner cannot resolve its feature.
                        return (Hatch2dFeature*)((IShapeClassAdaptor)hatchShape).GetNativeFeature();
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        public unsafe virtual DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
            {
                return null;
            }
            // Only master-component children reach this point; other modes get null.
            return masterComponent.GetNativeDrawComponent();
        }

        public virtual unsafe void EnsureObject()
        {
            // Temporary shapes have no document, so only non-temporary shapes need a live native
            // document.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                if (GetNativeDrawDocument() == null)
                {
                    throw new ObjectDisposedException("");
                }
            }
            Feature2dBase* feature = GetNativeFeature();
            if (feature == null)
            {
                throw new ObjectDisposedException("");
            }
            // The feature's type must still map to this object's runtime class. Record ids change
            // when the drawing changes, so a record that now holds a different kind of feature is
            // treated as disposed rather than misread.
            if(ShapeClass.GetShapeClassType(Module1.alem(feature)) != GetType())
            {
                throw new ObjectDisposedException("");
            }
        }

        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return shapeClassType;
        }

        public unsafe virtual void UpdateNativeFeature(Feature2dBase* feature)
        {
            UpdateNativeFeature(feature, 3);
        }
        #endregion





        #region protect功能

        /// <summary>
        /// 判断指定的图层ID对本图形是否有效。
        /// </summary>
        /// <param name="layerId">图层ID</param>
        protected unsafe bool IsValidLayerID(int layerId)
        {
            // Document-bound shapes need a layer that Module1.aopg finds in the table from
            // Module1.alwi and for which Module1.aoda gives 0. Text and hatch features also accept
            // 0. Temporary shapes do no lookup: text and hatch accept any id of 0 or more, and
            // other types accept 1 or more, so id 0 on a temporary line is rejected.
            bool ret = false;
            FeatureType ft = Module1.alem(GetNativeFeature());
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeature* layer = Module1.aopg(Module1.alwi(GetNativeDrawDocument()), layerId);
                switch (ft)
                {
                    case FeatureType.Text2d: //图层可以为0，否则不能为未使用的图层
                    case FeatureType.Hatch2d: //图层可以为0，否则不能为未使用的图层
                        {
                            if (layerId == 0 || (layer != null && Module1.aoda(layer) == 0))
                            {
                                ret = true;
                            }
                            break;
                        }
                    default: //图层不未使用的图层
                        {
                            if (layer != null && Module1.aoda(layer) == 0)
                            {
                                ret = true;
                            }
                            break;
                        }
                }
            }
            else
            {
                switch (ft)
                {
                    case FeatureType.Text2d: //图层最小为0
                    case FeatureType.Hatch2d: //图层最小为0
                        {
                            // Both tests together accept any non-negative id.
                            if (layerId == 0 || layerId >= 1)
                            {
                                ret = true;
                            }
                            break;
                        }
                    default: //图层最小为1
                        {
                            if (layerId >= 1)
                            {
                                ret = true;
                            }
                            break;
                        }
                }
            }
            return ret;
        }


        #endregion


    }

    /// <summary>
    /// Shape for a native group feature; it is the only type for which IsComposite returns true.
    /// </summary>
    internal class DrawGroupShapeClass : DrawGroupShapeBase
    {
        /// <summary>
        /// Created on the first read of Shapes and then reused.
        /// </summary>
        protected DrawGroupShapeItemCollectionClass childShapes;

        public DrawGroupShapeClass():base()
        {
        }

        #region override

        /// <summary>
		/// 获取组的ID值，组的ID值在文档内唯一。
		/// 
		/// 【注意】
		/// 本ID和图形的Number不是一回事，本ID仅用于组，而Number则适用于所有的Shape。Number的值在单次运行内是不变的。
		/// </summary>
        public override int ID
        {
            get
            {
                EnsureObject();
                unsafe
                {
                    // Reads the group id with Module1.alez. This id names the group itself and is
                    // used by the native ungroup and member-removal calls.
                    return Module1.alez((DrawGroup2dFeature*)GetNativeFeature());
                }
            }
        }
        
        /// <summary>
		/// 获取Shape集合对象。
		/// </summary>
        public override DrawGroupShapeItemCollection Shapes
        {
            get 
            {
                EnsureObject();
                if (childShapes == null)
                {
                    childShapes = new DrawGroupShapeItemCollectionClass(this);
                }
                return childShapes;
            }
        }

        /// <summary>
        /// 解除组
        /// </summary>
        public override unsafe void Ungroup()
        {
            EnsureObject();
            // Only a document-bound group can be ungrouped; the native call takes the group id
            // from Module1.alez and returns 0 on failure.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new InvalidOperationException();
            }
            unsafe
            {
                Draw2dDocument* doc = GetNativeDrawDocument();
                DrawGroup2dFeature* feature = (DrawGroup2dFeature *)GetNativeFeature();
                
                Module1.alhq(doc, Module1.alen((Feature2dBase*)feature));
                
                int id = Module1.alez(feature);
                if (Module1.anxj(doc, id, 1, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        #endregion
    }


    internal partial class DrawGroupShapeItemCollectionClass : DrawGroupShapeItemCollection
    {
        protected DrawGroupShapeClass groupShape;
        protected Dictionary<int, Shape> childShapeList;

        public DrawGroupShapeItemCollectionClass(DrawGroupShapeClass groupShape)
        {
            this.groupShape = groupShape;
        }

        #region override
        /// <summary>
        /// 获取组中的图形元素的个数
        /// </summary>
        public override unsafe int Count
        {
            get
            {
                // The member count comes straight from Module1.alyo on the group's current native
                // feature, so it reflects any native changes immediately.
                EnsureObject();
                return Module1.alyo((DrawGroup2dFeature*)groupShape.GetNativeFeature());
            }
        }

        public override Shape this[int index]
        {
            get 
            {
                EnsureObject();
                return GetShape(index);
            }
        }


        public override unsafe void RemoveAt(int index)
        {
            EnsureObject();
            DrawGroup2dFeature* group = (DrawGroup2dFeature*)groupShape.GetNativeFeature();
            // The index must be in range, and the group must keep at least one member. For
            // example, with 2 members, index 1 is removed; with 1 member,
            // InvalidOperationException is thrown; and index 2 throws ArgumentOutOfRangeException.
            if (index >= 0 && index < Module1.alyo(group))
            {
                if (Module1.alyo(group) <= 1)
                {
                    throw new InvalidOperationException();
                }
                unsafe
                {
                    Draw2dDocument* doc = GetNativeDrawDocument();
                    int groupid = Module1.alez(group);
                    // The native removal works on the member's record id, obtained from
                    // Module1.alyn, together with the group id, not on the list index.
                    long pos = Module1.alyn(group, index);
                    if (Module1.anxj(doc, groupid, pos, 1, 1, 1) == 0)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        public override void Remove(Shape shape)
        {
            EnsureObject();
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            // A shape that is not a member gives -1 and is rejected with ArgumentException before
            // RemoveAt.
            int index = IndexOf(shape);
            if(index < 0)
            {
                throw new ArgumentException();
            }
            RemoveAt(index);
        }


        public override unsafe int IndexOf(Shape shape)
        {
            EnsureObject();
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            // A shape from another document, or a temporary shape (whose Document is null), cannot
            // be a member, so it gives -1 without a native search.
            if (shape.Document != groupShape.Document)
            {
                return -1;
            }
            unsafe
            {
                // The search uses the shape's record id; shapes that are not in Document mode
                // report -1 here.
                long id = shape.RecordID.ToInt64();
                Draw2dDocument* doc = GetNativeDrawDocument();
                return Module1.aqbs((DrawGroup2dFeature*)groupShape.GetNativeFeature(), id);
            }
        }

        public override unsafe Shape GetNextShape(Shape shape, ShapeTypeFilters filters)
        {
            EnsureObject();
            int index = -1;
            DrawGroup2dFeature* group = (DrawGroup2dFeature*)groupShape.GetNativeFeature();
            unsafe
            {
                // A null shape means to start before the first member (index -1). A given shape
                // must be document-bound, belong to this group by group id (Module1.altn against
                // Module1.alez), and be found by Module1.aqbs.
                if (shape != null)
                {
                    ((IShapeClassAdaptor)shape).EnsureObject();
                    if (((IShapeClassAdaptor)shape).GetClassType() != IShapeClassAdaptor.ShapeClassType.Document)
                    {
                        throw new ArgumentException();
                    }
                    Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
                    if (Module1.alez(group) != Module1.altn(feature))   //不能判断形状是不是本组的元件，这个检查是必须的，否则用户得到并组他认为未关联的图形后，改写数据后就会让程序挂死
                    {
                        throw new ArgumentException();
                    }
                    index = Module1.aqbs(group, Module1.alen(feature));
                    if (index == -1)
                    {
                        throw new ArgumentException();
                    }
                }
                int count = Module1.alyo(group);
                // Nothing follows the last member. For example, with 3 members, index 2 returns
                // null, while index -1 goes on to member 0.
                if (index >= count - 1)
                {
                    return null;
                }
                if (filters == ShapeTypeFilters.All)
                {
                    index++;
                }
                else
                {
                    // With a filter, members are scanned from the next index, and the first one
                    // whose feature type passes Module1.amhm against the filter bits is chosen. If
                    // none passes, index reaches count and null is returned.
                    Draw2dDocument* doc = GetNativeDrawDocument();
                    index++;
                    if (index < count)
                    {
                        do
                        {
                            Feature2dBase* feature = Module1.apan(group, doc, index);
                            if (feature != null)
                            {
                                if ((Module1.amhm(Module1.alem(feature), (uint)filters)) != 0)
                                {
                                    break;
                                }
                            }
                            index++;
                        } while (index < count);
                    }
                }
                if (index >= 0 && index < count)
                {
                    return GetShape(index);
                }
            }
            return null;
        }

        public override Shape GetNextShape(Shape shape)
        {
            // The unfiltered form steps to the very next member.
            return GetNextShape(shape, ShapeTypeFilters.All);
        }

        #endregion


        protected void EnsureObject()
        {
            // Reads the field once so that the null test and the call use the same reference. With
            // no group, the collection counts as disposed; otherwise the group's own checks apply.
            DrawGroupShapeClass grp = groupShape;
            if (grp != null)
            {
                ((IShapeClassAdaptor)grp).EnsureObject();
            }
            else
            {
                throw new ObjectDisposedException("");
            }
        }


        protected unsafe Shape GetShape(int index)
        {
            // Returns null when the group or its native feature is gone, but throws for an index
            // out of range.
            DrawGroupShapeClass grp = groupShape;
            if (grp == null)
            {
                return null;
            }
            DrawGroup2dFeature* group = (DrawGroup2dFeature*)groupShape.GetNativeFeature();
            
            if (group == null)
            {
                return null;
            }
            if (index >= 0 && index < Module1.alyo(group))
            {
                if (childShapeList == null)
                {
                    childShapeList = new Dictionary<int, Shape>();
                }
                // A member is mapped to its managed shape by its record id from Module1.alyn,
                // looked up in the group's document.
                long id = Module1.alyn(group, index);
                return ((DocumentClass)groupShape.Document).FindShapeByRecordId((long)id);
            }
            throw new ArgumentOutOfRangeException();
        }
    }
}
