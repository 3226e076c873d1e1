namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 点列のパラメータ項目を表します。
    /// </summary>
    public abstract class PointListParameterItem : ParameterItem
    {
        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
