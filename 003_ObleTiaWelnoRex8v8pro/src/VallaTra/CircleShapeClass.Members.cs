/*
 * Reads the circle's parameter range from its native feature. Each of the four properties first
 * calls EnsureObject, then calls GetCurveParameterRange on GetNativeFeature and keeps one of the
 * results. Nothing is cached, so every read makes a new native call.
 */
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal partial class CircleShapeClass
    {
        public override unsafe double StartParameter
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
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

        public override unsafe bool IsPeriodic
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                return periodic != 0;
            }
        }

        public override unsafe double Period
        {
            get
            {
                EnsureObject();
                double start, end;
                int periodic;
                GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
                // Period is end minus start only when the native call reports a periodic range;
                // for example, start 0 and end 6.28 give 6.28, and a non-periodic curve gives 0.
                return periodic != 0 ? end - start : 0.0;
            }
        }
    }
}
