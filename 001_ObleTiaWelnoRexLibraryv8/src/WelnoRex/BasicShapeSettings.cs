namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 基本図形の文書設定のインターフェースを提供します。
    /// </summary>
    public abstract class BasicShapeSettings : ShapeSettings
    {
        /// <summary>
        /// 線色を取得または設定します。
        /// </summary>
        public abstract ColorItem Color { get; set; }

        /// <summary>
        /// 線種を取得または設定します。
        /// </summary>
        public abstract LinetypeItem Linetype { get; set; }

        /// <summary>
        /// 線幅を取得または設定します。
        /// </summary>
        public abstract LinewidthItem Linewidth { get; set; }
    }
}
