/*
 * Abstract set of default values for dimension shapes, extending ShapeSettings. It covers
 * dimension and projection lines, arrows, text font and placement, number formatting, tolerances,
 * added text, line styles and automatic placement. Unlike DimensionShape, which keeps one
 * Precision and generic unit zero flags, this class splits length from angle precision and
 * declares separate feet, inch, degree-minute and minute-second zero flags. Every member is
 * abstract, so the implementing class holds the values.
 */
namespace ObleTia.WelnoRex
{
    public abstract class DimensionSettings : ShapeSettings
    {
        protected DimensionSettings()
        {
        }

        /// <summary>
        /// Start and end options are declared as separate pairs, so each end of a dimension can be
        /// set on its own.
        /// </summary>
        public abstract bool ShowStartDimensionLine { get; set; }

        public abstract bool ShowEndDimensionLine { get; set; }

        public abstract ArrowType StartArrowType { get; set; }

        public abstract ArrowType EndArrowType { get; set; }

        public abstract double StartArrowSize { get; set; }

        public abstract double EndArrowSize { get; set; }

        public abstract DimensionArrowPosition ArrowPosition { get; set; }

        public abstract double StartOutsideLength { get; set; }

        public abstract double EndOutsideLength { get; set; }

        public abstract bool ExtendDimensionLine { get; set; }

        public abstract bool AlwaysDimensionLineInside { get; set; }

        /// <summary>
        /// ProjectionLineMode with the length, extension and show flags below describe projection
        /// line defaults; these use Start/EndProjectionLineLength, where LinearDimensionShape
        /// instead declares Start/EndProjectionLineOffset.
        /// </summary>
        public abstract ProjectionLineMode ProjectionLineMode { get; set; }

        public abstract double StartProjectionLineLength { get; set; }

        public abstract double EndProjectionLineLength { get; set; }

        public abstract double StartProjectionLineExtension { get; set; }

        public abstract double EndProjectionLineExtension { get; set; }

        public abstract bool ShowStartProjectionLine { get; set; }

        public abstract bool ShowEndProjectionLine { get; set; }

        public abstract ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode { get; set; }

        public abstract string FontName { get; set; }

        /// <summary>
        /// UseTextColor is a separate flag from TextColor; which one governs is decided by the
        /// implementing class.
        /// </summary>
        public abstract bool UseTextColor { get; set; }

        public abstract ColorItem TextColor { get; set; }

        public abstract bool Bold { get; set; }

        public abstract double Slant { get; set; }

        public abstract double FontHeight { get; set; }

        public abstract double WidthScale { get; set; }

        public abstract double Spacing { get; set; }

        public abstract LengthUnitFormatType LengthUnitFormatType { get; set; }

        public abstract double LengthScale { get; set; }

        /// <summary>
        /// Length and angle each have their own format type and int precision here, while a
        /// dimension shape exposes a single Precision.
        /// </summary>
        public abstract int LengthPrecision { get; set; }

        public abstract double LengthRound { get; set; }

        public abstract AngleUnitFormatType AngleUnitFormatType { get; set; }

        public abstract int AnglePrecision { get; set; }

        /// <summary>
        /// The zero-display flags come in two sets: these for the main value, and a
        /// Tolerance-prefixed set further down for tolerance text.
        /// </summary>
        public abstract bool ShowZero { get; set; }

        public abstract bool ShowAboveZero { get; set; }

        public abstract bool ShowFeetZero { get; set; }

        public abstract bool ShowInchZero { get; set; }

        public abstract bool ShowDegreeMinuteZero { get; set; }

        public abstract bool ShowMinuteSecondZero { get; set; }

        public abstract DimensionSeparateTextType SeparateText { get; set; }

        public abstract bool AddRPhi { get; set; }

        /// <summary>
        /// Text placement combines vertical and horizontal enums, a double distance, an angle type
        /// with a double angle, and a full-width switch.
        /// </summary>
        public abstract DimensionTextVerticalPosition DimensionTextVerticalPosition { get; set; }

        public abstract DimensionTextHorizontalPosition DimensionTextHorizontalPosition { get; set; }

        public abstract double DimensionTextDistance { get; set; }

        public abstract DimensionTextPositionAngleType DimensionTextAngleType { get; set; }

        public abstract double DimensionTextAngle { get; set; }

        public abstract bool DimensionTextFullWidth { get; set; }

        public abstract ArcSymbolPositionType ArcSymbolPositionType { get; set; }

        /// <summary>
        /// Length tolerances and ToleranceAngle values are separate double pairs, each with its own
        /// int precision below.
        /// </summary>
        public abstract DimensionToleranceType ToleranceType { get; set; }

        public abstract double Tolerance1 { get; set; }

        public abstract double Tolerance2 { get; set; }

        public abstract double ToleranceAngle1 { get; set; }

        public abstract double ToleranceAngle2 { get; set; }

        public abstract bool ShowDimensionTextToleranceLimits { get; set; }

        public abstract int TolerancePrecision { get; set; }

        public abstract int ToleranceAnglePrecision { get; set; }

        public abstract bool ShowToleranceZero { get; set; }

        public abstract bool ShowToleranceAboveZero { get; set; }

        public abstract bool ShowToleranceFeetZero { get; set; }

        public abstract bool ShowToleranceInchZero { get; set; }

        public abstract bool ShowToleranceDegreeMinuteZero { get; set; }

        public abstract bool ShowToleranceMinuteSecondZero { get; set; }

        public abstract bool ShowToleranceMinusZeroMark { get; set; }

        /// <summary>
        /// Size ratios appear for tolerance, inside and post text, each a double next to its
        /// vertical and horizontal arrange types.
        /// </summary>
        public abstract double ToleranceTextSizeRatio { get; set; }

        public abstract TextVerticalArrangeType ToleranceVerticalArrangeType { get; set; }

        public abstract TextHorizontalArrangeType ToleranceHorizontalArrangeType { get; set; }

        public abstract bool ToleranceAddParenthesis { get; set; }

        /// <summary>
        /// Added text comes as a single PreText string, then inside and post parts that each have a
        /// DimensionTextStepType and two strings.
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

        /// <summary>
        /// Line style defaults are ColorItem, LinetypeItem and LinewidthItem objects; projection
        /// lines get their own set, each behind a Use flag.
        /// </summary>
        public abstract ColorItem Color { get; set; }

        public abstract LinetypeItem Linetype { get; set; }

        public abstract LinewidthItem Linewidth { get; set; }

        public abstract bool UseProjectionLineColor { get; set; }

        public abstract ColorItem ProjectionLineColor { get; set; }

        public abstract bool UseProjectionLineLinetype { get; set; }

        public abstract LinetypeItem ProjectionLineLinetype { get; set; }

        public abstract bool UseProjectionLineLinewidth { get; set; }

        public abstract LinewidthItem ProjectionLineLinewidth { get; set; }

        /// <summary>
        /// Automatic arrow and text placement are bool switches, and NotSettledArrowPositionMode is
        /// a separate enum member.
        /// </summary>
        public abstract bool AutoArrowPosition { get; set; }

        public abstract bool AutoDimensionTextHorizontalPosition { get; set; }

        public abstract NotSettledArrowPositionMode NotSettledArrowPositionMode { get; set; }
    }
}
