using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 点のパラメータ項目を表します。
    /// </summary>
    public abstract class PointParameterItem : ParameterItem
    {
        /// <summary>
        /// 点を取得または設定します。
        /// </summary>
        public abstract Point2d Point { get; set; }

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
