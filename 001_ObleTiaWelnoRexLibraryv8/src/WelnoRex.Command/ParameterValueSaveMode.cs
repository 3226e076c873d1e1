namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// パラメータ項目の値の保存モードを指定します。
    /// </summary>
    public enum ParameterValueSaveMode
    {
    }
}
