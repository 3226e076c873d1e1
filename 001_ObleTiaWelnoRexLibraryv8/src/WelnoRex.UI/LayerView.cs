namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// レイヤービューのインターフェースを提供します。
    /// </summary>
    public abstract class LayerView : TabView
    {
    }
}
