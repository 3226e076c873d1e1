using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 基本図形のインターフェースを提供します。
    /// </summary>
    public abstract class BasicShape : Shape
    {
        /// <summary>
        /// 線色を取得または設定します。
        /// </summary>
        public abstract ColorItem Color { get; set; }

        /// <summary>
        /// 線種を取得または設定します。
        /// </summary>
        public abstract LinetypeItem Linetype { get; set; }

        /// <summary>
        /// 線幅を取得または設定します。
        /// </summary>
        public abstract LinewidthItem Linewidth { get; set; }

        /// <summary>
        /// 線色番号を取得または設定します。
        /// </summary>
        public abstract int ColorNumber { get; set; }

        /// <summary>
        /// 線種番号を取得または設定します。
        /// </summary>
        public abstract int LinetypeNumber { get; set; }

        /// <summary>
        /// 線幅番号を取得または設定します。
        /// </summary>
        public abstract int LinewidthNumber { get; set; }

        /// <summary>
        /// 図形が描かれている範囲の開始パラメータ値を取得します。
        /// </summary>
        public abstract double StartParameter { get; }

        /// <summary>
        /// 図形が描かれている範囲の終了パラメータ値を取得します。
        /// </summary>
        public abstract double EndParameter { get; }

        /// <summary>
        /// 図形がパラメータの一定の長さ（周期）ごとに同じ形状である閉曲線（周期曲線）かどうかを取得します。
        /// </summary>
        public abstract bool IsPeriodic { get; }

        /// <summary>
        /// 図形がパラメータの一定の長さ（周期）ごとに同じ形状である閉曲線（周期曲線）の場合、パラメータの長さ（周期）を取得します。
        /// </summary>
        public abstract double Period { get; }

        /// <summary>
        /// 指定パラメータに対応する図形上の点を取得します。
        /// </summary>
        public abstract Point2d GetPointAtParameter(double param);

        /// <summary>
        /// 指定点に最も近い図形上の点のパラメータ値を取得します。
        /// </summary>
        public abstract double GetParameterAtPoint(Point2d point);

        /// <summary>
        /// 指定点に最も近い図形上の点を取得します。
        /// </summary>
        public abstract PointOnShape GetClosestPoint(Point2d point);

        /// <summary>
        /// 指定点が図形上の点であるかどうかを調べます。
        /// </summary>
        public abstract bool IsPointOnShape(Point2d point);

        /// <summary>
        /// 指定パラメータが図形の描かれた範囲内にあるかどうかを取得します。
        /// </summary>
        public abstract bool IsValidParameter(double param);

        /// <summary>
        /// 指定した2つのパラメータ点間の長さを取得します。
        /// </summary>
        public abstract double GetLength(double startParam, double endParam);

        /// <summary>
        /// 指定したパラメータ点から指定した長さのところにある図形上の点を取得します。
        /// </summary>
        public abstract PointOnShape GetPointAtLength(double param, double length);

        /// <summary>
        /// 指定点が図形のどちらの側にあるかを調べます。
        /// </summary>
        public abstract PointSide GetPointSide(Point2d point);

        /// <summary>
        /// 元の図形からオフセットした図形を取得します。
        /// </summary>
        public abstract BasicShape GetOffsetShape(double offset);

        /// <summary>
        /// 指定図形と交点を取得します。
        /// </summary>
        public abstract IntersectionPoint[] GetIntersectionPoint(BasicShape shape);
    }
}
