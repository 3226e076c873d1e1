namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 図面リスト表示内の図面のユーザーインターフェースを提供します。
    /// </summary>
    public abstract class DrawingTreeNode
    {
        /// <summary>
        /// 図面を取得します。
        /// </summary>
        public abstract Drawing Drawing { get; }

        /// <summary>
        /// レイアウトを取得します。
        /// </summary>
        public abstract Layout Layout { get; }
    }
}
