// Stand-in for the MFC, BCG, Win32, GDI+, ATL and std structs and the native program's window, command and page classes that Module1's thunks name: opaque, only ever handled by pointer.

internal struct AFX_MSGMAP { }
/// <summary>
/// Each struct is empty, so sizeof gives 1 and pointer arithmetic steps one byte, unlike the real
/// classes, and none of their fields can be read.
/// </summary>
internal struct Balloon2dFeature { }
internal struct BSplineCurve2dFeature { }
internal struct CArchive { }
internal struct CBCGPDockingControlBar { }
internal struct CBCGPPopupMenuBar { }
internal struct CBCGPToolBar { }
internal struct CBCGPToolbarButton { }
internal struct CBCGPToolbarComboBoxButton { }
internal struct CCmdUI { }
internal struct CDataExchange { }
internal struct CDC { }
internal struct CDialog { }
internal struct CDimensionSettingPage { }
internal struct CDimensionTextSettingPage { }
internal struct CDimensionToleranceSettingPage { }
internal struct CDJ2App { }
internal struct CDJ2BaseView { }
internal struct CDJ2ComboEdit { }
internal struct CDJ2CommandPopupMenuBar { }
internal struct CDJ2DoubleEdit { }
internal struct CDJ2EditComboBox { }
internal struct CDJ2FontComboBox { }
internal struct CDJ2MessageBox { }
internal struct CDJ2MultiDocTemplate { }
internal struct CDJ2PageSetupDialog { }
internal struct CDJ2PreviewView { }
internal struct CDJ2PrintDialog { }
internal struct CDJ2PropertyPage { }
internal struct CDJ2SrvrItem { }
internal struct CDJ2TabView { }
internal struct CDJ2ToolBar { }
internal struct CDocument { }
internal struct CFeatureSettingPropertyPage { }
internal struct CFlatComboBox { }
internal struct CFormView { }
internal struct CFrameWnd { }
internal struct CMultiDocTemplate { }
internal struct CObArray { }
internal struct CObject { }
internal struct COleObjectFactory { }
internal struct COleServerDoc { }
internal struct COleServerItem { }
internal struct COleTemplateServer { }
/// <summary>
/// Passed by value in Mfc.cs, yet it holds no x or y, so any coordinates handed over are lost.
/// </summary>
internal struct CPoint { }
internal struct CPreviewView { }
internal struct CPreviewZoomToolbarComboBoxButton { }
internal struct CPrintInfo { }
internal struct CPropertyPage { }
internal struct CPropertySheet { }
internal struct CRcBCGPTabView { }
internal struct CRuntimeClass { }
internal struct CScrollBar { }
internal struct CScrollView { }
internal struct CSearchToolBar { }
internal struct CSelectColorComboBox { }
internal struct CSelectColorWnd { }
internal struct CSelectCurrentColorComboBox { }
internal struct CSelectCurrentLineWidthComboBox { }
internal struct CSelectionOptionsPage { }
internal struct CSelectLineTypeComboBox { }
internal struct CSelectLineWidthComboBox { }
internal struct CSelectUserColorWnd { }
internal struct CShapeHatchPatternSettingDialog { }
internal struct CSize { }
internal struct CSkyViewBar { }
internal struct CSkyViewBarWnd { }
internal struct CSkyViewToolBar { }
internal struct CSnapAppearanceOptionsPage { }
internal struct CSnapOptionsPage { }
internal struct CSplashWnd { }
internal struct CStringArray { }
internal struct CStyleSettingDialog { }
internal struct CSummaryInfoPropertyPage { }
internal struct CSxfConverterOpenSettingPropertyPage { }
internal struct CSxfConverterSaveSettingPropertyPage { }
internal struct CSxfDrawingAttributeDialog { }
internal struct CTabViewSortDialog { }
internal struct CTemplateSettingDialog { }
internal struct CTextEditDialog { }
internal struct CTextSettingPage { }
internal struct CToleranceEditDialog { }
internal struct CTreeDialog { }
internal struct CUserDefinedHatchPatternListCtrl { }
internal struct CUserDefinedPropertiesPropertyPage { }
internal struct CUserDefinedPropertyDialog { }
internal struct CUserRegisterPropertyPage { }
internal struct CUserRegisterPropertySheet { }
internal struct CUserRegisterStartPropertyPage { }
internal struct CUserRegisterUpgradePropertyPage { }
internal struct CView { }
internal struct CWinApp { }
internal struct CWnd { }
internal struct Feature2dList { }
internal struct ObArrayWrapper { }
internal struct tagCREATESTRUCTW { }
internal struct tagDVASPECT { }
internal struct tagMEASUREITEMSTRUCT { }
internal struct tagMSG { }
internal struct tagNMHDR { }
internal struct tagPOINT { }
internal struct tagRECT { }
/// <summary>
/// Like CPoint, it is passed by value but has none of VARIANT's type tag or value.
/// </summary>
internal struct tagVARIANT { }

namespace ATL
{
    internal struct CharBufferHolder { }
    internal struct StringDataView { }
    internal struct StringRef { }
    internal struct WideCharBufferHolder { }
}

namespace std
{
    internal struct SharedHandle { }
    internal struct SharedHandleCopy { }
    internal struct SharedHandlePair { }
    internal struct SharedHandlePairCopy { }
    internal struct StdIteratorBase { }
    internal struct StdPointerSlot { }
    internal struct StdPointerSource { }
    internal struct StdPointerTarget { }
    internal struct StdSizedBlock { }
}

namespace Gdiplus
{
    internal struct FontFamily { }
    internal struct GraphicsPath { }
}

namespace DJ2Command
{
    internal struct DisplayOrder2dCommand { }
    internal struct Divide2dCommand { }
    internal struct DivisionPointMarker2dCommand { }
    internal struct FontParameterItem { }
    internal struct Join2dCommand { }
    internal struct PointArrayAdd2dCommand { }
    internal struct PointArrayDelete2dCommand { }
    internal struct ScaleOf2LineParameterModifier { }
    internal struct ScaleParameterModifierBase { }
    internal struct SelectionFilterCommand { }
    internal struct SettingParameterItem { }
    internal struct SnapshotCommand { }
    internal struct Stretch2dCommand { }
    internal struct StyleSettingCommand { }
    internal struct Tangent2Line2dCommand { }
    internal struct TangentLine2dCommand { }
    internal struct TemplateSettingCommand { }
    internal struct Text2dFeatureProperty { }
    internal struct TextEdit2dCommand { }
    internal struct TextParameterItem { }
    internal struct Tolerance2dCommand { }
    internal struct Tolerance2dFeatureProperty { }
    internal struct ToleranceParameterItem { }
    internal struct Trim2dCommand { }
    internal struct UndoCommand { }
    internal struct UserOrigin2dCommand { }
}
