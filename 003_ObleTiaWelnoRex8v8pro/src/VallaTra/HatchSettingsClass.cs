/*
 * A concrete hatch-settings wrapper. Every property calls EnsureObject, casts GetNativeSetting to
 * HatchSetting*, reads through a Module1 function and writes through a SetHatchSetting helper.
 * Colors, linetypes and linewidths are kept as numbers. Getters turn a number back into an item
 * through doc's collections. Setters need a non-null item from the same document and store only
 * its Number. CustomHatch is kept as an ID, which the getter finds again by scanning
 * doc.CustomHatchs. GetSettingType returns Hatch, so document-level instances look up the hatch
 * entry.
 */
using System.Runtime.InteropServices;
namespace VallaTra
{
    /// <summary>
    /// Built with a style for style settings, or with only the document for document-level
    /// settings.
    /// </summary>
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
                // The cast assumes GetNativeSetting yields a hatch setting. For document settings
                // that holds because the lookup is keyed by GetSettingType, which is Hatch here.
                return 
Module1.aoiz
((HatchSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetHatchSettingHatchType((HatchSetting*)GetNativeSetting(), value);
            }
        }
        unsafe public override bool ShowRegion
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // The native result is an integer; any nonzero value becomes true.
                return 
Module1.aolc
((HatchSetting*)GetNativeSetting())!=0;
            }
            set
            {
                EnsureObject();
                SetHatchSettingShowRegion((HatchSetting*)GetNativeSetting(), value);
            }
        }
        unsafe public override ObleTia.WelnoRex.ColorItem RegionColor
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                // The stored number is cast to int and resolved against this document's color
                // table, so the returned item is looked up on each call rather than kept.
                return 
doc
.Colors.
GetColorByNumber
((int)
Module1.aold
(feature));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                // Only the number is stored, and the getter resolves it against doc. An item from
                // another document would therefore be read back as whatever item holds that number
                // here, so it is rejected with ArgumentException.
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                SetHatchSettingRegionColorNumber((HatchSetting*)GetNativeSetting(), value.Number);
            }
        }
        unsafe public override ObleTia.WelnoRex.LinetypeItem RegionLinetype
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                // Same number-to-item lookup as RegionColor, using doc.Linetypes.
                return 
doc
.Linetypes.
GetLinetypeByNumber
((int)
Module1.aole
(feature));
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
                SetHatchSettingRegionLinetypeNumber((HatchSetting*)GetNativeSetting(), value.Number);
            }
        }
        unsafe public override ObleTia.WelnoRex.LinewidthItem RegionLinewidth
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                // Same number-to-item lookup, using doc.Linewidths.
                return 
doc
.Linewidths.
GetLinewidthByNumber
((int)
Module1.aolf
(feature));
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
                SetHatchSettingRegionLinewidthNumber((HatchSetting*)GetNativeSetting(), value.Number);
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
            set
            {
                EnsureObject();
                SetHatchSettingPatternType((HatchSetting*)GetNativeSetting(), value);
            }
        }
        unsafe public override ObleTia.WelnoRex.ColorItem ForegroundColor
        {
            get
            {
                EnsureObject();
                HatchSetting* feature = (HatchSetting*)GetNativeSetting();
                // Foreground and background colors both resolve through doc.Colors, like
                // RegionColor.
                return 
doc
.Colors.
GetColorByNumber
((int)
Module1.aokz
(feature));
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
                SetHatchSettingForegroundColorNumber((HatchSetting*)GetNativeSetting(), value.Number);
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
                SetHatchSettingBackgroundColorNumber((HatchSetting*)GetNativeSetting(), value.Number);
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
            set
            {
                EnsureObject();
                // The check runs before the write, so if it throws, the native setting is left
                // unchanged.
                ApiUtility.EnsureFiniteValue(value);
                SetHatchSettingTransparency((HatchSetting*)GetNativeSetting(), value);
            }
        }
        unsafe public override bool ReverseColor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // Nonzero means true, as in ShowRegion.
                return 
Module1.aokx
((HatchSetting*)GetNativeSetting())!=0;
            }
            set
            {
                EnsureObject();
                SetHatchSettingReverseColor((HatchSetting*)GetNativeSetting(), value);
            }
        }
        unsafe public override ObleTia.WelnoRex.CustomHatch CustomHatch
        {
            get
            {
                EnsureObject();
                int hatchId = GetHatchSettingCustomHatchID((HatchSetting*)GetNativeSetting());
                // A linear scan that returns the first hatch whose ID matches; its cost grows with
                // the number of custom hatches.
                foreach (ObleTia.WelnoRex.CustomHatch hatch in doc.CustomHatchs)
                {
                    if (hatch.ID == hatchId)
                    {
                        return hatch;
                    }
                }
                // Null when no entry in doc.CustomHatchs has the stored ID.
                return null;
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                // Same-document rule as the item setters, since the stored ID is looked up only in
                // doc.CustomHatchs.
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                SetHatchSettingCustomHatchID((HatchSetting*)GetNativeSetting(), value.ID);
            }
        }
        /// <summary>
        /// Selects the hatch entry in GetNativeSetting and the hatch style collection in Styles.
        /// </summary>
        public override FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.Hatch;
        }
    }
}
