namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// レイヤーツリー表示内の各項目のユーザーインターフェースを提供します。
    /// </summary>
    public abstract class LayerTreeNode
    {
        /// <summary>
        /// レイヤーを取得します。
        /// </summary>
        public abstract Layer Layer { get; }
    }
}
