/*
 * Abstract linear dimension on DimensionShape, adding start and end points, projection line length
 * and angle, a dimension angle, per-end dimension line, arrow and projection line options, length
 * formatting and its own projection line styles.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Geometry;

    public abstract class LinearDimensionShape : DimensionShape
    {
        protected LinearDimensionShape()
        {
        }

        public abstract ObleTia.WelnoRex.Geometry.Point2d StartPoint { get; set; }

        public abstract ObleTia.WelnoRex.Geometry.Point2d EndPoint { get; set; }

        /// <summary>
        /// ProjectionLineLength, ProjectionAngle and DimensionAngle are single doubles, unlike the
        /// per-end pairs that follow.
        /// </summary>
        public abstract double ProjectionLineLength { get; set; }

        public abstract double ProjectionAngle { get; set; }

        public abstract double DimensionAngle { get; set; }

        public abstract bool ShowStartDimensionLine { get; set; }

        public abstract bool ShowEndDimensionLine { get; set; }

        public abstract ArrowType StartArrowType { get; set; }

        public abstract ArrowType EndArrowType { get; set; }

        public abstract double StartArrowSize { get; set; }

        public abstract double EndArrowSize { get; set; }

        public abstract DimensionArrowPosition ArrowPosition { get; set; }

        public abstract double StartOutsideLength { get; set; }

        public abstract double EndOutsideLength { get; set; }

        public abstract ProjectionLineMode ProjectionLineMode { get; set; }

        /// <summary>
        /// Per-end projection settings use Offset here, where DimensionSettings declares
        /// Start/EndProjectionLineLength instead.
        /// </summary>
        public abstract double StartProjectionLineOffset { get; set; }

        public abstract double EndProjectionLineOffset { get; set; }

        public abstract double StartProjectionLineExtension { get; set; }

        public abstract double EndProjectionLineExtension { get; set; }

        public abstract bool ShowStartProjectionLine { get; set; }

        public abstract bool ShowEndProjectionLine { get; set; }

        /// <summary>
        /// Only length formatting is declared; no angle format members appear on this type.
        /// </summary>
        public abstract LengthUnitFormatType LengthUnitFormatType { get; set; }

        public abstract double LengthScale { get; set; }

        public abstract double LengthRound { get; set; }

        public abstract DimensionSeparateTextType SeparateText { get; set; }

        /// <summary>
        /// Projection line styles each pair a Use flag with a ColorItem, LinetypeItem or
        /// LinewidthItem, separate from the shape's main line style.
        /// </summary>
        public abstract bool UseProjectionLineColor { get; set; }

        public abstract ColorItem ProjectionLineColor { get; set; }

        public abstract bool UseProjectionLineLinetype { get; set; }

        public abstract LinetypeItem ProjectionLineLinetype { get; set; }

        public abstract bool UseProjectionLineLinewidth { get; set; }

        public abstract LinewidthItem ProjectionLineLinewidth { get; set; }

        /// <summary>
        /// Int counterparts of the three projection line style objects, declared as their own
        /// abstract members.
        /// </summary>
        public abstract int ProjectionLineColorNumber { get; set; }

        public abstract int ProjectionLineLinetypeNumber { get; set; }

        public abstract int ProjectionLineLinewidthNumber { get; set; }
    }
}
