using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// カスタムハッチの集合のインターフェースを提供します。
    /// </summary>
    public abstract class CustomHatchCollection : IEnumerable<CustomHatch>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにあるカスタムハッチを取得します。
        /// </summary>
        /// <param name="index">取得するカスタムハッチの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract CustomHatch this[int index] { get; }

        /// <summary>
        /// カスタムハッチの数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定したカスタムハッチのインデックスを取得します。
        /// </summary>
        /// <param name="hatch">検索するカスタムハッチ。</param>
        /// <returns>カスタムハッチがこの集合に含まれない場合は -1 を返します。</returns>
        /// <exception cref="System.ArgumentNullException">
        /// hatch に null を指定した場合。
        /// </exception>
        public abstract int IndexOf(CustomHatch hatch);
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// カスタムハッチを列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<CustomHatch> GetEnumerator()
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
