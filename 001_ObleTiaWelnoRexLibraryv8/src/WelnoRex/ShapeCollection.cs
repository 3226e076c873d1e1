/*
 * Declares an abstract collection of drawing shapes whose concrete subclasses supply storage,
 * creation and removal. Each AddXxx method takes geometry such as points, radii and angles and
 * returns a shape of the matching type, while Add, Remove and Count work on shapes in general.
 * Traversal is not by index: the caller hands the last shape seen to GetNextShape to get the
 * following one, and an overload taking ShapeTypeFilters restricts which kinds come back. The
 * generic enumerator is built only on the unfiltered GetNextShape chain, and the non-generic
 * IEnumerable enumerator forwards to it. A foreach over the collection therefore sees exactly the
 * order that a subclass's GetNextShape(Shape) defines.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図形の集合のインターフェースを提供します。
    /// </summary>
    public abstract class ShapeCollection : IList, IEnumerable<Shape>
    {
        #region メソッド

        /// <summary>
        /// 指定した図形の次の図形を取得します。
        /// </summary>
        public abstract Shape GetNextShape(Shape shape);

        /// <summary>
        /// 線を追加します。
        /// </summary>
        public abstract LineShape AddLine(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 折れ線を追加します。
        /// </summary>
        public abstract PolylineShape AddPolyline(Point2d[] points);

        /// <summary>
        /// 円を追加します。
        /// </summary>
        public abstract CircleShape AddCircle(Point2d center, double radius);

        /// <summary>
        /// 円弧を追加します。
        /// </summary>
        public abstract ArcShape AddArc(Point2d center, double radius, double startAngle, double endAngle);

        /// <summary>
        /// 楕円を追加します。
        /// </summary>
        public abstract EllipseShape AddEllipse(Point2d center, double majorRadius, double minorRadius, double angle);

        /// <summary>
        /// 楕円弧を追加します。
        /// </summary>
        public abstract EllipseArcShape AddEllipseArc(Point2d center, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle);

        /// <summary>
        /// 無限長線を追加します。
        /// </summary>
        public abstract InfiniteLineShape AddInfiniteLine(Point2d point, double angle);

        /// <summary>
        /// 半無限長線を追加します。
        /// </summary>
        public abstract HalfInfiniteLineShape AddHalfInfiniteLine(Point2d point, double angle);

        /// <summary>
        /// B-スプライン曲線を追加します。
        /// </summary>
        public abstract BSplineCurveShape AddBSplineCurve(Point2d[] points, bool close);

        /// <summary>
        /// 点マーカーを追加します。
        /// </summary>
        public abstract PointMarkerShape AddPointMarker(Point2d point);

        /// <summary>
        /// 引出線を追加します。
        /// </summary>
        public abstract BalloonShape AddBalloon(string text, Point2d[] points);

        /// <summary>
        /// リーダーを追加します。
        /// </summary>
        public abstract LeadShape AddLead(string text, Point2d[] points);

        /// <summary>
        /// 文字列を追加します。
        /// </summary>
        public abstract TextShape AddText(string text, Point2d point, double angle);

        /// <summary>
        /// 直線寸法を追加します。
        /// </summary>
        public abstract LinearDimensionShape AddLinearDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength, bool horizontal);

        /// <summary>
        /// 平行線寸法を追加します。
        /// </summary>
        public abstract ParallelDimensionShape AddParallelDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength);

        /// <summary>
        /// 半径寸法を追加します。
        /// </summary>
        public abstract RadiusDimensionShape AddRadiusDimension(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 直径寸法を追加します。
        /// </summary>
        public abstract DiameterDimensionShape AddDiameterDimension(Point2d startPoint, Point2d endPoint);

        /// <summary>
        /// 角度寸法を追加します。
        /// </summary>
        public abstract AngularDimensionShape AddAngularDimension(Point2d centerPoint, Point2d startPoint, Point2d endPoint, double radius);

        /// <summary>
        /// 弧寸法を追加します。
        /// </summary>
        public abstract ArcDimensionShape AddArcDimension(Point2d centerPoint, double radius, double startAngle, double endAngle, double projectionLength);

        /// <summary>
        /// 図形グループを追加します。
        /// </summary>
        public abstract DrawGroupShape AddDrawGroup(Shape[] shapes, bool emptyLayer);

        /// <summary>
        /// 部品を追加します。
        /// </summary>
        public abstract DrawComponentShape AddDrawComponent(MasterDrawComponent master, Point2d point, double scaleX, double scaleY, double angle, bool emptyLayer);

        /// <summary>
        /// 外部イメージファイルから生成されたイメージを追加します。
        /// </summary>
        public abstract ImageShape AddImage(string filename, Point2d point, Alignment alignment, double width, double height, double angle);

        /// <summary>
        /// ハッチを追加します。
        /// </summary>
        public abstract HatchShape AddHatch(Shape[] outerShapes);

        /// <summary>
        /// 幾何公差を追加します。
        /// </summary>
        public abstract ToleranceShape AddTolerance(string text, Point2d point);

        /// <summary>
        /// 図形を追加します。
        /// </summary>
        public abstract Shape Add(Shape shape);

        /// <summary>
        /// 指定したフィルタに一致する、指定した図形の次の図形を取得します。
        /// </summary>
        public abstract Shape GetNextShape(Shape shape, ShapeTypeFilters filters);

        /// <summary>
        /// 指定した図形を削除します。
        /// </summary>
        public abstract void Remove(Shape shape);
        #endregion

        #region プロパティ

        /// <summary>
        /// 図形の数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region IListインターフェースメンバ実装
        int System.Collections.IList.Add(object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void System.Collections.IList.Clear()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool System.Collections.IList.Contains(object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        int System.Collections.IList.IndexOf(object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void System.Collections.IList.Insert(int index, object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool System.Collections.IList.IsFixedSize
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        bool System.Collections.IList.IsReadOnly
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        void System.Collections.IList.Remove(object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        void System.Collections.IList.RemoveAt(int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        object System.Collections.IList.this[int index]
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        #endregion

        #region ICollectionインターフェースメンバ実装
        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        object System.Collections.ICollection.SyncRoot
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 図形を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<Shape> GetEnumerator()
        {
            // The walk starts from null, so every subclass's GetNextShape(Shape) must treat a null
            // argument as a request for the first shape. If it returns null for that first call,
            // the enumeration yields nothing, which is how an empty collection ends up with zero
            // iterations.
            Shape shape = null;

            // Each step feeds the previous result back in, and the loop stops at the first null,
            // so null is the end marker and no stored shape can be returned as null without
            // cutting the walk short. For example, with shapes A, B and C the calls are
            // GetNextShape(null) giving A, then GetNextShape(A) giving B, then GetNextShape(B)
            // giving C, and finally GetNextShape(C) giving null. Because of yield return, each
            // call happens only as MoveNext advances, so shapes added or removed during a foreach
            // affect the later steps. Removing the current shape inside the loop hands that
            // removed shape to the next GetNextShape call, and whether the walk continues then
            // depends on the subclass. If GetNextShape ever returns an earlier shape, the loop
            // never ends.
            while ((shape = GetNextShape(shape)) != null)
                yield return shape;
        }

        /// <summary>
        /// Non-generic callers, such as code that sees the object only as IList or IEnumerable, get
        /// the same lazy GetNextShape walk. Each element comes out typed as object rather than
        /// Shape.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
