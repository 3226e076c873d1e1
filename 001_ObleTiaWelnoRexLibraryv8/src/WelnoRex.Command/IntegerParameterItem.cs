namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 整数のパラメータ項目を表します。
    /// </summary>
    public abstract class IntegerParameterItem : ParameterItem
    {
        /// <summary>
        /// 値を取得または設定します。
        /// </summary>
        public abstract int Value { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
