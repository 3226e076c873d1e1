/*
 * Supplies the style and dimension-text members shared by angular dimension shapes, working on the
 * native feature reached through GetNativeFeature. Getters call EnsureObject and then one Module1
 * accessor: on a Feature2dBase* for color, linetype and linewidth, and on a
 * Dimension2dFeatureBase* cast for the text, tolerance and arrow settings. String values are
 * instead read by key through GetDimensionValue. Every setter sends a key and the value to
 * SetDimensionValue, so reads and writes meet only at the key strings. Several members are aliases
 * of others, and the flag getters do not all decode native values the same way.
 */
using System.Runtime.InteropServices;

namespace VallaTra
{
	/// <summary>
	/// Abstract layer between AngularDimensionShapeBase and AngularDimensionShapeClass. It casts
	/// the GetNativeFeature pointer to Dimension2dFeatureBase* without a check, so it relies on
	/// that pointer being a dimension feature.
	/// </summary>
	abstract class StyledAngularDimensionShapeBase : AngularDimensionShapeBase
	{
		public StyledAngularDimensionShapeBase()
		{
		}

		#region IShapeClass娭學

		public override ObleTia.WelnoRex.ColorItem Color
		{
			get
			{
				EnsureObject();
				// A temporary shape yields null rather than a color item; ColorNumber has no such
				// check and still returns alth's number.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					unsafe
					{
						// No cast is needed here, since the style accessors take the base
						// Feature2dBase* that GetNativeFeature returns.
						Feature2dBase* pfat2 = GetNativeFeature();
						int num = Module1.alth(pfat2);
						// The native value is a color number, which doc.Colors turns into an item;
						// the same number is what ColorNumber returns.
						return doc.Colors.GetColorByNumber(num);
					}
				}
			}
			set
			{
				// Writing the item goes under the ColorNumber key, the same one the ColorNumber
				// setter uses.
				SetDimensionValue("ColorNumber", value);
			}
		}

		public override ObleTia.WelnoRex.LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				// Same temporary rule as Color, with altj's number looked up in doc.Linetypes.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					unsafe
					{
						Feature2dBase* pfat2 = GetNativeFeature();
						int num = Module1.altj(pfat2);
						return doc.Linetypes.GetLinetypeByNumber(num);
					}
				}
			}
			set
			{
				SetDimensionValue("LinetypeNumber", value);
			}
		}

		public override ObleTia.WelnoRex.LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				// Same temporary rule again; altk's number is resolved through doc.Linewidths.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					unsafe
					{
						Feature2dBase* pfat2 = GetNativeFeature();
						// Reads the linewidth number and looks it up; both steps sit on this one
						// line.
						int num = Module1.altk(pfat2);				return doc.Linewidths.GetLinewidthByNumber(num);
					}
				}
			}
			set
			{
				SetDimensionValue("LinewidthNumber", value);
			}
		}

		#endregion

		#region IDimensionShape娭學

		/// <summary>
		/// Text values are read by key rather than from a native accessor, so both directions go
		/// through the keyed get and set helpers.
		/// </summary>
		public override string DimensionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }
		/// <summary>
		/// DimentionText is an alias of DimensionText. Both read and write the DimensionText key,
		/// so either name sees the other's changes.
		/// </summary>
		public override string DimentionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }
		public override unsafe bool AutoDimensionText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// This flag is inverted: a native value of 1 reads as false and any other value,
				// such as 0, reads as true. Every other flag in this file reads 1 as true, so this
				// is the one getter where the mapping is reversed.
				bool retVal = (Module1.allt((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? false : true;
				return retVal;
			}

			set
			{
				SetDimensionValue("AutoDimensionText", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get
			{
				EnsureObject();
				// The free mode for the text position is an enum value returned just as the
				// accessor gives it.
				return Module1.alls((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextPositionFreeMode", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.Geometry.Point2d DimensionTextPoint
		{
			get
			{
				EnsureObject();
				// alla returns a native point whose x and y are read with algb and alfz and copied
				// into a new Point2d.
				NativePoint2d* pPoint = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
				double x = Module1.algb(pPoint);
				double y = Module1.alfz(pPoint);
				ObleTia.WelnoRex.Geometry.Point2d point = new ObleTia.WelnoRex.Geometry.Point2d(x, y);
				return point;
			}
			set
			{
				SetDimensionValue("DimensionTextPoint", value);
			}
		}
		/// <summary>
		/// DimentionTextPoint duplicates DimensionTextPoint line for line, reading alla and writing
		/// the DimensionTextPoint key.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.Geometry.Point2d DimentionTextPoint
		{
			get
			{
				EnsureObject();
				NativePoint2d* pPoint = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
				double x = Module1.algb(pPoint);
				double y = Module1.alfz(pPoint);
				ObleTia.WelnoRex.Geometry.Point2d point = new ObleTia.WelnoRex.Geometry.Point2d(x, y);
				return point;
			}
			set
			{
				SetDimensionValue("DimensionTextPoint", value);
			}
		}
		public override unsafe bool ExtendDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Like most flags here, this is true only when the native value is exactly 1.
				bool retVal = (Module1.aprt((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				// Keeping the dimension line inside uses the same exactly-1 rule.
				bool retVal = (Module1.apru((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}
			set
			{
				SetDimensionValue("AlwaysDimensionLineInside", value);
			}
		}
		/// <summary>
		/// FontName is keyed like the other strings; the font settings below it are read from
		/// native accessors.
		/// </summary>
		public override string FontName { get { return GetDimensionValue<string>("FontName"); } set { SetDimensionValue("FontName", value); } }
		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool retVal = (Module1.apyd((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;

			}
			set
			{
				SetDimensionValue("UseTextColor", value);
			}
		}

		/// <summary>
		/// Unlike Color, TextColor has no temporary check, so a temporary shape still gets apyb's
		/// number looked up in doc.Colors.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.ColorItem TextColor
		{
			get
			{
				EnsureObject();
				Dimension2dFeatureBase* pfat2 = (Dimension2dFeatureBase*)GetNativeFeature();
				int val = Module1.apyb(pfat2);
				return doc.Colors.GetColorByNumber(val);
			}
			set
			{
				// Written under TextColorNumber, the key that TextColorNumber's own setter uses.
				SetDimensionValue("TextColorNumber", value);
			}
		}

		public override unsafe bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();

				// Bold decodes its flag differently: only 0 is false and any nonzero value is
				// true. A native 2 therefore reads as true here, but would read as false under the
				// exactly-1 test used elsewhere.
				bool retVal = (Module1.apxz((Dimension2dFeatureBase*)GetNativeFeature()) == 0) ? false : true;
				return retVal;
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
				// The text metrics from here to Spacing are returned as native doubles, with no
				// scaling in this layer.
				EnsureObject(); return Module1.apxx((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject(); return Module1.apxv((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject(); return Module1.apxt((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject(); return Module1.apxr((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("Spacing", value);
			}
		}
		/// <summary>
		/// Precision is an int from the native accessor, returned unchanged.
		/// </summary>
		public override unsafe int Precision
		{
			get
			{
				EnsureObject(); return Module1.apxq((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject();
				// The zero display flags use the exactly-1 test, so a native 0, or any value other
				// than 1, reads as false.
				bool retVal = (Module1.aprx((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				bool retVal = (Module1.aprw((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				bool retVal = (Module1.apry((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				bool retVal = (Module1.aprz((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}
			set
			{
				SetDimensionValue("ShowUnitZero2", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get
			{
				EnsureObject();
				return Module1.apxp((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextVerticalPosition", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.DimensionTextHorizontalPosition DimensionTextHorizontalPosition
		{
			get
			{
				EnsureObject();
				// Vertical and horizontal text positions come from two separate accessors, apxp
				// and apxo, and are set by separate keys.
				return Module1.apxo((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject();
				return Module1.apxn((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("DimensionTextDistance", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.DimensionTextPositionAngleType DimensionTextAngleType
		{
			get
			{
				EnsureObject();
				return Module1.apxm((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject();
				// The text angle is a native double; the angle type above it is a separate setting
				// read from its own accessor.
				return Module1.apxl((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject();
				bool retVal = (Module1.apxk((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}
			set
			{
				SetDimensionValue("DimensionTextFullWidth", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.DimensionToleranceType ToleranceType
		{
			get
			{
				EnsureObject();
				// Tolerance settings come straight from native accessors; Tolerance1 and
				// Tolerance2 are separate doubles with no ordering check in this layer.
				return Module1.apxj((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ToleranceType", value);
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
				SetDimensionValue("Tolerance1", value);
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
				SetDimensionValue("Tolerance2", value);
			}
		}
		public override unsafe bool ShowDimensionTextToleranceLimits
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Whether tolerance limits are shown uses the exactly-1 test.
				bool retVal = (Module1.apxg((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				return Module1.apxf((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("TolerancePrecision", value);
			}
		}
		public override unsafe bool ShowToleranceZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// The tolerance zero flags repeat the exactly-1 test of the text zero flags.
				bool retVal = (Module1.apsb((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				bool retVal = (Module1.apsa((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				bool retVal = (Module1.apsc((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				bool retVal = (Module1.apsd((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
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
				EnsureObject();
				bool retVal = (Module1.apse((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}
			set
			{
				SetDimensionValue("ShowToleranceMinusZeroMark", value);
			}
		}
		public override unsafe double ToleranceTextSizeRatio
		{
			get
			{
				EnsureObject();
				// The size ratio and the two arrangements of the tolerance text come from three
				// accessors, each returned as is.
				return Module1.apxe((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ToleranceTextSizeRatio", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apxd((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ToleranceVerticalArrangeType", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType ToleranceHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apxc((Dimension2dFeatureBase*)GetNativeFeature());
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
				EnsureObject();
				// Parentheses around tolerance text are on only for a native 1.
				bool retVal = (Module1.apxb((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}
			set
			{
				SetDimensionValue("ToleranceAddParenthesis", value);
			}
		}
		/// <summary>
		/// PreText, like the other text fragments, is read and written by key.
		/// </summary>
		public override string PreText { get { return GetDimensionValue<string>("PreText"); } set { SetDimensionValue("PreText", value); } }
		public override unsafe ObleTia.WelnoRex.DimensionTextStepType InsideTextType
		{
			get
			{
				EnsureObject();
				// The inside text block has its own step type, two keyed strings, a size ratio and
				// two arrangement values. The post text block below repeats that layout with its
				// own keys and accessors.
				return Module1.apxa((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextType", value);
			}
		}
		public override string InsideText1 { get { return GetDimensionValue<string>("InsideText1"); } set { SetDimensionValue("InsideText1", value); } }
		/// <summary>
		/// InsideTex2 uses the key InsideText2 in both directions, so the key, not the property
		/// name, links it to the stored value.
		/// </summary>
		public override string InsideTex2 { get { return GetDimensionValue<string>("InsideText2"); } set { SetDimensionValue("InsideText2", value); } }
		public override unsafe double InsideTextSizeRatio
		{
			get
			{
				EnsureObject();
				return Module1.apwx((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextSizeRatio", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType InsideTextVerticalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apww((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextVerticalArrangeType", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType InsideTextHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apwv((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("InsideTextHorizontalArrangeType", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.DimensionTextStepType PostTextType
		{
			get
			{
				EnsureObject();
				return Module1.apwu((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextType", value);
			}
		}
		/// <summary>
		/// PostText1 and PostText2 follow the same keyed pattern as the inside texts.
		/// </summary>
		public override string PostText1 { get { return GetDimensionValue<string>("PostText1"); } set { SetDimensionValue("PostText1", value); } }
		public override string PostText2 { get { return GetDimensionValue<string>("PostText2"); } set { SetDimensionValue("PostText2", value); } }
		public override unsafe double PostTextSizeRatio
		{
			get
			{
				EnsureObject();
				return Module1.apwt((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextSizeRatio", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.TextVerticalArrangeType PostTextVerticalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apws((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextVerticalArrangeType", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.TextHorizontalArrangeType PostTextHorizontalArrangeType
		{
			get
			{
				EnsureObject();
				return Module1.apwr((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("PostTextHorizontalArrangeType", value);
			}
		}

		public override unsafe bool AutoArrowPosition
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Automatic arrow placement is true only for a native 1.
				bool retVal = (Module1.apwq((Dimension2dFeatureBase*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}
			set
			{
				SetDimensionValue("AutoArrowPosition", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get
			{
				EnsureObject();
				// The mode for unsettled arrow positions is read from apwp and returned unchanged.
				return Module1.apwp((Dimension2dFeatureBase*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("NotSettledArrowPositionMode", value);
			}
		}

		/// <summary>
		/// ColorNumber reads the same alth accessor as Color but without the temporary check, so it
		/// returns a number for temporary shapes too.
		/// </summary>
		public override unsafe int ColorNumber
		{
			get
			{
				EnsureObject();
				return Module1.alth(GetNativeFeature());
			}
			// The ColorNumber key here is the same one the Color item setter writes.
			set
			{
				SetDimensionValue("ColorNumber", value);
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				EnsureObject();
				// Same native accessor as Linetype, without the temporary null case.
				return Module1.altj(GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LinetypeNumber", value);
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				EnsureObject();
				// Same native accessor as Linewidth, again without the temporary null case.
				return Module1.altk(GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LinewidthNumber", value);
			}
		}

		/// <summary>
		/// Reads apyb, the same accessor TextColor uses, but returns the raw number without a
		/// doc.Colors lookup.
		/// </summary>
		public override unsafe int TextColorNumber
		{
			get
			{
				EnsureObject();
				Dimension2dFeatureBase* pfat2 = (Dimension2dFeatureBase*)GetNativeFeature();
				return Module1.apyb(pfat2);
			}
			set
			{
				// Written under the TextColorNumber key, which the TextColor setter also uses.
				SetDimensionValue("TextColorNumber", value);
			}
		}
		#endregion

	}
}
