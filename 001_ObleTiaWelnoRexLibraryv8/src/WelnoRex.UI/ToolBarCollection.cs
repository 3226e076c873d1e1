using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ツールバーのコレクションを表します。
    /// </summary>
    public abstract class ToolBarCollection
    {
        /// <summary>
        /// 指定したツールバーのインデックスを取得します。
        /// </summary>
        public abstract Int32 IndexOf(ToolBar toolbar);
    }
}
