/*
 * Builds new shapes of each supported kind. Every Create method asks ShapeClass.CreateShape for a
 * shape of the matching feature type, then fills it in either through the shape's own property
 * setters or by writing geometry straight into its native feature. Argument checks run before the
 * shape is created, so a null, non-finite or out-of-range argument throws first. A native writer
 * that returns zero turns into ArgumentOutOfRangeException or ArgumentException after creation,
 * and the shape is not returned. Dimension creators write named values and place the dimension
 * text at a midpoint or centre.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;
using System.Diagnostics;

namespace VallaTra
{
	internal class ShapeFactoryClass : ShapeFactory
	{
		public ShapeFactoryClass()
		{
		}

		/// <summary>
		/// Performs no check; the factory has no fields or native state that could go stale.
		/// </summary>
		[DebuggerNonUserCode]
		protected void EnsureObject()
		{
		}

		public override LineShape CreateLine(Point2d startPoint, Point2d endPoint)
		{
			EnsureObject();
			// The points are assigned through the shape's properties, so any validation those
			// setters apply runs on the new shape.
			LineShape shape = (LineShape)ShapeClass.CreateShape(FeatureType.Line);
			shape.StartPoint = startPoint;
			shape.EndPoint = endPoint;
			return shape;
		}

		public override PolylineShape CreatePolyline(Point2d[] points)
		{
			EnsureObject();
			if (points == null)
			{
				throw new ArgumentNullException();
			}
			PolylineShape shape = (PolylineShape)ShapeClass.CreateShape(FeatureType.Polyline);
			shape.Points = points;
			return shape;
		}

		public override unsafe CircleShape CreateCircle(Point2d center, double radius)
		{
			EnsureObject();
			// A non-finite centre or radius is rejected before the shape exists.
			ApiUtility.EnsureFiniteValue(center);
			ApiUtility.EnsureFiniteValue(radius);
			CircleShape shape = (CircleShape)ShapeClass.CreateShape(FeatureType.Circle);
			// A circle reuses the arc geometry writer with both angles set to 0.0. A zero return
			// becomes ArgumentOutOfRangeException.
			if (SetArcGeometry(((IShapeClassAdaptor)shape).GetNativeFeature(), center.X, center.Y, radius, 0.0, 0.0, 1) == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return shape;
		}

		public override unsafe ArcShape CreateArc(Point2d center, double radius, double startAngle, double endAngle)
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(center);
			// The radius and both angles are checked for finiteness in a single call.
			ApiUtility.EnsureFiniteValue(new double[] { radius, startAngle, endAngle });
			ArcShape shape = (ArcShape)ShapeClass.CreateShape(FeatureType.Arc);
			if (SetArcGeometry(((IShapeClassAdaptor)shape).GetNativeFeature(), center.X, center.Y, radius, startAngle, endAngle, 1) == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return shape;
		}

		public override unsafe EllipseShape CreateEllipse(Point2d center, double majorRadius, double minorRadius, double angle)
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(center);
			ApiUtility.EnsureFiniteValue(new double[] { majorRadius, minorRadius, angle });
			EllipseShape shape = (EllipseShape)ShapeClass.CreateShape(FeatureType.Ellipse);
			// A full ellipse passes 0.0 for the start and end angles, whereas CreateEllipseArc
			// passes the caller's angles.
			if (SetEllipseGeometry(((IShapeClassAdaptor)shape).GetNativeFeature(), center.X, center.Y, majorRadius, minorRadius, angle, 0.0, 0.0, 1) == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return shape;
		}

		public override unsafe EllipseArcShape CreateEllipseArc(Point2d center, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle)
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(center);
			ApiUtility.EnsureFiniteValue(new double[] { majorRadius, minorRadius, angle, startAngle, endAngle });
			EllipseArcShape shape = (EllipseArcShape)ShapeClass.CreateShape(FeatureType.EllipseArc);
			if (SetEllipseGeometry(((IShapeClassAdaptor)shape).GetNativeFeature(), center.X, center.Y, majorRadius, minorRadius, angle, startAngle, endAngle, 1) == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return shape;
		}

		public override InfiniteLineShape CreateInfiniteLine(Point2d point, double angle)
		{
			EnsureObject();
			// Only the angle is checked for finiteness here; the point goes straight to the
			// property setter.
			ApiUtility.EnsureFiniteValue(angle);
			InfiniteLineShape shape = (InfiniteLineShape)ShapeClass.CreateShape(FeatureType.InfiniteLine);
			shape.Point = point;
			shape.Angle = angle;
			return shape;
		}

		public override HalfInfiniteLineShape CreateHalfInfiniteLine(Point2d point, double angle)
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(angle);
			HalfInfiniteLineShape shape = (HalfInfiniteLineShape)ShapeClass.CreateShape(FeatureType.HalfInfiniteLine);
			shape.Point = point;
			shape.Angle = angle;
			return shape;
		}

		public override unsafe BSplineCurveShape CreateBSplineCurve(Point2d[] points, bool close)
		{
			EnsureObject();
			if (points == null)
			{
				throw new ArgumentNullException();
			}
			ApiUtility.EnsureFiniteValue(points);
			// The points are flattened into x,y pairs for the native call. For example, (1,2) and
			// (3,4) become {1, 2, 3, 4}.
			double[] values = new double[points.Length * 2];
			for (int i = 0; i < points.Length; i++)
			{
				values[2 * i] = points[i].X;
				values[2 * i + 1] = points[i].Y;
			}
			BSplineCurveShape shape = (BSplineCurveShape)ShapeClass.CreateShape(FeatureType.BSplineCurve);
			// close is passed as 1 or 0; a zero return means the native side refused the control
			// points.
			if (SetBSplineGeometry(((IShapeClassAdaptor)shape).GetNativeFeature(), values, close ? 1 : 0) == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return shape;
		}

		public override PointMarkerShape CreatePointMarker(Point2d point)
		{
			EnsureObject();
			PointMarkerShape shape = (PointMarkerShape)ShapeClass.CreateShape(FeatureType.PointMarker);
			shape.Point = point;
			return shape;
		}

		public override BalloonShape CreateBalloon(string text, Point2d[] points)
		{
			EnsureObject();
			// Both text and points must be non-null. Empty text and empty arrays are passed on
			// unchecked here.
			if (text == null || points == null)
			{
				throw new ArgumentNullException();
			}
			BalloonShape shape = (BalloonShape)ShapeClass.CreateShape(FeatureType.Balloon);
			shape.Text = text;
			shape.Points = points;
			return shape;
		}

		public override LeadShape CreateLead(string text, Point2d[] points)
		{
			EnsureObject();
			if (text == null || points == null)
			{
				throw new ArgumentNullException();
			}
			LeadShape shape = (LeadShape)ShapeClass.CreateShape(FeatureType.Lead);
			shape.Text = text;
			shape.Points = points;
			return shape;
		}

		public override TextShape CreateText(string text, Point2d point, double angle)
		{
			EnsureObject();
			if (text == null)
			{
				throw new ArgumentNullException();
			}
			ApiUtility.EnsureFiniteValue(angle);
			TextShape shape = (TextShape)ShapeClass.CreateShape(FeatureType.Text);
			shape.Text = text;
			shape.Point = point;
			shape.Angle = angle;
			return shape;
		}

		public override unsafe LinearDimensionShape CreateLinearDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength, bool horizontal)
		{
			EnsureObject();
			LinearDimensionShape shape = (LinearDimensionShape)ShapeClass.CreateShape(FeatureType.LinearDimension);
			Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
			// Dimension values are written by name onto the native feature. None of the dimension
			// creators here check their doubles for finiteness.
			SetDimensionValue(feature, "StartPoint", new double[] { startPoint.X, startPoint.Y });
			SetDimensionValue(feature, "EndPoint", new double[] { endPoint.X, endPoint.Y });
			SetDimensionValue(feature, "ProjectionLineLength", projectionLineLength);
			// horizontal selects a dimension angle of 0.0, otherwise 90.0.
			SetDimensionValue(feature, "DimensionAngle", horizontal ? 0.0 : 90.0);
			// The text point is the midpoint of the two points. For example, start (0,0) and end
			// (10,4) give (5,2).
			SetDimensionValue(feature, "DimensionTextPoint", new double[] { (startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2 });
			return shape;
		}

		public override unsafe ParallelDimensionShape CreateParallelDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength)
		{
			EnsureObject();
			ParallelDimensionShape shape = (ParallelDimensionShape)ShapeClass.CreateShape(FeatureType.ParallelDimension);
			Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
			// Same as the linear dimension but without a dimension angle, so the angle follows
			// from the two points.
			SetDimensionValue(feature, "StartPoint", new double[] { startPoint.X, startPoint.Y });
			SetDimensionValue(feature, "EndPoint", new double[] { endPoint.X, endPoint.Y });
			SetDimensionValue(feature, "ProjectionLineLength", projectionLineLength);
			SetDimensionValue(feature, "DimensionTextPoint", new double[] { (startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2 });
			return shape;
		}

		public override unsafe RadiusDimensionShape CreateRadiusDimension(Point2d startPoint, Point2d endPoint)
		{
			EnsureObject();
			RadiusDimensionShape shape = (RadiusDimensionShape)ShapeClass.CreateShape(FeatureType.RadiusDimension);
			Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
			SetDimensionValue(feature, "StartPoint", new double[] { startPoint.X, startPoint.Y });
			SetDimensionValue(feature, "EndPoint", new double[] { endPoint.X, endPoint.Y });
			SetDimensionValue(feature, "DimensionTextPoint", new double[] { (startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2 });
			return shape;
		}

		public override unsafe DiameterDimensionShape CreateDiameterDimension(Point2d startPoint, Point2d endPoint)
		{
			EnsureObject();
			DiameterDimensionShape shape = (DiameterDimensionShape)ShapeClass.CreateShape(FeatureType.DiameterDimension);
			Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
			SetDimensionValue(feature, "StartPoint", new double[] { startPoint.X, startPoint.Y });
			SetDimensionValue(feature, "EndPoint", new double[] { endPoint.X, endPoint.Y });
			SetDimensionValue(feature, "DimensionTextPoint", new double[] { (startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2 });
			return shape;
		}

		public override unsafe AngularDimensionShape CreateAngularDimension(Point2d centerPoint, Point2d startPoint, Point2d endPoint, double radius)
		{
			EnsureObject();
			AngularDimensionShape shape = (AngularDimensionShape)ShapeClass.CreateShape(FeatureType.AngularDimension);
			Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
			// The text point uses only the midpoint of start and end; the centre and radius do not
			// affect it.
			SetDimensionValue(feature, "CenterPoint", new double[] { centerPoint.X, centerPoint.Y });
			SetDimensionValue(feature, "StartPoint", new double[] { startPoint.X, startPoint.Y });
			SetDimensionValue(feature, "EndPoint", new double[] { endPoint.X, endPoint.Y });
			SetDimensionValue(feature, "Radius", radius);
			SetDimensionValue(feature, "DimensionTextPoint", new double[] { (startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2 });
			return shape;
		}

		public override unsafe ArcDimensionShape CreateArcDimension(Point2d centerPoint, double radius, double startAngle, double endAngle, double projectionLength)
		{
			EnsureObject();
			ArcDimensionShape shape = (ArcDimensionShape)ShapeClass.CreateShape(FeatureType.ArcDimension);
			Feature2dBase* feature = ((IShapeClassAdaptor)shape).GetNativeFeature();
			SetDimensionValue(feature, "CenterPoint", new double[] { centerPoint.X, centerPoint.Y });
			SetDimensionValue(feature, "Radius", radius);
			SetDimensionValue(feature, "StartAngle", startAngle);
			SetDimensionValue(feature, "EndAngle", endAngle);
			SetDimensionValue(feature, "ProjectionLineLength", projectionLength);
			// For an arc dimension the text point is placed at the centre, not between the angles.
			SetDimensionValue(feature, "DimensionTextPoint", new double[] { centerPoint.X, centerPoint.Y });
			return shape;
		}

		public override unsafe DrawComponentShape CreateDrawComponent(Int32 masterID, Point2d point, double scaleX, double scaleY, double angle)
		{
			EnsureObject();
			DrawComponentShape shape = (DrawComponentShape)ShapeClass.CreateShape(FeatureType.DrawComponent);
			DrawComponent2dFeature* feature = (DrawComponent2dFeature*)((IShapeClassAdaptor)shape).GetNativeFeature();
			// The master is assigned before the point, scale and angle are written. masterID is
			// passed on without a check here.
			SetDrawComponentMaster(feature, masterID);
			SetDrawComponentPoint(feature, point.X, point.Y);
			SetDrawComponentScale(feature, scaleX, scaleY);
			SetDrawComponentAngle(feature, angle);
			return shape;
		}

		public override unsafe ImageShape CreateImage(string filename, Point2d point, Alignment alignment, double angle)
		{
			EnsureObject();
			if (filename == null)
			{
				throw new ArgumentNullException();
			}
			// Alignment must be one of the nine values 0 through 8. The range is checked on the
			// integer value, so an undefined enum value cast from an int is rejected too.
			if ((int)alignment < 0 || (int)alignment > 8)
			{
				throw new ArgumentOutOfRangeException();
			}
			ImageShape shape = (ImageShape)ShapeClass.CreateShape(FeatureType.Image);
			// A zero return from the native image load becomes ArgumentException after the shape
			// has been created.
			if (SetImageFile((Image2dFeature*)((IShapeClassAdaptor)shape).GetNativeFeature(), filename, point.X, point.Y, (int)alignment, angle) == 0)
			{
				throw new ArgumentException();
			}
			return shape;
		}

		public override unsafe HatchShape CreateHatch(Shape[] outerShapes)
		{
			EnsureObject();
			if (outerShapes == null)
			{
				throw new ArgumentNullException();
			}
			// A hatch needs at least one outer shape. CreateRegion, by contrast, accepts an empty
			// array.
			if (outerShapes.Length == 0)
			{
				throw new ArgumentException();
			}
			Feature2dBase*[] features = new Feature2dBase*[outerShapes.Length];
			// Each input is checked for null and with its own EnsureObject before its native
			// pointer is collected, so one bad element throws before the hatch shape is created.
			for (int i = 0; i < outerShapes.Length; i++)
			{
				if (outerShapes[i] == null)
				{
					throw new ArgumentNullException();
				}
				((IShapeClassAdaptor)outerShapes[i]).EnsureObject();
				features[i] = ((IShapeClassAdaptor)outerShapes[i]).GetNativeFeature();
			}
			HatchShape shape = (HatchShape)ShapeClass.CreateShape(FeatureType.HatchShape);
			// The native features are passed in the same order as outerShapes.
			SetHatchRegions((Hatch2dFeature*)((IShapeClassAdaptor)shape).GetNativeFeature(), features);
			return shape;
		}

		public override ToleranceShape CreateTolerance(string text, Point2d point)
		{
			EnsureObject();
			if (text == null)
			{
				throw new ArgumentNullException();
			}
			ToleranceShape shape = (ToleranceShape)ShapeClass.CreateShape(FeatureType.Tolerance);
			shape.Point = point;
			// The point is set first. Text that TrySetText refuses then becomes ArgumentException.
			if (!shape.TrySetText(text))
			{
				throw new ArgumentException();
			}
			return shape;
		}

		public override unsafe RegionShape CreateRegion(Shape[] shapes)
		{
			EnsureObject();
			if (shapes == null)
			{
				throw new ArgumentNullException();
			}
			// An empty shapes array is allowed and produces a zero-length feature array for
			// SetRegionShapes.
			Feature2dBase*[] features = new Feature2dBase*[shapes.Length];
			for (int i = 0; i < shapes.Length; i++)
			{
				if (shapes[i] == null)
				{
					throw new ArgumentNullException();
				}
				((IShapeClassAdaptor)shapes[i]).EnsureObject();
				// As in CreateHatch, each shape is validated before its pointer is taken, so a
				// disposed shape throws before the region exists.
				features[i] = ((IShapeClassAdaptor)shapes[i]).GetNativeFeature();
			}
			RegionShape shape = (RegionShape)ShapeClass.CreateShape(FeatureType.Region);
			SetRegionShapes((Region2dFeature*)((IShapeClassAdaptor)shape).GetNativeFeature(), features);
			return shape;
		}
	}
}
