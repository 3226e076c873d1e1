using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバー項目のコレクションを表します。
    /// </summary>
    public abstract class ToolBarItemCollection
    {
        /// <summary>
        /// 指定したインデックスにあるツールバー項目を取得します。
        /// </summary>
        public abstract ToolBarItem this[Int32 index] { get; }

        /// <summary>
        /// ツールバー項目の数を取得します。
        /// </summary>
        public abstract Int32 Count { get; }

        /// <summary>
        /// 指定したツールバー項目を削除します。
        /// </summary>
        public abstract void Remove(ToolBarItem toolbarItem);

        /// <summary>
        /// 指定したインデックスにあるツールバー項目を削除します。
        /// </summary>
        public abstract void RemoveAt(Int32 index);

        /// <summary>
        /// 指定したツールバー項目のインデックスを取得します。
        /// </summary>
        public abstract Int32 IndexOf(ToolBarItem toolbarItem);
    }
}
