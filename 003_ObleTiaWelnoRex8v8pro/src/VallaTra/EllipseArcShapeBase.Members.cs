/*
 * Gives elliptical-arc shapes their geometry and curve queries by passing the native feature from
 * GetNativeFeature to routines such as TransformCurve, GetCurveLength and GetShapeIntersections.
 * Positions on the curve are exchanged as parameters, and the closest-point, length and
 * intersection queries return them wrapped in PointOnShapeClass. Native failure shows up as a zero
 * status, a null pointer or a negative length, and each is raised as an exception; a failed
 * bounding box gives an empty array instead. Document shapes can be exploded in place, while
 * temporary shapes own a feature pointer that ReleaseNativeResources deletes.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract partial class EllipseArcShapeBase
    {
        /// <summary>
        /// 变换图形：以point1为基点缩放、旋转后移到point2
        /// </summary>
        public override unsafe void Transform(Point2d point1, double scaleX, double scaleY, double angle, Point2d point2)
        {
            EnsureObject();
            // Arcs go through the curve transform routine, and a zero status raises
            // InvalidOperationException.
            if (TransformCurve(GetNativeFeature(), point1.X, point1.Y, scaleX, scaleY, angle, point2.X, point2.Y) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// 获取图形的外接矩形的左下点和右上点
        /// </summary>
        public override unsafe Point2d[] GetBoundingBox()
        {
            EnsureObject();
            double x0, y0, x1, y1;
            // A failed lookup gives an empty array, not an exception, so check the length before
            // reading the two corners.
            if (GetFeatureBoundingBox(GetNativeFeature(), out x0, out y0, out x1, out y1) == 0)
            {
                return new Point2d[0];
            }
            return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y1) };
        }

        /// <summary>
        /// 获取图形的外接矩形的四个角点
        /// </summary>
        public override unsafe Point2d[] GetBoundingPoints()
        {
            EnsureObject();
            double x0, y0, x1, y1;
            if (GetFeatureBoundingBox(GetNativeFeature(), out x0, out y0, out x1, out y1) == 0)
            {
                return new Point2d[0];
            }
            // When x0 < x1 and y0 < y1, the corners run counterclockwise from (x0,y0): a box from
            // (1,1) to (3,2) gives (1,1), (3,1), (3,2), (1,2).
            return new Point2d[] { new Point2d(x0, y0), new Point2d(x1, y0), new Point2d(x1, y1), new Point2d(x0, y1) };
        }

        /// <summary>
        /// 获取图形分解后的图形（临时图形），本图形不变
        /// </summary>
        public override unsafe Shape[] GetExplodedShapes()
        {
            EnsureObject();
            Feature2dBase*[] features = GetExplodedFeatures(GetNativeFeature());
            Shape[] shapes = new Shape[features.Length];
            for (int i = 0; i < features.Length; i++)
            {
                // Each native piece is deleted as soon as it has been converted, so only the
                // managed shapes leave this method.
                shapes[i] = ShapeClass.CreateShape(features[i]);
                DeleteFeature(features[i]);
            }
            return shapes;
        }

        /// <summary>
        /// 分解图形，返回分解后的图形；不能分解的图形不变
        /// </summary>
        public override unsafe Shape[] Explode()
        {
            EnsureObject();
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            // The trial explode runs first, so a shape that yields no pieces raises
            // InvalidOperationException before the document is changed.
            if (GetExplodedShapes().Length == 0)
            {
                throw new InvalidOperationException();
            }
            long[] ids = ExplodeFeature(GetNativeDrawDocument(), recordId, 1);
            if (ids == null)
            {
                throw new InvalidOperationException();
            }
            Shape[] shapes = new Shape[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // The shapes follow the order of the returned record ids.
                shapes[i] = doc.FindShapeByRecordId(ids[i]);
            }
            return shapes;
        }

        /// <summary>
        /// 获取指定参数对应的图形上的点
        /// </summary>
        public override unsafe Point2d GetPointAtParameter(double param)
        {
            EnsureObject();
            double x, y;
            // A zero status means the native call rejected the parameter, and it is raised as
            // ArgumentOutOfRangeException.
            if (GetCurvePointAtParameter(GetNativeFeature(), param, out x, out y) == 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            return new Point2d(x, y);
        }

        /// <summary>
        /// 获取离指定点最近的图形上的点的参数
        /// </summary>
        public override unsafe double GetParameterAtPoint(Point2d point)
        {
            EnsureObject();
            // The result comes straight from the native closest-parameter search, with no status
            // check.
            return GetCurveClosestParameter(GetNativeFeature(), point.X, point.Y);
        }

        /// <summary>
        /// 获取离指定点最近的图形上的点
        /// </summary>
        public override unsafe PointOnShape GetClosestPoint(Point2d point)
        {
            EnsureObject();
            // This uses the same search as GetParameterAtPoint, wrapped in a PointOnShapeClass
            // bound to this shape.
            return new PointOnShapeClass(this, GetCurveClosestParameter(GetNativeFeature(), point.X, point.Y));
        }

        public override unsafe bool IsPointOnShape(Point2d point)
        {
            EnsureObject();
            return IsPointOnCurve(GetNativeFeature(), point.X, point.Y) != 0;
        }

        public override unsafe bool IsValidParameter(double param)
        {
            EnsureObject();
            return IsValidCurveParameter(GetNativeFeature(), param) != 0;
        }

        /// <summary>
        /// 获取两个参数点之间的长度
        /// </summary>
        public override unsafe double GetLength(double startParam, double endParam)
        {
            EnsureObject();
            // A negative length is the native failure signal and becomes
            // ArgumentOutOfRangeException; zero is a valid result, for example when both
            // parameters are equal.
            double length = GetCurveLength(GetNativeFeature(), startParam, endParam);
            if (length < 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            return length;
        }

        /// <summary>
        /// 获取从指定参数点沿图形前进指定长度处的点（长度为负时后退）
        /// </summary>
        public override unsafe PointOnShape GetPointAtLength(double param, double length)
        {
            EnsureObject();
            double result;
            // Only the parameter reached after moving the given length is returned, wrapped as a
            // point on this shape; a zero status raises ArgumentOutOfRangeException.
            if (GetCurveParameterAtLength(GetNativeFeature(), param, length, out result) == 0)
            {
                throw new ArgumentOutOfRangeException();
            }
            return new PointOnShapeClass(this, result);
        }

        /// <summary>
        /// 获取指定点位于图形的哪一侧（0：图形上，1：左侧，2：右侧）
        /// </summary>
        public override unsafe PointSide GetPointSide(Point2d point)
        {
            EnsureObject();
            // The native integer is cast directly to PointSide, so its values must match the
            // members of that enum.
            return (PointSide)GetCurvePointSide(GetNativeFeature(), point.X, point.Y);
        }

        /// <summary>
        /// 获取偏移后的图形（临时图形）
        /// </summary>
        public override unsafe BasicShape GetOffsetShape(double offset)
        {
            EnsureObject();
            Feature2dBase* feature = GetOffsetCurve(GetNativeFeature(), offset);
            if (feature == null)
            {
                throw new ArgumentOutOfRangeException();
            }
            // The offset curve is converted and its native feature deleted at once; a null pointer
            // means no offset curve was produced.
            BasicShape shape = (BasicShape)ShapeClass.CreateShape(feature);
            DeleteFeature(feature);
            return shape;
        }

        /// <summary>
        /// 获取与指定图形的交点
        /// </summary>
        public override unsafe IntersectionPoint[] GetIntersectionPoint(BasicShape shape)
        {
            EnsureObject();
            if (shape == null)
            {
                throw new ArgumentNullException();
            }
            ((IShapeClassAdaptor)shape).EnsureObject();
            double[] parameters = GetShapeIntersections(GetNativeFeature(), ((IShapeClassAdaptor)shape).GetNativeFeature());
            if (parameters == null)
            {
                throw new ArgumentException();
            }
            // Native results come as a flat list of pairs: even entries are parameters on this
            // shape and odd entries are parameters on the other shape. Four values give two
            // points, and an odd trailing value is dropped by the integer division.
            IntersectionPoint[] points = new IntersectionPoint[parameters.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new IntersectionPointClass(new PointOnShapeClass(this, parameters[2 * i]), new PointOnShapeClass(shape, parameters[2 * i + 1]));
            }
            return points;
        }

        /// <summary>
        /// 将本对象设置为以临时模式构造
        /// </summary>
        public unsafe virtual void SetTemporaryShape(Feature2dBase* feature)
        {
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
            // The pointer becomes this object's temporary feature, which ReleaseNativeResources
            // deletes later.
            this.temporaryFeature = feature;
        }

        /// <summary>
        /// 以基本图形的设定设置本图形的线色、线型和线宽
        /// </summary>
        public virtual void CopyFromSettings(ShapeSettings settings)
        {
            EnsureObject();
            if (settings == null)
            {
                throw new ArgumentNullException();
            }
            // Only BasicShapeSettings are accepted; any other settings type raises
            // ArgumentException.
            BasicShapeSettings basic = settings as BasicShapeSettings;
            if (basic == null)
            {
                throw new ArgumentException();
            }
            // Colour, linetype and linewidth are copied by number, and the three setters run in
            // this order.
            ColorNumber = basic.Color.Number;
            LinetypeNumber = basic.Linetype.Number;
            LinewidthNumber = basic.Linewidth.Number;
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            DocumentClass doc = this.doc;
            if (doc == null)
            {
                return null;
            }
            return doc.GetNativeDrawDocument();
        }

        /// <summary>
        /// 返回一个本对象对应的图元素的副本（临时图元素）
        /// </summary>
        public unsafe virtual Feature2dBase* CopyNativeFeature(int flags)
        {
            return CopyFeature(GetNativeFeature());
        }

        /// <summary>
        /// 以指定的图元素改写本对象对应的图元素
        /// </summary>
        public unsafe virtual void UpdateNativeFeature(Feature2dBase* feature, int flags)
        {
            // The flags pass straight to UpdateFeature, and a zero status raises
            // InvalidOperationException.
            if (UpdateFeature(GetNativeFeature(), feature, flags) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// 释放临时图元素
        /// </summary>
        protected unsafe void ReleaseNativeResources()
        {
            if (temporaryFeature != null)
            {
                DeleteFeature(temporaryFeature);
                // Nulling the field keeps a repeated release from deleting the feature twice.
                temporaryFeature = null;
            }
        }
    }
}
