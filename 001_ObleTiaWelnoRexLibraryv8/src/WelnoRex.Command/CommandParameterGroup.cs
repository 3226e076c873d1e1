using System;

namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// コマンドのパラメータグループのインターフェースを提供します。
    /// </summary>
    public abstract class CommandParameterGroup
    {
        /// <summary>
        /// コマンドを取得します。
        /// </summary>
        public abstract Command Command { get; }

        /// <summary>
        /// パラメータグループのインデックスを取得します。
        /// </summary>
        public abstract Int32 Index { get; }

        /// <summary>
        /// パラメータ項目を取得します。
        /// </summary>
        public abstract ParameterItem[] Items { get; }

        /// <summary>
        /// 種類と名前を指定して、パラメータ項目を追加します。
        /// </summary>
        public abstract ParameterItem AddParameterItem(ParameterItemType type, string name);
    }
}
