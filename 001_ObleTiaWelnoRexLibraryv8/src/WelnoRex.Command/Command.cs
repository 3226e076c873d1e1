namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// コマンドのインターフェースを提供します。
    /// </summary>
    public abstract class Command
    {
        /// <summary>
        /// パラメータグループのコレクションを取得します。
        /// </summary>
        public abstract CommandParameterGroupCollection ParameterGroups { get; }

        /// <summary>
        /// 現在のパラメータグループを設定します。
        /// </summary>
        public abstract CommandParameterGroup CurrentParameterGroup { set; }

        /// <summary>
        /// 指定した図形をラバーバンドとして描画します。
        /// </summary>
        public abstract void DrawShapeRubberBand(Shape shape);
    }
}
