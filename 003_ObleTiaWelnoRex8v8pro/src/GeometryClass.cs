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
	}
}
