namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図形の文書設定のインターフェースを提供します。
    /// </summary>
    public abstract class ShapeSettings
    {
        /// <summary>
        /// スタイルの集合を取得します。
        /// </summary>
        public abstract ShapeSettingsStyleCollection Styles { get; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// 現在の文書設定を、指定した図形に適用します。
        /// </summary>
        public abstract void CopyToShape(Shape shape);

        /// <summary>
        /// 現在の文書設定を、指定した文書設定に適用します。
        /// </summary>
        public abstract void CopyTo(ShapeSettings settings);
    }
}
