namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 文書ウィンドウ内のビューのコレクションを表します。
    /// </summary>
    public abstract class TabViewCollection
    {
        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }
    }
}
