using ObleTia.WelnoRex.Draw2d;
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
                EnsureObject();

                return Module1.alss((BalloonSetting*)GetNativeSetting());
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
                return doc.Colors.GetColorByNumber(unchecked((int)Module1.alsq(setting)));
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
                return doc.Linetypes.GetLinetypeByNumber(unchecked((int)Module1.alsp(setting)));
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
                return doc.Linewidths.GetLinewidthByNumber(unchecked((int)Module1.also(setting)));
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

                return (Module1.alsk((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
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

                return Module1.alsj((BalloonSetting*)GetNativeSetting());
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

                return (Module1.alsh((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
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
                return doc.Colors.GetColorByNumber(unchecked((int)Module1.alsg(setting)));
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

                return (Module1.alsf((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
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
                return doc.Linetypes.GetLinetypeByNumber(unchecked((int)Module1.alse(setting)));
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

                return (Module1.alsd((BalloonSetting*)GetNativeSetting()) == 1) ? true : false;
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
                return doc.Linewidths.GetLinewidthByNumber(unchecked((int)Module1.alsc(setting)));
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
            return FeatureSettingType.Balloon;
        }
        #endregion
    }
}
