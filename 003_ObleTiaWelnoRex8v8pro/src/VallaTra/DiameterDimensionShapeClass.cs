/*
 * Maps the diameter-dimension properties of a styled shape onto one native diameter-dimension
 * feature. Getters call EnsureObject, cast the native feature and read each value straight from
 * it, while every setter hands the property name and value to SetDimensionValue instead of writing
 * natively.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal class DiameterDimensionShapeClass : StyledDiameterDimensionShapeBase
	{
		public DiameterDimensionShapeClass()
		{
		}

		public override unsafe Point2d StartPoint
		{
			get
			{
				// EnsureObject has already matched the feature type to this class before the cast
				// to DiameterDimension2dFeature.
				base.EnsureObject();
				NativePoint2d* native = Module1.amqd((DiameterDimension2dFeature*)this.GetNativeFeature());
				// Both coordinates come from the same native point: Module1.algb supplies the
				// first Point2d constructor argument and Module1.alfz the second.
				Point2d point2d = new Point2d((double)Module1.algb(native), (double)Module1.alfz(native));
				return point2d;
			}
			set
			{
				// Writes go through SetDimensionValue keyed by the property name, giving every
				// setter one shared path.
				SetDimensionValue("StartPoint", value);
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
			set
			{
				SetDimensionValue("EndPoint", value);
			}
		}

		public override unsafe bool ShowStartDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				base.EnsureObject();
				// Only a native value of exactly 1 reads as true; 0 and any other value read as
				// false.
				bool flag = Module1.apti((DiameterDimension2dFeature*)this.GetNativeFeature()) == 1;
				return flag;
			}
			set
			{
				SetDimensionValue("ShowStartDimensionLine", value);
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
			set
			{
				SetDimensionValue("ShowEndDimensionLine", value);
			}
		}

		public override unsafe ArrowType StartArrowType
		{
			get
			{
				base.EnsureObject();
				return Module1.aptl((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("StartArrowType", value);
			}
		}

		public override unsafe ArrowType EndArrowType
		{
			get
			{
				base.EnsureObject();
				return Module1.aptm((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("EndArrowType", value);
			}
		}

		public override unsafe double StartArrowSize
		{
			get
			{
				base.EnsureObject();
				return Module1.aptn((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("StartArrowSize", value);
			}
		}

		public override unsafe double EndArrowSize
		{
			get
			{
				base.EnsureObject();
				return Module1.apto((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("EndArrowSize", value);
			}
		}

		public override unsafe double StartOutsideLength
		{
			get
			{
				base.EnsureObject();
				return Module1.aptp((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("StartOutsideLength", value);
			}
		}

		public override unsafe double EndOutsideLength
		{
			get
			{
				base.EnsureObject();
				return Module1.aptq((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("EndOutsideLength", value);
			}
		}

		public override unsafe LengthUnitFormatType LengthUnitFormatType
		{
			get
			{
				base.EnsureObject();
				return Module1.apts((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LengthUnitFormatType", value);
			}
		}

		public override unsafe double LengthScale
		{
			get
			{
				base.EnsureObject();
				return Module1.apud((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LengthScale", value);
			}
		}

		public override unsafe double LengthRound
		{
			get
			{
				base.EnsureObject();
				return Module1.aptt((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LengthRound", value);
			}
		}

		public override unsafe DimensionSeparateTextType SeparateText
		{
			get
			{
				base.EnsureObject();
				return Module1.aptu((DiameterDimension2dFeature*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("SeparateText", value);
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
			set
			{
				SetDimensionValue("AddRPhi", value);
			}
		}
		/// <summary>
		/// The only property whose getter also takes the name-keyed path, GetDimensionValue,
		/// instead of a direct native read.
		/// </summary>
		public override ObleTia.WelnoRex.DimensionArrowPosition ArrowPosition { get { return GetDimensionValue<ObleTia.WelnoRex.DimensionArrowPosition>("ArrowPosition"); } set { SetDimensionValue("ArrowPosition", value); } }
	}
}
