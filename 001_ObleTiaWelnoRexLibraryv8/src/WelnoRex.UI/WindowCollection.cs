namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 開いている文書ウィンドウのコレクションを表します。
    /// </summary>
    public abstract class WindowCollection
    {
    }
}
