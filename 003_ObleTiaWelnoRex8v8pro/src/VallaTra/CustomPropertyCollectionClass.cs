/*
 * Exposes a document's custom properties through a chain of wrappers. SummaryInfoClass belongs to
 * a DocumentClass and lazily creates one CustomPropertyCollectionClass, which reaches the native
 * properties through SummaryInfoClass.GetNativeDocumentProperties. Each EnsureObject walks up the
 * chain, from collection to summary info to document, and throws ObjectDisposedException when a
 * link is null.
 */
using System;
using ObleTia.WelnoRex;
namespace VallaTra {
    using System.Runtime.ExceptionServices;
    

    internal partial class CustomPropertyCollectionClass : CustomPropertyCollection {
        protected SummaryInfoClass summaryInfo;

        public CustomPropertyCollectionClass(SummaryInfoClass summaryInfo) {
            this.summaryInfo = summaryInfo;
        }

        public override unsafe int Count {
            get {
                EnsureObject();
                return Module1.appj(this.GetNativeDocumentProperties());
            }
        }

        public override unsafe void Clear() {
            EnsureObject();
            Module1.appm(this.GetNativeDocumentProperties());
        }

        public override unsafe void RemoveAt(int index) {
            EnsureObject();
            DJ2DocumentProperties* nativeProperties = this.GetNativeDocumentProperties();
            // The range is checked against the live native count. With 2 properties, index 1 is
            // removed and index 2 throws ArgumentOutOfRangeException.
            if ((index >= 0) && (index < Module1.appj(nativeProperties))) {
                Module1.ankc(nativeProperties, index);
            } else {
                throw new System.ArgumentOutOfRangeException();
            }
        }

		public void EnsureObject()
		{
			// Only a null owner is caught here; whether the document is still open is left to the
			// summary info's check.
			SummaryInfoClass _this = this.summaryInfo;
			 
    			if (_this == null)
	    			throw new ObjectDisposedException("");

			_this.EnsureObject();
		}
    }

    internal partial class SummaryInfoClass : SummaryInfo
    {
        protected DocumentClass doc;
        protected CustomPropertyCollectionClass customProperties;

        public SummaryInfoClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override CustomPropertyCollection CustomProperties
        {
            get
            {
                EnsureObject();
                // Built once and reused, so callers share a single collection per summary info.
                if (customProperties == null)
                    customProperties = new CustomPropertyCollectionClass(this);
                return customProperties;
            }
        }

        public void EnsureObject ()
		{
			DocumentClass _this = doc;
            if (_this == null)
                throw new ObjectDisposedException("");

			_this.EnsureObject();
		}
        /// <summary>
        /// Returns null rather than throwing when the document or its native document is gone; the
        /// collection's members run EnsureObject before calling it.
        /// </summary>
        public unsafe DJ2DocumentProperties* GetNativeDocumentProperties() {
            DocumentClass document =doc;
            if (document == null) {
                return null;
            }
            CDJ2Doc* nativeDocument = document.GetNativeDocument();
            if (nativeDocument == null) {
                return null;
            }
            return Module1.acla(nativeDocument);
        }
    }
}
