/*
 * Hooks for toolbars, the customize dialog, property sheets and toolbar menu buttons. Most return
 * a runtime class or message map from a helper, or forward to a base helper after a pointer cast.
 * The two property-sheet hooks ignore their arguments and return fixed values: 1 for acceptance
 * and 0 for message handling.
 */
using ATL;

internal unsafe partial class Module1
{
	public static CRuntimeClass* GetToolBarRuntimeClass3()
	{
		return amob();
	}

	public static AFX_MSGMAP* GetToolBarMessageMap(CDJ2ToolBar* d)
	{
		return adel();
	}

	public static CRuntimeClass* GetDrawingRuntimeClass()
	{
		return anst();
	}

	public static CRuntimeClass* GetSettingRuntimeClass()
	{
		return antd();
	}

	public static void CustomizeToolbarDialog(CDJ2ToolbarCustomizeDialog* d)
	{
		antb((CBCGPToolbarCustomize*)d);
	}

	public static AFX_MSGMAP* GetCustomizeDialogMessageMap(CDJ2ToolbarCustomizeDialog* d)
	{
		return adfd();
	}

	public static int IsPropertySheetAccepted(CPropertySheet* d)
	{
		return 1;
	}

	public static int HandlePropertySheetMessage(CPropertySheet* d, HWND__* hWnd)
	{
		return 0;
	}

	public static CRuntimeClass* GetPropertySheetRuntimeClass()
	{
		return anli();
	}

	public static int TryOpenMenuButton(
	  CDJ2ToolbarMenuButton* d,
	  CWnd* pWnd,
	  int bDelay)
	{
		// When anod returns nonzero, the button is not opened and 0 is returned; otherwise ante's
		// result is passed back.
		return anod() != 0 ? 0 : ante((CBCGPToolbarMenuButton*)d, pWnd, bDelay);
	}

	public static void SerializeMenuButton(CDJ2ToolbarMenuButton* d, CArchive* ar)
	{
		amog((CBCGPToolbarMenuButton*)d, ar);
	}

	public static int IsMenuButtonInToolbarFrame(
	  CDJ2ToolbarMenuButton* d,
	  CBCGPToolBar* pToolbar)
	{
		// The result is 0 unless the toolbar passes alwz against amob's class. After that, it is 0
		// only if the toolbar has a frame and that frame passes alwz against anqk's class, so a
		// toolbar without a frame gives 1.
		if (alwz((CObject*)pToolbar, amob()) == 0)
			return 0;
		CFrameWnd* cframeWnd = alwr((CWnd*)pToolbar);
		return cframeWnd != null && alwz((CObject*)cframeWnd, anqk()) != 0 ? 0 : 1;
	}
}
