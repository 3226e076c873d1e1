/*
 * Reaches the native document properties through the owning SummaryInfoClass, and returns null
 * when there is none.
 */
using System;
using ObleTia.WelnoRex;
namespace VallaTra {

    internal partial class CustomPropertyCollectionClass
    {
        public unsafe DJ2DocumentProperties* GetNativeDocumentProperties() {
            SummaryInfoClass summaryInfo = this.summaryInfo;
            if (summaryInfo == null) {
                return null;
            }
            return summaryInfo.GetNativeDocumentProperties();
        }
    }
}
