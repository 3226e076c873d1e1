/*
 * Exposes PDF export options as properties over a native PDF settings block obtained from
 * GetNativePdfSetting. Every accessor first calls the private EnsureObject, which throws
 * ObjectDisposedException when that pointer is null, and then calls a Module1 getter or setter.
 * Flags go out as the int values 1 or 0, and getters treat any nonzero native value as true.
 * DotSize is the only option with a range check in this class.
 */
using System;

namespace VallaTra
{
    /// <summary>
    /// PDFファイル変換設定を保持します。
    /// </summary>
    internal partial class PdfSaveConverterSettingsClass : ObleTia.WelnoRex.PdfSaveConverterSettings
    {
        #region コンストラクタ

        /// <summary>
        /// ネイティブPDF変換設定と関連付ける PdfSaveConverterSettings オブジェクトのインスタンスを生成します。
        /// </summary>
        public PdfSaveConverterSettingsClass()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// PDF ファイルを作成するときにビットマップイメージを含めるかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool BitmapPrint
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                // Any nonzero value reads as true, so a native 2 reads as true here, whereas the
                // balloon flags need exactly 1.
                return (Module1.anai(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // true is written as 1 and false as 0, the only two values the flag setters in
                // this class write.
                Module1.anaj(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// PDF ファイルを作成するときに白黒で表示するかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool PrintBlackAndWhite
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                // This uses the same zero or nonzero rule as BitmapPrint.
                return (Module1.anad(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                Module1.anae(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// PDFファイル作成時に、出力する線分の幅を現在のページ上の描画縮尺で調整して出力するかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool PrintLinewidth
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anaf(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // The getter reads through Module1.anaf but the setter writes through
                // Module1.ancv, so any change to one must be matched in the other.
                Module1.ancv(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// PDF ファイルを作成するときに図面内で記録されている点の出力を行うかどうかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool PrintPointMarker
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anag(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // The setter uses Module1.ancu, while the getter reads with Module1.anag.
                Module1.ancu(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// PDFファイル作成時に、印刷ページ上の点図形のサイズ(直径)を取得します。
        /// </summary>
        public override unsafe float DotSize
        {
            get
            {
                EnsureObject();
                return Module1.anah(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                // NaN and infinity are screened by EnsureFiniteValue first. After that, 0 and
                // negative sizes raise ArgumentOutOfRangeException, so 0.5 is accepted and 0 is
                // rejected.
                ApiUtility.EnsureFiniteValue(value);
                if (value <= 0)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
                Module1.SetPdfDotSize(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// PDF 変換元となる図の変換モードを取得／設定します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.PdfDrawingConvertMode DrawingConvertMode
        {
            get
            {
                EnsureObject();
                return Module1.anao(GetNativePdfSetting());
            }
            set
            {
                EnsureObject();
                // The enum value is passed on unchanged and is not validated here.
                Module1.anap(GetNativePdfSetting(), value);
            }
        }

        /// <summary>
        /// レイヤを変換するかどうかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool ConvertLayer
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anak(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // Layer conversion is stored as 1 or 0 through Module1.anal.
                Module1.anal(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// 文字に使用する全てのトゥルータイプフォントを埋め込むかどうかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool EmbeddedAllTrueTypeFont
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anar(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // The getter reads Module1.anar, and the setter writes through Module1.anaq.
                Module1.anaq(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// ObleTia CAD 図面ファイルを埋め込む設定をするかどうかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool EmbeddedWelnoRexDrawingFile
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anas(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // The value is written as 1 or 0 through Module1.anat.
                Module1.anat(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// PDF変換範囲を印刷対象とする値を取得／設定します。
        /// </summary>
        public override unsafe bool ConvertPrintRange
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anam(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // The value is written as 1 or 0 through Module1.anan.
                Module1.anan(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// ベースポイントを(0,0)に設定するかどうかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool BasePointCenter
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anbg(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // The getter reads Module1.anbg, and the setter writes through Module1.anbf.
                Module1.anbf(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        /// <summary>
        /// PDF のセキュリティ設定ダイアログを表示するかどうかを示す値を取得／設定します。
        /// </summary>
        public override unsafe bool ShowSecuritySettingDialogBox
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get
            {
                EnsureObject();
                return (Module1.anav(GetNativePdfSetting()) == 0) ? false : true;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set
            {
                EnsureObject();
                // The flag is stored as 1 or 0 through Module1.anau; the getter reads
                // Module1.anav.
                Module1.anau(GetNativePdfSetting(), unchecked((int)(value ? 1 : 0)));
            }
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// Only the native settings pointer is tested here. This class holds no document reference
        /// for EnsureObject to check.
        /// </summary>
        private unsafe void EnsureObject()
        {
            if (GetNativePdfSetting() == null)
            {
                throw new System.ObjectDisposedException("");
            }
        }
        #endregion
    }
}
