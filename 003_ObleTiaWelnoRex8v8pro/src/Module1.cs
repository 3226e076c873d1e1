/*
 * Connects native window, dialog, toolbar and command objects, which arrive as raw pointers, to
 * the routines that serve them. Most methods cast the pointer to a base type and forward to one
 * shared helper, or return a runtime-class or message-map pointer. Object factories allocate a
 * fixed-size block, run a constructor into it, and release the block if construction throws. A few
 * methods hold real logic: a bounded memory copy, size clamping that keeps proportions,
 * trailing-backslash trimming and tolerance button grouping. The last group sends add-in and
 * script requests to a VSTA integration object and treats a missing integration as failure or an
 * empty result.
 */
using System;
using System.Collections.Generic;
using DJ2Command;
using ObleTia.WelnoRex;
using VstaIntegration;
internal partial class Module1
{
    /// <summary>
    /// Forwards to the window-level accessibility lookup by treating the form view as a CWnd, and
    /// returns that call's result code unchanged.
    /// </summary>
    internal static unsafe int GetAccessibleChild(CFormView* d, tagVARIANT varChild, IDispatch** ppdispChild)
    {
        return WndGetAccessibleChild((CWnd*)d, varChild,
 ppdispChild);
    }

    /// <summary>
    /// Stores the child count from the window-level query in *pcountChildren, which must point at
    /// writable memory. It then returns 0, the COM success code, whatever the count is.
    /// </summary>
    internal static unsafe int GetAccessibleChildCount(CFormView* d, int* pcountChildren)
    {
        *pcountChildren = WndGetAccessibleChildCount(((CWnd*)d));
        return 0;
    }

    /// <summary>
    /// Reports the form view's runtime class by returning the base class's runtime class.
    /// </summary>
    internal static unsafe CRuntimeClass* GetFormViewRuntimeClass()
    {
        return GetFormViewBaseRuntimeClass();
    }

    /// <summary>
    /// The three search-toolbar state methods ignore their arguments and return 0, so none of them
    /// reads, writes or resets any profile data.
    /// </summary>
    internal static unsafe int LoadToolBarState(CSearchToolBar* d, char* lpszProfileName, int nIndex, uint
 uiID)
    {
        return 0;
    }

    internal static unsafe int SaveToolBarState(CSearchToolBar* d, char* lpszProfileName, int nIndex, uint
 uiID)
    {
        return 0;
    }

    internal static unsafe int ResetToolBarState(CSearchToolBar* d)
    {
        return 0;
    }

    internal static unsafe AFX_MSGMAP* GetSearchToolBarMessageMap(CSearchToolBar* d)
    {
        return GetSearchToolBarThisMessageMap();
    }

    internal static unsafe void UpdateSearchToolBarCommands(CSearchToolBar* d, CFrameWnd* pTarget, int
 bDisableIfNoHndler)
    {
        // The pTarget argument is not used. The toolbar's own parent frame, found through
        // GetParentFrameWnd, becomes the command-update target, and bDisableIfNoHndler is passed
        // on unchanged.
        ToolBarOnUpdateCmdUI(((CBCGPToolBar*)d), (CFrameWnd*)GetParentFrameWnd(((CWnd*)d)), bDisableIfNoHndler);
    }

    internal static unsafe CRuntimeClass* GetSearchToolBarRuntimeClass()
    {
        // The search toolbar reports the control-bar base runtime class, the same one the
        // line-type combo box returns.
        return GetControlBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSelectColorComboBoxMessageMap(CSelectColorComboBox* d)
    {
        return GetSelectColorComboBoxThisMessageMap();
    }

    internal static unsafe void OnSelectColorComboBoxKillFocus(CSelectColorComboBox* d, CWnd* pOldWnd)
    {
        // Only the flat combo box's kill-focus handling runs, and pOldWnd is not passed on.
        FlatComboBoxOnKillFocus(((CFlatComboBox*)d));
    }

    internal static unsafe CObject* CreateSelectColorWnd()
    {
        // The byte count given to @new must cover the whole object that ConstructSelectColorWnd
        // writes into.
        CSelectColorWnd* d = ((CSelectColorWnd*)@new(880ul));
        var success = false;
        try
        {
            // A null block from @new skips the constructor and gives a null result instead of a
            // fault inside the constructor.
            var temp = d != null ? ConstructSelectColorWnd(d, 0) : (CSelectColorWnd*)null;
            // success becomes true only after the constructor returns. If the constructor throws,
            // the flag stays false, and the finally block hands the raw block back before the
            // exception carries on outward.
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                // Runs only on the failure path. It passes DeleteMemory and the raw pointer to
                // ___CxxCallUnwindDelDtor, so the caller never receives a half-built object.
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetSelectColorWndRuntimeClass()
    {
        return GetWndBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSelectColorWndMessageMap(CSelectColorWnd* d)
    {
        return GetSelectColorWndThisMessageMap();
    }

    internal static unsafe void OnSelectColorWndSetFocus(CSelectColorWnd* d, CWnd* pNewWnd)
    {
        // Set-focus handling goes entirely to the window's default processing, and pNewWnd is
        // never examined.
        WndDefault(((CWnd*)d));
    }

    internal static unsafe void OnSelectColorWndSize(CSelectColorWnd* d, uint
 nType, int cx, int cy)
    {
        // nType, cx and cy are not read; default message processing handles the resize.
        WndDefault(((CWnd*)d));
    }

    internal static unsafe AFX_MSGMAP* GetCurrentColorComboBoxMessageMap(CSelectCurrentColorComboBox* d)
    {
        return GetCurrentColorComboBoxThisMessageMap();
    }

    internal static unsafe CRuntimeClass* GetCurrentColorComboBoxRuntimeClass()
    {
        return GetComboBoxBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetCurrentLineWidthComboBoxMessageMap(CSelectCurrentLineWidthComboBox* d)
    {
        return GetCurrentLineWidthComboBoxThisMessageMap();
    }

    internal static unsafe CRuntimeClass* GetSelectionCommandRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    /// <summary>
    /// Runs the shared CommandBase execute path; nothing specific to the selection filter happens
    /// here.
    /// </summary>
    internal static unsafe void ExecuteSelectionFilter(SelectionFilterCommand* d)
    {
        ExecuteCommandBase((CommandBase*)d);
    }

    internal static unsafe void FinishSelectionFilter(SelectionFilterCommand* d)
    {
    }

    internal static unsafe CObject* CreateSelectionOptionsPage()
    {
        CSelectionOptionsPage* d = ((CSelectionOptionsPage*)@new(1152ul));
        var success = false;
        try
        {
            // Same allocate, construct and release-on-throw sequence as CreateSelectColorWnd,
            // except that this constructor takes only the pointer.
            var temp = d != null ? ConstructSelectionOptionsPage(d) : (CSelectionOptionsPage*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetSelectionOptionsPageRuntimeClass()
    {
        return GetOptionsPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSelectionOptionsPageMessageMap(CSelectionOptionsPage* d)
    {
        return GetSelectionOptionsPageThisMessageMap();
    }

    internal static unsafe void OnSelectionOptionsCommand(CSelectionOptionsPage* d, uint
 nID)
    {
        // Saves control values into members (UpdateData with 1) and refreshes the options even
        // when that save reports failure, unlike ApplySelectionOptions, which checks the result.
        WndUpdateData(((CWnd*)d), 1);
        UpdateSelectionOptions(d);
    }

    internal static unsafe void ApplySelectionOptions(CSelectionOptionsPage* d)
    {
        // UpdateSelectionOptions runs only when WndUpdateData returns nonzero, so a failed
        // transfer from controls to members leaves the current options as they were.
        if (WndUpdateData(((CWnd*)d), 1) != 0)
        {
            UpdateSelectionOptions(d);
        }
    }

    internal static unsafe void OnSelectionOptionsHScroll(CSelectionOptionsPage* d, uint
 nSBCode, uint nPos, CScrollBar* pScrollBar)
    {
        // Only the scroll bar whose dialog control ID is 2465 causes the controls to be saved and
        // the preview to be redrawn. Other scroll bars go straight to base handling.
        if (WndGetDlgCtrlID(((CWnd*)pScrollBar)) == 2465)
        {
            WndUpdateData(((CWnd*)d), 1);
            UpdateSelectionOptionsPreview(d);
        }
        // The base horizontal-scroll handler runs for every scroll bar, after any preview update,
        // so normal scrolling behaviour is kept.
        WndOnHScroll(((CWnd*)d), nSBCode, nPos, pScrollBar);
    }

    internal static unsafe CRuntimeClass* GetSelectionOptionsRuntimeClass()
    {
        return GetSelectionOptionsBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSelectLineTypeComboBoxMessageMap(CSelectLineTypeComboBox* d)
    {
        return GetSelectLineTypeComboBoxThisMessageMap();
    }

    internal static unsafe void MeasureLineTypeItem(CSelectLineTypeComboBox* d, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
    }

    internal static unsafe CRuntimeClass* GetSelectLineTypeRuntimeClass()
    {
        // Line-type combo boxes report the control-bar base runtime class, not a combo-box one.
        return GetControlBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSelectLineWidthComboBoxMessageMap(CSelectLineWidthComboBox* d)
    {
        return GetSelectLineWidthComboBoxThisMessageMap();
    }

    internal static unsafe AFX_MSGMAP* GetSelectUserColorWndMessageMap(CSelectUserColorWnd* d)
    {
        return GetSelectUserColorWndThisMessageMap();
    }

    internal static unsafe void OnSelectUserColorLButtonUp(CSelectUserColorWnd* d, uint
 nFlags, CPoint point)
    {
        // Default processing runs first; SelectUserColorAt then receives the original flags and
        // click point.
        WndDefault(((CWnd*)d));
        SelectUserColorAt(d, nFlags, point);
    }

    internal static unsafe int CanEditSettingParameter(SettingParameterItem* d)
    {
        // Editing is always allowed; the item pointer is not examined.
        return 1;
    }

    internal static unsafe CRuntimeClass* GetSettingParameterRuntimeClass()
    {
        return GetParameterItemBaseRuntimeClass();
    }

    internal static unsafe int CopySettingParameter(SettingParameterItem* d, ParameterItemBase* paramItem)
    {
        // paramItem is cast to SettingParameterItem without a type check, so callers must pass
        // that type. Success (1) is reported whatever the assignment does.
        AssignSettingParameter(d, ((SettingParameterItem*)paramItem));
        return 1;
    }

    internal static unsafe CRuntimeClass* GetParameterItemRuntimeClass3()
    {
        return GetParameterBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetHatchPatternDialogMessageMap(CShapeHatchPatternSettingDialog* d)
    {
        return GetHatchPatternDialogThisMessageMap();
    }

    internal static unsafe CRuntimeClass* GetShapeSettingRuntimeClass()
    {
        return GetShapeSettingBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSkyViewBarMessageMap(CSkyViewBar* d)
    {
        return GetSkyViewBarThisMessageMap();
    }

    internal static unsafe void OnSkyViewBarSize(CSkyViewBar* d, uint nType, int
 cx, int cy)
    {
        // Base docking-bar sizing runs first, then LayoutSkyViewBar arranges the bar's contents.
        // cx and cy reach only the base call.
        DockingControlBarOnSize(((CBCGPDockingControlBar*)d), nType, cx, cy);
        LayoutSkyViewBar(d);
    }

    internal static unsafe void OnUpdateSkyViewBar(CSkyViewBar* d, CCmdUI* pCmdUI)
    {
    }

    internal static unsafe void OnInitialSkyViewBarUpdate(CSkyViewBar* d)
    {
    }

    internal static unsafe CRuntimeClass* GetSkyViewRuntimeClass()
    {
        return GetWndBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSkyViewBarWndMessageMap(CSkyViewBarWnd* d)
    {
        return GetSkyViewBarWndThisMessageMap();
    }

    internal static unsafe void OnSkyViewBarWndLButtonDown(CSkyViewBarWnd* d, uint
 nFlags, CPoint point)
    {
        // The click handler runs before default processing, and its return value is ignored here.
        HandleSkyViewBarWndClick(d);
        WndDefault(((CWnd*)d));
    }

    internal static unsafe void OnSkyViewBarWndRButtonUp(CSkyViewBarWnd* d, uint
 nFlags, CPoint point)
    {
        // Default processing runs only when HandleSkyViewBarWndClick returns 0, so a right-click
        // it has handled does not also reach the default window procedure.
        if (HandleSkyViewBarWndClick(d) == 0)
        {
            WndDefault(((CWnd*)d));
        }
    }

    internal static unsafe int OnSkyViewBarWndMouseActivate(CSkyViewBarWnd* d, CWnd* pDesktopWnd, uint nHitTest, uint
 message)
    {
        // Focus moves to this window before default activation. The default result is cast to int
        // and returned as the activation answer.
        WndSetFocus(((CWnd*)d));
        return ((int)WndDefault(((CWnd*)d)));
    }

    internal static unsafe void OnSkyViewBarWndKeyDown(CSkyViewBarWnd* d, uint
 nChar, uint nRepCnt, uint nFlags)
    {
        // Key presses go only to default processing; nChar, nRepCnt and nFlags are not read here.
        WndDefault(((CWnd*)d));
    }

    internal static unsafe int LoadSkyViewToolBarState(CSkyViewToolBar* d, char* lpszProfileName, int
 nIndex, uint uiID)
    {
        // Like the search toolbar, the sky view toolbar returns 0 from all three state methods and
        // touches no profile data.
        return 0;
    }

    internal static unsafe int SaveSkyViewToolBarState(CSkyViewToolBar* d, char* lpszProfileName, int nIndex, uint
 uiID)
    {
        return 0;
    }

    internal static unsafe int ResetSkyViewToolBarState(CSkyViewToolBar* d)
    {
        return 0;
    }

    internal static unsafe void UpdateSkyViewToolBarCommands(CSkyViewToolBar* d, CFrameWnd*
 pTarget, int bDisableIfNoHndler)
    {
        // Uses the same target substitution as the search toolbar: the parent frame replaces
        // pTarget.
        ToolBarOnUpdateCmdUI(((CBCGPToolBar*)d), (CFrameWnd*)GetParentFrameWnd(((CWnd*)d)), bDisableIfNoHndler);
    }

    internal static unsafe CObject* CreateSnapAppearanceOptionsPage()
    {
        CSnapAppearanceOptionsPage* d = ((CSnapAppearanceOptionsPage*)@new(880ul));
        var success = false;
        try
        {
            // Same allocate, construct and release-on-throw sequence as the other factories.
            var temp = d != null ? ConstructSnapAppearanceOptionsPage(d) : (CSnapAppearanceOptionsPage*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetSnapAppearanceRuntimeClass()
    {
        return GetOptionsPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSnapAppearanceMessageMap(CSnapAppearanceOptionsPage* d)
    {
        return GetSnapAppearanceThisMessageMap();
    }

    internal static unsafe void DisposeGraphicsPath(Gdiplus.GraphicsPath* d)
    {
        // Reads the first eight bytes of the GraphicsPath wrapper as the native GDI+ path handle
        // and passes it to GdipDeletePath. The wrapper itself is not freed here.
        GdipDeletePath(*(long*)d);
    }

    /// <summary>
    /// Returns 0 on success, EINVAL (22) for a null pointer and ERANGE (34) when the destination is
    /// too small. Each error path sets errno and calls the invalid-parameter handler before
    /// returning.
    /// </summary>
    internal static unsafe int CopyMemorySafe2(void* _Destination,
 ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-length copy succeeds before any pointer check, so null pointers are accepted when
        // _SourceSize is 0.
        if (_SourceSize == 0ul)
        {
            return 0;
        }
        if (_Destination == (void*)0)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == (void*)0)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Example: _DestinationSize 8 with _SourceSize 16 fails here with 34 and nothing is
        // written. Equal sizes are allowed.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove, unlike memcpy, keeps the copy correct when source and destination overlap.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe CObject* CreateSnapOptionsPage()
    {
        CSnapOptionsPage* d = ((CSnapOptionsPage*)@new(912ul));
        var success = false;
        try
        {
            // Same factory sequence; only the allocation size and constructor differ.
            var temp = d != null ? ConstructSnapOptionsPage(d) : (CSnapOptionsPage*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetSnapOptionsRuntimeClass()
    {
        return GetOptionsPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSnapOptionsMessageMap(CSnapOptionsPage* d)
    {
        return GetSnapOptionsThisMessageMap();
    }

    internal static unsafe void MeasureSnapOptionsItem(CSnapOptionsPage* d, int nIDCtl,
 tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        // Measure requests go straight to base CWnd handling with the control ID and structure
        // unchanged.
        WndOnMeasureItem(((CWnd*)d), nIDCtl, lpMeasureItemStruct);
    }

    internal static unsafe AFX_MSGMAP* GetSplashWndMessageMap(CSplashWnd* d)
    {
        return GetSplashWndThisMessageMap();
    }

    internal static void SetSplashEnabled(int enable)
    {
        // Only stores enable in the static field showSplashWindow. No window is shown or hidden by
        // this call itself.
        showSplashWindow = enable;
    }

    internal static unsafe CRuntimeClass* GetSplashRuntimeClass()
    {
        return GetSplashBaseRuntimeClass();
    }

    /// <summary>
    /// Scales a width and height in place toward the range from min to max while keeping their
    /// proportion. First the larger side is brought down to max if either side is above it. Then a
    /// small side is brought up toward min. It returns 1 in every case.
    /// </summary>
    internal static unsafe int ClampItemSize(CDJ2SrvrItem* d, double*
 sizeX, double* sizeY, double min, double max)
    {
        var temp1 = *sizeX;
        double temp2;
        // Example: 400 by 200 with max 100 gives a ratio of 4, so sizeX becomes 100 and sizeY 50.
        // A tie goes to the X side because of >=.
        if ((temp1 > max) || (*sizeY > max))
        {
            temp2 = *sizeY;
            if (temp1 >= temp2)
            {
                var temp3 = temp1 / max;
                // A ratio that is not positive, for instance from a negative max, leaves both
                // sides as they are.
                if (temp3 > 0d)
                {
                    *sizeX = max;
                    *sizeY = *sizeY / temp3;
                }
            }
            else
            {
                var temp3 = temp2 / max;
                if (temp3 > 0d)
                {
                    *sizeY = max;
                    *sizeX = *sizeX / temp3;
                }
            }
        }
        // The possibly shrunk values are read again so the min pass works on what the max pass
        // produced.
        temp1 = *sizeX;
        temp2 = *sizeY;
        // When both sides are below min, the larger side is raised to exactly min. Example: 2 by 5
        // with min 10 gives a ratio of 0.5, so sizeY becomes 10 and sizeX 4. On a tie the Y side
        // is raised.
        if ((temp1 < min) && (temp2 < min))
        {
            if (temp1 <= temp2)
            {
                var temp3 = temp2 / min;
                if (temp3 > 0d)
                {
                    *sizeY = min;
                    *sizeX = *sizeX / temp3;
                }
            }
            else
            {
                var temp3 = temp1 / min;
                if (temp3 > 0d)
                {
                    *sizeX = min;
                    *sizeY = *sizeY / temp3;
                }
            }
        }
        else if ((temp1 < min) || (temp2 < min))
        {
            if (temp1 <= temp2)
            {
                var temp3 = temp1 / min;
                // Example with min 10: 6 by 50 gives a ratio of 0.6, so sizeX becomes 10 and sizeY
                // about 83.3. For 4 by 50 the ratio is 0.4, which is not above 0.5, so nothing
                // changes.
                if (temp3 > 0.5)
                {
                    *sizeX = min;
                    *sizeY = *sizeY / temp3;
                }
            }
            else
            {
                var temp3 = temp2 / min;
                if (temp3 > 0.5)
                {
                    *sizeY = min;
                    *sizeX = *sizeX / temp3;
                }
            }
        }
        return 1;
    }

    internal static unsafe int GetItemExtent(CDJ2SrvrItem* d, tagDVASPECT nDrawAspect, CSize* size)
    {
        // Forwards the extent query to the COleServerItem base and returns its result code
        // unchanged.
        return OleServerItemGetExtent(((COleServerItem*)d), nDrawAspect, size);
    }

    internal static unsafe int GetItemSizeRequest(CDJ2SrvrItem* d, CDC* pDC, CSize* rSize)
    {
        // Always reports 1 and leaves *rSize as it was.
        return 1;
    }

    internal static unsafe void RegisterExitHandler()
    {
        // _atexit_m registers OnModuleExit to run when the module shuts down. Calling this method
        // twice registers the handler twice.
        _atexit_m(&OnModuleExit);
    }

    internal static unsafe CRuntimeClass* GetServerItemRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteStretch2d(Stretch2dCommand* d)
    {
        // Like the other Execute methods, this runs only the shared CommandBase execute path.
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static unsafe AFX_MSGMAP* GetStyleSettingMessageMap(CStyleSettingDialog* d)
    {
        return GetStyleSettingThisMessageMap();
    }

    internal static unsafe void OnStyleNotifySelChanged(CStyleSettingDialog* d, tagNMHDR*
 pNMHDR, long* pResult)
    {
        // The handler runs first, and *pResult is set to 0 after it, so any value the handler left
        // there is overwritten.
        OnStyleSelectionChanged(d);
        *pResult = 0;
    }

    internal static unsafe void OnStyleNotifyActivate(CStyleSettingDialog* d, tagNMHDR*
 pNMHDR, long* pResult)
    {
        OnStyleActivated(d);
        *pResult = 0;
    }

    internal static unsafe void GetStyleNames(CStyleSettingDialog* d, CStringArray* styleNameList)
    {
        // The list is emptied first, so it stays empty when GetFeatureSettingStyles returns null.
        // Otherwise CollectStyleNames fills it, with flag 1.
        SetStringArraySize(styleNameList, 0, -1);
        var styles = GetFeatureSettingStyles(d);
        if (styles != null)
        {
            CollectStyleNames(styles, styleNameList, 1);
        }
    }

    internal static unsafe CRuntimeClass* GetStyleRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe int OnSummaryInfoSetActive(CSummaryInfoPropertyPage* d)
    {
        // Prepares the page, then pushes member values into the controls (UpdateData with 0).
        // Returning 1 lets the page become active.
        PreparePropertyPage(((CDialog*)d));
        WndUpdateData(((CWnd*)d), 0);
        return 1;
    }

    internal static unsafe void OnSummaryInfoKillActive(CSummaryInfoPropertyPage* d)
    {
        // Control values are saved into members before base kill-active handling runs, and the
        // save result is not checked.
        WndUpdateData(((CWnd*)d), 1);
        PropertyPageOnKillActive(((CPropertyPage*)d));
    }

    internal static unsafe CRuntimeClass* GetSummaryInfoRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSxfOpenSettingMessageMap(CSxfConverterOpenSettingPropertyPage* d)
    {
        return GetSxfOpenSettingThisMessageMap();
    }

    internal static unsafe int OnSxfOpenSetActive(CSxfConverterOpenSettingPropertyPage* d)
    {
        // Loads in the same order as the summary page, then runs UpdateSxfOpenControls so control
        // states match the loaded values.
        PreparePropertyPage(((CDialog*)d));
        WndUpdateData(((CWnd*)d), 0);
        UpdateSxfOpenControls(d);
        return 1;
    }

    internal static unsafe void ApplySxfOpenSettings(CSxfConverterOpenSettingPropertyPage* d)
    {
        // Apply does not save control values; it only runs UpdateSxfOpenControls again.
        UpdateSxfOpenControls(d);
    }

    internal static unsafe void OnSxfOpenApply(CSxfConverterOpenSettingPropertyPage* d)
    {
        // DialogOnOk runs only after a successful transfer from controls to members, so input that
        // fails the transfer keeps the page open.
        if (WndUpdateData(((CWnd*)d), 1) != 0)
        {
            DialogOnOk(((CDialog*)d));
        }
    }

    internal static unsafe CRuntimeClass* GetSxfOpenRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetSxfSaveSettingMessageMap(CSxfConverterSaveSettingPropertyPage* d)
    {
        return GetSxfSaveSettingThisMessageMap();
    }

    internal static unsafe void OnSxfSaveOk(CSxfConverterSaveSettingPropertyPage* d)
    {
        if (WndUpdateData(((CWnd*)d), 1) != 0)
        {
            DialogOnOk(((CDialog*)d));
        }
    }

    internal static unsafe void OnSxfSaveApply(CSxfConverterSaveSettingPropertyPage* d)
    {
        if (WndUpdateData(((CWnd*)d), 1) != 0)
        {
            // Settings are applied only after a successful transfer. Unlike OnSxfSaveOk, this path
            // never calls DialogOnOk.
            ApplySxfSaveSettings(d);
        }
    }

    internal static unsafe CRuntimeClass* GetSxfSaveRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    internal static unsafe void OnSxfDrawingAttributeCancel(CSxfDrawingAttributeDialog* d)
    {
        // Cancel is handed to anog with the dialog treated as a CDialog.
        anog(((CDialog*)d));
    }

    internal static unsafe AFX_MSGMAP* GetTabViewSortMessageMap(CTabViewSortDialog* d)
    {
        return GetTabViewSortThisMessageMap();
    }

    internal static unsafe void OnTabViewSortOk(CTabViewSortDialog* d)
    {
        // No UpdateData or base OK call happens here; all OK handling is left to ApplyTabViewSort.
        ApplyTabViewSort(d);
    }

    internal static unsafe CRuntimeClass* GetTabViewRuntimeClass2()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteTangent2Line2d(Tangent2Line2dCommand* d)
    {
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static unsafe CRuntimeClass* GetTangentCommandRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteTangentLine2d(TangentLine2dCommand* d)
    {
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static unsafe CRuntimeClass* GetTangentLineRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe CObject* CreateText2dFeatureProperty()
    {
        Text2dFeatureProperty* d = ((Text2dFeatureProperty*)@new(72ul));
        var success = false;
        try
        {
            // Same factory sequence; a null block again yields a null result.
            var temp = d != null ? ConstructText2dFeatureProperty(d) : (Text2dFeatureProperty*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetText2dFeatureRuntimeClass()
    {
        return GetFeaturePropertyBaseRuntimeClass();
    }

    internal static unsafe std.SharedHandleCopy* AssignSharedHandle(std.SharedHandle* d, std.SharedHandleCopy* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }

    internal static unsafe CRuntimeClass* GetTextEditRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteTextEdit2d(TextEdit2dCommand* d)
    {
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static unsafe AFX_MSGMAP* GetTemplateSettingMessageMap(CTemplateSettingDialog* d)
    {
        return GetTemplateSettingThisMessageMap();
    }

    internal static unsafe AFX_MSGMAP* GetTextEditDialogMessageMap(CTextEditDialog* d)
    {
        return GetTextEditDialogThisMessageMap();
    }

    internal static unsafe void RefreshTextEdit(CTextEditDialog* d)
    {
        // Calls the two-argument overload with 1.
        RefreshTextEdit(d, 1);
    }

    internal static unsafe void OnTextEditChanged(CTextEditDialog* d)
    {
        // Control values are saved into members on every change, and the result is ignored.
        WndUpdateData(((CWnd*)d), 1);
    }

    internal static unsafe void OnTextEditSize(CTextEditDialog* d, uint
 nType, int cx, int cy)
    {
        WndDefault(((CWnd*)d));
        // Default sizing runs before the controls are laid out again.
        LayoutTextEditControls(d);
    }

    internal static unsafe void EnableTextEdit(CTextEditDialog* d)
    {
        WndUpdateData(((CWnd*)d), 1);
    }

    internal static unsafe void OnTextEditClosed(CTextEditDialog* d)
    {
    }

    internal static unsafe CObject* CreateTextParameterItem()
    {
        TextParameterItem* d = ((TextParameterItem*)@new(96ul));
        var success = false;
        try
        {
            // Same factory sequence as CreateText2dFeatureProperty, with a larger allocation.
            var temp = d != null ? ConstructTextParameterItem(d) : (TextParameterItem*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetTextParameterRuntimeClass()
    {
        return GetParameterItemBaseRuntimeClass();
    }

    internal static unsafe CObject* CreateTextSettingPage()
    {
        CTextSettingPage* d = ((CTextSettingPage*)@new(3616ul));
        var success = false;
        try
        {
            // Same factory sequence; the allocation must fit the whole text setting page object.
            var temp = d != null ? ConstructTextSettingPage(d) : (CTextSettingPage*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetTextSettingRuntimeClass()
    {
        return GetFeatureSettingPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetTextSettingMessageMap(CTextSettingPage* d)
    {
        return GetTextSettingThisMessageMap();
    }

    internal static unsafe void ApplyTextPreset2164(CTextSettingPage* d)
    {
        // Each ApplyTextPreset method passes its own preset ID to the shared feature-setting
        // routine and then refreshes the page's controls. The refresh must come second so the
        // controls show the preset just applied.
        ApplyFeatureSettingPreset(((CFeatureSettingPropertyPage*)d), 2164);
        UpdateTextSettingControls(d);
    }

    internal static unsafe void ApplyTextPreset2161(CTextSettingPage* d)
    {
        ApplyFeatureSettingPreset(((CFeatureSettingPropertyPage*)d), 2161);
        UpdateTextSettingControls(d);
    }

    internal static unsafe void ApplyTextPreset2162(CTextSettingPage* d)
    {
        ApplyFeatureSettingPreset(((CFeatureSettingPropertyPage*)d), 2162);
        UpdateTextSettingControls(d);
    }

    internal static unsafe void ApplyTextPreset2163(CTextSettingPage* d)
    {
        ApplyFeatureSettingPreset(((CFeatureSettingPropertyPage*)d), 2163);
        UpdateTextSettingControls(d);
    }

    internal static unsafe void ApplyTextPreset2079(CTextSettingPage* d)
    {
        ApplyFeatureSettingPreset(((CFeatureSettingPropertyPage*)d), 2079);
        UpdateTextSettingControls(d);
    }

    internal static unsafe void ApplyTextPreset2080(CTextSettingPage* d)
    {
        ApplyFeatureSettingPreset(((CFeatureSettingPropertyPage*)d), 2080);
        UpdateTextSettingControls(d);
    }

    internal static unsafe void ApplyTextPreset2081(CTextSettingPage* d)
    {
        ApplyFeatureSettingPreset(((CFeatureSettingPropertyPage*)d), 2081);
        UpdateTextSettingControls(d);
    }

    internal static unsafe void ResetTextSettingPage(CTextSettingPage* d)
    {
        // Resets through the shared feature-setting page routine, with flag 1.
        ResetFeatureSettingPage(((CFeatureSettingPropertyPage*)d), 1);
    }

    internal static unsafe void OnTextSettingPageDeactivate(CTextSettingPage* d)
    {
    }

    internal static unsafe CRuntimeClass* GetTextSettingPageRuntimeClass()
    {
        // Although named for the text setting page, this returns the command base runtime class.
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteTolerance2d(Tolerance2dCommand* d)
    {
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static unsafe CObject* CreateTolerance2dFeatureProperty()
    {
        Tolerance2dFeatureProperty* d = ((Tolerance2dFeatureProperty*)@new(72ul));
        var success = false;
        try
        {
            // Same factory sequence as the text feature property, with the same allocation size.
            var temp = d != null ? ConstructTolerance2dFeatureProperty(d) : (Tolerance2dFeatureProperty*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetTolerance2dFeatureRuntimeClass()
    {
        return GetFeaturePropertyBaseRuntimeClass();
    }

    internal static unsafe CRuntimeClass* GetToleranceEditRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetToleranceEditMessageMap(CToleranceEditDialog* d)
    {
        return GetToleranceEditThisMessageMap();
    }

    internal static unsafe void OnToleranceFocus(CToleranceEditDialog* d)
    {
        // Looks up dialog item 2489. When that item is missing, nothing happens.
        var control = WndGetDlgItem(((CWnd*)d), 2489);
        if (control != null)
        {
            // Passes 1 when the window that has keyboard focus is that item, otherwise 0. The
            // comparison uses the CWnd that WndFromHandle maps from the focus handle.
            SetToleranceFocus(d, WndFromHandle(GetFocus()) == control ? 1 : 0);
        }
    }

    /// <summary>
    /// Maps button IDs to tolerance groups by their offset from 2480: offsets 0 to 2 give 0,
    /// offsets 3 to 5 give 2 and offsets 6 to 9 give 3. No ID yields 1.
    /// </summary>
    internal static unsafe void OnToleranceButton(CToleranceEditDialog* d, uint
 nID)
    {
        int index = 0;
        // nID is unsigned, so an ID below 2480 wraps to a huge offset, matches no case and keeps
        // the default index 0, as does any offset above 9. Example: 2485 gives offset 5 and group
        // 2.
        switch (nID - 2480)
        {
        case 0:
        case 1:
        case 2:
            index = 0;
            break;
        case 3:
        case 4:
        case 5:
            index = 2;
            break;
        case 6:
        case 7:
        case 8:
        case 9:
            index = 3;
            break;
        }
        SelectToleranceGroup(d, index);
    }

    /// <summary>
    /// Removes one trailing backslash when the string ends in an odd number of backslashes, and
    /// leaves the string alone when that number is even. An empty string is left unchanged.
    /// </summary>
    internal static unsafe void TrimTrailingBackslash(CToleranceEditDialog* d, ATL.StringRef* text)
    {
        if (!IsStringEmpty(((ATL.StringDataView*)text)))
        {
            // slashCount holds the full string length, not a count of backslashes.
            var slashCount = GetStringLength(((ATL.StringDataView*)text));
            if (GetStringCharAt(((ATL.StringDataView*)text), slashCount - 1) == '\\')
            {
                if (slashCount > 1)
                {
                    // temp counts the trailing backslashes plus one. It starts at 2 for the last
                    // backslash and grows by one for each further backslash found while scanning
                    // left.
                    var temp = 2;
                    if (2 <= slashCount)
                    {
                        var index = slashCount - 2;
                        while (GetStringCharAt(((ATL.StringDataView*)text), index) == '\\')
                        {
                            temp++;
                            index--;
                            // The loop stops once temp passes the length, which happens only when
                            // every character is a backslash. This keeps index from going below 0.
                            if (temp > slashCount)
                            {
                                break;
                            }
                        }
                    }
                    // An odd temp means an even run, which is kept. Example: "a" followed by two
                    // backslashes (length 3) ends with temp 3 and is kept. "a" followed by one
                    // backslash ends with temp 2 and becomes "a".
                    if ((temp & 1) != 0)
                    {
                        return;
                    }
                }
                // A string made of a single backslash also reaches this line and becomes empty.
                DeleteStringChars(text, slashCount - 1, 1);
            }
        }
    }

    internal static unsafe CObject* CreateToleranceParameterItem()
    {
        ToleranceParameterItem* d = ((ToleranceParameterItem*)@new(104ul));
        var success = false;
        try
        {
            // Same factory sequence as the other parameter items.
            var temp = d != null ? ConstructToleranceParameterItem(d) : (ToleranceParameterItem*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetToleranceParameterRuntimeClass()
    {
        return GetParameterItemBaseRuntimeClass();
    }

    internal static unsafe CObject* CreateTreeDialog()
    {
        CTreeDialog* d = ((CTreeDialog*)@new(1064ul));
        var success = false;
        try
        {
            // The constructor gets a null pointer and 0 as its extra arguments.
            var temp = d != null ? ConstructTreeDialog(d, null, 0) : (CTreeDialog*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetTreeDialogRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetTreeDialogMessageMap(CTreeDialog* d)
    {
        return GetTreeDialogThisMessageMap();
    }

    internal static unsafe CRuntimeClass* GetTrimRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteTrim2d(Trim2dCommand* d)
    {
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static void Placeholder()
    {
    }

    internal static unsafe CRuntimeClass* GetUndoRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteUndo(UndoCommand* d)
    {
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static unsafe void OnUndoChanged(UndoCommand* d)
    {
    }

    internal static unsafe CRuntimeClass* GetUserDefinedHatchRuntimeClass()
    {
        return GetOptionsPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetHatchPatternListMessageMap(CUserDefinedHatchPatternListCtrl* d)
    {
        return GetHatchPatternListThisMessageMap();
    }

    internal static unsafe CRuntimeClass* GetUserDefinedPropertiesRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetUserDefinedPropertiesMessageMap(CUserDefinedPropertiesPropertyPage* d)
    {
        return GetUserDefinedPropertiesThisMessageMap();
    }

    internal static unsafe void OnUserDefinedNotifyTreeSel(CUserDefinedPropertiesPropertyPage* d, tagNMHDR*
 pNMHDR, long* pResult)
    {
        OnUserDefinedTreeSelectionChanged(d);
        *pResult = 0;
    }

    internal static unsafe CRuntimeClass* GetUserDefinedPropertyRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetUserDefinedPropertyMessageMap(CUserDefinedPropertyDialog* d)
    {
        return GetUserDefinedPropertyThisMessageMap();
    }

    internal static unsafe void OnUserDefinedPropertyInit(CUserDefinedPropertyDialog* d)
    {
    }

    internal static unsafe CRuntimeClass* GetUserOriginRuntimeClass()
    {
        return GetCommandBaseRuntimeClass();
    }

    internal static unsafe void ExecuteUserOrigin2d(UserOrigin2dCommand* d)
    {
        ExecuteCommandBase(((CommandBase*)d));
    }

    internal static unsafe void OnUserOriginMouse(UserOrigin2dCommand* d, CPoint* mousePixelPoint, NativePoint2d*
 mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    internal static unsafe CRuntimeClass* GetUserOriginPointRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe CRuntimeClass* GetUserOriginTargetRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe CObject* CreateUserRegisterPropertyPage()
    {
        CUserRegisterPropertyPage* d = ((CUserRegisterPropertyPage*)@new(392ul));
        var success = false;
        try
        {
            // Same factory sequence; the allocation must cover the whole registration page.
            var temp = d != null ? ConstructUserRegisterPropertyPage(d) : (CUserRegisterPropertyPage*)null;
            success = true;
            return (CObject*)temp;
        }
        finally
        {
            if (!success)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, d);
            }
        }
    }

    internal static unsafe CRuntimeClass* GetUserRegisterRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe AFX_MSGMAP* GetUserRegisterMessageMap(CUserRegisterPropertyPage* d)
    {
        return GetUserRegisterThisMessageMap();
    }

    internal static unsafe int OnUserRegisterSetActive(CUserRegisterPropertyPage* d)
    {
        // Set-active defers to the property page base call and returns its result unchanged.
        return CallPropertyPageBase(((CPropertyPage*)d));
    }

    internal static unsafe CRuntimeClass* GetUserRegisterSheetRuntimeClass()
    {
        return GetPropertySheetBaseRuntimeClass();
    }

    internal static unsafe int ValidateUserRegisterSheet(CUserRegisterPropertySheet* d)
    {
        // Defers to the property sheet base call and returns its result unchanged.
        return CallPropertySheetBase(((CPropertySheet*)d));
    }

    internal static unsafe CRuntimeClass* GetUserRegisterSheetPageRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe int OnUserRegisterStartQuery(CUserRegisterStartPropertyPage* d)
    {
        return CallPropertyPageBase(((CPropertyPage*)d));
    }

    internal static unsafe CRuntimeClass* GetUserRegisterStartRuntimeClass()
    {
        return GetPropertyPageBaseRuntimeClass();
    }

    internal static unsafe int OnUserRegisterUpgradeQuery(CUserRegisterUpgradePropertyPage* d)
    {
        return CallPropertyPageBase(((CPropertyPage*)d));
    }

    internal static unsafe CRuntimeClass* GetUserRegisterUpgradeRuntimeClass()
    {
        return GetUpgradePageBaseRuntimeClass();
    }

    internal static unsafe std.SharedHandlePairCopy* AssignSharedHandlePair(std.SharedHandlePair* d, std.SharedHandlePairCopy* e)
    {
        *(long*)e = *(long*)d;
        return e;
    }

    internal static unsafe CRuntimeClass* GetUserRegisterFormRuntimeClass()
    {
        return GetDialogBaseRuntimeClass();
    }

    /// <summary>
    /// Does nothing when no integration is attached. Otherwise the add-in paths are read from the
    /// live integration and saved first, then UnloadAllAddIns runs, and only after that is the
    /// integration disconnected.
    /// </summary>
    internal static unsafe void DisconnectLibraryHookup(RcLibraryHookup* d)
    {
        if (GetVstaIntegration(((VstaIntegrationHandle*)d)) != null)
        {
            SaveAddInPaths(d, GetVstaIntegrationInstance(((VstaIntegrationHandle*)d)).AddInPaths);
            UnloadAllAddIns(d);
            GetVstaIntegrationInstance(((VstaIntegrationHandle*)d)).Disconnect();
        }
    }

    internal static unsafe int LoadAddIn2(RcLibraryHookup* d, int
 index)
    {
        // Returns 0 when GetVstaIntegration gives null, otherwise maps LoadAddIn's bool to 1 or 0.
        // The integration is fetched twice, and LoadAddIn receives null as its first argument.
        return GetVstaIntegration(((VstaIntegrationHandle*)d)) != null ? (GetVstaIntegration(((VstaIntegrationHandle*)d)).LoadAddIn(null, index) ? 1 : 0) : 0;
    }

    internal static unsafe int UnloadAddIn2(RcLibraryHookup* d, int index)
    {
        // Same null handling and bool-to-int mapping as LoadAddIn2; index is passed through
        // unchecked.
        return GetVstaIntegration(((VstaIntegrationHandle*)d)) != null ? (GetVstaIntegration(((VstaIntegrationHandle*)d)).UnloadAddIn(index) ? 1 : 0) : 0;
    }

    internal static unsafe int GetAddInCount(RcLibraryHookup* d)
    {
        // A null integration and a null AddInList both give 0, so callers can loop from 0 to the
        // count without further checks.
        var temp1 = GetVstaIntegration(((VstaIntegrationHandle*)d));
        List<AddInInfo> temp2;
        return (temp1 != null) && ((temp2 = temp1.AddInList) != null) ? temp2.Count : 0;
    }

    internal static unsafe int GetScriptCount(RcLibraryHookup* d)
    {
        // Same null handling as GetAddInCount, applied to ScriptList.
        var temp1 = GetVstaIntegration(((VstaIntegrationHandle*)d));
        List<ScriptInfo> temp2;
        return (temp1 != null) && ((temp2 = temp1.ScriptList) != null) ? temp2.Count : 0;
    }

    internal static unsafe int RunScript(RcLibraryHookup* d, int index)
    {
        // index is passed through unchecked, so the valid range is whatever RunScript on the
        // Scripting object accepts.
        return GetVstaIntegration(((VstaIntegrationHandle*)d)) != null ? (GetVstaIntegration(((VstaIntegrationHandle*)d)).Scripting.RunScript(index) ? 1 : 0) : 0;
    }

    internal static unsafe int RunEventScript(RcLibraryHookup* d, string
 eventName, object sender, EventArgs e)
    {
        // eventName, sender and e pass through unchanged; only the bool outcome comes back, as 1
        // or 0.
        return GetVstaIntegration(((VstaIntegrationHandle*)d)) != null ? (GetVstaIntegration(((VstaIntegrationHandle*)d)).Scripting.RunEventScript(eventName, sender, e) ? 1 : 0) : 0;
    }

    internal static unsafe int RunWindowScript(RcLibraryHookup* d, string
 scriptCode, ScriptResult result)
    {
        // scriptCode and result are passed through; the int return reports only the bool outcome.
        return GetVstaIntegration(((VstaIntegrationHandle*)d)) != null ? (GetVstaIntegration(((VstaIntegrationHandle*)d)).Scripting.RunWindowScript(scriptCode, result) ? 1 : 0) : 0;
    }

    internal static unsafe int ResetWindowScript(RcLibraryHookup* d)
    {
        // Returns 0 both when no integration exists and when the reset itself reports false.
        return GetVstaIntegration(((VstaIntegrationHandle*)d)) != null ? (GetVstaIntegration(((VstaIntegrationHandle*)d)).Scripting.ResetWindowScript() ? 1 : 0) : 0;
    }

    internal static unsafe IEnumerable<ScriptIntelliSenseData> GetIntelliSenseData(RcLibraryHookup* d, string scriptCode,
 int position)
    {
        var temp = GetVstaIntegration(((VstaIntegrationHandle*)d));
        if (temp != null)
        {
            // Returns the sequence from GetIntelliSenseDataListAsync as it is, with no waiting
            // added here.
            return temp.Scripting.GetIntelliSenseDataListAsync(scriptCode, position);
        }
        // A new empty array stands in when no integration exists, so callers can always enumerate
        // the result without a null check.
        return new ScriptIntelliSenseData[0];
    }
}
