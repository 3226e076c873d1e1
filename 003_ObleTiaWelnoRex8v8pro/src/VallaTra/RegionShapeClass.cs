/*
 * A region shape that lists its child shapes through a collection, built on the first Shapes read
 * and cached in childShapes. EnsureObject still runs on every read, so a closed region throws.
 */
using ObleTia.WelnoRex;

using ObleTia.WelnoRex.Geometry;


namespace VallaTra
{
    internal class RegionShapeClass : RegionShapeBase
    {
        protected RegionShapeItemCollectionClass childShapes;
        public RegionShapeClass()
        {

        }

        public override ObleTia.WelnoRex.RegionShapeItemCollection Shapes
        {
            get
            {
                EnsureObject();
                if (null == childShapes)
                {
                    childShapes = new RegionShapeItemCollectionClass(this);
                }

                return childShapes;
            }
        }
    }
}
