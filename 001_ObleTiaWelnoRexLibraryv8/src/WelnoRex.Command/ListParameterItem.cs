namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// リストのパラメータ項目を表します。
    /// </summary>
    public abstract class ListParameterItem : ParameterItem
    {
        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
