using System.Runtime.InteropServices;
namespace VallaTra
{
    class HatchSettingsClass : HatchSettingsBase
    {
        public HatchSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc, style)
        {
        }
        public HatchSettingsClass(DocumentClass doc) : base(doc)
        {
        }
        unsafe public override ObleTia.WelnoRex.HatchType HatchType
        {
            get
            {
                EnsureObject();
                return 
Module1.aoiz
((HatchSetting*)GetNativeSetting());
            }
        }
        unsafe public override bool ShowRegion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.aolc
((HatchSetting*)GetNativeSetting())!=0;
            }
        }
        unsafe public override ObleTia.WelnoRex.ColorItem RegionColor
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                return 
doc
.Colors.
GetColorByNumber
((int)
Module1.aold
(feature));
            }
        }
        unsafe public override ObleTia.WelnoRex.LinetypeItem RegionLinetype
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                return 
doc
.Linetypes.
GetLinetypeByNumber
((int)
Module1.aole
(feature));
            }
        }
        unsafe public override ObleTia.WelnoRex.LinewidthItem RegionLinewidth
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                return 
doc
.Linewidths.
GetLinewidthByNumber
((int)
Module1.aolf
(feature));
            }
        }
        unsafe public override ObleTia.WelnoRex.HatchPatternType PatternType
        {
            get
            {
                EnsureObject();
                return 
Module1.aoky
((HatchSetting*)GetNativeSetting());
            }
        }
        unsafe public override ObleTia.WelnoRex.ColorItem ForegroundColor
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                return 
doc
.Colors.
GetColorByNumber
((int)
Module1.aokz
(feature));
            }
        }
        unsafe public override ObleTia.WelnoRex.ColorItem BackgroundColor
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                return 
doc
.Colors.
GetColorByNumber
((int)
Module1.aokw
(feature));
            }
        }
        unsafe public override float Transparency
        {
            get
            {
                EnsureObject();
                return 
Module1.aola
((HatchSetting*)GetNativeSetting());
            }
        }
        unsafe public override bool ReverseColor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                return 
Module1.aokx
((HatchSetting*)GetNativeSetting())!=0;
            }
        }
        public override FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.Hatch;
        }
    }
}
