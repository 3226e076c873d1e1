using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 端末色の集合のインターフェースを提供します。
    /// </summary>
    public abstract class ColorItemCollection : IEnumerable<ColorItem>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある端末色の要素を取得します。
        /// </summary>
        /// <param name="index">取得する要素の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が有効な範囲外の場合。
        /// </exception>
        public abstract ColorItem this[int index] { get; }

        /// <summary>
        /// 端末色の要素の数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// レイヤ色を表す端末色の要素を取得します。
        /// </summary>
        public abstract ColorItem LayerColor { get; }

        /// <summary>
        /// 文書を取得します。
        /// </summary>
        public abstract Document Document { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した端末色番号の要素のインデックスを取得します。
        /// </summary>
        /// <param name="colorNumber">端末色番号。</param>
        /// <returns>指定した端末色番号の要素が存在しない場合は -1 を返します。</returns>
        public abstract int IndexOfColorNumber(int colorNumber);

        /// <summary>
        /// 指定した端末色番号の要素を取得します。
        /// </summary>
        /// <param name="colorNumber">端末色番号。</param>
        /// <returns>指定した端末色番号の要素が存在しない場合はnullを返します。</returns>
        public ColorItem GetColorByNumber(int colorNumber)
        {
            int index = IndexOfColorNumber(colorNumber);

            if (index == -1) return null;

            return this[index];
        }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 端末色の要素を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<ColorItem> GetEnumerator()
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
