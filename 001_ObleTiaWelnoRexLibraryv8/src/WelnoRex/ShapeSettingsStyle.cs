namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図形の文書設定スタイルのインターフェースを提供します。
    /// </summary>
    public abstract class ShapeSettingsStyle
    {
        /// <summary>
        /// 文書設定の名称を取得します。
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// 図形の文書設定を取得または設定します。
        /// </summary>
        public abstract ShapeSettings Settings { get; set; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// スタイルを選択します。
        /// </summary>
        public abstract void Select();
    }
}
