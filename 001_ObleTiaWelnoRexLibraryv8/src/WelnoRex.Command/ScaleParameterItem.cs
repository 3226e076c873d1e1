namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 尺度のパラメータ項目を表します。
    /// </summary>
    public abstract class ScaleParameterItem : ParameterItem
    {
        /// <summary>
        /// 尺度を取得または設定します。
        /// </summary>
        public abstract double Scale { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
