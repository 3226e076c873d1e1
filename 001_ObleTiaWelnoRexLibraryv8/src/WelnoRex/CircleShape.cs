/*
 * Abstract contract for a circle on BasicShape with settable center, radius and diameter and a
 * read-only area.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Geometry;

    public abstract class CircleShape : BasicShape
    {
        protected CircleShape()
        {
        }

        public abstract ObleTia.WelnoRex.Geometry.Point2d Center { get; set; }

        public abstract double Radius { get; set; }

        public abstract double Diameter { get; set; }

        public abstract double Area { get; }
    }
}
