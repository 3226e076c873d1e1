namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// フィレット計算のインターフェースを提供します。
    /// </summary>
    public abstract class ShapeFillet
    {
        /// <summary>
        /// 指定図形のフィレットを実行します。
        /// </summary>
        public abstract FilletResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2);

        /// <summary>
        /// フィレットの半径を取得または設定します。
        /// </summary>
        public abstract double Radius { get; set; }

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
