/*
 * Wraps a group shape's native feature: most members call EnsureObject, take the pointer from
 * GetNativeFeature and pass it to a native routine, then turn a zero status into an exception or
 * an empty array. Temporary shapes hold their own feature pointer, which SetTemporaryShape sets
 * and ReleaseNativeResources deletes. Document shapes are reached through the owning document and
 * their record id. Explode changes the document and returns the new document shapes, while
 * GetExplodedShapes leaves the group intact and returns standalone copies.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;


namespace VallaTra
{
    internal abstract partial class DrawGroupShapeBase
    {
        /// <summary>
        /// 变换图形：以point1为基点缩放、旋转后移到point2
        /// </summary>
        public override unsafe void Transform(Point2d point1, double scaleX, double scaleY, double angle, Point2d point2)
        {
            EnsureObject();
            // A zero status from the native transform is raised as InvalidOperationException
            // instead of being returned.
            if (TransformFeature(GetNativeFeature(), point1.X, point1.Y, scaleX, scaleY, angle, point2.X, point2.Y) == 0)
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
            // A failed lookup gives an empty array rather than an exception, so callers must check
            // the length before reading the two corners.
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
            // Corners go from (x0,y0) through (x1,y0) and (x1,y1) to (x0,y1); a box from (0,0) to
            // (2,1) gives (0,0), (2,0), (2,1), (0,1).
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
                // Each native piece is deleted right after ShapeClass.CreateShape converts it, so
                // none of the exploded native features outlive this loop.
                shapes[i] = ShapeClass.CreateShape(features[i]);
                DeleteFeature(features[i]);
            }
            return shapes;
        }

        /// <summary>
        /// 分解图形，返回分解后的图形
        /// </summary>
        public override unsafe Shape[] Explode()
        {
            EnsureObject();
            // Only shapes stored in a document can be exploded in place, because the native call
            // works on the document pointer and the record id.
            if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
            {
                throw new NotSupportedException();
            }
            long[] ids = ExplodeFeature(GetNativeDrawDocument(), recordId, 1);
            if (ids == null)
            {
                throw new InvalidOperationException();
            }
            Shape[] shapes = new Shape[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // The result keeps the order of the ids from ExplodeFeature, and each id is looked
                // up as a shape of the same document.
                shapes[i] = doc.FindShapeByRecordId(ids[i]);
            }
            return shapes;
        }

        /// <summary>
        /// 将本对象设置为以临时模式构造
        /// </summary>
        public unsafe virtual void SetTemporaryShape(Feature2dBase* feature)
        {
            // The pointer becomes this object's temporary feature, and ReleaseNativeResources
            // later deletes it.
            this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
            this.temporaryFeature = feature;
        }

        /// <summary>
        /// 以形状设定设置本图形
        /// </summary>
        public virtual void CopyFromSettings(ShapeSettings settings)
        {
            EnsureObject();
            if (settings == null)
            {
                throw new ArgumentNullException();
            }
            throw new ArgumentException();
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
            // The flags go unchanged to UpdateFeature, and a zero status raises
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
                // Clearing the field makes a second release do nothing instead of deleting the
                // same feature twice.
                temporaryFeature = null;
            }
        }
    }
}
