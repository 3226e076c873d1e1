namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 長さのパラメータ項目を表します。
    /// </summary>
    public abstract class LengthParameterItem : ParameterItem
    {
        /// <summary>
        /// 長さを取得または設定します。
        /// </summary>
        public abstract double Length { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
