using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 線幅の集合のインターフェースを提供します。
    /// </summary>
    public abstract class LinewidthItemCollection : IEnumerable<LinewidthItem>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある線幅の要素を取得します。
        /// </summary>
        /// <param name="index">取得する要素の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract LinewidthItem this[int index] { get; }

        /// <summary>
        /// 線幅の要素の数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// レイヤ線幅を表す線幅の要素を取得します。
        /// </summary>
        public abstract LinewidthItem LayerLinewidth { get; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した線幅番号の要素のインデックスを取得します。
        /// </summary>
        /// <param name="linewidthNumber">線幅番号。</param>
        /// <returns>指定した線幅番号の要素が存在しない場合は -1 を返します。</returns>
        public abstract int IndexOfLinewidthNumber(int linewidthNumber);

        /// <summary>
        /// 指定した線幅番号の要素を取得します。
        /// </summary>
        /// <param name="linewidthNumber">線幅番号。</param>
        /// <returns>指定した線幅番号の要素が存在しない場合はnullを返します。</returns>
        public LinewidthItem GetLinewidthByNumber(int linewidthNumber)
        {
            int index = IndexOfLinewidthNumber(linewidthNumber);

            if (index == -1) return null;

            return this[index];
        }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 線幅の要素を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<LinewidthItem> GetEnumerator()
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
