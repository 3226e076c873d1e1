using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// ハッチの内側の領域の集合のインターフェースを提供します。
    /// </summary>
    public abstract class HatchInnerRegionShapeCollection : IEnumerable<RegionShape>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある内側の領域を取得します。
        /// </summary>
        /// <param name="index">取得する領域の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract RegionShape this[int index] { get; }

        /// <summary>
        /// 内側の領域の数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 内側の領域を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<RegionShape> GetEnumerator()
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
