using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal class DiameterDimensionShapeClass : DimensionShape2
	{
		public DiameterDimensionShapeClass()
		{
		}

		public override unsafe Point2d StartPoint
		{
			get
			{
				base.EnsureObject();
				NativePoint2d* native = Module1.amqd((DiameterDimension2dFeature*)this.GetNativeFeature());
				Point2d point2d = new Point2d((double)Module1.algb(native), (double)Module1.alfz(native));
				return point2d;
			}
		}

		public override unsafe Point2d EndPoint
		{
			get
			{
				base.EnsureObject();
				NativePoint2d* native = Module1.amqe((DiameterDimension2dFeature*)this.GetNativeFeature());
				Point2d point2d = new Point2d((double)Module1.algb(native), (double)Module1.alfz(native));
				return point2d;
			}
		}

		public override unsafe bool ShowStartDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				base.EnsureObject();
				bool flag = Module1.apti((DiameterDimension2dFeature*)this.GetNativeFeature()) == 1;
				return flag;
			}
		}

		public override unsafe bool ShowEndDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				base.EnsureObject();
				bool flag = Module1.aptk((DiameterDimension2dFeature*)this.GetNativeFeature()) == 1;
				return flag;
			}
		}

		public override unsafe ArrowType StartArrowType
		{
			get
			{
				base.EnsureObject();
				return Module1.aptl((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe ArrowType EndArrowType
		{
			get
			{
				base.EnsureObject();
				return Module1.aptm((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double StartArrowSize
		{
			get
			{
				base.EnsureObject();
				return Module1.aptn((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double EndArrowSize
		{
			get
			{
				base.EnsureObject();
				return Module1.apto((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double StartOutsideLength
		{
			get
			{
				base.EnsureObject();
				return Module1.aptp((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double EndOutsideLength
		{
			get
			{
				base.EnsureObject();
				return Module1.aptq((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe LengthUnitFormatType LengthUnitFormatType
		{
			get
			{
				base.EnsureObject();
				return Module1.apts((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double LengthScale
		{
			get
			{
				base.EnsureObject();
				return Module1.apud((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double LengthRound
		{
			get
			{
				base.EnsureObject();
				return Module1.aptt((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe DimensionSeparateTextType SeparateText
		{
			get
			{
				base.EnsureObject();
				return Module1.aptu((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe bool AddRPhi
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				base.EnsureObject();
				bool flag = Module1.aptv((DiameterDimension2dFeature*)this.GetNativeFeature()) == 1;
				return flag;
			}
		}
	}
}
