namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// 交点情報のインターフェースを提供します。
    /// </summary>
    public abstract class IntersectionPoint
    {
        /// <summary>
        /// 1つ目の図形上の交点を取得します。
        /// </summary>
        public abstract PointOnShape PointOnShape1 { get; }

        /// <summary>
        /// 2つ目の図形上の交点を取得します。
        /// </summary>
        public abstract PointOnShape PointOnShape2 { get; }
    }
}
