/*
 * Finds the native drawing document through the owning group shape, and returns null when the
 * collection has no group.
 */
using System;
using ObleTia.WelnoRex;


namespace VallaTra
{
    internal partial class DrawGroupShapeItemCollectionClass
    {
        protected unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            DrawGroupShapeClass grp = groupShape;
            if (grp == null)
            {
                return null;
            }
            return grp.GetNativeDrawDocument();
        }
    }
}
