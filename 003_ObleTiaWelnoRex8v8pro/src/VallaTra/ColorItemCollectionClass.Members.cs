/*
 * Resolves the native drawing document through the owning DocumentClass, and returns null when the
 * collection has no document.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class ColorItemCollectionClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            DocumentClass documentClass = doc;
            if (documentClass == null)
            {
                return null;
            }
            return documentClass.GetNativeDrawDocument();
        }
    }
}
