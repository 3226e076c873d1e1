/*
 * Supplies the shape base with temporary-feature ownership, settings copying and native feature
 * access. CopyFromSettings accepts only BasicShapeSettings and copies its color, linetype and
 * linewidth numbers onto the shape. The other members bridge to the native draw document and
 * feature. ReleaseNativeResources frees a temporary feature set through SetTemporaryShape.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal abstract partial class ShapeBase
    {
        public virtual unsafe void SetTemporaryShape(Feature2dBase* feature)
        {
            shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
            temporaryFeature = feature;
        }

        public virtual void CopyFromSettings(ShapeSettings settings)
        {
            EnsureObject();
            if (settings == null)
            {
                throw new ArgumentNullException();
            }
            // Null settings raise ArgumentNullException, and settings of any other type raise
            // ArgumentException.
            BasicShapeSettings basic = settings as BasicShapeSettings;
            if (basic == null)
            {
                throw new ArgumentException();
            }
            // Only the three numbers are taken, each assigned through the shape's own property
            // setter.
            ColorNumber = basic.Color.Number;
            LinetypeNumber = basic.Linetype.Number;
            LinewidthNumber = basic.Linewidth.Number;
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            DocumentClass d = doc;
            if (null == d)
            {
                return null;
            }
            return d.GetNativeDrawDocument();
        }

        public virtual unsafe Feature2dBase* CopyNativeFeature(int flags)
        {
            return CopyFeature(GetNativeFeature());
        }

        public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature, int flags)
        {
            if (UpdateFeature(GetNativeFeature(), feature, flags) == 0)
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Deletes the owned temporary feature and clears the field, so repeated calls do nothing.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            if (null != temporaryFeature)
            {
                DeleteFeature(temporaryFeature);
                temporaryFeature = null;
            }
        }
    }
}
