namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 角度のパラメータ項目を表します。
    /// </summary>
    public abstract class AngleParameterItem : ParameterItem
    {
        /// <summary>
        /// 角度を取得または設定します。
        /// </summary>
        public abstract double Angle { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
