using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 選択された図形の集合のインターフェースを提供します。
    /// </summary>
    public abstract class SelectedShapeCollection : IEnumerable<SelectedShape>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある選択された図形を取得します。
        /// </summary>
        /// <param name="index">取得する選択された図形の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract SelectedShape this[int index] { get; }

        /// <summary>
        /// 選択された図形の数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 選択された図形を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<SelectedShape> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
