/*
 * Hands out ColorItemClass wrappers for a document's color numbers. Each wrapper is created on
 * first request and cached, so the same number always returns the same object. Count comes from
 * the native color table, and each property and method other than GetNativeColorTable first checks
 * through the owning document that it is still alive.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class ColorItemCollectionClass : ColorItemCollection
    {
        protected DocumentClass doc;
        /// <summary>
        /// Wrappers cached by color number; the dictionary is created the first time the indexer is
        /// used.
        /// </summary>
        protected Dictionary<int, ObleTia.WelnoRex.ColorItem> colorItemList;

        public ColorItemCollectionClass(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override ColorItem this[int index]
        {
            get
            {
                EnsureObject();
                // The unsigned cast accepts 0 to 256 in a single test. A negative index such as -1
                // becomes 4294967295 and is rejected, along with 257 and above.
                if ((uint)index <= 256u)
                {
                    if (colorItemList == null)
                    {
                        colorItemList = new Dictionary<int, ColorItem>();
                    }
                    if (colorItemList.ContainsKey(index))
                    {
                        return colorItemList[index];
                    }
                    ColorItem colorItem = new ColorItemClass(this, index);
                    colorItemList.Add(index, colorItem);
                    return colorItem;
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public override unsafe int Count
        {
            get
            {
                EnsureObject();
                return RcCsLibrary_Inline.GetColorTableSize(GetNativeColorTable());
            }
        }

        public override ColorItem LayerColor
        {
            get
            {
                EnsureObject();
                return GetColorByNumber(0);
            }
        }

        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();
                return doc;
            }
        }

        public override int IndexOfColorNumber(int colorNumber)
        {
            EnsureObject();
            // Within the same 0 to 256 range a color number is its own index; any other value
            // throws ArgumentOutOfRangeException.
            if ((uint)colorNumber <= 256u)
            {
                return colorNumber;
            }
            throw new ArgumentOutOfRangeException();
        }

        public unsafe ColorFeatureTable* GetNativeColorTable()
        {
            Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
            if (nativeDrawDocument == null)
            {
                return null;
            }
            return RcCsLibrary_Inline.GetDrawDocumentColorTable(nativeDrawDocument);
        }

        protected void EnsureObject()
        {
            // A missing document counts as disposed; otherwise the document applies its own
            // liveness check.
            DocumentClass documentClass = doc;
            if (documentClass != null)
            {
                documentClass.EnsureObject();
            }
            else
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
