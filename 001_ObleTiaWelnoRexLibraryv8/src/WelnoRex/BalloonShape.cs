/*
 * Abstract contract for a balloon annotation shape: outline style, text and font, a leader given
 * as a point array with arrow settings, and optional leader styles. Most styles appear twice, once
 * as ColorItem, LinetypeItem or LinewidthItem objects and once as int numbers, each declared as
 * its own abstract member.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Geometry;

    public abstract class BalloonShape : Shape
    {
        protected BalloonShape()
        {
        }

        public abstract ColorItem Color { get; set; }

        public abstract LinetypeItem Linetype { get; set; }

        public abstract LinewidthItem Linewidth { get; set; }

        public abstract BalloonType BalloonType { get; set; }

        public abstract double Size { get; set; }

        public abstract string Text { get; set; }

        public abstract string FontName { get; set; }

        public abstract bool UseTextColor { get; set; }

        public abstract ColorItem TextColor { get; set; }

        public abstract bool Bold { get; set; }

        public abstract double Slant { get; set; }

        /// <summary>
        /// Leader points as a Point2d array, settable as a whole.
        /// </summary>
        public abstract Point2d[] Points { get; set; }

        public abstract ArrowType ArrowType { get; set; }

        public abstract double ArrowSize { get; set; }

        public abstract bool UseLeadColor { get; set; }

        public abstract ColorItem LeadColor { get; set; }

        public abstract bool UseLeadLinetype { get; set; }

        public abstract LinetypeItem LeadLinetype { get; set; }

        public abstract bool UseLeadLinewidth { get; set; }

        public abstract LinewidthItem LeadLinewidth { get; set; }

        /// <summary>
        /// Seven int members follow, one for each of Color, Linetype, Linewidth, TextColor,
        /// LeadColor, LeadLinetype and LeadLinewidth, each overridden separately from its
        /// object-typed property.
        /// </summary>
        public abstract int ColorNumber { get; set; }

        public abstract int LinetypeNumber { get; set; }

        public abstract int LinewidthNumber { get; set; }

        public abstract int TextColorNumber { get; set; }

        public abstract int LeadColorNumber { get; set; }

        public abstract int LeadLinetypeNumber { get; set; }

        public abstract int LeadLinewidthNumber { get; set; }
    }
}
