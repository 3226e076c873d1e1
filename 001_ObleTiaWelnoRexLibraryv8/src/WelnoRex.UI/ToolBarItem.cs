namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバー項目のベースとなるインターフェースを提供します。
    /// </summary>
    public abstract class ToolBarItem
    {
    }
}
