// Stand-in for the MFC, BCG, Win32, GDI+, ATL, C runtime and native-program functions and globals that Module1's thunks use: neutral, except memory and CString text, which are real,
// and the window lookups, which ask EngineUI's windows.
using System;
using System.Runtime.InteropServices;
using DJ2Command;

internal static unsafe partial class Module1
{
    static readonly int* errnoSlot = (int*)Marshal.AllocHGlobal(sizeof(int));

    internal static char* gbm;
    internal static long hlj;
    internal static uint hlk;
    internal static int showSplashWindow;

    /// <summary>
    /// Blocks come from Marshal.AllocHGlobal, so they must be released by DeleteMemory or free,
    /// which call FreeHGlobal; a failed allocation throws OutOfMemoryException, much as C++ new
    /// throws std::bad_alloc.
    /// </summary>
    internal static void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
    internal static void DeleteMemory(void* p) => Marshal.FreeHGlobal((IntPtr)p);
    internal static void ___CxxCallUnwindDelDtor(delegate*<void*, void> dtor, void* p) => dtor(p);
    internal static void* malloc(ulong size) => @new(size);
    internal static void free(void* p) => DeleteMemory(p);
    internal static void* memmove(void* dst, void* src, ulong size) { Buffer.MemoryCopy(src, dst, size, size); return dst; }
    /// <summary>
    /// Every thread gets the same errno slot here, whereas the C runtime keeps one slot per thread.
    /// </summary>
    internal static int* _errno() => errnoSlot;
    /// <summary>
    /// Returns at once, whereas the C runtime calls the invalid parameter handler, which by default
    /// ends the process.
    /// </summary>
    internal static void _invalid_parameter_noinfo() { }
    /// <summary>
    /// The function is not registered and never runs at exit, yet 0 is returned, as atexit does on
    /// success.
    /// </summary>
    internal static int _atexit_m(delegate*<void> func) => 0;
    internal static void OnModuleExit() { }
    internal static void ThrowIfComFailed(int hr) => Marshal.ThrowExceptionForHR(hr);
    internal static void yrj(long p, ulong count, ulong size) { }

    /// <summary>
    /// Gives null, the Win32 failure value, instead of a mutex handle, while GetLastError below
    /// always reports 0.
    /// </summary>
    internal static void* CreateMutexW(void* attributes, int initialOwner, char* name) => null;
    internal static uint GetLastError() => 0;
    /// <summary>
    /// No file is deleted, and 0 is the Win32 failure result.
    /// </summary>
    internal static int DeleteFileW(char* fileName) => 0;
    /// <summary>
    /// Always null here, where Win32 returns the window with keyboard focus, if there is one.
    /// </summary>
    internal static HWND__* GetFocus() => null;
    internal static HWND__* GetParent(HWND__* hWnd) => null;
    /// <summary>
    /// Neither call touches a window: the window procedure is not replaced, the previous procedure
    /// is never called, and 0 is returned each time.
    /// </summary>
    internal static long SetWindowLongPtrW(HWND__* hWnd, int index, long value) => 0;
    internal static long CallWindowProcW(long prevProc, HWND__* hWnd, uint msg, ulong wParam, long lParam) => 0;
    /// <summary>
    /// 0 is GDI+'s Ok status, yet nothing is freed.
    /// </summary>
    internal static int GdipDeleteFontFamily(long fontFamily) => 0;
    internal static int GdipDeletePath(long path) => 0;

    internal static bool IsStringEmpty(ATL.StringDataView* str) => GetStringLength(str) == 0;
    internal static int GetStringLength(ATL.StringDataView* str) => GetStringText(str).Length;
    internal static char GetStringCharAt(ATL.StringDataView* str, int index) => alec(str)[index];
    internal static int DeleteStringChars(ATL.StringRef* str, int index, int count)
    {
        // String.Remove throws ArgumentOutOfRangeException when index or count runs past the text,
        // where ATL's CStringT::Delete clamps them.
        var text = GetStringText((ATL.StringDataView*)str).Remove(index, count);
        SetStringText(str, text);
        return text.Length;
    }
    internal static int almb(ATL.StringDataView* str) => GetStringLength(str);
    /// <summary>
    /// Reads the string's first field as its character pointer, since ATL's CStringT keeps only
    /// that pointer.
    /// </summary>
    internal static char* alec(ATL.StringDataView* str) => *(char**)str;
    /// <summary>
    /// Nothing is written to the archive here.
    /// </summary>
    internal static void AfxWriteStringLength(CArchive* ar, ulong length, int unicode) { }
    internal static void alfd(CArchive* ar, void* buffer, uint count) { }
    /// <summary>
    /// The array keeps its size, unlike with CStringArray::SetSize.
    /// </summary>
    internal static void SetStringArraySize(CStringArray* array, int newSize, int growBy) { }
    internal static void amfl(CObArray* array) { }

    internal static CRuntimeClass* aalu() => null;
    internal static CRuntimeClass* acdv() => null;
    internal static CRuntimeClass* aexa() => null;
    internal static CRuntimeClass* ahwy() => null;
    internal static CRuntimeClass* ahxj() => null;
    internal static CRuntimeClass* aiqp() => null;
    internal static CRuntimeClass* akkk() => null;
    internal static CRuntimeClass* aldx() => null;
    internal static CRuntimeClass* alwt() => null;
    internal static CRuntimeClass* ange() => null;
    internal static CRuntimeClass* annu() => null;
    internal static CRuntimeClass* anoo() => null;
    internal static CRuntimeClass* anqk() => null;
    internal static CRuntimeClass* anqo() => null;
    internal static CRuntimeClass* anrr() => null;
    /// <summary>
    /// Null for each class, where MFC's RUNTIME_CLASS gives a static structure that is never null.
    /// </summary>
    internal static CRuntimeClass* GetComboBoxBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetCommandBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetControlBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetDialogBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetFeaturePropertyBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetFeatureSettingPageBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetFormViewBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetOptionsPageBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetParameterBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetParameterItemBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetPropertyPageBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetPropertySheetBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetSelectionOptionsBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetShapeSettingBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetSplashBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetUpgradePageBaseRuntimeClass() => null;
    internal static CRuntimeClass* GetWndBaseRuntimeClass() => null;

    internal static AFX_MSGMAP* abqe() => null;
    internal static AFX_MSGMAP* abrt() => null;
    internal static AFX_MSGMAP* abup() => null;
    internal static AFX_MSGMAP* acbb() => null;
    internal static AFX_MSGMAP* acfw() => null;
    internal static AFX_MSGMAP* acoe() => null;
    internal static AFX_MSGMAP* acpe() => null;
    internal static AFX_MSGMAP* acrs() => null;
    internal static AFX_MSGMAP* acsr() => null;
    internal static AFX_MSGMAP* acuc() => null;
    internal static AFX_MSGMAP* acwf() => null;
    internal static AFX_MSGMAP* acyr() => null;
    internal static AFX_MSGMAP* adak() => null;
    /// <summary>
    /// Null, where MFC's GetThisMessageMap returns a static message map.
    /// </summary>
    internal static AFX_MSGMAP* GetCurrentColorComboBoxThisMessageMap() => null;
    internal static AFX_MSGMAP* GetCurrentLineWidthComboBoxThisMessageMap() => null;
    internal static AFX_MSGMAP* GetHatchPatternDialogThisMessageMap() => null;
    internal static AFX_MSGMAP* GetHatchPatternListThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSearchToolBarThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSelectColorComboBoxThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSelectColorWndThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSelectionOptionsPageThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSelectLineTypeComboBoxThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSelectLineWidthComboBoxThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSelectUserColorWndThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSkyViewBarThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSkyViewBarWndThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSnapAppearanceThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSnapOptionsThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSplashWndThisMessageMap() => null;
    internal static AFX_MSGMAP* GetStyleSettingThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSxfOpenSettingThisMessageMap() => null;
    internal static AFX_MSGMAP* GetSxfSaveSettingThisMessageMap() => null;
    internal static AFX_MSGMAP* GetTabViewSortThisMessageMap() => null;
    internal static AFX_MSGMAP* GetTemplateSettingThisMessageMap() => null;
    internal static AFX_MSGMAP* GetTextEditDialogThisMessageMap() => null;
    internal static AFX_MSGMAP* GetTextSettingThisMessageMap() => null;
    internal static AFX_MSGMAP* GetToleranceEditThisMessageMap() => null;
    internal static AFX_MSGMAP* GetTreeDialogThisMessageMap() => null;
    internal static AFX_MSGMAP* GetUserDefinedPropertiesThisMessageMap() => null;
    internal static AFX_MSGMAP* GetUserDefinedPropertyThisMessageMap() => null;
    internal static AFX_MSGMAP* GetUserRegisterThisMessageMap() => null;

    internal static CDimensionTextSettingPage* abpz(CDimensionTextSettingPage* d) => d;
    internal static CDimensionToleranceSettingPage* abro(CDimensionToleranceSettingPage* d) => d;
    internal static FontParameterItem* acbj(FontParameterItem* d) => d;
    internal static CDJ2Doc* acfx(CDJ2Doc* d) => d;
    internal static CDJ2PreviewView* acwb(CDJ2PreviewView* d) => d;
    internal static CDJ2SrvrItem* ajxo(CDJ2SrvrItem* d, CDJ2Doc* doc) => d;
    internal static CSelectColorWnd* ConstructSelectColorWnd(CSelectColorWnd* d, int mode) => d;
    internal static CSelectionOptionsPage* ConstructSelectionOptionsPage(CSelectionOptionsPage* d) => d;
    internal static CSnapAppearanceOptionsPage* ConstructSnapAppearanceOptionsPage(CSnapAppearanceOptionsPage* d) => d;
    internal static CSnapOptionsPage* ConstructSnapOptionsPage(CSnapOptionsPage* d) => d;
    internal static Text2dFeatureProperty* ConstructText2dFeatureProperty(Text2dFeatureProperty* d) => d;
    internal static TextParameterItem* ConstructTextParameterItem(TextParameterItem* d) => d;
    internal static CTextSettingPage* ConstructTextSettingPage(CTextSettingPage* d) => d;
    internal static Tolerance2dFeatureProperty* ConstructTolerance2dFeatureProperty(Tolerance2dFeatureProperty* d) => d;
    internal static ToleranceParameterItem* ConstructToleranceParameterItem(ToleranceParameterItem* d) => d;
    internal static CTreeDialog* ConstructTreeDialog(CTreeDialog* d, CWnd* parent, uint idTemplate) => d;
    internal static CUserRegisterPropertyPage* ConstructUserRegisterPropertyPage(CUserRegisterPropertyPage* d) => d;

    internal static CWnd* abei(CWnd* wnd) => (CWnd*)GetParentFrameWnd(wnd);
    internal static int aldl(CWnd* wnd, uint saveAndValidate) => WndUpdateData(wnd, (int)saveAndValidate);
    internal static CWnd* aldm(CWnd* wnd, int id) => WndGetDlgItem(wnd, id);
    internal static int alhg(CWnd* wnd, int enable) => 0;
    internal static int alwy(CWnd* wnd) => 0;
    internal static int alwz(CObject* obj, CRuntimeClass* runtimeClass) => ashv(runtimeClass, obj) != null ? 1 : 0;
    internal static int amct(CWnd* wnd, uint remove, uint add, uint flags) => 0;
    internal static int amei(CWnd* wnd, tagMSG* msg) => 0;
    internal static void ameu(CWnd* wnd) { }
    internal static void acqe(HWND__* hWnd) { }
    /// <summary>
    /// No default window procedure runs, and 0 comes back.
    /// </summary>
    internal static long WndDefault(CWnd* wnd) => 0;
    /// <summary>
    /// 0 is the failure result of CWnd::UpdateData, so data exchange reports failure every time
    /// here.
    /// </summary>
    internal static int WndUpdateData(CWnd* wnd, int saveAndValidate) => 0;
    /// <summary>
    /// Null, as if no child had that ID, whereas MFC looks the control up.
    /// </summary>
    internal static CWnd* WndGetDlgItem(CWnd* wnd, int id) => null;
    internal static int WndGetDlgCtrlID(CWnd* wnd) => 0;
    internal static CWnd* WndFromHandle(HWND__* hWnd) => (CWnd*)aldy(hWnd);
    internal static void WndSetFocus(CWnd* wnd) { }
    internal static void WndOnHScroll(CWnd* wnd, uint sbCode, uint pos, CScrollBar* scrollBar) { }
    internal static void WndOnMeasureItem(CWnd* wnd, int idCtl, tagMEASUREITEMSTRUCT* measureItem) { }
    internal static int WndGetAccessibleChild(CWnd* wnd, tagVARIANT varChild, IDispatch** child) => 0;
    internal static int WndGetAccessibleChildCount(CWnd* wnd) => 0;
    /// <summary>
    /// Always null here, and so also through abei above, where MFC walks up to the frame window.
    /// </summary>
    internal static CFrameWnd* GetParentFrameWnd(CWnd* wnd) => null;
    internal static void ToolBarOnUpdateCmdUI(CBCGPToolBar* toolBar, CFrameWnd* target, int disableIfNoHandler) { }
    internal static void DockingControlBarOnSize(CBCGPDockingControlBar* bar, uint type, int cx, int cy) { }
    internal static void FlatComboBoxOnKillFocus(CFlatComboBox* comboBox) { }
    internal static void alml(CBCGPToolbarComboBoxButton* button) { }
    internal static void anqi(CBCGPPopupMenuBar* menuBar) { }

    internal static long algx(CDialog* dialog) => 0;
    internal static void anog(CDialog* dialog) { }
    internal static void anoh(CDialog* dialog, int result) { }
    /// <summary>
    /// The dialog stays open, whereas MFC's CDialog::OnOK exchanges data and ends the dialog with
    /// IDOK.
    /// </summary>
    internal static void DialogOnOk(CDialog* dialog) { }
    internal static void PreparePropertyPage(CDialog* dialog) { }
    internal static int CallPropertyPageBase(CPropertyPage* page) => 0;
    internal static void PropertyPageOnKillActive(CPropertyPage* page) { }
    internal static int CallPropertySheetBase(CPropertySheet* sheet) => 0;
    internal static void aexh(CFeatureSettingPropertyPage* page, int enable) { }
    internal static void aexi(CFeatureSettingPropertyPage* page, uint id) { }
    internal static void ApplyFeatureSettingPreset(CFeatureSettingPropertyPage* page, int id) { }
    internal static void ResetFeatureSettingPage(CFeatureSettingPropertyPage* page, int enable) { }
    internal static void abqp(CDimensionTextSettingPage* page) { }
    internal static void absc(CDimensionToleranceSettingPage* page) { }
    internal static void UpdateTextSettingControls(CTextSettingPage* page) { }
    internal static void UpdateSelectionOptions(CSelectionOptionsPage* page) { }
    internal static void UpdateSelectionOptionsPreview(CSelectionOptionsPage* page) { }
    internal static void UpdateSxfOpenControls(CSxfConverterOpenSettingPropertyPage* page) { }
    internal static void ApplySxfSaveSettings(CSxfConverterSaveSettingPropertyPage* page) { }
    internal static void ApplyTabViewSort(CTabViewSortDialog* dialog) { }
    internal static void OnStyleActivated(CStyleSettingDialog* dialog) { }
    internal static void OnStyleSelectionChanged(CStyleSettingDialog* dialog) { }
    internal static FeatureSettingStylesBase* GetFeatureSettingStyles(CStyleSettingDialog* dialog) => null;
    internal static void CollectStyleNames(FeatureSettingStylesBase* styles, CStringArray* names, int includeDefault) { }
    internal static void OnUserDefinedTreeSelectionChanged(CUserDefinedPropertiesPropertyPage* page) { }
    internal static void LayoutTextEditControls(CTextEditDialog* dialog) { }
    internal static void RefreshTextEdit(CTextEditDialog* dialog, int update) { }
    internal static void SelectToleranceGroup(CToleranceEditDialog* dialog, int index) { }
    internal static void SetToleranceFocus(CToleranceEditDialog* dialog, int focused) { }
    internal static void SelectUserColorAt(CSelectUserColorWnd* wnd, uint flags, CPoint point) { }
    internal static int HandleSkyViewBarWndClick(CSkyViewBarWnd* wnd) => 0;
    internal static void LayoutSkyViewBar(CSkyViewBar* bar) { }

    internal static void aamc(CommandBase* command) { }
    internal static void ExecuteCommandBase(CommandBase* command) { }
    internal static void acdz(ScaleParameterModifierBase* modifier) { }
    internal static void AssignSettingParameter(SettingParameterItem* d, SettingParameterItem* item) { }

    internal static void abvj(CDJ2App* app, FileExtFlags flag) { }
    internal static void abwz(CDJ2App* app, void* p1, int p2, void* p3) { }
    internal static void abxc(CDJ2App* app, void* p1, int p2, void* p3) { }
    internal static void abxf(CDJ2App* app, void* p1, int p2, void* p3) { }
    internal static void abxi(CDJ2App* app, void* p1, int p2, void* p3) { }
    internal static void anfm(COleObjectFactory* factory) { }
    internal static void achd(CDJ2Doc* doc, int reinit) { }
    internal static void aciz(CDJ2Doc* doc, FileExtFlags flag) { }
    internal static void acka(CDJ2Doc* doc, int enable) { }
    internal static void afkn() { }
    internal static void anmc(COleServerDoc* doc, tagRECT* posRect, tagRECT* clipRect) { }
    internal static void anmk(CDocument* doc) { }
    internal static void anmy(COleServerDoc* doc, IStorage* storage) { }
    internal static int OleServerItemGetExtent(COleServerItem* item, tagDVASPECT drawAspect, CSize* size) => 0;
    internal static CDocument* anoi(CMultiDocTemplate* template, char* pathName, int makeVisible) => null;
    internal static CDocument* anoi(CMultiDocTemplate* template, char* pathName, int addToMru, int makeVisible) => null;
    internal static CDJ2Doc* actd(CDJ2MultiDocTemplate* template, char* pathName, int addToMru, int makeVisible) => null;
    internal static void acru(CDJ2FontComboBox* comboBox) { }

    internal static int aart(CDJ2TabView* view) => 0;
    internal static CView* adce(CDJ2TabView* view) => null;
    internal static void adhi(CView* page) { }
    internal static void adhl(CView* page) { }
    internal static void adhm(CView* page) { }
    internal static void adiv(CView* page) { }
    internal static void adiw(CView* page) { }
    internal static void adiy(CView* page, CCmdUI* cmdUI) { }
    internal static void adiz(CView* page, CCmdUI* cmdUI) { }
    internal static void adjb(CView* page, CCmdUI* cmdUI) { }
    internal static int anqu(CPreviewView* view, CView* printView) => 0;
    internal static int anqy(CScrollView* view, uint flags, short delta, CPoint point) => 0;
    internal static void anse(CView* view, CDC* dc, CPrintInfo* info, tagPOINT point, CPreviewView* preview) { }

    internal static void aljc(Feature2dList* list, Feature2dBase* feature, int addTail) { }
    internal static int acde(Feature2dBase* feature) => 0;
    internal static void alhu(Polyline2dFeature* feature, RcArrayOfGePnt2d* points) { }
    internal static void angk(BSplineCurve2dFeature* feature, RcArrayOfGePnt2d* points) { }
    internal static void angl(Lead2dFeature* feature, RcArrayOfGePnt2d* points) { }
    internal static void angn(Balloon2dFeature* feature, RcArrayOfGePnt2d* points) { }
}
