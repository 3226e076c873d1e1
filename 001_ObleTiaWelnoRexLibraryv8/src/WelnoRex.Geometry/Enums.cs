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
        NotTrimmed
    }

    /// <summary>
    /// トリムのモードを指定します。
    /// </summary>
    public enum TrimMode
    {
    }
}
