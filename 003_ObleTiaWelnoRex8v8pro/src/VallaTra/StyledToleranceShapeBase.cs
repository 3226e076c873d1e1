/*
 * Maps the dimension-style settings of a tolerance shape onto its native feature. Getters take the
 * pointer from GetNativeFeature, cast it to Dimension2dFeatureBase for dimension fields, and call
 * a native accessor directly. Setters never write the feature themselves: they pass a
 * property-name key and the value to SetDimensionValue, and a zero result becomes
 * ArgumentException. Every accessor starts with EnsureObject. The Color, Linetype, Linewidth and
 * TextColor setters check ownership and then assign the matching number property, so each of those
 * values has a single write path.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	/// <summary>
	/// Relies on shapeClassType, doc, GetNativeFeature, GetDimensionValue and SetDimensionValue
	/// inherited through ToleranceShapeBase. Subclasses such as ToleranceShapeClass add the
	/// shape-specific members.
	/// </summary>
	internal abstract class StyledToleranceShapeBase : ToleranceShapeBase
	{
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				// Temporary shapes return null here instead of looking the number up in
				// doc.Colors. ColorNumber still returns the raw number for them.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.Colors.GetColorByNumber((int)Module1.alth(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// For a temporary shape the item may belong to any document, since only its Number
				// is used. Every other shape requires the item to come from doc.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				// Assigning ColorNumber makes this write use the same "ColorNumber" key as a
				// direct number assignment.
				ColorNumber = value.Number;
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				// Same temporary-shape rule as Color: null is returned and doc.Linetypes is never
				// consulted.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.Linetypes.GetLinetypeByNumber((int)Module1.altj(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Same ownership rule as Color; the number is then written through LinetypeNumber
				// and its "LinetypeNumber" key.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LinetypeNumber = value.Number;
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.Linewidths.GetLinewidthByNumber((int)Module1.altk(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				// Writes through LinewidthNumber, so the item's Number must be accepted by
				// SetDimensionValue or ArgumentException follows.
				LinewidthNumber = value.Number;
			}
		}

		public override unsafe string DimensionText
		{
			get
			{
				EnsureObject();
				// String values come back from GetDimensionValue as an object. The key and the
				// expected type are passed in, and the result is cast to string.
				return (string)GetDimensionValue(GetNativeFeature(), "DimensionText", typeof(string));
			}
			set
			{
				EnsureObject();
				// A null value is rejected before the native call. An empty string is not checked
				// here and goes on to SetDimensionValue.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (SetDimensionValue(GetNativeFeature(), "DimensionText", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// Forwards both directions to DimensionText, so reads and writes get the same checks and
		/// exceptions.
		/// </summary>
		public override string DimentionText
		{
			get
			{
				return DimensionText;
			}
			set
			{
				DimensionText = value;
			}
		}

		public override unsafe bool AutoDimensionText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// The getter reports true for any native value other than 1. For example 0 gives
				// true, 1 gives false and 2 gives true.
				return Module1.allt((Dimension2dFeatureBase*)GetNativeFeature()) != 1;
			}
			set
			{
				EnsureObject();
				// The bool is turned into 1 or 0 here. The other bool setters pass the bool itself
				// to SetDimensionValue.
				if (SetDimensionValue(GetNativeFeature(), "AutoDimensionText", value ? 1 : 0) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get
			{
				EnsureObject();
				return Module1.alls((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextPositionFreeMode", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe Point2d DimensionTextPoint
		{
			get
			{
				EnsureObject();
				Feature2dBase* nativeFeature = GetNativeFeature();
				NativePoint2d* ptr = Module1.alla((Dimension2dFeatureBase*)nativeFeature);
				// The values from Module1.algb and Module1.alfz become the Point2d constructor
				// arguments in that order.
				return new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
			}
			set
			{
				EnsureObject();
				// The point is checked by ApiUtility.EnsureFiniteValue, then sent as a two-element
				// double array holding X then Y.
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextPoint", new double[] { value.X, value.Y }) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// The getter repeats DimensionTextPoint's read, and the setter forwards to
		/// DimensionTextPoint with its finite check.
		/// </summary>
		public override unsafe Point2d DimentionTextPoint
		{
			get
			{
				EnsureObject();
				Feature2dBase* nativeFeature = GetNativeFeature();
				NativePoint2d* ptr = Module1.alla((Dimension2dFeatureBase*)nativeFeature);
				return new Point2d(Module1.algb(ptr), Module1.alfz(ptr));
			}
			set
			{
				DimensionTextPoint = value;
			}
		}

		public override unsafe bool ExtendDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Boolean getters of this kind compare with 1, so any other native value,
				// including 2, reads as false. Bold is the exception.
				return Module1.aprt((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ExtendDimensionLine", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool AlwaysDimensionLineInside
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Same compare-with-1 rule. The setter passes the bool unchanged under the
				// "AlwaysDimensionLineInside" key.
				return Module1.apru((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "AlwaysDimensionLineInside", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe string FontName
		{
			get
			{
				EnsureObject();
				// Read through the same string path as DimensionText, using the "FontName" key.
				return (string)GetDimensionValue(GetNativeFeature(), "FontName", typeof(string));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A font name the native side rejects makes SetDimensionValue return 0, which
				// surfaces as ArgumentException.
				if (SetDimensionValue(GetNativeFeature(), "FontName", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apyd((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "UseTextColor", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe ColorItem TextColor
		{
			get
			{
				EnsureObject();
				Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
				// Unlike Color, there is no temporary-shape check here, so a temporary shape still
				// resolves its text color through doc.Colors.
				return doc.Colors.GetColorByNumber((int)Module1.apyb(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Same ownership rule as Color. The write goes through TextColorNumber and the
				// "TextColorNumber" key.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				TextColorNumber = value.Number;
			}
		}

		public override unsafe bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Bold treats any non-zero native value as true, so 2 reads as true here but as
				// false in the compare-with-1 getters.
				return Module1.apxz((Dimension2dFeatureBase*)GetNativeFeature()) != 0;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "Bold", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double Slant
		{
			get
			{
				EnsureObject();
				return Module1.apxx((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// Each double setter runs ApiUtility.EnsureFiniteValue on the value before
				// SetDimensionValue. The same applies to FontHeight, WidthScale, Spacing, the
				// tolerance values and the size ratios below.
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "Slant", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double FontHeight
		{
			get
			{
				EnsureObject();
				return Module1.apxv((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "FontHeight", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double WidthScale
		{
			get
			{
				EnsureObject();
				return Module1.apxt((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "WidthScale", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double Spacing
		{
			get
			{
				EnsureObject();
				return Module1.apxr((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "Spacing", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int Precision
		{
			get
			{
				EnsureObject();
				// No range check happens here. Any int goes to SetDimensionValue, and a zero
				// result becomes ArgumentException; TolerancePrecision works the same way.
				return Module1.apxq((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "Precision", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.aprx((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowZero", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.aprw((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowAboveZero", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apry((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowUnitZero1", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.aprz((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowUnitZero2", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get
			{
				EnsureObject();
				// Enum properties return the native accessor's result as the enum, and the setter
				// passes the enum value itself to SetDimensionValue.
				return Module1.apxp((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextVerticalPosition", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe DimensionTextHorizontalPosition DimensionTextHorizontalPosition
		{
			get
			{
				EnsureObject();
				return Module1.apxo((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextHorizontalPosition", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double DimensionTextDistance
		{
			get
			{
				EnsureObject();
				return Module1.apxn((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// Distance and angle doubles follow the same finite check before the native write.
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextDistance", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe DimensionTextPositionAngleType DimensionTextAngleType
		{
			get
			{
				EnsureObject();
				return Module1.apxm((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextAngleType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double DimensionTextAngle
		{
			get
			{
				EnsureObject();
				return Module1.apxl((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextAngle", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool DimensionTextFullWidth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apxk((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "DimensionTextFullWidth", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe DimensionToleranceType ToleranceType
		{
			get
			{
				EnsureObject();
				// Read from Module1.apxj. The setter sends the enum under "ToleranceType", and a
				// rejected value becomes ArgumentException.
				return Module1.apxj((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ToleranceType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double Tolerance1
		{
			get
			{
				EnsureObject();
				return Module1.apxi((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// Tolerance1 and Tolerance2 are written under separate keys. Setting one does not
				// touch the other in this code.
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "Tolerance1", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double Tolerance2
		{
			get
			{
				EnsureObject();
				return Module1.apxh((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "Tolerance2", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowDimensionTextToleranceLimits
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apxg((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowDimensionTextToleranceLimits", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int TolerancePrecision
		{
			get
			{
				EnsureObject();
				return Module1.apxf((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "TolerancePrecision", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowToleranceZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// The tolerance display flags below all use the compare-with-1 read and pass the
				// bool straight through on write.
				return Module1.apsb((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowToleranceZero", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowToleranceAboveZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apsa((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowToleranceAboveZero", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowToleranceUnitZero1
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apsc((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowToleranceUnitZero1", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowToleranceUnitZero2
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apsd((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowToleranceUnitZero2", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ShowToleranceMinusZeroMark
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apse((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ShowToleranceMinusZeroMark", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double ToleranceTextSizeRatio
		{
			get
			{
				EnsureObject();
				// Size ratios are plain doubles here, with no range check beyond the finite check
				// in the setter.
				return Module1.apxe((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "ToleranceTextSizeRatio", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apxd((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ToleranceVerticalArrangeType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe TextHorizontalArrangeType ToleranceHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apxc((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ToleranceHorizontalArrangeType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool ToleranceAddParenthesis
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apxb((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "ToleranceAddParenthesis", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe string PreText
		{
			get
			{
				EnsureObject();
				// PreText, InsideText1, InsideText2, PostText1 and PostText2 all share
				// DimensionText's path: GetDimensionValue cast to string, with null rejected on
				// write.
				return (string)GetDimensionValue(GetNativeFeature(), "PreText", typeof(string));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (SetDimensionValue(GetNativeFeature(), "PreText", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe DimensionTextStepType InsideTextType
		{
			get
			{
				EnsureObject();
				// InsideTextType and PostTextType both use DimensionTextStepType and are stored
				// under their own keys.
				return Module1.apxa((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "InsideTextType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe string InsideText1
		{
			get
			{
				EnsureObject();
				return (string)GetDimensionValue(GetNativeFeature(), "InsideText1", typeof(string));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (SetDimensionValue(GetNativeFeature(), "InsideText1", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe string InsideTex2
		{
			get
			{
				EnsureObject();
				// This property reads and writes the "InsideText2" key, which pairs with
				// InsideText1.
				return (string)GetDimensionValue(GetNativeFeature(), "InsideText2", typeof(string));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (SetDimensionValue(GetNativeFeature(), "InsideText2", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double InsideTextSizeRatio
		{
			get
			{
				EnsureObject();
				return Module1.apwx((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "InsideTextSizeRatio", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe TextVerticalArrangeType InsideTextVerticalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apww((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "InsideTextVerticalArrangeType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe TextHorizontalArrangeType InsideTextHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apwv((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "InsideTextHorizontalArrangeType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe DimensionTextStepType PostTextType
		{
			get
			{
				EnsureObject();
				return Module1.apwu((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "PostTextType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe string PostText1
		{
			get
			{
				EnsureObject();
				return (string)GetDimensionValue(GetNativeFeature(), "PostText1", typeof(string));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (SetDimensionValue(GetNativeFeature(), "PostText1", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe string PostText2
		{
			get
			{
				EnsureObject();
				return (string)GetDimensionValue(GetNativeFeature(), "PostText2", typeof(string));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (SetDimensionValue(GetNativeFeature(), "PostText2", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe double PostTextSizeRatio
		{
			get
			{
				EnsureObject();
				return Module1.apwt((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (SetDimensionValue(GetNativeFeature(), "PostTextSizeRatio", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe TextVerticalArrangeType PostTextVerticalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apws((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "PostTextVerticalArrangeType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe TextHorizontalArrangeType PostTextHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apwr((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "PostTextHorizontalArrangeType", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool AutoArrowPosition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Uses the compare-with-1 read. The "AutoArrowPosition" key takes the bool
				// unchanged.
				return Module1.apwq((Dimension2dFeatureBase*)GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "AutoArrowPosition", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get
			{
				EnsureObject();
				// The enum comes straight from Module1.apwp. No check against the
				// AutoArrowPosition setting is made here.
				return Module1.apwp((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "NotSettledArrowPositionMode", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				EnsureObject();
				// Reads the same Module1.alth value that Color resolves. For non-temporary shapes,
				// Color and ColorNumber therefore describe the same entry.
				return Module1.alth(GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// No ownership or range check happens here. Any int reaches SetDimensionValue, and
				// only the native side decides whether it is valid.
				if (SetDimensionValue(GetNativeFeature(), "ColorNumber", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				EnsureObject();
				// Same accessor as the Linetype getter. The setter below is the single write path
				// that Linetype also ends in.
				return Module1.altj(GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "LinetypeNumber", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				EnsureObject();
				// Same accessor as the Linewidth getter, read without the temporary-shape rule.
				return Module1.altk(GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "LinewidthNumber", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int TextColorNumber
		{
			get
			{
				EnsureObject();
				// Reads Module1.apyb, the same accessor TextColor resolves through doc.Colors.
				return Module1.apyb((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetDimensionValue(GetNativeFeature(), "TextColorNumber", value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}
	}
}
