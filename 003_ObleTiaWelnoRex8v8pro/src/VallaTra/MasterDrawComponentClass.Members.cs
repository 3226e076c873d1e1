/*
 * Exposes a master draw component, identified by componentId, through its name and a thumbnail
 * bitmap. Native calls go through the owning document's draw document.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    internal partial class MasterDrawComponentClass
    {
        // Name
        public override unsafe string Name
        {
            get
            {
                EnsureObject();
                return GetDrawComponentName(GetNativeDrawComponent());
            }
            set
            {
                EnsureObject();

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                if (SetDrawComponentName(GetNativeDrawDocument(), componentId, value, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public override unsafe nint GetThumbnailHBitmap(int width, int height, int backColor)
        {
            EnsureObject();
            // The native thumbnail result, sized width by height on backColor, is returned as an
            // nint.
            return (nint)CreateDrawComponentThumbnail(GetNativeDrawDocument(), componentId, width, height, backColor);
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            if (doc == null)
            {
                // With no document, the native pointer is null, written here as a zero cast.
                return (Draw2dDocument*)0;
            }

            return doc.GetNativeDrawDocument();
        }
    }
}
