/*
 * Holds static functions that stand in for member functions of native window, view, toolbar,
 * dialog, command and parameter-item types; each takes the object as its first pointer argument
 * `d` and mostly forwards to a base-class routine. The Create functions share one pattern:
 * allocate a fixed-size block, run the type's constructor in it, and free the block through the
 * unwind helper if the constructor throws. Runtime-class and message-map getters ignore `d` and
 * return shared descriptors, so many types resolve to the same base lookup. A GCHandle kept in the
 * first eight bytes of a LicenseServiceClientRoot links a native object to a managed
 * LicenseServiceClient; the intended call order is Alloc, Set, Get, Free. The length, point and
 * angle text helpers read static unit settings, which LoadUnitSettingsFromDocument and
 * SetConstValues fill in, so those should run first if the document's settings are to apply.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Uses the same descriptor from GetSharedBaseRuntimeClass as the LineType, LineWidth, List and
    /// Multi parameter items further down.
    /// </summary>
    internal static CRuntimeClass* GetLayerPreviewRuntimeClass() => GetSharedBaseRuntimeClass();
    /// <summary>
    /// `d` is not read; every instance gets the same message map.
    /// </summary>
    internal static AFX_MSGMAP* GetLayerPreviewMessageMap(CLayerPreviewWnd* d) => GetLayerPreviewThisMessageMap();
    /// <summary>
    /// Returns 0 without drawing, so this handler never fills the background itself.
    /// </summary>
    internal static int LayerPreviewEraseBackground(CLayerPreviewWnd* d, CDC* pDC) => 0;

    /// <summary>
    /// Returns null if AllocateMemory returns null. If ConstructLayerTableView throws, the raw
    /// block is released before the exception propagates. On success the caller owns the
    /// constructed object.
    /// </summary>
    internal static CObject* CreateLayerTableView()
    {
        CLayerTableView* view = (CLayerTableView*)AllocateMemory(6872ul);
        bool constructed = false;
        CLayerTableView* result;
        try
        {
            // The null test skips construction when allocation gave nothing back; result is then
            // null and `constructed` still becomes true, so the finally block frees nothing.
            result = view != null ? ConstructLayerTableView(view) : null;
            // This is reached only after the constructor returns normally; while it is false, the
            // finally block treats the block as raw storage that still needs releasing.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // The block is released through ___CxxCallUnwindDelDtor with DeleteMemory as the
                // deleter. This runs only on the exception path, so a half-built object never
                // reaches the caller.
                ___CxxCallUnwindDelDtor(&DeleteMemory, view);
            }
        }
        // The result is returned as a CObject* so that generic creation code can hold it without
        // knowing the concrete type.
        return (CObject*)result;
    }

    internal static CRuntimeClass* GetLayerTableViewRuntimeClass() => GetLayerTableViewBaseRuntimeClass();
    internal static AFX_MSGMAP* GetLayerTableViewMessageMap(CLayerTableView* d) => GetLayerTableViewThisMessageMap();
    internal static int LayerTableViewEraseBackground(CLayerTableView* d, CDC* pDC) => 0;
    /// <summary>
    /// Runs default processing before relayout, so UpdateLayerTableLayout runs after the default
    /// handling of the size message. The nType, cx and cy parameters are not read here.
    /// </summary>
    internal static void OnLayerTableViewSize(CLayerTableView* d, uint nType, int cx, int cy)
    {
        DefaultWindowProc((CWnd*)d);
        UpdateLayerTableLayout(d);
    }
    /// <summary>
    /// This handler and the next two pass straight through to the base view or window handlers,
    /// with `d` cast to the base type.
    /// </summary>
    internal static void OnLayerTableViewInitialUpdate(CLayerTableView* d) => ViewOnInitialUpdate((CView*)d);
    internal static void OnLayerTableViewActivate(CLayerTableView* d, uint nState, CFrameWnd* pFrameWnd) => ViewOnActivateView((CView*)d, nState, pFrameWnd);
    internal static void OnLayerTableViewFocusChange(CLayerTableView* d, CWnd* pOldWnd) => WndOnSetFocus((CWnd*)d, pOldWnd);
    /// <summary>
    /// Always writes 0 to *pResult and returns 0, whatever the notification is.
    /// </summary>
    internal static int OnLayerTableViewNotifyResult(CLayerTableView* d, uint nID, tagNMHDR* pNMHDR, long* pResult)
    {
        *pResult = 0;
        return 0;
    }
    /// <summary>
    /// Refreshes with a second argument of 0, whereas OnLayerTableViewRefresh passes 1; *pResult is
    /// cleared only after the refresh returns.
    /// </summary>
    internal static void OnLayerTableViewNotifyItem(CLayerTableView* d, tagNMHDR* pNMHDR, long* pResult)
    {
        RefreshLayerTable(d, 0);
        *pResult = 0;
    }
    /// <summary>
    /// Dispatches on exactly three command IDs, each to a different layer operation. Any other ID
    /// falls through and does nothing.
    /// </summary>
    internal static void OnLayerTableViewExtentCommand(CLayerTableView* d, uint nID)
    {
        if (nID == 37272)
        {
            InsertObjectToActiveLayer(d);
        }
        else if (nID == 37271)
        {
            CopyObjectToActiveLayer(d);
        }
        else if (nID == 37273)
        {
            DeleteObjectFromLayer(d);
        }
    }
    /// <summary>
    /// Only two IDs are handled: 37275 selects curDocumentMode and 37276 selects allDocumentsMode.
    /// Any other ID leaves the current mode as it is.
    /// </summary>
    internal static void OnLayerTableViewExtentModeCommand(CLayerTableView* d, uint nID)
    {
        if (nID == 37275)
        {
            SetLayerTableExtentMode(d, TableViewExtentMode.curDocumentMode);
        }
        else if (nID == 37276)
        {
            SetLayerTableExtentMode(d, TableViewExtentMode.allDocumentsMode);
        }
    }
    internal static void OnLayerTableViewRefresh(CLayerTableView* d) => RefreshLayerTable(d, 1);

    /// <summary>
    /// This function and the next two return 0 without touching the profile or the index, so this
    /// toolbar's state is neither loaded nor saved.
    /// </summary>
    internal static int LoadLayerTableToolBarState(CLayerTableViewToolBar* d, char* lpszProfileName, int nIndex, uint uiID) => 0;
    internal static int SaveLayerTableToolBarState(CLayerTableViewToolBar* d, char* lpszProfileName, int nIndex, uint uiID) => 0;
    internal static int GetLayerTableToolBarResetCount(CLayerTableViewToolBar* d) => 0;
    internal static CRuntimeClass* GetLayerTableToolBarRuntimeClass() => GetToolBarRuntimeClass();
    internal static AFX_MSGMAP* GetLayerTableToolBarMessageMap(CLayerTableViewToolBar* d) => GetLayerTableToolBarThisMessageMap();
    /// <summary>
    /// pTarget is ignored; the update instead targets the toolbar's owner window, cast to
    /// CFrameWnd.
    /// </summary>
    internal static void OnLayerTableToolBarUpdateCommandUI(CLayerTableViewToolBar* d, CFrameWnd* pTarget, int bDisableIfNoHndler) => ToolBarOnUpdateCmdUI((CBCGPToolBar*)d, (CFrameWnd*)GetOwnerWindow((CWnd*)d), bDisableIfNoHndler);

    internal static int LoadLayerToolBarState(CLayerToolBar* d, char* lpszProfileName, int nIndex, uint uiID) => 0;
    internal static int SaveLayerToolBarState(CLayerToolBar* d, char* lpszProfileName, int nIndex, uint uiID) => 0;
    internal static int GetLayerToolBarResetCount(CLayerToolBar* d) => 0;
    internal static AFX_MSGMAP* GetLayerToolBarMessageMap(CLayerToolBar* d) => GetLayerToolBarThisMessageMap();

    internal static AFX_MSGMAP* GetLayerTreeCtrlMessageMap(CLayerTreeCtrl* d) => GetLayerTreeCtrlThisMessageMap();
    /// <summary>
    /// Follows the window-creation convention. If default processing returns -1, creation fails and
    /// the tree is not built. Otherwise BuildLayerTree fills the control and 0 lets creation
    /// continue.
    /// </summary>
    internal static int OnLayerTreeCtrlCreate(CLayerTreeCtrl* d, tagCREATESTRUCTW* lpCreateStruct)
    {
        if ((int)DefaultWindowProc((CWnd*)d) == -1) return -1;
        BuildLayerTree(d);
        return 0;
    }
    /// <summary>
    /// A null hItem returns null without calling GetTreeItemData; otherwise the item's data is
    /// returned as a LayerFeature pointer.
    /// </summary>
    internal static LayerFeature* GetLayerFeatureFromItem(CLayerTreeCtrl* d, _TREEITEM* hItem) => hItem != null ? GetTreeItemData((CTreeCtrl*)d, hItem) : null;
    /// <summary>
    /// pWnd and pos are not read; only default window processing runs.
    /// </summary>
    internal static void OnLayerContextMenu(CWnd* d, CWnd* pWnd, CPoint pos) => DefaultWindowProc(d);

    /// <summary>
    /// Uses the same allocate, construct and release-on-throw pattern as CreateLayerTableView, with
    /// a 480-byte block.
    /// </summary>
    internal static CObject* CreateLead2dCommand()
    {
        DJ2Command.Lead2dCommand* command = (DJ2Command.Lead2dCommand*)AllocateMemory(480ul);
        bool constructed = false;
        DJ2Command.Lead2dCommand* result;
        try
        {
            result = command != null ? ConstructLead2dCommand(command) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, command);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLead2dCommandRuntimeClass() => GetCommandBaseRuntimeClass();

    /// <summary>
    /// Same guarded factory pattern, with an 80-byte block and ConstructLead2dFeatureProperty.
    /// </summary>
    internal static CObject* CreateLead2dFeatureProperty()
    {
        DJ2Command.Lead2dFeatureProperty* property = (DJ2Command.Lead2dFeatureProperty*)AllocateMemory(80ul);
        bool constructed = false;
        DJ2Command.Lead2dFeatureProperty* result;
        try
        {
            result = property != null ? ConstructLead2dFeatureProperty(property) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, property);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLead2dFeaturePropertyRuntimeClass() => GetFeaturePropertyBaseRuntimeClass();
    /// <summary>
    /// The runtime class comes from the shared feature-setting base lookup; no instance is needed.
    /// </summary>
    internal static CRuntimeClass* GetFeatureSettingRuntimeClass() => GetFeatureSettingBaseRuntimeClass();

    /// <summary>
    /// Same guarded factory pattern, with a 6760-byte block for the settings page.
    /// </summary>
    internal static CObject* CreateLeadSettingPage()
    {
        CLeadSettingPage* page = (CLeadSettingPage*)AllocateMemory(6760ul);
        bool constructed = false;
        CLeadSettingPage* result;
        try
        {
            result = page != null ? ConstructLeadSettingPage(page) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, page);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLeadSettingPageRuntimeClass() => GetFeatureSettingPageRuntimeClass();
    internal static AFX_MSGMAP* GetLeadSettingPageMessageMap(CLeadSettingPage* d) => GetLeadSettingPageThisMessageMap();
    /// <summary>
    /// Each preset handler passes a different fixed number to ApplyFeatureSettingPreset and then
    /// calls UpdateLeadSetting, so the page's lead setting reflects the preset that was just
    /// applied.
    /// </summary>
    internal static void OnLeadSettingPresetOne(CLeadSettingPage* d)
    {
        // The preset is applied before UpdateLeadSetting; reversing the two calls would update
        // from the values in place before the preset.
        ApplyFeatureSettingPreset((CFeatureSettingPropertyPage*)d, 2164);
        UpdateLeadSetting(d);
    }
    internal static void OnLeadSettingPresetTwo(CLeadSettingPage* d)
    {
        ApplyFeatureSettingPreset((CFeatureSettingPropertyPage*)d, 2073);
        UpdateLeadSetting(d);
    }
    internal static void OnLeadSettingPresetThree(CLeadSettingPage* d)
    {
        ApplyFeatureSettingPreset((CFeatureSettingPropertyPage*)d, 2072);
        UpdateLeadSetting(d);
    }
    /// <summary>
    /// UpdateData with 1 reads the control values into the page. Only if that returns nonzero are
    /// the lead setting and then the controls refreshed; on failure nothing else changes.
    /// </summary>
    internal static void OnLeadSettingUpdate(CLeadSettingPage* d)
    {
        if (UpdateData((CWnd*)d, 1) != 0)
        {
            UpdateLeadSetting(d);
            UpdateAllControls((CFeatureSettingPropertyPage*)d, 0);
        }
    }
    /// <summary>
    /// Differs from the tail of OnLeadSettingUpdate only in passing 1 instead of 0 to
    /// UpdateAllControls.
    /// </summary>
    internal static void OnLeadSettingChanged(CLeadSettingPage* d) => UpdateAllControls((CFeatureSettingPropertyPage*)d, 1);
    internal static void OnLeadSettingNoOp(CLeadSettingPage* d)
    {
    }

    internal static CRuntimeClass* GetLengthFeatureRuntimeClass() => GetLengthFeatureBaseRuntimeClass();
    /// <summary>
    /// The two-point length modifier uses the length base's AddLengthModifierExtraData, reached by
    /// a cast to LengthParameterModifierBase.
    /// </summary>
    internal static void ApplyLengthParameterModifier(DJ2Command.LengthOf2PointParameterModifier* d) => AddLengthModifierExtraData((DJ2Command.LengthParameterModifierBase*)d);

    /// <summary>
    /// Same guarded factory pattern, with a 104-byte block for the length parameter item.
    /// </summary>
    internal static CObject* CreateLengthParameterItem()
    {
        DJ2Command.LengthParameterItem* item = (DJ2Command.LengthParameterItem*)AllocateMemory(104ul);
        bool constructed = false;
        DJ2Command.LengthParameterItem* result;
        try
        {
            result = item != null ? ConstructLengthParameterItem(item) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, item);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLengthParameterItemRuntimeClass() => GetLengthParameterItemBaseRuntimeClass();
    /// <summary>
    /// Subtracting 1 and comparing as unsigned accepts modifier types 1 to 9 in one test. For type
    /// 1: 0 ≤ 8, so it returns 1. For type 9: 8 ≤ 8, so it returns 1. For type 10: 9 &gt; 8, so it
    /// returns 0. For type 0: the subtraction wraps to 4294967295, so it returns 0.
    /// </summary>
    internal static int IsModifierTypeSupported(DJ2Command.LengthParameterItem* d, DJ2Command.ParameterModifierType modifierType) => (uint)((int)modifierType - 1) <= 8u ? 1 : 0;
    internal static CRuntimeClass* GetParameterItemRuntimeClass() => GetParameterItemBaseRuntimeClass();

    /// <summary>
    /// Reads the eight-byte slot at `d` as a GCHandle and returns its target. The slot must hold a
    /// handle from AllocLicenseServiceHandle; before Set is called, the target and so the result is
    /// null.
    /// </summary>
    [SecuritySafeCritical]
    internal static RcLicenseService.LicenseServiceClient GetLicenseServiceClient(LicenseServiceClientRoot* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)d));
        return (RcLicenseService.LicenseServiceClient)handle.Target;
    }
    /// <summary>
    /// Reads the same slot and returns the same target object as GetLicenseServiceClient; no new
    /// client is made.
    /// </summary>
    [SecuritySafeCritical]
    internal static RcLicenseService.LicenseServiceClient GetLicenseServiceClientCopy(LicenseServiceClientRoot* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)d));
        return (RcLicenseService.LicenseServiceClient)handle.Target;
    }
    /// <summary>
    /// Replaces the target of the existing handle in place. The handle value in the slot does not
    /// change, so later Get calls see `t`. Returns `d` so callers can chain on it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static LicenseServiceClientRoot* SetLicenseServiceClient(LicenseServiceClientRoot* d, RcLicenseService.LicenseServiceClient t)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)d));
        handle.Target = t;
        return d;
    }
    /// <summary>
    /// Frees the handle and then zeroes the slot. After this, Get or Set on `d` need a new
    /// AllocLicenseServiceHandle first, and calling Free a second time would read the zeroed slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeLicenseServiceHandle(LicenseServiceClientRoot* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(long*)d));
        handle.Free();
        *(long*)d = 0;
    }
    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its pointer value in the first
    /// eight bytes of `d`. Any earlier value in the slot is overwritten without being freed, so
    /// this should pair with exactly one FreeLicenseServiceHandle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static LicenseServiceClientRoot* AllocLicenseServiceHandle(LicenseServiceClientRoot* d)
    {
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)d = (long)handle;
        return d;
    }

    internal static CRuntimeClass* GetLine2dCommandRuntimeClass() => GetCommandBaseRuntimeClass();
    /// <summary>
    /// Running the command means running the base command, reached by a cast to CommandBase.
    /// </summary>
    internal static void OnLine2dCommandRun(DJ2Command.Line2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);

    /// <summary>
    /// Same guarded factory pattern, with a 72-byte block for the line feature property.
    /// </summary>
    internal static CObject* CreateLine2dFeatureProperty()
    {
        DJ2Command.Line2dFeatureProperty* property = (DJ2Command.Line2dFeatureProperty*)AllocateMemory(72ul);
        bool constructed = false;
        DJ2Command.Line2dFeatureProperty* result;
        try
        {
            result = property != null ? ConstructLine2dFeatureProperty(property) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, property);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLine2dFeaturePropertyRuntimeClass() => GetFeaturePropertyBaseRuntimeClass();

    /// <summary>
    /// Same guarded factory pattern, with a 472-byte block for the linear dimension command.
    /// </summary>
    internal static CObject* CreateLinearDimension2dCommand()
    {
        DJ2Command.LinearDimension2dCommand* command = (DJ2Command.LinearDimension2dCommand*)AllocateMemory(472ul);
        bool constructed = false;
        DJ2Command.LinearDimension2dCommand* result;
        try
        {
            result = command != null ? ConstructLinearDimension2dCommand(command) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, command);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLinearDimension2dCommandRuntimeClass() => GetCommandBaseRuntimeClass();

    /// <summary>
    /// Same guarded factory pattern, with a 72-byte block for the linear dimension feature
    /// property.
    /// </summary>
    internal static CObject* CreateLinearDimension2dFeatureProperty()
    {
        DJ2Command.LinearDimension2dFeatureProperty* property = (DJ2Command.LinearDimension2dFeatureProperty*)AllocateMemory(72ul);
        bool constructed = false;
        DJ2Command.LinearDimension2dFeatureProperty* result;
        try
        {
            result = property != null ? ConstructLinearDimension2dFeatureProperty(property) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, property);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLinearDimension2dFeaturePropertyRuntimeClass() => GetFeaturePropertyBaseRuntimeClass();

    internal static AFX_MSGMAP* GetLineCapComboBoxMessageMap(CLineCapComboBox* d) => GetLineCapComboBoxThisMessageMap();
    /// <summary>
    /// Items are filled only when default creation succeeds; a -1 from default processing is passed
    /// back and the combo box stays unfilled.
    /// </summary>
    internal static int OnLineCapComboBoxCreate(CLineCapComboBox* d, tagCREATESTRUCTW* lpCreateStruct)
    {
        if ((int)DefaultWindowProc((CWnd*)d) == -1) return -1;
        InitLineCapComboBox(d);
        return 0;
    }
    /// <summary>
    /// Refills the items and then invalidates the window so that the list is repainted with them.
    /// </summary>
    internal static void OnLineCapComboBoxInit(CLineCapComboBox* d)
    {
        InitLineCapComboBox(d);
        InvalidateWindow((CWnd*)d);
    }
    internal static AFX_MSGMAP* GetLineHatchPatternDialogMessageMap(CLineHatchPatternSettingDialog* d) => GetLineHatchPatternDialogThisMessageMap();
    internal static AFX_MSGMAP* GetLineJoinComboBoxMessageMap(CLineJoinComboBox* d) => GetLineJoinComboBoxThisMessageMap();
    /// <summary>
    /// Same create sequence as the line cap combo box: default processing, then
    /// InitLineJoinComboBox only if creation did not fail.
    /// </summary>
    internal static int OnLineJoinComboBoxCreate(CLineJoinComboBox* d, tagCREATESTRUCTW* lpCreateStruct)
    {
        if ((int)DefaultWindowProc((CWnd*)d) == -1) return -1;
        InitLineJoinComboBox(d);
        return 0;
    }
    /// <summary>
    /// Same reinitialise-and-repaint sequence as OnLineCapComboBoxInit.
    /// </summary>
    internal static void OnLineJoinComboBoxInit(CLineJoinComboBox* d)
    {
        InitLineJoinComboBox(d);
        InvalidateWindow((CWnd*)d);
    }

    /// <summary>
    /// Same guarded factory pattern, with a 96-byte block for the line type parameter item.
    /// </summary>
    internal static CObject* CreateLineTypeParameterItem()
    {
        DJ2Command.LineTypeParameterItem* item = (DJ2Command.LineTypeParameterItem*)AllocateMemory(96ul);
        bool constructed = false;
        DJ2Command.LineTypeParameterItem* result;
        try
        {
            result = item != null ? ConstructLineTypeParameterItem(item) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, item);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLineTypeParameterItemRuntimeClass() => GetSharedBaseRuntimeClass();
    internal static CRuntimeClass* GetLineTypeSettingCommandRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnLineTypeSettingCommandRun(DJ2Command.LineTypeSettingCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static void OnLineTypeSettingCommandUndo(DJ2Command.LineTypeSettingCommand* d)
    {
    }
    internal static AFX_MSGMAP* GetLineTypeSettingDialogMessageMap(CLineTypeSettingDialog* d) => GetLineTypeSettingDialogThisMessageMap();
    /// <summary>
    /// The dialog is closed through DialogOnOK only when UpdateData with 1 succeeds; on failure the
    /// dialog stays open.
    /// </summary>
    internal static void OnLineTypeSettingDialogInit(CLineTypeSettingDialog* d)
    {
        if (UpdateData((CWnd*)d, 1) != 0) DialogOnOK((CDialog*)d);
    }
    internal static CRuntimeClass* GetLineTypeToolbarRuntimeClass() => GetToolbarComboBoxButtonRuntimeClass();
    /// <summary>
    /// Reset and notify go to CBCGPToolbarComboBoxButton, while serialize and menu go to
    /// CDJ2ToolbarComboBoxButton, so the two groups reach different base implementations.
    /// </summary>
    internal static void ResetLineTypeToolbarButton(CLineTypeToolbarComboBoxButton* d) => ResetToolbarComboBoxButton((CBCGPToolbarComboBoxButton*)d);
    internal static void SerializeLineTypeToolbarButton(CLineTypeToolbarComboBoxButton* d, CArchive* ar) => SerializeToolbarComboBoxButton((CDJ2ToolbarComboBoxButton*)d, ar);
    internal static int NotifyLineTypeToolbarButton(CLineTypeToolbarComboBoxButton* d, int iNotifyCode) => NotifyToolbarComboBoxButton((CBCGPToolbarComboBoxButton*)d, iNotifyCode);
    internal static int AddLineTypeToolbarMenu(CLineTypeToolbarComboBoxButton* d, CMenu* pPopup) => AddToolbarComboBoxButtonMenu((CDJ2ToolbarComboBoxButton*)d, pPopup);

    /// <summary>
    /// Same guarded factory pattern, with a 112-byte block for the line width parameter item.
    /// </summary>
    internal static CObject* CreateLineWidthParameterItem()
    {
        DJ2Command.LineWidthParameterItem* item = (DJ2Command.LineWidthParameterItem*)AllocateMemory(112ul);
        bool constructed = false;
        DJ2Command.LineWidthParameterItem* result;
        try
        {
            result = item != null ? ConstructLineWidthParameterItem(item) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, item);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetLineWidthParameterItemRuntimeClass() => GetSharedBaseRuntimeClass();
    internal static CRuntimeClass* GetLineWidthSettingCommandRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnLineWidthSettingCommandRun(DJ2Command.LineWidthSettingCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static void OnLineWidthSettingCommandUndo(DJ2Command.LineWidthSettingCommand* d)
    {
    }
    internal static AFX_MSGMAP* GetLineWidthSettingDialogMessageMap(CLineWidthSettingDialog* d) => GetLineWidthSettingDialogThisMessageMap();
    internal static void OnLineWidthSettingDialogInit(CLineWidthSettingDialog* d)
    {
    }
    internal static CRuntimeClass* GetLineWidthToolbarRuntimeClass() => GetToolbarComboBoxButtonRuntimeClass();
    /// <summary>
    /// Uses the same split of base types as the line type toolbar button above.
    /// </summary>
    internal static void ResetLineWidthToolbarButton(CLineWidthToolbarComboBoxButton* d) => ResetToolbarComboBoxButton((CBCGPToolbarComboBoxButton*)d);
    internal static void SerializeLineWidthToolbarButton(CLineWidthToolbarComboBoxButton* d, CArchive* ar) => SerializeToolbarComboBoxButton((CDJ2ToolbarComboBoxButton*)d, ar);
    internal static int NotifyLineWidthToolbarButton(CLineWidthToolbarComboBoxButton* d, int iNotifyCode) => NotifyToolbarComboBoxButton((CBCGPToolbarComboBoxButton*)d, iNotifyCode);
    internal static int AddLineWidthToolbarMenu(CLineWidthToolbarComboBoxButton* d, CMenu* pPopup) => AddToolbarComboBoxButtonMenu((CDJ2ToolbarComboBoxButton*)d, pPopup);

    /// <summary>
    /// Same guarded factory pattern, with a 128-byte block for the list parameter item.
    /// </summary>
    internal static CObject* CreateListParameterItem()
    {
        DJ2Command.ListParameterItem* item = (DJ2Command.ListParameterItem*)AllocateMemory(128ul);
        bool constructed = false;
        DJ2Command.ListParameterItem* result;
        try
        {
            result = item != null ? ConstructListParameterItem(item) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, item);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetListParameterItemRuntimeClass() => GetSharedBaseRuntimeClass();

    internal static CRuntimeClass* GetRibbonStatusBarRuntimeClass() => GetRibbonStatusBarBaseRuntimeClass();
    internal static void OnRibbonStatusBarUpdate(CRibbonStatusBar* d) => UpdateRibbonStatusBar((CBCGPRibbonStatusBar*)d);
    /// <summary>
    /// Releases the array's contents through FreeObArray, after casting to CObArray.
    /// </summary>
    internal static void ReleaseObArray(NativeObArray* d) => FreeObArray((CObArray*)d);

    internal static AFX_MSGMAP* GetMainFrameMessageMap(CMainFrame* d) => GetMainFrameThisMessageMap();
    /// <summary>
    /// Most main-frame handlers from here on pass their arguments unchanged to the MDI frame, frame
    /// or window base handler, with `d` cast to match.
    /// </summary>
    internal static void OnMainFrameActivateApp(CMainFrame* d, int bActive, uint dwThreadID) => MDIFrameOnActivateApp((CBCGPMDIFrameWnd*)d, bActive, dwThreadID);
    internal static void OnMainFrameEnable(CMainFrame* d, int bEnable) => MDIFrameOnEnable((CBCGPMDIFrameWnd*)d, bEnable);
    internal static void OnMainFramePrintPreview(CMainFrame* d, int bPreview, CPrintPreviewState* pState) => MDIFrameOnSetPreviewMode((CBCGPMDIFrameWnd*)d, bPreview, pState);
    internal static int OnMainFrameHelpInfo(CMainFrame* d, tagHELPINFO* pHelpInfo) => WndOnHelpInfo((CWnd*)d, pHelpInfo);
    internal static void OnMainFrameIdle(CMainFrame* d) => FrameOnIdleUpdate((CFrameWnd*)d);
    internal static int OnMainFrameCommand(CMainFrame* d, uint nID, int nCode, void* pExtra, AFX_CMDHANDLERINFO* pHandlerInfo) => MDIFrameOnCmdMsg((CBCGPMDIFrameWnd*)d, nID, nCode, pExtra, pHandlerInfo);
    internal static long OnMainFrameWindowMessage(CMainFrame* d, ulong wParam, long lParam) => MDIFrameOnWindowMessage((CBCGPMDIFrameWnd*)d, wParam, lParam);
    internal static void OnMainFrameCmdMsg(CMainFrame* d, uint nID, ATL.StringRef* rMessage) => FrameGetMessageString((CFrameWnd*)d, nID, rMessage);
    internal static void OnMainFrameInitMenuPopup(CMainFrame* d, CMenu* pPopupMenu, uint nIndex, int bSysMenu) => FrameOnInitMenuPopup((CFrameWnd*)d, pPopupMenu, nIndex, bSysMenu);
    /// <summary>
    /// Ignores both parameters and always returns 0.
    /// </summary>
    internal static long OnMainFrameNoOp(CMainFrame* d, ulong wParam, long lParam) => 0;
    internal static int OnMainFrameMenuPopupDisplay(CMainFrame* d, CBCGPPopupMenu* pMenuPopup, CBCGPControlBar* pBar)
    {
        // When DynamicDowncast finds that pBar is not a toolbar, the function returns 1 and no
        // popup is shown. Only toolbars reach ShowMainFramePopupMenu, whose result is passed back.
        if (DynamicDowncast(GetToolBarRuntimeClass(), (CObject*)pBar) == null) return 1;
        return ShowMainFramePopupMenu(pMenuPopup, pBar);
    }
    internal static void OnMainFrameContextMenu(CMainFrame* d, CWnd* pWnd, CPoint point) => MDIFrameOnContextMenu((CBCGPMDIFrameWnd*)d, pWnd, point);
    /// <summary>
    /// Lets the base create the toolbar first. A zero result means there is no toolbar and is
    /// returned unchanged. Otherwise the customize button is enabled on it before the same value is
    /// returned.
    /// </summary>
    internal static long OnMainFrameSysMessage(CMainFrame* d, ulong wp, long lp)
    {
        long lResult = MDIFrameOnToolbarCreateNew((CBCGPMDIFrameWnd*)d, wp, lp);
        if (lResult == 0) return 0;
        // lResult is passed back into EnableToolbarCustomizeButton, together with the fixed number
        // 34664 used twice.
        EnableToolbarCustomizeButton(lResult, 1, 34664u, 34664u, 1);
        return lResult;
    }
    internal static void OnMainFrameDestroy(CMainFrame* d) => MDIFrameOnDestroy((CBCGPMDIFrameWnd*)d);
    internal static void OnMainFrameAfterCreate(CMainFrame* d) => SetupMainFrameAfterCreate(d);
    internal static void OnMainFrameSysMenuCommand(CMainFrame* d, uint nItemID, uint nFlags, HMENU__* hSysMenu) => FrameOnSysMenuCommand((CFrameWnd*)d, nItemID, nFlags, hSysMenu);

    /// <summary>
    /// Selects the global visual manager from the style. The 2007 and 2010 families set a sub-style
    /// before registering their manager class, while the other styles register a manager class
    /// only.
    /// </summary>
    internal static void ApplyVisualStyle(VisualStyle visualStyle)
    {
        *(int*)VisualStyleFlag = 0;
        switch (visualStyle)
        {
            case VisualStyle.VisualStyle_2007_Blue:
            case VisualStyle.VisualStyle_2007_Black:
            case VisualStyle.VisualStyle_2007_Aqua:
            case VisualStyle.VisualStyle_2007_Silver:
                // The case group is shared, so the exact member is tested again. For example,
                // VisualStyle_2007_Silver fails the first three tests and reaches the last branch,
                // which sets VS2007_Silver.
                if (visualStyle == VisualStyle.VisualStyle_2007_Blue)
                {
                    SetVisualManager2007Style(CBCGPVisualManager2007.Style.VS2007_LunaBlue, 0);
                }
                else if (visualStyle == VisualStyle.VisualStyle_2007_Black)
                {
                    SetVisualManager2007Style(CBCGPVisualManager2007.Style.VS2007_ObsidianBlack, 0);
                }
                else if (visualStyle == VisualStyle.VisualStyle_2007_Aqua)
                {
                    SetVisualManager2007Style(CBCGPVisualManager2007.Style.VS2007_Aqua, 0);
                }
                else
                {
                    SetVisualManager2007Style(CBCGPVisualManager2007.Style.VS2007_Silver, 0);
                }
                SetDefaultVisualManager(GetVisualManager2007RuntimeClass());
                break;
            case VisualStyle.VisualStyle_Default:
                SetDefaultVisualManager(GetApplicationVisualManagerRuntimeClass());
                break;
            case VisualStyle.VisualStyle_Office2003:
                SetDefaultVisualManager(GetOffice2003VisualManagerRuntimeClass());
                break;
            case VisualStyle.VisualStyle_VS2005:
                SetDefaultVisualManager(GetVS2005VisualManagerRuntimeClass());
                break;
            case VisualStyle.VisualStyle_VS2008:
                SetDefaultVisualManager(GetVS2008VisualManagerRuntimeClass());
                break;
            case VisualStyle.VisualStyle_Windows7:
                SetDefaultVisualManager(GetWindows7VisualManagerRuntimeClass());
                break;
            case VisualStyle.VisualStyle_2010_Blue:
            case VisualStyle.VisualStyle_2010_Silver:
            case VisualStyle.VisualStyle_2010_Black:
                // As in the 2007 group, the exact value is tested again. VisualStyle_2010_Silver
                // fails both tests and ends in the last branch with VS2010_Silver.
                if (visualStyle == VisualStyle.VisualStyle_2010_Blue)
                {
                    SetVisualManager2010Style(CBCGPVisualManager2010.Style.VS2010_Blue, 0);
                }
                else if (visualStyle == VisualStyle.VisualStyle_2010_Black)
                {
                    SetVisualManager2010Style(CBCGPVisualManager2010.Style.VS2010_Black, 0);
                }
                else
                {
                    SetVisualManager2010Style(CBCGPVisualManager2010.Style.VS2010_Silver, 0);
                }
                SetDefaultVisualManager(GetVisualManager2010RuntimeClass());
                break;
            // Any value not listed gets the same result as VisualStyle_2010_Blue: the Blue
            // sub-style and the 2010 manager.
            default:
                SetVisualManager2010Style(CBCGPVisualManager2010.Style.VS2010_Blue, 0);
                SetDefaultVisualManager(GetVisualManager2010RuntimeClass());
                break;
        }
    }

    /// <summary>
    /// Four IDs map to two settings. 34896 and 34897 set the buttons' color mode to 0 and 1, 34898
    /// and 34899 set the always mode to 1 and 0, and any other ID does nothing.
    /// </summary>
    internal static void OnMainFrameViewCommand(CMainFrame* d, uint nID)
    {
        switch (nID)
        {
        case 34896:
            SetButtonsColorMode((CBCGPMDIFrameWnd*)d, 0);
            break;
        case 34897:
            SetButtonsColorMode((CBCGPMDIFrameWnd*)d, 1);
            break;
        case 34898:
            SetButtonsAlwaysMode((CBCGPMDIFrameWnd*)d, 1);
            break;
        case 34899:
            SetButtonsAlwaysMode((CBCGPMDIFrameWnd*)d, 0);
            break;
        }
    }
    internal static void OnMainFrameSetupEmpty(CMainFrame* d)
    {
    }

    internal static CRuntimeClass* GetMeasureAngle2dRuntimeClass() => GetCommandBaseRuntimeClass();
    /// <summary>
    /// Each measure, move and multi-line Run handler from here on runs the base command through a
    /// cast to CommandBase.
    /// </summary>
    internal static void OnMeasureAngle2dRun(DJ2Command.MeasureAngle2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static CRuntimeClass* GetMeasureArea2dRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnMeasureArea2dRun(DJ2Command.MeasureArea2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static CRuntimeClass* GetMeasureCoordinates2dRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnMeasureCoordinates2dRun(DJ2Command.MeasureCoordinates2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static void OnMeasureCoordinates2dMouseMove(DJ2Command.MeasureCoordinates2dCommand* d, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }
    internal static CRuntimeClass* GetMeasureLength2dRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnMeasureLength2dRun(DJ2Command.MeasureLength2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static AFX_MSGMAP* GetMeasureResultDialogMessageMap(CMeasureResultDialog* d) => GetMeasureResultDialogThisMessageMap();
    /// <summary>
    /// Closes the dialog first and then reports 0 through *pResult.
    /// </summary>
    internal static void OnMeasureResultDialogNotify(CMeasureResultDialog* d, tagNMHDR* pNMHDR, long* pResult)
    {
        CloseMeasureResultDialog(d);
        *pResult = 0;
    }
    /// <summary>
    /// The result of UpdateData is not checked, so the result list is refreshed even if reading the
    /// controls fails.
    /// </summary>
    internal static void OnMeasureResultDialogInit(CMeasureResultDialog* d)
    {
        UpdateData((CWnd*)d, 1);
        UpdateMeasureResultList(d);
    }
    /// <summary>
    /// The ok flag is set before DialogOnOK ends the dialog, so code that reads it after the dialog
    /// closes sees 1.
    /// </summary>
    internal static void OnMeasureResultDialogOk(CMeasureResultDialog* d)
    {
        SetMeasureResultOk(d, 1);
        DialogOnOK((CDialog*)d);
    }
    internal static CRuntimeClass* GetMeasureFeatureRuntimeClass() => GetMeasureFeatureBaseRuntimeClass();
    /// <summary>
    /// The middle-point modifier uses the point base's AddPointModifierExtraData.
    /// </summary>
    internal static void ApplyMiddlePointModifier(DJ2Command.MiddlePointOf2PointParameterModifier* d) => AddPointModifierExtraData((DJ2Command.PointParameterModifierBase*)d);
    internal static CRuntimeClass* GetMove2dCommandRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnMove2dCommandRun(DJ2Command.Move2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static CRuntimeClass* GetMoveCut2dCommandRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnMoveCut2dCommandRun(DJ2Command.MoveCut2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static CRuntimeClass* GetMoveMirror2dCommandRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnMoveMirror2dCommandRun(DJ2Command.MoveMirror2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);
    internal static CRuntimeClass* GetMultiLine2dCommandRuntimeClass() => GetCommandBaseRuntimeClass();
    internal static void OnMultiLine2dCommandRun(DJ2Command.MultiLine2dCommand* d) => RunCommandBase((DJ2Command.CommandBase*)d);

    /// <summary>
    /// Same guarded factory pattern, with a 512-byte block, the largest of the parameter items
    /// here.
    /// </summary>
    internal static CObject* CreateMultiParameterItem()
    {
        DJ2Command.MultiParameterItem* item = (DJ2Command.MultiParameterItem*)AllocateMemory(512ul);
        bool constructed = false;
        DJ2Command.MultiParameterItem* result;
        try
        {
            result = item != null ? ConstructMultiParameterItem(item) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteMemory, item);
            }
        }
        return (CObject*)result;
    }
    internal static CRuntimeClass* GetMultiParameterItemRuntimeClass() => GetSharedBaseRuntimeClass();
    internal static CRuntimeClass* GetMultiParameterBaseRuntimeClass() => GetMultiParameterParentRuntimeClass();

    /// <summary>
    /// shouldChange is 1 only when the current LengthUnitType is kMetric or kMetricS. It is passed
    /// to IntFromLengthString together with the shared InputOption, so the result depends on the
    /// static settings at call time.
    /// </summary>
    internal static int ParseLengthInt(ATL.StringRef* @string, int* value)
    {
        int shouldChange = (LengthUnitType == LengthUnitFormatType.kMetric || LengthUnitType == LengthUnitFormatType.kMetricS) ? 1 : 0;
        return IntFromLengthString(@string, value, InputOption, shouldChange);
    }
    /// <summary>
    /// Same unit test and InputOption as ParseLengthInt, but the parsed value is a double.
    /// </summary>
    internal static int ParseLengthDouble(ATL.StringRef* @string, double* value)
    {
        int shouldChange = (LengthUnitType == LengthUnitFormatType.kMetric || LengthUnitType == LengthUnitFormatType.kMetricS) ? 1 : 0;
        return DoubleFromLengthString(@string, value, InputOption, shouldChange);
    }
    /// <summary>
    /// Sentinel arguments fall back to stored settings. kCurrent uses LengthUnitType, a negative
    /// precision uses LengthPrecision, and a negative visibleZeroFlg uses VisibleZeroFlag. For
    /// example, (kCurrent, -1, 5) gives the stored type, the stored precision and flag 1, since any
    /// positive value becomes 1 and 0 stays 0.
    /// </summary>
    internal static int FormatLengthText(double value, ATL.StringRef* @string, LengthUnitFormatType type, int precision, int visibleZeroFlg)
    {
        LengthUnitFormatType newType = type != LengthUnitFormatType.kCurrent ? type : LengthUnitType;
        int newPrecision = precision >= 0 ? precision : LengthPrecision;
        int newVisibleZeroFlag = visibleZeroFlg >= 0 ? (visibleZeroFlg > 0 ? 1 : 0) : VisibleZeroFlag;
        // The last three arguments are always 1 here; callers cannot change them through this
        // function.
        return LengthStringFromDouble(value, @string, newType, newPrecision, newVisibleZeroFlag, 1, 1, 1);
    }
    internal static int ParseAngleText(ATL.StringRef* @string, double* angle) => AngleFromString(@string, angle);
    /// <summary>
    /// Uses the same metric test as the length parsers and also passes PolarInputUnit. The relative
    /// and polar results come back through the two int pointers.
    /// </summary>
    internal static int ParsePointText(ATL.StringRef* @string, NativePoint2d* point, int* relative, int* polar)
    {
        int shouldChange = (LengthUnitType == LengthUnitFormatType.kMetric || LengthUnitType == LengthUnitFormatType.kMetricS) ? 1 : 0;
        return Point2dFromString(@string, point, relative, polar, InputOption, shouldChange, PolarInputUnit);
    }
    internal static NumericTextFormatType GetNumericTextFormat(ATL.StringRef* @string) => GetNumericTextFormatType(@string, InputOption);
    internal static int ValidateNumericText(ATL.StringRef* @string) => CheckNumericText(@string, InputOption);
    /// <summary>
    /// Resolves kCurrent, a negative precision and a negative flag exactly as FormatLengthText
    /// does, then formats the point with StringFromPoint2d, which takes no extra fixed arguments.
    /// </summary>
    internal static int FormatPointText(NativePoint2d* point, ATL.StringRef* @string, LengthUnitFormatType type, int precision, int visibleZeroFlg)
    {
        LengthUnitFormatType newType = type != LengthUnitFormatType.kCurrent ? type : LengthUnitType;
        int newPrecision = precision >= 0 ? precision : LengthPrecision;
        int newVisibleZeroFlag = visibleZeroFlg >= 0 ? (visibleZeroFlg > 0 ? 1 : 0) : VisibleZeroFlag;
        return StringFromPoint2d(point, @string, newType, newPrecision, newVisibleZeroFlag);
    }
    internal static int ParseScaleText(ATL.StringRef* @string, double* scaleX, double* scaleY) => ScaleFromString(@string, scaleX, scaleY);
    internal static int ParseScaleRatioText(ATL.StringRef* @string, double* scaleNum, double* scaleDen) => RatioFromString(@string, scaleNum, scaleDen);

    /// <summary>
    /// Checks four document settings. Each valid value is stored in its static setting, and each
    /// invalid one keeps the old value and clears the result. Every check runs even after an
    /// earlier one fails, so for example a bad precision does not stop the angle unit from loading.
    /// Returns 1 only when all four pass.
    /// </summary>
    internal static int LoadUnitSettingsFromDocument(Draw2dDocument* drawDoc)
    {
        int returnVal;
        LengthUnitFormatType currentUnitType = GetDocumentLengthUnit(drawDoc);
        // The unsigned cast accepts unit values 0 to 4 in one test; a negative value wraps to a
        // large number and is rejected.
        if ((uint)currentUnitType <= 4u)
        {
            LengthUnitType = currentUnitType;
            returnVal = 1;
        }
        else
        {
            returnVal = 0;
        }

        int precision = GetDocumentLengthPrecision(drawDoc);
        if (precision >= 0 && precision <= 8)
        {
            LengthPrecision = precision;
        }
        else
        {
            returnVal = 0;
        }

        AngleUnitFormatType angleUnit = GetDocumentAngleUnit(drawDoc);
        // Angle units 0 to 3 are accepted the same way; the value is stored before the format
        // check below reads AngleUnitType.
        if ((uint)angleUnit <= 3u)
        {
            AngleUnitType = angleUnit;
        }
        else
        {
            returnVal = 0;
        }

        int angleIndex = GetDocumentAngleFormat(drawDoc);
        int angleValid;
        if (angleIndex >= 0 && angleIndex <= 8)
        {
            // This test reads AngleUnitType after the update above, or the earlier value if the
            // document's unit was rejected. Under kDecimal only indexes 0 to 6 are accepted: with
            // index 7, angleValid is 0 and AngleFormatIndex keeps its old value.
            if (AngleUnitType == AngleUnitFormatType.kDecimal && angleIndex > 6)
            {
                angleValid = 0;
            }
            else
            {
                AngleFormatIndex = angleIndex;
                angleValid = 1;
            }
        }
        else
        {
            angleValid = 0;
        }
        // Both operands are 0 or 1, so the bitwise AND returns 1 only when the angle format and
        // the three earlier checks all passed.
        return angleValid & returnVal;
    }
    /// <summary>
    /// Stores the pointer itself rather than a copy, so the InputConstValue data must stay valid
    /// for as long as the parsing and numeric-text helpers read InputOption.
    /// </summary>
    internal static void SetConstValues(InputConstValue* constValues) => InputOption = constValues;
}
