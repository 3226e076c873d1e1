/*
 * Abstract contract for an arc on top of BasicShape: center, radius, diameter, angles and
 * direction are settable, while StartPoint and EndPoint have only getters and cannot be assigned
 * through this type.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Geometry;

    public abstract class ArcShape : BasicShape
    {
        protected ArcShape()
        {
        }

        public abstract ObleTia.WelnoRex.Geometry.Point2d Center { get; set; }

        public abstract double Radius { get; set; }

        public abstract double Diameter { get; set; }

        public abstract double StartAngle { get; set; }

        public abstract double EndAngle { get; set; }

        public abstract bool CounterClockwise { get; set; }

        public abstract ObleTia.WelnoRex.Geometry.Point2d StartPoint { get; }

        public abstract ObleTia.WelnoRex.Geometry.Point2d EndPoint { get; }
    }
}
