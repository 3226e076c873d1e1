/*
 * Pairs the two positions, one per shape, where shapes intersect.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex.Geometry;

	internal class IntersectionPointClass : IntersectionPoint
	{
		protected PointOnShape pointOnShape1;

		protected PointOnShape pointOnShape2;

		/// <summary>
		/// Takes the concrete PointOnShapeClass but stores it under the base type, and a null
		/// argument is stored unchecked.
		/// </summary>
		public IntersectionPointClass(PointOnShapeClass pointOnShape1, PointOnShapeClass pointOnShape2)
		{
			this.pointOnShape1 = pointOnShape1;
			this.pointOnShape2 = pointOnShape2;
		}

		public override PointOnShape PointOnShape1
		{
			get
			{
				return this.pointOnShape1;
			}
		}

		public override PointOnShape PointOnShape2
		{
			get
			{
				return this.pointOnShape2;
			}
		}
	}
}
