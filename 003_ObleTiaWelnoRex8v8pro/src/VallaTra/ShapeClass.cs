/*
 * Maps each native feature kind to its managed shape class and builds shapes in three ways. It can
 * make a temporary shape over a new feature of a given kind, a temporary shape over a copy of an
 * existing feature, or a shape bound to a record of a document. Every path picks the class with
 * GetShapeClassType, creates it through Activator and binds it through IShapeClassAdaptor; a kind
 * without a class gives null. The empty VallaTra.ShapeClass makes the same static methods
 * reachable from that namespace.
 */
using System;
using ObleTia.WelnoRex;
using VallaTra;

namespace ObleTia.WelnoRex.Internal
{
    /// <summary>
    /// 由基本图形引擎的图形元素生成对应的形状对象
    /// </summary>
    internal class ShapeClass
    {
        /// <summary>
        /// 获取图形元素种类对应的形状类
        /// </summary>
        public static Type GetShapeClassType(FeatureType type)
        {
            // Kinds with no case here fall through to null, so a feature kind added to FeatureType
            // needs a case before any CreateShape can build a shape of it.
            switch (type)
            {
                case FeatureType.DrawGroupShape: return typeof(DrawGroupShapeClass);
                case FeatureType.DrawComponent: return typeof(DrawComponentShapeClass);
                case FeatureType.Region: return typeof(RegionShapeClass);
                case FeatureType.HatchShape: return typeof(HatchShapeClass);
                case FeatureType.Circle: return typeof(CircleShapeClass);
                case FeatureType.Arc: return typeof(ArcShapeClass);
                case FeatureType.Ellipse: return typeof(EllipseShapeClass);
                case FeatureType.EllipseArc: return typeof(EllipseArcShapeClass);
                case FeatureType.BSplineCurve: return typeof(BSplineCurveShapeClass);
                case FeatureType.LinearDimension: return typeof(LinearDimensionShapeClass);
                case FeatureType.ParallelDimension: return typeof(ParallelDimensionShapeClass);
                case FeatureType.AngularDimension: return typeof(AngularDimensionShapeClass);
                case FeatureType.ArcDimension: return typeof(ArcDimensionShapeClass);
                case FeatureType.RadiusDimension: return typeof(RadiusDimensionShapeClass);
                case FeatureType.DiameterDimension: return typeof(DiameterDimensionShapeClass);
                case FeatureType.Line: return typeof(LineShapeClass);
                case FeatureType.Polyline: return typeof(PolylineShapeClass);
                case FeatureType.InfiniteLine: return typeof(InfiniteLineShapeClass);
                case FeatureType.HalfInfiniteLine: return typeof(HalfInfiniteLineShapeClass);
                case FeatureType.PointMarker: return typeof(PointMarkerShapeClass);
                case FeatureType.Text: return typeof(TextShapeClass);
                case FeatureType.Balloon: return typeof(BalloonShapeClass);
                case FeatureType.Lead: return typeof(LeadShapeClass);
                case FeatureType.Tolerance: return typeof(ToleranceShapeClass);
                case FeatureType.Image: return typeof(ImageShapeClass);
                case FeatureType.OleObject: return typeof(OleObjectShapeClass);
            }
            return null;
        }

        /// <summary>
        /// 生成指定种类的临时形状
        /// </summary>
        public static unsafe Shape CreateShape(FeatureType type)
        {
            Type t = GetShapeClassType(type);
            if (t == null)
            {
                return null;
            }
            // Each mapped class needs a public parameterless constructor and must implement
            // IShapeClassAdaptor, otherwise the creation or the cast throws. The native feature is
            // made only after the class is known, so an unmapped kind creates none.
            Shape shape = (Shape)Activator.CreateInstance(t);
            ((IShapeClassAdaptor)shape).SetTemporaryShape(NewFeature(type));
            return shape;
        }

        /// <summary>
        /// 生成图形元素的副本的临时形状
        /// </summary>
        public static unsafe Shape CreateShape(Feature2dBase* feature)
        {
            Type t = GetShapeClassType(Module1.alem(feature));
            if (t == null)
            {
                return null;
            }
            // The new shape is bound to the result of CopyFeature, not to feature itself.
            Shape shape = (Shape)Activator.CreateInstance(t);
            ((IShapeClassAdaptor)shape).SetTemporaryShape(CopyFeature(feature));
            return shape;
        }

        /// <summary>
        /// 生成文档内指定记录ID的形状
        /// </summary>
        public static unsafe Shape CreateShape(DocumentClass doc, long recordId)
        {
            Feature2dBase* feature = Module1.algg(doc.GetNativeDrawDocument(), recordId);
            // A record id with no feature in this document gives null.
            if (feature == null)
            {
                return null;
            }
            Type t = GetShapeClassType(Module1.alem(feature));
            if (t == null)
            {
                return null;
            }
            // The feature pointer only picks the class; the shape is bound by document and record
            // id, not by that pointer.
            Shape shape = (Shape)Activator.CreateInstance(t);
            ((IShapeClassAdaptor)shape).SetDocumentShape(doc, recordId);
            return shape;
        }
    }
}

namespace VallaTra
{
    /// <summary>
    /// Adds nothing of its own; the inherited statics can be called as
    /// VallaTra.ShapeClass.CreateShape.
    /// </summary>
    internal class ShapeClass : ObleTia.WelnoRex.Internal.ShapeClass
    {
    }
}
