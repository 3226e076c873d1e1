namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 文書のユーザー設定のプロパティの集合のインターフェースを提供します。
    /// </summary>
    public abstract class CustomPropertyCollection
    {
        /// <summary>
        /// プロパティの数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// すべてのプロパティを削除します。
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// 指定したインデックスにあるプロパティを削除します。
        /// </summary>
        /// <param name="index">削除するプロパティの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract void RemoveAt(int index);
    }
}
