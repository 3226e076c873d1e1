/*
 * Describes a location on a shape as a parameter value and computes the 2D point from the shape
 * each time it is asked for.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using ObleTia.WelnoRex.Geometry;
	using System;

	internal class PointOnShapeClass : PointOnShape
	{
		protected BasicShape shape;

		protected double param;

		public PointOnShapeClass(BasicShape shape, double param)
		{
			this.shape = shape;
			this.param = param;
		}

		public override Point2d Point
		{
			get
			{
				BasicShape basicShape = this.shape;
				if (basicShape == null)
				{
					throw new ObjectDisposedException("");
				}
				// Nothing is cached, so the point follows any later change to the shape's
				// geometry; a null shape raises ObjectDisposedException instead.
				return basicShape.GetPointAtParameter(this.param);
			}
		}

		public override double Parameter
		{
			get
			{
				return this.param;
			}
		}

		public override BasicShape Shape
		{
			get
			{
				return this.shape;
			}
		}
	}
}
