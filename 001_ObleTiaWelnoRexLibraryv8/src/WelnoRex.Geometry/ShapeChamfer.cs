namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// 面取り計算のインターフェースを提供します。
    /// </summary>
    public abstract class ShapeChamfer
    {
        /// <summary>
        /// 指定図形の面取りを実行します。
        /// </summary>
        public abstract ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double faceLength);

        /// <summary>
        /// 指定図形の面取りを実行します。
        /// </summary>
        public abstract ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double sideLength1, double sideLength2);

        /// <summary>
        /// コーナー処理モードを取得または設定します。
        /// </summary>
        public abstract TrimMode TrimMode { get; set; }

        /// <summary>
        /// 使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
