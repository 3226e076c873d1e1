namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 文書の集合のインターフェースを提供します。
    /// </summary>
    public abstract class DocumentCollection
    {
    }
}
