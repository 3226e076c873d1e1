using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 線種の集合のインターフェースを提供します。
    /// </summary>
    public abstract class LinetypeItemCollection : IEnumerable<LinetypeItem>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある線種の要素を取得します。
        /// </summary>
        /// <param name="index">取得する要素の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract LinetypeItem this[int index] { get; }

        /// <summary>
        /// 線種の要素の数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// レイヤ線種を表す線種の要素を取得します。
        /// </summary>
        public abstract LinetypeItem LayerLinetype { get; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した線種番号の要素のインデックスを取得します。
        /// </summary>
        /// <param name="linetypeNumber">線種番号。</param>
        /// <returns>指定した線種番号の要素が存在しない場合は -1 を返します。</returns>
        public abstract int IndexOfLinetypeNumber(int linetypeNumber);

        /// <summary>
        /// 指定した線種番号の要素を取得します。
        /// </summary>
        /// <param name="linetypeNumber">線種番号。</param>
        /// <returns>指定した線種番号の要素が存在しない場合はnullを返します。</returns>
        public LinetypeItem GetLinetypeByNumber(int linetypeNumber)
        {
            int index = IndexOfLinetypeNumber(linetypeNumber);

            if (index == -1) return null;

            return this[index];
        }

        /// <summary>
        /// 指定したインデックスにある線種の要素を削除します。
        /// </summary>
        /// <param name="index">削除する要素の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract void RemoveAt(int index);
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 線種の要素を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<LinetypeItem> GetEnumerator()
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
