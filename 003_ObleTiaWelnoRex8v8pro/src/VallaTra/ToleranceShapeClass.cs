using System;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class ToleranceShapeClass : DimensionShapeBase4
	{
		public override unsafe Point2d Point
		{
			get
			{
				EnsureObject();
				NativePoint2d* ptr = Module1.apom((Tolerance2dFeature*)GetNativeFeature());
				return new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
			}
		}

		public override string Text
		{
			set
			{
				if (!TrySetText(value))
				{
					throw new InvalidOperationException();
				}
			}
		}
	}
}
