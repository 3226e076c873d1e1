/*
 * Gives the collection its owning document's native draw document, or a null pointer when no
 * document is set.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
    internal partial class MasterDrawComponentCollectionClass
    {
        protected unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            if (doc == null)
            {
                return (Draw2dDocument*)0;
            }

            return doc.GetNativeDrawDocument();
        }
    }
}
