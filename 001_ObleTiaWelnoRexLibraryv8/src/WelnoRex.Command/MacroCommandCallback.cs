namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// マクロコマンドが実行されたときに呼び出されるメソッドを表します。
    /// </summary>
    public delegate void MacroCommandCallback();
}
