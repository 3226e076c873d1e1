namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 実数のパラメータ項目を表します。
    /// </summary>
    public abstract class DoubleParameterItem : ParameterItem
    {
        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public abstract double Value { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
