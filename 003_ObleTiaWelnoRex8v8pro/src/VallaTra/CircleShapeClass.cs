/*
 * Exposes a circle's center, radius, diameter and area. Each read goes through the native circle
 * feature that the base class resolves, after EnsureObject confirms the binding is still live.
 * Setters pass values to native setters and turn a zero result into an exception, and Diameter is
 * computed from Radius, so it shares Radius's checks.
 */
using System;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal partial class CircleShapeClass : StyledCircleShapeBase
    {
        public CircleShapeClass()
        {
        }

        public override unsafe Point2d Center
        {
            get
            {
                EnsureObject();
                NativePoint2d* center = RcCsLibrary_Inline.GetCircle2dFeatureCenter((Circle2dFeature*)GetNativeFeature());
                return new Point2d(RcCsLibrary_Inline.GetPoint2dX(center), RcCsLibrary_Inline.GetPoint2dY(center));
            }
            set
            {
                EnsureObject();
                // A zero result from the native center setter becomes InvalidOperationException.
                if (SetCurveCenter(GetNativeFeature(), value.X, value.Y) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public override unsafe double Radius
        {
            get
            {
                EnsureObject();
                return RcCsLibrary_Inline.GetCircle2dFeatureRadius((Circle2dFeature*)GetNativeFeature());
            }
            set
            {
                EnsureObject();
                // A radius that the native setter rejects with 0 surfaces as
                // ArgumentOutOfRangeException.
                if (SetCurveRadius(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public override double Diameter
        {
            get
            {
                // A radius of 2.5 reads as a diameter of 5.0. Setting a diameter of 5.0 stores a
                // radius of 2.5 through the Radius setter and its check.
                return Radius * 2.0;
            }
            set
            {
                Radius = value * 0.5;
            }
        }

        public override unsafe double Area
        {
            get
            {
                EnsureObject();
                return RcCsLibrary_Inline.GetCircle2dFeatureArea(GetNativeFeature());
            }
        }
    }
}
