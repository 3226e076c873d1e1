using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 選択グループの集合のインターフェースを提供します。
    /// </summary>
    public abstract class SelectionGroupCollection : IEnumerable<SelectionGroup>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある選択グループを取得します。
        /// </summary>
        /// <param name="index">取得する選択グループの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract SelectionGroup this[int index] { get; }

        /// <summary>
        /// 選択グループの数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 選択グループを列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<SelectionGroup> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
