/*
 * Exposes an image feature's placement and appearance values. Each getter first runs EnsureObject,
 * which confirms that the native feature still exists and maps to this class. It then reads one
 * value from that feature, viewed as an Image2dFeature.
 */
using ObleTia.WelnoRex;

using ObleTia.WelnoRex.Geometry;
using static VallaTra.NativeMethods;


namespace VallaTra
{
    internal class ImageShapeClass : NativeImageShapeBase
    {
        public ImageShapeClass()
        {

        }

        public override unsafe Point2d Point
        {
            get
            {
                EnsureObject();
                // The cast relies on EnsureObject having matched the feature type to this class.
                // The native point's X and Y are copied into a new managed Point2d.
                NativePoint2d* pt = RCimgGetPoint((Image2dFeature*)GetNativeFeature());
                Point2d p = new Point2d(RCgeGetX(pt), RCgeGetY(pt));

                return p;
            }
        }

        public override unsafe ObleTia.WelnoRex.Alignment Alignment
        {
            get
            {
                EnsureObject();
                return RCimgGetAlignment((Image2dFeature*)GetNativeFeature());
            }
        }

        public override unsafe double Width
        {
            get
            {
                EnsureObject();
                return RCimgGetWidth((Image2dFeature*)GetNativeFeature());
            }
        }

        public override unsafe double Height
        {
            get
            {
                EnsureObject();
                return RCimgGetHeight((Image2dFeature*)GetNativeFeature());
            }
        }

        public override unsafe double Angle
        {
            get
            {
                EnsureObject();
                return RCimgGetAngle((Image2dFeature*)GetNativeFeature());
            }
        }

        public override unsafe float Brightness
        {
            get
            {
                EnsureObject();
                // Brightness and contrast come back from the native side as float, unlike the
                // double geometry values above.
                return RCpcsGetImageBrightness((Image2dFeature*)GetNativeFeature());
            }
        }

        public override unsafe float Contrast
        {
            get
            {
                EnsureObject();
                return RCpcsGetImageContrast((Image2dFeature*)GetNativeFeature());
            }
        }
    }
}
