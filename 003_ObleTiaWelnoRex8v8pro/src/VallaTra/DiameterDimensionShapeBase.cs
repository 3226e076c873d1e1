/*
 * Adapts a native 2D feature to the DiameterDimensionShape API. Where that feature lives depends
 * on shapeClassType: a document record, a sub-shape of a region, an entry of a master draw
 * component, a layout's region, a hatch's outer or inner boundary, or a temporary feature. A
 * Set*Shape method fixes the kind, the owning DocumentClass and the owner field that kind needs.
 * GetNativeFeature then resolves the native pointer from those fields on every call instead of
 * keeping it. Property getters and Copy, Delete and Clone first call EnsureObject, which throws
 * ObjectDisposedException when the pointer cannot be resolved or its feature type no longer maps
 * to this exact class; Copy and Delete work only on document shapes.
 */
using System.Runtime.InteropServices;

namespace VallaTra
{
internal abstract partial class DiameterDimensionShapeBase : ObleTia.WelnoRex.DiameterDimensionShape, VallaTra.IShapeClassAdaptor, System.IDisposable
{
/// <summary>
/// Owning document; it supplies the layer table, drawing lookup and record-to-shape lookup, and
/// Document returns it for every kind but Temporary.
/// </summary>
protected VallaTra.DocumentClass doc;

/// <summary>
/// Chooses which owner field and which branch of GetNativeFeature locate the native feature;
/// assigned by the Set*Shape methods.
/// </summary>
protected VallaTra.IShapeClassAdaptor.ShapeClassType shapeClassType;

/// <summary>
/// Its meaning follows shapeClassType: the document record ID for Document, an index for Region and
/// HatchInnerRegion, a position for MasterDrawComponent; LayoutRegion and HatchOuterRegion neither
/// assign nor read it.
/// </summary>
protected long recordId;

protected VallaTra.DrawGroupShapeClass groupShape;

/// <summary>
/// Owner for Region shapes; its native feature is cast to Region2dFeature, and its Drawing is
/// reported as this shape's Drawing.
/// </summary>
protected VallaTra.RegionShapeClass regionShape;

/// <summary>
/// Owner for both hatch boundary kinds; GetNativeHatchFeature reads its native feature.
/// </summary>
protected VallaTra.HatchShapeClass hatchShape;

/// <summary>
/// Owner for MasterDrawComponent shapes; recordId picks the entry inside its native draw component.
/// </summary>
protected VallaTra.MasterDrawComponentClass masterComponent;

/// <summary>
/// Owner for LayoutRegion shapes; its native layout yields the region feature this shape stands
/// for.
/// </summary>
protected VallaTra.LayoutClass layout;

/// <summary>
/// Returned as is by GetNativeFeature for Temporary shapes; the constructor sets it to null, so
/// EnsureObject fails for a temporary shape until it is assigned.
/// </summary>
protected unsafe Feature2dBase* temporaryFeature;

/// <summary>
/// Created on first read of Attributes and reused afterwards.
/// </summary>
protected VallaTra.ShapeAttributeCollectionClass attributes;

public unsafe DiameterDimensionShapeBase()
{
    temporaryFeature = null;
    return ;
}

private void ReleaseManagedResources()
{
}

/// <summary>
/// 図形レコードIDです。
/// </summary>
public override nint RecordID
{
    get
    {
        EnsureObject();
        // Only document shapes have a record ID of their own; every other kind reports -1, even
        // when recordId holds a sub-index.
        if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Document)
        {
            nint ret;
            ret = new System.IntPtr(recordId);
            return ret;
        }
        else
        {
            nint ret;
            ret = new System.IntPtr(-1);
            return ret;
        }
    }
}

/// <summary>
/// オブジェクトの図形番号です。
/// </summary>
public override unsafe int Number
{
    get
    {
        EnsureObject();
        // The value comes from Module1.alpv on the feature that EnsureObject has just checked.
        return Module1.alpv(GetNativeFeature());
    }
}

/// <summary>
/// オブジェクトの属性コレクションです。
/// </summary>
public override unsafe ObleTia.WelnoRex.ShapeAttributeCollection Attributes
{
    get
    {
        EnsureObject();
		var switchSubjectAsfq = shapeClassType;
		// Attribute collections exist only for Document, MasterDrawComponent and Temporary shapes;
		// region, layout and hatch boundary kinds get null.
		if(!(switchSubjectAsfq == VallaTra.IShapeClassAdaptor.ShapeClassType.Document || switchSubjectAsfq == VallaTra.IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || switchSubjectAsfq == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary))
        {
            return null;
        }
        // Built once and cached, so repeated reads return the same collection object.
        if (attributes == null)
        {
            attributes = new VallaTra.ShapeAttributeCollectionClass(doc, this);
        }
        return attributes;
    }
}

/// <summary>
/// オブジェクトが所属する図面を表すDocumentオブジェクトです。
/// </summary>
public override ObleTia.WelnoRex.Document Document
{
    get
    {
        EnsureObject();
        // Temporary shapes report no document; every other kind returns the doc passed to its
        // Set*Shape method.
        if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            return null;
        }
        return doc;
    }
}

/// <summary>
/// オブジェクトが所属する部品図を表すDrawingオブジェクトです。
/// </summary>
public override unsafe ObleTia.WelnoRex.Drawing Drawing
{
    get
    {
        EnsureObject();
		var switchSubjectsfsn = shapeClassType;
        // Document shapes find their drawing in two native steps: Module1.alhq gets the drawing
        // feature holding recordId, and Module1.alxs gets its ID, which doc.GetDrawingByID maps to
        // a Drawing.
        if (switchSubjectsfsn == VallaTra.IShapeClassAdaptor.ShapeClassType.Document)
        {
            DrawingFeatureBase* drawingFeature;
            drawingFeature = Module1.alhq(GetNativeDrawDocument(), this.recordId);
            return doc.GetDrawingByID(Module1.alxs(drawingFeature));
        }
        else if (switchSubjectsfsn == VallaTra.IShapeClassAdaptor.ShapeClassType.Region)
        {
            // Sub-shapes report the drawing of the region or hatch that owns them.
            return this.regionShape.Drawing;
        }
        else if (switchSubjectsfsn == VallaTra.IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || switchSubjectsfsn == VallaTra.IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
        {
            return this.hatchShape.Drawing;
        }
        else if (switchSubjectsfsn == VallaTra.IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || switchSubjectsfsn == VallaTra.IShapeClassAdaptor.ShapeClassType.LayoutRegion || switchSubjectsfsn == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            return null;
        }

        return null;
    }
}

/// <summary>
/// オブジェクトが所属するレイヤを表すLayerオブジェクトです。
/// </summary>
public override unsafe ObleTia.WelnoRex.Layer Layer
{
    get
    {
        EnsureObject();
		var switchSubjectasfu = shapeClassType;
        // Layer objects are resolved only for kinds other than the five listed, such as Document
        // and MasterDrawComponent; note that LayerID still reads a number for Temporary shapes
        // while this getter returns null.
        if (switchSubjectasfu != VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary && switchSubjectasfu != VallaTra.IShapeClassAdaptor.ShapeClassType.Region && switchSubjectasfu != VallaTra.IShapeClassAdaptor.ShapeClassType.LayoutRegion && switchSubjectasfu != VallaTra.IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && switchSubjectasfu != VallaTra.IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
        {
            Feature2dBase* feature;
            feature = GetNativeFeature();
            return doc.LayerTable.GetLayerByID(Module1.altm(feature));
        }
        return null;
    }
    set
    {
        EnsureObject();
        // A null layer is rejected here, so LayerID's checks and the native write only ever see a
        // real value.ID.
        if (value == null)
        {
            throw new System.ArgumentNullException();
        }
        LayerID = value.ID;
    }
}

/// <summary>
/// オブジェクトが所属するレイヤの番号です。
/// </summary>
public override unsafe int LayerID
{
    get
    {
        EnsureObject();
		var switchSubjectasfw = shapeClassType;
        // Region, layout region and hatch boundary shapes report -1; every other kind, Temporary
        // included, reads the number from the native feature via Module1.altm.
        if (switchSubjectasfw != VallaTra.IShapeClassAdaptor.ShapeClassType.Region && switchSubjectasfw != VallaTra.IShapeClassAdaptor.ShapeClassType.LayoutRegion && switchSubjectasfw != VallaTra.IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && switchSubjectasfw != VallaTra.IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
        {
            return Module1.altm(GetNativeFeature());
        }
        return -1;
    }
    set
    {
        EnsureObject();
        // Order matters: unsupported kinds fail with NotSupportedException before any validation,
        // an invalid number fails with ArgumentException, and only then is the feature written; a
        // zero result from SetFeatureLayerID means the write failed.
        switch (shapeClassType)
        {
            case IShapeClassAdaptor.ShapeClassType.Region:
            case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
            case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
            case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
                throw new System.NotSupportedException();
        }
        if (!IsValidLayerID(value))
        {
            throw new System.ArgumentException();
        }
        unsafe
        {
            if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
            {
                throw new System.InvalidOperationException();
            }
        }
    }
}

/// <summary>
/// この図形を作図中の一時的な図形か判定する。
/// </summary>
public override bool IsTemporary
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        return shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary;
    }
}

/// <summary>
/// このオブジェクトが属する図形グループを表す図形オブジェクト。
/// </summary>
public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup
{
    get
    {
        EnsureObject();
        DrawGroup2dFeature* groupFeature;
        Feature2dBase* feature;
        feature = GetNativeFeature();
        // A zero from Module1.amgi returns null at once without asking the document for a group
        // feature.
        if (Module1.amgi(feature) == 0)
        {
            return null;
        }
        Draw2dDocument* drawDoc;
        drawDoc = GetNativeDrawDocument();
        groupFeature = Module1.apgh(feature, drawDoc);
        if (groupFeature == null)
        {
            return null;
        }
        // The group's record ID is mapped back to a managed shape through the document; the
        // explicit cast throws InvalidCastException if that lookup yields a non-group shape.
        return (ObleTia.WelnoRex.DrawGroupShape)doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)groupFeature));
    }
}

/// <summary>
/// オブジェクトを移動します。
/// </summary>
/// <param name="point1">移動元の座標です。</param>
/// <param name="point2">移動先の座標です。</param>
public override void Move(ObleTia.WelnoRex.Geometry.Point2d point1, ObleTia.WelnoRex.Geometry.Point2d point2)
{
    // A pure translation: unit scales and zero angle, with point1 as the reference point and
    // point2 as the destination handed to Transform.
    Transform(point1, 1.0, 1.0, 0.0, point2);
    return ;
}

/// <summary>
/// 指定した座標を基準にオブジェクトを回転します。
/// </summary>
/// <param name="point">回転の基準になる座標です。</param>
/// <param name="angle">回転角度です。単位：°</param>
public override void Rotate(ObleTia.WelnoRex.Geometry.Point2d point, double angle)
{
    // Passing the same point as reference and destination keeps the pivot fixed, so only the angle
    // in degrees takes effect.
    Transform(point, 1.0, 1.0, angle, point);
    return ;
}

/// <summary>
/// 指定した座標を基準にオブジェクトを拡大縮小を行います。
/// </summary>
/// <param name="point">拡大縮小の基準になる座標です。</param>
/// <param name="scaleX">X方向に対する拡大縮小の倍率です。</param>
/// <param name="scaleY">Y方向に対する拡大縮小の倍率です。</param>
public override void Scale(ObleTia.WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
{
    // Same pattern with zero angle; for example scaleX 2 and scaleY 1 about (0,0) become
    // Transform(point, 2, 1, 0, point).
    Transform(point, scaleX, scaleY, 0.0, point);
    return ;
}

/// <summary>
/// オブジェクトを複製します。
/// </summary>
/// <returns>複製された図形</returns>
public override unsafe ObleTia.WelnoRex.Shape Copy()
{
    EnsureObject();
    // Only document shapes can be copied; the native call returns the new record ID or -1 on
    // failure, and the result is whatever managed shape the document maps that ID to.
    if (shapeClassType != VallaTra.IShapeClassAdaptor.ShapeClassType.Document)
    {
        throw new System.NotSupportedException();
    }
    long copyRecordId;
    copyRecordId = Module1.apax(GetNativeDrawDocument(), this.recordId, 0L, 1);
    if (copyRecordId == (-1L))
    {
        throw new System.InvalidOperationException();
    }
    return doc.FindShapeByRecordId(copyRecordId);
}

/// <summary>
/// オブジェクトを削除する
/// </summary>
public override unsafe void Delete()
{
    EnsureObject();
    // Deletion removes the document record by recordId; a zero native result raises
    // InvalidOperationException, and other kinds are not supported.
    if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Document)
    {
        if (Module1.alov(GetNativeDrawDocument(), this.recordId, 1) == 0)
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
/// オブジェクトをクローンする。
/// </summary>
/// <returns>クローンされた図形</returns>
public override unsafe ObleTia.WelnoRex.Shape Clone()
{
    EnsureObject();
    Feature2dBase* feature;
    FeatureType featureType;
    feature = GetNativeFeature();
    featureType = Module1.alem(feature);
    // PartDrawingFeature and HatchFeature features cannot be cloned; any other feature is wrapped
    // by ShapeClass.CreateShape.
    if (featureType == FeatureType.PartDrawingFeature || featureType == FeatureType.HatchFeature)
    {
        throw new System.NotSupportedException();
    }
    return VallaTra.ShapeClass.CreateShape(feature);
}

/// <summary>
/// 作図図面から作成された図形。
/// </summary>
/// <param name="doc">作図対象となる図面オブジェクト。</param>
/// <param name="recordId">作図された図面の図形レコードID。</param>
public virtual void SetDocumentShape(VallaTra.DocumentClass doc, long recordId)
{
    // Binds this wrapper to a document record; GetNativeFeature then looks the feature up by
    // recordId on every call rather than storing a pointer.
    this.doc = doc;
    this.recordId = recordId;
    this.shapeClassType = VallaTra.IShapeClassAdaptor.ShapeClassType.Document;
    return ;
}

/// <summary>
/// 領域図形のサブ図形を表す図形。
/// </summary>
/// <param name="doc">作図対象となる図面オブジェクト。</param>
/// <param name="regionShape">領域図形のオブジェクト。</param>
/// <param name="index">領域図形内の図形番号。</param>
public virtual void SetRegionShape(VallaTra.DocumentClass doc, VallaTra.RegionShapeClass regionShape, long index)
{
    // recordId is reused as the index of the sub-shape inside regionShape's native region feature.
    this.shapeClassType = VallaTra.IShapeClassAdaptor.ShapeClassType.Region;
    this.doc = doc;
    this.regionShape = regionShape;
    this.recordId = index;
    return ;
}

/// <summary>
/// 部品図を表す図形
/// </summary>
/// <param name="doc">作図対象となる図面オブジェクト。</param>
/// <param name="master">部品図オブジェクト。</param>
/// <param name="pos">部品図に登録されている部品としての図形に対する番号。</param>
public virtual void SetMasterDrawComponentShape(VallaTra.DocumentClass doc, VallaTra.MasterDrawComponentClass master, long pos)
{
    // recordId is reused as the entry position inside the master component's native draw
    // component.
    this.shapeClassType = VallaTra.IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
    this.doc = doc;
    this.masterComponent = master;
    this.recordId = pos;
    return ;
}

/// <summary>
/// レイアウトの領域図形としての図形
/// </summary>
/// <param name="doc">作図対象となる図面オブジェクト。</param>
/// <param name="layout">レイアウト領域図形のレイアウトオブジェクト。</param>
public virtual void SetLayoutRegionShape(VallaTra.DocumentClass doc, VallaTra.LayoutClass layout)
{
    // No index is stored: the shape is the layout's own region feature, and recordId keeps
    // whatever value it had.
    this.shapeClassType = VallaTra.IShapeClassAdaptor.ShapeClassType.LayoutRegion;
    this.doc = doc;
    this.layout = layout;
    return ;
}

/// <summary>
/// ハッチングの外周領域を表す図形。
/// </summary>
/// <param name="doc">作図対象となる図面オブジェクト。</param>
/// <param name="hatchShape">ハッチングオブジェクト。</param>
public virtual void SetHatchOuterRegionShape(VallaTra.DocumentClass doc, VallaTra.HatchShapeClass hatchShape)
{
    // The outer boundary is reached through the hatch alone, so recordId is left unchanged.
    this.shapeClassType = VallaTra.IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
    this.doc = doc;
    this.hatchShape = hatchShape;
    return ;
}

/// <summary>
/// ハッチングの内周領域モードの内周線にあたる図形。
/// </summary>
/// <param name="doc">作図対象となる図面オブジェクト。</param>
/// <param name="hatchShape">ハッチングオブジェクト。</param>
/// <param name="index">内周線での番号。</param>
public virtual void SetHatchInnerRegionShape(VallaTra.DocumentClass doc, VallaTra.HatchShapeClass hatchShape, long index)
{
    // recordId is the inner boundary index; GetNativeFeature returns null once it falls outside
    // the hatch's current count.
    this.shapeClassType = VallaTra.IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
    this.doc = doc;
    this.hatchShape = hatchShape;
    this.recordId = index;
    return ;
}

/// <summary>
/// この図形が参照しているネイティブ図形フィーチャのポインタを得る。
/// </summary>
/// <returns>図形フィーチャのポインタ。</returns>
public virtual unsafe Feature2dBase* GetNativeFeature()
{
    DrawGroup2dFeature* subList;
    long subFeatureCount;
    // Resolves the pointer fresh from the owner chosen by shapeClassType; a null from any owner
    // lookup is passed on as null, which EnsureObject turns into ObjectDisposedException.
    var switchSubjectours = shapeClassType;
    if (switchSubjectours == VallaTra.IShapeClassAdaptor.ShapeClassType.Document) {
        Draw2dDocument* drawDoc;
        drawDoc = GetNativeDrawDocument();
        if (drawDoc == null)
        {
            return null;
        }
        return Module1.algg(drawDoc, this.recordId);
    }
    else if (switchSubjectours == VallaTra.IShapeClassAdaptor.ShapeClassType.Region) {
        Region2dFeature* regionFeature;
        regionFeature = GetNativeRegionFeature();
        if (regionFeature == null)
        {
            return null;
        }
        // recordId is narrowed to int for the native index call.
        return Module1.amhv(regionFeature, (int)recordId);
    }
    else if (switchSubjectours == VallaTra.IShapeClassAdaptor.ShapeClassType.MasterDrawComponent) {
        DrawComponent2dFeatureDefine* drawComponent;
        drawComponent = GetNativeDrawComponentDefine();
        if (drawComponent == null)
        {
            return null;
        }
        return Module1.apfr((DrawingFeatureBase*)drawComponent, this.recordId);
    }
    else if (switchSubjectours == VallaTra.IShapeClassAdaptor.ShapeClassType.LayoutRegion) {
        return (Feature2dBase*)GetNativeRegionFeature();
    }
    else if (switchSubjectours == VallaTra.IShapeClassAdaptor.ShapeClassType.HatchOuterRegion) {
        Hatch2dFeature* hatchFeature;
        hatchFeature = GetNativeHatchFeature();
        if (hatchFeature == null)
        {
            return null;
        }
        return (Feature2dBase*)Module1.amjs(hatchFeature);
    }
    else if (switchSubjectours == VallaTra.IShapeClassAdaptor.ShapeClassType.HatchInnerRegion) {
        Hatch2dFeature* hatchFeature;
        hatchFeature = GetNativeHatchFeature();
        if (hatchFeature == null)
        {
            return null;
        }
        // Bounds check on the inner index: with recordId 2 and Module1.amjt reporting 3, element 2
        // is fetched via Module1.amju; recordId 3 or -1 gives null.
        if (recordId >= 0L)
        {
            subFeatureCount = Module1.amjt(hatchFeature);
            if (recordId < subFeatureCount)
            {
                subList = (DrawGroup2dFeature*)Module1.amju(hatchFeature, (int)recordId);
                return (Feature2dBase*)subList;
            }
        }
        return null;
    }
    else if (switchSubjectours == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary) {
        // Temporary shapes use the stored pointer with no lookup.
        return this.temporaryFeature;
    }
    return null;
}

/// <summary>
/// この図形が参照しているネイティブ図形フィーチャのコピーを作る
/// </summary>
/// <returns>図形フィーチャのコピー。</returns>
public virtual unsafe Feature2dBase* CopyNativeFeature()
{
    // Forwards to the int overload with the fixed argument 3.
    return this.CopyNativeFeature(3);
}

/// <summary>
/// この図形が参照しているネイティブ領域図形フィーチャのポインタを得る。
/// </summary>
public virtual unsafe Region2dFeature* GetNativeRegionFeature()
{
    PartDrawingLayout* layoutFeature;
    var switchSubjectatc = shapeClassType;
    // Only Region and LayoutRegion kinds have a region feature; every other kind gets null.
    if (switchSubjectatc != VallaTra.IShapeClassAdaptor.ShapeClassType.Region && switchSubjectatc != VallaTra.IShapeClassAdaptor.ShapeClassType.LayoutRegion)
    {
        return null;
    }
    if (switchSubjectatc == VallaTra.IShapeClassAdaptor.ShapeClassType.Region)
    {
        return (Region2dFeature*)this.regionShape.GetNativeFeature();
    }
    else if (switchSubjectatc == VallaTra.IShapeClassAdaptor.ShapeClassType.LayoutRegion)
    {
        // A layout without a native layout gives null instead of calling Module1.apfq.
        layoutFeature = layout.GetNativeLayout();
        if (layoutFeature == null)
        {
            return null;
        }
        return Module1.apfq(layoutFeature);
    }
    return null;
}

/// <summary>
/// この図形が参照しているネイティブハッチフィーチャのポインタを得る。
/// </summary>
/// <returns>ハッチフィーチャのポインタ。</returns>
public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
{
    var switchSubjectatb = shapeClassType;
    // Both hatch boundary kinds share the owning hatch's native feature; other kinds get null.
    if (switchSubjectatb != VallaTra.IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && switchSubjectatb != VallaTra.IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
    {
        return null;
    }
    return (Hatch2dFeature*)this.hatchShape.GetNativeFeature();
}

/// <summary>
/// この図形が参照しているネイティブ部品図フィーチャのポインタを得る。
/// </summary>
public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
{
    if (shapeClassType != VallaTra.IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
    {
        return null;
    }
    return this.masterComponent.GetNativeDrawComponent();
}

/// <summary>
/// この図形が参照しているネイティブ図形フィーチャのポインタが有効なポインタか確認する
/// </summary>
public virtual unsafe void EnsureObject()
{
    // Three checks, each throwing ObjectDisposedException: a non-temporary shape whose document
    // gives no native draw document, a location that no longer resolves to a feature, and a
    // feature whose type maps through ShapeClass.GetShapeClassType to a Type other than this
    // object's exact runtime type.
    if (shapeClassType != VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
    {
        throw new System.ObjectDisposedException("");
    }
    Feature2dBase* feature;
    feature = GetNativeFeature();
    if (feature == null)
    {
        throw new System.ObjectDisposedException("");
    }
    if (VallaTra.ShapeClass.GetShapeClassType(Module1.alem(feature)) != this.GetType())
    {
        throw new System.ObjectDisposedException("");
    }
    return ;
}

public virtual VallaTra.IShapeClassAdaptor.ShapeClassType GetClassType()
{
    return this.shapeClassType;
}

/// <summary>
/// この図形に保持しているネイティブ図形フィーチャを書き換えます
/// </summary>
/// <param name="feature">書き換えるフィーチャのポインタ。</param>
public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
{
    // Forwards to the two-argument overload with the fixed argument 3, like CopyNativeFeature.
    this.UpdateNativeFeature(feature, 3);
    return ;
}

/// <summary>
/// 指定されたレイヤ番号がネイティブ図形フィーチャのレイヤとして正しいか検証する。
/// </summary>
/// <param name="layerId">新しく設定するレイヤのレコード番号。</param>
/// <returns>正しいレイヤならtrue。</returns>
[return: MarshalAs(UnmanagedType.U1)]
protected unsafe bool IsValidLayerID(int layerId)
{
    bool ret;
    LayerFeature* layer;
    FeatureType featureType;
    // The feature type decides whether layer 0 is allowed: part-drawing types accept 0, all others
    // need a real layer.
    featureType = Module1.alem(GetNativeFeature());
    ret = false;
    // Non-temporary shapes look the layer up in the native document's layer table; it must exist
    // and Module1.aoda must report 0 for it, except that part-drawing types also accept 0 with no
    // layer.
    if (shapeClassType != VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
    {
        var switchSubjectasyd = featureType;
        layer = Module1.aopg(Module1.alwi(GetNativeDrawDocument()), layerId);
        if (switchSubjectasyd == FeatureType.PartDrawingFeatureForWrite || switchSubjectasyd == FeatureType.PartDrawingFeature) {
            if (layerId == 0 || (layer != null && Module1.aoda(layer) == 0))
            {
                ret = true;
            }
        }
        else {
            if (layer != null && Module1.aoda(layer) == 0)
            {
                ret = true;
            }
        }
    }
    else
    {
        // Temporary shapes are checked by range only: part-drawing types accept 0 and above,
        // others 1 and above; so 0 passes for a part drawing but fails otherwise, and -1 always
        // fails.
        var switchSubjectasyh = featureType;
        if (switchSubjectasyh == FeatureType.PartDrawingFeatureForWrite || switchSubjectasyh == FeatureType.PartDrawingFeature) {
            if (layerId == 0 || layerId >= 1)
            {
                ret = true;
            }
        }
        else {
            if (layerId >= 1)
            {
                ret = true;
            }
        }
    }
    return ret;
}

/// <param name="disposing">破棄中にtrue。ファイナライザから呼ばれる場合はfalse。</param>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    // Native resources are released on both paths; the managed release runs only on explicit
    // disposal, not from a finalizer.
    if (disposing)
    {
        this.ReleaseManagedResources();
        this.ReleaseNativeResources();
    }
    else
    {
        this.ReleaseNativeResources();
    }
    return ;
}

public void Dispose()
{
    this.Dispose(true);
    // Tells the GC not to finalize this object, since the native release has already happened.
    System.GC.SuppressFinalize(this);
    return ;
}
}
}
