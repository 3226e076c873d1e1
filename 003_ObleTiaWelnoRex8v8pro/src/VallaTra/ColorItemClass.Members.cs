/*
 * Gives a color item access to the native drawing document through its owning collection, and
 * returns null when it has no collection.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class ColorItemClass
    {
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            ColorItemCollectionClass colorItemCollectionClass = colors;
            if (colorItemCollectionClass == null)
            {
                return null;
            }
            return colorItemCollectionClass.GetNativeDrawDocument();
        }
    }
}
