namespace ObleTia.WelnoRex
{
    /// <summary>
    /// PDF書き出しコンバータのオプションのインターフェースを提供します。
    /// </summary>
    public abstract class PdfSaveConverterSettings
    {
        #region プロパティ

        /// <summary>
        /// ビットマップ印刷を行うかどうかを取得または設定します。
        /// </summary>
        public abstract bool BitmapPrint { get; set; }

        /// <summary>
        /// モノクロ（黒）印刷を行うかどうかを取得または設定します。
        /// </summary>
        public abstract bool PrintBlackAndWhite { get; set; }

        /// <summary>
        /// 設定されている線幅の値に従って線幅を印刷するかどうかを取得または設定します。
        /// </summary>
        public abstract bool PrintLinewidth { get; set; }

        /// <summary>
        /// すべての点マーカーを印刷するかどうかを取得または設定します。
        /// </summary>
        public abstract bool PrintPointMarker { get; set; }

        /// <summary>
        /// 点マーカーの大きさを取得または設定します。
        /// </summary>
        public abstract float DotSize { get; set; }

        /// <summary>
        /// 変換モード（作図エリア以外に図枠を出力する）を取得または設定します。
        /// </summary>
        public abstract PdfDrawingConvertMode DrawingConvertMode { get; set; }

        /// <summary>
        /// レイヤーで処理するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ConvertLayer { get; set; }

        /// <summary>
        /// TrueType フォントを一律に埋め込むかどうかを取得または設定します。
        /// </summary>
        public abstract bool EmbeddedAllTrueTypeFont { get; set; }

        /// <summary>
        /// 常に埋め込むフォント名を取得または設定します。
        /// </summary>
        public abstract string[] AlwaysEmbeddedFonts { get; set; }

        /// <summary>
        /// 常に埋め込まないフォント名を取得または設定します。
        /// </summary>
        public abstract string[] ExclusionEmbeddedFonts { get; set; }

        /// <summary>
        /// PDFファイルに welnoRexの文書ファイルデータを埋め込むかどうかを取得または設定します。
        /// </summary>
        public abstract bool EmbeddedWelnoRexDrawingFile { get; set; }

        /// <summary>
        /// ページ設定の印刷範囲のみ出力するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ConvertPrintRange { get; set; }

        /// <summary>
        /// 図枠外の高さを取得または設定します。
        /// </summary>
        public abstract float PartDrawingPaperHeight { get; set; }

        /// <summary>
        /// 図枠外の幅を取得または設定します。
        /// </summary>
        public abstract float PartDrawingPaperWidth { get; set; }

        /// <summary>
        /// 文書の尺度を取得または設定します。
        /// </summary>
        public abstract float PartDrawingPaperScale { get; set; }

        /// <summary>
        /// 図枠外の基準点を中央にするかを取得または設定します。
        /// </summary>
        public abstract bool BasePointCenter { get; set; }

        /// <summary>
        /// X方向の余白を取得または設定します。
        /// </summary>
        public abstract float PartDrawingPaperMarginX { get; set; }

        /// <summary>
        /// Y方向の余白を取得または設定します。
        /// </summary>
        public abstract float PartDrawingPaperMarginY { get; set; }

        /// <summary>
        /// セキュリティ設定ダイアログボックスを表示するかどうかを取得または設定します。
        /// </summary>
        public abstract bool ShowSecuritySettingDialogBox { get; set; }
        #endregion
    }
}
