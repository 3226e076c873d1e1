/*
 * Resolves the native drawing document for the hatch collection through its DocumentClass, or
 * returns null.
 */
using System;
using ObleTia.WelnoRex;
namespace VallaTra {
    internal partial class CustomHatchCollectionClass {
        public unsafe Draw2dDocument* GetNativeDrawDocument() {
            DocumentClass doc = this.doc;
            if (doc == null)
                return null;
            return doc.GetNativeDrawDocument();
        }
    }
}
