namespace ObleTia.WelnoRex.Command
{
    /// <summary>
    /// 変数の集合のインターフェースを提供します。
    /// </summary>
    public abstract class VariableCollection
    {
        /// <summary>
        /// 変数の数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// 指定した名前の変数が含まれているかどうかを判定します。
        /// </summary>
        /// <param name="name">変数の名前。</param>
        public abstract bool Contains(char name);

        /// <summary>
        /// 指定した名前の変数のインデックスを取得します。
        /// </summary>
        /// <param name="name">変数の名前。</param>
        /// <returns>指定した名前の変数が存在しない場合は -1 を返します。</returns>
        public abstract int IndexOf(char name);
    }
}
