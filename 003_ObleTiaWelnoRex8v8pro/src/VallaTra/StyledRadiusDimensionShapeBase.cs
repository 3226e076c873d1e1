/*
 * Supplies the styling, text and tolerance properties shared by radius-dimension shapes. Each
 * setter hands its value to SetDimensionValue under a string key, and the getters take one of two
 * paths. Numeric, enum, boolean and point settings call EnsureObject, cast the pointer from
 * GetNativeFeature to Dimension2dFeatureBase and read one field. String settings come back through
 * GetDimensionValue by the same key. The colour, line type and line width getters turn a stored
 * number into a document item through doc's Colors, Linetypes or Linewidths. For those three, the
 * setters of the item properties and of the raw number properties share one key.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// Abstract, so each concrete shape such as RadiusDimensionShapeClass supplies its own
    /// radius-specific members on top of these.
    /// </summary>
    internal abstract class StyledRadiusDimensionShapeBase : RadiusDimensionShapeBase
    {
        public StyledRadiusDimensionShapeBase()
        {
        }

        public unsafe override ColorItem Color
        {
            get
            {
                EnsureObject();
                // A Temporary shape yields null here before any native access, so callers must
                // handle a null ColorItem. Linetype and Linewidth follow the same rule.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;

                Feature2dBase* feature2dBase = GetNativeFeature();
                // The colour number read by alth is resolved through the document's colour
                // collection. The ColorNumber property reads the same native number without
                // resolving it.
                return this.doc.Colors.GetColorByNumber(Module1.alth(feature2dBase));
            }
            set
            {
                // The setter stores the ColorItem under the "ColorNumber" key, the same key
                // ColorNumber's int setter uses. SetDimensionValue therefore receives either an
                // item or an int for that key.
                SetDimensionValue("ColorNumber", value);
            }
        }

        public unsafe override LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;

                Feature2dBase* feature2dBase = GetNativeFeature();
                // The number from altj is mapped to an item by GetLinetypeByNumber; LinetypeNumber
                // exposes the raw number from the same call.
                return this.doc.Linetypes.GetLinetypeByNumber(Module1.altj(feature2dBase));
            }
            set
            {
                SetDimensionValue("LinetypeNumber", value);
            }
        }

        public unsafe override LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;
                
                Feature2dBase* feature2dBase = GetNativeFeature();
                // The number from altk is mapped through doc.Linewidths; LinewidthNumber exposes
                // the raw number from the same call.
                return this.doc.Linewidths.GetLinewidthByNumber(Module1.altk(feature2dBase));
            }
            set
            {
                SetDimensionValue("LinewidthNumber", value);
            }
        }

        /// <summary>
        /// DimensionText and the misspelled DimentionText both read and write the single key
        /// "DimensionText". A value set through either one is therefore seen through the other.
        /// </summary>
        public override string DimensionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }
        public override string DimentionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

        public unsafe override bool AutoDimensionText
        {
            // The test is inverted compared with the other flags: a native 1 reads as false, while
            // 0, 2 or any other value reads as true.
            get { EnsureObject(); return Module1.allt((Dimension2dFeatureBase*)GetNativeFeature()) != 1 ? true : false; }  
            set
            {
                SetDimensionValue("AutoDimensionText", value);
            }
        }

        public unsafe override DimensionTextPositionFreeMode DimensionTextPositionFreeMode
        {
            get { EnsureObject(); return Module1.alls((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("DimensionTextPositionFreeMode", value);
            }
        }

        public unsafe override Point2d DimensionTextPoint
        {
            get
            {
                EnsureObject();
                // The point is built from algb and alfz in that order, the same way as StartPoint
                // and EndPoint in RadiusDimensionShapeClass.
                NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
                return new Point2d(Module1.algb(point), Module1.alfz(point));
            }
            set
            {
                SetDimensionValue("DimensionTextPoint", value);
            }
        }
        /// <summary>
        /// Duplicates DimensionTextPoint under a misspelled name; it reads the same native point
        /// and writes the same "DimensionTextPoint" key.
        /// </summary>
        public unsafe override Point2d DimentionTextPoint
        {
            get
            {
                EnsureObject();
                NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
                return new Point2d(Module1.algb(point), Module1.alfz(point));
            }
            set
            {
                SetDimensionValue("DimensionTextPoint", value);
            }
        }

        public unsafe override bool ExtendDimensionLine
        {
            // Like most boolean getters here, only a native value of exactly 1 counts as true.
            get { EnsureObject(); return Module1.aprt((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ExtendDimensionLine", value);
            }
        }

        public unsafe override bool AlwaysDimensionLineInside
        {
            get { EnsureObject(); return Module1.apru((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("AlwaysDimensionLineInside", value);
            }
        }

        /// <summary>
        /// FontName is not read from the native feature; it comes back through the "FontName" key.
        /// </summary>
        public override string FontName { get { return GetDimensionValue<string>("FontName"); } set { SetDimensionValue("FontName", value); } }

        public unsafe override bool UseTextColor
        {
            get { EnsureObject(); return Module1.apyd((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("UseTextColor", value);
            }
        }

        public unsafe override ColorItem TextColor
        {
            get
            {
                EnsureObject();
                // The text colour number from apyb is resolved through doc.Colors. Unlike Color,
                // this getter has no Temporary branch that returns null first.
                Dimension2dFeatureBase* dimFeature2D = (Dimension2dFeatureBase*)GetNativeFeature();
                int num = Module1.apyb(dimFeature2D);
                return doc.Colors.GetColorByNumber(num);
            }
            set
            {
                // The ColorItem is stored under "TextColorNumber", the same key the
                // TextColorNumber int setter uses.
                SetDimensionValue("TextColorNumber", value);
            }
        }

        public unsafe override bool Bold
        {
            // Bold tests against zero rather than one, so any nonzero native value reads as true;
            // for example, 2 gives true here but false for ShowZero.
            get { EnsureObject(); return Module1.apxz((Dimension2dFeatureBase*)GetNativeFeature()) == 0 ? false: true; }
            
            set
            {
                SetDimensionValue("Bold", value);
            }
        }

        public unsafe override double Slant
        {
            get { EnsureObject(); return Module1.apxx((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("Slant", value);
            }
        }

        public unsafe override double FontHeight
        {
            get { EnsureObject(); return Module1.apxv((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("FontHeight", value);
            }
        }

        public unsafe override double WidthScale
        {
            get { EnsureObject(); return Module1.apxt((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("WidthScale", value);
            }
        }

        public unsafe override double Spacing
        {
            get { EnsureObject(); return Module1.apxr((Dimension2dFeatureBase*)GetNativeFeature()); }
            
            set
            {
                SetDimensionValue("Spacing", value);
            }
        }

        public unsafe override int Precision
        {
            // Returns the native integer unchanged; no range is checked or clamped on read or
            // write.
            get { EnsureObject(); return Module1.apxq((Dimension2dFeatureBase*)GetNativeFeature()); }
            
            set
            {
                SetDimensionValue("Precision", value);
            }
        }

        public unsafe override bool ShowZero
        {
            // ShowZero, ShowAboveZero and the two ShowUnitZero flags each read their own native
            // field with the exact-1 rule.
            get { EnsureObject(); return Module1.aprx((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowZero", value);
            }
        }

        public unsafe override bool ShowAboveZero
        {
            get { EnsureObject(); return Module1.aprw((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowAboveZero", value);
            }
        }

        public unsafe override bool ShowUnitZero1
        {
            get { EnsureObject(); return Module1.apry((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowUnitZero1", value);
            }
        }

        public unsafe override bool ShowUnitZero2
        {
            get { EnsureObject(); return Module1.aprz((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowUnitZero2", value);
            }
        }

        public unsafe override DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get { EnsureObject(); return Module1.apxp((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("DimensionTextVerticalPosition", value);
            }
        }

        public unsafe override DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get { EnsureObject(); return Module1.apxo((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("DimensionTextHorizontalPosition", value);
            }
        }

        public unsafe override double DimensionTextDistance
        {
            get { EnsureObject(); return Module1.apxn((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("DimensionTextDistance", value);
            }
        }

        public unsafe override DimensionTextPositionAngleType DimensionTextAngleType
        {
            get { EnsureObject(); return Module1.apxm((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("DimensionTextAngleType", value);
            }
        }

        public unsafe override double DimensionTextAngle
        {
            // The angle is returned as the raw native double, with no unit conversion applied
            // here.
            get { EnsureObject(); return Module1.apxl((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("DimensionTextAngle", value);
            }
        }

        public unsafe override bool DimensionTextFullWidth
        {
            get { EnsureObject(); return Module1.apxk((Dimension2dFeatureBase*)GetNativeFeature()) == 1;  }
            set
            {
                SetDimensionValue("DimensionTextFullWidth", value);
            }
        }

        public unsafe override DimensionToleranceType ToleranceType
        {
            get { EnsureObject(); return Module1.apxj((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("ToleranceType", value);
            }
        }

        public unsafe override double Tolerance1
        {
            // Tolerance1 and Tolerance2 come from separate native reads, apxi and apxh, and are
            // returned unchanged.
            get { EnsureObject(); return Module1.apxi((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("Tolerance1", value);
            }
        }

        public unsafe override double Tolerance2
        {
            get { EnsureObject(); return Module1.apxh((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("Tolerance2", value);
            }
        }

        public unsafe override bool ShowDimensionTextToleranceLimits
        {
            get { EnsureObject(); return Module1.apxg((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowDimensionTextToleranceLimits", value);
            }
        }

        public unsafe override int TolerancePrecision
        {
            // Like Precision, returns the native integer as is.
            get { EnsureObject(); return Module1.apxf((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("TolerancePrecision", value);
            }
        }

        public unsafe override bool ShowToleranceZero
        {
            // The tolerance zero-display flags read native fields through the apsa to apse calls,
            // each with the exact-1 rule.
            get { EnsureObject(); return Module1.apsb((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowToleranceZero", value);
            }
        }

        public unsafe override bool ShowToleranceAboveZero
        {
            get { EnsureObject(); return Module1.apsa((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowToleranceAboveZero", value);
            }
        }

        public unsafe override bool ShowToleranceUnitZero1
        {
            get { EnsureObject(); return Module1.apsc((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowToleranceUnitZero1", value);
            }
        }

        public unsafe override bool ShowToleranceUnitZero2
        {
            get { EnsureObject(); return Module1.apsd((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowToleranceUnitZero2", value);
            }
        }

        public unsafe override bool ShowToleranceMinusZeroMark
        {
            get { EnsureObject(); return Module1.apse((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ShowToleranceMinusZeroMark", value);
            }
        }

        public unsafe override double ToleranceTextSizeRatio
        {
            get { EnsureObject(); return Module1.apxe((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("ToleranceTextSizeRatio", value);
            }
        }

        public unsafe override TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get { EnsureObject(); return Module1.apxd((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("ToleranceVerticalArrangeType", value);
            }
        }

        public unsafe override TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get { EnsureObject(); return Module1.apxc((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("ToleranceHorizontalArrangeType", value);
            }
        }

        public unsafe override bool ToleranceAddParenthesis
        {
            get { EnsureObject(); return Module1.apxb((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("ToleranceAddParenthesis", value);
            }
        }

        /// <summary>
        /// The pre-text and the inside and post texts are held only by key and read back through
        /// GetDimensionValue.
        /// </summary>
        public override string PreText { get { return GetDimensionValue<string>("PreText"); } set { SetDimensionValue("PreText", value); } }

        public unsafe override DimensionTextStepType InsideTextType
        {
            get { EnsureObject(); return Module1.apxa((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("InsideTextType", value);
            }
        }

        public override string InsideText1 { get { return GetDimensionValue<string>("InsideText1"); } set { SetDimensionValue("InsideText1", value); } }
        /// <summary>
        /// The property name InsideTex2 stands as is, but it reads and writes the key
        /// "InsideText2", matching the numbering of InsideText1.
        /// </summary>
        public override string InsideTex2 { get { return GetDimensionValue<string>("InsideText2"); } set { SetDimensionValue("InsideText2", value); } }

        public unsafe override double InsideTextSizeRatio
        {
            get { EnsureObject(); return Module1.apwx((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("InsideTextSizeRatio", value);
            }
        }

        public unsafe override TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get { EnsureObject(); return Module1.apww((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("InsideTextVerticalArrangeType", value);
            }
        }

        public unsafe override TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get { EnsureObject(); return Module1.apwv((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("InsideTextHorizontalArrangeType", value);
            }
        }

        public unsafe override DimensionTextStepType PostTextType
        {
            get { EnsureObject(); return Module1.apwu((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("PostTextType", value);
            }
        }

        /// <summary>
        /// PostText1 and PostText2 use keys that match their property names.
        /// </summary>
        public override string PostText1 { get { return GetDimensionValue<string>("PostText1"); } set { SetDimensionValue("PostText1", value); } }
        public override string PostText2 { get { return GetDimensionValue<string>("PostText2"); } set { SetDimensionValue("PostText2", value); } }

        public unsafe override double PostTextSizeRatio
        {
            get { EnsureObject(); return Module1.apwt((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("PostTextSizeRatio", value);
            }
        }

        public unsafe override TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get { EnsureObject(); return Module1.apws((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("PostTextVerticalArrangeType", value);
            }
        }

        public unsafe override TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get { EnsureObject(); return Module1.apwr((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("PostTextHorizontalArrangeType", value);
            }
        }

        public unsafe override bool AutoArrowPosition
        {
            // Uses the exact-1 rule, so any native value other than 1 reads as false.
            get { EnsureObject(); return Module1.apwq((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("AutoArrowPosition", value);
            }
        }

        public unsafe override NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            // The native value is returned directly as the enum type, without a separate mapping
            // step.
            get { EnsureObject(); return Module1.apwp((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("NotSettledArrowPositionMode", value);
            }
        }

        #region Native

        /// <summary>
        /// The raw number behind Color, read by the same alth call without the Temporary check, so
        /// a number is returned even for a Temporary shape.
        /// </summary>
        public unsafe override int ColorNumber
        {
            get { EnsureObject(); return Module1.alth(GetNativeFeature()); }
            set
            {
                SetDimensionValue("ColorNumber", value);
            }
        }

        public unsafe override int LinetypeNumber
        {
            // The raw number behind Linetype, read with altj without the Temporary check.
            get { EnsureObject(); return Module1.altj(GetNativeFeature()); }
            set
            {
                SetDimensionValue("LinetypeNumber", value);
            }
        }

        public unsafe override int LinewidthNumber
        {
            // The raw number behind Linewidth, read with altk without the Temporary check.
            get { EnsureObject(); return Module1.altk(GetNativeFeature()); }
            set
            {
                SetDimensionValue("LinewidthNumber", value);
            }
        }

        public unsafe override int TextColorNumber
        {
            // The raw number behind TextColor, read by the same apyb call, with no lookup in
            // doc.Colors.
            get { EnsureObject(); return Module1.apyb((Dimension2dFeatureBase*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("TextColorNumber", value);
            }
        }
        #endregion
    }
}
