namespace ObleTia.WelnoRex.Geometry
{
    /// <summary>
    /// 2次元の点を表します。
    /// </summary>
    public struct Point2d
    {
        /// <summary>
        /// X座標とY座標を指定して、Point2d構造体の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        public Point2d(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// X座標を取得、設定します。
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y座標を取得、設定します。
        /// </summary>
        public double Y { get; set; }
    }
}
