/*
 * Abstract contract for a B-spline curve with settable control points and two flattening calls
 * that share resolution and maxPointCount, one returning raw points and the other a PolylineShape.
 */
namespace ObleTia.WelnoRex
{
    using ObleTia.WelnoRex.Geometry;

    public abstract class BSplineCurveShape : BasicShape
    {
        protected BSplineCurveShape()
        {
        }

        public abstract ObleTia.WelnoRex.Geometry.Point2d[] ControlPoints { get; set; }

        public abstract int ControlPointCount { get; }

        public abstract bool IsClosed { get; }

        public abstract ObleTia.WelnoRex.Geometry.Point2d[] GetFlattenedPoints(double resolution, int maxPointCount);

        public abstract PolylineShape Flatten(double resolution, int maxPointCount);
    }
}
