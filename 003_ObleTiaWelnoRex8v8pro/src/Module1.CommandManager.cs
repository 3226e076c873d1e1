/*
 * Bridges managed code to native MFC and BCGP command, toolbar, dialog and property-page objects:
 * most methods take a raw native pointer, cast it to a base type and forward to a native helper,
 * so callers must pass a live object of the named type. The factory methods allocate a fixed-size
 * block with @new, run a constructor helper on it, and free the block if that helper throws. The
 * CommandManager methods fetch the current command with aaid and then use the per-command helpers
 * defined earlier, such as GetCommandParameterType. Two sets of GCHandle slot helpers, one for lg
 * and one for mf, expect the order allocate, set, get, and finally free, which zeroes the slot.
 * The file also holds a bounded byte copy that reports errno codes, an overflow-checked plex block
 * allocator, registry exchange that can move a value from an old entry name to a new one, and a
 * byte reorder from an RGB integer into a Gdiplus.Color.
 */
using System;
using System.Runtime.InteropServices;
using ATL;
using DJ2Command;

internal partial class Module1
{
    internal static unsafe CObject* CreateColorParameterItem()
    {
        // The byte count handed to @new is the whole allocation the constructor helper aafh works
        // in; a null result from @new is passed through as a null CObject pointer.
        ColorParameterItem* ptr = (ColorParameterItem*)@new(96uL);
        try
        {
            if (ptr != null)
            {
                // aafh runs on the raw block, and its result is returned as CObject so that
                // generic creation code can use it.
                return (CObject*)aafh(ptr);
            }
            return null;
        }
        catch
        {
            // If construction throws, the raw block is freed and the exception rethrown, so the
            // caller never gets a half-built object and the memory does not leak.
            DeleteMemory(ptr);
            throw;
        }
    }

    internal static unsafe CRuntimeClass* GetColorCommandRuntimeClass()
    {
        return ahwy();
    }

    internal static unsafe CRuntimeClass* GetColorSettingRuntimeClass()
    {
        return aalu();
    }

    /// <summary>
    /// Destruction is left entirely to aamc on the CommandBase part; the same call is used below
    /// for every other 2D command type.
    /// </summary>
    internal static unsafe void DestroyColorSettingCommand(ColorSettingCommand* pThis)
    {
        aamc((CommandBase*)pThis);
    }

    internal static unsafe void ReleaseColorSettingCommand(ColorSettingCommand* pThis)
    {
    }

    internal static unsafe AFX_MSGMAP* GetColorSettingDialogMessageMap(CColorSettingDialog* pThis)
    {
        return aagf();
    }

    /// <summary>
    /// Applies the same flg to fourteen dialog controls: each ID is looked up with aldm on the
    /// dialog window and the result goes to alhg. Controls missing from this list keep their
    /// current state, so a new control must be added here to follow the toggle.
    /// </summary>
    internal static unsafe void SetColorDialogControlsEnabled(CColorSettingDialog* pThis, int flg)
    {
        alhg(aldm((CWnd*)pThis, 2303), flg);
        alhg(aldm((CWnd*)pThis, 2304), flg);
        alhg(aldm((CWnd*)pThis, 2290), flg);
        alhg(aldm((CWnd*)pThis, 2287), flg);
        alhg(aldm((CWnd*)pThis, 2289), flg);
        alhg(aldm((CWnd*)pThis, 2291), flg);
        alhg(aldm((CWnd*)pThis, 2288), flg);
        alhg(aldm((CWnd*)pThis, 2292), flg);
        alhg(aldm((CWnd*)pThis, 2284), flg);
        alhg(aldm((CWnd*)pThis, 2294), flg);
        alhg(aldm((CWnd*)pThis, 2286), flg);
        alhg(aldm((CWnd*)pThis, 2295), flg);
        alhg(aldm((CWnd*)pThis, 2293), flg);
        alhg(aldm((CWnd*)pThis, 2296), flg);
    }

    internal static unsafe int LoadMenuFromResource(CMenu* pThis, uint nIDResource)
    {
        // The cast to ushort keeps only the low 16 bits, because Win32 integer resource IDs are
        // 16-bit; for example 0x10005 becomes 5. The same truncated ID is used both to find the
        // module and to load the menu.
        uint num = (ushort)nIDResource;
        // Type 4 is RT_MENU, so AfxFindResourceHandle picks the module that holds this menu,
        // LoadMenuW loads it from there, and amfp attaches the handle to pThis and returns its
        // result.
        return amfp(pThis, LoadMenuW(AfxFindResourceHandle(num, 4), num));
    }

    internal static unsafe CRuntimeClass* GetColorToolbarComboBoxRuntimeClass()
    {
        return adep();
    }

    internal static unsafe void ReleaseColorToolbarComboBoxButton(CColorToolbarComboBoxButton* pThis)
    {
        alml((CBCGPToolbarComboBoxButton*)pThis);
    }

    internal static unsafe void SerializeColorToolbarComboBoxButton(CColorToolbarComboBoxButton* pThis, CArchive* ar)
    {
        adeu((CDJ2ToolbarComboBoxButton*)pThis, ar);
    }

    internal static unsafe int HandleColorComboBoxNotify(CColorToolbarComboBoxButton* pThis, int iNotifyCode)
    {
        return almj((CBCGPToolbarComboBoxButton*)pThis, iNotifyCode);
    }

    internal static unsafe int PrepareColorComboBoxMenu(CColorToolbarComboBoxButton* pThis, CMenu* pPopup)
    {
        return adev((CDJ2ToolbarComboBoxButton*)pThis, pPopup);
    }

    internal static unsafe AFX_MSGMAP* GetCommandBarMessageMap(CCommandBar* pThis)
    {
        return aaik();
    }

    /// <summary>
    /// Runs three steps in a fixed order: aajw and aakz on the command bar itself, then amgd on its
    /// docking-bar base.
    /// </summary>
    internal static unsafe void InitializeCommandBar(CCommandBar* pThis)
    {
        aajw(pThis);
        aakz(pThis);
        amgd((CBCGPDockingControlBar*)pThis);
    }

    internal static unsafe int PreTranslateCommandBarMessage(CCommandBar* pThis, tagMSG* pMsg)
    {
        return amgc((CBCGPDockingControlBar*)pThis, pMsg);
    }

    /// <summary>
    /// The base docking bar processes the size change first, then aakj runs, so aakj sees the bar
    /// after the base class has handled the new size.
    /// </summary>
    internal static unsafe void OnCommandBarSize(CCommandBar* pThis, uint nType, int cx, int cy)
    {
        amga((CBCGPDockingControlBar*)pThis, nType, cx, cy);
        aakj(pThis);
    }

    internal static unsafe int OnCommandBarEraseBackground(CCommandBar* pThis, CDC* pDC)
    {
        return amfz((CBCGPBaseControlBar*)pThis, pDC);
    }

    /// <summary>
    /// Both height getters go through aakc; this one passes the value from aakt, while the
    /// default-height variant passes 0.
    /// </summary>
    internal static unsafe int GetCommandBarHeight(CCommandBar* pThis)
    {
        return aakc(pThis, aakt(pThis));
    }

    internal static unsafe int GetCommandBarDefaultHeight(CCommandBar* pThis)
    {
        return aakc(pThis, 0);
    }

    internal static unsafe int GetCommandBarParameterFlags(CCommandBar* pThis, int paramIndex)
    {
        return 0;
    }

    internal static unsafe void SetCommandBarId(CCommandBar* pThis, uint nID)
    {
    }

    /// <summary>
    /// amfl receives the pointer as a CObArray without any conversion; DisposeObArrayHolder,
    /// DisposeObArrayHolderAlt and DisposeObArrayPtr below do the same for their own types.
    /// </summary>
    internal static unsafe void DisposeObArrayHandle(lf* pThis)
    {
        amfl((CObArray*)pThis);
    }

    internal static unsafe CRuntimeClass* GetObArrayRuntimeClass()
    {
        return amhk();
    }

    internal static unsafe void DisposeObArrayHolder(bz* pThis)
    {
        amfl((CObArray*)pThis);
    }

    internal static unsafe void DisposeObArrayHolderAlt(ca* pThis)
    {
        amfl((CObArray*)pThis);
    }

    /// <summary>
    /// Turns a parameter ID into a slot index with aamj before storing the item; an ID that aamj
    /// cannot resolve, reported as -1, is rejected with 0 and paramItem is not stored.
    /// </summary>
    internal static unsafe int SetCommandParameterItem(CommandBase* pThis, int paramID, ParameterItemBase* paramItem)
    {
        int num = aamj(pThis, paramID);
        if (num != -1)
        {
            return aamo(pThis, num, paramItem);
        }
        return 0;
    }

    /// <summary>
    /// A command with no modifier object, as reported by ashu, gives 0 here instead of an error
    /// value, so callers cannot tell index 0 from "no modifier".
    /// </summary>
    internal static unsafe int GetCommandModifierIndex(CommandBase* pThis, int paramIndex)
    {
        ParameterModifierBase* parameterModifier = ashu(pThis);
        if (parameterModifier == null)
        {
            return 0;
        }
        return ahyg(parameterModifier, paramIndex);
    }

    /// <summary>
    /// Falls back to CommandParameterType_none when aanp returns no modifier; otherwise the
    /// modifier reports the type through aalr.
    /// </summary>
    internal static unsafe CommandParameterType GetCommandParameterType(CommandBase* pThis)
    {
        ParameterModifierBase* parameterModifier = aanp(pThis);
        if (parameterModifier == null)
        {
            return CommandParameterType.CommandParameterType_none;
        }
        return aalr(parameterModifier);
    }

    internal static unsafe void OnCommandCancel(CommandBase* pThis)
    {
    }

    /// <summary>
    /// The Can* hooks below all answer 1 and the On* hooks do nothing, so a command that overrides
    /// none of them is never blocked at start, set, execute or finish.
    /// </summary>
    internal static unsafe int CanCommandContinue(CommandBase* pThis)
    {
        return 1;
    }

    internal static unsafe void OnCommandMouseMove(CommandBase* pThis, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
    {
    }

    internal static unsafe int CanSetCommandParameter(CommandBase* pThis, int paramIndex, ParameterItemBase* paramItem)
    {
        return 1;
    }

    /// <summary>
    /// Reports CommandState_NotChange whatever paramIndex is.
    /// </summary>
    internal static unsafe CommandState GetCommandState(CommandBase* pThis, int paramIndex)
    {
        return CommandState.CommandState_NotChange;
    }

    internal static unsafe void OnCommandStart(CommandBase* pThis)
    {
    }

    internal static unsafe int CanSetCommandItem(CommandBase* pThis, int paramIndex, int itemIndex)
    {
        return 1;
    }

    internal static unsafe int CanCommandExecute(CommandBase* pThis)
    {
        return 1;
    }

    internal static unsafe int CanCommandFinish(CommandBase* pThis)
    {
        return 1;
    }

    internal static unsafe void OnCommandDraw(CommandBase* pThis, CDJ2View* view, CDC* dc)
    {
    }

    internal static unsafe void OnCommandMessage(CommandBase* pThis, CommandBase* command, long lParam)
    {
    }

    /// <summary>
    /// Gives -1 when there is no modifier, which separates "no modifier" from a real value of 0
    /// returned by ahya.
    /// </summary>
    internal static unsafe int GetCommandParameterCount(CommandBase* pThis)
    {
        ParameterModifierBase* parameterModifier = aanp(pThis);
        if (parameterModifier == null)
        {
            return -1;
        }
        return ahya(parameterModifier);
    }

    /// <summary>
    /// Uses the value from ahya as an index into aals. Both a missing modifier and an ahya result
    /// of -1 end as CommandParameterType_none, so aals is never called with -1.
    /// </summary>
    internal static unsafe CommandParameterType GetCurrentCommandParameterType(CommandBase* pThis)
    {
        ParameterModifierBase* parameterModifier = aanp(pThis);
        if (parameterModifier == null)
        {
            return CommandParameterType.CommandParameterType_none;
        }
        int num = ahya(parameterModifier);
        if (num != -1)
        {
            return aals(parameterModifier, num);
        }
        return CommandParameterType.CommandParameterType_none;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe VallaTra.CommandClass GetCommandClassFromHandle(lg* pThis)
    {
        // The lg slot holds a GCHandle stored as a pointer-sized integer. Converting a zero IntPtr
        // to GCHandle throws InvalidOperationException, so this must not run after
        // FreeCommandClassHandle has cleared the slot.
        IntPtr ptr = *(IntPtr*)pThis;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // The cast throws InvalidCastException if the handle target is a different managed type; a
        // null target comes back as null.
        return (VallaTra.CommandClass)gCHandle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe lg* SetCommandClassHandleTarget(lg* pThis, VallaTra.CommandClass value)
    {
        // Replaces the target of the handle already in the slot, so AllocateCommandClassHandle
        // must have run first; no new handle is created.
        IntPtr ptr = *(IntPtr*)pThis;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gCHandle.Target = value;
        return pThis;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeCommandClassHandle(lg* pThis)
    {
        IntPtr ptr = *(IntPtr*)pThis;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // Free releases the handle, and the slot is then set to 0 so the freed value cannot be
        // cast back to a GCHandle later.
        gCHandle.Free();
        *(long*)pThis = 0L;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe lg* CopyCommandClassHandle(lg* pThis, lg* value)
    {
        IntPtr ptr = *(IntPtr*)value;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // Allocates a second, independent handle to the same managed object, so source and
        // destination slots each own a handle and each must be freed on its own.
        IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
        *(long*)pThis = (long)intPtr.ToPointer();
        return pThis;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe lg* AllocateCommandClassHandle(lg* pThis)
    {
        // Allocates a handle with a null target so the slot holds a valid handle before a
        // CommandClass is attached through SetCommandClassHandleTarget.
        IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)pThis = (long)intPtr.ToPointer();
        return pThis;
    }

    /// <summary>
    /// Allocates one block of nMax elements of cbElement bytes behind an 8-byte link header and
    /// pushes it on the front of the singly linked list at head. Example: nMax 10 and cbElement 16
    /// request 168 bytes; the header receives the old head and head then points at the new block.
    /// </summary>
    internal static unsafe CAtlPlex* AllocateAtlPlexBlock(CAtlPlex** head, ulong nMax, ulong cbElement)
    {
        ulong num;
        if (nMax == 0)
        {
            num = 0uL;
        }
        else
        {
            // Multiplication overflow check done by division before multiplying: when cbElement is
            // larger than MaxValue / nMax the product cannot fit in 64 bits, so null is returned
            // and head is left unchanged.
            if (ulong.MaxValue / nMax < cbElement)
            {
                return null;
            }
            num = nMax * cbElement;
        }
        // Second overflow check, for adding the 8-byte header; nMax 0 gives a block of only the 8
        // header bytes.
        if (ulong.MaxValue - num < 8)
        {
            return null;
        }
        num += 8;
        // A failed malloc also returns null before head is touched, so the list stays valid on
        // every failure path.
        ulong* ptr = (ulong*)malloc(num);
        if (ptr == null)
        {
            return null;
        }
        ulong* ptr2 = ptr;
        *ptr2 = (ulong)(*(long*)head);
        *head = (CAtlPlex*)ptr;
        return (CAtlPlex*)ptr;
    }

    /// <summary>
    /// Bounded copy in the memcpy_s style: 0 on success, 22 (EINVAL) for a null pointer and 34
    /// (ERANGE) when the destination is smaller than the source, setting errno and calling the
    /// invalid-parameter handler before returning.
    /// </summary>
    internal static unsafe int CopyBytesSecure(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        // A zero-byte copy succeeds at once, even with null pointers, because the null checks come
        // after this test.
        if (_SourceSize == 0)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        // Only the sizes are compared; the copy goes ahead when the destination is equal to or
        // larger than the source, and nothing past _SourceSize is written.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        // memmove rather than memcpy, so overlapping source and destination ranges still copy
        // correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    internal static unsafe AFX_MSGMAP* GetCommandComboBoxMessageMap(CCommandComboBox* pThis)
    {
        return aaqr();
    }

    /// <summary>
    /// Same checks, order and return codes as CopyBytesSecure.
    /// </summary>
    internal static unsafe int CopyBytesSecureAlt(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Shares amhk with the ObArray, ObList and CommandManager runtime-class getters.
    /// </summary>
    internal static unsafe CRuntimeClass* GetMapRuntimeClass()
    {
        return amhk();
    }

    internal static unsafe void DisposeWordToPtrMap(lq* pThis)
    {
        amno((CMapWordToPtr*)pThis);
    }

    internal static unsafe CRuntimeClass* GetObListRuntimeClass()
    {
        return amhk();
    }

    internal static unsafe void DisposeObListHandle(lr* pThis)
    {
        amnn((CObList*)pThis);
    }

    internal static unsafe void DisposeObArrayPtr(bx* pThis)
    {
        amfl((CObArray*)pThis);
    }

    internal static unsafe void DisposeObListHandleAlt(ls* pThis)
    {
        amnn((CObList*)pThis);
    }

    /// <summary>
    /// With no current command the result is none. When aanw reports nonzero, the type comes from
    /// the command's modifier through GetCommandParameterType; otherwise aamf on the command gives
    /// it.
    /// </summary>
    internal static unsafe CommandParameterType GetActiveCommandParameterType(CommandManager* pThis)
    {
        CommandBase* currentCommand = aaid(pThis);
        if (currentCommand == null)
        {
            return CommandParameterType.CommandParameterType_none;
        }
        if (aanw(currentCommand) != 0)
        {
            return GetCommandParameterType(currentCommand);
        }
        return aamf(currentCommand);
    }

    /// <summary>
    /// Returns -1 both when no command is current and when aanw reports 0, so aanx is only called
    /// when aanw is nonzero.
    /// </summary>
    internal static unsafe int GetActiveCommandModifierIndex(CommandManager* pThis)
    {
        CommandBase* currentCommand = aaid(pThis);
        if (currentCommand == null)
        {
            return -1;
        }
        if (aanw(currentCommand) == 0)
        {
            return -1;
        }
        return aanx(currentCommand);
    }

    /// <summary>
    /// Only menu resource 221 gets extra handling through aawd; 219, 220 and every other ID leave
    /// the popup unchanged.
    /// </summary>
    internal static unsafe void OnCommandMenuPopup(CommandManager* pThis, uint uiMenuResId, CBCGPPopupMenu* pMenuPopup)
    {
        switch (uiMenuResId)
        {
            case 219u:
                break;
            case 220u:
                break;
            default:
                if (uiMenuResId == 221)
                {
                    aawd(pThis, pMenuPopup);
                }
                break;
        }
    }

    /// <summary>
    /// Returns the aanw value of the current command unchanged, or 0 when none is current.
    /// </summary>
    internal static unsafe int HasActiveCommandModifiers(CommandManager* pThis)
    {
        CommandBase* currentCommand = aaid(pThis);
        if (currentCommand != null)
        {
            return aanw(currentCommand);
        }
        return 0;
    }

    internal static unsafe void RefreshMainFrameStatus(CommandManager* pThis)
    {
        // The main window is checked against ahcg with alwz before it is used as a CMainFrame,
        // since AfxGetMainWnd can return null or a window of another type.
        CMainFrame* ptr = (CMainFrame*)AfxGetMainWnd();
        if (ptr != null && alwz((CObject*)ptr, ahcg()) != 0)
        {
            ahgr(ptr);
        }
    }

    /// <summary>
    /// Returns 1 only when the main-frame check passes and ahgm has been called; otherwise 0, and
    /// nothing is shown.
    /// </summary>
    internal static unsafe int ShowMainFrameProgress(CommandManager* pThis)
    {
        CMainFrame* ptr = (CMainFrame*)AfxGetMainWnd();
        if (ptr != null && alwz((CObject*)ptr, ahcg()) != 0)
        {
            ahgm(ptr, 0, NotifyProgressInfo.ProgressAnimationType.ProgressAnimation_none, 0u, 0u, 100u, 0, 1);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// When showMsgBox is nonzero the message goes to a modal AfxMessageBox only if it is not null,
    /// and the method then returns without touching the main frame. When it is zero, the text, null
    /// or not, goes to the frame through ahgl with 3000 and two all-ones values.
    /// </summary>
    internal static unsafe void ShowCommandMessage(CommandManager* pThis, char* message, uint type, int showMsgBox)
    {
        if (showMsgBox != 0)
        {
            if (message != null)
            {
                AfxMessageBox(message, type, 0u);
            }
            return;
        }
        CMainFrame* ptr = (CMainFrame*)AfxGetMainWnd();
        if (ptr != null)
        {
            ahgl(ptr, message, 3000u, uint.MaxValue, uint.MaxValue);
        }
    }

    internal static unsafe CRuntimeClass* GetCommandManagerRuntimeClass()
    {
        return amhk();
    }

    /// <summary>
    /// Same GCHandle slot handling as the lg helpers above, but for mf slots holding a
    /// CommandParameterGroupClass; converting a zero slot throws InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe VallaTra.CommandParameterGroupClass GetCommandParameterGroupFromHandle(mf* pThis)
    {
        IntPtr ptr = *(IntPtr*)pThis;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        return (VallaTra.CommandParameterGroupClass)gCHandle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe mf* SetCommandParameterGroupHandleTarget(mf* pThis, VallaTra.CommandParameterGroupClass value)
    {
        IntPtr ptr = *(IntPtr*)pThis;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        gCHandle.Target = value;
        return pThis;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeCommandParameterGroupHandle(mf* pThis)
    {
        IntPtr ptr = *(IntPtr*)pThis;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // After Free the slot is zeroed so the freed handle value cannot be converted again.
        gCHandle.Free();
        *(long*)pThis = 0L;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe mf* CopyCommandParameterGroupHandle(mf* pThis, mf* value)
    {
        IntPtr ptr = *(IntPtr*)value;
        System.Runtime.InteropServices.GCHandle gCHandle = (System.Runtime.InteropServices.GCHandle)ptr;
        // Creates a new handle to the same target, so each slot owns its own handle and needs its
        // own free.
        IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(gCHandle.Target);
        *(long*)pThis = (long)intPtr.ToPointer();
        return pThis;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe mf* AllocateCommandParameterGroupHandle(mf* pThis)
    {
        // Starts the slot with a null-target handle that can later receive a target through
        // SetCommandParameterGroupHandleTarget.
        IntPtr intPtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)pThis = (long)intPtr.ToPointer();
        return pThis;
    }

    internal static unsafe CRuntimeClass* GetCommandToolBarRuntimeClass()
    {
        return aikn();
    }

    /// <summary>
    /// The save, load and flags getters for this toolbar all return 0 without reading any argument.
    /// </summary>
    internal static unsafe int SaveCommandToolBarState(CCommandToolBar* pThis, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static unsafe int LoadCommandToolBarState(CCommandToolBar* pThis, char* lpszProfileName, int nIndex, uint uiID)
    {
        return 0;
    }

    internal static unsafe int GetCommandToolBarStateFlags(CCommandToolBar* pThis)
    {
        return 0;
    }

    internal static unsafe CRuntimeClass* GetToolBarRuntimeClass()
    {
        return amob();
    }

    internal static unsafe AFX_MSGMAP* GetCommandToolBarMessageMap(CCommandToolBar* pThis)
    {
        return abeb();
    }

    /// <summary>
    /// Keeps the MFC OnCreate convention: when the base toolbar create returns -1 that failure is
    /// passed on, and abeg runs only after a successful create.
    /// </summary>
    internal static unsafe int CreateCommandToolBar(CCommandToolBar* pThis, tagCREATESTRUCTW* lpCreateStruct)
    {
        if (amny((CBCGPToolBar*)pThis, lpCreateStruct) == -1)
        {
            return -1;
        }
        abeg(pThis, 0);
        return 0;
    }

    /// <summary>
    /// pTarget is not used; the frame passed to amnx comes from abei called on the toolbar window,
    /// while bDisableIfNoHndler is passed through unchanged.
    /// </summary>
    internal static unsafe void SetCommandToolBarTarget(CCommandToolBar* pThis, CFrameWnd* pTarget, int bDisableIfNoHndler)
    {
        amnx((CBCGPToolBar*)pThis, (CFrameWnd*)abei((CWnd*)pThis), bDisableIfNoHndler);
    }

    internal static unsafe int GetMenuButtonFlags(CDJ2ToolbarMenuButton* pThis)
    {
        return 0;
    }

    internal static unsafe CRuntimeClass* GetToolbarMenuButtonRuntimeClass()
    {
        return adfn();
    }

    internal static unsafe void ReleaseToolbarMenuButton(CCommandToolbarMenuButton* pThis)
    {
        adfs((CDJ2ToolbarMenuButton*)pThis);
    }

    internal static unsafe void SerializeCommandToolbarMenuButton(CCommandToolbarMenuButton* pThis, CArchive* ar)
    {
        amog((CBCGPToolbarMenuButton*)pThis, ar);
    }

    internal static unsafe void CopyCommandToolbarMenuButton(CCommandToolbarMenuButton* pThis, CBCGPToolbarButton* src)
    {
        amoc((CBCGPToolbarMenuButton*)pThis, src);
    }

    internal static unsafe CRuntimeClass* GetCommandToolbarMenuRuntimeClass()
    {
        return aldx();
    }

    internal static unsafe AFX_MSGMAP* GetConstValueSettingMessageMap(CConstValueSettingDialog* pThis)
    {
        return abfg();
    }

    internal static unsafe CRuntimeClass* GetConstValueSettingRuntimeClass()
    {
        return aalu();
    }

    internal static unsafe void DestroyContinueAngularCommand(ContinueAngularDimension2dCommand* pThis)
    {
        aamc((CommandBase*)pThis);
    }

    internal static unsafe CRuntimeClass* GetContinueAngularRuntimeClass()
    {
        return aalu();
    }

    internal static unsafe void DestroyContinueLinearCommand(ContinueLinearDimension2dCommand* pThis)
    {
        aamc((CommandBase*)pThis);
    }

    /// <summary>
    /// Each settings loader calls its pair of helpers with 0, while the ForSection variant calls
    /// the same pair with 1; registryVersion goes to both calls unchanged. The Pdf loaders follow
    /// the same pattern with a single helper.
    /// </summary>
    internal static unsafe void LoadAcadConvSettings(ACadConvSetting* setting, uint registryVersion)
    {
        abhd(setting, 0, registryVersion);
        abhe(setting, 0, registryVersion);
    }

    internal static unsafe void LoadAcadConvSettingsForSection(ACadConvSetting* setting, uint registryVersion)
    {
        abhd(setting, 1, registryVersion);
        abhe(setting, 1, registryVersion);
    }

    internal static unsafe void LoadSxfSettings(SXFSetting* setting, uint registryVersion)
    {
        abhr(setting, 0, registryVersion);
        abhs(setting, 0, registryVersion);
    }

    internal static unsafe void LoadSxfSettingsForSection(SXFSetting* setting, uint registryVersion)
    {
        abhr(setting, 1, registryVersion);
        abhs(setting, 1, registryVersion);
    }

    internal static unsafe void LoadJwSettings(JWSetting* setting, uint registryVersion)
    {
        abht(setting, 0, registryVersion);
        abhu(setting, 0, registryVersion);
    }

    internal static unsafe void LoadJwSettingsForSection(JWSetting* setting, uint registryVersion)
    {
        abht(setting, 1, registryVersion);
        abhu(setting, 1, registryVersion);
    }

    internal static unsafe void LoadPdfSettings(PdfSetting* setting, uint registryVersion)
    {
        abhv(setting, 0, registryVersion);
    }

    internal static unsafe void LoadPdfSettingsForSection(PdfSetting* setting, uint registryVersion)
    {
        abhv(setting, 1, registryVersion);
    }

    /// <summary>
    /// Reads or writes an int in section/entry, with an optional old entry name. When aleb is false
    /// for strOldEntry, aixc is queried on the old entry first, even on save. Saving always writes
    /// only the new entry. Loading, when aixc is nonzero, reads the old entry, writes that value to
    /// the new entry and then calls aiwz on the old one; otherwise it reads the new entry.
    /// </summary>
    internal static unsafe void ExchangeRegistryIntValue(RegistryManager* registry, int save, StringRef* strSection, StringRef* strEntry, StringRef* strOldEntry, int* value)
    {
        if (!aleb((StringDataView*)strOldEntry))
        {
            int num = aixc(registry, alec((StringDataView*)strSection), alec((StringDataView*)strOldEntry));
            if (save != 0)
            {
                aiwt(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), *value);
                return;
            }
            if (num != 0)
            {
                // The current *value is passed into the read, and the result replaces *value
                // before being copied to the new entry, so the new entry gets the same number the
                // caller receives.
                uint num2 = aiww(registry, alec((StringDataView*)strSection), alec((StringDataView*)strOldEntry), *value);
                *value = (int)num2;
                aiwt(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), (int)num2);
                // aiwz on the old entry comes only after the value has been read from it and
                // written to the new entry.
                aiwz(registry, alec((StringDataView*)strSection), alec((StringDataView*)strOldEntry));
            }
            else
            {
                *value = (int)aiww(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), *value);
            }
        }
        else if (save != 0)
        {
            aiwt(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), *value);
        }
        else
        {
            *value = (int)aiww(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), *value);
        }
    }

    /// <summary>
    /// Same branch structure as ExchangeRegistryIntValue, but the helpers take the double by
    /// pointer, so aixb updates *value directly and aixa then writes that same value to the new
    /// entry.
    /// </summary>
    internal static unsafe void ExchangeRegistryDoubleValue(RegistryManager* registry, int save, StringRef* strSection, StringRef* strEntry, StringRef* strOldEntry, double* value)
    {
        if (!aleb((StringDataView*)strOldEntry))
        {
            int num = aixc(registry, alec((StringDataView*)strSection), alec((StringDataView*)strOldEntry));
            if (save != 0)
            {
                aixa(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), value);
            }
            else if (num != 0)
            {
                aixb(registry, alec((StringDataView*)strSection), alec((StringDataView*)strOldEntry), value);
                aixa(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), value);
                aiwz(registry, alec((StringDataView*)strSection), alec((StringDataView*)strOldEntry));
            }
            else
            {
                aixb(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), value);
            }
        }
        else if (save != 0)
        {
            aixa(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), value);
        }
        else
        {
            aixb(registry, alec((StringDataView*)strSection), alec((StringDataView*)strEntry), value);
        }
    }

    internal static unsafe CRuntimeClass* GetDimensionRuntimeClass()
    {
        return aalu();
    }

    internal static unsafe void DestroyCopyFeatureCommand(CopyFeatureSetting2dCommand* pThis)
    {
        aamc((CommandBase*)pThis);
    }

    internal static unsafe CObject* CreateCursorOptionsPage()
    {
        // Same allocate, construct and free-on-throw pattern as CreateColorParameterItem, with a
        // different block size and constructor helper abil.
        CCursorOptionsPage* ptr = (CCursorOptionsPage*)@new(848uL);
        try
        {
            if (ptr != null)
            {
                return (CObject*)abil(ptr);
            }
            return null;
        }
        catch
        {
            DeleteMemory(ptr);
            throw;
        }
    }

    internal static unsafe CRuntimeClass* GetCursorOptionsPageRuntimeClass()
    {
        return aczq();
    }

    internal static unsafe AFX_MSGMAP* GetCursorOptionsPageMessageMap(CCursorOptionsPage* pThis)
    {
        return abiq();
    }

    /// <summary>
    /// The first 8 bytes of the wrapper are read and passed to the flat GdipDeletePen call; the
    /// wrapper itself is not freed here.
    /// </summary>
    internal static unsafe void DeleteGdiPen(Gdiplus.Pen* pThis)
    {
        GdipDeletePen(*(long*)pThis);
    }

    /// <summary>
    /// Reorders the three low bytes of rgb and sets alpha to 0xFF, so the result is always opaque.
    /// Example: 0x00112233 gives num 0x11, num2 0x22 and num3 0x33, and the stored word is
    /// 0xFF332211. Bits 24 to 31 of rgb are ignored.
    /// </summary>
    internal static unsafe void SetGdiColorFromRgb(Gdiplus.Color* color, uint rgb)
    {
        uint num = (rgb >> 16) & 0xFF;
        uint num2 = (rgb >> 8) & 0xFF;
        uint num3 = rgb & 0xFF;
        *((uint*)color) = 0xFF000000u | (num3 << 16) | (num2 << 8) | num;
    }

    /// <summary>
    /// Like DeleteGdiPen, passes the first 8 bytes of the wrapper to GdipDeleteGraphics.
    /// </summary>
    internal static unsafe void DeleteGdiGraphics(Gdiplus.Graphics* pThis)
    {
        GdipDeleteGraphics(*(long*)pThis);
    }

    internal static unsafe CRuntimeClass* GetCustomCommandRuntimeClass()
    {
        return aalu();
    }

    internal static unsafe void DestroyCustomCommand(CustomCommand* pThis)
    {
        aamc((CommandBase*)pThis);
    }

    internal static unsafe CRuntimeClass* GetDelete2dCommandRuntimeClass()
    {
        return aalu();
    }

    internal static unsafe void DestroyDelete2dCommand(Delete2dCommand* pThis)
    {
        aamc((CommandBase*)pThis);
    }

    internal static unsafe CRuntimeClass* GetDiameterDimensionRuntimeClass()
    {
        return aalu();
    }

    internal static unsafe void DestroyDiameterDimensionCommand(DiameterDimension2dCommand* pThis)
    {
        aamc((CommandBase*)pThis);
    }

    internal static unsafe CObject* CreateDiameterDimensionFeatureProperty()
    {
        // Allocate, construct with abkl and free-on-throw, the same pattern as the other Create*
        // factories.
        DiameterDimension2dFeatureProperty* ptr = (DiameterDimension2dFeatureProperty*)@new(72uL);
        try
        {
            if (ptr != null)
            {
                return (CObject*)abkl(ptr);
            }
            return null;
        }
        catch
        {
            DeleteMemory(ptr);
            throw;
        }
    }

    internal static unsafe CRuntimeClass* GetDiameterDimensionFeatureRuntimeClass()
    {
        return ajpo();
    }

    internal static unsafe CObject* CreateDimensionAddTextSettingPage()
    {
        // Factory for the add-text page; the block is freed if abkz throws.
        CDimensionAddTextSettingPage* ptr = (CDimensionAddTextSettingPage*)@new(2696uL);
        try
        {
            if (ptr != null)
            {
                return (CObject*)abkz(ptr);
            }
            return null;
        }
        catch
        {
            DeleteMemory(ptr);
            throw;
        }
    }

    internal static unsafe CRuntimeClass* GetFeatureSettingPageRuntimeClass()
    {
        return aexa();
    }

    internal static unsafe AFX_MSGMAP* GetDimensionAddTextMessageMap(CDimensionAddTextSettingPage* pThis)
    {
        return able();
    }

    /// <summary>
    /// aldl on the page window with argument 1 gates the work: only when it is nonzero does abmc
    /// run. This handler stops there, while the update, refresh, apply and reset handlers below
    /// also call aexh with 0.
    /// </summary>
    internal static unsafe void OnDimensionAddTextChanged(CDimensionAddTextSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abmc(pThis);
        }
    }

    internal static unsafe void OnDimensionAddTextUpdate(CDimensionAddTextSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abmc(pThis);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }

    internal static unsafe void OnDimensionAddTextRefresh(CDimensionAddTextSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abmc(pThis);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }

    internal static unsafe void OnDimensionAddTextApply(CDimensionAddTextSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abmc(pThis);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }

    /// <summary>
    /// Calls aexh with 1, in contrast to the 0 passed after abmc in the handlers around it.
    /// </summary>
    internal static unsafe void SetDimensionAddTextModified(CDimensionAddTextSettingPage* pThis)
    {
        aexh((CFeatureSettingPropertyPage*)pThis, 1);
    }

    internal static unsafe void OnDimensionAddTextReset(CDimensionAddTextSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abmc(pThis);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }

    internal static unsafe void OnDimensionAddTextDestroy(CDimensionAddTextSettingPage* pThis)
    {
    }

    internal static unsafe void OnFeatureSettingPageDestroy(CFeatureSettingPropertyPage* pThis)
    {
    }

    internal static unsafe CObject* CreateDimensionAutoSettingPage()
    {
        CDimensionAutoSettingPage* ptr = (CDimensionAutoSettingPage*)@new(416uL);
        try
        {
            if (ptr != null)
            {
                return (CObject*)abms(ptr);
            }
            return null;
        }
        catch
        {
            DeleteMemory(ptr);
            throw;
        }
    }

    internal static unsafe CRuntimeClass* GetDimensionAutoRuntimeClass()
    {
        return aexa();
    }

    internal static unsafe AFX_MSGMAP* GetDimensionAutoMessageMap(CDimensionAutoSettingPage* pThis)
    {
        return abmx();
    }

    /// <summary>
    /// Each option handler passes its control ID to aexi first, then calls abnb.
    /// </summary>
    internal static unsafe void OnDimensionAutoOptionOne(CDimensionAutoSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2601u);
        abnb(pThis);
    }

    internal static unsafe void OnDimensionAutoOptionTwo(CDimensionAutoSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2602u);
        abnb(pThis);
    }

    /// <summary>
    /// Gated by aldl like the add-text handlers; abni runs with 0, and aexh with 0 follows in every
    /// handler except OnDimensionAutoStateChanged.
    /// </summary>
    internal static unsafe void OnDimensionAutoValueChanged(CDimensionAutoSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abni(pThis, 0);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }

    internal static unsafe void OnDimensionAutoEditChanged(CDimensionAutoSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abni(pThis, 0);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }

    internal static unsafe void OnDimensionAutoSpinChanged(CDimensionAutoSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abni(pThis, 0);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }

    internal static unsafe void OnDimensionAutoStateChanged(CDimensionAutoSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abni(pThis, 0);
        }
    }

    internal static unsafe CObject* CreateDimensionColorLinePage()
    {
        CDimensionColorLineSettingPage* ptr = (CDimensionColorLineSettingPage*)@new(2280uL);
        try
        {
            if (ptr != null)
            {
                return (CObject*)abnp(ptr);
            }
            return null;
        }
        catch
        {
            DeleteMemory(ptr);
            throw;
        }
    }

    internal static unsafe CRuntimeClass* GetDimensionColorLinePageRuntimeClass()
    {
        return aexa();
    }

    internal static unsafe AFX_MSGMAP* GetDimensionColorLineMessageMap(CDimensionColorLineSettingPage* pThis)
    {
        return abnu();
    }

    /// <summary>
    /// Each color-line handler sends its own control ID to aexi and then calls aboa, so aboa always
    /// runs after aexi.
    /// </summary>
    internal static unsafe void OnDimensionColorLineArrowChanged(CDimensionColorLineSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2155u);
        aboa(pThis);
    }

    internal static unsafe void OnDimensionColorLineWeightChanged(CDimensionColorLineSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2153u);
        aboa(pThis);
    }

    internal static unsafe void OnDimensionColorLineColorChanged(CDimensionColorLineSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2179u);
        aboa(pThis);
    }

    internal static unsafe void OnDimensionColorLineStyleChanged(CDimensionColorLineSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2154u);
        aboa(pThis);
    }

    internal static unsafe CObject* CreateDimensionSettingPage()
    {
        CDimensionSettingPage* ptr = (CDimensionSettingPage*)@new(5120uL);
        try
        {
            if (ptr != null)
            {
                return (CObject*)abon(ptr);
            }
            return null;
        }
        catch
        {
            DeleteMemory(ptr);
            throw;
        }
    }

    internal static unsafe CRuntimeClass* GetDimensionSettingRuntimeClass()
    {
        return aexa();
    }

    internal static unsafe AFX_MSGMAP* GetDimensionSettingMessageMap(CDimensionSettingPage* pThis)
    {
        return abos();
    }

    /// <summary>
    /// Every change handler on this page passes its own control ID to aexi and then calls abpe;
    /// only the IDs differ.
    /// </summary>
    internal static unsafe void OnDimensionSettingTextChanged(CDimensionSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2136u);
        abpe(pThis);
    }

    internal static unsafe void OnDimensionSettingUnitChanged(CDimensionSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2137u);
        abpe(pThis);
    }

    internal static unsafe void OnDimensionSettingArrowChanged(CDimensionSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2168u);
        abpe(pThis);
    }

    internal static unsafe void OnDimensionSettingToleranceChanged(CDimensionSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2169u);
        abpe(pThis);
    }

    internal static unsafe void OnDimensionSettingPrecisionChanged(CDimensionSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2170u);
        abpe(pThis);
    }

    internal static unsafe void OnDimensionSettingScaleChanged(CDimensionSettingPage* pThis)
    {
        aexi((CFeatureSettingPropertyPage*)pThis, 2205u);
        abpe(pThis);
    }

    /// <summary>
    /// Passes 1 to aexh, while OnDimensionSettingApply passes 0 after abpe has run.
    /// </summary>
    internal static unsafe void SetDimensionSettingModified(CDimensionSettingPage* pThis)
    {
        aexh((CFeatureSettingPropertyPage*)pThis, 1);
    }

    /// <summary>
    /// Runs abpe and aexh with 0 only when aldl reports nonzero for the page window; otherwise
    /// nothing happens.
    /// </summary>
    internal static unsafe void OnDimensionSettingApply(CDimensionSettingPage* pThis)
    {
        if (aldl((CWnd*)pThis, 1) != 0)
        {
            abpe(pThis);
            aexh((CFeatureSettingPropertyPage*)pThis, 0);
        }
    }
}
