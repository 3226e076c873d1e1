namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 複数種類のパラメータ項目を表します。
    /// </summary>
    public abstract class MultipleParameterItem : ParameterItem
    {
        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
