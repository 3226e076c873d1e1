namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// 図形上の点のインターフェースを提供します。
    /// </summary>
    public abstract class PointOnShape
    {
        /// <summary>
        /// 2次元点を取得します。
        /// </summary>
        public abstract Point2d Point { get; }

        /// <summary>
        /// パラメータ値を取得します。
        /// </summary>
        public abstract double Parameter { get; }

        /// <summary>
        /// 図形を取得します。
        /// </summary>
        public abstract BasicShape Shape { get; }
    }
}
