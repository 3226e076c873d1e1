using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 点列のパラメータ項目を表します。
    /// </summary>
    public abstract class PointListParameterItem : ParameterItem
    {
        /// <summary>
        /// 点列を取得または設定します。
        /// </summary>
        public abstract Point2d[] Points { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
