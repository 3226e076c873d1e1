namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// コマンドのコレクションを表します。
    /// </summary>
    public abstract class CommandCollection
    {
        /// <summary>
        /// 一意な名前とコマンド名を指定して、コマンドを追加します。
        /// </summary>
        public abstract Command Add(string uniqueName, string name);
    }
}
