/*
 * Wraps a natively stored ellipse feature as a managed ellipse shape. Each getter first calls
 * EnsureObject, so a stale or mistyped wrapper throws, and then reads from the feature that
 * GetNativeFeature resolves. Each setter passes its value to a native setter and turns a zero
 * result into an exception. The parameter range, periodicity and period each come from their own
 * GetCurveParameterRange call.
 */
using System;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class EllipseShapeClass : StyledEllipseShapeBase
	{
		public override unsafe Point2d Center
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* ptr = Module1.aoai((Ellipse2dFeature*)this.GetNativeFeature());
				return new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
			}
			set
			{
				EnsureObject();
				// A zero return means the native side refused the new center, which is reported as
				// InvalidOperationException; refused radii below raise ArgumentOutOfRangeException
				// instead.
				if (SetCurveCenter(GetNativeFeature(), value.X, value.Y) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		public override unsafe double MajorRadius
		{
			get
			{
				this.EnsureObject();
				return Module1.aoak((Ellipse2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetEllipseMajorRadius(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		public override unsafe double MinorRadius
		{
			get
			{
				this.EnsureObject();
				return Module1.aoal((Ellipse2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetEllipseMinorRadius(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		public override unsafe double RotationAngle
		{
			get
			{
				this.EnsureObject();
				return Module1.aoam((Ellipse2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetEllipseRotationAngle(GetNativeFeature(), value) == 0)
				{
					throw new InvalidOperationException();
				}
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

		public override bool IsComposite
		{
			get
			{
				EnsureObject();
				// EnsureObject still runs here, so a disposed wrapper throws even though the
				// answer is constant.
				return false;
			}
		}

		public override unsafe double StartParameter
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				return start;
			}
		}

		public override unsafe double EndParameter
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				return end;
			}
		}

		public override unsafe bool IsPeriodic
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				return periodic != 0;
			}
		}

		public override unsafe double Period
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				// A non-periodic curve reports a period of 0.0; a periodic range from 0 to 6.28
				// gives 6.28.
				return periodic != 0 ? end - start : 0.0;
			}
		}
	}
}
