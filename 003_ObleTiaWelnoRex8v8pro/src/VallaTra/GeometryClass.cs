/*
 * Creates points and measures distances, rejecting non-finite coordinates first.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex.Geometry;

	internal class GeometryClass : Geometry
	{
		public GeometryClass()
		{
		}

		public override Point2d CreatePoint(double x, double y)
		{
			ApiUtility.EnsureFiniteValue(x);
			ApiUtility.EnsureFiniteValue(y);
			return new Point2d(x, y);
		}

		public override double GetDistance(Point2d point1, Point2d point2)
		{
			ApiUtility.EnsureFiniteValue(point1);
			ApiUtility.EnsureFiniteValue(point2);
			double dx = point2.X - point1.X;
			double dy = point2.Y - point1.Y;
			// Euclidean distance; for example, (1,1) to (4,5) gives dx 3, dy 4 and a result of 5.
			return System.Math.Sqrt(dx * dx + dy * dy);
		}
	}
}
