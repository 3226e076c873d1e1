using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 部品作図要素の集合のインターフェースを提供します。
    /// </summary>
    public abstract class MasterDrawComponentCollection : IEnumerable<MasterDrawComponent>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある部品作図要素を取得します。
        /// </summary>
        /// <param name="index">取得する部品作図要素の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract MasterDrawComponent this[int index] { get; }

        /// <summary>
        /// 部品作図要素の数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した部品作図要素を削除します。
        /// </summary>
        /// <param name="master">削除する部品作図要素。</param>
        /// <exception cref="System.ArgumentNullException">
        /// master に null を指定した場合。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// master がこの集合に含まれない場合。
        /// </exception>
        public abstract void Remove(MasterDrawComponent master);

        /// <summary>
        /// 指定したインデックスにある部品作図要素を削除します。
        /// </summary>
        /// <param name="index">削除する部品作図要素の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract void RemoveAt(int index);

        /// <summary>
        /// 指定した部品作図要素のインデックスを取得します。
        /// </summary>
        /// <param name="master">検索する部品作図要素。</param>
        /// <returns>部品作図要素がこの集合に含まれない場合は -1 を返します。</returns>
        public abstract int IndexOf(MasterDrawComponent master);

        /// <summary>
        /// 指定した部品作図要素IDの部品作図要素のインデックスを取得します。
        /// </summary>
        /// <param name="id">検索する部品作図要素の部品作図要素ID。</param>
        /// <returns>指定した部品作図要素IDの部品作図要素が存在しない場合は -1 を返します。</returns>
        public abstract int IndexOfID(int id);
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 部品作図要素を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<MasterDrawComponent> GetEnumerator()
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
