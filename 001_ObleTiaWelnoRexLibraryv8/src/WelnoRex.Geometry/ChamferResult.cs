namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// 面取り計算の結果に関するインターフェースを提供します。
    /// </summary>
    public abstract class ChamferResult
    {
        /// <summary>
        /// 面取り計算が成功したかを取得します。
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
        /// 面取り線を取得します。
        /// </summary>
        public abstract LineShape ChamferShape { get; }

        /// <summary>
        /// 1つ目の面取りされた図形を取得します。
        /// </summary>
        public abstract BasicShape TrimmedShape1 { get; }

        /// <summary>
        /// 2つ目の面取りされた図形を取得します。
        /// </summary>
        public abstract BasicShape TrimmedShape2 { get; }
    }
}
