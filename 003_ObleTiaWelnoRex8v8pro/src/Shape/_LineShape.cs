using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.AddIn;

namespace VallaTra
{
    internal class LineShapeClass : StyledLineShapeBase
    {
        public override unsafe Point2d StartPoint
        {
            get
            {
                EnsureObject();

                NativePoint2d* p = WelnoRex.angh(((Line2dFeature*)GetNativeFeature()));
                Point2d result = new Point2d(
                    WelnoRex.algb(p),
                    WelnoRex.alfz(p));
                return result;
            }
        }

        public override unsafe Point2d EndPoint
        {
            get
            {
                EnsureObject();

                NativePoint2d* p = WelnoRex.angi(((Line2dFeature*)GetNativeFeature()));
                Point2d result = new Point2d(
                    WelnoRex.algb(p),
                    WelnoRex.alfz(p));
                return result;
            }
        }

        public override unsafe double Length
        {
            get
            {
                EnsureObject();
                return WelnoRex.aobm(GetNativeFeature());
            }
        }
    }
}
