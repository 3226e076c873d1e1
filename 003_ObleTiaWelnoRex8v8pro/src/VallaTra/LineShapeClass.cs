/*
 * Exposes a native line feature's two endpoints, length and parameter range as managed values.
 * Each value is read from, or written to, the native feature on every access; none are cached.
 */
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

                // EnsureObject has already matched the feature type to this class, which makes the
                // cast to Line2dFeature* valid. The point's coordinates come from WelnoRex.algb
                // and WelnoRex.alfz, in that order.
                NativePoint2d* p = WelnoRex.angh(((Line2dFeature*)GetNativeFeature()));
                Point2d result = new Point2d(
                    WelnoRex.algb(p),
                    WelnoRex.alfz(p));
                return result;
            }
            set
            {
                EnsureObject();
                // Endpoint index 0 selects the start; EndPoint passes 1.
                SetLinePoint((Line2dFeature*)GetNativeFeature(), 0, value.X, value.Y);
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
            set
            {
                EnsureObject();
                SetLinePoint((Line2dFeature*)GetNativeFeature(), 1, value.X, value.Y);
            }
        }

        public override unsafe double Length
        {
            get
            {
                EnsureObject();
                // Length is read from the native feature, not computed from the two endpoints.
                return WelnoRex.aobm(GetNativeFeature());
            }
        }

        public override unsafe double StartParameter
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                // Only start is kept; end and periodic are discarded. EndParameter makes the same
                // call and keeps end.
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                return start;
            }
        }

        public override unsafe double EndParameter
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                return end;
            }
        }
    }
}
