namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 図形グループのパラメータ項目を表します。
    /// </summary>
    public abstract class ShapeGroupParameterItem : ParameterItem
    {
        /// <summary>
        /// 選択された図形のコレクションを取得します。
        /// </summary>
        public abstract SelectedShapeCollection SelectedShapes { get; }

        /// <summary>
        /// 指定した図形を選択された図形として設定します。
        /// </summary>
        public abstract void SetShapes(Shape[] shapes);

        /// <summary>
        /// パラメータ項目が使用しているリソースを解放します。
        /// </summary>
        public abstract void Dispose();
    }
}
