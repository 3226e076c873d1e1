namespace ObleTia.WelnoRex
{
    /// <summary>
    /// SXF読み込みコンバータの文書設定のインターフェースを提供します。
    /// </summary>
    public abstract class SxfLoadConverterSettings
    {
        /// <summary>
        /// 標準テンプレートを複写モードを取得または設定します。
        /// </summary>
        public abstract bool CopyTemplateSettingsMode { get; set; }

        /// <summary>
        /// テンプレートファイルのパスを取得または設定します。
        /// </summary>
        public abstract string TemplateFilePath { get; set; }
    }
}
