using System;

namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// コマンドを管理するインターフェースを提供します。
    /// </summary>
    public abstract class CommandManager
    {
        /// <summary>
        /// コマンドのコレクションを取得します。
        /// </summary>
        public abstract CommandCollection Commands { get; }

        /// <summary>
        /// 一意な名前と親メニューを指定して、マクロコマンドを追加します。
        /// </summary>
        public abstract void AddMacroCommand(String uniqueName, String[] parentMenus, String commandName, MacroCommandCallback macro);

        /// <summary>
        /// 一意な名前を指定して、マクロコマンドを追加します。
        /// </summary>
        public abstract void AddMacroCommand(String uniqueName, String commandName, MacroCommandCallback macro);

        /// <summary>
        /// 親メニューを指定して、マクロコマンドを追加します。
        /// </summary>
        public abstract void AddMacroCommand(String[] parentMenus, String commandName, MacroCommandCallback macro);

        /// <summary>
        /// マクロコマンドを追加します。
        /// </summary>
        public abstract void AddMacroCommand(String commandName, MacroCommandCallback macro);
    }
}
