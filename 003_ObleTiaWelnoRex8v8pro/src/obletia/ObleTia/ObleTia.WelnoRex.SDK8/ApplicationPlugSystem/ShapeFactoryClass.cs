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

		[DebuggerNonUserCode]
		protected void EnsureObject()
		{
		}

		public override LineShape CreateLine(Point2d startPoint, Point2d endPoint)
		{
			throw new NotSupportedException();
		}

		public override PolylineShape CreatePolyline(Point2d[] points)
		{
			throw new NotSupportedException();
		}

		public override CircleShape CreateCircle(Point2d center, double radius)
		{
			throw new NotSupportedException();
		}

		public override ArcShape CreateArc(Point2d center, double radius, double startAngle, double endAngle)
		{
			throw new NotSupportedException();
		}

		public override EllipseShape CreateEllipse(Point2d center, double majorRadius, double minorRadius, double angle)
		{
			throw new NotSupportedException();
		}

		public override EllipseArcShape CreateEllipseArc(Point2d center, double majorRadius, double minorRadius, double angle, double startAngle, double endAngle)
		{
			throw new NotSupportedException();
		}

		public override InfiniteLineShape CreateInfiniteLine(Point2d point, double angle)
		{
			throw new NotSupportedException();
		}

		public override HalfInfiniteLineShape CreateHalfInfiniteLine(Point2d point, double angle)
		{
			throw new NotSupportedException();
		}

		public override BSplineCurveShape CreateBSplineCurve(Point2d[] points, bool close)
		{
			throw new NotSupportedException();
		}

		public override PointMarkerShape CreatePointMarker(Point2d point)
		{
			throw new NotSupportedException();
		}

		public override BalloonShape CreateBalloon(string text, Point2d[] points)
		{
			throw new NotSupportedException();
		}

		public override LeadShape CreateLead(string text, Point2d[] points)
		{
			throw new NotSupportedException();
		}

		public override TextShape CreateText(string text, Point2d point, double angle)
		{
			throw new NotSupportedException();
		}

		public override LinearDimensionShape CreateLinearDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength, bool horizontal)
		{
			throw new NotSupportedException();
		}

		public override ParallelDimensionShape CreateParallelDimension(Point2d startPoint, Point2d endPoint, double projectionLineLength)
		{
			throw new NotSupportedException();
		}

		public override RadiusDimensionShape CreateRadiusDimension(Point2d startPoint, Point2d endPoint)
		{
			throw new NotSupportedException();
		}

		public override DiameterDimensionShape CreateDiameterDimension(Point2d startPoint, Point2d endPoint)
		{
			throw new NotSupportedException();
		}

		public override AngularDimensionShape CreateAngularDimension(Point2d centerPoint, Point2d startPoint, Point2d endPoint, double radius)
		{
			throw new NotSupportedException();
		}

		public override ArcDimensionShape CreateArcDimension(Point2d centerPoint, double radius, double startAngle, double endAngle, double projectionLength)
		{
			throw new NotSupportedException();
		}

		public override DrawComponentShape CreateDrawComponent(Int32 masterID, Point2d point, double scaleX, double scaleY, double angle)
		{
			throw new NotSupportedException();
		}

		public override ImageShape CreateImage(string filename, Point2d point, Alignment alignment, double angle)
		{
			throw new NotSupportedException();
		}

		public override HatchShape CreateHatch(Shape[] outerShapes)
		{
			throw new NotSupportedException();
		}

		public override ToleranceShape CreateTolerance(string text, Point2d point)
		{
			throw new NotSupportedException();
		}

		public override RegionShape CreateRegion(Shape[] shapes)
		{
			throw new NotSupportedException();
		}
	}
}
