/*
 * Exposes the balloon (leader) settings of either a document or a style as properties, where each
 * property reads or writes a field of the native BalloonSetting block that the base class's
 * GetNativeSetting returns. Every accessor calls EnsureObject before casting that pointer, so a
 * closed document or a dead style raises ObjectDisposedException first. Color, line type and line
 * width are stored natively as numbers. Getters map a number back to an item through the owning
 * document's Colors, Linetypes or Linewidths table, and setters accept only items of that same
 * document and store their Number. Flag getters treat only a native value of 1 as true.
 * GetSettingType returns Balloon, which is how the base class picks the matching document-level
 * setting and style collection.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
    /// <summary>
    /// 引き出し線に関する設定を管理するクラスの実装です。
    /// </summary>
    internal class BalloonSettingsClass : SettingsAdapterBase
    {
        #region コンストラクタ

        /// <summary>
        /// スタイルを含む引き出し線に関する設定オブジェクトを初期化します。
        /// </summary>
        /// <param name="doc">文書のインスタンス</param>
        /// <param name="style">引き出し線設定スタイルのインスタンス</param>
        public BalloonSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style)
            : base(doc, style)
        {
        }
        /// <summary>
        /// 文書に属する引き出し線に関する設定オブジェクトを初期化します。
        /// </summary>
        /// <param name="doc">文書のインスタンス</param>
        public BalloonSettingsClass(DocumentClass doc)
            : base(doc)
        {
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 引き出し線の形状を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.BalloonType BalloonType
        {
            get
            {
                // EnsureObject has to run before GetNativeSetting, because GetNativeSetting
                // returns null once the document is gone, and that null would otherwise be cast
                // and handed to Module1.alss.
                EnsureObject();

                // The native value is returned as a BalloonType as it stands, with no conversion
                // or range check in this getter.
                return Module1.alss((BalloonSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // The value is handed to SetBalloonSettingBalloonType unvalidated, so any enum
                // value, defined or not, reaches native storage.
                SetBalloonSettingBalloonType((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線の大きさを取得します。
        /// </summary>
        public override unsafe double Size
        {
            get
            {
                EnsureObject();

                return Module1.alsr((BalloonSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // The size is screened only by ApiUtility.EnsureFiniteValue before the native
                // write; this setter checks no lower bound, so zero or a negative size is passed
                // on.
                ApiUtility.EnsureFiniteValue(value);
                SetBalloonSettingSize((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線の色を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem Color
        {
            get
            {
                EnsureObject();

                BalloonSetting* setting = (BalloonSetting*)GetNativeSetting();
                // The native number is cast to int in an unchecked context, so a value outside the
                // int range wraps instead of raising OverflowException, and the document's color
                // table then resolves whatever number results.
                return doc.Colors.GetColorByNumber(unchecked((int)Module1.alsq(setting)));
            }
            set
            {
                EnsureObject();
                // A null item raises ArgumentNullException, and an item belonging to another
                // document raises ArgumentException, because the getter resolves the stored number
                // only against this setting's own document table.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // Only the item's Number is written; the ColorItem object itself is not kept, so
                // the getter builds its result from the number each time.
                SetBalloonSettingColorNumber((BalloonSetting*)GetNativeSetting(), value.Number);
            }
        }

        /// <summary>
        /// 引き出し線の線種を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
        {
            get
            {
                EnsureObject();

                BalloonSetting* setting = (BalloonSetting*)GetNativeSetting();
                // The line type follows the same pattern as Color: the number from Module1.alsp is
                // cast unchecked and resolved through this document's Linetypes table.
                return doc.Linetypes.GetLinetypeByNumber(unchecked((int)Module1.alsp(setting)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                // Checking the document keeps a line type number from another document's table
                // from being stored here.
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                SetBalloonSettingLinetypeNumber((BalloonSetting*)GetNativeSetting(), value.Number);
            }
        }

        /// <summary>
        /// 引き出し線の線幅を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();

                BalloonSetting* setting = (BalloonSetting*)GetNativeSetting();
                // The line width is stored as a number from Module1.also and resolved through this
                // document's Linewidths table on every read.
                return doc.Linewidths.GetLinewidthByNumber(unchecked((int)Module1.also(setting)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                SetBalloonSettingLinewidthNumber((BalloonSetting*)GetNativeSetting(), value.Number);
            }
        }

        /// <summary>
        /// 引き出し線の文字の任意色を使用しているかを示す値を取得します。
        /// </summary>
        public override unsafe bool UseTextColor
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();

                // Only a native value of exactly 1 gives true; 0, 2 or any other value reads as
                // false.
                return (Module1.alsk((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
            }
            set
            {
                EnsureObject();
                SetBalloonSettingUseTextColor((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線の矢印の種類を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ArrowType ArrowType
        {
            get
            {
                EnsureObject();

                // The arrow type is returned straight from Module1.alsj, with no mapping.
                return Module1.alsj((BalloonSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetBalloonSettingArrowType((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線の矢印の大きさを取得します。
        /// </summary>
        public override unsafe double ArrowSize
        {
            get
            {
                EnsureObject();

                return Module1.alsi((BalloonSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // As with Size, only finiteness is checked, so a zero or negative arrow size is
                // stored as given.
                ApiUtility.EnsureFiniteValue(value);
                SetBalloonSettingArrowSize((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線の色を引き出し線ライン色を使用しているかを示す値を取得します。
        /// </summary>
        public override unsafe bool UseLeadColor
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();

                // Only 1 gives true, so this flag reads false for every other native value.
                return (Module1.alsh((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
            }
            set
            {
                EnsureObject();
                SetBalloonSettingUseLeadColor((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線ラインの色を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem LeadColor
        {
            get
            {
                EnsureObject();

                BalloonSetting* setting = (BalloonSetting*)GetNativeSetting();
                // The lead color comes from Module1.alsg, a separate native field from the one
                // Color reads with Module1.alsq, so the two colors can differ.
                return doc.Colors.GetColorByNumber(unchecked((int)Module1.alsg(setting)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // The same document check as Color applies before the lead color number is
                // written.
                SetBalloonSettingLeadColorNumber((BalloonSetting*)GetNativeSetting(), value.Number);
            }
        }

        /// <summary>
        /// 引き出し線の線種を引き出し線ラインの線種で使用しているかを示す値を取得します。
        /// </summary>
        public override unsafe bool UseLeadLinetype
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();

                // The lead line type flag is true only when Module1.alsf returns 1.
                return (Module1.alsf((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
            }
            set
            {
                EnsureObject();
                SetBalloonSettingUseLeadLinetype((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線ラインの線種を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinetypeItem LeadLinetype
        {
            get
            {
                EnsureObject();

                BalloonSetting* setting = (BalloonSetting*)GetNativeSetting();
                // The lead line type number is read from its own native field, not from the one
                // behind Linetype.
                return doc.Linetypes.GetLinetypeByNumber(unchecked((int)Module1.alse(setting)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                SetBalloonSettingLeadLinetypeNumber((BalloonSetting*)GetNativeSetting(), value.Number);
            }
        }

        /// <summary>
        /// 引き出し線の線幅を引き出し線ラインの線幅で使用しているかを示す値を取得します。
        /// </summary>
        public override unsafe bool UseLeadLinewidth
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();

                // The lead line width flag is true only when Module1.alsd returns 1.
                return (Module1.alsd((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
            }
            set
            {
                EnsureObject();
                SetBalloonSettingUseLeadLinewidth((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 引き出し線ラインの線幅を取得します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.LinewidthItem LeadLinewidth
        {
            get
            {
                EnsureObject();

                BalloonSetting* setting = (BalloonSetting*)GetNativeSetting();
                // The lead line width number is resolved through the document's Linewidths table,
                // just as Linewidth is.
                return doc.Linewidths.GetLinewidthByNumber(unchecked((int)Module1.alsc(setting)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                SetBalloonSettingLeadLinewidthNumber((BalloonSetting*)GetNativeSetting(), value.Number);
            }
        }

        /// <summary>
        /// 文字のフォント名を取得または設定します。
        /// </summary>
        public override unsafe string FontName
        {
            get
            {
                EnsureObject();
                // The font name is read through the GetBalloonSettingFontName helper rather than a
                // Module1 call.
                return GetBalloonSettingFontName((BalloonSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Only null is rejected here; an empty string or an unknown font name is passed on
                // to SetBalloonSettingFontName.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                SetBalloonSettingFontName((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 文字の色を取得または設定します。
        /// </summary>
        public override unsafe ObleTia.WelnoRex.ColorItem TextColor
        {
            get
            {
                EnsureObject();
                // The text color number comes from a helper and goes to GetColorByNumber with no
                // unchecked cast, unlike the other color getters in this class.
                return doc.Colors.GetColorByNumber(GetBalloonSettingTextColorNumber((BalloonSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                SetBalloonSettingTextColorNumber((BalloonSetting*)GetNativeSetting(), value.Number);
            }
        }

        /// <summary>
        /// 文字を太字にするかを示す値を取得または設定します。
        /// </summary>
        public override unsafe bool Bold
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // Bold is true only when the native value equals 1.
                return (GetBalloonSettingBold((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
            }
            set
            {
                EnsureObject();
                SetBalloonSettingBold((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// 文字の傾きを取得または設定します。
        /// </summary>
        public override unsafe double Slant
        {
            get
            {
                EnsureObject();
                return GetBalloonSettingSlant((BalloonSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // The slant must be finite, but no angle range is enforced here.
                ApiUtility.EnsureFiniteValue(value);
                SetBalloonSettingSlant((BalloonSetting*)GetNativeSetting(), value);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 引き出し線の機能番号を取得します。
        /// </summary>
        /// <returns>引き出し線の機能番号</returns>
        public override FeatureSettingType GetSettingType()
        {
            // The base class passes this value to Module1.aogq to find the document-level native
            // setting, and to GetShapeSettingsStyles for Styles. A wrong value here would point
            // both at another kind of setting.
            return FeatureSettingType.Balloon;
        }
        #endregion
    }
}
