/*
 * An abstract shape whose content is a collection of shape items, exposed through Shapes.
 */
namespace ObleTia.WelnoRex
{
	public abstract class RegionShape : Shape
	{
		public abstract RegionShapeItemCollection Shapes { get; }

		protected RegionShape()
		{
		}
	}
}
