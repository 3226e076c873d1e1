/*
 * Wraps the hatch patterns of a document's native hatch pattern table in managed objects. A
 * CustomHatchClass holds a document and a component id, and its public members first run
 * EnsureObject, which throws ObjectDisposedException once the document is gone or the id no longer
 * resolves to a native pattern. CustomHatchCollectionClass turns a table position into a component
 * id through Module1 and hands out one CustomHatchClass per id, cached in hatchList, so repeated
 * lookups of the same hatch return the same instance. Both classes reach the native table through
 * GetNativeDrawDocument and Module1.aojr.
 */
using System;
using ObleTia.WelnoRex;
using System.Collections.Generic;
namespace VallaTra {
    using System.Runtime.ExceptionServices;
    
    internal partial class CustomHatchClass : CustomHatch {
        protected DocumentClass doc;
        /// <summary>
        /// Component id passed to Module1.aokr to find the pattern; the collection's cache uses the
        /// same value as its key.
        /// </summary>
        protected int hatchId;

        public CustomHatchClass(DocumentClass doc, int componentId) {
            this.doc = doc;
            this.hatchId = componentId;
        }

        public override int ID {
            get {
                // The field never changes, but it is only returned while the pattern still
                // resolves.
                EnsureObject();
                return hatchId;
            }
        }

        public override unsafe bool IsInUse {
            get {
                EnsureObject();
                // True when Module1.aokq returns nonzero for this id in the native draw document.
                return Module1.aokq(GetNativeDrawDocument(), hatchId) != 0;
            }
        }

        public override Document Document {
            get {
                EnsureObject();
                return this.doc;
            }
        }

        public unsafe HatchPatternTable* GetNativeHatchPatternTable() {
            Draw2dDocument* nativeDoc = GetNativeDrawDocument();
            if (nativeDoc == null) {
                return null;
            }
            return Module1.aojr(nativeDoc);
        }

        public unsafe HatchPatternBase* GetNativeHatchPattern() {
            HatchPatternTable* table = GetNativeHatchPatternTable();
            if (table == null) {
                return null;
            }
            return Module1.aokr(table, hatchId);
        }
         
        public unsafe void EnsureObject()
        {
            DocumentClass doc = this.doc;
            if (doc == null)
                throw new ObjectDisposedException("");
            doc.EnsureObject();
             
            // Checked after the document, so a closed document is reported first. A null here
            // covers a missing draw document, a missing table, or an id the table no longer
            // resolves.
            if (this.GetNativeHatchPattern() == null)
                throw new ObjectDisposedException(""); 
        }
    }

    internal partial class CustomHatchCollectionClass : CustomHatchCollection {
        protected DocumentClass doc;
        /// <summary>
        /// Created on the first indexer hit and not cleared in this class, so wrappers live as long
        /// as the collection.
        /// </summary>
        protected Dictionary<int, CustomHatch> hatchList;

        public CustomHatchCollectionClass(DocumentClass doc) {
            this.doc = doc;
        }

        public override unsafe CustomHatch this[int index] {
            get {
                EnsureObject();
                // Index is a position in the native table. With 3 patterns, 0 to 2 pass, while 3
                // or -1 fall through to ArgumentOutOfRangeException.
                if ((index >= 0) && (index < Module1.aojv(this.GetNativeHatchPatternTable()))) {
                    int componentId = Module1.aokl(Module1.aoka(this.GetNativeHatchPatternTable(), index));
                    if(this.hatchList == null)
                        this.hatchList = new Dictionary<int, CustomHatch>();
                    if (this.hatchList.ContainsKey(componentId))
                    {
                        return this.hatchList[componentId];
                    } else {
                        // A new id gets one wrapper, built with the collection's document and
                        // stored before it is returned.
                        CustomHatchClass hatch= new CustomHatchClass(this.doc, componentId);
                        this.hatchList.Add(componentId, hatch);
                        return hatch;

                    }
                }
                throw new System.ArgumentOutOfRangeException();
            }
        }

        public override unsafe int Count {
            get {
                EnsureObject();
                return Module1.aojv(this.GetNativeHatchPatternTable());
            }
        }

        public override Document Document {
            get {
                EnsureObject();
                return this.doc;
            }
        }

        public override unsafe int IndexOf(CustomHatch hatch) {
            EnsureObject();
            if (hatch == null)
                throw new System.ArgumentNullException();

            // Reference comparison, so a hatch from another document gives -1 without touching the
            // native table. For a CustomHatchClass, reading hatch.Document runs that hatch's own
            // EnsureObject first.
            if (hatch.Document != this.doc)
                return -1;

            return Module1.aprr(this.GetNativeHatchPatternTable(), hatch.ID);
        }

        public unsafe HatchPatternTable* GetNativeHatchPatternTable() {
            Draw2dDocument* nativeDoc = GetNativeDrawDocument();
            if (nativeDoc == null) {
                return null;
            }
            return Module1.aojr(nativeDoc);
        }

		public void EnsureObject()
		{
			DocumentClass _this = this.doc;
			 
    			if (_this == null)
	    			throw new ObjectDisposedException("");

			_this.EnsureObject();
		}
    }
}
