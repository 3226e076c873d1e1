using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// レイアウトの集合のインターフェースを提供します。
    /// </summary>
    public abstract class LayoutCollection : IEnumerable<Layout>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにあるレイアウトを取得します。
        /// </summary>
        /// <param name="index">取得するレイアウトの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract Layout this[int index] { get; }

        /// <summary>
        /// レイアウトの数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// このレイアウトの集合が属する図面を取得します。
        /// </summary>
        public abstract Drawing Drawing { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定したレイアウトを削除します。
        /// </summary>
        /// <param name="layout">削除するレイアウト。</param>
        /// <exception cref="System.ArgumentNullException">
        /// layout に null を指定した場合。
        /// </exception>
        public abstract void Remove(Layout layout);

        /// <summary>
        /// 指定したインデックスにあるレイアウトを削除します。
        /// </summary>
        /// <param name="index">削除するレイアウトの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract void RemoveAt(int index);

        /// <summary>
        /// 指定したレイアウトのインデックスを取得します。
        /// </summary>
        /// <param name="layout">検索するレイアウト。</param>
        /// <returns>レイアウトがこの集合に含まれない場合は -1 を返します。</returns>
        public abstract int IndexOf(Layout layout);

        /// <summary>
        /// 指定したレイアウトIDのレイアウトのインデックスを取得します。
        /// </summary>
        /// <param name="id">検索するレイアウトのレイアウトID。</param>
        /// <returns>指定したレイアウトIDのレイアウトが存在しない場合は -1 を返します。</returns>
        public abstract int IndexOfID(int id);
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// レイアウトを列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<Layout> GetEnumerator()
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
