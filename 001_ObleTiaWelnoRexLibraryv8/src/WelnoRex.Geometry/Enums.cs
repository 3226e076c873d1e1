namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// 図形のトリムの状態を示します。
    /// </summary>
    public enum ShapeTrimState
    {
        /// <summary>
        /// トリムされていない
        /// </summary>
        NotTrimmed,

        /// <summary>
        /// トリムされた
        /// </summary>
        Trimmed
    }

    /// <summary>
    /// トリムのモードを指定します。
    /// </summary>
    public enum TrimMode
    {
        /// <summary>
        /// 元の図形をトリムする
        /// </summary>
        Trim,

        /// <summary>
        /// 元の図形をトリムしない
        /// </summary>
        NoTrim
    }
}
