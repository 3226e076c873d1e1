using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// レイヤの集合のインターフェースを提供します。
    /// </summary>
    public abstract class LayerCollection : IEnumerable<Layer>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにあるレイヤを取得します。
        /// </summary>
        /// <param name="index">取得するレイヤの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract Layer this[int index] { get; }

        /// <summary>
        /// レイヤの数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// 指定したレイヤを削除します。
        /// </summary>
        /// <param name="layer">削除するレイヤ。</param>
        /// <exception cref="System.ArgumentNullException">
        /// layer に null を指定した場合。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// layer がこの集合に含まれない場合。
        /// </exception>
        public abstract void Remove(Layer layer);

        /// <summary>
        /// 指定したレイヤIDのレイヤを削除します。
        /// </summary>
        /// <param name="layerId">削除するレイヤのレイヤID。</param>
        public abstract void RemoveByID(int layerId);

        /// <summary>
        /// 指定した名前のレイヤを削除します。
        /// </summary>
        /// <param name="layerName">削除するレイヤの名前。</param>
        /// <exception cref="System.ArgumentNullException">
        /// layerName に null を指定した場合。
        /// </exception>
        public abstract void RemoveByName(string layerName);

        /// <summary>
        /// 指定したインデックスにあるレイヤを削除します。
        /// </summary>
        /// <param name="index">削除するレイヤの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract void RemoveAt(int index);

        /// <summary>
        /// すべてのレイヤを削除します。
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// 指定したレイヤのインデックスを取得します。
        /// </summary>
        /// <param name="layer">検索するレイヤ。</param>
        /// <returns>レイヤがこの集合に含まれない場合は -1 を返します。</returns>
        public abstract int IndexOf(Layer layer);

        /// <summary>
        /// 指定したレイヤIDのレイヤのインデックスを取得します。
        /// </summary>
        /// <param name="layerId">検索するレイヤのレイヤID。</param>
        /// <returns>指定したレイヤIDのレイヤが存在しない場合は -1 を返します。</returns>
        public abstract int IndexOfID(int layerId);

        /// <summary>
        /// 指定した名前のレイヤのインデックスを取得します。
        /// </summary>
        /// <param name="layerName">検索するレイヤの名前。</param>
        /// <returns>指定した名前のレイヤが存在しない場合は -1 を返します。</returns>
        /// <exception cref="System.ArgumentNullException">
        /// layerName に null を指定した場合。
        /// </exception>
        public int IndexOfName(string layerName)
        {
            if (layerName == null)
                throw new System.ArgumentNullException();

            int count = Count;

            for (int i = 0; i < count; i++)
            {
                Layer layer = this[i];

                if (layer != null && layer.Name == layerName) return i;
            }

            return -1;
        }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// レイヤを列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<Layer> GetEnumerator()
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
