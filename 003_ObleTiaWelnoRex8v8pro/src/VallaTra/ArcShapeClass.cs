/*
 * Gives arc shapes their arc geometry by reading the native arc feature and writing through
 * helpers that report failure with a zero return. Each member that touches the native feature
 * calls EnsureObject first, so a stale shape throws before native access. Diameter and the
 * endpoints are derived from other members rather than read directly.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal class ArcShapeClass : StyledArcShapeBase
	{
		public ArcShapeClass()
		{
		}

		[DebuggerNonUserCode]
		public override unsafe Point2d Center
		{
			get
			{
				this.EnsureObject();
				// EnsureObject has already confirmed that the native type maps to this class, and
				// the arc cast depends on that.
				NativePoint2d* ptr = SDK.Arc2dFeature_getCenter((Arc2dFeature*)this.GetNativeFeature());
				return new Point2d(SDK.NativePoint2d_getX(ptr), SDK.NativePoint2d_getY(ptr));
			}
			set
			{
				EnsureObject();
				// A zero return from the native write becomes InvalidOperationException; the
				// centre is left to the native side.
				if (SetCurveCenter(GetNativeFeature(), value.X, value.Y) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		[DebuggerNonUserCode]
		public override unsafe double Radius
		{
			get
			{
				this.EnsureObject();
				return SDK.Arc2dFeature_getRadius((Arc2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// A radius the native setter refuses is reported as ArgumentOutOfRangeException.
				if (SetCurveRadius(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		[DebuggerNonUserCode]
		public override double Diameter
		{
			get
			{
				// Derived from Radius. A radius of 2.5 reads as 5.0, and setting 5.0 stores 2.5
				// through the Radius setter and its check.
				return this.Radius * 2.0;
			}
			set
			{
				this.Radius = value * 0.5;
			}
		}

		[DebuggerNonUserCode]
		public override unsafe double StartAngle
		{
			get
			{
				this.EnsureObject();
				return SDK.Arc2dFeature_getStart((Arc2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetCurveStartAngle(GetNativeFeature(), value) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		[DebuggerNonUserCode]
		public override unsafe double EndAngle
		{
			get
			{
				this.EnsureObject();
				return SDK.Arc2dFeature_getEnd((Arc2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetCurveEndAngle(GetNativeFeature(), value) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool CounterClockwise
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// True only when the native direction equals the anticlockwise value; any other
				// direction reads as false.
				bool result = SDK.Arc2dFeature_getDirection((Arc2dFeature*)this.GetNativeFeature()) == ArcDirection.ANTI_CLOCKWISE;
				return result;
			}
			set
			{
				EnsureObject();
				if (SetCurveDirection(GetNativeFeature(), value ? ArcDirection.ArcCounterclockWise : 0) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		public override unsafe double StartParameter
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				// All four parameter properties call the same native range query and keep a
				// different output, so each read queries the native feature again.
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
				// A periodic range from 0 to 2π gives a period of 2π; a non-periodic arc reports
				// 0.0.
				return periodic != 0 ? end - start : 0.0;
			}
		}

		public override Point2d StartPoint
		{
			get
			{
				// The endpoints are evaluated at the parameter range limits rather than read from
				// stored points.
				return GetPointAtParameter(StartParameter);
			}
		}

		public override Point2d EndPoint
		{
			get
			{
				return GetPointAtParameter(EndParameter);
			}
		}
	}
}
