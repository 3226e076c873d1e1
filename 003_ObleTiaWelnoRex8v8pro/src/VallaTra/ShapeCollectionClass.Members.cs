/*
 * Adds shapes to a drawing's shape collection. Group, component and hatch creation call native
 * functions that take the native draw document and drawing feature and return a record id, with -1
 * meaning failure. The new shape is then looked up in Document by that id. The simpler Add*
 * members build a detached shape with a new ShapeFactoryClass, hand it to Add and cast the result
 * to the specific type. AddImage sets the native image size on the detached shape before adding
 * it. GetNativeDrawingFeature supplies the drawing feature these calls need, or null when no
 * drawing is attached.
 */
using System;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal partial class ShapeCollectionClass
    {
        /// <summary>
        /// Groups existing shapes of this drawing. All record ids are collected and checked first,
        /// so nothing native changes until every shape has passed.
        /// </summary>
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
                // Module1.alhq receives the document and the record id, and its result must equal
                // this collection's drawing feature. Any shape for which it differs is refused
                // with ArgumentException.
                if (Module1.alhq(doc, ids[i]) != feature)
                {
                    throw new ArgumentException();
                }
            }
            // emptyLayer is passed as 1 or 0. A result of -1 signals failure; any other value is
            // used as the record id of the new group.
            long pos = CreateDrawGroup(doc, feature, ids, emptyLayer ? 1 : 0, 1);
            if (pos == -1)
            {
                throw new InvalidOperationException();
            }
            // The cast expects the record found under that id to be a group shape.
            return (DrawGroupShape)Document.FindShapeByRecordId(pos);
        }

        public override unsafe DrawComponentShape AddDrawComponent(MasterDrawComponent master, Point2d point, double scaleX, double scaleY, double angle, bool emptyLayer)
        {
            EnsureObject();
            if (master == null)
            {
                throw new ArgumentNullException();
            }
            // The master must belong to the same Document as this collection; a master from
            // another document is refused.
            if (master.Document != Document)
            {
                throw new ArgumentException();
            }
            // master.ID is passed with position, scales, angle and the emptyLayer flag. As with
            // groups, -1 means failure and any other value is looked up as a record id.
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
            // A hatch needs at least one boundary shape, so an empty array is refused separately
            // from null.
            if (outerShapes.Length == 0)
            {
                throw new ArgumentException();
            }
            // Native pointers for all boundaries are gathered first, so a null or disposed shape
            // anywhere in the array throws before the hatch is created.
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

        /// <summary>
        /// This and the following Add* methods do no checks of their own. Each creates a detached
        /// shape with a fresh ShapeFactoryClass, passes it to Add, and casts Add's result back to
        /// the created type.
        /// </summary>
        public override LineShape AddLine(Point2d startPoint, Point2d endPoint)
        {
            return (LineShape)Add(new ShapeFactoryClass().CreateLine(startPoint, endPoint));
        }

        public override PolylineShape AddPolyline(Point2d[] points)
        {
            return (PolylineShape)Add(new ShapeFactoryClass().CreatePolyline(points));
        }

        public override CircleShape AddCircle(Point2d center, double radius)
        {
            return (CircleShape)Add(new ShapeFactoryClass().CreateCircle(center, radius));
        }

        public override ArcShape AddArc(Point2d center, double radius, double startAngle, double endAngle)
        {
            return (ArcShape)Add(new ShapeFactoryClass().CreateArc(center, radius, startAngle, endAngle));
        }

        public override EllipseShape AddEllipse(Point2d center, double majorRadius, double minorRadius, double angle)
        {
            return (EllipseShape)Add(new ShapeFactoryClass().CreateEllipse(center, majorRadius, minorRadius, angle));
        }

        public override EllipseArcShape AddEllipseArc(Point2d center, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle)
        {
            return (EllipseArcShape)Add(new ShapeFactoryClass().CreateEllipseArc(center, majorRadius, minorRadius, angle, startAngle, endAngle));
        }

        public override InfiniteLineShape AddInfiniteLine(Point2d point, double angle)
        {
            return (InfiniteLineShape)Add(new ShapeFactoryClass().CreateInfiniteLine(point, angle));
        }

        public override HalfInfiniteLineShape AddHalfInfiniteLine(Point2d point, double angle)
        {
            return (HalfInfiniteLineShape)Add(new ShapeFactoryClass().CreateHalfInfiniteLine(point, angle));
        }

        public override BSplineCurveShape AddBSplineCurve(Point2d[] points, bool close)
        {
            return (BSplineCurveShape)Add(new ShapeFactoryClass().CreateBSplineCurve(points, close));
        }

        public override PointMarkerShape AddPointMarker(Point2d point)
        {
            return (PointMarkerShape)Add(new ShapeFactoryClass().CreatePointMarker(point));
        }

        public override BalloonShape AddBalloon(string text, Point2d[] points)
        {
            return (BalloonShape)Add(new ShapeFactoryClass().CreateBalloon(text, points));
        }

        public override LeadShape AddLead(string text, Point2d[] points)
        {
            return (LeadShape)Add(new ShapeFactoryClass().CreateLead(text, points));
        }

        public override TextShape AddText(string text, Point2d point, double angle)
        {
            return (TextShape)Add(new ShapeFactoryClass().CreateText(text, point, angle));
        }

        public override LinearDimensionShape AddLinearDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength, bool horizontal)
        {
            return (LinearDimensionShape)Add(new ShapeFactoryClass().CreateLinearDimension(startPoint, endPoint, projectionLineLength, horizontal));
        }

        public override ParallelDimensionShape AddParallelDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength)
        {
            return (ParallelDimensionShape)Add(new ShapeFactoryClass().CreateParallelDimension(startPoint, endPoint, projectionLineLength));
        }

        public override RadiusDimensionShape AddRadiusDimension(Point2d startPoint, Point2d endPoint)
        {
            return (RadiusDimensionShape)Add(new ShapeFactoryClass().CreateRadiusDimension(startPoint, endPoint));
        }

        public override DiameterDimensionShape AddDiameterDimension(Point2d startPoint, Point2d endPoint)
        {
            return (DiameterDimensionShape)Add(new ShapeFactoryClass().CreateDiameterDimension(startPoint, endPoint));
        }

        public override AngularDimensionShape AddAngularDimension(Point2d centerPoint, Point2d startPoint, Point2d endPoint, double radius)
        {
            return (AngularDimensionShape)Add(new ShapeFactoryClass().CreateAngularDimension(centerPoint, startPoint, endPoint, radius));
        }

        public override ArcDimensionShape AddArcDimension(Point2d centerPoint, double radius, double startAngle, double endAngle, double projectionLength)
        {
            return (ArcDimensionShape)Add(new ShapeFactoryClass().CreateArcDimension(centerPoint, radius, startAngle, endAngle, projectionLength));
        }

        public override unsafe ImageShape AddImage(string filename, Point2d point, Alignment alignment, double width, double height, double angle)
        {
            EnsureObject();
            // Width and height must be strictly positive; for example, 0 or -1 throws
            // ArgumentOutOfRangeException before the factory is called.
            if (width <= 0.0 || height <= 0.0)
            {
                throw new ArgumentOutOfRangeException();
            }
            // The factory call takes no size, so the native image size is written onto the
            // detached shape before Add, and the shape is added with that size already set.
            ImageShape shape = new ShapeFactoryClass().CreateImage(filename, point, alignment, angle);
            SetImageSize((Image2dFeature*)((IShapeClassAdaptor)shape).GetNativeFeature(), width, height);
            return (ImageShape)Add(shape);
        }

        public override ToleranceShape AddTolerance(string text, Point2d point)
        {
            return (ToleranceShape)Add(new ShapeFactoryClass().CreateTolerance(text, point));
        }

        public unsafe DrawingFeatureBase* GetNativeDrawingFeature()
        {
            // drawing is read once into a local. A collection without a drawing yields null, and
            // the native calls above then receive a null drawing feature.
            Drawing drawing = this.drawing;
            if (drawing != null)
            {
                return ((IDrawingClassAdaptor)drawing).GetNativeDrawingFeature();
            }
            return null;
        }
    }
}
