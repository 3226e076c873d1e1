using System;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図形オブジェクトを生成します。
    /// </summary>
    public abstract class ShapeFactory
    {
        /// <summary>
        /// 線を生成します。
        /// </summary>
        public abstract LineShape CreateLine(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 折れ線を生成します。
        /// </summary>
        public abstract PolylineShape CreatePolyline(Point2d[] points);

        /// <summary>
        /// 円を生成します。
        /// </summary>
        public abstract CircleShape CreateCircle(Point2d center, double radius);

        /// <summary>
        /// 円弧を生成します。
        /// </summary>
        public abstract ArcShape CreateArc(Point2d center, double radius, double startAngle, double endAngle);

        /// <summary>
        /// 楕円を生成します。
        /// </summary>
        public abstract EllipseShape CreateEllipse(Point2d center, double majorRadius, double minorRadius, double angle);

        /// <summary>
        /// 楕円弧を生成します。
        /// </summary>
        public abstract EllipseArcShape CreateEllipseArc(Point2d center, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle);

        /// <summary>
        /// 無限長線を生成します。
        /// </summary>
        public abstract InfiniteLineShape CreateInfiniteLine(Point2d point, double angle);

        /// <summary>
        /// 半無限長線を生成します。
        /// </summary>
        public abstract HalfInfiniteLineShape CreateHalfInfiniteLine(Point2d point, double angle);

        /// <summary>
        /// B-スプライン曲線を生成します。
        /// </summary>
        public abstract BSplineCurveShape CreateBSplineCurve(Point2d[] points, bool close);

        /// <summary>
        /// 点マーカーを生成します。
        /// </summary>
        public abstract PointMarkerShape CreatePointMarker(Point2d point);

        /// <summary>
        /// 引出線を生成します。
        /// </summary>
        public abstract BalloonShape CreateBalloon(string text, Point2d[] points);

        /// <summary>
        /// リーダーを生成します。
        /// </summary>
        public abstract LeadShape CreateLead(string text, Point2d[] points);

        /// <summary>
        /// 文字列を生成します。
        /// </summary>
        public abstract TextShape CreateText(string text, Point2d point, double angle);

        /// <summary>
        /// 直線寸法を生成します。
        /// </summary>
        public abstract LinearDimensionShape CreateLinearDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength, bool horizontal);

        /// <summary>
        /// 平行線寸法を生成します。
        /// </summary>
        public abstract ParallelDimensionShape CreateParallelDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength);

        /// <summary>
        /// 半径寸法を生成します。
        /// </summary>
        public abstract RadiusDimensionShape CreateRadiusDimension(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 直径寸法を生成します。
        /// </summary>
        public abstract DiameterDimensionShape CreateDiameterDimension(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 角度寸法を生成します。
        /// </summary>
        public abstract AngularDimensionShape CreateAngularDimension(Point2d centerPoint, Point2d startPoint, Point2d endPoint, double radius);

        /// <summary>
        /// 弧寸法を生成します。
        /// </summary>
        public abstract ArcDimensionShape CreateArcDimension(Point2d centerPoint, double radius, double startAngle, double endAngle, double projectionLength);


        /// <summary>
        /// 部品を生成します。
        /// </summary>
        public abstract DrawComponentShape CreateDrawComponent(Int32 masterID, Point2d point, double scaleX, double scaleY, double angle);

        /// <summary>
        /// 外部イメージファイルから生成されたイメージを生成します。
        /// </summary>
        public abstract ImageShape CreateImage(string filename, Point2d point, Alignment alignment, double angle);

        /// <summary>
        /// ハッチを生成します。
        /// </summary>
        public abstract HatchShape CreateHatch(Shape[] outerShapes);

        /// <summary>
        /// 幾何公差を生成します。
        /// </summary>
        public abstract ToleranceShape CreateTolerance(string text, Point2d point);

        /// <summary>
        /// 領域を生成します。
        /// </summary>
        public abstract RegionShape CreateRegion(Shape[] shapes);
    }
}
