/*
 * Reads and writes the DXF and SXF import and export conversion options as properties backed by
 * fields of a native settings object, reached through the statically imported NativeMethods
 * functions. The two DXF classes get their native handle from the base method
 * GetNativeACadConvSetting, and the two SXF classes from GetNativeSXFSetting; each accessor
 * fetches the handle again rather than caching it. Every property accessor first calls its class's
 * own EnsureObject, so any access while the handle is null throws ObjectDisposedException. Boolean
 * options are native integers, read as true for any non-zero value and written as 1 or 0. Numeric
 * and some enum options are range-checked in the setter before anything is written.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel.Channels;
using ObleTia.WelnoRex;
using static VallaTra.NativeMethods;
namespace VallaTra
{
    /// <summary>
    /// Holds no managed fields: each property passes straight through to the native DXF load
    /// settings, and any validation happens only in the setters.
    /// </summary>
    unsafe class DxfLoadConverterSettingsClass : DxfLoadConverterSettings
    {
        /// <summary>
        /// Does nothing beyond the base constructor; the native handle these properties use comes
        /// from the base class through GetNativeACadConvSetting.
        /// </summary>
        public DxfLoadConverterSettingsClass()
            : base()
        {
        }

        /// <summary>
        /// Shown to callers as a plain integer, while the native field holds a line width mode;
        /// IntFromLineWidthMode2 and LineWidthMode2FromInt convert between the two.
        /// </summary>
        public override int DefaultLinewidthNumber
        {
            get
            {
                EnsureObject();
                var settings = GetNativeACadConvSetting();
                return IntFromLineWidthMode2(rcf_aptDxfSetting_defaultLinewidthNumb_get(settings));
            }

            set
            {
                EnsureObject();
                // Only 1 through 9 inclusive are accepted, which also keeps the Int16 cast below
                // lossless; for example 0 or 10 throws before anything is written.
                if (value >= 1 && value <= 9)
                {
                    var settings = GetNativeACadConvSetting();
                    var type = LineWidthMode2FromInt((Int16)value);
                    rcf_aptDxfSetting_defaultLinewidthNumb_set(settings, type);
                }
                else
                {
                    // Thrown without a parameter name or message, so callers only learn the value
                    // was outside 1 to 9.
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// The native flag is an integer: any non-zero value reads as true, and the setter writes
        /// exactly 1 or 0. The boolean properties below use the same mapping.
        /// </summary>
        public override bool ConvertWhiteToBlack
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_whiteToBlk_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_whiteToBlk_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ExplodeMultiText
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_mtextExplode_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_mtextExplode_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ExplodeLead
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_leaderExplode_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_leaderExplode_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ConvertPolylineWidthToHatch
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_polyWidthToHatch_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_polyWidthToHatch_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ExplodeDimension
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_dimensionExplode_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_dimensionExplode_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        /// <summary>
        /// This flag and the numeric SolidHatchTransparency level are separate native fields, and
        /// setting one leaves the other unchanged.
        /// </summary>
        public override bool SolidHatchTransparencyMode
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_hatchPaintMode_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_hatchPaintMode_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        /// <summary>
        /// Only toggles the template flag; it does not check that TemplateFilePath has been set.
        /// </summary>
        public override bool CopyTemplateSettingsMode
        {
            get
            {
                EnsureObject();
                return rcf_aptSetting_copyTemplate_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_copyTemplate_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ExplodeBlockAlways
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_blockExp_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_blockExp_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        /// <summary>
        /// Stored in its own native flag; setting it does not change ExplodeBlockAlways or the
        /// other block options.
        /// </summary>
        public override bool ExplodeZeroAndOtherLayerEntitiesBlock
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_insertBlkNestLay2AndEnt_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_insertBlkNestLay2AndEnt_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ExplodeByBlockEntitiesBlock
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_insertBlkByBlock_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_insertBlkByBlock_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }


     
        /// <summary>
        /// An independent flag like the block options above; the native getter and setter used here
        /// have no DxfSetting in their names.
        /// </summary>
        public override bool PlaceEmptyLayerAllZeroLayerEntitiesBlock
        {
            get
            {
                EnsureObject();
                return rcf_apt_insertNoLay2Ent_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_apt_insertNoLay2Ent_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }


        /// <summary>
        /// Returns the stored integer as is; only the setter enforces the 0 to 100 range.
        /// </summary>
        public override int SolidHatchTransparency
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_hatchPaintRgb_get(GetNativeACadConvSetting());
            }

            set
            {

                EnsureObject();
                var settings = GetNativeACadConvSetting();
                // Bounds are inclusive: 0 and 100 are stored, while -1 or 101 throw
                // ArgumentException, not the ArgumentOutOfRangeException that
                // DefaultLinewidthNumber uses.
                if (value >= 0 && value <= 100)
                {
                    rcf_aptDxfSetting_hatchPaintRgb_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }

        }

        public override bool ExplodeErrorSolidHatch
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_argErrExp_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_argErrExp_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        /// <summary>
        /// Folds two native fields, an enable flag and a mode, into one enum value.
        /// </summary>
        public override TextHeightAdjustMode TextHeightAdjustMode
        {
            get
            {
                EnsureObject();
                var settings = GetNativeACadConvSetting();
                Int32 enable = rcf_aptDxfSetting_textZumErr_get(settings);
                Int32 mode = rcf_aptDxfSetting_textZumErrMode_get(settings);
                // When enable is 0, the result is Constrained whatever the mode field holds.
                if (enable == 0)
                {
                    return TextHeightAdjustMode.Constrained;
                }
                else
                {
                    // With enable non-zero, mode 0 gives Reference and any other mode gives
                    // Magnified; for example enable 1 and mode 1 yields Magnified.
                    return mode == 0 ? TextHeightAdjustMode.Reference : TextHeightAdjustMode.Magnified;
                }
            }

            set
            {
                EnsureObject();
                // Both locals start at 0, so a value that matches none of the three branches is
                // written exactly like Constrained.
                Int32 type = 0;
                Int32 enable = 0;
                var settings = GetNativeACadConvSetting();
                if (value == TextHeightAdjustMode.Magnified)
                {
                    enable = 1;
                    type = 1;
                }
                else if (value == TextHeightAdjustMode.Reference)
                {
                    enable = 1;
                    type = 0;
                }
                else if (value == TextHeightAdjustMode.Constrained)
                {
                    enable = 0;
                    type = 0;
                }
                // Both fields are written on every call, enable first and then mode, so switching
                // from Magnified to Constrained also resets the mode to 0.
                rcf_aptDxfSetting_textZumErr_set(settings, enable);
                rcf_aptDxfSetting_textZumErrMode_set(settings, type);
            }
        }

        public override double TextHeightScale
        {
            get
            {
                EnsureObject();
                var settings = GetNativeACadConvSetting();
                // Returned unchanged, whichever TextHeightAdjustMode is active.
                return rcf_aptDxfSetting_textZumErrScale_get(settings);
            }

            set
            {
                EnsureObject();
                // The finite-value check runs before the range test; any comparison with NaN is
                // false, so a NaN that reached the range test would also end in ArgumentException.
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Inclusive 0.5 to 2: 0.5 and 2.0 are stored, while 0.49 or 2.01 throw
                // ArgumentException. The scale is stored whatever TextHeightAdjustMode is.
                if (value >= 0.5 && value <= 2)
                {
                    rcf_aptDxfSetting_textZumErrScale_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }

        }

        public override bool ModelSpaceOnly
        {
            get
            {
                EnsureObject();
                return rcf_aptSetting_moOnly_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_moOnly_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        /// <summary>
        /// The raw native integer is cast straight to the enum without a range check, so an
        /// unrecognized native value comes back as an unnamed enum value; the setter likewise
        /// passes any enum value through.
        /// </summary>
        public override LayoutOriginMode LayoutOriginMode
        {
            get
            {
                EnsureObject();
                return (LayoutOriginMode)rcf_aptSetting_origin_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_origin_set(GetNativeACadConvSetting(), value);
            }
        }

        /// <summary>
        /// Guards every property of this class: a null native handle is reported as
        /// ObjectDisposedException with an empty object name. It tests only for null.
        /// </summary>
        void EnsureObject()
        {
            var pobj = GetNativeACadConvSetting();
            if (pobj == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        public override string TemplateFilePath
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_templatePath_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                // Null is rejected with ArgumentNullException; any non-null string, an empty one
                // included, is handed to the native setter without further checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                rcf_aptDxfSetting_templatePath_set(GetNativeACadConvSetting(), value);
            }
        }

        public override PaperType PaperType
        {
            get
            {
                EnsureObject();
                // The native getter already returns a PaperType, so no conversion or validation
                // happens on read.
                return rcf_aptDxfSetting_paperType_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                // Checks by the enum's numeric values, so it depends on A0 and Custom being the
                // lowest and highest accepted members; an integer cast to PaperType outside that
                // span throws.
                if (value < PaperType.A0 || value > PaperType.Custom)
                {
                    throw new ArgumentOutOfRangeException();
                }
                rcf_aptDxfSetting_paperType_set(GetNativeACadConvSetting(), value);
            }
        }

        public override bool Landscape
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_landscape_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_landscape_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override double PaperHeight
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_paperHeight_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Strictly positive: 0 throws ArgumentException just as a negative height does.
                // Height is not checked against PaperWidth, Landscape or PaperType.
                if (value > 0)
                {
                    rcf_aptDxfSetting_paperHeight_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        public override double PaperWidth
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_paperWidth_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Same strictly positive rule as PaperHeight; the two sizes are separate fields
                // and are written one at a time.
                if (value > 0)
                {
                    rcf_aptDxfSetting_paperWidth_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Only a flag; LayoutScaleNumerator and LayoutScaleDenominator keep their stored values
        /// whether it is on or off.
        /// </summary>
        public override bool AutoLayoutScale
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_autoLayoutScale_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSetting_autoLayoutScale_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override double LayoutScaleDenominator
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_layoutScaleDenom_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Must be greater than 0; zero and negative values throw ArgumentException. The
                // numerator and denominator are set independently, so changing both takes two
                // separate writes.
                if (value > 0)
                {
                    rcf_aptDxfSetting_layoutScaleDenom_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        public override double LayoutScaleNumerator
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_layoutScaleNumer_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Same greater-than-zero rule as the denominator, so neither part of the scale can
                // be stored as 0.
                if (value > 0)
                {
                    rcf_aptDxfSetting_layoutScaleNumer_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        public override double LayoutMarginX
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_layoutMarginX_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Unlike paper size and scale, zero is accepted here because the test is >= 0;
                // only negative margins throw ArgumentException.
                if (value >= 0)
                {
                    rcf_aptDxfSetting_layoutMarginX_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }

        public override double LayoutMarginY
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSetting_layoutMarginY_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Same rule as LayoutMarginX: 0 is stored, and any negative value throws.
                if (value >= 0)
                {
                    rcf_aptDxfSetting_layoutMarginY_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
        }
    }







    /// <summary>
    /// Reaches the native object through the same GetNativeACadConvSetting accessor as the DXF load
    /// class, but through the DxfSave native functions, and has its own private EnsureObject with
    /// the same null check.
    /// </summary>
    unsafe class DxfSaveConverterSettingsClass : DxfSaveConverterSettings
    {
        public DxfSaveConverterSettingsClass()
            : base()
        {
        }

        public override DrawingConvertMode DrawingConvertMode
        {
            get
            {
                EnsureObject();
                // The raw native integer is cast to DrawingConvertMode without validation; the
                // setter hands the enum to native code as is.
                return (DrawingConvertMode)rcf_aptSetting_drawingConvertMode_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSaveSetting_drawingConvertMode_set(GetNativeACadConvSetting(), value);
            }
        }

        public override DxfFileVersion DxfFileVersion
        {
            get
            {
                EnsureObject();
                // The version passes through in both directions with no range check in managed
                // code.
                return rcf_aptDxfSaveSetting_ver_get(GetNativeACadConvSetting());
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSaveSetting_ver_set(GetNativeACadConvSetting(), value);

            }
        }

        /// <summary>
        /// Integer flag with the same mapping as the other booleans: non-zero reads true, and
        /// writes are 1 or 0.
        /// </summary>
        public override bool ConvertBlackToWhite
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSaveSetting_blkToWhite_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSaveSetting_blkToWhite_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ExplodeDimension
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSaveSetting_dimensionExped_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSaveSetting_dimensionExped_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }


        public override bool HorizontalTextToTrueTypeFont
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSaveSetting_frcHTextToTt_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSaveSetting_frcHTextToTt_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        /// <summary>
        /// Uses the same two-field encoding as the DXF load property, but over the save fields:
        /// enable 0 gives Constrained; otherwise mode 0 gives Reference and any other mode gives
        /// Magnified.
        /// </summary>
        public override TextHeightAdjustMode TextHeightAdjustMode
        {
            get
            {
                EnsureObject();
                var settings = GetNativeACadConvSetting();
                Int32 enable = rcf_aptDxfSaveSetting_textZumErr_get(settings);
                Int32 mode = rcf_aptDxfSaveSetting_textZumErrMode_get(settings);
                if (enable == 0)
                {
                    return TextHeightAdjustMode.Constrained;
                }
                else
                {
                    return mode == 0 ? TextHeightAdjustMode.Reference : TextHeightAdjustMode.Magnified;
                }
            }

            set
            {
                EnsureObject();
                // A value matching none of the branches falls through with both fields at 0 and is
                // stored as Constrained.
                Int32 type = 0;
                Int32 enable = 0;
                var settings = GetNativeACadConvSetting();
                if (value == TextHeightAdjustMode.Magnified)
                {
                    enable = 1;
                    type = 1;
                }
                else if (value == TextHeightAdjustMode.Reference)
                {
                    enable = 1;
                    type = 0;
                }
                else if (value == TextHeightAdjustMode.Constrained)
                {
                    enable = 0;
                    type = 0;
                }
                // Enable and mode are both written on every call, so the stored pair always
                // matches one of the three modes.
                rcf_aptDxfSaveSetting_textZumErr_set(settings, enable);
                rcf_aptDxfSaveSetting_textZumErrMode_set(settings, type);
            }
        }

        public override double TextHeightScale
        {
            get
            {
                EnsureObject();
                var settings = GetNativeACadConvSetting();
                return rcf_aptDxfSaveSetting_textZumErrScale_get(settings);
            }

            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                var settings = GetNativeACadConvSetting();
                // Same inclusive 0.5 to 2 limit as the DXF load setting; for example 1.5 is stored
                // and 0.4 throws ArgumentException.
                if (value >= 0.5 && value <= 2)
                {
                    rcf_aptDxfSaveSetting_textZumErrScale_set(settings, value);
                }
                else
                {
                    throw new ArgumentException();
                }
            }

        }

        /// <summary>
        /// Translates between the native FileType and the public ImageFileFormat, with a mapping
        /// only for Jpeg, Bmp, Png and Gif.
        /// </summary>
        public override ImageFileFormat ImageFileFormat
        {
            get
            {
                EnsureObject();
                var fileType = rcf_aptSetting_imageFileType_get(GetNativeACadConvSetting());
                if (fileType == FileType.Jpeg)
                {
                    return ImageFileFormat.Jpeg;
                }
                else if (fileType == FileType.Bmp)
                {
                    return ImageFileFormat.Bmp;
                }
                else if (fileType == FileType.Png)
                {
                    return ImageFileFormat.Png;
                }
                else if (fileType == FileType.Gif)
                {
                    return ImageFileFormat.Gif;
                }
                else
                {
                    // Any other native file type is reported as the enum's default value rather
                    // than causing an exception.
                    return default(ImageFileFormat);
                }
            }

            set
            {
                EnsureObject();
                var settings = GetNativeACadConvSetting();
                // Starts as Jpeg, so an ImageFileFormat value outside the four handled ones is
                // written as Jpeg.
                var type = FileType.Jpeg;
                if(value == ImageFileFormat.Jpeg)
                {
                    type = FileType.Jpeg;
                }
                else if (value == ImageFileFormat.Bmp)
                {
                    type = FileType.Bmp;
                }
                else if (value == ImageFileFormat.Png)
                {
                    type = FileType.Png;
                }
                else if (value == ImageFileFormat.Gif)
                {
                    type = FileType.Gif;
                }
                rcf_aptDxfSaveSetting_imageFileType_set(settings, type);
            }
        }

        /// <summary>
        /// Integer flag mapped like the other booleans; it is independent of TextHeightAdjustMode
        /// and TextHeightScale.
        /// </summary>
        public override bool TextLocateAlignmentBaseline
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSaveSetting_fitBase_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSaveSetting_fitBase_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }

        public override bool ExplodeDrawComponentFeature
        {
            get
            {
                EnsureObject();
                return rcf_aptDxfSaveSetting_explodeDrawingFrame_get(GetNativeACadConvSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptDxfSaveSetting_explodeDrawingFrame_set(GetNativeACadConvSetting(), value ? 1 : 0);
            }
        }


        /// <summary>
        /// Same null-handle guard as the DXF load class, but private to this class; every property
        /// here calls it before touching the native object.
        /// </summary>
        void EnsureObject()
        {
            var pobj = GetNativeACadConvSetting();
            if (pobj == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }




    /// <summary>
    /// Works on a separate native object obtained from GetNativeSXFSetting, and exposes only the
    /// template flag and path.
    /// </summary>
    unsafe class SxfLoadConverterSettingsClass : SxfLoadConverterSettings
    {
        public SxfLoadConverterSettingsClass()
            : base()
        {
        }

        public override bool CopyTemplateSettingsMode
        {
            get
            {
                EnsureObject();
                return rcf_aptSxfSetting_copyTemplate_get(GetNativeSXFSetting()) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                rcf_aptSxfSetting_copyTemplate_set(GetNativeSXFSetting(), value ? 1 : 0);
            }
        }

        /// <summary>
        /// Applies the same null check as the DXF classes, but to the SXF handle.
        /// </summary>
        void EnsureObject()
        {
            var pobj = GetNativeSXFSetting();
            if (pobj == null)
            {
                throw new ObjectDisposedException("");
            }
        }

        public override string TemplateFilePath
        {
            get
            {
                EnsureObject();
                return rcf_aptSxfSetting_templatePath_get(GetNativeSXFSetting());
            }

            set
            {
                EnsureObject();
                // Null is rejected before the native setter runs; setting a path does not change
                // CopyTemplateSettingsMode.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                rcf_aptSxfSetting_templatePath_set(GetNativeSXFSetting(), value);
            }
        }
    }





    /// <summary>
    /// Export options over the SXF native object; each accessor keeps the handle in a local after
    /// EnsureObject and uses it for one native call.
    /// </summary>
    unsafe class SxfSaveConverterSettingsClass : SxfSaveConverterSettings
    {
        public SxfSaveConverterSettingsClass()
            : base()
        {
        }

        public override SxfFileVersion SxfFileVersion
        {
            get
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                // The version is passed through unchanged both ways, with no managed range check.
                return rcf_aptSxfSaveSetting_ver_get(settings);
            }

            set
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                rcf_aptSxfSaveSetting_ver_set(settings, value);
            }
        }

        /// <summary>
        /// Integer flags from here down use the same mapping: non-zero reads true, and writes are 1
        /// or 0.
        /// </summary>
        public override bool ExplodeLead
        {
            get
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                return rcf_aptSxfSaveSetting_expLeader_get(settings) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                rcf_aptSxfSaveSetting_expLeader_set(settings, value ? 1 : 0);
            }
        }

        public override bool ExplodeBalloon
        {
            get
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                return rcf_aptSxfSaveSetting_expBalloon_get(settings) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                rcf_aptSxfSaveSetting_expBalloon_set(settings, value ? 1 : 0);
            }
        }




       

        public override bool ExplodeDimension
        {
            get
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                return rcf_aptSxfSaveSetting_expDimension_get(settings) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                rcf_aptSxfSaveSetting_expDimension_set(settings, value ? 1 : 0);
            }
        }




        /// <summary>
        /// Stored in its own native flag, independent of the explode options above.
        /// </summary>
        public override bool ConvertClothoid
        {
            get
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                return rcf_aptSxfSaveSetting_hklhAplLsp_get(settings) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                rcf_aptSxfSaveSetting_hklhAplLsp_set(settings, value ? 1 : 0);
            }
        }



        public override bool CheckDrawingAttribute
        {
            get
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                return rcf_aptSxfSaveSetting_chkPosi_get(settings) != 0 ? true : false;
            }

            set
            {
                EnsureObject();
                var settings = GetNativeSXFSetting();
                rcf_aptSxfSaveSetting_chkPosi_set(settings, value ? 1 : 0);
            }
        }
        /// <summary>
        /// Throws ObjectDisposedException with an empty name when the SXF handle is null; every
        /// property of this class calls it first.
        /// </summary>
        void EnsureObject()
        {
            var pobj = GetNativeSXFSetting();
            if (pobj == null)
            {
                throw new ObjectDisposedException("");
            }
        }
    }
}
