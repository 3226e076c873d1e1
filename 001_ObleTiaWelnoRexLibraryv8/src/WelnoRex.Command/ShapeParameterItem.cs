namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 図形のパラメータ項目を表します。
    /// </summary>
    public abstract class ShapeParameterItem : ParameterItem
    {
        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
