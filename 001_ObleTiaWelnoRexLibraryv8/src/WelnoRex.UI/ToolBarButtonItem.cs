namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバーのボタン項目を表します。
    /// </summary>
    public abstract class ToolBarButtonItem : ToolBarItem
    {
    }
}
