namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバーの区切り項目を表します。
    /// </summary>
    public abstract class ToolBarSeparatorItem : ToolBarItem
    {
    }
}
