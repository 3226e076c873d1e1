using System;

namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// コマンドのパラメータグループのコレクションを表します。
    /// </summary>
    public abstract class CommandParameterGroupCollection
    {
        /// <summary>
        /// 指定したインデックスにあるパラメータグループを取得します。
        /// </summary>
        public abstract CommandParameterGroup this[Int32 index] { get; }

        /// <summary>
        /// パラメータグループの数を取得します。
        /// </summary>
        public abstract Int32 Count { get; }

        /// <summary>
        /// パラメータグループを追加します。
        /// </summary>
        public abstract CommandParameterGroup Add();
    }
}
