/*
 * Adds the style, text and tolerance properties of a diameter dimension on top of the shape
 * adaptor it derives from. Each non-string getter calls EnsureObject, takes the native feature
 * from GetNativeFeature and reads one value through a Module1 function, mostly after casting to
 * Dimension2dFeatureBase. Color, linetype and linewidth numbers are turned into items through the
 * document's tables. Every setter, and every string getter, goes through SetDimensionValue or
 * GetDimensionValue with a key string, so the key text, not the property name, decides which value
 * is touched.
 */
using System.Runtime.InteropServices;

namespace VallaTra
{
internal abstract class StyledDiameterDimensionShapeBase : VallaTra.DiameterDimensionShapeBase
{
public StyledDiameterDimensionShapeBase()
{
    return ;
}

/// <summary>
/// オブジェクトの色です。
/// </summary>
public override unsafe ObleTia.WelnoRex.ColorItem Color
{
    get
    {
        EnsureObject();
        // Temporary shapes get null here, while ColorNumber still returns the raw number for them.
        if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            return null;
        }
        Feature2dBase* feature;
        feature = GetNativeFeature();
        // The color number from Module1.alth is turned into an item through doc.Colors.
        return doc.Colors.GetColorByNumber(Module1.alth(feature));
    }
    set
    {
        // Uses the same key as the ColorNumber setter but passes the ColorItem object instead of
        // an int.
        SetDimensionValue("ColorNumber", value);
    }
}

/// <summary>
/// オブジェクトの線種です。
/// </summary>
public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
{
    get
    {
        EnsureObject();
        // Same rule as Color: temporary shapes get null rather than a looked-up item.
        if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            return null;
        }
        Feature2dBase* feature;
        feature = GetNativeFeature();
        // The linetype number from Module1.altj is resolved through doc.Linetypes.
        return doc.Linetypes.GetLinetypeByNumber(Module1.altj(feature));
    }
    set
    {
        // Shares the LinetypeNumber key, passing the item object rather than a number.
        SetDimensionValue("LinetypeNumber", value);
    }
}

/// <summary>
/// オブジェクトの線幅です。
/// </summary>
public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
{
    get
    {
        EnsureObject();
        if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            return null;
        }
        Feature2dBase* feature;
        feature = GetNativeFeature();
        // The linewidth number from Module1.altk is resolved through doc.Linewidths.
        return doc.Linewidths.GetLinewidthByNumber(Module1.altk(feature));
    }
    set
    {
        // Shares the LinewidthNumber key with the int setter below.
        SetDimensionValue("LinewidthNumber", value);
    }
}

/// <summary>
/// 寸法線の寸法値を自動算出するかどうか。
/// </summary>
public override unsafe bool AutoDimensionText
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Unlike the other flags, this one is true for every native value except 1: 1 gives false,
        // while 0 or 2 give true.
        if (Module1.allt((Dimension2dFeatureBase*)GetNativeFeature()) != 1)
        {
            ret = true;
        }
        else
        {
            ret = false;
        }
        return ret;
    }
    set
    {
        SetDimensionValue("AutoDimensionText", value);
    }
}

/// <summary>
/// 寸法値文字列の描画位置の自由度を取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.DimensionTextPositionFreeMode DimensionTextPositionFreeMode
{
    get
    {
        EnsureObject();
        // The native value is returned as DimensionTextPositionFreeMode with no mapping or range
        // check.
        return Module1.alls((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("DimensionTextPositionFreeMode", value);
    }
}

/// <summary>
/// 寸法値文字列の描画位置
/// </summary>
public override unsafe ObleTia.WelnoRex.Geometry.Point2d DimensionTextPoint
{
    get
    {
        EnsureObject();
        NativePoint2d* point;
        // The two coordinates from Module1.algb and Module1.alfz are copied into a new Point2d, so
        // changing the returned value does not change the feature.
        point = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
        ObleTia.WelnoRex.Geometry.Point2d ret;
        ret = new ObleTia.WelnoRex.Geometry.Point2d(Module1.algb(point), Module1.alfz(point));
        return ret;
    }
    set
    {
        // The setter calls no EnsureObject itself before handing the key and value to
        // SetDimensionValue.
        SetDimensionValue("DimensionTextPoint", value);
    }
}

/// <summary>
/// DimensionTextPointのタイプミス予防のため。
/// DimensionTextPointの方を推薦する。
/// </summary>
public override unsafe ObleTia.WelnoRex.Geometry.Point2d DimentionTextPoint
{
    get
    {
        EnsureObject();
        NativePoint2d* point;
        // Reads the same native point as DimensionTextPoint, so both spellings always agree.
        point = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
        ObleTia.WelnoRex.Geometry.Point2d ret;
        ret = new ObleTia.WelnoRex.Geometry.Point2d(Module1.algb(point), Module1.alfz(point));
        return ret;
    }
    set
    {
        // Writes under the DimensionTextPoint key, so both spellings change the same value.
        SetDimensionValue("DimensionTextPoint", value);
    }
}

/// <summary>
/// 延長線を寸法線から延長するか。
/// </summary>
public override unsafe bool ExtendDimensionLine
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // True only when the native value is exactly 1; any other value, such as 2, reads as
        // false.
        ret = Module1.aprt((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ExtendDimensionLine", value);
    }
}

/// <summary>
/// 寸法線を常に寸法値の記入位置に関わらず、寸法補助線の内側に描画するかどうかを取得する
/// </summary>
public override unsafe bool AlwaysDimensionLineInside
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Same exactly-1 rule as ExtendDimensionLine, via Module1.apru.
        ret = Module1.apru((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("AlwaysDimensionLineInside", value);
    }
}

/// <summary>
/// 文字色の指定をするかどうか。
/// </summary>
public override unsafe bool UseTextColor
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Same exactly-1 rule, via Module1.apyd; TextColor is read independently of this flag.
        ret = Module1.apyd((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("UseTextColor", value);
    }
}

/// <summary>
/// テキストの色を表すcolorを取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.ColorItem TextColor
{
    get
    {
        EnsureObject();
        Dimension2dFeatureBase* feature;
        // The text color number from Module1.apyb goes through doc.Colors for every kind,
        // Temporary included.
        feature = (Dimension2dFeatureBase*)GetNativeFeature();
        return doc.Colors.GetColorByNumber(Module1.apyb(feature));
    }
    set
    {
        // Shares the TextColorNumber key with the int setter further down.
        SetDimensionValue("TextColorNumber", value);
    }
}

/// <summary>
/// テキストのボールド体を使用するかどうか。
/// </summary>
public override unsafe bool Bold
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        int result;
        // Any nonzero native value counts as true here, so 2 reads as true, whereas the exactly-1
        // flags would read it as false.
        if (Module1.apxz((Dimension2dFeatureBase*)GetNativeFeature()) == 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        bool ret;
        ret = result != 0;
        return ret;
    }
    set
    {
        SetDimensionValue("Bold", value);
    }
}

/// <summary>
/// テキストの文字の傾きです。
/// </summary>
public override unsafe double Slant
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxx, with no unit conversion in this getter.
        return Module1.apxx((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("Slant", value);
    }
}

/// <summary>
/// テキストの文字高さです。
/// </summary>
public override unsafe double FontHeight
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxv.
        return Module1.apxv((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("FontHeight", value);
    }
}

/// <summary>
/// テキストの文字の幅比です。
/// </summary>
public override unsafe double WidthScale
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxt.
        return Module1.apxt((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("WidthScale", value);
    }
}

/// <summary>
/// テキストの行間隔です。
/// </summary>
public override unsafe double Spacing
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxr.
        return Module1.apxr((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("Spacing", value);
    }
}

/// <summary>
/// 寸法値文字列の表記精度を取得する
/// </summary>
public override unsafe int Precision
{
    get
    {
        EnsureObject();
        // The integer from Module1.apxq is returned as is; no clamping happens in this getter.
        return Module1.apxq((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("Precision", value);
    }
}

/// <summary>
/// 寸法値が0の時に寸法値文字列を記入するかどうかを取得する。
/// </summary>
public override unsafe bool ShowZero
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.aprx.
        ret = Module1.aprx((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowZero", value);
    }
}

/// <summary>
/// 寸法値が正の時に寸法値文字列を記入するかどうかを取得する。
/// </summary>
public override unsafe bool ShowAboveZero
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.aprw.
        ret = Module1.aprw((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowAboveZero", value);
    }
}

/// <summary>
/// 寸法値が1単位の時に、整数の指定に限り「1.0」ではなく「1」と記入するかどうかを取得する
/// </summary>
public override unsafe bool ShowUnitZero1
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.apry; paired with ShowUnitZero2, which has its own key and
        // reader.
        ret = Module1.apry((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowUnitZero1", value);
    }
}

/// <summary>
/// 寸法値が1単位の時に、小数の指定どおり「1.0」と記入するかどうかを取得する
/// </summary>
public override unsafe bool ShowUnitZero2
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.aprz.
        ret = Module1.aprz((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowUnitZero2", value);
    }
}

/// <summary>
/// 寸法値文字列が寸法補助線の外側にある場合の垂直方向の配置を取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.DimensionTextVerticalPosition DimensionTextVerticalPosition
{
    get
    {
        EnsureObject();
        // The native value is cast straight to the enum; no mapping is applied.
        return Module1.apxp((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("DimensionTextVerticalPosition", value);
    }
}

/// <summary>
/// 寸法値文字列が寸法補助線の外側にある場合の水平方向の配置を取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.DimensionTextHorizontalPosition DimensionTextHorizontalPosition
{
    get
    {
        EnsureObject();
        // The native value is cast straight to the enum, as for the vertical position.
        return Module1.apxo((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("DimensionTextHorizontalPosition", value);
    }
}

/// <summary>
/// 寸法値文字列と寸法線との距離を取得する
/// </summary>
public override unsafe double DimensionTextDistance
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxn.
        return Module1.apxn((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("DimensionTextDistance", value);
    }
}

/// <summary>
/// 寸法値文字列の配置角度の取得方法を取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.DimensionTextPositionAngleType DimensionTextAngleType
{
    get
    {
        EnsureObject();
        // The native value is returned directly as DimensionTextPositionAngleType.
        return Module1.apxm((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("DimensionTextAngleType", value);
    }
}

/// <summary>
/// 寸法値文字列の配置角度を取得する
/// </summary>
public override unsafe double DimensionTextAngle
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxl; written under its own key, separate from
        // DimensionTextAngleType.
        return Module1.apxl((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("DimensionTextAngle", value);
    }
}

/// <summary>
/// 寸法値文字列の配置角度の矩形が水平に配置できない時に、文字の横幅を考慮するかどうかを取得する
/// </summary>
public override unsafe bool DimensionTextFullWidth
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.apxk.
        ret = Module1.apxk((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("DimensionTextFullWidth", value);
    }
}

/// <summary>
/// 寸法値文字列に対する公差表示の形式を取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.DimensionToleranceType ToleranceType
{
    get
    {
        EnsureObject();
        // The native value is returned directly as DimensionToleranceType.
        return Module1.apxj((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("ToleranceType", value);
    }
}

/// <summary>
/// 寸法公差の最大値を取得する
/// </summary>
public override unsafe double Tolerance1
{
    get
    {
        EnsureObject();
        // Paired with Tolerance2; each is read by its own Module1 function and written under its
        // own key.
        return Module1.apxi((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("Tolerance1", value);
    }
}

/// <summary>
/// 寸法公差の最小値を取得する
/// </summary>
public override unsafe double Tolerance2
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxh.
        return Module1.apxh((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("Tolerance2", value);
    }
}

/// <summary>
/// 寸法公差の差で寸法値文字列を表示するかどうかを取得する
/// </summary>
public override unsafe bool ShowDimensionTextToleranceLimits
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.apxg.
        ret = Module1.apxg((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowDimensionTextToleranceLimits", value);
    }
}

/// <summary>
/// 寸法公差値の表記精度を取得する
/// </summary>
public override unsafe int TolerancePrecision
{
    get
    {
        EnsureObject();
        // The integer from Module1.apxf is returned as is, independently of Precision.
        return Module1.apxf((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("TolerancePrecision", value);
    }
}

/// <summary>
/// 寸法公差値が0の時に寸法公差値文字列を記入するかどうかを取得する
/// </summary>
public override unsafe bool ShowToleranceZero
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // The tolerance display flags from here on each follow the exactly-1 rule with their own
        // Module1 reader.
        ret = Module1.apsb((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowToleranceZero", value);
    }
}

/// <summary>
/// 寸法公差値が正の時に寸法公差値文字列を記入するかどうかを取得する。
/// </summary>
public override unsafe bool ShowToleranceAboveZero
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        ret = Module1.apsa((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowToleranceAboveZero", value);
    }
}

/// <summary>
/// 寸法公差値が1単位の時に、整数の指定に限り「1.0」ではなく「1」と記入するかどうかを取得する
/// </summary>
public override unsafe bool ShowToleranceUnitZero1
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.apsc; paired with ShowToleranceUnitZero2.
        ret = Module1.apsc((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowToleranceUnitZero1", value);
    }
}

/// <summary>
/// 寸法公差値が1単位の時に、小数の指定どおり「1.0」と記入するかどうかを取得する
/// </summary>
public override unsafe bool ShowToleranceUnitZero2
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        ret = Module1.apsd((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowToleranceUnitZero2", value);
    }
}

/// <summary>
/// 寸法公差値の値自体が0の時に、符号-を記載するかどうかを取得する
/// </summary>
public override unsafe bool ShowToleranceMinusZeroMark
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.apse.
        ret = Module1.apse((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ShowToleranceMinusZeroMark", value);
    }
}

/// <summary>
/// 寸法値文字列の文字サイズに対して、寸法公差表記の文字サイズ比を取得する。
/// </summary>
public override unsafe double ToleranceTextSizeRatio
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apxe.
        return Module1.apxe((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("ToleranceTextSizeRatio", value);
    }
}

/// <summary>
/// 寸法公差値の垂直方向の配置を取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
{
    get
    {
        EnsureObject();
        // The native value is cast straight to TextVerticalArrangeType.
        return Module1.apxd((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("ToleranceVerticalArrangeType", value);
    }
}

/// <summary>
/// 寸法公差値の水平方向の配置を取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType ToleranceHorizontalArrangeType
{
    get
    {
        EnsureObject();
        // The native value is cast straight to TextHorizontalArrangeType.
        return Module1.apxc((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("ToleranceHorizontalArrangeType", value);
    }
}

/// <summary>
/// 公差値の括弧を表示するかどうかを取得する。
/// </summary>
public override unsafe bool ToleranceAddParenthesis
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.apxb.
        ret = Module1.apxb((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("ToleranceAddParenthesis", value);
    }
}

/// <summary>
/// 寸法値と共に記入するテキストの類型を取得する。
/// </summary>
public override unsafe ObleTia.WelnoRex.DimensionTextStepType InsideTextType
{
    get
    {
        EnsureObject();
        // The native value is returned directly as DimensionTextStepType, the same enum
        // PostTextType uses.
        return Module1.apxa((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("InsideTextType", value);
    }
}

/// <summary>
/// 寸法値文字列の文字サイズに対する「寸法値と共に記入するテキスト」のテキストサイズ比を取得する。
/// </summary>
public override unsafe double InsideTextSizeRatio
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apwx.
        return Module1.apwx((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("InsideTextSizeRatio", value);
    }
}

/// <summary>
/// 「寸法値と共に記入するテキスト」の垂直方向の配置を取得する。
/// </summary>
public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
{
    get
    {
        EnsureObject();
        // Same enum as the tolerance arrangement, read through Module1.apww.
        return Module1.apww((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("InsideTextVerticalArrangeType", value);
    }
}

/// <summary>
/// 「寸法値と共に記入するテキスト」の水平方向の配置を取得する。
/// </summary>
public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType InsideTextHorizontalArrangeType
{
    get
    {
        EnsureObject();
        return Module1.apwv((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("InsideTextHorizontalArrangeType", value);
    }
}

/// <summary>
/// 寸法値文字列の後ろに付加する「後ろのテキスト」のタイプを取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.DimensionTextStepType PostTextType
{
    get
    {
        EnsureObject();
        // Returned directly as DimensionTextStepType via Module1.apwu.
        return Module1.apwu((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("PostTextType", value);
    }
}

/// <summary>
/// 寸法値文字列の文字サイズに対する「後ろのテキスト」のテキストサイズ比を取得する。
/// </summary>
public override unsafe double PostTextSizeRatio
{
    get
    {
        EnsureObject();
        // Returned unchanged from Module1.apwt.
        return Module1.apwt((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("PostTextSizeRatio", value);
    }
}

/// <summary>
/// 寸法値文字列が寸法補助線の外側にある場合の「後ろのテキスト」の垂直方向の配置を取得する。
/// </summary>
public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
{
    get
    {
        EnsureObject();
        // Read through Module1.apws and cast to TextVerticalArrangeType.
        return Module1.apws((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("PostTextVerticalArrangeType", value);
    }
}

/// <summary>
/// 寸法値文字列が寸法補助線の外側にある場合の「後ろのテキスト」の水平方向の配置を取得する。
/// </summary>
public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType PostTextHorizontalArrangeType
{
    get
    {
        EnsureObject();
        // Read through Module1.apwr and cast to TextHorizontalArrangeType.
        return Module1.apwr((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("PostTextHorizontalArrangeType", value);
    }
}

/// <summary>
/// 矢印線の線分始点位置を寸法補助線の内側の位置に自動で決定するかどうか
/// </summary>
public override unsafe bool AutoArrowPosition
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        EnsureObject();
        bool ret;
        // Exactly-1 rule, via Module1.apwq.
        ret = Module1.apwq((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
    }
    set
    {
        SetDimensionValue("AutoArrowPosition", value);
    }
}

/// <summary>
/// 矢印線の線分始点位置が寸法補助線の内側に配置できない場合の動作モードを取得する
/// </summary>
public override unsafe ObleTia.WelnoRex.NotSettledArrowPositionMode NotSettledArrowPositionMode
{
    get
    {
        EnsureObject();
        // The native value is returned directly as NotSettledArrowPositionMode.
        return Module1.apwp((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("NotSettledArrowPositionMode", value);
    }
}

/// <summary>
/// オブジェクトの色です。
/// </summary>
public override unsafe int ColorNumber
{
    get
    {
        EnsureObject();
        // The raw number is read for every kind, Temporary included, whereas Color returns null
        // for temporary shapes.
        return Module1.alth(GetNativeFeature());
    }
    set
    {
        SetDimensionValue("ColorNumber", value);
    }
}

/// <summary>
/// オブジェクトの線種です。
/// </summary>
public override unsafe int LinetypeNumber
{
    get
    {
        EnsureObject();
        // Raw linetype number, also read for temporary shapes.
        return Module1.altj(GetNativeFeature());
    }
    set
    {
        SetDimensionValue("LinetypeNumber", value);
    }
}

/// <summary>
/// オブジェクトの線幅です。
/// </summary>
public override unsafe int LinewidthNumber
{
    get
    {
        EnsureObject();
        // Raw linewidth number, also read for temporary shapes.
        return Module1.altk(GetNativeFeature());
    }
    set
    {
        SetDimensionValue("LinewidthNumber", value);
    }
}

/// <summary>
/// 寸法値文字列の色のcolorNumber。
/// </summary>
public override unsafe int TextColorNumber
{
    get
    {
        EnsureObject();
        // Same native reader as TextColor, without the lookup through doc.Colors.
        return Module1.apyb((Dimension2dFeatureBase*)GetNativeFeature());
    }
    set
    {
        SetDimensionValue("TextColorNumber", value);
    }
}
/// <summary>
/// String properties have no native reader here; both directions go through GetDimensionValue and
/// SetDimensionValue with the same key.
/// </summary>
public override string DimensionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

/// <summary>
/// Alternate spelling backed by the DimensionText key, so it reads and writes the same text.
/// </summary>
public override string DimentionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

/// <summary>
/// The font name is read and written under the FontName key.
/// </summary>
public override string FontName { get { return GetDimensionValue<string>("FontName"); } set { SetDimensionValue("FontName", value); } }

public override string PreText { get { return GetDimensionValue<string>("PreText"); } set { SetDimensionValue("PreText", value); } }

public override string InsideText1 { get { return GetDimensionValue<string>("InsideText1"); } set { SetDimensionValue("InsideText1", value); } }

/// <summary>
/// The property name lacks a letter, but the key is InsideText2, so it pairs with InsideText1.
/// </summary>
public override string InsideTex2 { get { return GetDimensionValue<string>("InsideText2"); } set { SetDimensionValue("InsideText2", value); } }

/// <summary>
/// Keys match the property names exactly for PostText1 and PostText2.
/// </summary>
public override string PostText1 { get { return GetDimensionValue<string>("PostText1"); } set { SetDimensionValue("PostText1", value); } }

public override string PostText2 { get { return GetDimensionValue<string>("PostText2"); } set { SetDimensionValue("PostText2", value); } }
}
}
