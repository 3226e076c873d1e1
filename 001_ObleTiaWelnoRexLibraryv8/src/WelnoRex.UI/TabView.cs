using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// 文書各ビューのベースとなるインターフェースを提供します。
    /// </summary>
    public abstract class TabView
    {
        #region プロパティ

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// タブインデックスを取得または設定します。
        /// </summary>
        public abstract Int32 TabIndex { get; set; }

        /// <summary>
        /// ビューのウィンドウハンドルを取得します。
        /// </summary>
        public abstract IntPtr WindowHandle { get; }
        #endregion

        /// <summary>
        /// ビューをアクティベートします。
        /// </summary>
        public abstract void Activate();

        /// <summary>
        /// ビューを閉じます。
        /// </summary>
        public abstract void Close();
    }
}
