namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// 幾何計算のインターフェースを提供します。
    /// </summary>
    public abstract class Geometry
    {
        /// <summary>
        /// 2次元点を生成します。
        /// </summary>
        public abstract Point2d CreatePoint(double x, double y);

        /// <summary>
        /// 2点間の距離を計算します。
        /// </summary>
        public abstract double GetDistance(Point2d point1, Point2d point2);
    }
}
