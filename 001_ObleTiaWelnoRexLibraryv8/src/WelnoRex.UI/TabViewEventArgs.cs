/*
 * Event data that carries one tab view, fixed when the object is built and then exposed read-only.
 */
using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// レイヤーバー、図面バー、部品バーで使われるイベントのデータを提供します。
    /// </summary>
    public class TabViewEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor; nothing here changes it afterward.
        /// </summary>
        private TabView tabView;

        /// <summary>
        /// 作成するデータを指定したタブビューにして、TabViewEventArgsクラスの新しいインスタンスを初期化します。
        /// </summary>
        public TabViewEventArgs(TabView tabView)
        {
            // Stores the argument as given, so a null tab view is kept and later returned as null.
            this.tabView = tabView;
        }

        /// <summary>
        /// タブビューを取得します。
        /// </summary>
        public TabView TabView
        {
            get { return tabView; }
        }
    }
}
