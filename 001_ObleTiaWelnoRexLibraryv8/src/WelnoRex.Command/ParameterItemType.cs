namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// パラメータ項目の種類を指定します。
    /// </summary>
    public enum ParameterItemType
    {
        /// <summary>
        /// 不明
        /// </summary>
        Unknown,

        /// <summary>
        /// 点
        /// </summary>
        Point,

        /// <summary>
        /// 点列
        /// </summary>
        PointList,

        /// <summary>
        /// 長さ
        /// </summary>
        Length,

        /// <summary>
        /// 角度
        /// </summary>
        Angle,

        /// <summary>
        /// 実数
        /// </summary>
        Double,

        /// <summary>
        /// 整数
        /// </summary>
        Integer,

        /// <summary>
        /// 尺度
        /// </summary>
        Scale,

        /// <summary>
        /// 文字列
        /// </summary>
        Text,

        /// <summary>
        /// リスト
        /// </summary>
        List,

        /// <summary>
        /// 図形
        /// </summary>
        Shape,

        /// <summary>
        /// 図形グループ
        /// </summary>
        ShapeGroup,

        /// <summary>
        /// 複数種類
        /// </summary>
        Multiple
    }
}
