namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 文書ウィンドウのインターフェースを提供します。
    /// </summary>
    public abstract class Window
    {
        #region プロパティ

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// ウィンドウ内のビューのコレクションを取得します。
        /// </summary>
        public abstract TabViewCollection TabViews { get; }

        /// <summary>
        /// アクティブなビューを取得または設定します。
        /// </summary>
        public abstract TabView ActiveTabView { get; set; }
        #endregion

        /// <summary>
        /// ウィンドウをアクティベートします。
        /// </summary>
        public abstract void Activate();

        /// <summary>
        /// 指定した製図面の図面ビューを表示します。
        /// </summary>
        public abstract void ShowDrawingView(Drawing drawing);

        /// <summary>
        /// レイヤビューを表示します。
        /// </summary>
        public abstract void ShowLayerView();
    }
}
