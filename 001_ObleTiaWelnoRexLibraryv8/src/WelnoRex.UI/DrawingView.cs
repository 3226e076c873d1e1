using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 図面の作図エリアのインターフェースを提供します。
    /// </summary>
    public abstract class DrawingView : TabView
    {
        /// <summary>
        /// 図面を取得します。
        /// </summary>
        public abstract Drawing Drawing { get; }

        /// <summary>
        /// ズーム倍率を取得または設定します。
        /// </summary>
        public abstract double ZoomScale { get; set; }

        /// <summary>
        /// ビューの左下座標値（ワールド座標値単位）を取得します。
        /// </summary>
        public abstract Point2d ViewBottomLeftPoint { get; }

        /// <summary>
        /// ビューの右上座標値（ワールド座標値単位）を取得します。
        /// </summary>
        public abstract Point2d ViewTopRightPoint { get; }

        /// <summary>
        /// 図面全体が見えるように、ズームを実行します。
        /// </summary>
        public abstract void ZoomAll();

        /// <summary>
        /// 作図エリア内の指定範囲をズームアップします。
        /// </summary>
        public abstract void ZoomWindow(Point2d point1, Point2d point2);

        /// <summary>
        /// 作図エリア内の指定点が見えるようにスクロールします。
        /// </summary>
        public abstract void ScrollTo(Point2d point);

        /// <summary>
        /// 選択されている図形全体が見えるようにズームします。
        /// </summary>
        public abstract void ZoomSelection();

        /// <summary>
        /// 指定したワールド座標値をローカル座標値に変換します。
        /// </summary>
        public abstract Point2d TransformPointWorldToLocal(Layout layout, Point2d point);

        /// <summary>
        /// 指定したローカル座標値をワールド座標値に変換します。
        /// </summary>
        public abstract Point2d TransformPointLocalToWorld(Layout layout, Point2d point);

        /// <summary>
        /// 指定したワールド座標値の配列をローカル座標値の配列に変換します。
        /// </summary>
        public abstract Point2d[] TransformPointsWorldToLocal(Layout layout, Point2d[] points);

        /// <summary>
        /// 指定したローカル座標値の配列をワールド座標値の配列に変換します。
        /// </summary>
        public abstract Point2d[] TransformPointsLocalToWorld(Layout layout, Point2d[] points);

        /// <summary>
        /// 指定したワールド座標値をスクリーン座標値に変換します。
        /// </summary>
        public abstract Point2d TransformPointWorldToScreen(Point2d point);

        /// <summary>
        /// 指定したスクリーン座標値をワールド座標値に変換します。
        /// </summary>
        public abstract Point2d TransformPointScreenToWorld(Point2d point);

        /// <summary>
        /// 指定した図形をワールド座標からローカル座標に変換します。
        /// </summary>
        public abstract Shape TransformShapeWorldToLocal(Layout layout, Shape shape);

        /// <summary>
        /// 指定した図形をローカル座標からワールド座標に変換します。
        /// </summary>
        public abstract Shape TransformShapeLocalToWorld(Layout layout, Shape shape);

        /// <summary>
        /// 指定した複数の図形をワールド座標からローカル座標に変換します。
        /// </summary>
        public abstract Shape[] TransformShapesWorldToLocal(Layout layout, Shape[] shapes);

        /// <summary>
        /// 指定した複数の図形をローカル座標からワールド座標に変換します。
        /// </summary>
        public abstract Shape[] TransformShapesLocalToWorld(Layout layout, Shape[] shapes);
    }
}
