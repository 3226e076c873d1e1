/*
 * Defines a read-only collection of the shapes that make up a master draw component, where derived
 * classes supply indexing, Count and the GetNextShape traversal. Enumeration does not use the
 * indexer: it follows GetNextShape from a null start, so the order and the end of the sequence
 * come from GetNextShape alone.
 */
using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 部品作図要素を構成する図形の集合のインターフェースを提供します。
    /// </summary>
    public abstract class MasterDrawComponentShapeItemCollection : IEnumerable<Shape>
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
            // Null is the cursor for the first GetNextShape call, which asks for the first shape.
            Shape shape = null;

            // Each returned shape becomes the cursor for the next call, and the loop ends at the
            // first null result. The filterless overload is used, so no shape type is filtered
            // out.
            while ((shape = GetNextShape(shape)) != null)
                yield return shape;
        }

        /// <summary>
        /// Forwards to the generic enumerator, so non-generic callers see the same sequence.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
