using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図形グループを構成する図形の集合のインターフェースを提供します。
    /// </summary>
    public abstract class DrawGroupShapeItemCollection : IEnumerable<Shape>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにある図形を取得します。
        /// </summary>
        /// <param name="index">取得する図形の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract Shape this[int index] { get; }

        /// <summary>
        /// 図形の数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定した図形を図形グループから削除します。
        /// </summary>
        /// <param name="shape">削除する図形。</param>
        /// <exception cref="System.ArgumentNullException">
        /// shape に null を指定した場合。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// shape がこの図形グループに含まれない場合。
        /// </exception>
        public abstract void Remove(Shape shape);

        /// <summary>
        /// 指定したインデックスにある図形を図形グループから削除します。
        /// </summary>
        /// <param name="index">削除する図形の 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// 図形グループの最後の図形を削除しようとした場合。
        /// </exception>
        public abstract void RemoveAt(int index);

        /// <summary>
        /// 指定した図形のインデックスを取得します。
        /// </summary>
        /// <param name="shape">検索する図形。</param>
        /// <returns>図形がこの図形グループに含まれない場合は -1 を返します。</returns>
        /// <exception cref="System.ArgumentNullException">
        /// shape に null を指定した場合。
        /// </exception>
        public abstract int IndexOf(Shape shape);

        /// <summary>
        /// 指定した図形の次の図形を取得します。
        /// </summary>
        public abstract Shape GetNextShape(Shape shape);

        /// <summary>
        /// 指定したフィルタに一致する、指定した図形の次の図形を取得します。
        /// </summary>
        public abstract Shape GetNextShape(Shape shape, ShapeTypeFilters filters);
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// 図形を列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<Shape> GetEnumerator()
        {
            Shape shape = null;

            while ((shape = GetNextShape(shape)) != null)
                yield return shape;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
