using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal class ArcShapeClass : StyledShape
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
				NativePoint2d* ptr = SDK.Arc2dFeature_getCenter((Arc2dFeature*)this.GetNativeFeature());
				return new Point2d(SDK.NativePoint2d_getX(ptr), SDK.NativePoint2d_getY(ptr));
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
		}

		[DebuggerNonUserCode]
		public override double Diameter
		{
			get
			{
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
		}

		[DebuggerNonUserCode]
		public override unsafe double EndAngle
		{
			get
			{
				this.EnsureObject();
				return SDK.Arc2dFeature_getEnd((Arc2dFeature*)this.GetNativeFeature());
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool CounterClockwise
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = SDK.Arc2dFeature_getDirection((Arc2dFeature*)this.GetNativeFeature()) == ArcDirection.ANTI_CLOCKWISE;
				return result;
			}
		}
	}
}
