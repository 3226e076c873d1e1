using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図面の集合のインターフェースを提供します。
    /// </summary>
    public abstract class DrawingCollection : IEnumerable<Drawing>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある図面を取得します。
        /// </summary>
        /// <param name="index">取得する図面の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract Drawing this[int index] { get; }

        /// <summary>
        /// 図面の数を取得します。
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// 用紙の数を取得します。
        /// </summary>
        public abstract int PaperCount { get; }

        /// <summary>
        /// 部分図の数を取得します。
        /// </summary>
        public abstract int PartCount { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した図面を削除します。
        /// </summary>
        /// <param name="drawing">削除する図面。</param>
        /// <exception cref="System.ArgumentNullException">
        /// drawing に null を指定した場合。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// drawing がこの集合に含まれない場合。
        /// </exception>
        public abstract void Remove(Drawing drawing);

        /// <summary>
        /// 指定したインデックスにある図面を削除します。
        /// </summary>
        /// <param name="index">削除する図面の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract void RemoveAt(int index);

        /// <summary>
        /// 指定した図面のインデックスを取得します。
        /// </summary>
        /// <param name="drawing">検索する図面。</param>
        /// <returns>図面がこの集合に含まれない場合は -1 を返します。</returns>
        public abstract int IndexOf(Drawing drawing);

        /// <summary>
        /// 指定した図面IDの図面のインデックスを取得します。
        /// </summary>
        /// <param name="id">検索する図面の図面ID。</param>
        /// <returns>指定した図面IDの図面が存在しない場合は -1 を返します。</returns>
        public abstract int IndexOfID(int id);

        /// <summary>
        /// 指定した図面IDの図面を取得します。
        /// </summary>
        /// <param name="id">取得する図面の図面ID。</param>
        /// <exception cref="System.ArgumentException">
        /// 指定した図面IDの図面が存在しない場合。
        /// </exception>
        public abstract Drawing GetDrawingByID(int id);
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 図面を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<Drawing> GetEnumerator()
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
