/*
 * Exposes PDF export options, the font embedding lists and the paper height, width, scale and
 * margins used outside the drawing frame, as properties over a native PDF setting. Every accessor
 * calls EnsureObject, fetches the setting through GetNativePdfSetting and hands the value to a
 * matching Module1 getter or setter. Setters validate first: font lists must be non-null, sizes
 * and scale finite and positive, margins finite and not negative.
 */
using System;

namespace VallaTra
{
    internal partial class PdfSaveConverterSettingsClass
    {
        #region プロパティ

        /// <summary>
        /// 常に埋め込むフォント名を取得／設定します。
        /// </summary>
        public override unsafe string[] AlwaysEmbeddedFonts
        {
            get
            {
                EnsureObject();
                return Module1.GetPdfAlwaysEmbeddedFonts(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                // Only null is rejected; an empty array is passed through as is.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                Module1.SetPdfAlwaysEmbeddedFonts(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// 常に埋め込まないフォント名を取得／設定します。
        /// </summary>
        public override unsafe string[] ExclusionEmbeddedFonts
        {
            get
            {
                EnsureObject();
                return Module1.GetPdfExclusionEmbeddedFonts(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                // Same rule as AlwaysEmbeddedFonts: null throws, an empty list is passed on.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                Module1.SetPdfExclusionEmbeddedFonts(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// 図枠外の高さを取得／設定します。
        /// </summary>
        public override unsafe float PartDrawingPaperHeight
        {
            get
            {
                EnsureObject();
                return Module1.GetPdfPartDrawingPaperHeight(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                // Must run before the sign test: NaN compares false with 0, so value <= 0 alone
                // would let NaN through.
                ApiUtility.EnsureFiniteValue(value);
                // Zero is rejected along with negatives: 0 or -1 throws, 0.5 is stored.
                if (value <= 0)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
                Module1.SetPdfPartDrawingPaperHeight(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// 図枠外の幅を取得／設定します。
        /// </summary>
        public override unsafe float PartDrawingPaperWidth
        {
            get
            {
                EnsureObject();
                return Module1.GetPdfPartDrawingPaperWidth(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Width follows the height rule: finite and strictly positive.
                if (value <= 0)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
                Module1.SetPdfPartDrawingPaperWidth(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// 文書の尺度を取得／設定します。
        /// </summary>
        public override unsafe float PartDrawingPaperScale
        {
            get
            {
                EnsureObject();
                return Module1.GetPdfPartDrawingPaperScale(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // A scale of zero or below is refused as well; any finite positive value such as
                // 0.01 is accepted.
                if (value <= 0)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
                Module1.SetPdfPartDrawingPaperScale(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// X方向の余白を取得／設定します。
        /// </summary>
        public override unsafe float PartDrawingPaperMarginX
        {
            get
            {
                EnsureObject();
                return Module1.GetPdfPartDrawingPaperMarginX(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Unlike the sizes, margins may be zero: 0 is stored, -0.1 throws.
                if (value < 0)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
                Module1.SetPdfPartDrawingPaperMarginX(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// Y方向の余白を取得／設定します。
        /// </summary>
        public override unsafe float PartDrawingPaperMarginY
        {
            get
            {
                EnsureObject();
                return Module1.GetPdfPartDrawingPaperMarginY(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Same non-negative rule as MarginX.
                if (value < 0)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
                Module1.SetPdfPartDrawingPaperMarginY(GetNativePdfSetting(), value);
            }
        }

        #endregion

        #region 内部メソッド

        private unsafe PdfSetting* GetNativePdfSetting()
        {
            // The setting is fetched on every call rather than kept in a field, and the call takes
            // nothing from this object.
            return Module1.GetPdfSetting();
        }

        #endregion
    }
}
