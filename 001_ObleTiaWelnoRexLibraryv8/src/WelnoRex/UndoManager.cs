namespace ObleTia.WelnoRex
{
    /// <summary>
    /// Undo／Redo機能のインターフェースを提供します。
    /// </summary>
    public abstract class UndoManager
    {
        /// <summary>
        /// Undo へ戻すことができるかどうかを判定します。
        /// </summary>
        public abstract bool CanUndo { get; }

        /// <summary>
        /// Redo へ進めるかどうかを判定します。
        /// </summary>
        public abstract bool CanRedo { get; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }

        /// <summary>
        /// Undo単位の登録を開始します。
        /// </summary>
        public abstract void BeginUndoUnit();

        /// <summary>
        /// Undo単位の登録を終了します。
        /// </summary>
        public abstract void EndUndoUnit();

        /// <summary>
        /// Undoを実行します。
        /// </summary>
        public abstract void Undo();

        /// <summary>
        /// Redoを実行します。
        /// </summary>
        public abstract void Redo();

        /// <summary>
        /// UndoおよびRedo情報を破棄します。
        /// </summary>
        public abstract void Clear();
    }
}
