namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバー項目の種類を指定します。
    /// </summary>
    public enum ToolBarItemType
    {
        /// <summary>
        /// ボタン
        /// </summary>
        Button,

        /// <summary>
        /// コンボボックス
        /// </summary>
        ComboBox,

        /// <summary>
        /// 区切り
        /// </summary>
        Separator
    }
}
