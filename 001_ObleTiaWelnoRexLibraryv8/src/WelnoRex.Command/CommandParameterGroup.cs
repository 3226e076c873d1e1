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
    }
}
