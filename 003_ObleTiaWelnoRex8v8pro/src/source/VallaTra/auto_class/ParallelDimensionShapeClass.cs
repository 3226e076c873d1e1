using ObleTia.WelnoRex;
namespace VallaTra
{
    internal class ParallelDimensionShapeClass : LinearDimensionShapeBase2
    {
        public ParallelDimensionShapeClass ()
        {
        }
    }
}
