namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// レイヤーツリー表示のインターフェースを提供します。
    /// </summary>
    public abstract class LayerBar
    {
        #region プロパティ

        /// <summary>
        /// レイヤーバーで選択されているツリーノードを取得します。
        /// </summary>
        public abstract LayerTreeNode SelectedNode { get; }
        #endregion
    }
}
