/*
 * Reads and renames a custom hatch pattern through native calls. It also resolves the native
 * drawing document through the owning DocumentClass, or returns null when there is none.
 */
using System;
using ObleTia.WelnoRex;
namespace VallaTra {
    internal partial class CustomHatchClass {
        public override unsafe string Name {
            get {
                EnsureObject();
                return GetHatchPatternName(GetNativeHatchPattern());
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();

                // A rename goes through the document and the hatchId rather than through the
                // pattern pointer; a zero result throws InvalidOperationException.
                if (SetHatchPatternName(GetNativeDrawDocument(), hatchId, value, 1) == 0)
                    throw new InvalidOperationException();
            }
        }

        public unsafe Draw2dDocument* GetNativeDrawDocument() {
            DocumentClass doc = this.doc;
            if (doc == null)
                return null;
            return doc.GetNativeDrawDocument();
        }
    }
}
