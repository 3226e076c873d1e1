using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// イメージのインターフェースを提供します。
    /// </summary>
    public abstract class ImageShape : Shape
    {
        /// <summary>
        /// 位置を取得します。
        /// </summary>
        public abstract Point2d Point { get; }

        /// <summary>
        /// 位置に対するイメージの配置を取得します。
        /// </summary>
        public abstract Alignment Alignment { get; }

        /// <summary>
        /// 幅を取得します。
        /// </summary>
        public abstract double Width { get; }

        /// <summary>
        /// 高さを取得します。
        /// </summary>
        public abstract double Height { get; }

        /// <summary>
        /// 角度を取得します。
        /// </summary>
        public abstract double Angle { get; }

        /// <summary>
        /// 明るさを取得します。
        /// </summary>
        public abstract float Brightness { get; }

        /// <summary>
        /// コントラストを取得します。
        /// </summary>
        public abstract float Contrast { get; }
    }
}
