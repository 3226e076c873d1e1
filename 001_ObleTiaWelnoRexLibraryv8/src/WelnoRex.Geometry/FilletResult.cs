namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// フィレット計算の結果に関するインターフェースを提供します。
    /// </summary>
    public abstract class FilletResult
    {
        /// <summary>
        /// フィレット計算が成功したかを取得します。
        /// </summary>
        public abstract bool Succeeded { get; }

        /// <summary>
        /// 1つ目の元の図形の状態を取得します。
        /// </summary>
        public abstract ShapeTrimState ShapeTrimState1 { get; }

        /// <summary>
        /// 2つ目の元の図形の状態を取得します。
        /// </summary>
        public abstract ShapeTrimState ShapeTrimState2 { get; }

        /// <summary>
        /// フィレット線を取得します。
        /// </summary>
        public abstract ArcShape FilletShape { get; }

        /// <summary>
        /// 1つ目のフィレット計算された図形を取得します。
        /// </summary>
        public abstract BasicShape TrimmedShape1 { get; }

        /// <summary>
        /// 2つ目のフィレット計算された図形を取得します。
        /// </summary>
        public abstract BasicShape TrimmedShape2 { get; }
    }
}
