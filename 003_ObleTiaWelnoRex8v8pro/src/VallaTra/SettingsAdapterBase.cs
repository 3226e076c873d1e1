/*
 * Base for shape settings that live either in a document or in a style; the choice is fixed by
 * whether a style is given at construction. GetNativeSetting resolves the native pointer on each
 * call, from the document by setting type or from the style. Subclasses must override
 * GetSettingType, because the base returns Null, which would drive both the document lookup and
 * Styles. EnsureObject checks the document and, for style settings, the style as well. The copy
 * methods go through the adaptor interfaces of the destination.
 */
using System;

namespace VallaTra
{
    /// <summary>
    /// 形状設定の抽象クラスの実装を提供します。
    /// </summary>
    unsafe internal abstract class SettingsAdapterBase : ObleTia.WelnoRex.BalloonSettings, IShapeSettingsClassAdaptor
    {
        #region フィールド

        /// <summary>
        /// When this is null, GetNativeDrawDocument returns null, so EnsureObject throws.
        /// </summary>
        protected DocumentClass doc; //!< 文書のインスタンス。
        /// <summary>
        /// This is null for document settings; its nullness is exactly what IsDocumentSettings and
        /// IsStyleSettings test.
        /// </summary>
        protected ShapeSettingsStyleClass style; //!< 形状設定とスタイルのインスタンス。

        #endregion

        #region コンストラクタ

        /// <summary>
        /// スタイルに属する形状設定オブジェクトを初期化します。
        /// </summary>
        /// <param name="doc">文書のインスタンス</param>
        /// <param name="style">形状設定スタイルのインスタンス</param>
        public SettingsAdapterBase(DocumentClass doc, ShapeSettingsStyleClass style)
        {
            this.doc = doc;
            this.style = style;
        }
        /// <summary>
        /// 文書に属する形状設定オブジェクトを初期化します。
        /// </summary>
        /// <param name="doc">文書のインスタンス</param>
        public SettingsAdapterBase(DocumentClass doc)
        {
            this.doc = doc;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// この設定オブジェクトが所属する文書オブジェクトを取得します。
        /// </summary>
        public override ObleTia.WelnoRex.Document Document
        {
            get
            {
                EnsureObject();
                return doc;
            }
        }

        /// <summary>
        /// この設定オブジェクトが所属する文書が管理する、この設定と同等の形状設定の
        /// スタイルの一覧を取得します。
        /// </summary>
        public override ObleTia.WelnoRex.ShapeSettingsStyleCollection Styles
        {
            get
            {
                EnsureObject();

                // The collection returned depends on the subclass's GetSettingType override.
                return doc.GetShapeSettingsStyles(GetSettingType());
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// このオブジェクトの値を図形オブジェクトへコピーします。
        /// </summary>
        /// <param name="shape">形状オブジェクト。</param>
        public override void CopyToShape(ObleTia.WelnoRex.Shape shape)
        {
            EnsureObject();

            // A null shape raises ArgumentNullException. Any other shape is cast to
            // IShapeClassAdaptor, so a Shape that does not implement it raises
            // InvalidCastException.
            if (shape == null)
            {
                throw new System.ArgumentNullException();
            }

            ((IShapeClassAdaptor)shape).CopyFromSettings(this);
        }

        /// <summary>
        /// この形状設定の値を、別の形状設定にコピーします。
        /// </summary>
        /// <param name="setting">コピー先の形状設定</param>
        public override void CopyTo(ObleTia.WelnoRex.ShapeSettings setting)
        {
            EnsureObject();

            // The destination is validated with its own EnsureObject and then updated from this
            // object's native setting. This document's pointer is passed along, and the
            // destination decides whether to use it.
            if (setting == null)
            {
                throw new System.ArgumentNullException();
            }

            ((IShapeSettingsClassAdaptor)setting).EnsureObject();
            ((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(GetNativeSetting(), GetNativeDrawDocument());
        }

        /// <summary>
        /// ネイティブ形状設定に対するポインタを戻します。
        /// </summary>
        /// <returns>ネイティブ形状設定に対するポインタ</returns>
        public virtual unsafe FeatureSettingBase* GetNativeSetting()
        {
            Draw2dDocument* pDoc = GetNativeDrawDocument();
            if (pDoc == null)
            {
                return null;
            }
            // Document settings are looked up with Module1.aogq by document pointer and setting
            // type, while style settings take the style's pointer as it is.
            if (IsDocumentSettings())
            {
                // 文書設定
                return Module1.aogq(pDoc, GetSettingType());
            }
            else
            {
                return style.GetNativeSetting();
            }
        }

        /// <summary>
        /// 形状設定の種類を取得します。継承先でオーバーライドされます。
        /// </summary>
        /// <returns>形状設定の種類</returns>
        public virtual FeatureSettingType GetSettingType()
        {
            // Null is a placeholder that subclasses such as BalloonSettingsClass replace.
            return FeatureSettingType.Null;
        }
        /// <summary>
        /// 文書に属する形状属性設定であるかどうかを示す値を戻します。
        /// </summary>
        /// <returns>文書に属する場合は true、そうでなければ false</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsDocumentSettings()
        {
            return (style == null);
        }

        /// <summary>
        /// スタイルに属する形状属性設定であるかどうかを示す値を戻します。
        /// </summary>
        /// <returns>スタイルに属する場合は true、そうでなければ false</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsStyleSettings()
        {
            return style != null;
        }

        /// <summary>
        /// オブジェクトが使用できる状態であるかを調べます。
        /// 使用できない場合は ObjectDisposedException をスローします。
        /// </summary>
        public virtual void EnsureObject()
        {
            if (GetNativeDrawDocument() == null)
            {
                throw new System.ObjectDisposedException("");
            }

            // The style is checked only after the document check passes.
            if (IsStyleSettings())
            {
                style.EnsureObject();
            }
        }

        /// <summary>
        /// ネイティブ形状設定を更新します。
        /// </summary>
        /// <param name="setting">ネイティブ形状設定に対するポインタ。</param>
        public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
        {
            // This overload passes a null document pointer, which the two-argument overload does
            // not use.
            UpdateNativeSetting(setting, null);
        }

        /// <summary>
        /// 文書のネイティブオブジェクトに対するポインタを戻します。
        /// </summary>
        /// <returns>文書のネイティブオブジェクトに対するポインタ</returns>
        public unsafe Draw2dDocument* GetNativeDrawDocument()
        {
            if (doc == null)
            {
                return null;
            }
            return doc.GetNativeDrawDocument();
        }

        /// <summary>
        /// ネイティブ形状設定を別の形状設定の値で更新します。
        /// </summary>
        /// <param name="setting">コピー元のネイティブ形状設定に対するポインタ。</param>
        /// <param name="pDoc">コピー元の文書のネイティブオブジェクトに対するポインタ。</param>
        public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* pDoc)
        {
            // The source is copied into this object's own native setting, and a result of 0 from
            // CopyFeatureSetting raises ArgumentException. pDoc is not used by this
            // implementation.
            if (CopyFeatureSetting(GetNativeSetting(), setting) == 0)
            {
                throw new System.ArgumentException();
            }
        }
        #endregion
    }
}
