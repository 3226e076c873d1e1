namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバーのコンボボックス項目を表します。
    /// </summary>
    public abstract class ToolBarComboBoxItem : ToolBarItem
    {
    }
}
