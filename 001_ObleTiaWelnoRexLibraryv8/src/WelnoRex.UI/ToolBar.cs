using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバーのインターフェースを提供します。
    /// </summary>
    public abstract class ToolBar
    {
        /// <summary>
        /// 組み込みのツールバーかどうかを取得します。
        /// </summary>
        public abstract bool BuiltIn { get; }

        /// <summary>
        /// 表示状態を取得します。
        /// </summary>
        public abstract bool Visible { get; }

        /// <summary>
        /// ツールバーコレクション内のインデックスを取得します。
        /// </summary>
        public abstract Int32 Index { get; }

        /// <summary>
        /// ツールバー項目のコレクションを取得します。
        /// </summary>
        public abstract ToolBarItemCollection Items { get; }
    }
}
