using System.Runtime.InteropServices;

namespace VallaTra
{
internal abstract class DimensionShape2 : VallaTra.ShapeBase4
{
public DimensionShape2()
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
        if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            return null;
        }
        VallaTra.Feature2dBase* feature;
        feature = GetNativeFeature();
        return doc.Colors.GetColorByNumber(VallaTra.Module1.alth(feature));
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
        if (shapeClassType == VallaTra.IShapeClassAdaptor.ShapeClassType.Temporary)
        {
            return null;
        }
        VallaTra.Feature2dBase* feature;
        feature = GetNativeFeature();
        return doc.Linetypes.GetLinetypeByNumber(VallaTra.Module1.altj(feature));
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
        VallaTra.Feature2dBase* feature;
        feature = GetNativeFeature();
        return doc.Linewidths.GetLinewidthByNumber(VallaTra.Module1.altk(feature));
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
        if (VallaTra.Module1.allt((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) != 1)
        {
            ret = true;
        }
        else
        {
            ret = false;
        }
        return ret;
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
        return VallaTra.Module1.alls((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        point = VallaTra.Module1.alla((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
        ObleTia.WelnoRex.Geometry.Point2d ret;
        ret = new ObleTia.WelnoRex.Geometry.Point2d(VallaTra.Module1.algb(point), VallaTra.Module1.alfz(point));
        return ret;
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
        point = VallaTra.Module1.alla((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
        ObleTia.WelnoRex.Geometry.Point2d ret;
        ret = new ObleTia.WelnoRex.Geometry.Point2d(VallaTra.Module1.algb(point), VallaTra.Module1.alfz(point));
        return ret;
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
        ret = VallaTra.Module1.aprt((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.apru((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.apyd((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        VallaTra.Dimension2dFeatureBase* feature;
        feature = (VallaTra.Dimension2dFeatureBase*)GetNativeFeature();
        return doc.Colors.GetColorByNumber(VallaTra.Module1.apyb(feature));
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
        if (VallaTra.Module1.apxz((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 0)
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
}

/// <summary>
/// テキストの文字の傾きです。
/// </summary>
public override unsafe double Slant
{
    get
    {
        EnsureObject();
        return VallaTra.Module1.apxx((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxv((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxt((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxx((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxq((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        ret = VallaTra.Module1.aprx((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.aprw((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.apry((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.aprz((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        return VallaTra.Module1.apxp((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxo((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxn((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxm((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxl((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        ret = VallaTra.Module1.apxk((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        return VallaTra.Module1.apxj((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxi((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxh((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        ret = VallaTra.Module1.apxg((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        return VallaTra.Module1.apxf((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        ret = VallaTra.Module1.apsb((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.apsa((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.apsc((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.apsd((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        ret = VallaTra.Module1.apse((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        return VallaTra.Module1.apxe((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxd((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apxc((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        ret = VallaTra.Module1.apxb((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        return VallaTra.Module1.apxa((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apwx((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apww((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apwv((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apwu((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apwt((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apws((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.apwr((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        ret = VallaTra.Module1.apwq((VallaTra.Dimension2dFeatureBase*)GetNativeFeature()) == 1;
        return ret;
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
        return VallaTra.Module1.apwp((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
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
        return VallaTra.Module1.alth(GetNativeFeature());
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
        return VallaTra.Module1.altj(GetNativeFeature());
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
        return VallaTra.Module1.altk(GetNativeFeature());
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
        return VallaTra.Module1.apyb((VallaTra.Dimension2dFeatureBase*)GetNativeFeature());
    }
}
}
}
