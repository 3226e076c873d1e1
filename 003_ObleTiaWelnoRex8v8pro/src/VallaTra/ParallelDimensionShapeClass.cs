using ObleTia.WelnoRex;
namespace VallaTra
{
    /// <summary>
    /// A concrete parallel dimension that inherits all of its behaviour.
    /// </summary>
    internal class ParallelDimensionShapeClass : ParallelLinearDimensionShapeBase
    {
        public ParallelDimensionShapeClass ()
        {
        }
    }
}
