// Stand-in for the native CAD engine: the shape settings of each kind and their named styles. A FeatureSettingBase*
// (and the kinds' BalloonSetting*, DimensionSetting*, ...) points at a SettingModel of DocState.Settings or
// DocState.Styles, a FeatureSettingStylesBase* at the styles of one kind of a document.
using System.Collections.Generic;
using System.Linq;
using NativeCad;

internal static unsafe partial class Module1
{
    /// <summary>The document's settings of a kind.</summary>
    internal static FeatureSettingBase* aogq(Draw2dDocument* doc, FeatureSettingType type)
    {
        return Handles.Of<FeatureSettingBase>(Handles.Get<DocModel>(doc).State.Settings.TryGetValue(type, out var setting) ? setting : null);
    }

    /// <summary>The named styles of a kind.</summary>
    internal static FeatureSettingStylesBase* amml(Draw2dDocument* doc, FeatureSettingType type)
    {
        return Handles.Of<FeatureSettingStylesBase>(SettingStylesModel.Of(Handles.Get<DocModel>(doc), type));
    }

    /// <summary>The number of styles.</summary>
    internal static int anin(FeatureSettingStylesBase* styles) => SettingStylesModel.Of(styles).Styles.Count;

    /// <summary>The kind of the styles.</summary>
    internal static FeatureSettingType aogm(FeatureSettingStylesBase* styles) => SettingStylesModel.Of(styles).Type;

    // Balloon settings: the values by property name.
    internal static ObleTia.WelnoRex.BalloonType alss(BalloonSetting* setting) => SettingValues.Get(setting, "BalloonType", default(ObleTia.WelnoRex.BalloonType));
    internal static double alsr(BalloonSetting* setting) => SettingValues.Get(setting, "Size", 5.0);
    internal static int alsq(BalloonSetting* setting) => SettingValues.Get(setting, "ColorNumber", 1);
    internal static int alsp(BalloonSetting* setting) => SettingValues.Get(setting, "LinetypeNumber", 1);
    internal static int also(BalloonSetting* setting) => SettingValues.Get(setting, "LinewidthNumber", 1);
    internal static int alsk(BalloonSetting* setting) => SettingValues.Get(setting, "UseTextColor", 0);
    internal static ObleTia.WelnoRex.ArrowType alsj(BalloonSetting* setting) => SettingValues.Get(setting, "ArrowType", default(ObleTia.WelnoRex.ArrowType));
    internal static double alsi(BalloonSetting* setting) => SettingValues.Get(setting, "ArrowSize", 3.0);
    internal static int alsh(BalloonSetting* setting) => SettingValues.Get(setting, "UseLeadColor", 0);
    internal static int alsg(BalloonSetting* setting) => SettingValues.Get(setting, "LeadColorNumber", 1);
    internal static int alsf(BalloonSetting* setting) => SettingValues.Get(setting, "UseLeadLinetype", 0);
    internal static int alse(BalloonSetting* setting) => SettingValues.Get(setting, "LeadLinetypeNumber", 1);
    internal static int alsd(BalloonSetting* setting) => SettingValues.Get(setting, "UseLeadLinewidth", 0);
    internal static int alsc(BalloonSetting* setting) => SettingValues.Get(setting, "LeadLinewidthNumber", 1);

    // PointMarker settings: the values by property name.
    internal static int apdt(PointMarkerSetting* setting) => SettingValues.Get(setting, "ColorNumber", 1);
    internal static ObleTia.WelnoRex.PointMarkerType apdu(PointMarkerSetting* setting) => SettingValues.Get(setting, "MarkerType", default(ObleTia.WelnoRex.PointMarkerType));
    internal static double apdr(PointMarkerSetting* setting) => SettingValues.Get(setting, "Angle", 0.0);
    internal static double apds(PointMarkerSetting* setting) => SettingValues.Get(setting, "Size", 1.0);

    // Text settings: the values by property name.
    internal static int alrc(TextSetting* setting) => SettingValues.Get(setting, "ColorNumber", 1);
    internal static int alra(TextSetting* setting) => SettingValues.Get(setting, "Bold", 0);
    internal static double alrb(TextSetting* setting) => SettingValues.Get(setting, "Slant", 0.0);
    internal static TextOrientType aofz(TextSetting* setting) => SettingValues.Get(setting, "TextOrient", (TextOrientType)0);
    internal static double amtq(TextSetting* setting) => SettingValues.Get(setting, "FontHeight", 3.5);
    internal static ObleTia.WelnoRex.Alignment apnt(TextSetting* setting) => SettingValues.Get(setting, "Alignment", default(ObleTia.WelnoRex.Alignment));
    internal static double amvi(TextSetting* setting) => SettingValues.Get(setting, "WidthScale", 1.0);
    internal static double amvj(TextSetting* setting) => SettingValues.Get(setting, "Spacing", 0.0);
    internal static double aofy(TextSetting* setting) => SettingValues.Get(setting, "LineSpacing", 0.0);
    internal static int apoa(TextSetting* setting) => SettingValues.Get(setting, "Outline", 0);
    internal static int apob(TextSetting* setting) => SettingValues.Get(setting, "VerticalReverse", 0);
    internal static int apoc(TextSetting* setting) => SettingValues.Get(setting, "HorizontalReverse", 0);
    internal static int apoe(TextSetting* setting) => SettingValues.Get(setting, "Underline", 0);
    internal static int apog(TextSetting* setting) => SettingValues.Get(setting, "Overline", 0);
    internal static int apoi(TextSetting* setting) => SettingValues.Get(setting, "Strikeout", 0);

    // Lead settings: the values by property name.
    internal static int aosp(LeadSetting* setting) => SettingValues.Get(setting, "ColorNumber", 1);
    internal static int aoso(LeadSetting* setting) => SettingValues.Get(setting, "LinetypeNumber", 1);
    internal static int aosn(LeadSetting* setting) => SettingValues.Get(setting, "LinewidthNumber", 1);
    internal static ObleTia.WelnoRex.ArrowType aosr(LeadSetting* setting) => SettingValues.Get(setting, "ArrowType", default(ObleTia.WelnoRex.ArrowType));
    internal static double aosq(LeadSetting* setting) => SettingValues.Get(setting, "ArrowSize", 3.0);
    internal static int aose(LeadSetting* setting) => SettingValues.Get(setting, "UseTextColor", 0);
    internal static ObleTia.WelnoRex.LeadTextVerticalPosition aosl(LeadSetting* setting) => SettingValues.Get(setting, "TextVerticalPosition", default(ObleTia.WelnoRex.LeadTextVerticalPosition));
    internal static double aosk(LeadSetting* setting) => SettingValues.Get(setting, "TextVerticalDistance", 1.0);
    internal static double aosj(LeadSetting* setting) => SettingValues.Get(setting, "TextLastpointDistance", 1.0);
    internal static ObleTia.WelnoRex.LeadTextAngleType aosi(LeadSetting* setting) => SettingValues.Get(setting, "TextAngleType", default(ObleTia.WelnoRex.LeadTextAngleType));
    internal static double aosh(LeadSetting* setting) => SettingValues.Get(setting, "TextAngle", 0.0);
    internal static int aosg(LeadSetting* setting) => SettingValues.Get(setting, "TextUnderline", 0);
    internal static double aosf(LeadSetting* setting) => SettingValues.Get(setting, "TextUnderlineExtension", 0.0);

    // Hatch settings: the values by property name.
    internal static ObleTia.WelnoRex.HatchType aoiz(HatchSetting* setting) => SettingValues.Get(setting, "HatchType", default(ObleTia.WelnoRex.HatchType));
    internal static int aolc(HatchSetting* setting) => SettingValues.Get(setting, "ShowRegion", 1);
    internal static int aold(HatchSetting* setting) => SettingValues.Get(setting, "RegionColorNumber", 1);
    internal static int aole(HatchSetting* setting) => SettingValues.Get(setting, "RegionLinetypeNumber", 1);
    internal static int aolf(HatchSetting* setting) => SettingValues.Get(setting, "RegionLinewidthNumber", 1);
    internal static ObleTia.WelnoRex.HatchPatternType aoky(HatchSetting* setting) => SettingValues.Get(setting, "PatternType", default(ObleTia.WelnoRex.HatchPatternType));
    internal static int aokz(HatchSetting* setting) => SettingValues.Get(setting, "ForegroundColorNumber", 1);
    internal static int aokw(HatchSetting* setting) => SettingValues.Get(setting, "BackgroundColorNumber", 16);
    internal static float aola(HatchSetting* setting) => SettingValues.Get(setting, "Transparency", 0f);
    internal static int aokx(HatchSetting* setting) => SettingValues.Get(setting, "ReverseColor", 0);

    // Dimension settings: the values by property name.
    internal static int amtu(DimensionSetting* setting) => SettingValues.Get(setting, "ShowStartDimensionLine", 1);
    internal static int amtw(DimensionSetting* setting) => SettingValues.Get(setting, "ShowEndDimensionLine", 1);
    internal static ObleTia.WelnoRex.ArrowType amvh(DimensionSetting* setting) => SettingValues.Get(setting, "StartArrowType", default(ObleTia.WelnoRex.ArrowType));
    internal static ObleTia.WelnoRex.ArrowType amvf(DimensionSetting* setting) => SettingValues.Get(setting, "EndArrowType", default(ObleTia.WelnoRex.ArrowType));
    internal static double amvg(DimensionSetting* setting) => SettingValues.Get(setting, "StartArrowSize", 3.0);
    internal static double amve(DimensionSetting* setting) => SettingValues.Get(setting, "EndArrowSize", 3.0);
    internal static ObleTia.WelnoRex.DimensionArrowPosition amvd(DimensionSetting* setting) => SettingValues.Get(setting, "ArrowPosition", default(ObleTia.WelnoRex.DimensionArrowPosition));
    internal static double amvc(DimensionSetting* setting) => SettingValues.Get(setting, "StartOutsideLength", 5.0);
    internal static double amvb(DimensionSetting* setting) => SettingValues.Get(setting, "EndOutsideLength", 5.0);
    internal static int amty(DimensionSetting* setting) => SettingValues.Get(setting, "ExtendDimensionLine", 0);
    internal static int ampw(DimensionSetting* setting) => SettingValues.Get(setting, "AlwaysDimensionLineInside", 0);
    internal static ObleTia.WelnoRex.ProjectionLineMode amuw(DimensionSetting* setting) => SettingValues.Get(setting, "ProjectionLineMode", default(ObleTia.WelnoRex.ProjectionLineMode));
    internal static double amuv(DimensionSetting* setting) => SettingValues.Get(setting, "StartProjectionLineLength", 0.0);
    internal static double amuu(DimensionSetting* setting) => SettingValues.Get(setting, "EndProjectionLineLength", 0.0);
    internal static double amuy(DimensionSetting* setting) => SettingValues.Get(setting, "StartProjectionLineExtension", 1.0);
    internal static double amux(DimensionSetting* setting) => SettingValues.Get(setting, "EndProjectionLineExtension", 1.0);
    internal static int amva(DimensionSetting* setting) => SettingValues.Get(setting, "ShowStartProjectionLine", 1);
    internal static int amuz(DimensionSetting* setting) => SettingValues.Get(setting, "ShowEndProjectionLine", 1);
    internal static ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode alnq(DimensionSetting* setting) => SettingValues.Get(setting, "ArcDimensionProjectionLineRadialMode", default(ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode));
    internal static int amtg(DimensionSetting* setting) => SettingValues.Get(setting, "UseTextColor", 0);
    internal static ObleTia.WelnoRex.LengthUnitFormatType amvm(DimensionSetting* setting) => SettingValues.Get(setting, "LengthUnitFormatType", default(ObleTia.WelnoRex.LengthUnitFormatType));
    internal static double amwl(DimensionSetting* setting) => SettingValues.Get(setting, "LengthScale", 1.0);
    internal static int amwk(DimensionSetting* setting) => SettingValues.Get(setting, "LengthPrecision", 2);
    internal static double amwj(DimensionSetting* setting) => SettingValues.Get(setting, "LengthRound", 0.0);
    internal static ObleTia.WelnoRex.AngleUnitFormatType amur(DimensionSetting* setting) => SettingValues.Get(setting, "AngleUnitFormatType", default(ObleTia.WelnoRex.AngleUnitFormatType));
    internal static int amup(DimensionSetting* setting) => SettingValues.Get(setting, "AnglePrecision", 2);
    internal static int amwi(DimensionSetting* setting) => SettingValues.Get(setting, "ShowZero", 0);
    internal static int amvo(DimensionSetting* setting) => SettingValues.Get(setting, "ShowAboveZero", 0);
    internal static int amvq(DimensionSetting* setting) => SettingValues.Get(setting, "ShowFeetZero", 0);
    internal static int amvs(DimensionSetting* setting) => SettingValues.Get(setting, "ShowInchZero", 0);
    internal static int amvu(DimensionSetting* setting) => SettingValues.Get(setting, "ShowDegreeMinuteZero", 0);
    internal static int amvw(DimensionSetting* setting) => SettingValues.Get(setting, "ShowMinuteSecondZero", 0);
    internal static ObleTia.WelnoRex.DimensionSeparateTextType amwh(DimensionSetting* setting) => SettingValues.Get(setting, "SeparateText", default(ObleTia.WelnoRex.DimensionSeparateTextType));
    internal static int amwg(DimensionSetting* setting) => SettingValues.Get(setting, "AddRPhi", 1);
    internal static ObleTia.WelnoRex.DimensionTextVerticalPosition amwf(DimensionSetting* setting) => SettingValues.Get(setting, "DimensionTextVerticalPosition", default(ObleTia.WelnoRex.DimensionTextVerticalPosition));
    internal static ObleTia.WelnoRex.DimensionTextHorizontalPosition amwe(DimensionSetting* setting) => SettingValues.Get(setting, "DimensionTextHorizontalPosition", default(ObleTia.WelnoRex.DimensionTextHorizontalPosition));
    internal static double ampg(DimensionSetting* setting) => SettingValues.Get(setting, "DimensionTextDistance", 1.0);
    internal static ObleTia.WelnoRex.DimensionTextPositionAngleType alkh(DimensionSetting* setting) => SettingValues.Get(setting, "DimensionTextAngleType", default(ObleTia.WelnoRex.DimensionTextPositionAngleType));
    internal static double amwd(DimensionSetting* setting) => SettingValues.Get(setting, "DimensionTextAngle", 0.0);
    internal static int amwc(DimensionSetting* setting) => SettingValues.Get(setting, "DimensionTextFullWidth", 0);
    internal static ObleTia.WelnoRex.ArcSymbolPositionType amub(DimensionSetting* setting) => SettingValues.Get(setting, "ArcSymbolPositionType", default(ObleTia.WelnoRex.ArcSymbolPositionType));
    internal static ObleTia.WelnoRex.DimensionToleranceType amui(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceType", default(ObleTia.WelnoRex.DimensionToleranceType));
    internal static double amxu(DimensionSetting* setting) => SettingValues.Get(setting, "Tolerance1", 0.0);
    internal static double amxt(DimensionSetting* setting) => SettingValues.Get(setting, "Tolerance2", 0.0);
    internal static double amxs(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceAngle1", 0.0);
    internal static double amxr(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceAngle2", 0.0);
    internal static int amxq(DimensionSetting* setting) => SettingValues.Get(setting, "ShowDimensionTextToleranceLimits", 0);
    internal static int amxp(DimensionSetting* setting) => SettingValues.Get(setting, "TolerancePrecision", 2);
    internal static int amxo(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceAnglePrecision", 2);
    internal static int amxn(DimensionSetting* setting) => SettingValues.Get(setting, "ShowToleranceZero", 0);
    internal static int amwn(DimensionSetting* setting) => SettingValues.Get(setting, "ShowToleranceAboveZero", 0);
    internal static int amwp(DimensionSetting* setting) => SettingValues.Get(setting, "ShowToleranceFeetZero", 0);
    internal static int amwr(DimensionSetting* setting) => SettingValues.Get(setting, "ShowToleranceInchZero", 0);
    internal static int amwt(DimensionSetting* setting) => SettingValues.Get(setting, "ShowToleranceDegreeMinuteZero", 0);
    internal static int amwv(DimensionSetting* setting) => SettingValues.Get(setting, "ShowToleranceMinuteSecondZero", 0);
    internal static int amwx(DimensionSetting* setting) => SettingValues.Get(setting, "ShowToleranceMinusZeroMark", 0);
    internal static double amxm(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceTextSizeRatio", 1.0);
    internal static ObleTia.WelnoRex.TextVerticalArrangeType amxl(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceVerticalArrangeType", default(ObleTia.WelnoRex.TextVerticalArrangeType));
    internal static ObleTia.WelnoRex.TextHorizontalArrangeType amxk(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceHorizontalArrangeType", default(ObleTia.WelnoRex.TextHorizontalArrangeType));
    internal static int amxj(DimensionSetting* setting) => SettingValues.Get(setting, "ToleranceAddParenthesis", 0);
    internal static ObleTia.WelnoRex.DimensionTextStepType amrj(DimensionSetting* setting) => SettingValues.Get(setting, "InsideTextType", default(ObleTia.WelnoRex.DimensionTextStepType));
    internal static double amrg(DimensionSetting* setting) => SettingValues.Get(setting, "InsideTextSizeRatio", 1.0);
    internal static ObleTia.WelnoRex.TextVerticalArrangeType amrf(DimensionSetting* setting) => SettingValues.Get(setting, "InsideTextVerticalArrangeType", default(ObleTia.WelnoRex.TextVerticalArrangeType));
    internal static ObleTia.WelnoRex.TextHorizontalArrangeType amre(DimensionSetting* setting) => SettingValues.Get(setting, "InsideTextHorizontalArrangeType", default(ObleTia.WelnoRex.TextHorizontalArrangeType));
    internal static ObleTia.WelnoRex.DimensionTextStepType amrd(DimensionSetting* setting) => SettingValues.Get(setting, "PostTextType", default(ObleTia.WelnoRex.DimensionTextStepType));
    internal static double amra(DimensionSetting* setting) => SettingValues.Get(setting, "PostTextSizeRatio", 1.0);
    internal static ObleTia.WelnoRex.TextVerticalArrangeType amqz(DimensionSetting* setting) => SettingValues.Get(setting, "PostTextVerticalArrangeType", default(ObleTia.WelnoRex.TextVerticalArrangeType));
    internal static ObleTia.WelnoRex.TextHorizontalArrangeType amqy(DimensionSetting* setting) => SettingValues.Get(setting, "PostTextHorizontalArrangeType", default(ObleTia.WelnoRex.TextHorizontalArrangeType));
    internal static int amtp(DimensionSetting* setting) => SettingValues.Get(setting, "ColorNumber", 1);
    internal static int amto(DimensionSetting* setting) => SettingValues.Get(setting, "LinetypeNumber", 1);
    internal static int amtn(DimensionSetting* setting) => SettingValues.Get(setting, "LinewidthNumber", 1);
    internal static int amtm(DimensionSetting* setting) => SettingValues.Get(setting, "UseProjectionLineColor", 0);
    internal static int amtl(DimensionSetting* setting) => SettingValues.Get(setting, "ProjectionLineColorNumber", 1);
    internal static int amtk(DimensionSetting* setting) => SettingValues.Get(setting, "UseProjectionLineLinetype", 0);
    internal static int amtj(DimensionSetting* setting) => SettingValues.Get(setting, "ProjectionLineLinetypeNumber", 1);
    internal static int amti(DimensionSetting* setting) => SettingValues.Get(setting, "UseProjectionLineLinewidth", 0);
    internal static int amth(DimensionSetting* setting) => SettingValues.Get(setting, "ProjectionLineLinewidthNumber", 1);
    internal static int amsv(DimensionSetting* setting) => SettingValues.Get(setting, "AutoArrowPosition", 1);
    internal static int amsu(DimensionSetting* setting) => SettingValues.Get(setting, "AutoDimensionTextHorizontalPosition", 1);
    internal static ObleTia.WelnoRex.NotSettledArrowPositionMode amst(DimensionSetting* setting) => SettingValues.Get(setting, "NotSettledArrowPositionMode", default(ObleTia.WelnoRex.NotSettledArrowPositionMode));
}

namespace VallaTra
{
    internal static unsafe partial class NativeMethods
    {
        internal static FeatureSettingBase* GetDocumentSetting(Draw2dDocument* doc, FeatureSettingType type) => Module1.aogq(doc, type);

        // Basic shape settings.
        internal static int GetSettingColorNumber(GeneralFeatureSetting* setting) => SettingValues.Get(setting, "ColorNumber", 1);
        internal static int GetSettingLinetypeNumber(GeneralFeatureSetting* setting) => SettingValues.Get(setting, "LinetypeNumber", 1);
        internal static int GetSettingLinewidthNumber(GeneralFeatureSetting* setting) => SettingValues.Get(setting, "LinewidthNumber", 1);
        internal static void SetSettingColorNumber(GeneralFeatureSetting* setting, int number) => SettingValues.Set(setting, "ColorNumber", number);
        internal static void SetSettingLinetypeNumber(GeneralFeatureSetting* setting, int number) => SettingValues.Set(setting, "LinetypeNumber", number);
        internal static void SetSettingLinewidthNumber(GeneralFeatureSetting* setting, int number) => SettingValues.Set(setting, "LinewidthNumber", number);
    }
}

internal static unsafe partial class Native
{
    /// <summary>The name of the current style of a kind.</summary>
    internal static string GetCurrentStyleName(Draw2dDocument* doc, FeatureSettingType type)
    {
        return SettingStylesModel.Of(Handles.Get<DocModel>(doc), type).CurrentName;
    }

    /// <summary>
    /// Makes the style with a name the current style of its kind; with update, the document's settings of the kind
    /// take the style's values. 0 when there is no such style.
    /// </summary>
    internal static int SetCurrentStyleName(Draw2dDocument* doc, FeatureSettingType type, string name, int update)
    {
        var model = SettingStylesModel.Of(Handles.Get<DocModel>(doc), type);
        var style = model.Find(name);
        if (style == null)
            return 0;
        model.Doc.Changing();
        model.CurrentName = name;
        if (update != 0)
            model.Doc.State.Settings[type].Props.CopyFrom(style.Props);
        Events.CurrentStyleChanged(model.Doc, type, name);
        return 1;
    }

    /// <summary>The name of the style at an index.</summary>
    internal static string GetSettingsStyleName(FeatureSettingStylesBase* styles, int index) => SettingStylesModel.Of(styles).Styles[index].Name;

    /// <summary>The values of the style with a name, or null.</summary>
    internal static FeatureSettingBase* GetSettingsStyle(FeatureSettingStylesBase* styles, string name)
    {
        return Handles.Of<FeatureSettingBase>(SettingStylesModel.Of(styles).Find(name));
    }

    /// <summary>Copies the values of a setting or style to another one of the same kind; 0 when the kinds differ.</summary>
    internal static int CopyFeatureSetting(FeatureSettingBase* setting, FeatureSettingBase* source)
    {
        var to = Handles.Get<SettingModel>(setting);
        var from = Handles.Get<SettingModel>(source);
        if (to.Type != from.Type)
            return 0;
        if (to != from)
        {
            to.Doc.Changing();
            to.Props.CopyFrom(from.Props);
            Events.SettingChanged(to);
        }
        return 1;
    }

    // Balloon settings: the values by property name.
    internal static void SetBalloonSettingBalloonType(BalloonSetting* setting, ObleTia.WelnoRex.BalloonType value) => SettingValues.Set(setting, "BalloonType", value);
    internal static void SetBalloonSettingSize(BalloonSetting* setting, double value) => SettingValues.Set(setting, "Size", value);
    internal static void SetBalloonSettingColorNumber(BalloonSetting* setting, int number) => SettingValues.Set(setting, "ColorNumber", number);
    internal static void SetBalloonSettingLinetypeNumber(BalloonSetting* setting, int number) => SettingValues.Set(setting, "LinetypeNumber", number);
    internal static void SetBalloonSettingLinewidthNumber(BalloonSetting* setting, int number) => SettingValues.Set(setting, "LinewidthNumber", number);
    internal static void SetBalloonSettingUseTextColor(BalloonSetting* setting, bool value) => SettingValues.Set(setting, "UseTextColor", value ? 1 : 0);
    internal static void SetBalloonSettingArrowType(BalloonSetting* setting, ObleTia.WelnoRex.ArrowType value) => SettingValues.Set(setting, "ArrowType", value);
    internal static void SetBalloonSettingArrowSize(BalloonSetting* setting, double value) => SettingValues.Set(setting, "ArrowSize", value);
    internal static void SetBalloonSettingUseLeadColor(BalloonSetting* setting, bool value) => SettingValues.Set(setting, "UseLeadColor", value ? 1 : 0);
    internal static void SetBalloonSettingLeadColorNumber(BalloonSetting* setting, int number) => SettingValues.Set(setting, "LeadColorNumber", number);
    internal static void SetBalloonSettingUseLeadLinetype(BalloonSetting* setting, bool value) => SettingValues.Set(setting, "UseLeadLinetype", value ? 1 : 0);
    internal static void SetBalloonSettingLeadLinetypeNumber(BalloonSetting* setting, int number) => SettingValues.Set(setting, "LeadLinetypeNumber", number);
    internal static void SetBalloonSettingUseLeadLinewidth(BalloonSetting* setting, bool value) => SettingValues.Set(setting, "UseLeadLinewidth", value ? 1 : 0);
    internal static void SetBalloonSettingLeadLinewidthNumber(BalloonSetting* setting, int number) => SettingValues.Set(setting, "LeadLinewidthNumber", number);
    internal static string GetBalloonSettingFontName(BalloonSetting* setting) => SettingValues.Get(setting, "FontName", SettingValues.DefaultFontName);
    internal static void SetBalloonSettingFontName(BalloonSetting* setting, string value) => SettingValues.Set(setting, "FontName", value);
    internal static int GetBalloonSettingTextColorNumber(BalloonSetting* setting) => SettingValues.Get(setting, "TextColorNumber", 1);
    internal static void SetBalloonSettingTextColorNumber(BalloonSetting* setting, int number) => SettingValues.Set(setting, "TextColorNumber", number);
    internal static int GetBalloonSettingBold(BalloonSetting* setting) => SettingValues.Get(setting, "Bold", 0);
    internal static void SetBalloonSettingBold(BalloonSetting* setting, bool value) => SettingValues.Set(setting, "Bold", value ? 1 : 0);
    internal static double GetBalloonSettingSlant(BalloonSetting* setting) => SettingValues.Get(setting, "Slant", 0.0);
    internal static void SetBalloonSettingSlant(BalloonSetting* setting, double value) => SettingValues.Set(setting, "Slant", value);

    // PointMarker settings: the values by property name.
    internal static void SetPointMarkerSettingColorNumber(PointMarkerSetting* setting, int number) => SettingValues.Set(setting, "ColorNumber", number);
    internal static void SetPointMarkerSettingMarkerType(PointMarkerSetting* setting, ObleTia.WelnoRex.PointMarkerType value) => SettingValues.Set(setting, "MarkerType", value);
    internal static void SetPointMarkerSettingAngle(PointMarkerSetting* setting, double value) => SettingValues.Set(setting, "Angle", value);
    internal static void SetPointMarkerSettingSize(PointMarkerSetting* setting, double value) => SettingValues.Set(setting, "Size", value);

    // Text settings: the values by property name.
    internal static void SetTextSettingColorNumber(TextSetting* setting, int number) => SettingValues.Set(setting, "ColorNumber", number);
    internal static void SetTextSettingBold(TextSetting* setting, bool value) => SettingValues.Set(setting, "Bold", value ? 1 : 0);
    internal static void SetTextSettingSlant(TextSetting* setting, double value) => SettingValues.Set(setting, "Slant", value);
    internal static void SetTextSettingTextOrient(TextSetting* setting, TextOrientType orient) => SettingValues.Set(setting, "TextOrient", orient);
    internal static void SetTextSettingFontHeight(TextSetting* setting, double value) => SettingValues.Set(setting, "FontHeight", value);
    internal static void SetTextSettingAlignment(TextSetting* setting, ObleTia.WelnoRex.Alignment value) => SettingValues.Set(setting, "Alignment", value);
    internal static void SetTextSettingWidthScale(TextSetting* setting, double value) => SettingValues.Set(setting, "WidthScale", value);
    internal static void SetTextSettingSpacing(TextSetting* setting, double value) => SettingValues.Set(setting, "Spacing", value);
    internal static void SetTextSettingLineSpacing(TextSetting* setting, double value) => SettingValues.Set(setting, "LineSpacing", value);
    internal static void SetTextSettingOutline(TextSetting* setting, bool value) => SettingValues.Set(setting, "Outline", value ? 1 : 0);
    internal static void SetTextSettingVerticalReverse(TextSetting* setting, bool value) => SettingValues.Set(setting, "VerticalReverse", value ? 1 : 0);
    internal static void SetTextSettingHorizontalReverse(TextSetting* setting, bool value) => SettingValues.Set(setting, "HorizontalReverse", value ? 1 : 0);
    internal static void SetTextSettingUnderline(TextSetting* setting, bool value) => SettingValues.Set(setting, "Underline", value ? 1 : 0);
    internal static void SetTextSettingOverline(TextSetting* setting, bool value) => SettingValues.Set(setting, "Overline", value ? 1 : 0);
    internal static void SetTextSettingStrikeout(TextSetting* setting, bool value) => SettingValues.Set(setting, "Strikeout", value ? 1 : 0);
    internal static string GetTextSettingFontName(TextSetting* setting) => SettingValues.Get(setting, "FontName", SettingValues.DefaultFontName);
    internal static void SetTextSettingFontName(TextSetting* setting, string value) => SettingValues.Set(setting, "FontName", value);

    // Lead settings: the values by property name.
    internal static void SetLeadSettingColorNumber(LeadSetting* setting, int number) => SettingValues.Set(setting, "ColorNumber", number);
    internal static void SetLeadSettingLinetypeNumber(LeadSetting* setting, int number) => SettingValues.Set(setting, "LinetypeNumber", number);
    internal static void SetLeadSettingLinewidthNumber(LeadSetting* setting, int number) => SettingValues.Set(setting, "LinewidthNumber", number);
    internal static void SetLeadSettingArrowType(LeadSetting* setting, ObleTia.WelnoRex.ArrowType value) => SettingValues.Set(setting, "ArrowType", value);
    internal static void SetLeadSettingArrowSize(LeadSetting* setting, double value) => SettingValues.Set(setting, "ArrowSize", value);
    internal static void SetLeadSettingUseTextColor(LeadSetting* setting, bool value) => SettingValues.Set(setting, "UseTextColor", value ? 1 : 0);
    internal static void SetLeadSettingTextVerticalPosition(LeadSetting* setting, ObleTia.WelnoRex.LeadTextVerticalPosition value) => SettingValues.Set(setting, "TextVerticalPosition", value);
    internal static void SetLeadSettingTextVerticalDistance(LeadSetting* setting, double value) => SettingValues.Set(setting, "TextVerticalDistance", value);
    internal static void SetLeadSettingTextLastpointDistance(LeadSetting* setting, double value) => SettingValues.Set(setting, "TextLastpointDistance", value);
    internal static void SetLeadSettingTextAngleType(LeadSetting* setting, ObleTia.WelnoRex.LeadTextAngleType value) => SettingValues.Set(setting, "TextAngleType", value);
    internal static void SetLeadSettingTextAngle(LeadSetting* setting, double value) => SettingValues.Set(setting, "TextAngle", value);
    internal static void SetLeadSettingTextUnderline(LeadSetting* setting, bool value) => SettingValues.Set(setting, "TextUnderline", value ? 1 : 0);
    internal static void SetLeadSettingTextUnderlineExtension(LeadSetting* setting, double value) => SettingValues.Set(setting, "TextUnderlineExtension", value);
    internal static string GetLeadSettingFontName(LeadSetting* setting) => SettingValues.Get(setting, "FontName", SettingValues.DefaultFontName);
    internal static void SetLeadSettingFontName(LeadSetting* setting, string value) => SettingValues.Set(setting, "FontName", value);
    internal static int GetLeadSettingTextColorNumber(LeadSetting* setting) => SettingValues.Get(setting, "TextColorNumber", 1);
    internal static void SetLeadSettingTextColorNumber(LeadSetting* setting, int number) => SettingValues.Set(setting, "TextColorNumber", number);
    internal static int GetLeadSettingBold(LeadSetting* setting) => SettingValues.Get(setting, "Bold", 0);
    internal static void SetLeadSettingBold(LeadSetting* setting, bool value) => SettingValues.Set(setting, "Bold", value ? 1 : 0);
    internal static double GetLeadSettingSlant(LeadSetting* setting) => SettingValues.Get(setting, "Slant", 0.0);
    internal static void SetLeadSettingSlant(LeadSetting* setting, double value) => SettingValues.Set(setting, "Slant", value);
    internal static double GetLeadSettingFontHeight(LeadSetting* setting) => SettingValues.Get(setting, "FontHeight", 3.5);
    internal static void SetLeadSettingFontHeight(LeadSetting* setting, double value) => SettingValues.Set(setting, "FontHeight", value);
    internal static double GetLeadSettingWidthScale(LeadSetting* setting) => SettingValues.Get(setting, "WidthScale", 1.0);
    internal static void SetLeadSettingWidthScale(LeadSetting* setting, double value) => SettingValues.Set(setting, "WidthScale", value);
    internal static double GetLeadSettingSpacing(LeadSetting* setting) => SettingValues.Get(setting, "Spacing", 0.0);
    internal static void SetLeadSettingSpacing(LeadSetting* setting, double value) => SettingValues.Set(setting, "Spacing", value);

    // Hatch settings: the values by property name.
    internal static void SetHatchSettingHatchType(HatchSetting* setting, ObleTia.WelnoRex.HatchType value) => SettingValues.Set(setting, "HatchType", value);
    internal static void SetHatchSettingShowRegion(HatchSetting* setting, bool value) => SettingValues.Set(setting, "ShowRegion", value ? 1 : 0);
    internal static void SetHatchSettingRegionColorNumber(HatchSetting* setting, int number) => SettingValues.Set(setting, "RegionColorNumber", number);
    internal static void SetHatchSettingRegionLinetypeNumber(HatchSetting* setting, int number) => SettingValues.Set(setting, "RegionLinetypeNumber", number);
    internal static void SetHatchSettingRegionLinewidthNumber(HatchSetting* setting, int number) => SettingValues.Set(setting, "RegionLinewidthNumber", number);
    internal static void SetHatchSettingPatternType(HatchSetting* setting, ObleTia.WelnoRex.HatchPatternType value) => SettingValues.Set(setting, "PatternType", value);
    internal static void SetHatchSettingForegroundColorNumber(HatchSetting* setting, int number) => SettingValues.Set(setting, "ForegroundColorNumber", number);
    internal static void SetHatchSettingBackgroundColorNumber(HatchSetting* setting, int number) => SettingValues.Set(setting, "BackgroundColorNumber", number);
    internal static void SetHatchSettingTransparency(HatchSetting* setting, float value) => SettingValues.Set(setting, "Transparency", value);
    internal static void SetHatchSettingReverseColor(HatchSetting* setting, bool value) => SettingValues.Set(setting, "ReverseColor", value ? 1 : 0);
    internal static int GetHatchSettingCustomHatchID(HatchSetting* setting) => SettingValues.Get(setting, "CustomHatchID", 0);
    internal static void SetHatchSettingCustomHatchID(HatchSetting* setting, int id) => SettingValues.Set(setting, "CustomHatchID", id);

    // Dimension settings: the values by property name.
    internal static void SetDimensionSettingShowStartDimensionLine(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowStartDimensionLine", value ? 1 : 0);
    internal static void SetDimensionSettingShowEndDimensionLine(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowEndDimensionLine", value ? 1 : 0);
    internal static void SetDimensionSettingStartArrowType(DimensionSetting* setting, ObleTia.WelnoRex.ArrowType value) => SettingValues.Set(setting, "StartArrowType", value);
    internal static void SetDimensionSettingEndArrowType(DimensionSetting* setting, ObleTia.WelnoRex.ArrowType value) => SettingValues.Set(setting, "EndArrowType", value);
    internal static void SetDimensionSettingStartArrowSize(DimensionSetting* setting, double value) => SettingValues.Set(setting, "StartArrowSize", value);
    internal static void SetDimensionSettingEndArrowSize(DimensionSetting* setting, double value) => SettingValues.Set(setting, "EndArrowSize", value);
    internal static void SetDimensionSettingArrowPosition(DimensionSetting* setting, ObleTia.WelnoRex.DimensionArrowPosition value) => SettingValues.Set(setting, "ArrowPosition", value);
    internal static void SetDimensionSettingStartOutsideLength(DimensionSetting* setting, double value) => SettingValues.Set(setting, "StartOutsideLength", value);
    internal static void SetDimensionSettingEndOutsideLength(DimensionSetting* setting, double value) => SettingValues.Set(setting, "EndOutsideLength", value);
    internal static void SetDimensionSettingExtendDimensionLine(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ExtendDimensionLine", value ? 1 : 0);
    internal static void SetDimensionSettingAlwaysDimensionLineInside(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "AlwaysDimensionLineInside", value ? 1 : 0);
    internal static void SetDimensionSettingProjectionLineMode(DimensionSetting* setting, ObleTia.WelnoRex.ProjectionLineMode value) => SettingValues.Set(setting, "ProjectionLineMode", value);
    internal static void SetDimensionSettingStartProjectionLineLength(DimensionSetting* setting, double value) => SettingValues.Set(setting, "StartProjectionLineLength", value);
    internal static void SetDimensionSettingEndProjectionLineLength(DimensionSetting* setting, double value) => SettingValues.Set(setting, "EndProjectionLineLength", value);
    internal static void SetDimensionSettingStartProjectionLineExtension(DimensionSetting* setting, double value) => SettingValues.Set(setting, "StartProjectionLineExtension", value);
    internal static void SetDimensionSettingEndProjectionLineExtension(DimensionSetting* setting, double value) => SettingValues.Set(setting, "EndProjectionLineExtension", value);
    internal static void SetDimensionSettingShowStartProjectionLine(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowStartProjectionLine", value ? 1 : 0);
    internal static void SetDimensionSettingShowEndProjectionLine(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowEndProjectionLine", value ? 1 : 0);
    internal static void SetDimensionSettingArcDimensionProjectionLineRadialMode(DimensionSetting* setting, ObleTia.WelnoRex.ArcDimensionProjectionLineRadialMode value) => SettingValues.Set(setting, "ArcDimensionProjectionLineRadialMode", value);
    internal static void SetDimensionSettingUseTextColor(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "UseTextColor", value ? 1 : 0);
    internal static void SetDimensionSettingLengthUnitFormatType(DimensionSetting* setting, ObleTia.WelnoRex.LengthUnitFormatType value) => SettingValues.Set(setting, "LengthUnitFormatType", value);
    internal static void SetDimensionSettingLengthScale(DimensionSetting* setting, double value) => SettingValues.Set(setting, "LengthScale", value);
    internal static void SetDimensionSettingLengthPrecision(DimensionSetting* setting, int value) => SettingValues.Set(setting, "LengthPrecision", value);
    internal static void SetDimensionSettingLengthRound(DimensionSetting* setting, double value) => SettingValues.Set(setting, "LengthRound", value);
    internal static void SetDimensionSettingAngleUnitFormatType(DimensionSetting* setting, ObleTia.WelnoRex.AngleUnitFormatType value) => SettingValues.Set(setting, "AngleUnitFormatType", value);
    internal static void SetDimensionSettingAnglePrecision(DimensionSetting* setting, int value) => SettingValues.Set(setting, "AnglePrecision", value);
    internal static void SetDimensionSettingShowZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowAboveZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowAboveZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowFeetZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowFeetZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowInchZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowInchZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowDegreeMinuteZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowDegreeMinuteZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowMinuteSecondZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowMinuteSecondZero", value ? 1 : 0);
    internal static void SetDimensionSettingSeparateText(DimensionSetting* setting, ObleTia.WelnoRex.DimensionSeparateTextType value) => SettingValues.Set(setting, "SeparateText", value);
    internal static void SetDimensionSettingAddRPhi(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "AddRPhi", value ? 1 : 0);
    internal static void SetDimensionSettingDimensionTextVerticalPosition(DimensionSetting* setting, ObleTia.WelnoRex.DimensionTextVerticalPosition value) => SettingValues.Set(setting, "DimensionTextVerticalPosition", value);
    internal static void SetDimensionSettingDimensionTextHorizontalPosition(DimensionSetting* setting, ObleTia.WelnoRex.DimensionTextHorizontalPosition value) => SettingValues.Set(setting, "DimensionTextHorizontalPosition", value);
    internal static void SetDimensionSettingDimensionTextDistance(DimensionSetting* setting, double value) => SettingValues.Set(setting, "DimensionTextDistance", value);
    internal static void SetDimensionSettingDimensionTextAngleType(DimensionSetting* setting, ObleTia.WelnoRex.DimensionTextPositionAngleType value) => SettingValues.Set(setting, "DimensionTextAngleType", value);
    internal static void SetDimensionSettingDimensionTextAngle(DimensionSetting* setting, double value) => SettingValues.Set(setting, "DimensionTextAngle", value);
    internal static void SetDimensionSettingDimensionTextFullWidth(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "DimensionTextFullWidth", value ? 1 : 0);
    internal static void SetDimensionSettingArcSymbolPositionType(DimensionSetting* setting, ObleTia.WelnoRex.ArcSymbolPositionType value) => SettingValues.Set(setting, "ArcSymbolPositionType", value);
    internal static void SetDimensionSettingToleranceType(DimensionSetting* setting, ObleTia.WelnoRex.DimensionToleranceType value) => SettingValues.Set(setting, "ToleranceType", value);
    internal static void SetDimensionSettingTolerance1(DimensionSetting* setting, double value) => SettingValues.Set(setting, "Tolerance1", value);
    internal static void SetDimensionSettingTolerance2(DimensionSetting* setting, double value) => SettingValues.Set(setting, "Tolerance2", value);
    internal static void SetDimensionSettingToleranceAngle1(DimensionSetting* setting, double value) => SettingValues.Set(setting, "ToleranceAngle1", value);
    internal static void SetDimensionSettingToleranceAngle2(DimensionSetting* setting, double value) => SettingValues.Set(setting, "ToleranceAngle2", value);
    internal static void SetDimensionSettingShowDimensionTextToleranceLimits(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowDimensionTextToleranceLimits", value ? 1 : 0);
    internal static void SetDimensionSettingTolerancePrecision(DimensionSetting* setting, int value) => SettingValues.Set(setting, "TolerancePrecision", value);
    internal static void SetDimensionSettingToleranceAnglePrecision(DimensionSetting* setting, int value) => SettingValues.Set(setting, "ToleranceAnglePrecision", value);
    internal static void SetDimensionSettingShowToleranceZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowToleranceZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowToleranceAboveZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowToleranceAboveZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowToleranceFeetZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowToleranceFeetZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowToleranceInchZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowToleranceInchZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowToleranceDegreeMinuteZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowToleranceDegreeMinuteZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowToleranceMinuteSecondZero(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowToleranceMinuteSecondZero", value ? 1 : 0);
    internal static void SetDimensionSettingShowToleranceMinusZeroMark(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ShowToleranceMinusZeroMark", value ? 1 : 0);
    internal static void SetDimensionSettingToleranceTextSizeRatio(DimensionSetting* setting, double value) => SettingValues.Set(setting, "ToleranceTextSizeRatio", value);
    internal static void SetDimensionSettingToleranceVerticalArrangeType(DimensionSetting* setting, ObleTia.WelnoRex.TextVerticalArrangeType value) => SettingValues.Set(setting, "ToleranceVerticalArrangeType", value);
    internal static void SetDimensionSettingToleranceHorizontalArrangeType(DimensionSetting* setting, ObleTia.WelnoRex.TextHorizontalArrangeType value) => SettingValues.Set(setting, "ToleranceHorizontalArrangeType", value);
    internal static void SetDimensionSettingToleranceAddParenthesis(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "ToleranceAddParenthesis", value ? 1 : 0);
    internal static void SetDimensionSettingInsideTextType(DimensionSetting* setting, ObleTia.WelnoRex.DimensionTextStepType value) => SettingValues.Set(setting, "InsideTextType", value);
    internal static void SetDimensionSettingInsideTextSizeRatio(DimensionSetting* setting, double value) => SettingValues.Set(setting, "InsideTextSizeRatio", value);
    internal static void SetDimensionSettingInsideTextVerticalArrangeType(DimensionSetting* setting, ObleTia.WelnoRex.TextVerticalArrangeType value) => SettingValues.Set(setting, "InsideTextVerticalArrangeType", value);
    internal static void SetDimensionSettingInsideTextHorizontalArrangeType(DimensionSetting* setting, ObleTia.WelnoRex.TextHorizontalArrangeType value) => SettingValues.Set(setting, "InsideTextHorizontalArrangeType", value);
    internal static void SetDimensionSettingPostTextType(DimensionSetting* setting, ObleTia.WelnoRex.DimensionTextStepType value) => SettingValues.Set(setting, "PostTextType", value);
    internal static void SetDimensionSettingPostTextSizeRatio(DimensionSetting* setting, double value) => SettingValues.Set(setting, "PostTextSizeRatio", value);
    internal static void SetDimensionSettingPostTextVerticalArrangeType(DimensionSetting* setting, ObleTia.WelnoRex.TextVerticalArrangeType value) => SettingValues.Set(setting, "PostTextVerticalArrangeType", value);
    internal static void SetDimensionSettingPostTextHorizontalArrangeType(DimensionSetting* setting, ObleTia.WelnoRex.TextHorizontalArrangeType value) => SettingValues.Set(setting, "PostTextHorizontalArrangeType", value);
    internal static void SetDimensionSettingColorNumber(DimensionSetting* setting, int number) => SettingValues.Set(setting, "ColorNumber", number);
    internal static void SetDimensionSettingLinetypeNumber(DimensionSetting* setting, int number) => SettingValues.Set(setting, "LinetypeNumber", number);
    internal static void SetDimensionSettingLinewidthNumber(DimensionSetting* setting, int number) => SettingValues.Set(setting, "LinewidthNumber", number);
    internal static void SetDimensionSettingUseProjectionLineColor(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "UseProjectionLineColor", value ? 1 : 0);
    internal static void SetDimensionSettingProjectionLineColorNumber(DimensionSetting* setting, int number) => SettingValues.Set(setting, "ProjectionLineColorNumber", number);
    internal static void SetDimensionSettingUseProjectionLineLinetype(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "UseProjectionLineLinetype", value ? 1 : 0);
    internal static void SetDimensionSettingProjectionLineLinetypeNumber(DimensionSetting* setting, int number) => SettingValues.Set(setting, "ProjectionLineLinetypeNumber", number);
    internal static void SetDimensionSettingUseProjectionLineLinewidth(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "UseProjectionLineLinewidth", value ? 1 : 0);
    internal static void SetDimensionSettingProjectionLineLinewidthNumber(DimensionSetting* setting, int number) => SettingValues.Set(setting, "ProjectionLineLinewidthNumber", number);
    internal static void SetDimensionSettingAutoArrowPosition(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "AutoArrowPosition", value ? 1 : 0);
    internal static void SetDimensionSettingAutoDimensionTextHorizontalPosition(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "AutoDimensionTextHorizontalPosition", value ? 1 : 0);
    internal static void SetDimensionSettingNotSettledArrowPositionMode(DimensionSetting* setting, ObleTia.WelnoRex.NotSettledArrowPositionMode value) => SettingValues.Set(setting, "NotSettledArrowPositionMode", value);
    internal static string GetDimensionSettingFontName(DimensionSetting* setting) => SettingValues.Get(setting, "FontName", SettingValues.DefaultFontName);
    internal static void SetDimensionSettingFontName(DimensionSetting* setting, string value) => SettingValues.Set(setting, "FontName", value);
    internal static int GetDimensionSettingTextColorNumber(DimensionSetting* setting) => SettingValues.Get(setting, "TextColorNumber", 1);
    internal static void SetDimensionSettingTextColorNumber(DimensionSetting* setting, int number) => SettingValues.Set(setting, "TextColorNumber", number);
    internal static int GetDimensionSettingBold(DimensionSetting* setting) => SettingValues.Get(setting, "Bold", 0);
    internal static void SetDimensionSettingBold(DimensionSetting* setting, bool value) => SettingValues.Set(setting, "Bold", value ? 1 : 0);
    internal static double GetDimensionSettingSlant(DimensionSetting* setting) => SettingValues.Get(setting, "Slant", 0.0);
    internal static void SetDimensionSettingSlant(DimensionSetting* setting, double value) => SettingValues.Set(setting, "Slant", value);
    internal static double GetDimensionSettingFontHeight(DimensionSetting* setting) => SettingValues.Get(setting, "FontHeight", 3.5);
    internal static void SetDimensionSettingFontHeight(DimensionSetting* setting, double value) => SettingValues.Set(setting, "FontHeight", value);
    internal static double GetDimensionSettingWidthScale(DimensionSetting* setting) => SettingValues.Get(setting, "WidthScale", 1.0);
    internal static void SetDimensionSettingWidthScale(DimensionSetting* setting, double value) => SettingValues.Set(setting, "WidthScale", value);
    internal static double GetDimensionSettingSpacing(DimensionSetting* setting) => SettingValues.Get(setting, "Spacing", 0.0);
    internal static void SetDimensionSettingSpacing(DimensionSetting* setting, double value) => SettingValues.Set(setting, "Spacing", value);
    internal static string GetDimensionSettingPreText(DimensionSetting* setting) => SettingValues.Get(setting, "PreText", "");
    internal static void SetDimensionSettingPreText(DimensionSetting* setting, string value) => SettingValues.Set(setting, "PreText", value);
    internal static string GetDimensionSettingInsideText1(DimensionSetting* setting) => SettingValues.Get(setting, "InsideText1", "");
    internal static void SetDimensionSettingInsideText1(DimensionSetting* setting, string value) => SettingValues.Set(setting, "InsideText1", value);
    internal static string GetDimensionSettingInsideText2(DimensionSetting* setting) => SettingValues.Get(setting, "InsideText2", "");
    internal static void SetDimensionSettingInsideText2(DimensionSetting* setting, string value) => SettingValues.Set(setting, "InsideText2", value);
    internal static string GetDimensionSettingPostText1(DimensionSetting* setting) => SettingValues.Get(setting, "PostText1", "");
    internal static void SetDimensionSettingPostText1(DimensionSetting* setting, string value) => SettingValues.Set(setting, "PostText1", value);
    internal static string GetDimensionSettingPostText2(DimensionSetting* setting) => SettingValues.Get(setting, "PostText2", "");
    internal static void SetDimensionSettingPostText2(DimensionSetting* setting, string value) => SettingValues.Set(setting, "PostText2", value);
}

namespace NativeCad
{
    /// <summary>The values of a shape setting or style by property name: a getter returns what a setter stored.</summary>
    internal static unsafe class SettingValues
    {
        public const string DefaultFontName = "ＭＳ ゴシック";

        public static T Get<T>(void* setting, string key, T fallback) => Handles.Get<SettingModel>(setting).Props.Get(key, fallback);

        public static void Set(void* setting, string key, object value)
        {
            var s = Handles.Get<SettingModel>(setting);
            s.Doc.Changing();
            s.Props.Set(key, value);
            Events.SettingChanged(s);
        }
    }

    /// <summary>The named styles of one shape kind of a document; they live in its DocState, so undo restores them.</summary>
    internal class SettingStylesModel
    {
        static readonly Dictionary<(DocModel, FeatureSettingType), SettingStylesModel> all = new Dictionary<(DocModel, FeatureSettingType), SettingStylesModel>();

        public DocModel Doc;
        public FeatureSettingType Type;

        public List<SettingModel> Styles => Doc.State.Styles[Type];

        public string CurrentName
        {
            get => Doc.State.Props.Get<string>("CurrentStyle." + Type);
            set => Doc.State.Props.Set("CurrentStyle." + Type, value);
        }

        public SettingModel Find(string name) => Styles.FirstOrDefault(s => s.Name == name);

        public static SettingStylesModel Of(DocModel doc, FeatureSettingType type)
        {
            lock (all)
            {
                if (!all.TryGetValue((doc, type), out var styles))
                    all[(doc, type)] = styles = new SettingStylesModel { Doc = doc, Type = type };
                return styles;
            }
        }

        public static unsafe SettingStylesModel Of(FeatureSettingStylesBase* styles) => Handles.Get<SettingStylesModel>(styles);
    }
}
