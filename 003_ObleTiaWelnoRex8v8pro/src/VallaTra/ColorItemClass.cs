/*
 * Represents one entry of a document's color table by its number. The RGB value is read from and
 * written to the native color table of the document reached through GetNativeDrawDocument. R, G
 * and B each split out one byte of that packed value, and writing is refused for system colors.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    internal partial class ColorItemClass : ColorItem
    {
        protected ColorItemCollectionClass colors;
        /// <summary>
        /// Color table number; IsLayerColor treats 0 as the layer color, and IsSystemColor treats 1
        /// to 16 as system colors.
        /// </summary>
        protected int colorNumber;

        public ColorItemClass(ColorItemCollectionClass colors, int colorNumber)
        {
            this.colors = colors;
            this.colorNumber = colorNumber;
        }

        public override int Number
        {
            get
            {
                EnsureObject();
                return colorNumber;
            }
        }

        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();
                return colors.Document;
            }
        }

        public override bool IsSystemColor
        {
            get
            {
                EnsureObject();
                bool result;
                int num = colorNumber;
                // Numbers 1 to 16 count as system colors; 0, and 17 and above, do not.
                if (num >= 1 && num <= 16)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
                return result;
            }
        }

        public override bool IsLayerColor
        {
            get
            {
                // Reads only the stored number, so unlike the other members it makes no document
                // check.
                bool result = colorNumber == 0;
                return result;
            }
        }

        public override unsafe int RGB
        {
            get
            {
                EnsureObject();
                return (int)RcCsLibrary_Inline.GetColorTableEntryRGB(RcCsLibrary_Inline.GetColorTableEntry(GetNativeColorTable(), (short)colorNumber));
            }
            set
            {
                EnsureObject();
                // System colors cannot be redefined. Other numbers are written to the document's
                // color table, and a zero native result throws InvalidOperationException.
                if (IsSystemColor)
                {
                    throw new NotSupportedException();
                }
                if (RcCsLibrary_Inline.SetDrawDocumentColor(GetNativeDrawDocument(), (short)colorNumber, (uint)value, 1) == 0)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public override byte R
        {
            get
            {
                // The packed value holds red in bits 0 to 7, green in bits 8 to 15 and blue in
                // bits 16 to 23, so 0x00FF8040 gives R 0x40, G 0x80 and B 0xFF. Each byte property
                // reads RGB afresh from the native table.
                return (byte)RGB;
            }
        }

        public override byte G
        {
            get
            {
                return (byte)(RGB >> 8);
            }
        }

        public override byte B
        {
            get
            {
                return (byte)(RGB >> 16);
            }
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

        /// <summary>
        /// Only the document is checked here, not whether the color number is still inside the
        /// table.
        /// </summary>
        protected unsafe void EnsureObject()
        {
            if (GetNativeDrawDocument() == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
