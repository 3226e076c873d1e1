using System.Collections;
using System.Collections.Generic;

namespace ObleTia.WelnoRex
{
    /// <summary>
    /// 図形の文書設定スタイルの集合のインターフェースを提供します。
    /// </summary>
    public abstract class ShapeSettingsStyleCollection : IEnumerable<ShapeSettingsStyle>
    {
        #region プロパティ

        /// <summary>
        /// 指定したインデックスにあるスタイルを取得します。
        /// </summary>
        /// <param name="index">取得するスタイルの 0 から始まるインデックス。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// index が 0 未満か、Count 以上の場合。
        /// </exception>
        public abstract ShapeSettingsStyle this[int index] { get; }

        /// <summary>
        /// 指定した名称のスタイルを取得します。
        /// </summary>
        /// <param name="name">取得するスタイルの名称。</param>
        /// <returns>指定した名称のスタイルが存在しない場合はnullを返します。</returns>
        /// <exception cref="System.ArgumentNullException">
        /// name に null を指定した場合。
        /// </exception>
        public ShapeSettingsStyle this[string name]
        {
            get
            {
                int index = IndexOfName(name);

                if (index == -1) return null;

                return this[index];
            }
        }

        /// <summary>
        /// スタイルの数を取得します。
        /// </summary>
        public abstract int Count { get; }
        #endregion

        #region メソッド

        /// <summary>
        /// すべてのスタイルを削除します。
        /// </summary>
        public abstract void Clear();

        /// <summary>
        /// 指定したスタイルのインデックスを取得します。
        /// </summary>
        /// <param name="style">検索するスタイル。</param>
        /// <returns>スタイルがこの集合に含まれない場合は -1 を返します。</returns>
        /// <exception cref="System.ArgumentNullException">
        /// style に null を指定した場合。
        /// </exception>
        public abstract int IndexOf(ShapeSettingsStyle style);

        /// <summary>
        /// 指定した名称のスタイルのインデックスを取得します。
        /// </summary>
        /// <param name="name">検索するスタイルの名称。</param>
        /// <returns>指定した名称のスタイルが存在しない場合は -1 を返します。</returns>
        /// <exception cref="System.ArgumentNullException">
        /// name に null を指定した場合。
        /// </exception>
        public int IndexOfName(string name)
        {
            if (name == null)
                throw new System.ArgumentNullException();

            int count = Count;

            for (int i = 0; i < count; i++)
            {
                ShapeSettingsStyle style = this[i];

                if (style != null && style.Name == name) return i;
            }

            return -1;
        }
        #endregion

        #region IEnumerableインターフェースメンバ実装

        /// <summary>
        /// スタイルを列挙する列挙子を返します。
        /// </summary>
        public IEnumerator<ShapeSettingsStyle> GetEnumerator()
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
