namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// リストのパラメータ項目を表します。
    /// </summary>
    public abstract class ListParameterItem : ParameterItem
    {
        /// <summary>
        /// リストの項目を取得または設定します。
        /// </summary>
        public abstract string[] Items { get; set; }

        /// <summary>
        /// 選択された項目のインデックスを取得または設定します。
        /// </summary>
        public abstract int SelectedIndex { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
