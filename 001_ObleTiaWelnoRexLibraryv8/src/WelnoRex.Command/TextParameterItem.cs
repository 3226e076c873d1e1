namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 文字列のパラメータ項目を表します。
    /// </summary>
    public abstract class TextParameterItem : ParameterItem
    {
        /// <summary>
        /// 文字列を取得または設定します。
        /// </summary>
        public abstract string Text { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
