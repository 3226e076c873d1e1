// Stand-in for the native CAD engine's enums (part of the engine stand-in): the members that part 003 names, with their values.
// The shape classes are copies of one template whose writers guessed different names for the same native member; names found
// at the same place of the copies share one value (Clone(): "not cloneable" pair = A, B; IsValidLayerID(): "layer 0 allowed" pair = A, C).

// aogm returns FeatureSettingType in ShapeSettingsStyleClass and FeatureSettingStylesType in Module1.SettingPages.cs: one native enum.
global using FeatureSettingStylesType = FeatureSettingType;

internal enum FeatureType
{
    // The template's Clone() refuses A and B, its IsValidLayerID() lets A and C lie on layer 0; the lead shape base gave them by
    // value (70, 90; 70, 71) and ShapeBase by meaning: A = 70 the draw component, B = 90 the image, C = 71 the
    // draw group. Each copy's names at those places get that copy's group value. Names that code outside the template
    // uses for a kind of its own keep that kind: Region (LayoutClass, HatchShapeClass create a RegionShapeClass from it)
    // and DrawComponent (ShapeAttributeCollectionClass: only draw components hold attributes).
    DrawComponent = 70,
    FEATURE_SHAPE_GROUP = DrawComponent, FeatureDrawGroup = DrawComponent, FeatureTable = DrawComponent, Hatch2d = DrawComponent,
    _FEATURE_TYPE_REGION = DrawComponent, Drawing = DrawComponent, DrawGroup = DrawComponent, T_COMMENT = DrawComponent,
    Feature_DrawComponent = DrawComponent, Layer2dFeature2 = DrawComponent, Feature2d_Document = DrawComponent,
    EntireTextBlock2dFeature = DrawComponent, FTYPE_LAYOUT_CONNECTOR = DrawComponent, FeatureType_Layer = DrawComponent,
    Feature_HatchOuterRegion = DrawComponent, Fre2Dt = DrawComponent, frtLayoutRegion = DrawComponent, PartDrawingFeature = DrawComponent,

    Image = 90,
    FEATURE_FLOATING_NOTATION = Image, FeatureDrawComponent = Image, FeatureXref = Image, DrawGroup2d = Image,
    _FEATURE_TYPE_LAYOUT_REGION = Image, Layout = Image, InnerRegion = Image, T_RESULTEIGENPROBLEM = Image,
    Feature_Picture = Image, Hatch = Image, UmlNote2dFeature = Image, Feature2d_Layout = Image, ProcessBillInfo2dFeature = Image,
    FTYPE_LAYOUT_REGION_CONNECTOR = Image, FeatureType_LayerCop = Image, Feature_MTextEx = Image, Fre2CmCenter = Image,
    frtTemporary = Image, RegionOuter = Image, HatchFeature = Image,

    DrawGroupShape = 71,
    HatchRegion = DrawGroupShape, FEATURE_DRAW_GROUP = DrawGroupShape, FeatureDrawComponentDefine = DrawGroupShape,
    DrawComponentDefine = DrawGroupShape, FeatureNormalText = DrawGroupShape, Text2d = DrawGroupShape,
    _FEATURE_TYPE_LAYER = DrawGroupShape, PartDrawing = DrawGroupShape, Unit2dGroup = DrawGroupShape, T_COMMENTSINGLE = DrawGroupShape,
    Feature_DrawGroup = DrawGroupShape, Point = DrawGroupShape, Layer2dFeature = DrawGroupShape, Feature2d_Drawing = DrawGroupShape,
    BlockFeature = DrawGroupShape, FTYPE_HATCH_OUTEREDGE = DrawGroupShape, FeatureType_LayerGroup = DrawGroupShape,
    Feature_HatchInnerRegion = DrawGroupShape, Fre2D = DrawGroupShape, frtLayoutWindow = DrawGroupShape, PartDrawingFeatureForWrite = DrawGroupShape,

    // Kinds named outside the template, and the kinds that ShapeClass maps.
    Region = 60,
    HatchShape = 61,
    Line = 10,
    Circle = 11,
    Arc = 12,
    Ellipse = 13,
    EllipseArc = 14,
    InfiniteLine = 15,
    HalfInfiniteLine = 16,
    PointMarker = 17,
    Text = 20,
    Tolerance = 21,
    LinearDimension = 30,
    ParallelDimension = 31,
    AngularDimension = 32,
    ArcDimension = 33,
    RadiusDimension = 34,
    DiameterDimension = 35,
    OleObject = 91,
    Polyline = 1,
    BSplineCurve = 2,
    Lead = 3,
    Balloon = 4,
}

internal enum FeatureSettingType
{
    // The template base's GetSettingType() (ShapeSettingsBase returns default(FeatureSettingType)).
    None = 0, Normal = None, Null = None, BaseSetting = None,
    BasicShape = 1, General = BasicShape,
    PointMarker = 2,
    Text = 3, TextNote = Text,
    Balloon = 4,
    Lead = 5,
    Dimension = 6, DimensionSettingsClass = Dimension,
    Hatch = 7,
}

internal enum DrawingType
{
    // Paper drawing (DrawingClassType.Drawing / PaperClass); PartDrawing stands where Paper and Drawing stand (first case).
    Paper = 0, Drawing = Paper, SymbolicPart = Paper, PartDrawing = Paper,
    // Part drawing; SmallPartDrawing stands where Part stands (second case).
    Part = 1, SmallPartDrawing = Part,
    // Master draw component being edited.
    MasterDrawComponent = 2, PartMasterDrawing = MasterDrawComponent,
}

internal enum DrawingFeatureState
{
    // The State getter of the drawing classes tests these in the same order in both copies (Inactive/View/Active; Normal/Temporary/Deleted).
    Inactive = 0, Normal = Inactive,
    View = 1, Temporary = View,
    Active = 2, Deleted = Active,
}

internal enum LayerFeatureState
{
    Inactive = 0,
    View = 1,
    Active = 2,
}

internal enum PaperSizeType { A0, A1, A2, A3, A4, Custom }

internal enum PaperOrientType { Landscape = 1 }

internal enum HatchFeatureType { Predefined, FromSolid, Custom }

internal enum FileType { Bmp, Gif, Jpeg, Png }

internal enum LineWidthMode2 { }

internal enum FileExtFlags : long
{
    Bit32 = 1L << 32, Bit33 = 1L << 33, Bit34 = 1L << 34, Bit35 = 1L << 35, Bit37 = 1L << 37,
    Bit39 = 1L << 39, Bit40 = 1L << 40, Bit41 = 1L << 41, Bit43 = 1L << 43,
}

internal enum TextOrientType { Vertical = 1, TextOrient_Vertical = Vertical }

internal enum ArcDirection { ArcCounterclockWise = 1, ANTI_CLOCKWISE = ArcCounterclockWise }

internal enum ChamferMethod { SideLength, FaceLength }

internal enum ListDisplayType { TYPE_ICON, TYPE_LIST }

internal enum TableViewExtentMode { curDocumentMode, allDocumentsMode }

internal enum PlotConvertColorMode { BlackAndWhite = 1 }

internal enum PlotLayerDrawingMode { Visible = 1 }

internal enum CommandState { CommandState_NotChange }

internal enum FeatureSettingPageType { }

internal enum GridEditType { }

internal enum NumericTextFormatType { }

internal enum PointParameterInputMode { }

// Native enums that share a name with SDK enums: nested in Module1 so that MainFrm.cs and Module1.Views.cs (partial Module1) get these,
// while the VallaTra classes (which import ObleTia.WelnoRex at file level) keep the SDK's; a global type would hide the SDK's there.
internal static partial class Module1
{
    internal enum LengthUnitFormatType { kCurrent = -1, kMetric = 0, kMetricS = 1 }

    internal enum AngleUnitFormatType { kDecimal }

    internal enum VisualStyle
    {
        VisualStyle_Default, VisualStyle_Office2003, VisualStyle_VS2005, VisualStyle_VS2008, VisualStyle_Windows7,
        VisualStyle_2007_Blue, VisualStyle_2007_Black, VisualStyle_2007_Aqua, VisualStyle_2007_Silver,
        VisualStyle_2010_Blue, VisualStyle_2010_Black, VisualStyle_2010_Silver,
    }
}

namespace DJ2Command
{
    internal enum CommandParameterType
    {
        PT_NONE = 0, CommandParameterType_none = PT_NONE,
        PT_REAL, PT_LENGTH, PT_ANGLE, PT_INT, PT_STRING, PT_LIST, PT_SCALE, PT_POINT, PT_POINTS, PT_SHAPE, PT_SHAPEGROUP, PT_MULTI,
    }

    internal enum ParameterModifierType { }

    internal enum ModifierState { e_State_Pickup }
}
