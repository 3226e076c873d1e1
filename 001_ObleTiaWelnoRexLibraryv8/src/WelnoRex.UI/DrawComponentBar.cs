namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 部品リスト表示のユーザーインターフェースを提供します。
    /// </summary>
    public abstract class DrawComponentBar
    {
        #region プロパティ

        /// <summary>
        /// 部品バーで選択されている部品リストアイテムを取得します。
        /// </summary>
        public abstract DrawComponentListItem SelectedItem { get; }
        #endregion
    }
}
