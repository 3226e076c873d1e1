namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 図面リスト表示のユーザーインターフェースを提供します。
    /// </summary>
    public abstract class DrawingBar
    {
        /// <summary>
        /// 図面バーで選択されている図面ノードを取得します。
        /// </summary>
        public abstract DrawingTreeNode SelectedNode { get; }
    }
}
