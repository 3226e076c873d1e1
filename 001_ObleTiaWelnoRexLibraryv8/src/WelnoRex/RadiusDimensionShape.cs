/*
 * Abstract radius dimension on DimensionShape with two points but only start-side dimension line,
 * arrow and outside length options, plus length formatting.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Geometry;

    public abstract class RadiusDimensionShape : DimensionShape
    {
        protected RadiusDimensionShape()
        {
        }

        public abstract ObleTia.WelnoRex.Geometry.Point2d StartPoint { get; set; }

        public abstract ObleTia.WelnoRex.Geometry.Point2d EndPoint { get; set; }

        /// <summary>
        /// Unlike DiameterDimensionShape, there is no end counterpart for the dimension line, arrow
        /// type, arrow size or outside length.
        /// </summary>
        public abstract bool ShowStartDimensionLine { get; set; }

        public abstract ArrowType StartArrowType { get; set; }

        public abstract double StartArrowSize { get; set; }

        public abstract DimensionArrowPosition ArrowPosition { get; set; }

        public abstract double StartOutsideLength { get; set; }

        public abstract LengthUnitFormatType LengthUnitFormatType { get; set; }

        public abstract double LengthScale { get; set; }

        public abstract double LengthRound { get; set; }

        public abstract DimensionSeparateTextType SeparateText { get; set; }

        public abstract bool AddRPhi { get; set; }
    }
}
