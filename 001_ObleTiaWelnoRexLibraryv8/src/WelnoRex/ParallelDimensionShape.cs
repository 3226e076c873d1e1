/*
 * Adds no members; it only narrows LinearDimensionShape to a distinct abstract type.
 */
namespace ObleTia.WelnoRex
{
    public abstract class ParallelDimensionShape : LinearDimensionShape
    {
        protected ParallelDimensionShape()
        {
        }
    }
}
