namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 複数種類のパラメータ項目を表します。
    /// </summary>
    public abstract class MultipleParameterItem : ParameterItem
    {
        /// <summary>
        /// 指定した種類のパラメータ項目を取得します。
        /// </summary>
        public abstract ParameterItem GetParameterItem(ParameterItemType type);

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
