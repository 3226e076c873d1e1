// Stand-in for the native program's application settings and converter settings: the system environment and the
// constant values of numeric input (which the program keeps in the registry) and the DXF, SXF, JW and PDF converter
// settings, one record each for the whole program, kept in memory. A SystemEnvironment*, ACadConvSetting*,
// SXFSetting*, JWSetting* or PdfSetting* points at a Bag of AppSettings, an InputConstValue* at AppSettings.ConstValues.
// Also the program's notification points for saving and printing (Notify).
using System.Collections.Generic;
using NativeCad;

internal struct SystemEnvironment { }

internal struct ACadConvSetting { }

namespace NativeCad
{
    /// <summary>The program-wide setting records: a getter returns what a setter stored.</summary>
    internal static unsafe class AppSettings
    {
        public static readonly Bag Environment = new Bag();
        public static readonly Bag ACadConv = new Bag();
        public static readonly Bag Sxf = new Bag();
        public static readonly Bag Jw = new Bag();
        public static readonly Bag Pdf = new Bag();
        public static readonly List<KeyValuePair<char, double>> ConstValues = new List<KeyValuePair<char, double>>();

        public static T Get<T>(void* setting, string key, T fallback) => Handles.Get<Bag>(setting).Get(key, fallback);

        public static void Set(void* setting, string key, object value) => Handles.Get<Bag>(setting).Set(key, value);

        /// <summary>The width (0) or height (1) of the paper of a converter setting: from its ISO size and orientation, or as stored for a custom size.</summary>
        public static double PaperSize(void* setting, int side)
        {
            var type = Get(setting, "PaperType", ObleTia.WelnoRex.PaperType.A3);
            if (type == ObleTia.WelnoRex.PaperType.Custom)
                return Get(setting, side == 0 ? "PaperWidth" : "PaperHeight", Docs.IsoSize(3, true, side));
            return Docs.IsoSize((int)type, Get(setting, "Landscape", 1) != 0, side);
        }

        /// <summary>Gives the paper of a converter setting a custom size, keeping the other side as it is.</summary>
        public static void SetPaperSize(void* setting, int side, double size)
        {
            double width = PaperSize(setting, 0), height = PaperSize(setting, 1);
            Set(setting, "PaperType", ObleTia.WelnoRex.PaperType.Custom);
            Set(setting, "PaperWidth", side == 0 ? size : width);
            Set(setting, "PaperHeight", side == 1 ? size : height);
        }
    }

    internal unsafe delegate void DocumentPrintNotification(CDJ2Doc* doc, int preview);

    internal unsafe delegate void ShapePrintingNotification(CDJ2Doc* doc, int layoutId, long recordId, int preview);

    internal unsafe delegate int DocumentBeforeSaveNotification(CDJ2Doc* doc);

    internal unsafe delegate void DocumentNotification(CDJ2Doc* doc);

    /// <summary>
    /// Where the native program tells the managed side that a document is saved or printed. The events hang
    /// their handlers here (raise the SDK events, run the event scripts); with none, saving and printing go on alone.
    /// BeforeSave returning non-zero cancels the save.
    /// </summary>
    internal static class Notify
    {
        public static DocumentBeforeSaveNotification BeforeSave;
        public static DocumentNotification AfterSave;
        public static DocumentPrintNotification BeginPrint;
        public static ShapePrintingNotification ShapePrinting;
        public static DocumentPrintNotification EndPrint;
    }
}

namespace VallaTra
{
    internal static unsafe partial class SDK
    {
        internal static SystemEnvironment* GetSystemEnvironment() => Handles.Of<SystemEnvironment>(AppSettings.Environment);

        internal static int SysEnv_GetPaperColor(SystemEnvironment* env) => AppSettings.Get(env, "PaperColor", 0xFFFFFF);
        internal static void SysEnv_SetPaperColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "PaperColor", value);
        internal static int SysEnv_GetPaperBackColor1(SystemEnvironment* env) => AppSettings.Get(env, "PaperBackColor1", 0x808080);
        internal static void SysEnv_SetPaperBackColor1(SystemEnvironment* env, int value) => AppSettings.Set(env, "PaperBackColor1", value);
        internal static int SysEnv_GetPaperBackColor2(SystemEnvironment* env) => AppSettings.Get(env, "PaperBackColor2", 0xC0C0C0);
        internal static void SysEnv_SetPaperBackColor2(SystemEnvironment* env, int value) => AppSettings.Set(env, "PaperBackColor2", value);
        internal static int SysEnv_GetPartBackColor(SystemEnvironment* env) => AppSettings.Get(env, "PartBackColor", 0x000000);
        internal static void SysEnv_SetPartBackColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "PartBackColor", value);
        internal static int SysEnv_GetEditingMasterDrawComponentBackColor(SystemEnvironment* env) => AppSettings.Get(env, "EditingMasterDrawComponentBackColor", 0x404040);
        internal static void SysEnv_SetEditingMasterDrawComponentBackColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "EditingMasterDrawComponentBackColor", value);
        internal static int SysEnv_GetSelectedShapeColor(SystemEnvironment* env) => AppSettings.Get(env, "SelectedShapeColor", 0x0000FF);
        internal static void SysEnv_SetSelectedShapeColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "SelectedShapeColor", value);
        internal static int SysEnv_GetThumbnailBackColor(SystemEnvironment* env) => AppSettings.Get(env, "ThumbnailBackColor", 0xFFFFFF);
        internal static void SysEnv_SetThumbnailBackColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "ThumbnailBackColor", value);
        internal static ObleTia.WelnoRex.VisualStyle SysEnv_GetVisualStyle(SystemEnvironment* env) => AppSettings.Get(env, "VisualStyle", default(ObleTia.WelnoRex.VisualStyle));
        internal static void SysEnv_SetVisualStyle(SystemEnvironment* env, ObleTia.WelnoRex.VisualStyle value) => AppSettings.Set(env, "VisualStyle", value);
        internal static int SysEnv_GetAntiAliased(SystemEnvironment* env) => AppSettings.Get(env, "AntiAliased", 1);
        internal static void SysEnv_SetAntiAliased(SystemEnvironment* env, int value) => AppSettings.Set(env, "AntiAliased", value);
        internal static int SysEnv_GetShowLayoutRegion(SystemEnvironment* env) => AppSettings.Get(env, "ShowLayoutRegion", 1);
        internal static void SysEnv_SetShowLayoutRegion(SystemEnvironment* env, int value) => AppSettings.Set(env, "ShowLayoutRegion", value);
        internal static int SysEnv_GetGreekTextSize(SystemEnvironment* env) => AppSettings.Get(env, "GreekTextSize", 4);
        internal static void SysEnv_SetGreekTextSize(SystemEnvironment* env, int value) => AppSettings.Set(env, "GreekTextSize", value);
        internal static int SysEnv_GetCursorColor(SystemEnvironment* env) => AppSettings.Get(env, "CursorColor", 0x000000);
        internal static void SysEnv_SetCursorColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "CursorColor", value);
        internal static int SysEnv_GetSnapBoxSize(SystemEnvironment* env) => AppSettings.Get(env, "SnapBoxSize", 8);
        internal static void SysEnv_SetSnapBoxSize(SystemEnvironment* env, int value) => AppSettings.Set(env, "SnapBoxSize", value);
        internal static int SysEnv_GetShowSnapBox(SystemEnvironment* env) => AppSettings.Get(env, "ShowSnapBox", 1);
        internal static void SysEnv_SetShowSnapBox(SystemEnvironment* env, int value) => AppSettings.Set(env, "ShowSnapBox", value);
        internal static int SysEnv_GetEnableShapeSnap(SystemEnvironment* env) => AppSettings.Get(env, "EnableShapeSnap", 1);
        internal static void SysEnv_SetEnableShapeSnap(SystemEnvironment* env, int value) => AppSettings.Set(env, "EnableShapeSnap", value);
        internal static ObleTia.WelnoRex.ShapeSnapTypes SysEnv_GetShapeSnapTypes(SystemEnvironment* env) => AppSettings.Get(env, "ShapeSnapTypes", default(ObleTia.WelnoRex.ShapeSnapTypes));
        internal static void SysEnv_SetShapeSnapTypes(SystemEnvironment* env, ObleTia.WelnoRex.ShapeSnapTypes value) => AppSettings.Set(env, "ShapeSnapTypes", value);
        internal static int SysEnv_GetDivisionSnapCount(SystemEnvironment* env) => AppSettings.Get(env, "DivisionSnapCount", 2);
        internal static void SysEnv_SetDivisionSnapCount(SystemEnvironment* env, int value) => AppSettings.Set(env, "DivisionSnapCount", value);
        internal static int SysEnv_GetSnapToVisibleOnlyShape(SystemEnvironment* env) => AppSettings.Get(env, "SnapToVisibleOnlyShape", 0);
        internal static void SysEnv_SetSnapToVisibleOnlyShape(SystemEnvironment* env, int value) => AppSettings.Set(env, "SnapToVisibleOnlyShape", value);
        internal static int SysEnv_GetEnableAngularSnap(SystemEnvironment* env) => AppSettings.Get(env, "EnableAngularSnap", 0);
        internal static void SysEnv_SetEnableAngularSnap(SystemEnvironment* env, int value) => AppSettings.Set(env, "EnableAngularSnap", value);
        internal static ObleTia.WelnoRex.AngularSnapMode SysEnv_GetAngularSnapMode(SystemEnvironment* env) => AppSettings.Get(env, "AngularSnapMode", default(ObleTia.WelnoRex.AngularSnapMode));
        internal static void SysEnv_SetAngularSnapMode(SystemEnvironment* env, ObleTia.WelnoRex.AngularSnapMode value) => AppSettings.Set(env, "AngularSnapMode", value);
        internal static double SysEnv_GetAngularSnapAngle(SystemEnvironment* env) => AppSettings.Get(env, "AngularSnapAngle", 15.0);
        internal static void SysEnv_SetAngularSnapAngle(SystemEnvironment* env, double value) => AppSettings.Set(env, "AngularSnapAngle", value);
        internal static ObleTia.WelnoRex.GridSnapMode SysEnv_GetGridSnapMode(SystemEnvironment* env) => AppSettings.Get(env, "GridSnapMode", default(ObleTia.WelnoRex.GridSnapMode));
        internal static void SysEnv_SetGridSnapMode(SystemEnvironment* env, ObleTia.WelnoRex.GridSnapMode value) => AppSettings.Set(env, "GridSnapMode", value);
        internal static int SysEnv_GetShowSnapMarker(SystemEnvironment* env) => AppSettings.Get(env, "ShowSnapMarker", 1);
        internal static void SysEnv_SetShowSnapMarker(SystemEnvironment* env, int value) => AppSettings.Set(env, "ShowSnapMarker", value);
        internal static int SysEnv_GetSnapMarkerColor(SystemEnvironment* env) => AppSettings.Get(env, "SnapMarkerColor", 0x00FF00);
        internal static void SysEnv_SetSnapMarkerColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "SnapMarkerColor", value);
        internal static int SysEnv_GetSnapMarkerSize(SystemEnvironment* env) => AppSettings.Get(env, "SnapMarkerSize", 8);
        internal static void SysEnv_SetSnapMarkerSize(SystemEnvironment* env, int value) => AppSettings.Set(env, "SnapMarkerSize", value);
        internal static int SysEnv_GetShowSnapTooltip(SystemEnvironment* env) => AppSettings.Get(env, "ShowSnapTooltip", 1);
        internal static void SysEnv_SetShowSnapTooltip(SystemEnvironment* env, int value) => AppSettings.Set(env, "ShowSnapTooltip", value);
        internal static ObleTia.WelnoRex.SelectionTypes SysEnv_GetSelectionType(SystemEnvironment* env) => AppSettings.Get(env, "SelectionType", default(ObleTia.WelnoRex.SelectionTypes));
        internal static void SysEnv_SetSelectionType(SystemEnvironment* env, ObleTia.WelnoRex.SelectionTypes value) => AppSettings.Set(env, "SelectionType", value);
        internal static ObleTia.WelnoRex.WindowSelectionMode SysEnv_GetWindowSelectionMode(SystemEnvironment* env) => AppSettings.Get(env, "WindowSelectionMode", default(ObleTia.WelnoRex.WindowSelectionMode));
        internal static void SysEnv_SetWindowSelectionMode(SystemEnvironment* env, ObleTia.WelnoRex.WindowSelectionMode value) => AppSettings.Set(env, "WindowSelectionMode", value);
        internal static int SysEnv_GetSelectInsideOfWindow(SystemEnvironment* env) => AppSettings.Get(env, "SelectInsideOfWindow", 1);
        internal static void SysEnv_SetSelectInsideOfWindow(SystemEnvironment* env, int value) => AppSettings.Set(env, "SelectInsideOfWindow", value);
        internal static int SysEnv_GetSelectVisibleOnlyShape(SystemEnvironment* env) => AppSettings.Get(env, "SelectVisibleOnlyShape", 0);
        internal static void SysEnv_SetSelectVisibleOnlyShape(SystemEnvironment* env, int value) => AppSettings.Set(env, "SelectVisibleOnlyShape", value);
        internal static int SysEnv_GetEnableNudge(SystemEnvironment* env) => AppSettings.Get(env, "EnableNudge", 1);
        internal static void SysEnv_SetEnableNudge(SystemEnvironment* env, int value) => AppSettings.Set(env, "EnableNudge", value);
        internal static ObleTia.WelnoRex.NudgeMode SysEnv_GetNudgeMode(SystemEnvironment* env) => AppSettings.Get(env, "NudgeMode", default(ObleTia.WelnoRex.NudgeMode));
        internal static void SysEnv_SetNudgeMode(SystemEnvironment* env, ObleTia.WelnoRex.NudgeMode value) => AppSettings.Set(env, "NudgeMode", value);
        internal static double SysEnv_GetNudgeSteps(SystemEnvironment* env) => AppSettings.Get(env, "NudgeSteps", 1.0);
        internal static void SysEnv_SetNudgeSteps(SystemEnvironment* env, double value) => AppSettings.Set(env, "NudgeSteps", value);
        internal static ObleTia.WelnoRex.PointParameterCoordinates SysEnv_GetPointParameterCoordinates(SystemEnvironment* env) => AppSettings.Get(env, "PointParameterCoordinates", default(ObleTia.WelnoRex.PointParameterCoordinates));
        internal static void SysEnv_SetPointParameterCoordinates(SystemEnvironment* env, ObleTia.WelnoRex.PointParameterCoordinates value) => AppSettings.Set(env, "PointParameterCoordinates", value);
        internal static int SysEnv_GetSaveCommandParameter(SystemEnvironment* env) => AppSettings.Get(env, "SaveCommandParameter", 1);
        internal static void SysEnv_SetSaveCommandParameter(SystemEnvironment* env, int value) => AppSettings.Set(env, "SaveCommandParameter", value);
        internal static int SysEnv_GetSaveImeMode(SystemEnvironment* env) => AppSettings.Get(env, "SaveImeMode", 0);
        internal static void SysEnv_SetSaveImeMode(SystemEnvironment* env, int value) => AppSettings.Set(env, "SaveImeMode", value);
        internal static int SysEnv_GetSavePreview(SystemEnvironment* env) => AppSettings.Get(env, "SavePreview", 1);
        internal static void SysEnv_SetSavePreview(SystemEnvironment* env, int value) => AppSettings.Set(env, "SavePreview", value);
        internal static int SysEnv_GetCreateBackup(SystemEnvironment* env) => AppSettings.Get(env, "CreateBackup", 1);
        internal static void SysEnv_SetCreateBackup(SystemEnvironment* env, int value) => AppSettings.Set(env, "CreateBackup", value);
        internal static int SysEnv_GetAutoRecover(SystemEnvironment* env) => AppSettings.Get(env, "AutoRecover", 1);
        internal static void SysEnv_SetAutoRecover(SystemEnvironment* env, int value) => AppSettings.Set(env, "AutoRecover", value);
        internal static int SysEnv_GetAutoRecoverInterval(SystemEnvironment* env) => AppSettings.Get(env, "AutoRecoverInterval", 10);
        internal static void SysEnv_SetAutoRecoverInterval(SystemEnvironment* env, int value) => AppSettings.Set(env, "AutoRecoverInterval", value);
        internal static int SysEnv_GetAutoSaveTemplate(SystemEnvironment* env) => AppSettings.Get(env, "AutoSaveTemplate", 0);
        internal static void SysEnv_SetAutoSaveTemplate(SystemEnvironment* env, int value) => AppSettings.Set(env, "AutoSaveTemplate", value);
        internal static string SysEnv_GetTemplateLocation(SystemEnvironment* env) => AppSettings.Get(env, "TemplateLocation", "");
        internal static void SysEnv_SetTemplateLocation(SystemEnvironment* env, string value) => AppSettings.Set(env, "TemplateLocation", value);
        internal static int SysEnv_GetShowSnapLine(SystemEnvironment* env) => AppSettings.Get(env, "ShowSnapLine", 1);
        internal static void SysEnv_SetShowSnapLine(SystemEnvironment* env, int value) => AppSettings.Set(env, "ShowSnapLine", value);
        internal static int SysEnv_GetSnapLineColor(SystemEnvironment* env) => AppSettings.Get(env, "SnapLineColor", 0x808080);
        internal static void SysEnv_SetSnapLineColor(SystemEnvironment* env, int value) => AppSettings.Set(env, "SnapLineColor", value);
        internal static int SysEnv_GetDoNotSnapToDimensionProjectionLine(SystemEnvironment* env) => AppSettings.Get(env, "DoNotSnapToDimensionProjectionLine", 0);
        internal static void SysEnv_SetDoNotSnapToDimensionProjectionLine(SystemEnvironment* env, int value) => AppSettings.Set(env, "DoNotSnapToDimensionProjectionLine", value);
        internal static int SysEnv_GetEnableGroupSelection(SystemEnvironment* env) => AppSettings.Get(env, "EnableGroupSelection", 1);
        internal static void SysEnv_SetEnableGroupSelection(SystemEnvironment* env, int value) => AppSettings.Set(env, "EnableGroupSelection", value);
        internal static int SysEnv_GetEnableCyclingSelection(SystemEnvironment* env) => AppSettings.Get(env, "EnableCyclingSelection", 0);
        internal static void SysEnv_SetEnableCyclingSelection(SystemEnvironment* env, int value) => AppSettings.Set(env, "EnableCyclingSelection", value);
        internal static int SysEnv_GetTrackerHandleSize(SystemEnvironment* env) => AppSettings.Get(env, "TrackerHandleSize", 7);
        internal static void SysEnv_SetTrackerHandleSize(SystemEnvironment* env, int value) => AppSettings.Set(env, "TrackerHandleSize", value);
        internal static int SysEnv_GetVisibleOnlyShapeGrayMode(SystemEnvironment* env) => AppSettings.Get(env, "VisibleOnlyShapeGrayMode", 0);
        internal static void SysEnv_SetVisibleOnlyShapeGrayMode(SystemEnvironment* env, int value) => AppSettings.Set(env, "VisibleOnlyShapeGrayMode", value);
        internal static int SysEnv_GetVisibleOnlyShapeGrayValue(SystemEnvironment* env) => AppSettings.Get(env, "VisibleOnlyShapeGrayValue", 128);
        internal static void SysEnv_SetVisibleOnlyShapeGrayValue(SystemEnvironment* env, int value) => AppSettings.Set(env, "VisibleOnlyShapeGrayValue", value);

        // The constant values of numeric input (variables): a one-letter name and its value.

        internal static InputConstValue* GetConstValueArray() => Handles.Of<InputConstValue>(AppSettings.ConstValues);

        internal static int RcArrayCONSTVALUE_getSize(InputConstValue* values) => Handles.Get<List<KeyValuePair<char, double>>>(values).Count;

        internal static int RcArrayCONSTVALUE_exist(InputConstValue* values, char name) => Handles.Get<List<KeyValuePair<char, double>>>(values).FindIndex(v => v.Key == name);

        internal static double RcArrayCONSTVALUE_getValue(InputConstValue* values, int index) => Handles.Get<List<KeyValuePair<char, double>>>(values)[index].Value;

        /// <summary>Sets a variable (the program's constant value dialog): replaces the value of the name, or adds the name.</summary>
        internal static void RcArrayCONSTVALUE_setValue(InputConstValue* values, char name, double value)
        {
            var list = Handles.Get<List<KeyValuePair<char, double>>>(values);
            int index = list.FindIndex(v => v.Key == name);
            if (index >= 0)
                list[index] = new KeyValuePair<char, double>(name, value);
            else
                list.Add(new KeyValuePair<char, double>(name, value));
        }
    }
}

namespace VallaTra
{
    /// <summary>The DXF (ACadConvSetting: load and save) and SXF converter settings.</summary>
    internal static unsafe partial class NativeMethods
    {
        internal static ACadConvSetting* GetNativeACadConvSetting() => Handles.Of<ACadConvSetting>(AppSettings.ACadConv);

        internal static SXFSetting* GetNativeSXFSetting() => Handles.Of<SXFSetting>(AppSettings.Sxf);

        /// <summary>Linewidth number 1..9 of a DXF linewidth mode and back.</summary>
        internal static int IntFromLineWidthMode2(LineWidthMode2 mode) => (int)mode + 1;
        internal static LineWidthMode2 LineWidthMode2FromInt(short number) => (LineWidthMode2)(number - 1);

        // DXF load
        internal static LineWidthMode2 rcf_aptDxfSetting_defaultLinewidthNumb_get(ACadConvSetting* s) => AppSettings.Get(s, "DefaultLinewidth", (LineWidthMode2)0);
        internal static void rcf_aptDxfSetting_defaultLinewidthNumb_set(ACadConvSetting* s, LineWidthMode2 mode) => AppSettings.Set(s, "DefaultLinewidth", mode);
        internal static int rcf_aptDxfSetting_whiteToBlk_get(ACadConvSetting* s) => AppSettings.Get(s, "ConvertWhiteToBlack", 1);
        internal static void rcf_aptDxfSetting_whiteToBlk_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ConvertWhiteToBlack", value);
        internal static int rcf_aptDxfSetting_mtextExplode_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeMultiText", 0);
        internal static void rcf_aptDxfSetting_mtextExplode_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeMultiText", value);
        internal static int rcf_aptDxfSetting_leaderExplode_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeLead", 0);
        internal static void rcf_aptDxfSetting_leaderExplode_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeLead", value);
        internal static int rcf_aptDxfSetting_polyWidthToHatch_get(ACadConvSetting* s) => AppSettings.Get(s, "ConvertPolylineWidthToHatch", 0);
        internal static void rcf_aptDxfSetting_polyWidthToHatch_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ConvertPolylineWidthToHatch", value);
        internal static int rcf_aptDxfSetting_dimensionExplode_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeDimension", 0);
        internal static void rcf_aptDxfSetting_dimensionExplode_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeDimension", value);
        internal static int rcf_aptDxfSetting_hatchPaintMode_get(ACadConvSetting* s) => AppSettings.Get(s, "SolidHatchTransparencyMode", 0);
        internal static void rcf_aptDxfSetting_hatchPaintMode_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "SolidHatchTransparencyMode", value);
        internal static int rcf_aptDxfSetting_hatchPaintRgb_get(ACadConvSetting* s) => AppSettings.Get(s, "SolidHatchTransparency", 50);
        internal static void rcf_aptDxfSetting_hatchPaintRgb_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "SolidHatchTransparency", value);
        internal static int rcf_aptSetting_copyTemplate_get(ACadConvSetting* s) => AppSettings.Get(s, "CopyTemplateSettingsMode", 0);
        internal static void rcf_aptDxfSetting_copyTemplate_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "CopyTemplateSettingsMode", value);
        internal static string rcf_aptDxfSetting_templatePath_get(ACadConvSetting* s) => AppSettings.Get(s, "TemplateFilePath", "");
        internal static void rcf_aptDxfSetting_templatePath_set(ACadConvSetting* s, string path) => AppSettings.Set(s, "TemplateFilePath", path);
        internal static int rcf_aptDxfSetting_blockExp_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeBlockAlways", 0);
        internal static void rcf_aptDxfSetting_blockExp_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeBlockAlways", value);
        internal static int rcf_aptDxfSetting_insertBlkNestLay2AndEnt_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeZeroAndOtherLayerEntitiesBlock", 0);
        internal static void rcf_aptDxfSetting_insertBlkNestLay2AndEnt_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeZeroAndOtherLayerEntitiesBlock", value);
        internal static int rcf_aptDxfSetting_insertBlkByBlock_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeByBlockEntitiesBlock", 0);
        internal static void rcf_aptDxfSetting_insertBlkByBlock_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeByBlockEntitiesBlock", value);
        internal static int rcf_apt_insertNoLay2Ent_get(ACadConvSetting* s) => AppSettings.Get(s, "PlaceEmptyLayerAllZeroLayerEntitiesBlock", 0);
        internal static void rcf_apt_insertNoLay2Ent_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "PlaceEmptyLayerAllZeroLayerEntitiesBlock", value);
        internal static int rcf_aptDxfSetting_argErrExp_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeErrorSolidHatch", 0);
        internal static void rcf_aptDxfSetting_argErrExp_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeErrorSolidHatch", value);
        internal static int rcf_aptDxfSetting_textZumErr_get(ACadConvSetting* s) => AppSettings.Get(s, "TextHeightAdjust", 0);
        internal static void rcf_aptDxfSetting_textZumErr_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "TextHeightAdjust", value);
        internal static int rcf_aptDxfSetting_textZumErrMode_get(ACadConvSetting* s) => AppSettings.Get(s, "TextHeightAdjustMode", 0);
        internal static void rcf_aptDxfSetting_textZumErrMode_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "TextHeightAdjustMode", value);
        internal static double rcf_aptDxfSetting_textZumErrScale_get(ACadConvSetting* s) => AppSettings.Get(s, "TextHeightScale", 1.0);
        internal static void rcf_aptDxfSetting_textZumErrScale_set(ACadConvSetting* s, double value) => AppSettings.Set(s, "TextHeightScale", value);
        internal static int rcf_aptSetting_moOnly_get(ACadConvSetting* s) => AppSettings.Get(s, "ModelSpaceOnly", 0);
        internal static void rcf_aptDxfSetting_moOnly_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ModelSpaceOnly", value);
        internal static ObleTia.WelnoRex.LayoutOriginMode rcf_aptSetting_origin_get(ACadConvSetting* s) => AppSettings.Get(s, "LayoutOriginMode", default(ObleTia.WelnoRex.LayoutOriginMode));
        internal static void rcf_aptDxfSetting_origin_set(ACadConvSetting* s, ObleTia.WelnoRex.LayoutOriginMode mode) => AppSettings.Set(s, "LayoutOriginMode", mode);
        internal static ObleTia.WelnoRex.PaperType rcf_aptDxfSetting_paperType_get(ACadConvSetting* s) => AppSettings.Get(s, "PaperType", ObleTia.WelnoRex.PaperType.A3);
        internal static void rcf_aptDxfSetting_paperType_set(ACadConvSetting* s, ObleTia.WelnoRex.PaperType type) => AppSettings.Set(s, "PaperType", type);
        internal static int rcf_aptDxfSetting_landscape_get(ACadConvSetting* s) => AppSettings.Get(s, "Landscape", 1);
        internal static void rcf_aptDxfSetting_landscape_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "Landscape", value);
        internal static double rcf_aptDxfSetting_paperWidth_get(ACadConvSetting* s) => AppSettings.PaperSize(s, 0);
        internal static void rcf_aptDxfSetting_paperWidth_set(ACadConvSetting* s, double width) => AppSettings.SetPaperSize(s, 0, width);
        internal static double rcf_aptDxfSetting_paperHeight_get(ACadConvSetting* s) => AppSettings.PaperSize(s, 1);
        internal static void rcf_aptDxfSetting_paperHeight_set(ACadConvSetting* s, double height) => AppSettings.SetPaperSize(s, 1, height);
        internal static int rcf_aptDxfSetting_autoLayoutScale_get(ACadConvSetting* s) => AppSettings.Get(s, "AutoLayoutScale", 1);
        internal static void rcf_aptDxfSetting_autoLayoutScale_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "AutoLayoutScale", value);
        internal static double rcf_aptDxfSetting_layoutScaleNumer_get(ACadConvSetting* s) => AppSettings.Get(s, "LayoutScaleNumerator", 1.0);
        internal static void rcf_aptDxfSetting_layoutScaleNumer_set(ACadConvSetting* s, double value) => AppSettings.Set(s, "LayoutScaleNumerator", value);
        internal static double rcf_aptDxfSetting_layoutScaleDenom_get(ACadConvSetting* s) => AppSettings.Get(s, "LayoutScaleDenominator", 1.0);
        internal static void rcf_aptDxfSetting_layoutScaleDenom_set(ACadConvSetting* s, double value) => AppSettings.Set(s, "LayoutScaleDenominator", value);
        internal static double rcf_aptDxfSetting_layoutMarginX_get(ACadConvSetting* s) => AppSettings.Get(s, "LayoutMarginX", 0.0);
        internal static void rcf_aptDxfSetting_layoutMarginX_set(ACadConvSetting* s, double value) => AppSettings.Set(s, "LayoutMarginX", value);
        internal static double rcf_aptDxfSetting_layoutMarginY_get(ACadConvSetting* s) => AppSettings.Get(s, "LayoutMarginY", 0.0);
        internal static void rcf_aptDxfSetting_layoutMarginY_set(ACadConvSetting* s, double value) => AppSettings.Set(s, "LayoutMarginY", value);

        // DXF save
        internal static ObleTia.WelnoRex.DrawingConvertMode rcf_aptSetting_drawingConvertMode_get(ACadConvSetting* s) => AppSettings.Get(s, "DrawingConvertMode", default(ObleTia.WelnoRex.DrawingConvertMode));
        internal static void rcf_aptDxfSaveSetting_drawingConvertMode_set(ACadConvSetting* s, ObleTia.WelnoRex.DrawingConvertMode mode) => AppSettings.Set(s, "DrawingConvertMode", mode);
        internal static ObleTia.WelnoRex.DxfFileVersion rcf_aptDxfSaveSetting_ver_get(ACadConvSetting* s) => AppSettings.Get(s, "DxfFileVersion", default(ObleTia.WelnoRex.DxfFileVersion));
        internal static void rcf_aptDxfSaveSetting_ver_set(ACadConvSetting* s, ObleTia.WelnoRex.DxfFileVersion version) => AppSettings.Set(s, "DxfFileVersion", version);
        internal static int rcf_aptDxfSaveSetting_blkToWhite_get(ACadConvSetting* s) => AppSettings.Get(s, "ConvertBlackToWhite", 1);
        internal static void rcf_aptDxfSaveSetting_blkToWhite_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ConvertBlackToWhite", value);
        internal static int rcf_aptDxfSaveSetting_dimensionExped_get(ACadConvSetting* s) => AppSettings.Get(s, "Save.ExplodeDimension", 0);
        internal static void rcf_aptDxfSaveSetting_dimensionExped_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "Save.ExplodeDimension", value);
        internal static int rcf_aptDxfSaveSetting_frcHTextToTt_get(ACadConvSetting* s) => AppSettings.Get(s, "HorizontalTextToTrueTypeFont", 0);
        internal static void rcf_aptDxfSaveSetting_frcHTextToTt_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "HorizontalTextToTrueTypeFont", value);
        internal static int rcf_aptDxfSaveSetting_textZumErr_get(ACadConvSetting* s) => AppSettings.Get(s, "Save.TextHeightAdjust", 0);
        internal static void rcf_aptDxfSaveSetting_textZumErr_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "Save.TextHeightAdjust", value);
        internal static int rcf_aptDxfSaveSetting_textZumErrMode_get(ACadConvSetting* s) => AppSettings.Get(s, "Save.TextHeightAdjustMode", 0);
        internal static void rcf_aptDxfSaveSetting_textZumErrMode_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "Save.TextHeightAdjustMode", value);
        internal static double rcf_aptDxfSaveSetting_textZumErrScale_get(ACadConvSetting* s) => AppSettings.Get(s, "Save.TextHeightScale", 1.0);
        internal static void rcf_aptDxfSaveSetting_textZumErrScale_set(ACadConvSetting* s, double value) => AppSettings.Set(s, "Save.TextHeightScale", value);
        internal static FileType rcf_aptSetting_imageFileType_get(ACadConvSetting* s) => AppSettings.Get(s, "ImageFileType", FileType.Bmp);
        internal static void rcf_aptDxfSaveSetting_imageFileType_set(ACadConvSetting* s, FileType type) => AppSettings.Set(s, "ImageFileType", type);
        internal static int rcf_aptDxfSaveSetting_fitBase_get(ACadConvSetting* s) => AppSettings.Get(s, "TextLocateAlignmentBaseline", 0);
        internal static void rcf_aptDxfSaveSetting_fitBase_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "TextLocateAlignmentBaseline", value);
        internal static int rcf_aptDxfSaveSetting_explodeDrawingFrame_get(ACadConvSetting* s) => AppSettings.Get(s, "ExplodeDrawComponentFeature", 0);
        internal static void rcf_aptDxfSaveSetting_explodeDrawingFrame_set(ACadConvSetting* s, int value) => AppSettings.Set(s, "ExplodeDrawComponentFeature", value);

        // SXF load and save
        internal static int rcf_aptSxfSetting_copyTemplate_get(SXFSetting* s) => AppSettings.Get(s, "CopyTemplateSettingsMode", 0);
        internal static void rcf_aptSxfSetting_copyTemplate_set(SXFSetting* s, int value) => AppSettings.Set(s, "CopyTemplateSettingsMode", value);
        internal static string rcf_aptSxfSetting_templatePath_get(SXFSetting* s) => AppSettings.Get(s, "TemplateFilePath", "");
        internal static void rcf_aptSxfSetting_templatePath_set(SXFSetting* s, string path) => AppSettings.Set(s, "TemplateFilePath", path);
        internal static ObleTia.WelnoRex.SxfFileVersion rcf_aptSxfSaveSetting_ver_get(SXFSetting* s) => AppSettings.Get(s, "SxfFileVersion", default(ObleTia.WelnoRex.SxfFileVersion));
        internal static void rcf_aptSxfSaveSetting_ver_set(SXFSetting* s, ObleTia.WelnoRex.SxfFileVersion version) => AppSettings.Set(s, "SxfFileVersion", version);
        internal static int rcf_aptSxfSaveSetting_expLeader_get(SXFSetting* s) => AppSettings.Get(s, "ExplodeLead", 0);
        internal static void rcf_aptSxfSaveSetting_expLeader_set(SXFSetting* s, int value) => AppSettings.Set(s, "ExplodeLead", value);
        internal static int rcf_aptSxfSaveSetting_expBalloon_get(SXFSetting* s) => AppSettings.Get(s, "ExplodeBalloon", 0);
        internal static void rcf_aptSxfSaveSetting_expBalloon_set(SXFSetting* s, int value) => AppSettings.Set(s, "ExplodeBalloon", value);
        internal static int rcf_aptSxfSaveSetting_expDimension_get(SXFSetting* s) => AppSettings.Get(s, "ExplodeDimension", 0);
        internal static void rcf_aptSxfSaveSetting_expDimension_set(SXFSetting* s, int value) => AppSettings.Set(s, "ExplodeDimension", value);
        internal static int rcf_aptSxfSaveSetting_hklhAplLsp_get(SXFSetting* s) => AppSettings.Get(s, "ConvertClothoid", 0);
        internal static void rcf_aptSxfSaveSetting_hklhAplLsp_set(SXFSetting* s, int value) => AppSettings.Set(s, "ConvertClothoid", value);
        internal static int rcf_aptSxfSaveSetting_chkPosi_get(SXFSetting* s) => AppSettings.Get(s, "CheckDrawingAttribute", 1);
        internal static void rcf_aptSxfSaveSetting_chkPosi_set(SXFSetting* s, int value) => AppSettings.Set(s, "CheckDrawingAttribute", value);
    }

    /// <summary>The JW converter settings (load and save).</summary>
    internal static unsafe partial class Api
    {
        internal static JWSetting* GetJwSetting() => Handles.Of<JWSetting>(AppSettings.Jw);

        internal static int amzw(JWSetting* s) => AppSettings.Get(s, "ZeroLayerGroupOfScale1ToPaper", 0);
        internal static void amzv(JWSetting* s, int value) => AppSettings.Set(s, "ZeroLayerGroupOfScale1ToPaper", value);
        internal static int amzy(JWSetting* s) => AppSettings.Get(s, "CopyTemplateSettingsMode", 0);
        internal static void amzx(JWSetting* s, int value) => AppSettings.Set(s, "CopyTemplateSettingsMode", value);
        internal static string GetJwTemplateFilePath(JWSetting* s) => AppSettings.Get(s, "TemplateFilePath", "");
        internal static void SetJwTemplateFilePath(JWSetting* s, string path) => AppSettings.Set(s, "TemplateFilePath", path);
        internal static int anac(JWSetting* s) => AppSettings.Get(s, "PriorityNotConvertPartdrawinglayoutToBlock", 0);
        internal static void anab(JWSetting* s, int value) => AppSettings.Set(s, "PriorityNotConvertPartdrawinglayoutToBlock", value);
    }
}

/// <summary>The PDF converter settings.</summary>
internal static unsafe partial class Module1
{
    internal static PdfSetting* GetPdfSetting() => Handles.Of<PdfSetting>(AppSettings.Pdf);

    internal static int anai(PdfSetting* s) => AppSettings.Get(s, "BitmapPrint", 1);
    internal static void anaj(PdfSetting* s, int value) => AppSettings.Set(s, "BitmapPrint", value);
    internal static int anad(PdfSetting* s) => AppSettings.Get(s, "PrintBlackAndWhite", 0);
    internal static void anae(PdfSetting* s, int value) => AppSettings.Set(s, "PrintBlackAndWhite", value);
    internal static int anaf(PdfSetting* s) => AppSettings.Get(s, "PrintLinewidth", 1);
    internal static void ancv(PdfSetting* s, int value) => AppSettings.Set(s, "PrintLinewidth", value);
    internal static int anag(PdfSetting* s) => AppSettings.Get(s, "PrintPointMarker", 0);
    internal static void ancu(PdfSetting* s, int value) => AppSettings.Set(s, "PrintPointMarker", value);
    internal static float anah(PdfSetting* s) => AppSettings.Get(s, "DotSize", 0.5f);
    internal static void SetPdfDotSize(PdfSetting* s, float size) => AppSettings.Set(s, "DotSize", size);
    internal static ObleTia.WelnoRex.PdfDrawingConvertMode anao(PdfSetting* s) => AppSettings.Get(s, "DrawingConvertMode", default(ObleTia.WelnoRex.PdfDrawingConvertMode));
    internal static void anap(PdfSetting* s, ObleTia.WelnoRex.PdfDrawingConvertMode mode) => AppSettings.Set(s, "DrawingConvertMode", mode);
    internal static int anak(PdfSetting* s) => AppSettings.Get(s, "ConvertLayer", 1);
    internal static void anal(PdfSetting* s, int value) => AppSettings.Set(s, "ConvertLayer", value);
    internal static int anar(PdfSetting* s) => AppSettings.Get(s, "EmbeddedAllTrueTypeFont", 0);
    internal static void anaq(PdfSetting* s, int value) => AppSettings.Set(s, "EmbeddedAllTrueTypeFont", value);
    internal static string[] GetPdfAlwaysEmbeddedFonts(PdfSetting* s) => (string[])AppSettings.Get(s, "AlwaysEmbeddedFonts", new string[0]).Clone();
    internal static void SetPdfAlwaysEmbeddedFonts(PdfSetting* s, string[] fonts) => AppSettings.Set(s, "AlwaysEmbeddedFonts", fonts);
    internal static string[] GetPdfExclusionEmbeddedFonts(PdfSetting* s) => (string[])AppSettings.Get(s, "ExclusionEmbeddedFonts", new string[0]).Clone();
    internal static void SetPdfExclusionEmbeddedFonts(PdfSetting* s, string[] fonts) => AppSettings.Set(s, "ExclusionEmbeddedFonts", fonts);
    internal static int anas(PdfSetting* s) => AppSettings.Get(s, "EmbeddedWelnoRexDrawingFile", 0);
    internal static void anat(PdfSetting* s, int value) => AppSettings.Set(s, "EmbeddedWelnoRexDrawingFile", value);
    internal static int anam(PdfSetting* s) => AppSettings.Get(s, "ConvertPrintRange", 0);
    internal static void anan(PdfSetting* s, int value) => AppSettings.Set(s, "ConvertPrintRange", value);
    internal static float GetPdfPartDrawingPaperHeight(PdfSetting* s) => AppSettings.Get(s, "PartDrawingPaperHeight", 210.0f);
    internal static void SetPdfPartDrawingPaperHeight(PdfSetting* s, float value) => AppSettings.Set(s, "PartDrawingPaperHeight", value);
    internal static float GetPdfPartDrawingPaperWidth(PdfSetting* s) => AppSettings.Get(s, "PartDrawingPaperWidth", 297.0f);
    internal static void SetPdfPartDrawingPaperWidth(PdfSetting* s, float value) => AppSettings.Set(s, "PartDrawingPaperWidth", value);
    internal static float GetPdfPartDrawingPaperScale(PdfSetting* s) => AppSettings.Get(s, "PartDrawingPaperScale", 1.0f);
    internal static void SetPdfPartDrawingPaperScale(PdfSetting* s, float value) => AppSettings.Set(s, "PartDrawingPaperScale", value);
    internal static int anbg(PdfSetting* s) => AppSettings.Get(s, "BasePointCenter", 0);
    internal static void anbf(PdfSetting* s, int value) => AppSettings.Set(s, "BasePointCenter", value);
    internal static float GetPdfPartDrawingPaperMarginX(PdfSetting* s) => AppSettings.Get(s, "PartDrawingPaperMarginX", 10.0f);
    internal static void SetPdfPartDrawingPaperMarginX(PdfSetting* s, float value) => AppSettings.Set(s, "PartDrawingPaperMarginX", value);
    internal static float GetPdfPartDrawingPaperMarginY(PdfSetting* s) => AppSettings.Get(s, "PartDrawingPaperMarginY", 10.0f);
    internal static void SetPdfPartDrawingPaperMarginY(PdfSetting* s, float value) => AppSettings.Set(s, "PartDrawingPaperMarginY", value);
    internal static int anav(PdfSetting* s) => AppSettings.Get(s, "ShowSecuritySettingDialogBox", 0);
    internal static void anau(PdfSetting* s, int value) => AppSettings.Set(s, "ShowSecuritySettingDialogBox", value);
}

internal static unsafe partial class Native
{
    // Whether saving to DXF, SXF, PDF or JW shows the converter's settings dialog first (the stand-in has no dialog).
    internal static int GetShowDxfSettingsDialog() => AppSettings.ACadConv.Get("ShowSettingsDialog", 1);
    internal static void SetShowDxfSettingsDialog(int show) => AppSettings.ACadConv.Set("ShowSettingsDialog", show);
    internal static int GetShowSxfSettingsDialog() => AppSettings.Sxf.Get("ShowSettingsDialog", 1);
    internal static void SetShowSxfSettingsDialog(int show) => AppSettings.Sxf.Set("ShowSettingsDialog", show);
    internal static int GetShowPdfSettingsDialog() => AppSettings.Pdf.Get("ShowSettingsDialog", 1);
    internal static void SetShowPdfSettingsDialog(int show) => AppSettings.Pdf.Set("ShowSettingsDialog", show);
    internal static int GetShowJwSettingsDialog() => AppSettings.Jw.Get("ShowSettingsDialog", 1);
    internal static void SetShowJwSettingsDialog(int show) => AppSettings.Jw.Set("ShowSettingsDialog", show);
}
