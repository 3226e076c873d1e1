using System;

namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// コマンドのパラメータ項目のベースとなるインターフェースを提供します。
    /// </summary>
    public abstract class ParameterItem
    {
        #region プロパティ

        /// <summary>
        /// パラメータ項目の種類を取得します。
        /// </summary>
        public abstract ParameterItemType ParameterType { get; }

        /// <summary>
        /// パラメータ項目の識別IDを取得します。
        /// </summary>
        public abstract Int32 ID { get; }

        /// <summary>
        /// 名前を取得または設定します。
        /// </summary>
        public abstract string Name { get; set; }

        /// <summary>
        /// 説明を取得または設定します。
        /// </summary>
        public abstract string Description { get; set; }

        /// <summary>
        /// 有効かどうかを取得または設定します。
        /// </summary>
        public abstract bool Enabled { get; set; }

        /// <summary>
        /// 値が空かどうかを取得します。
        /// </summary>
        public abstract bool IsEmpty { get; }

        /// <summary>
        /// 省略可能かどうかを取得または設定します。
        /// </summary>
        public abstract bool IsOptional { get; set; }

        /// <summary>
        /// 値の保存モードを設定します。
        /// </summary>
        public abstract ParameterValueSaveMode ValueSaveMode { set; }

        /// <summary>
        /// コマンドを取得します。
        /// </summary>
        public abstract Command Command { get; }

        /// <summary>
        /// パラメータグループを取得します。
        /// </summary>
        public abstract CommandParameterGroup Group { get; }

        /// <summary>
        /// パラメータグループのインデックスを取得します。
        /// </summary>
        public abstract Int32 Index { get; }
        #endregion
    }
}
