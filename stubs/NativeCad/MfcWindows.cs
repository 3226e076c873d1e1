// Stand-in for the MFC, BCG, Win32, GDI+ and native-program functions, globals and structs that the other partial Module1 files
// (MainFrm.cs and the Module1.*.cs files) use: neutral, except memory, the
// registry (it stores values), the CString and number text functions (they hold real text) and DYNAMIC_DOWNCAST (EngineUI's).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using DJ2Command;
using NativeCad;

internal static unsafe partial class Module1
{
    internal static LengthUnitFormatType LengthUnitType;
    internal static int LengthPrecision;
    internal static int VisibleZeroFlag;
    internal static AngleUnitFormatType AngleUnitType;
    internal static int AngleFormatIndex;
    internal static int PolarInputUnit;
    internal static InputConstValue* InputOption;
    internal static PointParameterInputMode* rcn = (PointParameterInputMode*)Marshal.AllocHGlobal(sizeof(PointParameterInputMode));
    internal static int* VisualStyleFlag = (int*)Marshal.AllocHGlobal(sizeof(int));
    internal static int iww;
    internal static int tma;

    static readonly Dictionary<string, object> registryValues = new Dictionary<string, object>();

    internal static void* AllocateMemory(ulong size) => @new(size);

    /// <summary>The text of a CString (a slot holding a pointer to its NUL-terminated characters).</summary>
    internal static string GetStringText(ATL.StringDataView* str) => alec(str) == null ? "" : new string(alec(str));

    /// <summary>Replaces the text of a CString.</summary>
    internal static void SetStringText(ATL.StringRef* str, string text)
    {
        // The CString slot is used as a plain pointer to a UTF-16 copy in HGlobal memory. A
        // non-zero old pointer is freed with FreeHGlobal before the new copy is stored, so the
        // slot must hold zero or a pointer made here. ATL's CString instead keeps its characters
        // after a reference-counted header, which can be shared between copies. It frees that
        // buffer only when the last owner releases it.
        if (*(IntPtr*)str != IntPtr.Zero)
            Marshal.FreeHGlobal(*(IntPtr*)str);
        *(IntPtr*)str = Marshal.StringToHGlobalUni(text);
    }

    internal static bool aleb(ATL.StringDataView* str) => IsStringEmpty(str);

    static string RegistryKey(char* section, char* entry) => new string(section) + "\\" + new string(entry);
    internal static void aiwt(RegistryManager* registry, char* section, char* entry, int value) => registryValues[RegistryKey(section, entry)] = value;
    internal static uint aiww(RegistryManager* registry, char* section, char* entry, int defaultValue) => registryValues.TryGetValue(RegistryKey(section, entry), out var v) && v is int i ? (uint)i : (uint)defaultValue;
    internal static void aiwz(RegistryManager* registry, char* section, char* entry) => registryValues.Remove(RegistryKey(section, entry));
    internal static void aixa(RegistryManager* registry, char* section, char* entry, double* value) => registryValues[RegistryKey(section, entry)] = *value;
    internal static void aixb(RegistryManager* registry, char* section, char* entry, double* value)
    {
        if (registryValues.TryGetValue(RegistryKey(section, entry), out var v) && v is double d)
            *value = d;
    }
    internal static int aixc(RegistryManager* registry, char* section, char* entry) => registryValues.ContainsKey(RegistryKey(section, entry)) ? 1 : 0;

    internal static LengthUnitFormatType GetDocumentLengthUnit(Draw2dDocument* doc) => (LengthUnitFormatType)QM_GetLengthUnitFormatType(doc);
    internal static int GetDocumentLengthPrecision(Draw2dDocument* doc) => QM_GetLengthPrecision(doc);
    internal static AngleUnitFormatType GetDocumentAngleUnit(Draw2dDocument* doc) => (AngleUnitFormatType)QM_GetAngleUnitFormatType(doc);
    internal static int GetDocumentAngleFormat(Draw2dDocument* doc) => QM_GetAnglePrecision(doc);

    static string LengthText(double value, int precision, int visibleZero)
    {
        var text = value.ToString("F" + precision, CultureInfo.InvariantCulture);
        return visibleZero == 0 && text.Contains(".") ? text.TrimEnd('0').TrimEnd('.') : text;
    }
    internal static int LengthStringFromDouble(double value, ATL.StringRef* str, LengthUnitFormatType type, int precision, int visibleZero, int option1, int option2, int option3)
    {
        SetStringText(str, LengthText(value, precision, visibleZero));
        return 1;
    }
    internal static int StringFromPoint2d(NativePoint2d* point, ATL.StringRef* str, LengthUnitFormatType type, int precision, int visibleZero)
    {
        SetStringText(str, LengthText(algb(point), precision, visibleZero) + "," + LengthText(alfz(point), precision, visibleZero));
        return 1;
    }

    static double[] Numbers(ATL.StringRef* str, char separator, int maxCount)
    {
        var parts = GetStringText((ATL.StringDataView*)str).Trim().TrimStart('@').Split(separator);
        var values = new double[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                return null;
        return parts.Length <= maxCount ? values : null;
    }
    internal static int DoubleFromLengthString(ATL.StringRef* str, double* value, InputConstValue* constValues, int shouldChange)
    {
        var v = Numbers(str, ',', 1);
        if (v == null) return 0;
        *value = v[0];
        return 1;
    }
    internal static int IntFromLengthString(ATL.StringRef* str, int* value, InputConstValue* constValues, int shouldChange)
    {
        var v = Numbers(str, ',', 1);
        if (v == null) return 0;
        *value = (int)Math.Round(v[0]);
        return 1;
    }
    internal static int AngleFromString(ATL.StringRef* str, double* angle) => DoubleFromLengthString(str, angle, null, 0);
    internal static int CheckNumericText(ATL.StringRef* str, InputConstValue* constValues) => Numbers(str, ',', 1) != null ? 1 : 0;
    internal static NumericTextFormatType GetNumericTextFormatType(ATL.StringRef* str, InputConstValue* constValues) => default;
    internal static int ScaleFromString(ATL.StringRef* str, double* scaleX, double* scaleY)
    {
        var v = Numbers(str, ',', 2);
        if (v == null) return 0;
        *scaleX = v[0];
        *scaleY = v[v.Length - 1];
        return 1;
    }
    internal static int RatioFromString(ATL.StringRef* str, double* numerator, double* denominator)
    {
        var v = Numbers(str, ':', 2);
        if (v == null) return 0;
        *numerator = v[0];
        *denominator = v.Length == 2 ? v[1] : 1.0;
        return 1;
    }
    /// <summary>Reads "x,y", or "@x,y" relative to the last point.</summary>
    internal static int Point2dFromString(ATL.StringRef* str, NativePoint2d* point, int* relative, int* polar, InputConstValue* constValues, int shouldChange, int polarUnit)
    {
        var v = Numbers(str, ',', 2);
        if (v == null || v.Length != 2) return 0;
        var xy = Handles.Get<double[]>(point);
        xy[0] = v[0];
        xy[1] = v[1];
        *relative = GetStringText((ATL.StringDataView*)str).Trim().StartsWith("@") ? 1 : 0;
        *polar = 0;
        return 1;
    }

    internal static int UpdateData(CWnd* wnd, int saveAndValidate) => WndUpdateData(wnd, saveAndValidate);
    internal static long DefaultWindowProc(CWnd* wnd) => WndDefault(wnd);
    internal static void DialogOnOK(CDialog* dialog) => DialogOnOk(dialog);
    internal static void amga(CBCGPDockingControlBar* bar, uint nType, int cx, int cy) => DockingControlBarOnSize(bar, nType, cx, cy);
    internal static void FreeObArray(CObArray* array) => amfl(array);

    internal static int aakt(CCommandBar* commandBar) => 0;
    /// <summary>
    /// AfxMessageBox shows nothing here and always gives 0. MFC's AfxMessageBox shows the box and
    /// returns the ID of the button the user pressed (IDOK, IDYES and so on); it returns 0 only
    /// when memory runs out. So a caller that checks for a particular button never finds it
    /// pressed.
    /// </summary>
    internal static int AfxMessageBox(char* text, uint type, uint helpId) => 0;
    /// <summary>
    /// This stub always gives null. MFC's AfxFindResourceHandle searches the resource modules for
    /// the named resource. When none of them has it, MFC falls back to the current resource handle,
    /// so it does not return null. LoadBitmapW and LoadMenuW therefore get a null instance from
    /// here.
    /// </summary>
    internal static HINSTANCE__* AfxFindResourceHandle(long name, long type) => null;
    /// <summary>
    /// LoadBitmapW loads nothing and always returns null. The Win32 function returns a bitmap
    /// handle, and gives NULL only when the resource cannot be found or loaded. A caller that
    /// checks for NULL therefore treats every bitmap as missing.
    /// </summary>
    internal static HBITMAP__* LoadBitmapW(HINSTANCE__* instance, long name) => null;
    /// <summary>
    /// LoadMenuW always returns null here. The Win32 function returns a menu handle, or NULL only
    /// when loading fails, so every menu resource looks absent.
    /// </summary>
    internal static HMENU__* LoadMenuW(HINSTANCE__* instance, uint name) => null;
    internal static int amfp(CMenu* menu, HMENU__* hMenu) => 0;
    internal static void ahgm(CMainFrame* frame, int show, NotifyProgressInfo.ProgressAnimationType animation, uint lower, uint upper, uint position, int cancel, int update) { }
    /// <summary>
    /// This getter and the visual manager getters below it give null. The CRuntimeClass getters
    /// further down that have no other body do the same. MFC's RUNTIME_CLASS gives the address of
    /// the class's static CRuntimeClass, which is never null.
    /// </summary>
    internal static CRuntimeClass* GetApplicationVisualManagerRuntimeClass() => null;
    internal static CRuntimeClass* GetOffice2003VisualManagerRuntimeClass() => null;
    internal static CRuntimeClass* GetVisualManager2007RuntimeClass() => null;
    internal static CRuntimeClass* GetVisualManager2010RuntimeClass() => null;
    internal static CRuntimeClass* GetVS2005VisualManagerRuntimeClass() => null;
    internal static CRuntimeClass* GetVS2008VisualManagerRuntimeClass() => null;
    internal static CRuntimeClass* GetWindows7VisualManagerRuntimeClass() => null;
    /// <summary>
    /// SetDefaultVisualManager does nothing here, so the look never changes. BCG's
    /// CBCGPVisualManager::SetDefaultManager creates an instance of the given runtime class and
    /// makes it the active visual manager. The two style setters that follow do nothing either.
    /// </summary>
    internal static void SetDefaultVisualManager(CRuntimeClass* runtimeClass) { }
    internal static void SetVisualManager2007Style(CBCGPVisualManager2007.Style style, int reload) { }
    internal static void SetVisualManager2010Style(CBCGPVisualManager2010.Style style, int reload) { }

    // The native command manager: nested, so that the VallaTra classes keep the SDK's CommandManager.
    internal struct CommandManager { }

    internal static ColorParameterItem* aafh(ColorParameterItem* d) => d;
    internal static AFX_MSGMAP* aagf() => null;
    internal static void aahc(CSpinButtonCtrl* spinButtonCtrl, int value, int value2) { }
    internal static DJ2Command.CommandBase* aaid(CommandManager* commandManager) => null;
    internal static AFX_MSGMAP* aaik() => null;
    internal static void aajw(CCommandBar* commandBar) { }
    internal static int aakc(CCommandBar* commandBar, int value) => 0;
    internal static void aakj(CCommandBar* commandBar) { }
    internal static void aakz(CCommandBar* commandBar) { }
    internal static FeatureListParameterItem* aali(FeatureListParameterItem* d) => d;
    internal static DJ2Command.CommandParameterType aalr(ParameterModifierBase* parameterModifier) => default;
    internal static DJ2Command.CommandParameterType aals(ParameterModifierBase* parameterModifier, int num) => default;
    internal static DJ2Command.CommandParameterType aamf(DJ2Command.CommandBase* currentCommand) => default;
    internal static int aamo(DJ2Command.CommandBase* commandBase, int num, DJ2Command.ParameterItemBase* paramItem) => 0;
    internal static ParameterModifierBase* aanp(DJ2Command.CommandBase* commandBase) => null;
    internal static int aanw(DJ2Command.CommandBase* currentCommand) => 0;
    internal static int aanx(DJ2Command.CommandBase* currentCommand) => 0;
    internal static void aaok(DJ2Command.CommandBase* commandBase, Draw2dDocument* drawDoc) { }
    internal static void aaol(DJ2Command.CommandBase* commandBase, DrawingFeatureBase* drawing, Paper2dFeature* paper) { }
    internal static void aaon(DJ2Command.CommandBase* commandBase) { }
    internal static AFX_MSGMAP* aaqr() => null;
    internal static DrawingParameterItem* aarw(DrawingParameterItem* d) => d;
    internal static DJ2Command.FeatureSequenceParameterItem* aasd(DJ2Command.FeatureSequenceParameterItem* d) => d;
    internal static DJ2Command.FeatureSequenceListParameterItem* aase(DJ2Command.FeatureSequenceListParameterItem* d) => d;
    internal static void aawd(CommandManager* commandManager, CBCGPPopupMenu* pMenuPopup) { }
    internal static AFX_MSGMAP* abeb() => null;
    internal static void abeg(CCommandToolBar* commandToolBar, int value) { }
    internal static AFX_MSGMAP* abfg() => null;
    internal static void abhd(ACadConvSetting* setting, int value, uint registryVersion) { }
    internal static void abhe(ACadConvSetting* setting, int value, uint registryVersion) { }
    internal static void abhr(SXFSetting* setting, int value, uint registryVersion) { }
    internal static void abhs(SXFSetting* setting, int value, uint registryVersion) { }
    internal static void abht(JWSetting* setting, int value, uint registryVersion) { }
    internal static void abhu(JWSetting* setting, int value, uint registryVersion) { }
    internal static void abhv(PdfSetting* setting, int value, uint registryVersion) { }
    internal static CCursorOptionsPage* abil(CCursorOptionsPage* d) => d;
    internal static AFX_MSGMAP* abiq() => null;
    internal static DiameterDimension2dFeatureProperty* abkl(DiameterDimension2dFeatureProperty* d) => d;
    internal static CDimensionAddTextSettingPage* abkz(CDimensionAddTextSettingPage* d) => d;
    internal static AFX_MSGMAP* able() => null;
    internal static void abmc(CDimensionAddTextSettingPage* dimensionAddTextSettingPage) { }
    internal static CDimensionAutoSettingPage* abms(CDimensionAutoSettingPage* d) => d;
    internal static AFX_MSGMAP* abmx() => null;
    internal static void abnb(CDimensionAutoSettingPage* dimensionAutoSettingPage) { }
    internal static void abni(CDimensionAutoSettingPage* dimensionAutoSettingPage, int value) { }
    internal static CDimensionColorLineSettingPage* abnp(CDimensionColorLineSettingPage* d) => d;
    internal static AFX_MSGMAP* abnu() => null;
    internal static void aboa(CDimensionColorLineSettingPage* dimensionColorLineSettingPage) { }
    internal static CDimensionSettingPage* abon(CDimensionSettingPage* d) => d;
    internal static AFX_MSGMAP* abos() => null;
    internal static void abpe(CDimensionSettingPage* dimensionSettingPage) { }
    internal static void acwy(CDJ2PreviewView* previewView) { }
    internal static CRuntimeClass* aczq() => null;
    internal static void AddLengthModifierExtraData(DJ2Command.LengthParameterModifierBase* lengthParameterModifierBase) { }
    internal static void AddPointModifierExtraData(DJ2Command.PointParameterModifierBase* pointParameterModifierBase) { }
    internal static int AddToolbarComboBoxButtonMenu(CDJ2ToolbarComboBoxButton* toolbarComboBoxButton, CMenu* pPopup) => 0;
    internal static AFX_MSGMAP* adel() => null;
    internal static CRuntimeClass* adep() => null;
    internal static void adeu(CDJ2ToolbarComboBoxButton* toolbarComboBoxButton, CArchive* ar) { }
    internal static int adev(CDJ2ToolbarComboBoxButton* toolbarComboBoxButton, CMenu* pPopup) => 0;
    internal static AFX_MSGMAP* adfd() => null;
    internal static CRuntimeClass* adfn() => null;
    internal static void adfs(CDJ2ToolbarMenuButton* toolbarMenuButton) { }
    internal static AFX_MSGMAP* adgc() => null;
    internal static AFX_MSGMAP* adhc() => null;
    internal static CDJ2View* adhd(CDJ2View* d) => d;
    internal static AFX_MSGMAP* adks() => null;
    internal static void adly(DrawComponent2dCommand* drawComponent2dCommand, int value) { }
    internal static DrawComponent2dFeatureProperty* adlz(DrawComponent2dFeatureProperty* d) => d;
    internal static AFX_MSGMAP* admn() => null;
    internal static void adnu(CDrawComponentBar* drawComponentBar) { }
    internal static AFX_MSGMAP* adof() => null;
    internal static AFX_MSGMAP* ador() => null;
    internal static void adpj(CDrawComponentListCtrl* drawComponentListCtrl) { }
    internal static AFX_MSGMAP* adqm() => null;
    internal static DrawGroup2dFeatureProperty* adrj(DrawGroup2dFeatureProperty* d) => d;
    internal static AFX_MSGMAP* adsn() => null;
    internal static void adta(CDrawingBar* drawingBar) { }
    internal static void adtb(CDrawingBar* drawingBar) { }
    internal static void adtc(CDrawingBar* drawingBar) { }
    internal static void adtd(CDrawingBar* drawingBar) { }
    internal static void adte(CDrawingBar* drawingBar) { }
    internal static void adtf(CDrawingBar* drawingBar) { }
    internal static void adth(CDrawingBar* drawingBar) { }
    internal static void adti(CDrawingBar* drawingBar) { }
    internal static void adtj(CDrawingBar* drawingBar) { }
    internal static void adtk(CDrawingBar* drawingBar) { }
    internal static void adtl(CDrawingBar* drawingBar, uint nID) { }
    internal static void adtm(CDrawingBar* drawingBar, uint nID) { }
    internal static void adtn(CDrawingBar* drawingBar) { }
    internal static void adtt(CDrawingBar* drawingBar) { }
    internal static AFX_MSGMAP* adui() => null;
    internal static void adux(CDrawingComboBox* drawingComboBox) { }
    internal static void aduy(CDrawingComboBox* drawingComboBox) { }
    internal static int aduz(CDrawingComboBox* drawingComboBox) => 0;
    internal static AFX_MSGMAP* advf() => null;
    internal static AFX_MSGMAP* advz() => null;
    internal static AFX_MSGMAP* adxc() => null;
    internal static void adyu(CDrawingListCtrl* drawingListCtrl) { }
    internal static AFX_MSGMAP* aeam() => null;
    internal static AFX_MSGMAP* aeba() => null;
    internal static void aebh(CDrawingSortDialog* drawingSortDialog) { }
    internal static CDrawingTableView* aebo(CDrawingTableView* d) => d;
    internal static AFX_MSGMAP* aebs() => null;
    internal static void aedc(CDrawingTableView* drawingTableView) { }
    internal static void aedd(CDrawingTableView* drawingTableView) { }
    internal static void aede(CDrawingTableView* drawingTableView) { }
    internal static void aedf(CDrawingTableView* drawingTableView) { }
    internal static void aedg(CDrawingTableView* drawingTableView, int value) { }
    internal static AFX_MSGMAP* aedp() => null;
    internal static AFX_MSGMAP* aedy() => null;
    internal static int aeea(CDrawingTreeCtrl* drawingTreeCtrl, tagCREATESTRUCTW* cs) => 0;
    internal static void aeel(CDrawingTreeCtrl* drawingTreeCtrl) { }
    internal static void aefi(CDrawingTreeCtrl* drawingTreeCtrl) { }
    internal static AFX_MSGMAP* aefy() => null;
    internal static AFX_MSGMAP* aehc() => null;
    internal static void aehe(CDxfConverterOpenBlockSettingDialog* dxfConverterOpenBlockSettingDialog) { }
    internal static AFX_MSGMAP* aehp() => null;
    internal static void aehr(CDxfConverterOpenPaperSettingDialog* dxfConverterOpenPaperSettingDialog) { }
    internal static AFX_MSGMAP* aein() => null;
    internal static void aeiq(CDxfConverterOpenSettingPropertyPage* dxfConverterOpenSettingPropertyPage) { }
    internal static AFX_MSGMAP* aejj() => null;
    internal static void aejm(CDxfConverterSaveSettingPropertyPage* dxfConverterSaveSettingPropertyPage) { }
    internal static Ellipse2dFeatureProperty* aekb(Ellipse2dFeatureProperty* d) => d;
    internal static EllipseArc2dFeatureProperty* aekv(EllipseArc2dFeatureProperty* d) => d;
    internal static CRuntimeClass* aenl() => null;
    internal static AFX_MSGMAP* aepd() => null;
    internal static CFeatureSelectionAttributePropertyPage* aepv(CFeatureSelectionAttributePropertyPage* d) => d;
    internal static AFX_MSGMAP* aeqa() => null;
    internal static void aeqo(FrameHolder* frameHolder) { }
    internal static CFeatureSelectionColorPropertyPage* aeri(CFeatureSelectionColorPropertyPage* d) => d;
    internal static AFX_MSGMAP* aern() => null;
    internal static void aert(CFeatureSelectionColorPropertyPage* featureSelectionColorPropertyPage) { }
    internal static CFeatureSelectionDrawingPropertyPage* aery(CFeatureSelectionDrawingPropertyPage* d) => d;
    internal static AFX_MSGMAP* aesd() => null;
    internal static void aesj(CFeatureSelectionDrawingPropertyPage* featureSelectionDrawingPropertyPage) { }
    internal static CFeatureSelectionFeaturePropertyPage* aesn(CFeatureSelectionFeaturePropertyPage* d) => d;
    internal static AFX_MSGMAP* aess() => null;
    internal static void aesy(CFeatureSelectionFeaturePropertyPage* featureSelectionFeaturePropertyPage) { }
    internal static CFeatureSelectionLayerPropertyPage* aetd(CFeatureSelectionLayerPropertyPage* d) => d;
    internal static AFX_MSGMAP* aeti() => null;
    internal static void aetp(CFeatureSelectionLayerPropertyPage* featureSelectionLayerPropertyPage) { }
    internal static CFeatureSelectionLineTypePropertyPage* aett(CFeatureSelectionLineTypePropertyPage* d) => d;
    internal static AFX_MSGMAP* aety() => null;
    internal static void aeue(CFeatureSelectionLineTypePropertyPage* featureSelectionLineTypePropertyPage) { }
    internal static CFeatureSelectionLineWidthPropertyPage* aeui(CFeatureSelectionLineWidthPropertyPage* d) => d;
    internal static AFX_MSGMAP* aeun() => null;
    internal static void aeut(CFeatureSelectionLineWidthPropertyPage* featureSelectionLineWidthPropertyPage) { }
    internal static AFX_MSGMAP* aevb() => null;
    internal static CFeatureSettingPropertyPage* aexc(CFeatureSettingPropertyPage* d) => d;
    internal static CFeatureSettingTreeDialog* aext(CFeatureSettingTreeDialog* d, void* data, int value, FeatureSettingPageType featureSettingPageType, CFeatureSettingTreeDialog.DialogMode dialogMode) => d;
    internal static AFX_MSGMAP* aexy() => null;
    internal static void aeyd(CFeatureSettingTreeDialog* featureSettingTreeDialog, GeneralFeatureSetting* setting) { }
    internal static void aeyf(CFeatureSettingTreeDialog* featureSettingTreeDialog, PointMarkerSetting* setting) { }
    internal static void aeyh(CFeatureSettingTreeDialog* featureSettingTreeDialog, TextSetting* setting) { }
    internal static void aeyj(CFeatureSettingTreeDialog* featureSettingTreeDialog, LeadSetting* setting) { }
    internal static void aeyl(CFeatureSettingTreeDialog* featureSettingTreeDialog, BalloonSetting* setting) { }
    internal static void aeyn(CFeatureSettingTreeDialog* featureSettingTreeDialog, DimensionSetting* setting) { }
    internal static void aeyr(CFeatureSettingTreeDialog* featureSettingTreeDialog, HatchSetting* setting) { }
    internal static void aeyu(CFeatureSettingTreeDialog* featureSettingTreeDialog, GeneralFeatureSettingStyles* settingStyles) { }
    internal static void aeyw(CFeatureSettingTreeDialog* featureSettingTreeDialog, PointMarkerSettingStyles* settingStyles) { }
    internal static void aeyy(CFeatureSettingTreeDialog* featureSettingTreeDialog, TextSettingStyles* settingStyles) { }
    internal static void aeza(CFeatureSettingTreeDialog* featureSettingTreeDialog, LeadSettingStyles* settingStyles) { }
    internal static void aezc(CFeatureSettingTreeDialog* featureSettingTreeDialog, BalloonSettingStyles* settingStyles) { }
    internal static void aeze(CFeatureSettingTreeDialog* featureSettingTreeDialog, DimensionSettingStyles* settingStyles) { }
    internal static void aezg(CFeatureSettingTreeDialog* featureSettingTreeDialog, HatchSettingStyles* settingStyles) { }
    internal static AFX_MSGMAP* afbq() => null;
    internal static CRuntimeClass* afcl() => null;
    internal static AFX_MSGMAP* afcr() => null;
    internal static CGeneralFeatureSettingPage* afde(CGeneralFeatureSettingPage* d) => d;
    internal static AFX_MSGMAP* afdj() => null;
    internal static CGeneralOptionsPage* afea(CGeneralOptionsPage* d) => d;
    internal static AFX_MSGMAP* afef() => null;
    internal static CGridCtrl* affg(CGridCtrl* d) => d;
    internal static AFX_MSGMAP* affo() => null;
    internal static void afhs(CGridCtrl* gridCtrl) { }
    internal static void afht(CGridCtrl* gridCtrl) { }
    internal static void afin(CGridCtrl* gridCtrl) { }
    internal static void afiv(CGridCtrl* gridCtrl) { }
    internal static void afix(CGridCtrl* gridCtrl) { }
    internal static AFX_MSGMAP* afku() => null;
    internal static void afll(CGridSettingDialog* gridSettingDialog) { }
    internal static DJ2Command.Hatch2dFeatureProperty* afmf(DJ2Command.Hatch2dFeatureProperty* d) => d;
    internal static AFX_MSGMAP* afod() => null;
    internal static void afog(CHatchPatternTableDialog* hatchPatternTableDialog) { }
    internal static CHatchSettingPage* afou(CHatchSettingPage* d) => d;
    internal static AFX_MSGMAP* afoz() => null;
    internal static DJ2Command.Image2dCommand* afqn(DJ2Command.Image2dCommand* d) => d;
    internal static DJ2Command.Image2dFeatureProperty* afqy(DJ2Command.Image2dFeatureProperty* d) => d;
    internal static AFX_MSGMAP* afrn() => null;
    internal static DJ2Command.InfiniteLine2dFeatureProperty* afsy(DJ2Command.InfiniteLine2dFeatureProperty* d) => d;
    internal static CInputOptionsPage* aftl(CInputOptionsPage* d) => d;
    internal static AFX_MSGMAP* aftq() => null;
    internal static void aftv(CInputOptionsPage* inputOptionsPage) { }
    internal static AFX_MSGMAP* afvc() => null;
    internal static void afve(CJwkImportSettingDialog* jwkImportSettingDialog) { }
    internal static AFX_MSGMAP* afvt() => null;
    internal static void afvv(CJwwConverterOpenSettingPropertyPage* jwwConverterOpenSettingPropertyPage) { }
    internal static AFX_MSGMAP* afxm() => null;
    internal static void afya(CLayerBar* layerBar) { }
    internal static void afyf(CLayerBar* layerBar) { }
    internal static void afyh(CLayerBar* layerBar) { }
    internal static void afyi(CLayerBar* layerBar) { }
    internal static void afyj(CLayerBar* layerBar) { }
    internal static void afyk(CLayerBar* layerBar) { }
    internal static void afym(CLayerBar* layerBar) { }
    internal static void afyn(CLayerBar* layerBar) { }
    internal static void afyo(CLayerBar* layerBar) { }
    internal static void afyp(CLayerBar* layerBar) { }
    internal static void afyq(CLayerBar* layerBar, uint nID) { }
    internal static void afyr(CLayerBar* layerBar, uint nID) { }
    internal static AFX_MSGMAP* afzd() => null;
    internal static void afzq(CLayerComboBox* layerComboBox) { }
    internal static void afzr(CLayerComboBox* layerComboBox) { }
    internal static int afzs(CLayerComboBox* layerComboBox) => 0;
    internal static AFX_MSGMAP* agab() => null;
    internal static AFX_MSGMAP* agav() => null;
    internal static AFX_MSGMAP* agce() => null;
    internal static AFX_MSGMAP* agfs() => null;
    internal static int agmc(CLayerTreeCtrl* layerTreeCtrl, tagCREATESTRUCTW* cs) => 0;
    internal static CRuntimeClass* agru() => null;
    internal static void agry(LengthParameterModifierBase* lengthParameterModifierBase) { }
    internal static CRuntimeClass* ahcg() => null;
    internal static void ahgl(CMainFrame* frame, char* message, uint value, uint value2, uint value3) { }
    internal static void ahgr(CMainFrame* frame) { }
    internal static DJ2Command.OleObject2dCommand* ahsq(DJ2Command.OleObject2dCommand* d) => d;
    internal static DJ2Command.OleObject2dFeatureProperty* ahtf(DJ2Command.OleObject2dFeatureProperty* d) => d;
    internal static AFX_MSGMAP* ahtt() => null;
    internal static void ahtx(COleObjectSettingDialog* oleObjectSettingDialog) { }
    internal static AFX_MSGMAP* ahuy() => null;
    internal static int ahwa(DJ2Command.ParameterHistory* parameterHistory, int value, DJ2Command.ParameterItemBase* paramItem) => 0;
    internal static int ahxs(DJ2Command.ParameterModifierBase* parameterModifierBase, int paramID) => 0;
    internal static int ahxv(DJ2Command.ParameterModifierBase* parameterModifierBase, int index, DJ2Command.ParameterItemBase* paramItem) => 0;
    internal static int ahya(ParameterModifierBase* parameterModifier) => 0;
    internal static int ahyg(ParameterModifierBase* parameterModifier, int paramIndex) => 0;
    internal static DJ2Command.PartLayout2dCommand* ahyz(DJ2Command.PartLayout2dCommand* d) => d;
    internal static AFX_MSGMAP* aiac() => null;
    internal static void aiae(CPdfConverterSaveSettingPropertyPage* pdfConverterSaveSettingPropertyPage) { }
    internal static AFX_MSGMAP* aiba() => null;
    internal static void aibc(CPdfConverterSecurityDialog* pdfConverterSecurityDialog) { }
    internal static DJ2Command.PointMarker2dFeatureProperty* aicq(DJ2Command.PointMarker2dFeatureProperty* d) => d;
    internal static CPointMarkerSettingPage* aidd(CPointMarkerSettingPage* d) => d;
    internal static AFX_MSGMAP* aidi() => null;
    internal static CRuntimeClass* aief() => null;
    internal static void aiej(DJ2Command.PointParameterModifierBase* pointParameterModifierBase) { }
    internal static DJ2Command.Polyline2dFeatureProperty* aifk(DJ2Command.Polyline2dFeatureProperty* d) => d;
    internal static CPreviewZoomToolbarComboBoxButton* aiha(CPreviewZoomToolbarComboBoxButton* d, uint initialValue) => d;
    internal static AFX_MSGMAP* aiib() => null;
    internal static void aijd(CPropertyBar* propertyBar) { }
    internal static CRuntimeClass* aikn() => null;
    internal static PropertyListItem* aikp(PropertyListItem* d) => d;
    internal static AFX_MSGMAP* aimc() => null;
    internal static long aimu(CPropertyListCtrl* propertyListCtrl, CPoint point, tagTOOLINFOW* pTI) => 0;
    internal static void ainp(CPropertyListCtrl* propertyListCtrl, int value, int value2, int value3, ulong value4) { }
    internal static void ainq(CPropertyListCtrl* propertyListCtrl) { }
    internal static void aiol(CPropertyListCtrl* propertyListCtrl, int shiftState) { }
    internal static void aiop(CPropertyListCtrl* propertyListCtrl, int shiftState, int ctrlState) { }
    internal static AFX_MSGMAP* aipj() => null;
    internal static void aipo(CPropertyToolBar* propertyToolBar, int value) { }
    internal static DJ2Command.RadiusDimension2dFeatureProperty* aiqe(DJ2Command.RadiusDimension2dFeatureProperty* d) => d;
    internal static CRcBCGPTabView* aiqr(CRcBCGPTabView* d) => d;
    internal static AFX_MSGMAP* aiqv() => null;
    internal static CRuntimeClass* airi() => null;
    internal static AFX_MSGMAP* airo() => null;
    internal static AFX_MSGMAP* aisi() => null;
    internal static CRuntimeClass* aisz() => null;
    internal static void aitk(CRcPropertySheet* rcPropertySheet) { }
    internal static AFX_MSGMAP* aiuc() => null;
    internal static CRcToolbarCustomButton* aiul(CRcToolbarCustomButton* d) => d;
    internal static CRcToolbarCustomComboBoxButton* aiuy(CRcToolbarCustomComboBoxButton* d) => d;
    internal static void aivf(CRcToolbarCustomComboBoxButton* rcToolbarCustomComboBoxButton, int iNotifyCode) { }
    internal static AFX_MSGMAP* aiwh() => null;
    internal static void aiwm(CRegisterSettingStyleDialog* registerSettingStyleDialog) { }
    internal static AFX_MSGMAP* aizp() => null;
    internal static AFX_MSGMAP* ajbt() => null;
    internal static void ajcg(CScriptBar* scriptBar) { }
    internal static AFX_MSGMAP* ajct() => null;
    internal static AFX_MSGMAP* ajdu() => null;
    internal static void ajef(CSearchBar* searchBar) { }
    internal static CSearchFormView* ajev(CSearchFormView* d) => d;
    internal static AFX_MSGMAP* ajfb() => null;
    internal static void ajfl(CSearchFormView* searchFormView, int value) { }
    internal static void ajfu(CSearchFormView* searchFormView) { }
    internal static void ajgi(CSearchFormView* searchFormView) { }
    internal static CRuntimeClass* ajou() => null;
    internal static CRuntimeClass* ajpo() => null;
    internal static int ajpt(ShapeFeaturePropertyBase* shapeFeaturePropertyBase, int paramID, DJ2Command.ParameterItemBase* paramItem) => 0;
    internal static CRuntimeClass* aknz() => null;
    internal static void akoe(CTreeDialog* treeDialog, CDataExchange* pDX) { }
    internal static void aldf(CDialog* dialog) { }
    internal static void aldq(CDialog* dialog) { }
    internal static int almj(CBCGPToolbarComboBoxButton* toolbarComboBoxButton, int iNotifyCode) => 0;
    internal static int alrl(CWnd* pScrollBar) => 0;
    internal static void alrm(CWnd* wnd, int nIDCtl, tagMEASUREITEMSTRUCT* lpMeasureItemStruct) => WndOnMeasureItem(wnd, nIDCtl, lpMeasureItemStruct);
    internal static CFrameWnd* alwr(CWnd* pToolbar) => null;
    internal static void amdn(CWnd* wnd, CWnd* pOldWnd) => WndOnSetFocus(wnd, pOldWnd);
    internal static int amdv(CGdiObject* gdiObject, void* data) => 0;
    internal static void ameh(CWnd* wnd) { }
    internal static void amfy(CBCGPDockingControlBar* dockingControlBar, uint nFlags, CPoint point) { }
    internal static int amfz(CBCGPBaseControlBar* baseControlBar, CDC* pDC) => 0;
    internal static int amgc(CBCGPDockingControlBar* dockingControlBar, tagMSG* pMsg) => 0;
    internal static void amgd(CBCGPDockingControlBar* dockingControlBar) { }
    internal static CRuntimeClass* amhk() => null;
    internal static void amnn(CObList* obList) { }
    internal static void amno(CMapWordToPtr* mapWordToPtr) { }
    internal static void amnx(CBCGPToolBar* toolBar, CFrameWnd* frameWnd, int bDisableIfNoHndler) => ToolBarOnUpdateCmdUI(toolBar, frameWnd, bDisableIfNoHndler);
    internal static int amny(CBCGPToolBar* toolBar, tagCREATESTRUCTW* lpCreateStruct) => 0;
    internal static CRuntimeClass* amob() => null;
    internal static void amoc(CBCGPToolbarMenuButton* toolbarMenuButton, CBCGPToolbarButton* src) { }
    internal static void amog(CBCGPToolbarMenuButton* toolbarMenuButton, CArchive* ar) { }
    internal static void ampr(CWnd* wnd, uint nSBCode, uint nPos, CScrollBar* pScrollBar) => WndOnHScroll(wnd, nSBCode, nPos, pScrollBar);
    internal static long andb(CPropertySheet* propertySheet) => 0;
    internal static CRuntimeClass* angb() => null;
    internal static CRuntimeClass* anli() => null;
    internal static int anod() => 0;
    internal static void ansj(CView* view) { }
    internal static CRuntimeClass* anst() => null;
    internal static int ansv(CPropertySheet* propertySheet) => 0;
    internal static void antb(CBCGPToolbarCustomize* toolbarCustomize) { }
    internal static CRuntimeClass* antd() => null;
    internal static int ante(CBCGPToolbarMenuButton* toolbarMenuButton, CWnd* pWnd, int bDelay) => 0;
    internal static void antg(CBCGPToolbarMenuButton* toolbarMenuButton) { }
    internal static int antv(CView* view, CSize sizeScroll, int bDoScroll) => 0;
    internal static void anux(CView* view, CDC* pDC, CPrintInfo* pInfo) { }
    internal static int anva(CWnd* wnd, ulong wParam, long lParam, long* pResult) => 0;
    internal static CRuntimeClass* anvn() => null;
    internal static CRuntimeClass* anxs() => null;
    internal static void anzg(CTreeCtrl* treeCtrl) { }
    internal static CRuntimeClass* aogz() => null;
    internal static CRuntimeClass* aoha() => null;
    internal static CRuntimeClass* aohb() => null;
    internal static CRuntimeClass* aohc() => null;
    internal static CRuntimeClass* aohd() => null;
    internal static CRuntimeClass* aohe() => null;
    internal static CRuntimeClass* aohf() => null;
    internal static CRuntimeClass* aohr() => null;
    internal static void aohw(CWnd* wnd, int value) { }
    internal static CRuntimeClass* aohx() => null;
    internal static long aoox(CBCGPBaseControlBar* baseControlBar, ulong wParam, long lParam) => 0;
    internal static CRuntimeClass* aoyi() => null;
    internal static void apdc(PartDrawingLayout* layout, double xNumerator, double xDenominator, int value, double yNumerator, double yDenominator) { }
    internal static CRuntimeClass* apfn() => null;
    internal static void apgm(CPropertySheet* propertySheet) { }
    internal static void apgs(CBCGPButton* button) { }
    internal static CRuntimeClass* apgu() => null;
    internal static CRuntimeClass* aphn() => null;
    internal static CRuntimeClass* apho() => null;
    internal static void aphs(CBCGPRibbonButton* ribbonButton) { }
    internal static CRuntimeClass* aphv() => null;
    internal static CRuntimeClass* apjk() => null;
    internal static int apkc(CWnd* wnd, int xLeft, int yTop, tagVARIANT* pvarChild) => 0;
    internal static int apkd(CWnd* wnd, tagVARIANT varChild, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight) => 0;
    internal static int apke(CWnd* wnd, tagVARIANT varChild, char** pszName) => 0;
    internal static CRuntimeClass* apkx() => null;
    internal static ParameterModifierBase* ashu(DJ2Command.CommandBase* commandBase) => null;
    internal static void BuildLayerTree(CLayerTreeCtrl* layerTreeCtrl) { }
    internal static void CloseMeasureResultDialog(CMeasureResultDialog* measureResultDialog) { }
    internal static CLayerTableView* ConstructLayerTableView(CLayerTableView* d) => d;
    internal static DJ2Command.Lead2dCommand* ConstructLead2dCommand(DJ2Command.Lead2dCommand* d) => d;
    internal static DJ2Command.Lead2dFeatureProperty* ConstructLead2dFeatureProperty(DJ2Command.Lead2dFeatureProperty* d) => d;
    internal static CLeadSettingPage* ConstructLeadSettingPage(CLeadSettingPage* d) => d;
    internal static DJ2Command.LengthParameterItem* ConstructLengthParameterItem(DJ2Command.LengthParameterItem* d) => d;
    internal static DJ2Command.Line2dFeatureProperty* ConstructLine2dFeatureProperty(DJ2Command.Line2dFeatureProperty* d) => d;
    internal static DJ2Command.LinearDimension2dCommand* ConstructLinearDimension2dCommand(DJ2Command.LinearDimension2dCommand* d) => d;
    internal static DJ2Command.LinearDimension2dFeatureProperty* ConstructLinearDimension2dFeatureProperty(DJ2Command.LinearDimension2dFeatureProperty* d) => d;
    internal static DJ2Command.LineTypeParameterItem* ConstructLineTypeParameterItem(DJ2Command.LineTypeParameterItem* d) => d;
    internal static DJ2Command.LineWidthParameterItem* ConstructLineWidthParameterItem(DJ2Command.LineWidthParameterItem* d) => d;
    internal static DJ2Command.ListParameterItem* ConstructListParameterItem(DJ2Command.ListParameterItem* d) => d;
    internal static DJ2Command.MultiParameterItem* ConstructMultiParameterItem(DJ2Command.MultiParameterItem* d) => d;
    internal static void CopyObjectToActiveLayer(CLayerTableView* layerTableView) { }
    internal static void DeleteObjectFromLayer(CLayerTableView* layerTableView) { }
    internal static void* DynamicDowncast(CRuntimeClass* runtimeClass, CObject* pBar) => ashv(runtimeClass, pBar);
    internal static void EnableToolbarCustomizeButton(long lResult, int value, uint value2, uint value3, int value4) { }
    /// <summary>
    /// The message text is left exactly as the caller passed it in. MFC's
    /// CFrameWnd::GetMessageString instead loads the string resource with this ID and copies the
    /// text before its first newline into the message.
    /// </summary>
    internal static void FrameGetMessageString(CFrameWnd* frameWnd, uint nID, ATL.StringRef* rMessage) { }
    internal static void FrameOnIdleUpdate(CFrameWnd* frameWnd) { }
    internal static void FrameOnInitMenuPopup(CFrameWnd* frameWnd, CMenu* pPopupMenu, uint nIndex, int bSysMenu) { }
    internal static void FrameOnSysMenuCommand(CFrameWnd* frameWnd, uint nItemID, uint nFlags, HMENU__* hSysMenu) { }
    /// <summary>
    /// This call and the four GdipDelete calls after it do nothing and report no status. The GDI+
    /// flat API functions of these names free the font, graphics, pen, region or string format
    /// object passed to them, and return a GpStatus.
    /// </summary>
    internal static void GdipDeleteFont(long value) { }
    internal static void GdipDeleteGraphics(long value) { }
    internal static void GdipDeletePen(long value) { }
    internal static void GdipDeleteRegion(long value) { }
    internal static void GdipDeleteStringFormat(long value) { }
    /// <summary>
    /// GetAsyncKeyState always returns 0 here, as if no key were down or had been pressed. The
    /// Win32 function sets the high bit of its SHORT result while the key is held down.
    /// </summary>
    internal static long GetAsyncKeyState(int value) => 0;
    internal static CRuntimeClass* GetFeatureSettingBaseRuntimeClass() => null;
    /// <summary>
    /// Each Get...ThisMessageMap function here gives null, and so do the unnamed functions above
    /// that return an AFX_MSGMAP pointer. MFC's GetThisMessageMap gives the address of the class's
    /// static message map, which holds its entries and a link to the base class's map, and is never
    /// null.
    /// </summary>
    internal static AFX_MSGMAP* GetLayerPreviewThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLayerTableToolBarThisMessageMap() => null;
    internal static CRuntimeClass* GetLayerTableViewBaseRuntimeClass() => null;
    internal static AFX_MSGMAP* GetLayerTableViewThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLayerToolBarThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLayerTreeCtrlThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLeadSettingPageThisMessageMap() => null;
    internal static CRuntimeClass* GetLengthFeatureBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetLengthParameterItemBaseRuntimeClass() => null;
    internal static AFX_MSGMAP* GetLineCapComboBoxThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLineHatchPatternDialogThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLineJoinComboBoxThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLineTypeSettingDialogThisMessageMap() => null;
    internal static AFX_MSGMAP* GetLineWidthSettingDialogThisMessageMap() => null;
    internal static AFX_MSGMAP* GetMainFrameThisMessageMap() => null;
    internal static CRuntimeClass* GetMeasureFeatureBaseRuntimeClass() => null;
    internal static AFX_MSGMAP* GetMeasureResultDialogThisMessageMap() => null;
    internal static CRuntimeClass* GetMultiParameterParentRuntimeClass() => null;
    internal static CFrameWnd* GetOwnerWindow(CWnd* wnd) => null;
    internal static CRuntimeClass* GetRibbonStatusBarBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetSharedBaseRuntimeClass() => null;
    internal static LayerFeature* GetTreeItemData(CTreeCtrl* treeCtrl, _TREEITEM* hItem) => null;
    internal static void InitLineCapComboBox(CLineCapComboBox* lineCapComboBox) { }
    internal static void InitLineJoinComboBox(CLineJoinComboBox* lineJoinComboBox) { }
    internal static void InsertObjectToActiveLayer(CLayerTableView* layerTableView) { }
    internal static void InvalidateWindow(CWnd* wnd) { }
    internal static void MDIFrameOnActivateApp(CBCGPMDIFrameWnd* mDIFrameWnd, int bActive, uint dwThreadID) { }
    /// <summary>
    /// MDIFrameOnCmdMsg always returns 0, so no command counts as handled. MFC's OnCmdMsg routes a
    /// command through the frame, active view, document and application handlers. It returns
    /// nonzero as soon as one of them handles it.
    /// </summary>
    internal static int MDIFrameOnCmdMsg(CBCGPMDIFrameWnd* mDIFrameWnd, uint nID, int nCode, void* pExtra, AFX_CMDHANDLERINFO* pHandlerInfo) => 0;
    internal static void MDIFrameOnContextMenu(CBCGPMDIFrameWnd* mDIFrameWnd, CWnd* pWnd, CPoint point) { }
    internal static void MDIFrameOnDestroy(CBCGPMDIFrameWnd* mDIFrameWnd) { }
    internal static void MDIFrameOnEnable(CBCGPMDIFrameWnd* mDIFrameWnd, int bEnable) { }
    internal static void MDIFrameOnSetPreviewMode(CBCGPMDIFrameWnd* mDIFrameWnd, int bPreview, CPrintPreviewState* pState) { }
    internal static long MDIFrameOnToolbarCreateNew(CBCGPMDIFrameWnd* mDIFrameWnd, ulong wp, long lp) => 0;
    internal static long MDIFrameOnWindowMessage(CBCGPMDIFrameWnd* mDIFrameWnd, ulong wParam, long lParam) => 0;
    internal static int NotifyToolbarComboBoxButton(CBCGPToolbarComboBoxButton* toolbarComboBoxButton, int iNotifyCode) => 0;
    internal static void RefreshLayerTable(CLayerTableView* layerTableView, int value) { }
    internal static void ResetToolbarComboBoxButton(CBCGPToolbarComboBoxButton* toolbarComboBoxButton) { }
    internal static void RunCommandBase(DJ2Command.CommandBase* commandBase) { }
    internal static void SerializeToolbarComboBoxButton(CDJ2ToolbarComboBoxButton* toolbarComboBoxButton, CArchive* ar) { }
    internal static void SetButtonsAlwaysMode(CBCGPMDIFrameWnd* mDIFrameWnd, int value) { }
    internal static void SetButtonsColorMode(CBCGPMDIFrameWnd* mDIFrameWnd, int value) { }
    internal static void SetLayerTableExtentMode(CLayerTableView* layerTableView, TableViewExtentMode curDocumentMode) { }
    internal static void SetMeasureResultOk(CMeasureResultDialog* measureResultDialog, int value) { }
    internal static void SetupMainFrameAfterCreate(CMainFrame* mainFrame) { }
    internal static int ShowMainFramePopupMenu(CBCGPPopupMenu* pMenuPopup, CBCGPControlBar* pBar) => 0;
    internal static void UpdateAllControls(CFeatureSettingPropertyPage* featureSettingPropertyPage, int value) { }
    internal static void UpdateLayerTableLayout(CLayerTableView* layerTableView) { }
    internal static void UpdateLeadSetting(CLeadSettingPage* leadSettingPage) { }
    internal static void UpdateMeasureResultList(CMeasureResultDialog* measureResultDialog) { }
    internal static void UpdateRibbonStatusBar(CBCGPRibbonStatusBar* ribbonStatusBar) { }
    internal static void ViewOnActivateView(CView* view, uint nState, CFrameWnd* pFrameWnd) { }
    /// <summary>
    /// ViewOnInitialUpdate does nothing here. MFC's CView::OnInitialUpdate calls OnUpdate with a
    /// null hint, which by default makes the view repaint.
    /// </summary>
    internal static void ViewOnInitialUpdate(CView* view) { }
    internal static int WndOnHelpInfo(CWnd* wnd, tagHELPINFO* pHelpInfo) => 0;
    internal static void WndOnSetFocus(CWnd* wnd, CWnd* pOldWnd) { }
    internal static DJ2Command.ParameterItemBase* yrw(DJ2Command.ParameterItemBase* d) => d;
    internal static FeatureGroupParameterItem* ysc(FeatureGroupParameterItem* d) => d;
    internal static DJ2Command.PointParameterItem* ysn(DJ2Command.PointParameterItem* d) => d;
    internal static DJ2Command.ParameterItemBase* yub(DJ2Command.ParameterModifierBase* parameterModifierBase, int index) => null;
    internal static FeatureParameterItem* yuu(FeatureParameterItem* d) => d;
    internal static CRuntimeClass* zbu() => null;
    internal static void zby(AngleParameterModifierBase* angleParameterModifierBase) { }
    internal static FeaturePropertyBase* zdl(FeaturePropertyBase* d) => d;
    internal static DJ2Command.PointArrayParameterItem* zpd(DJ2Command.PointArrayParameterItem* d) => d;
    internal static DJ2Command.ScaleParameterItem* zzs(DJ2Command.ScaleParameterItem* d) => d;
}

// The structs they name: opaque, only ever handled by pointer.
internal struct _TREEITEM { }
internal struct AFX_CMDHANDLERINFO { }
internal struct BalloonSettingStyles { }
internal struct bx { }
internal struct bz { }
internal struct ca { }
internal struct CAtlPlex { }
internal struct CBCGPBaseControlBar { }
internal struct CBCGPButton { }
internal struct CBCGPControlBar { }
internal struct CBCGPMDIFrameWnd { }
internal struct CBCGPPopupMenu { }
internal struct CBCGPRibbonButton { }
internal struct CBCGPRibbonStatusBar { }
internal struct CBCGPToolbarCustomize { }
internal struct CBCGPToolbarMenuButton { }
internal struct CBitmap { }
internal struct CColorSettingDialog { }
internal struct CColorToolbarComboBoxButton { }
internal struct CCommandBar { }
internal struct CCommandComboBox { }
internal struct CCommandToolBar { }
internal struct CCommandToolbarMenuButton { }
internal struct CConstValueSettingDialog { }
internal struct CCursorOptionsPage { }
internal struct CDimensionAddTextSettingPage { }
internal struct CDimensionAutoSettingPage { }
internal struct CDimensionColorLineSettingPage { }
internal struct CDJ2ToolbarComboBoxButton { }
internal struct CDJ2ToolbarCustomizeDialog { }
internal struct CDJ2ToolbarMenuButton { }
internal struct CDJ2TreeCtrl { }
internal struct CDocumentPropertiesPropertySheet { }
internal struct CDrawComponentCommandListCtrl { }
internal struct CDrawComponentListCtrl { }
internal struct CDrawComponentToolBar { }
internal struct CDrawingComboBox { }
internal struct CDrawingCommandTreeCtrl { }
internal struct CDrawingDropDownTreeCtrl { }
internal struct CDrawingListCtrl { }
internal struct CDrawingPreviewWnd { }
internal struct CDrawingSortDialog { }
internal struct CDrawingTableView { }
internal struct CDrawingToolBar { }
internal struct CDrawingTreeCtrl { }
internal struct CDrawSettingDialog { }
internal struct CDxfConverterOpenBlockSettingDialog { }
internal struct CDxfConverterOpenPaperSettingDialog { }
internal struct CDxfConverterOpenSettingPropertyPage { }
internal struct CDxfConverterSaveSettingPropertyPage { }
internal struct CFeaturePropertyListCtrl { }
internal struct CFeatureSelectionAttributePropertyPage { }
internal struct CFeatureSelectionColorPropertyPage { }
internal struct CFeatureSelectionDrawingPropertyPage { }
internal struct CFeatureSelectionFeaturePropertyPage { }
internal struct CFeatureSelectionLayerPropertyPage { }
internal struct CFeatureSelectionLineTypePropertyPage { }
internal struct CFeatureSelectionLineWidthPropertyPage { }
internal struct CFeatureSelectionPropertySheet { }
internal struct CFeatureSettingTreeDialog
{
    internal enum DialogMode { }
}
internal struct CFileSaveOptionsPage { }
internal struct CGdiObject { }
internal struct CGeneralFeatureSettingPage { }
internal struct CGeneralOptionsPage { }
internal struct CGridCtrl { }
internal struct CGridSettingDialog { }
internal struct CHatchPatternTableDialog { }
internal struct CHatchSettingPage { }
internal struct CImageColorSettingDialog { }
internal struct CInputOptionsPage { }
internal struct CJwkImportSettingDialog { }
internal struct CJwwConverterOpenSettingPropertyPage { }
internal struct CJwwConverterSaveSettingPropertyPage { }
internal struct CLayerComboBox { }
internal struct CLayerCommandTreeCtrl { }
internal struct CLayerDropDownTreeCtrl { }
internal struct CLayerListCtrl { }
internal struct CLayerMoveDialog { }
internal struct CLayerPreviewWnd { }
internal struct CLayerTableViewToolBar { }
internal struct CLayerToolBar { }
internal struct CLayerTreeCtrl { }
internal struct CLeadSettingPage { }
internal struct CLineCapComboBox { }
internal struct CLineHatchPatternSettingDialog { }
internal struct CLineJoinComboBox { }
internal struct CLineTypeSettingDialog { }
internal struct CLineTypeToolbarComboBoxButton { }
internal struct CLineWidthSettingDialog { }
internal struct CLineWidthToolbarComboBoxButton { }
internal struct CMainFrame { }
internal struct CMapWordToPtr { }
internal struct CMeasureResultDialog { }
internal struct CMenu { }
internal struct CObList { }
internal struct COleObjectSettingDialog { }
internal struct COptionsTreeDialog { }
internal struct CPdfConverterSaveSettingPropertyPage { }
internal struct CPdfConverterSecurityDialog { }
internal struct CPointMarkerSettingPage { }
internal struct CPointMarkerTypeComboBox { }
internal struct CPrintPreviewState { }
internal struct CPropertyBar { }
internal struct CPropertyListCtrl { }
internal struct CPropertyToolBar { }
internal struct CRcCheckListBox { }
internal struct CRcExportMessageBox { }
internal struct CRcPropertySheet { }
internal struct CRcTabViewTabWnd { }
internal struct CRcToolbarCustomButton { }
internal struct CRcToolbarCustomComboBoxButton { }
internal struct CRegisterSettingStyleDialog { }
internal struct CRibbonStatusBar { }
internal struct CRibbonStatusBarCustomizeButton { }
internal struct CRibbonStatusBarPane { }
internal struct CScriptBar { }
internal struct CScriptEditCtrl { }
internal struct CSearchBar { }
internal struct CSearchFormView { }
internal struct CSearchFormViewCustomizeButton { }
internal struct CSpinButtonCtrl { }
internal struct CToolbarCustomizeMenuButton { }
internal struct CTreeCtrl { }
internal struct DimensionSettingStyles { }
internal struct DrawEnvironment { }
internal struct FrameHolder { }
internal struct GeneralFeatureSettingStyles { }
internal struct lf { }
internal struct lg { }
internal struct LicenseServiceClientRoot { }
internal struct lq { }
internal struct lr { }
internal struct ls { }
internal struct mf { }
internal struct NativeObArray { }
internal struct ObjectArray { }
internal struct ObjectListA { }
internal struct ObjectListB { }
internal struct ObjectListC { }
internal struct tagHELPINFO { }
internal struct tagTOOLINFOW { }
internal struct tagWINDOWPOS { }
internal struct TextSettingStyles { }
internal struct WordPointerMap { }

namespace DJ2Command
{
    internal struct AngleParameterModifierBase { }
    internal struct ColorParameterItem { }
    internal struct ColorSettingCommand { }
    internal struct ContinueAngularDimension2dCommand { }
    internal struct ContinueLinearDimension2dCommand { }
    internal struct CopyFeatureSetting2dCommand { }
    internal struct CustomCommand { }
    internal struct Delete2dCommand { }
    internal struct DiameterDimension2dCommand { }
    internal struct DiameterDimension2dFeatureProperty { }
    internal struct DrawComponent2dCommand { }
    internal struct DrawComponent2dFeatureProperty { }
    internal struct DrawComponentRegisterCommand { }
    internal struct DrawGroup2dCommand { }
    internal struct DrawGroup2dFeatureProperty { }
    internal struct Drawing2dCommand { }
    internal struct DrawingParameterItem { }
    internal struct DrawSettingCommand { }
    internal struct Ellipse2dCommand { }
    internal struct Ellipse2dFeatureProperty { }
    internal struct EllipseArc2dCommand { }
    internal struct EllipseArc2dFeatureProperty { }
    internal struct FeatureAngleParameterModifier { }
    internal struct FeatureGroupParameterItem { }
    internal struct FeatureLengthParameterModifier { }
    internal struct FeatureListParameterItem { }
    internal struct FeatureParameterItem { }
    internal struct FeaturePropertyBase { }
    internal struct FeatureRelativeAngleParameterModifier { }
    internal struct FeatureSequenceListParameterItem { }
    internal struct FeatureSequenceParameterItem { }
    internal struct FeatureSettingCommand { }
    internal struct FilePathParameterItem { }
    internal struct Fillet2dCommand { }
    internal struct GridSettingCommand { }
    internal struct Hatch2dCommand { }
    internal struct Hatch2dFeatureProperty { }
    internal struct HatchPattern2dCommand { }
    internal struct HatchPatternSettingCommand { }
    internal struct HorizontalVerticalLine2dCommand { }
    internal struct Image2dCommand { }
    internal struct Image2dFeatureProperty { }
    internal struct ImageSettingParameterItem { }
    internal struct InfiniteLine2dCommand { }
    internal struct InfiniteLine2dFeatureProperty { }
    internal struct IntersectionPointMarker2dCommand { }
    internal struct Lead2dCommand { }
    internal struct Lead2dFeatureProperty { }
    internal struct LengthOf2PointParameterModifier { }
    internal struct LengthParameterItem { }
    internal struct LengthParameterModifierBase { }
    internal struct Line2dCommand { }
    internal struct Line2dFeatureProperty { }
    internal struct LinearDimension2dCommand { }
    internal struct LinearDimension2dFeatureProperty { }
    internal struct LineTypeParameterItem { }
    internal struct LineTypeSettingCommand { }
    internal struct LineWidthParameterItem { }
    internal struct LineWidthSettingCommand { }
    internal struct ListParameterItem { }
    internal struct MeasureAngle2dCommand { }
    internal struct MeasureArea2dCommand { }
    internal struct MeasureCoordinates2dCommand { }
    internal struct MeasureLength2dCommand { }
    internal struct MiddlePointOf2PointParameterModifier { }
    internal struct Move2dCommand { }
    internal struct MoveCut2dCommand { }
    internal struct MoveMirror2dCommand { }
    internal struct MultiLine2dCommand { }
    internal struct MultiParameterItem { }
    internal struct Offset2dCommand { }
    internal struct OleObject2dCommand { }
    internal struct OleObject2dFeatureProperty { }
    internal struct OptionsCommand { }
    internal struct ParallelLine2dCommand { }
    internal struct ParameterHistory { }
    internal struct ParameterModifierBase { }
    internal struct PartLayout2dCommand { }
    internal struct PerpendicularLine2dCommand { }
    internal struct PointArrayParameterItem { }
    internal struct PointMarker2dCommand { }
    internal struct PointMarker2dFeatureProperty { }
    internal struct PointParameterItem { }
    internal struct PointParameterModifierBase { }
    internal struct Polygon2dCommand { }
    internal struct Polyline2dCommand { }
    internal struct Polyline2dFeatureProperty { }
    internal struct PolylineIndividual2dCommand { }
    internal struct PrintRangeSettingCommand { }
    internal struct PropertyEdit2dCommand { }
    internal struct RadiusDimension2dCommand { }
    internal struct RadiusDimension2dFeatureProperty { }
    internal struct Rectangle2dCommand { }
    internal struct RectangleArrangeCopy2dCommand { }
    internal struct RelativePointMarker2dCommand { }
    internal struct RelativePointParameterModifier { }
    internal struct Resolve2dCommand { }
    internal struct ResolvePolyline2dCommand { }
    internal struct RotateArrangeCopy2dCommand { }
    internal struct SaveFeatureSetting2dCommand { }
    internal struct ScaleParameterItem { }
    internal struct ShapeFeaturePropertyBase { }
}

namespace Gdiplus
{
    internal struct Color { }
    internal struct Font { }
    internal struct Graphics { }
    internal struct Pen { }
    internal struct Region { }
    internal struct StringFormat { }
}

namespace std
{
    internal struct hj { }
    internal struct qa { }
}

internal struct CBCGPVisualManager2007
{
    internal enum Style { VS2007_LunaBlue, VS2007_ObsidianBlack, VS2007_Aqua, VS2007_Silver }
}

internal struct CBCGPVisualManager2010
{
    internal enum Style { VS2010_Blue, VS2010_Black, VS2010_Silver }
}

namespace ObleTia.WelnoRex8.v8pro
{
    internal partial struct NotifyProgressInfo
    {
        internal enum ProgressAnimationType { ProgressAnimation_none }
    }
}
