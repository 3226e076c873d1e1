using System;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal partial class ShapeCollectionClass
    {
        public override unsafe DrawGroupShape AddDrawGroup(Shape[] shapes, bool emptyLayer)
        {
            EnsureObject();
            if (shapes == null)
            {
                throw new ArgumentNullException();
            }
            Draw2dDocument* doc = GetNativeDrawDocument();
            DrawingFeatureBase* feature = GetNativeDrawingFeature();
            long[] ids = new long[shapes.Length];
            for (int i = 0; i < shapes.Length; i++)
            {
                if (shapes[i] == null)
                {
                    throw new ArgumentNullException();
                }
                ((IShapeClassAdaptor)shapes[i]).EnsureObject();
                ids[i] = shapes[i].RecordID.ToInt64();
                if (Module1.alhq(doc, ids[i]) != feature)
                {
                    throw new ArgumentException();
                }
            }
            long pos = CreateDrawGroup(doc, feature, ids, emptyLayer ? 1 : 0, 1);
            if (pos == -1)
            {
                throw new InvalidOperationException();
            }
            return (DrawGroupShape)Document.FindShapeByRecordId(pos);
        }

        public override unsafe DrawComponentShape AddDrawComponent(MasterDrawComponent master, Point2d point, double scaleX, double scaleY, double angle, bool emptyLayer)
        {
            EnsureObject();
            if (master == null)
            {
                throw new ArgumentNullException();
            }
            if (master.Document != Document)
            {
                throw new ArgumentException();
            }
            long pos = CreateDrawComponent(GetNativeDrawDocument(), GetNativeDrawingFeature(), master.ID, point.X, point.Y, scaleX, scaleY, angle, emptyLayer ? 1 : 0, 1);
            if (pos == -1)
            {
                throw new InvalidOperationException();
            }
            return (DrawComponentShape)Document.FindShapeByRecordId(pos);
        }

        public override unsafe HatchShape AddHatch(Shape[] outerShapes)
        {
            EnsureObject();
            if (outerShapes == null)
            {
                throw new ArgumentNullException();
            }
            if (outerShapes.Length == 0)
            {
                throw new ArgumentException();
            }
            Feature2dBase*[] features = new Feature2dBase*[outerShapes.Length];
            for (int i = 0; i < outerShapes.Length; i++)
            {
                if (outerShapes[i] == null)
                {
                    throw new ArgumentNullException();
                }
                ((IShapeClassAdaptor)outerShapes[i]).EnsureObject();
                features[i] = ((IShapeClassAdaptor)outerShapes[i]).GetNativeFeature();
            }
            long pos = CreateHatch(GetNativeDrawDocument(), GetNativeDrawingFeature(), features, 1);
            if (pos == -1)
            {
                throw new InvalidOperationException();
            }
            return (HatchShape)Document.FindShapeByRecordId(pos);
        }

        public override LineShape AddLine(Point2d startPoint, Point2d endPoint)
        {
            throw new NotSupportedException();
        }

        public override PolylineShape AddPolyline(Point2d[] points)
        {
            throw new NotSupportedException();
        }

        public override CircleShape AddCircle(Point2d center, double radius)
        {
            throw new NotSupportedException();
        }

        public override ArcShape AddArc(Point2d center, double radius, double startAngle, double endAngle)
        {
            throw new NotSupportedException();
        }

        public override EllipseShape AddEllipse(Point2d center, double majorRadius, double minorRadius, double angle)
        {
            throw new NotSupportedException();
        }

        public override EllipseArcShape AddEllipseArc(Point2d center, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle)
        {
            throw new NotSupportedException();
        }

        public override InfiniteLineShape AddInfiniteLine(Point2d point, double angle)
        {
            throw new NotSupportedException();
        }

        public override HalfInfiniteLineShape AddHalfInfiniteLine(Point2d point, double angle)
        {
            throw new NotSupportedException();
        }

        public override BSplineCurveShape AddBSplineCurve(Point2d[] points, bool close)
        {
            throw new NotSupportedException();
        }

        public override PointMarkerShape AddPointMarker(Point2d point)
        {
            throw new NotSupportedException();
        }

        public override BalloonShape AddBalloon(string text, Point2d[] points)
        {
            throw new NotSupportedException();
        }

        public override LeadShape AddLead(string text, Point2d[] points)
        {
            throw new NotSupportedException();
        }

        public override TextShape AddText(string text, Point2d point, double angle)
        {
            throw new NotSupportedException();
        }

        public override LinearDimensionShape AddLinearDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength, bool horizontal)
        {
            throw new NotSupportedException();
        }

        public override ParallelDimensionShape AddParallelDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength)
        {
            throw new NotSupportedException();
        }

        public override RadiusDimensionShape AddRadiusDimension(Point2d startPoint, Point2d endPoint)
        {
            throw new NotSupportedException();
        }

        public override DiameterDimensionShape AddDiameterDimension(Point2d startPoint, Point2d endPoint)
        {
            throw new NotSupportedException();
        }

        public override AngularDimensionShape AddAngularDimension(Point2d centerPoint, Point2d startPoint, Point2d endPoint, double radius)
        {
            throw new NotSupportedException();
        }

        public override ArcDimensionShape AddArcDimension(Point2d centerPoint, double radius, double startAngle, double endAngle, double projectionLength)
        {
            throw new NotSupportedException();
        }

        public override ImageShape AddImage(string filename, Point2d point, Alignment alignment, double width, double height, double angle)
        {
            throw new NotSupportedException();
        }

        public override ToleranceShape AddTolerance(string text, Point2d point)
        {
            throw new NotSupportedException();
        }

        public unsafe DrawingFeatureBase* GetNativeDrawingFeature()
        {
            Drawing drawing = this.drawing;
            if (drawing != null)
            {
                return ((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature();
            }
            return null;
        }
    }
}
