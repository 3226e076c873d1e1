using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class EllipseShapeClass : StyledShapeBase
	{
		public override unsafe Point2d Center
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* ptr = Module1.aoai((Ellipse2dFeature*)this.GetNativeFeature());
				return new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
			}
		}

		public override unsafe double MajorRadius
		{
			get
			{
				this.EnsureObject();
				return Module1.aoak((Ellipse2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double MinorRadius
		{
			get
			{
				this.EnsureObject();
				return Module1.aoal((Ellipse2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double RotationAngle
		{
			get
			{
				this.EnsureObject();
				return Module1.aoam((Ellipse2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double Area
		{
			get
			{
				this.EnsureObject();
				return Module1.alxl(this.GetNativeFeature());
			}
		}
	}
}
