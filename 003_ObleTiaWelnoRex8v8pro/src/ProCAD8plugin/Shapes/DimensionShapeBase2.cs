namespace VallaTra
{
	using ObleTia.WelnoRex;
	using ObleTia.WelnoRex.Geometry;
	using System.Runtime.InteropServices;

	internal abstract class DimensionShapeBase2 : ParallelDimensionShapeBase
	{
		public DimensionShapeBase2()
		{
			return;
		}

		public override unsafe ColorItem Color
		{
			get
			{
				this.EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					return this.doc.Colors.GetColorByNumber((int)Module1.alth(nativeFeature));
				}
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				this.EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					return this.doc.Linetypes.GetLinetypeByNumber((int)Module1.altj(nativeFeature));
				}
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				this.EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					return this.doc.Linewidths.GetLinewidthByNumber((int)
						Module1.altk(nativeFeature));
				}
			}
		}

		public override string DimensionText
		{
			get;
			set;
		}

		public override string DimentionText
		{
			get;
			set;
		}

		public override unsafe bool AutoDimensionText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = ((Module1.allt((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1) ? true : false);
				return result;
			}
		}

		public override unsafe DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get
			{
				this.EnsureObject();
				return Module1.alls((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe Point2d DimensionTextPoint
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)this.GetNativeFeature());
				Point2d point2 = new Point2d(Module1.algb(point), Module1.alfz(point));
				return point2;
			}
		}

		public override unsafe Point2d DimentionTextPoint
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)this.GetNativeFeature());
				Point2d point2 = new Point2d(Module1.algb(point), Module1.alfz(point));
				return point2;
			}
		}

		public override unsafe bool ExtendDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.aprt((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool AlwaysDimensionLineInside
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apru((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override string FontName
		{
			get;
			set;
		}

		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apyd((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe ColorItem TextColor
		{
			get
			{
				this.EnsureObject();
				Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
				return this.doc.Colors.GetColorByNumber((int)Module1.apyb(nativeFeature));
			}
		}

		public override unsafe bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = ((Module1.apxz((Dimension2dFeatureBase*)this.GetNativeFeature()) == 0) ? false : true);
				return result;
			}
		}

		public override unsafe double Slant
		{
			get
			{
				this.EnsureObject();
				return Module1.apxx((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe double FontHeight
		{
			get
			{
				this.EnsureObject();
				return Module1.apxv((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe double WidthScale
		{
			get
			{
				this.EnsureObject();
				return Module1.apxt((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe double Spacing
		{
			get
			{
				this.EnsureObject();
				return Module1.apxx((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe int Precision
		{
			get
			{
				this.EnsureObject();
				return Module1.apxq((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe bool ShowZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.aprx((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool ShowAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.aprw((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool ShowUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apry((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool ShowUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.aprz((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get
			{
				this.EnsureObject();
				return Module1.apxp((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe DimensionTextHorizontalPosition DimensionTextHorizontalPosition
		{
			get
			{
				this.EnsureObject();
				return Module1.apxo((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe double DimensionTextDistance
		{
			get
			{
				this.EnsureObject();
				return Module1.apxn((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe DimensionTextPositionAngleType DimensionTextAngleType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxm((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe double DimensionTextAngle
		{
			get
			{
				this.EnsureObject();
				return Module1.apxl((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe bool DimensionTextFullWidth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apxk((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe DimensionToleranceType ToleranceType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxj((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe double Tolerance1
		{
			get
			{
				this.EnsureObject();
				return Module1.apxi((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe double Tolerance2
		{
			get
			{
				this.EnsureObject();
				return Module1.apxh((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe bool ShowDimensionTextToleranceLimits
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apxg((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe int TolerancePrecision
		{
			get
			{
				this.EnsureObject();
				return Module1.apxf((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe bool ShowToleranceZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apsb((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool ShowToleranceAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apsa((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool ShowToleranceUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apsc((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool ShowToleranceUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apsd((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe bool ShowToleranceMinusZeroMark
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apse((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe double ToleranceTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				return Module1.apxe((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxd((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe TextHorizontalArrangeType ToleranceHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxc((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe bool ToleranceAddParenthesis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apxb((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override string PreText
		{
			get;
			set;
		}

		public override unsafe DimensionTextStepType InsideTextType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxa((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override string InsideText1
		{
			get;
			set;
		}

		public override string InsideTex2
		{
			get;
			set;
		}

		public override unsafe double InsideTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				return Module1.apwx((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe TextVerticalArrangeType InsideTextVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apww((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe TextHorizontalArrangeType InsideTextHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apwv((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe DimensionTextStepType PostTextType
		{
			get
			{
				this.EnsureObject();
				return Module1.apwu((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override string PostText1
		{
			get;
			set;
		}

		public override string PostText2
		{
			get;
			set;
		}

		public override unsafe double PostTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				return Module1.apwt((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe TextVerticalArrangeType PostTextVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apws((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe TextHorizontalArrangeType PostTextHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apwr((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe bool AutoArrowPosition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apwq((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
		}

		public override unsafe NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get
			{
				this.EnsureObject();
				return Module1.apwp((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.alth(this.GetNativeFeature());
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.altj(this.GetNativeFeature());
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.altk(this.GetNativeFeature());
			}
		}

		public override unsafe int TextColorNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.apyb((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
		}
	}
}
