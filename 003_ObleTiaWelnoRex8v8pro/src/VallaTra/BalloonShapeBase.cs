/*
 * Wraps one native 2D feature as a managed balloon shape. The field shapeClassType records how
 * that feature is reached: by record ID in the document, by index in a region, master component or
 * hatch inner list, as a hatch outer boundary, as a layout's region, or as a temporary feature
 * with no owner. One of the Set...Shape methods must run after construction to fix the mode, the
 * owner and recordId. After that, GetNativeFeature resolves the native pointer from those fields
 * on every call instead of caching it. Most properties, and Copy, Delete and Clone, start with
 * EnsureObject, which throws ObjectDisposedException when the chain of pointers breaks or the
 * feature's type no longer matches this class.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.ExceptionServices;

namespace VallaTra
{
    /// <summary>
    /// 形状の抽象クラスの実装を提供します。
    /// </summary>
    unsafe internal abstract partial class BalloonShapeBase : ObleTia.WelnoRex.BalloonShape, IShapeClassAdaptor, IDisposable
    {
        #region フィールド

        /// <summary>
        /// Stays null until one of the Set...Shape methods assigns it.
        /// </summary>
        protected DocumentClass doc = null; //!< 文書のインスタンス。
        /// <summary>
        /// Chooses which owner field and which branch of GetNativeFeature are used. Until a
        /// Set...Shape method assigns it, it holds the enum's zero value.
        /// </summary>
        protected IShapeClassAdaptor.ShapeClassType shapeClassType; //!< 形状の属性の位置。
        /// <summary>
        /// Its meaning depends on the mode: a record ID for Document, an element index for Region
        /// and HatchInnerRegion, and a position for MasterDrawComponent. SetLayoutRegionShape and
        /// SetHatchOuterRegionShape leave it unchanged.
        /// </summary>
        protected Int64 recordId = 0; //!< 形状のレコードID。
        protected DrawGroupShapeClass groupShape = null;
        protected RegionShapeClass regionShape = null;
        protected HatchShapeClass hatchShape = null;
        protected MasterDrawComponentClass masterComponent = null;
        protected LayoutClass layout = null;
        /// <summary>
        /// GetNativeFeature returns this pointer only in Temporary mode; the constructor leaves it
        /// null.
        /// </summary>
        protected Feature2dBase* temporaryFeature = null; //!< 一時形状の実体。図面データに所属しない形状です。
        /// <summary>
        /// Created on the first read of Attributes and reused after that.
        /// </summary>
        protected ShapeAttributeCollectionClass attributes;//!< 属性一覧のインスタンス。

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 形状の抽象クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BalloonShapeBase()
        {
            temporaryFeature = null;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 形状のレコードIDを取得します。
        /// </summary>
        public override IntPtr RecordID
        {
            get
            {
                EnsureObject();

                // Only document shapes expose their record; every other mode returns -1, even
                // though recordId holds an index or a position there.
                return (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
                    ? new System.IntPtr(recordId) : new System.IntPtr(-1);
            }
        }

        /// <summary>
        /// 形状の番号を取得します。
        /// </summary>
        public override int Number
        {
            get
            {
                EnsureObject();

                // The number is read from whichever native feature the current mode resolves to.
                return Module1.alpv(GetNativeFeature());
            }
        }

        /// <summary>
        /// この形状が持つ属性一覧を取得します。
        /// </summary>
        public override ObleTia.WelnoRex.ShapeAttributeCollection Attributes
        {
            get
            {
                EnsureObject();

                // The attribute collection exists only for Document, MasterDrawComponent and
                // Temporary shapes; region, layout and hatch boundary shapes return null.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document
                    || shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent
                    || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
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

        /// <summary>
        /// この形状が所属する文書を取得します。
        /// </summary>
        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();

                // A temporary shape reports no document, even though the doc field may be set.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                return doc;
            }
        }

        /// <summary>
        /// この形状が属する作成ツールを取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Drawing Drawing
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Document:
                        {
                            // The record ID is passed to Module1.alhq, and the value Module1.alxs
                            // returns for that pointer is then looked up with doc.GetDrawingByID.
                            DrawingFeatureBase* pDrawingFeature = Module1.alhq(GetNativeDrawDocument(), recordId);
                            return doc.GetDrawingByID(Module1.alxs(pDrawingFeature));
                        }
                    case IShapeClassAdaptor.ShapeClassType.Region:
                        // Shapes owned by a region or a hatch take the drawing of their owning
                        // shape.
                        return regionShape.Drawing;
                    case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                        return hatchShape.Drawing;
                    case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                    // Master component, layout region, temporary and unrecognised modes have no
                    // drawing.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// この形状が属するレイヤを取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Layer Layer
        {
            get
            {
                EnsureObject();

                // A layer is returned only in Document and MasterDrawComponent modes. Unlike
                // LayerID, which still answers for Temporary, this getter returns null for a
                // temporary shape.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary
                    && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region
                    && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion
                      && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion
   && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    Feature2dBase* pFeature = this.GetNativeFeature();
                    return doc.LayerTable.GetLayerByID(Module1.altm(pFeature));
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
                // Assigning a layer goes through the LayerID setter, so the same mode check,
                // validity check and native failure check apply.
                LayerID = value.ID;
            }
        }

        /// <summary>
        /// この形状が属するレイヤのインデックスを取得します。
        /// </summary>
        public override unsafe int LayerID
        {
            get
            {
                EnsureObject();

                // Region, layout region and hatch boundary shapes report -1, while temporary
                // shapes return the value Module1.altm reads from their own feature.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region
                    && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion
                      && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion
   && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
                {
                    return Module1.altm(this.GetNativeFeature());
                }
                return -1;
            }
            set
            {
                EnsureObject();
                // The mode check comes before the ID check, so owned boundary shapes fail with
                // NotSupportedException whatever ID is given.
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
                // A result of 0 from SetFeatureLayerID counts as failure and becomes
                // InvalidOperationException.
                if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        /// <summary>
        /// この形状が一時形状であるかどうかを示す値を取得します。
        /// </summary>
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
        /// この形状を含む結合要素を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup
        {
            get
            {
                EnsureObject();

                Feature2dBase* pType = this.GetNativeFeature();
                // When Module1.amgi returns 0, the method returns null without looking for a
                // group. Otherwise the group feature from Module1.apgh is turned into a record ID
                // with Module1.alen, found through the document, and cast.
                if (Module1.amgi(pType) == 0)
                {
                    return null;
                }

                Draw2dDocument* pDoc = this.GetNativeDrawDocument();
                DrawGroup2dFeature* pGroup = Module1.apgh(pType, pDoc);
                if (pGroup == null)
                {
                    return null;
                }
                return (ObleTia.WelnoRex.DrawGroupShape)(doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)pGroup)));
            }
        }

        /// <summary>
        /// この形状が複合形状であるかどうかを示す値を取得します。
        /// </summary>
        public override bool IsComposite
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 形状を2次元空間で移動します。文字の高さ、長さ、角度等は移動先で計算されます。
        /// </summary>
        /// <param name="point1">移動元の座標</param>
        /// <param name="point2">移動先の座標</param>
        public override void Move(Point2d point1, Point2d point2)
        {
            // Move, Rotate and Scale all call Transform with a base point, X and Y factors, an
            // angle and a target point. Move differs from the other two only in passing distinct
            // base and target points, together with a unit scale and a zero angle.
            Transform(point1, 1, 1, 0, point2);
        }

        /// <summary>
        ///形状を2次元空間で回転し、角度は加算されます。
        /// </summary>
        /// <param name="point">回転の中心となる座標</param>
        /// <param name="angle">回転する角度</param>
        public override void Rotate(Point2d point, double angle)
        {
            // The base and target points are the same, and the scale is 1, so only the angle
            // changes.
            Transform(point, 1, 1, angle, point);
        }

        /// <summary>
        /// 形状を拡大,縮小します。
        /// </summary>
        /// <param name="point">拡大,縮小の基点となる座標</param>
        /// <param name="scaleX">X方向の拡大・縮小率</param>
        /// <param name="scaleY">Y方向の拡大・縮小率</param>
        public override void Scale(Point2d point, double scaleX, double scaleY)
        {
            // The base and target points are the same and the angle is 0, so only the X and Y
            // factors change.
            Transform(point, scaleX, scaleY, 0, point);
        }

        /// <summary>
        /// 図面固有形状の複製を作成し、この図面形状と同一のデータを書き込みます。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Copy()
        {
            EnsureObject();

            // Copying works only for document shapes; every other mode raises
            // NotSupportedException.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new System.NotSupportedException();
            }

            // A result of -1 from Module1.apax means the copy failed. Any other result is taken as
            // the new record ID and resolved to a managed shape through the document.
            Int64 result = Module1.apax(this.GetNativeDrawDocument(), recordId, 0, 1);
            if (result == -1)
            {
                throw new System.InvalidOperationException();
            }
            return doc.FindShapeByRecordId(result);
        }

        /// <summary>
        /// 図面に書き込まれている図面固有形状を削除します。
        /// </summary>
        public override unsafe void Delete()
        {
            EnsureObject();

            // Only document shapes can be deleted. Module1.alov returning 0 raises
            // InvalidOperationException, and every other mode raises NotSupportedException.
            if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
            {
                if (Module1.alov(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
                {
                    throw new System.InvalidOperationException();
                }
            }
            else
            {
                throw new System.NotSupportedException();
            }

        }

        /// <summary>
        /// 図面固有形状の複製を作成します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.Shape Clone()
        {
            EnsureObject();

            Feature2dBase* pFeature = GetNativeFeature();
            // Features of type Fre2Dt and Fre2CmCenter cannot be cloned. For every other type,
            // ShapeClass.CreateShape is given the current native pointer.
            switch (Module1.alem(pFeature))
            {
                case FeatureType.Fre2Dt:
                case FeatureType.Fre2CmCenter:
                    throw new System.NotSupportedException();
                default:
                    return ShapeClass.CreateShape(pFeature);
            }
        }

        /// <summary>
        /// 文書形状であることを設定します。
        /// </summary>
        /// <param name="doc">この文書形状を所有する文書。</param>
        /// <param name="recordId">文書形状のレコード</param>
        public virtual void SetDocumentShape(DocumentClass doc, Int64 recordId)
        {
            // This switches the wrapper to Document mode. Owner fields left over from an earlier
            // Set...Shape call stay as they are but are not read in this mode.
            this.doc = doc;
            this.recordId = recordId;
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
        }

        /// <summary>
        /// リージョン要素の属性であることを設定します。
        /// </summary>
        /// <param name="doc">この文書形状を所有する文書。</param>
        /// <param name="regionShape">この文書形状を所有するリージョン要素</param>
        /// <param name="index">インデックス</param>
        public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, Int64 index)
        {
            // In Region mode, recordId is the element index that GetNativeFeature passes, cast to
            // int, to Module1.amhv.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
            this.doc = doc;
            this.regionShape = regionShape;
            this.recordId = index;
        }

        /// <summary>
        /// マスター部品要素の属性であることを設定します。
        /// </summary>
        /// <param name="doc">この文書形状を所有する文書。</param>
        /// <param name="master">この文書形状を所有するマスター部品要素</param>
        /// <param name="pos">pos</param>
        public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, Int64 pos)
        {
            // In this mode, recordId holds the position that GetNativeFeature passes to
            // Module1.apfr together with the component's definition.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
            this.doc = doc;
            this.masterComponent = master;
            this.recordId = pos;
        }

        /// <summary>
        /// レイアウト要素の属性であることを設定します。
        /// </summary>
        /// <param name="doc">この文書形状を所有する文書。</param>
        /// <param name="layout">この文書形状を所有するレイアウト要素</param>
        public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
        {
            // No index is stored here, because in this mode the feature is the layout's region
            // itself, taken from Module1.apfq.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
            this.doc = doc;
            this.layout = layout;
        }

        /// <summary>
        /// ハッチ要素のOUTER属性であることを設定します。
        /// </summary>
        /// <param name="doc">この文書形状を所有する文書。</param>
        /// <param name="hatchShape">この文書形状を所有するハッチ要素</param>
        public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
        {
            // recordId is not used in this mode; the feature comes from Module1.amjs applied to
            // the hatch.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
        }

        /// <summary>
        /// ハッチ要素のINNER属性であることを設定します。
        /// </summary>
        /// <param name="doc">この文書形状を所有する文書。</param>
        /// <param name="hatchShape">この文書形状を所有するハッチ要素</param>
        /// <param name="index">インデックス</param>
        public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, Int64 index)
        {
            // The index is checked against the hatch's current count on every lookup, not when it
            // is set here.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
            this.doc = doc;
            this.hatchShape = hatchShape;
            this.recordId = index;
        }

        /// <summary>
        /// ネイティブ形状属性を取得します。
        /// </summary>
        /// <returns>ネイティブ形状属性へのポインタ。</returns>
        public virtual unsafe Feature2dBase* GetNativeFeature()
        {
            // The pointer is resolved afresh on every call. A missing document, owner or element
            // gives null, which EnsureObject turns into ObjectDisposedException.
            switch (this.shapeClassType)
            {
                case IShapeClassAdaptor.ShapeClassType.Document:
                    {
                        Draw2dDocument* pDoc = this.GetNativeDrawDocument();
                        if (pDoc == null)
                        {
                            return null;
                        }

                        return Module1.algg(pDoc, recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.Region:
                    {
                        Region2dFeature* pFeature = this.GetNativeRegionFeature();
                        return (pFeature == null)
                            ? null : Module1.amhv(pFeature,
                                (int)recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
                    {
                        DrawComponent2dFeatureDefine* pFeature = this.GetNativeDrawComponentDefine();
                        return (pFeature == null)
                            ? null : Module1.apfr((DrawingFeatureBase*)(pFeature), recordId);
                    }
                case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
                    return (Feature2dBase*)GetNativeRegionFeature();
                case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
                    {
                        Hatch2dFeature* pFeature = this.GetNativeHatchFeature();
                        return (pFeature == null)
                            ? null : (Feature2dBase*)Module1.amjs(pFeature);
                    }
                case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                    {
                        Hatch2dFeature* pFeature = this.GetNativeHatchFeature();
                        if (pFeature == null)
                        {
                            return null;
                        }
                        // The index must be at least 0 and less than the count from Module1.amjt.
                        // For example, with a count of 3, the indexes 0 to 2 resolve, while 3 or
                        // -1 give null.
                        if (recordId >= 0)
                        {
                            Int64 size = Module1.amjt(pFeature);
                            Int64 index = recordId;
                            if (index < size)
                            {
                                return (Feature2dBase*)Module1.amju(pFeature, unchecked((int)index));
                            }
                        }
                        return null;
                    }
                case IShapeClassAdaptor.ShapeClassType.Temporary:
                    return temporaryFeature;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 同期が取れているネイティブ形状属性の複製を取得します。
        /// </summary>
        /// <returns>形状属性へのポインタ。</returns>
        public virtual unsafe Feature2dBase* CopyNativeFeature()
        {
            // This overload forwards the value 3, the same value UpdateNativeFeature forwards.
            return CopyNativeFeature((ushort)3);
        }

        /// <summary>
        /// リージョン形状を表すネイティブ形状属性を取得します。
        /// </summary>
        /// <returns>ネイティブ形状属性へのポインタ。</returns>
        public virtual unsafe Region2dFeature* GetNativeRegionFeature()
        {
            // A region feature exists only in Region mode, which asks the owning region shape, and
            // in LayoutRegion mode, which reads the layout's native layout and returns null when
            // that layout is gone.
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Region
                && this.shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                return null;
            }

            if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
            {
                return (Region2dFeature*)regionShape.GetNativeFeature();
            }

            if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
            {
                PartDrawingLayout* pLayout = layout.GetNativeLayout();
                if (pLayout == null)
                {
                    return null;
                }
                return Module1.apfq(pLayout);
            }

            return null;
        }

        /// <summary>
        /// ハッチ形状を表すネイティブ形状属性を取得します。
        /// </summary>
        /// <returns>ネイティブ形状属性へのポインタ。</returns>
        public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
        {
            if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion
                && this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
            {
                return null;
            }
            // The owning hatch shape's feature is cast to Hatch2dFeature; every other mode returns
            // null.
            return (Hatch2dFeature*)hatchShape.GetNativeFeature();
        }

        /// <summary>
        /// <see cref="IShapeClassAdaptor.ShapeClassType.MasterDrawComponent"/>を表す定義図形への
        /// ネイティブポインタを戻します。
        /// </summary>
        /// <returns>定義図形に対するポインタ</returns>
        public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
        {
            // Only MasterDrawComponent mode asks the master component for its definition.
            return (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
                ? null : masterComponent.GetNativeDrawComponent();
        }

        /// <summary>
        /// この形状がまだ使用できる状態であるかを調べます。
        /// 使用できない場合は ObjectDisposedException をスローします。
        /// </summary>
        public virtual unsafe void EnsureObject()
        {
            // A temporary shape is not reached through the document, so the document check is
            // skipped for it.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                if (GetNativeDrawDocument() == null)
                {
                    throw new System.ObjectDisposedException("");
                }
            }
            Feature2dBase* feature = GetNativeFeature();
            if (feature == null)
            {
                throw new System.ObjectDisposedException("");
            }
            // The feature's type must map, through ShapeClass.GetShapeClassType, to exactly this
            // object's runtime type. If the feature found at this position is of a kind served by
            // another class, the object counts as disposed.
            if (ShapeClass.GetShapeClassType(Module1.alem(feature)) != this.GetType())
            {
                throw new System.ObjectDisposedException("");
            }
        }

        /// <summary>
        /// 形状属性がどのように図面データに所属しているかを取得します。
        /// </summary>
        public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
        {
            return this.shapeClassType;
        }

        /// <summary>
        /// 指定されたネイティブ形状属性が指すデータを、図面データに登録されている
        /// ネイティブ形状属性に反映します。
        /// </summary>
        /// <param name="feature">反映するネイティブ形状属性へのポインタ</param>
        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
        {
            // This overload forwards the value 3, the same value CopyNativeFeature passes.
            UpdateNativeFeature(feature, (ushort)3);
        }

        /// <summary>
        /// レイヤIDの有効判定を行います。
        /// </summary>
        /// <param name="layerId">判定するレイヤID。</param>
        /// <returns>レイヤIDが有効であれば true、そうでなければ false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        protected bool IsValidLayerID(int layerId)
        {
            // Shapes outside Temporary mode need a layer that exists, returned non-null by
            // Module1.aopg, and for which Module1.aoda returns 0, although Fre2D and Fre2Dt also
            // accept layer 0 outright. Temporary shapes are checked only for sign: for example,
            // layer 0 is valid for a temporary Fre2D shape but not for other types, and -1 is
            // never valid.
            bool result = false;
            // The feature is resolved again here; the LayerID setter has already run EnsureObject,
            // so it is not null on that path.
            FeatureType type = Module1.alem(GetNativeFeature());
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
            {
                LayerFeature* pLayerFeature = Module1.aopg(Module1.alwi(GetNativeDrawDocument()), layerId);
                switch (type)
                {
                    case FeatureType.Fre2D:
                    case FeatureType.Fre2Dt:
                        if (layerId == 0 || (pLayerFeature != null && Module1.aoda(pLayerFeature) == 0))
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (pLayerFeature != null && Module1.aoda(pLayerFeature) == 0)
                        {
                            result = true;
                        }
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case FeatureType.Fre2D:
                    case FeatureType.Fre2Dt:
                        if (layerId == 0 || 0 < layerId)
                        {
                            result = true;
                        }
                        break;
                    default:
                        if (0 < layerId)
                        {
                            result = true;
                        }
                        break;
                }
            }
            return result;
        }
        #endregion

        #region IDisposable Members
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Native resources are released whether disposing is true or false.
            ReleaseNativeResources();
        }

        public void Dispose()
        {
            Dispose(true);
            // This keeps the garbage collector from finalizing the object after an explicit
            // Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
