using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図形の属性の集合のインターフェースを提供します。
    /// </summary>
    public abstract class ShapeAttributeCollection : IEnumerable<ShapeAttribute>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある属性を取得します。
        /// </summary>
        /// <param name="index">取得する属性の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract ShapeAttribute this[int index] { get; }

        /// <summary>
        /// 属性の数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した属性を削除します。
        /// </summary>
        /// <param name="attribute">削除する属性。</param>
        /// <exception cref="System.ArgumentNullException">
        /// attribute に null を指定した場合。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// attribute がこの集合に含まれない場合。
        /// </exception>
        public abstract void Remove(ShapeAttribute attribute);

        /// <summary>
        /// 指定したインデックスにある属性を削除します。
        /// </summary>
        /// <param name="index">削除する属性の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract void RemoveAt(int index);

        /// <summary>
        /// 指定した属性のインデックスを取得します。
        /// </summary>
        /// <param name="attribute">検索する属性。</param>
        /// <returns>属性がこの集合に含まれない場合は -1 を返します。</returns>
        /// <exception cref="System.ArgumentNullException">
        /// attribute に null を指定した場合。
        /// </exception>
        public abstract int IndexOf(ShapeAttribute attribute);
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 属性を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<ShapeAttribute> GetEnumerator()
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
