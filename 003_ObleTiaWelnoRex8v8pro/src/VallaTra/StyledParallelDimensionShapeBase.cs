/*
 * Adds the style and dimension-text properties of a parallel dimension on top of the
 * native-feature binding of the base class. Most getters call EnsureObject and then read one value
 * straight from the native feature, seen as a Dimension2dFeatureBase. Flags are turned into bool,
 * and color, linetype and linewidth numbers are resolved through the document's tables. String
 * properties and every setter instead go through GetDimensionValue and SetDimensionValue, keyed by
 * a property name string. Pairs such as DimensionText and DimentionText, or Color and ColorNumber,
 * share one key, so both members of a pair address the same stored value.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using ObleTia.WelnoRex.Geometry;
	using System.Runtime.InteropServices;

	internal abstract class StyledParallelDimensionShapeBase : ParallelDimensionShapeBase
	{
		public StyledParallelDimensionShapeBase()
		{
			return;
		}

		/// <summary>
		/// Temporary shapes get null because the color comes from doc.Colors. Otherwise the native
		/// color number is cast to int and looked up there. The setter sends the ColorItem under
		/// the "ColorNumber" key, which ColorNumber also uses for a plain int.
		/// </summary>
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
			set
			{
				SetDimensionValue("ColorNumber", value);
			}
		}

		/// <summary>
		/// Follows the Color pattern, using doc.Linetypes and the "LinetypeNumber" key shared with
		/// LinetypeNumber.
		/// </summary>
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
			set
			{
				SetDimensionValue("LinetypeNumber", value);
			}
		}

		/// <summary>
		/// Follows the Color pattern, using doc.Linewidths and the "LinewidthNumber" key shared
		/// with LinewidthNumber.
		/// </summary>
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
			set
			{
				SetDimensionValue("LinewidthNumber", value);
			}
		}

		/// <summary>
		/// Like every string property in this class, it reads and writes through the keyed
		/// accessors instead of a direct native call.
		/// </summary>
		public override string DimensionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

		/// <summary>
		/// Uses the same "DimensionText" key as DimensionText, so both names read and write one
		/// value.
		/// </summary>
		public override string DimentionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

		/// <summary>
		/// Unlike the other flags here, any native value except 1 reads as true: 0 gives true and 1
		/// gives false. The cast to Dimension2dFeatureBase relies on EnsureObject having matched
		/// the feature type to this class.
		/// </summary>
		public override unsafe bool AutoDimensionText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = ((Module1.allt((Dimension2dFeatureBase*)this.GetNativeFeature()) != 1) ? true : false);
				return result;
			}
			set
			{
				SetDimensionValue("AutoDimensionText", value);
			}
		}

		/// <summary>
		/// Enum-typed getters return the native value directly as the enum, with no mapping in this
		/// class.
		/// </summary>
		public override unsafe DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get
			{
				this.EnsureObject();
				return Module1.alls((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextPositionFreeMode", value);
			}
		}

		/// <summary>
		/// A new Point2d is built from the two coordinates read off the native point; writes go
		/// through the "DimensionTextPoint" key.
		/// </summary>
		public override unsafe Point2d DimensionTextPoint
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)this.GetNativeFeature());
				Point2d point2 = new Point2d(Module1.algb(point), Module1.alfz(point));
				return point2;
			}
			set
			{
				SetDimensionValue("DimensionTextPoint", value);
			}
		}

		/// <summary>
		/// Same native read and same key as DimensionTextPoint.
		/// </summary>
		public override unsafe Point2d DimentionTextPoint
		{
			get
			{
				this.EnsureObject();
				NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)this.GetNativeFeature());
				Point2d point2 = new Point2d(Module1.algb(point), Module1.alfz(point));
				return point2;
			}
			set
			{
				SetDimensionValue("DimensionTextPoint", value);
			}
		}

		/// <summary>
		/// This flag, like most in the class, is true only when the native value is exactly 1, so 2
		/// reads as false.
		/// </summary>
		public override unsafe bool ExtendDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.aprt((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
			set
			{
				SetDimensionValue("ExtendDimensionLine", value);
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
			set
			{
				SetDimensionValue("AlwaysDimensionLineInside", value);
			}
		}

		public override string FontName { get { return GetDimensionValue<string>("FontName"); } set { SetDimensionValue("FontName", value); } }

		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apyd((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
			set
			{
				SetDimensionValue("UseTextColor", value);
			}
		}

		/// <summary>
		/// Reads the same native value as TextColorNumber and resolves it through doc.Colors; the
		/// setter shares the "TextColorNumber" key.
		/// </summary>
		public override unsafe ColorItem TextColor
		{
			get
			{
				this.EnsureObject();
				Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
				return this.doc.Colors.GetColorByNumber((int)Module1.apyb(nativeFeature));
			}
			set
			{
				SetDimensionValue("TextColorNumber", value);
			}
		}

		/// <summary>
		/// Any nonzero native value reads as true here, so 2 gives true, though the flags that
		/// compare with 1 would read it as false.
		/// </summary>
		public override unsafe bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = ((Module1.apxz((Dimension2dFeatureBase*)this.GetNativeFeature()) == 0) ? false : true);
				return result;
			}
			set
			{
				SetDimensionValue("Bold", value);
			}
		}

		public override unsafe double Slant
		{
			get
			{
				this.EnsureObject();
				return Module1.apxx((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("Slant", value);
			}
		}

		public override unsafe double FontHeight
		{
			get
			{
				this.EnsureObject();
				return Module1.apxv((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("FontHeight", value);
			}
		}

		public override unsafe double WidthScale
		{
			get
			{
				this.EnsureObject();
				return Module1.apxt((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("WidthScale", value);
			}
		}

		public override unsafe double Spacing
		{
			get
			{
				this.EnsureObject();
				return Module1.apxr((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("Spacing", value);
			}
		}

		/// <summary>
		/// Values pass through unchanged in both directions; this class does no range checking on
		/// them.
		/// </summary>
		public override unsafe int Precision
		{
			get
			{
				this.EnsureObject();
				return Module1.apxq((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("Precision", value);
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
			set
			{
				SetDimensionValue("ShowZero", value);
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
			set
			{
				SetDimensionValue("ShowAboveZero", value);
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
			set
			{
				SetDimensionValue("ShowUnitZero1", value);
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
			set
			{
				SetDimensionValue("ShowUnitZero2", value);
			}
		}

		public override unsafe DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get
			{
				this.EnsureObject();
				return Module1.apxp((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextVerticalPosition", value);
			}
		}

		public override unsafe DimensionTextHorizontalPosition DimensionTextHorizontalPosition
		{
			get
			{
				this.EnsureObject();
				return Module1.apxo((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextHorizontalPosition", value);
			}
		}

		public override unsafe double DimensionTextDistance
		{
			get
			{
				this.EnsureObject();
				return Module1.apxn((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextDistance", value);
			}
		}

		public override unsafe DimensionTextPositionAngleType DimensionTextAngleType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxm((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextAngleType", value);
			}
		}

		public override unsafe double DimensionTextAngle
		{
			get
			{
				this.EnsureObject();
				return Module1.apxl((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextAngle", value);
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
			set
			{
				SetDimensionValue("DimensionTextFullWidth", value);
			}
		}

		public override unsafe DimensionToleranceType ToleranceType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxj((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ToleranceType", value);
			}
		}

		/// <summary>
		/// Tolerance1 and Tolerance2 come from separate native reads and separate keys; nothing
		/// here relates one to the other.
		/// </summary>
		public override unsafe double Tolerance1
		{
			get
			{
				this.EnsureObject();
				return Module1.apxi((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("Tolerance1", value);
			}
		}

		public override unsafe double Tolerance2
		{
			get
			{
				this.EnsureObject();
				return Module1.apxh((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("Tolerance2", value);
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
			set
			{
				SetDimensionValue("ShowDimensionTextToleranceLimits", value);
			}
		}

		public override unsafe int TolerancePrecision
		{
			get
			{
				this.EnsureObject();
				return Module1.apxf((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("TolerancePrecision", value);
			}
		}

		/// <summary>
		/// The five tolerance zero flags use the exactly-1 rule, each with its own native read and
		/// key.
		/// </summary>
		public override unsafe bool ShowToleranceZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apsb((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
			set
			{
				SetDimensionValue("ShowToleranceZero", value);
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
			set
			{
				SetDimensionValue("ShowToleranceAboveZero", value);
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
			set
			{
				SetDimensionValue("ShowToleranceUnitZero1", value);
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
			set
			{
				SetDimensionValue("ShowToleranceUnitZero2", value);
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
			set
			{
				SetDimensionValue("ShowToleranceMinusZeroMark", value);
			}
		}

		/// <summary>
		/// The tolerance text ratio and the two tolerance arrange types follow the same
		/// read-native, write-by-key pattern as the inside and post text groups below.
		/// </summary>
		public override unsafe double ToleranceTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				return Module1.apxe((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ToleranceTextSizeRatio", value);
			}
		}

		public override unsafe TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxd((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ToleranceVerticalArrangeType", value);
			}
		}

		public override unsafe TextHorizontalArrangeType ToleranceHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxc((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ToleranceHorizontalArrangeType", value);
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
			set
			{
				SetDimensionValue("ToleranceAddParenthesis", value);
			}
		}

		/// <summary>
		/// Stored under the "PreText" key and, like the other strings, read back through
		/// GetDimensionValue.
		/// </summary>
		public override string PreText { get { return GetDimensionValue<string>("PreText"); } set { SetDimensionValue("PreText", value); } }

		/// <summary>
		/// The inside-text group consists of a type, two strings, a size ratio and two arrange
		/// types, each with its own native read or key.
		/// </summary>
		public override unsafe DimensionTextStepType InsideTextType
		{
			get
			{
				this.EnsureObject();
				return Module1.apxa((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextType", value);
			}
		}

		public override string InsideText1 { get { return GetDimensionValue<string>("InsideText1"); } set { SetDimensionValue("InsideText1", value); } }

		/// <summary>
		/// Reads and writes the "InsideText2" key, the partner of InsideText1.
		/// </summary>
		public override string InsideTex2 { get { return GetDimensionValue<string>("InsideText2"); } set { SetDimensionValue("InsideText2", value); } }

		public override unsafe double InsideTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				return Module1.apwx((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextSizeRatio", value);
			}
		}

		public override unsafe TextVerticalArrangeType InsideTextVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apww((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextVerticalArrangeType", value);
			}
		}

		public override unsafe TextHorizontalArrangeType InsideTextHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apwv((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextHorizontalArrangeType", value);
			}
		}

		/// <summary>
		/// The post-text group mirrors the inside-text group member for member, with "PostText"
		/// keys.
		/// </summary>
		public override unsafe DimensionTextStepType PostTextType
		{
			get
			{
				this.EnsureObject();
				return Module1.apwu((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextType", value);
			}
		}

		public override string PostText1 { get { return GetDimensionValue<string>("PostText1"); } set { SetDimensionValue("PostText1", value); } }

		public override string PostText2 { get { return GetDimensionValue<string>("PostText2"); } set { SetDimensionValue("PostText2", value); } }

		public override unsafe double PostTextSizeRatio
		{
			get
			{
				this.EnsureObject();
				return Module1.apwt((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextSizeRatio", value);
			}
		}

		public override unsafe TextVerticalArrangeType PostTextVerticalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apws((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextVerticalArrangeType", value);
			}
		}

		public override unsafe TextHorizontalArrangeType PostTextHorizontalArrangeType
		{
			get
			{
				this.EnsureObject();
				return Module1.apwr((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextHorizontalArrangeType", value);
			}
		}

		/// <summary>
		/// Uses the exactly-1 rule; NotSettledArrowPositionMode below is read as an enum.
		/// </summary>
		public override unsafe bool AutoArrowPosition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				bool result = Module1.apwq((Dimension2dFeatureBase*)this.GetNativeFeature()) == 1;
				return result;
			}
			set
			{
				SetDimensionValue("AutoArrowPosition", value);
			}
		}

		public override unsafe NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get
			{
				this.EnsureObject();
				return Module1.apwp((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("NotSettledArrowPositionMode", value);
			}
		}

		/// <summary>
		/// Returns the raw native color number with no table lookup, so unlike Color it also gives
		/// a value for Temporary shapes.
		/// </summary>
		public override unsafe int ColorNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.alth(this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ColorNumber", value);
			}
		}

		/// <summary>
		/// The raw number behind Linetype, given for Temporary shapes as well.
		/// </summary>
		public override unsafe int LinetypeNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.altj(this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LinetypeNumber", value);
			}
		}

		/// <summary>
		/// The raw number behind Linewidth, given for Temporary shapes as well.
		/// </summary>
		public override unsafe int LinewidthNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.altk(this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LinewidthNumber", value);
			}
		}

		/// <summary>
		/// The raw number behind TextColor, read from the same native accessor.
		/// </summary>
		public override unsafe int TextColorNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.apyb((Dimension2dFeatureBase*)this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("TextColorNumber", value);
			}
		}
	}
}
