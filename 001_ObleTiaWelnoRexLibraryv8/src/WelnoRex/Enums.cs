using System;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 文字列の配置を指定します。
    /// </summary>
    public enum Alignment
    {
    }

    /// <summary>
    /// 角度の単位の表記形式を指定します。
    /// </summary>
    public enum AngleUnitFormatType
    {
        /// <summary>
        /// 象限角
        /// </summary>
        Quadrant
    }

    /// <summary>
    /// 角度スナップのモードを指定します。
    /// </summary>
    public enum AngularSnapMode
    {
    }

    /// <summary>
    /// 円弧寸法の補助線を放射状にするかどうかのモードを指定します。
    /// </summary>
    public enum ArcDimensionProjectionLineRadialMode
    {
    }

    /// <summary>
    /// 円弧記号の位置を指定します。
    /// </summary>
    public enum ArcSymbolPositionType
    {
    }

    /// <summary>
    /// 矢印の種類を指定します。
    /// </summary>
    public enum ArrowType
    {
    }

    /// <summary>
    /// バルーンの種類を指定します。
    /// </summary>
    public enum BalloonType
    {
    }

    /// <summary>
    /// 寸法の矢印の位置を指定します。
    /// </summary>
    public enum DimensionArrowPosition
    {
    }

    /// <summary>
    /// 寸法の分割文字の種類を指定します。
    /// </summary>
    public enum DimensionSeparateTextType
    {
    }

    /// <summary>
    /// 寸法値の水平方向の位置を指定します。
    /// </summary>
    public enum DimensionTextHorizontalPosition
    {
    }

    /// <summary>
    /// 寸法値の角度の種類を指定します。
    /// </summary>
    public enum DimensionTextPositionAngleType
    {
    }

    /// <summary>
    /// 寸法値の自由配置のモードを指定します。
    /// </summary>
    public enum DimensionTextPositionFreeMode
    {
    }

    /// <summary>
    /// 寸法値の段差の種類を指定します。
    /// </summary>
    public enum DimensionTextStepType
    {
    }

    /// <summary>
    /// 寸法値の垂直方向の位置を指定します。
    /// </summary>
    public enum DimensionTextVerticalPosition
    {
    }

    /// <summary>
    /// 寸法公差の種類を指定します。
    /// </summary>
    public enum DimensionToleranceType
    {
    }

    /// <summary>
    /// 図面の変換モードを指定します。
    /// </summary>
    public enum DrawingConvertMode
    {
    }

    /// <summary>
    /// DXFファイルのバージョンを指定します。
    /// </summary>
    public enum DxfFileVersion
    {
    }

    /// <summary>
    /// ファイル形式を指定します。
    /// </summary>
    public enum FileFormat
    {
    }

    /// <summary>
    /// グリッドスナップのモードを指定します。
    /// </summary>
    public enum GridSnapMode
    {
    }

    /// <summary>
    /// グリッドの種類を指定します。
    /// </summary>
    public enum GridType
    {
    }

    /// <summary>
    /// ハッチングのパターンの種類を指定します。
    /// </summary>
    public enum HatchPatternType
    {
    }

    /// <summary>
    /// ハッチングの種類を指定します。
    /// </summary>
    public enum HatchType
    {
    }

    /// <summary>
    /// イメージファイルの形式を指定します。
    /// </summary>
    public enum ImageFileFormat
    {
        /// <summary>
        /// BMP形式
        /// </summary>
        Bmp,
        /// <summary>
        /// GIF形式
        /// </summary>
        Gif,
        /// <summary>
        /// JPEG形式
        /// </summary>
        Jpeg,
        /// <summary>
        /// PNG形式
        /// </summary>
        Png
    }

    /// <summary>
    /// レイアウトの原点のモードを指定します。
    /// </summary>
    public enum LayoutOriginMode
    {
    }

    /// <summary>
    /// 引出線の文字の角度の種類を指定します。
    /// </summary>
    public enum LeadTextAngleType
    {
    }

    /// <summary>
    /// 引出線の文字の垂直方向の位置を指定します。
    /// </summary>
    public enum LeadTextVerticalPosition
    {
    }

    /// <summary>
    /// 長さの単位の表記形式を指定します。
    /// </summary>
    public enum LengthUnitFormatType
    {
    }

    /// <summary>
    /// 線の端点の形状を指定します。
    /// </summary>
    public enum LineCapMode
    {
    }

    /// <summary>
    /// 線の表示モードを指定します。
    /// </summary>
    public enum LineDisplayMode
    {
    }

    /// <summary>
    /// 線の結合部の形状を指定します。
    /// </summary>
    public enum LineJoinMode
    {
    }

    /// <summary>
    /// 線種のスケーリングモードを指定します。
    /// </summary>
    public enum LinetypeScalingMode
    {
    }

    /// <summary>
    /// 矢印が収まらないときの矢印の位置のモードを指定します。
    /// </summary>
    public enum NotSettledArrowPositionMode
    {
    }

    /// <summary>
    /// 微移動のモードを指定します。
    /// </summary>
    public enum NudgeMode
    {
    }

    /// <summary>
    /// 印刷のオフセットのモードを指定します。
    /// </summary>
    public enum OffsetMode
    {
    }

    /// <summary>
    /// 用紙の種類を指定します。
    /// </summary>
    public enum PaperType
    {
        /// <summary>
        /// A0
        /// </summary>
        A0,
        /// <summary>
        /// A1
        /// </summary>
        A1,
        /// <summary>
        /// A2
        /// </summary>
        A2,
        /// <summary>
        /// A3
        /// </summary>
        A3,
        /// <summary>
        /// A4
        /// </summary>
        A4,
        /// <summary>
        /// ユーザー定義
        /// </summary>
        Custom
    }

    /// <summary>
    /// PDFへの図面の変換モードを指定します。
    /// </summary>
    public enum PdfDrawingConvertMode
    {
    }

    /// <summary>
    /// PDFの権限を指定します。
    /// </summary>
    [Flags]
    public enum PdfPermissionFlags
    {
    }

    /// <summary>
    /// 点マーカーの種類を指定します。
    /// </summary>
    public enum PointMarkerType
    {
    }

    /// <summary>
    /// 点パラメータの座標系を指定します。
    /// </summary>
    public enum PointParameterCoordinates
    {
    }

    /// <summary>
    /// 図形に対する点の位置を示します。
    /// </summary>
    public enum PointSide
    {
    }

    /// <summary>
    /// 印刷範囲を指定します。
    /// </summary>
    public enum PrintRange
    {
    }

    /// <summary>
    /// 印刷の尺度のモードを指定します。
    /// </summary>
    public enum PrintScaleMode
    {
    }

    /// <summary>
    /// 寸法補助線のモードを指定します。
    /// </summary>
    public enum ProjectionLineMode
    {
    }

    /// <summary>
    /// 選択の組み合わせ方を指定します。
    /// </summary>
    public enum SelectionCombineMode
    {
        /// <summary>
        /// 置き換え
        /// </summary>
        Replace,
        /// <summary>
        /// 共通部分
        /// </summary>
        Intersect,
        /// <summary>
        /// 追加
        /// </summary>
        Union,
        /// <summary>
        /// 反転
        /// </summary>
        Xor,
        /// <summary>
        /// 除外
        /// </summary>
        Exclude
    }

    /// <summary>
    /// 選択の種類を指定します。
    /// </summary>
    [Flags]
    public enum SelectionTypes
    {
    }

    /// <summary>
    /// 図形スナップの種類を指定します。
    /// </summary>
    [Flags]
    public enum ShapeSnapTypes
    {
    }

    /// <summary>
    /// 図形の状態を示します。
    /// </summary>
    public enum ShapeState
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal,
        /// <summary>
        /// 選択
        /// </summary>
        Selected,
        /// <summary>
        /// 非アクティブ
        /// </summary>
        Inactive,
        /// <summary>
        /// 表示のみ
        /// </summary>
        View,
        /// <summary>
        /// 一時図形
        /// </summary>
        Temporary,
        /// <summary>
        /// 削除済み
        /// </summary>
        Deleted
    }

    /// <summary>
    /// 図形の種類のフィルタを指定します。
    /// </summary>
    [Flags]
    public enum ShapeTypeFilters
    {
        /// <summary>
        /// すべての図形
        /// </summary>
        All = 268365183
    }

    /// <summary>
    /// SXFファイルのバージョンを指定します。
    /// </summary>
    public enum SxfFileVersion
    {
    }

    /// <summary>
    /// 文字の高さの調整モードを指定します。
    /// </summary>
    public enum TextHeightAdjustMode
    {
        /// <summary>
        /// 参照
        /// </summary>
        Reference,
        /// <summary>
        /// 拡大
        /// </summary>
        Magnified,
        /// <summary>
        /// 制限
        /// </summary>
        Constrained
    }

    /// <summary>
    /// 文字の水平方向の配置の種類を指定します。
    /// </summary>
    public enum TextHorizontalArrangeType
    {
    }

    /// <summary>
    /// 文字の垂直方向の配置の種類を指定します。
    /// </summary>
    public enum TextVerticalArrangeType
    {
    }

    /// <summary>
    /// アプリケーションの外観のスタイルを指定します。
    /// </summary>
    public enum VisualStyle
    {
    }

    /// <summary>
    /// 窓選択のモードを指定します。
    /// </summary>
    public enum WindowSelectionMode
    {
    }
}
