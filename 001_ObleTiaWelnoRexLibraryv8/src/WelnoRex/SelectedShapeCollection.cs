namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 選択された図形の集合のインターフェースを提供します。
    /// </summary>
    public abstract class SelectedShapeCollection
    {
    }
}
