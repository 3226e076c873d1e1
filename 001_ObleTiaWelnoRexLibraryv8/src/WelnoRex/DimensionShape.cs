/*
 * Abstract base for dimension shapes, declaring line style, dimension text and its placement,
 * font, numeric formatting, tolerances, added text and arrow placement. Derived classes such as
 * LinearDimensionShape, RadiusDimensionShape and DiameterDimensionShape add their own points and
 * per-end options. Every member is abstract, so this class holds no state and runs no code.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Geometry;
    using System;

    public abstract class DimensionShape : Shape
    {
        protected DimensionShape()
        {
        }

        /// <summary>
        /// Style appears twice, as ColorItem, LinetypeItem and LinewidthItem objects here and as
        /// int numbers at the end of the class.
        /// </summary>
        public abstract ColorItem Color { get; set; }

        public abstract LinetypeItem Linetype { get; set; }

        public abstract LinewidthItem Linewidth { get; set; }

        public abstract string DimensionText { get; set; }

        /// <summary>
        /// Obsolete without the error flag, so callers still compile but get a warning; because it
        /// stays abstract, every subclass must still override it along with DimensionText.
        /// </summary>
        [Obsolete("This property is obsolete. Use DimensionText instead.")]
        public abstract string DimentionText { get; set; }

        /// <summary>
        /// AutoDimensionText is a separate bool from DimensionText, so this type does not fix which
        /// one takes effect.
        /// </summary>
        public abstract bool AutoDimensionText { get; set; }

        public abstract DimensionTextPositionFreeMode DimensionTextPositionFreeMode { get; set; }

        public abstract ObleTia.WelnoRex.Geometry.Point2d DimensionTextPoint { get; set; }

        /// <summary>
        /// Same pattern as DimentionText: an Obsolete warning pointing to DimensionTextPoint, and
        /// still abstract, so both must be overridden.
        /// </summary>
        [Obsolete("This property is obsolete. Use DimensionTextPoint instead.")]
        public abstract ObleTia.WelnoRex.Geometry.Point2d DimentionTextPoint { get; set; }

        public abstract bool ExtendDimensionLine { get; set; }

        public abstract bool AlwaysDimensionLineInside { get; set; }

        public abstract string FontName { get; set; }

        public abstract bool UseTextColor { get; set; }

        public abstract ColorItem TextColor { get; set; }

        public abstract bool Bold { get; set; }

        public abstract double Slant { get; set; }

        public abstract double FontHeight { get; set; }

        public abstract double WidthScale { get; set; }

        public abstract double Spacing { get; set; }

        /// <summary>
        /// One Precision and generic ShowUnitZero1 and ShowUnitZero2 flags, where DimensionSettings
        /// keeps separate length and angle precision and named unit zero flags.
        /// </summary>
        public abstract int Precision { get; set; }

        public abstract bool ShowZero { get; set; }

        public abstract bool ShowAboveZero { get; set; }

        public abstract bool ShowUnitZero1 { get; set; }

        public abstract bool ShowUnitZero2 { get; set; }

        public abstract DimensionTextVerticalPosition DimensionTextVerticalPosition { get; set; }

        public abstract DimensionTextHorizontalPosition DimensionTextHorizontalPosition { get; set; }

        public abstract double DimensionTextDistance { get; set; }

        public abstract DimensionTextPositionAngleType DimensionTextAngleType { get; set; }

        public abstract double DimensionTextAngle { get; set; }

        public abstract bool DimensionTextFullWidth { get; set; }

        /// <summary>
        /// Tolerance options repeat the value options above with a Tolerance prefix, plus a
        /// minus-zero mark, size ratio, arrangement and parenthesis switch.
        /// </summary>
        public abstract DimensionToleranceType ToleranceType { get; set; }

        public abstract double Tolerance1 { get; set; }

        public abstract double Tolerance2 { get; set; }

        public abstract bool ShowDimensionTextToleranceLimits { get; set; }

        public abstract int TolerancePrecision { get; set; }

        public abstract bool ShowToleranceZero { get; set; }

        public abstract bool ShowToleranceAboveZero { get; set; }

        public abstract bool ShowToleranceUnitZero1 { get; set; }

        public abstract bool ShowToleranceUnitZero2 { get; set; }

        public abstract bool ShowToleranceMinusZeroMark { get; set; }

        public abstract double ToleranceTextSizeRatio { get; set; }

        public abstract TextVerticalArrangeType ToleranceVerticalArrangeType { get; set; }

        public abstract TextHorizontalArrangeType ToleranceHorizontalArrangeType { get; set; }

        public abstract bool ToleranceAddParenthesis { get; set; }

        /// <summary>
        /// Added text: one PreText string, then inside and post parts, each with a step type, two
        /// strings, a size ratio and arrangement.
        /// </summary>
        public abstract string PreText { get; set; }

        public abstract DimensionTextStepType InsideTextType { get; set; }

        public abstract string InsideText1 { get; set; }

        public abstract string InsideTex2 { get; set; }

        public abstract double InsideTextSizeRatio { get; set; }

        public abstract TextVerticalArrangeType InsideTextVerticalArrangeType { get; set; }

        public abstract TextHorizontalArrangeType InsideTextHorizontalArrangeType { get; set; }

        public abstract DimensionTextStepType PostTextType { get; set; }

        public abstract string PostText1 { get; set; }

        public abstract string PostText2 { get; set; }

        public abstract double PostTextSizeRatio { get; set; }

        public abstract TextVerticalArrangeType PostTextVerticalArrangeType { get; set; }

        public abstract TextHorizontalArrangeType PostTextHorizontalArrangeType { get; set; }

        public abstract bool AutoArrowPosition { get; set; }

        public abstract NotSettledArrowPositionMode NotSettledArrowPositionMode { get; set; }

        /// <summary>
        /// Int counterparts for Color, Linetype, Linewidth and TextColor, declared as their own
        /// abstract members beside the object properties.
        /// </summary>
        public abstract int ColorNumber { get; set; }

        public abstract int LinetypeNumber { get; set; }

        public abstract int LinewidthNumber { get; set; }

        public abstract int TextColorNumber { get; set; }
    }
}
