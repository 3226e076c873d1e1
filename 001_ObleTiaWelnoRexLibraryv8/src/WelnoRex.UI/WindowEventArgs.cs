/*
 * Event data that carries one window, fixed at construction and read back through a get-only
 * property.
 */
using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ドキュメント作成時、ドキュメント破棄時、ユーザーインターフェースの状態変更時、ビュー追加時、ビュー削除時、ビューのアクティベート時に発生するイベントのデータを提供します。
    /// </summary>
    public class WindowEventArgs : EventArgs
    {
        /// <summary>
        /// Written only by the constructor, so the window stays the same for the life of the
        /// arguments.
        /// </summary>
        private Window window;

        /// <summary>
        /// 作成するデータをWindowに指定して、WindowEventArgsクラスの新しいインスタンスを初期化します。
        /// </summary>
        public WindowEventArgs(Window window)
        {
            // No check is made, so a null window is stored and returned unchanged.
            this.window = window;
        }

        /// <summary>
        /// ウィンドウを取得します。
        /// </summary>
        public Window Window
        {
            // Returns the same reference that was passed to the constructor.
            get { return window; }
        }
    }
}
