/*
 * Supplies a half-infinite line's geometry: after EnsureObject, Point and Angle read the native
 * semi-infinite line and write through helper setters. The parameter range starts at a native
 * value and runs to positive infinity.
 */
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class HalfInfiniteLineShapeClass : StyledHalfInfiniteLineShapeBase
	{
		public override unsafe Point2d Point
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* ptr = Module1.aonk((SemiInfiniteLine2dFeature*)this.GetNativeFeature());
				return new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
			}
			set
			{
				this.EnsureObject();
				SetHalfInfiniteLinePoint((SemiInfiniteLine2dFeature*)this.GetNativeFeature(), value.X, value.Y);
			}
		}

		public override unsafe double Angle
		{
			get
			{
				this.EnsureObject();
				SemiInfiniteLine2dFeature* nativeFeature = (SemiInfiniteLine2dFeature*)this.GetNativeFeature();
				// The direction read by aonl goes through alkj with alki and then anny, and alkz
				// converts that result before it is returned.
				double rad = Module1.anny(Module1.alkj(Module1.alki(), Module1.aonl(nativeFeature)));
				return Module1.alkz(rad);
			}
			set
			{
				this.EnsureObject();
				SetHalfInfiniteLineAngle((SemiInfiniteLine2dFeature*)this.GetNativeFeature(), value);
			}
		}

		public override unsafe double StartParameter
		{
			get
			{
				this.EnsureObject();
				return GetInfiniteLineStartParameter(this.GetNativeFeature());
			}
		}

		public override double EndParameter
		{
			get
			{
				this.EnsureObject();
				// The line has no far end, so its end parameter is positive infinity.
				return double.PositiveInfinity;
			}
		}
	}
}
