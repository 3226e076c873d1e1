using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract class DimensionShapeClass : ShapeClassBase
    {
        public DimensionShapeClass()
        {
        }

        public unsafe override ColorItem Color
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                    return null;

                Feature2dBase* feature2dBase = GetNativeFeature();
                return this.doc.Colors.GetColorByNumber(Module1.alth(feature2dBase));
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
                return this.doc.Linetypes.GetLinetypeByNumber(Module1.altj(feature2dBase));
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
                return this.doc.Linewidths.GetLinewidthByNumber(Module1.altk(feature2dBase));
            }
        }

        public override string DimensionText { get; set; }
        public override string DimentionText { get; set; }

        public unsafe override bool AutoDimensionText
        {
            get { EnsureObject(); return Module1.allt((Dimension2dFeatureBase*)GetNativeFeature()) != 1 ? true : false; }  
        }

        public unsafe override DimensionTextPositionFreeMode DimensionTextPositionFreeMode
        {
            get { EnsureObject(); return Module1.alls((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override Point2d DimensionTextPoint
        {
            get
            {
                EnsureObject();
                NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
                return new Point2d(Module1.algb(point), Module1.alfz(point));
            }
        }
        public unsafe override Point2d DimentionTextPoint
        {
            get
            {
                EnsureObject();
                NativePoint2d* point = Module1.alla((Dimension2dFeatureBase*)GetNativeFeature());
                return new Point2d(Module1.algb(point), Module1.alfz(point));
            }
        }

        public unsafe override bool ExtendDimensionLine
        {
            get { EnsureObject(); return Module1.aprt((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool AlwaysDimensionLineInside
        {
            get { EnsureObject(); return Module1.apru((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public override string FontName { get; set; }

        public unsafe override bool UseTextColor
        {
            get { EnsureObject(); return Module1.apyd((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override ColorItem TextColor
        {
            get
            {
                EnsureObject();
                Dimension2dFeatureBase* dimFeature2D = (Dimension2dFeatureBase*)GetNativeFeature();
                int num = Module1.apyb(dimFeature2D);
                return doc.Colors.GetColorByNumber(num);
            }
        }

        public unsafe override bool Bold
        {
            get { EnsureObject(); return Module1.apxz((Dimension2dFeatureBase*)GetNativeFeature()) == 0 ? false: true; }
            
        }

        public unsafe override double Slant
        {
            get { EnsureObject(); return Module1.apxx((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override double FontHeight
        {
            get { EnsureObject(); return Module1.apxv((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override double WidthScale
        {
            get { EnsureObject(); return Module1.apxt((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override double Spacing
        {
            get { EnsureObject(); return Module1.apxx((Dimension2dFeatureBase*)GetNativeFeature()); }
            
        }

        public unsafe override int Precision
        {
            get { EnsureObject(); return Module1.apxq((Dimension2dFeatureBase*)GetNativeFeature()); }
            
        }

        public unsafe override bool ShowZero
        {
            get { EnsureObject(); return Module1.aprx((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool ShowAboveZero
        {
            get { EnsureObject(); return Module1.aprw((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool ShowUnitZero1
        {
            get { EnsureObject(); return Module1.apry((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool ShowUnitZero2
        {
            get { EnsureObject(); return Module1.aprz((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get { EnsureObject(); return Module1.apxp((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get { EnsureObject(); return Module1.apxo((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override double DimensionTextDistance
        {
            get { EnsureObject(); return Module1.apxn((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override DimensionTextPositionAngleType DimensionTextAngleType
        {
            get { EnsureObject(); return Module1.apxm((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override double DimensionTextAngle
        {
            get { EnsureObject(); return Module1.apxl((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override bool DimensionTextFullWidth
        {
            get { EnsureObject(); return Module1.apxk((Dimension2dFeatureBase*)GetNativeFeature()) == 1;  }
        }

        public unsafe override DimensionToleranceType ToleranceType
        {
            get { EnsureObject(); return Module1.apxj((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override double Tolerance1
        {
            get { EnsureObject(); return Module1.apxi((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override double Tolerance2
        {
            get { EnsureObject(); return Module1.apxh((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override bool ShowDimensionTextToleranceLimits
        {
            get { EnsureObject(); return Module1.apxg((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override int TolerancePrecision
        {
            get { EnsureObject(); return Module1.apxf((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override bool ShowToleranceZero
        {
            get { EnsureObject(); return Module1.apsb((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool ShowToleranceAboveZero
        {
            get { EnsureObject(); return Module1.apsa((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool ShowToleranceUnitZero1
        {
            get { EnsureObject(); return Module1.apsc((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool ShowToleranceUnitZero2
        {
            get { EnsureObject(); return Module1.apsd((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override bool ShowToleranceMinusZeroMark
        {
            get { EnsureObject(); return Module1.apse((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override double ToleranceTextSizeRatio
        {
            get { EnsureObject(); return Module1.apxe((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get { EnsureObject(); return Module1.apxd((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get { EnsureObject(); return Module1.apxc((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override bool ToleranceAddParenthesis
        {
            get { EnsureObject(); return Module1.apxb((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public override string PreText { get; set; }

        public unsafe override DimensionTextStepType InsideTextType
        {
            get { EnsureObject(); return Module1.apxa((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public override string InsideText1 { get; set; }
        public override string InsideTex2 { get; set; }

        public unsafe override double InsideTextSizeRatio
        {
            get { EnsureObject(); return Module1.apwx((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get { EnsureObject(); return Module1.apww((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get { EnsureObject(); return Module1.apwv((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override DimensionTextStepType PostTextType
        {
            get { EnsureObject(); return Module1.apwu((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public override string PostText1 { get; set; }
        public override string PostText2 { get; set; }

        public unsafe override double PostTextSizeRatio
        {
            get { EnsureObject(); return Module1.apwt((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get { EnsureObject(); return Module1.apws((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get { EnsureObject(); return Module1.apwr((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        public unsafe override bool AutoArrowPosition
        {
            get { EnsureObject(); return Module1.apwq((Dimension2dFeatureBase*)GetNativeFeature()) == 1; }
        }

        public unsafe override NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get { EnsureObject(); return Module1.apwp((Dimension2dFeatureBase*)GetNativeFeature()); }
        }

        #region Native

        public unsafe override int ColorNumber
        {
            get { EnsureObject(); return Module1.alth(GetNativeFeature()); }
        }

        public unsafe override int LinetypeNumber
        {
            get { EnsureObject(); return Module1.altj(GetNativeFeature()); }
        }

        public unsafe override int LinewidthNumber
        {
            get { EnsureObject(); return Module1.altk(GetNativeFeature()); }
        }

        public unsafe override int TextColorNumber
        {
            get { EnsureObject(); return Module1.apyb((Dimension2dFeatureBase*)GetNativeFeature()); }
        }
        #endregion
    }
}
