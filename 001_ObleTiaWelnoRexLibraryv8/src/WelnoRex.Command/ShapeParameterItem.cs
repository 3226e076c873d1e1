namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 図形のパラメータ項目を表します。
    /// </summary>
    public abstract class ShapeParameterItem : ParameterItem
    {
        /// <summary>
        /// 図形を取得または設定します。
        /// </summary>
        public abstract Shape Shape { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
