using System;

namespace ObleTia.WelnoRex.UI
{
    /// <summary>
    /// ステータスバーのインターフェースを提供します。
    /// </summary>
    public abstract class StatusBar
    {
        /// <summary>
        /// 表示状態を取得または設定します。
        /// </summary>
        public abstract bool Visible { get; set; }

        /// <summary>
        /// ステータスバーに指定した文字列を最大指定時間表示します。
        /// </summary>
        public abstract void SetInformation(string text, UInt32 elapse);
    }
}
