/*
 * Entry points for views, docking bars, list and tree controls, dialogs, property pages, commands
 * and feature-property objects. They include runtime-class and message-map getters, factories and
 * message handlers. Every factory allocates a fixed byte count with @new and runs its constructor
 * helper only on a non-null block. If that helper throws, the block is freed with DeleteMemory and
 * the exception is rethrown. Most handlers forward to a base helper after a cast or return a
 * constant, and many dialog and page handlers act only when aldl(d, 1) is nonzero.
 */
using System;
using DJ2Command;

internal unsafe partial class Module1
{
	public static AFX_MSGMAP* GetTreeCtrlMessageMap(CDJ2TreeCtrl* d)
	{
		return adgc();
	}

	/// <summary>
	/// Allocates 568 bytes and builds the view with adhd. A null allocation returns null without
	/// running adhd, and a throw from adhd frees the block before it propagates, so a failed
	/// construction never leaks.
	/// </summary>
	public static CObject* CreateDJ2View()
	{
		CDJ2View* cdj2View = (CDJ2View*)@new(568UL);
		try
		{
			return (CObject*)(cdj2View != null ? adhd(cdj2View) : null);
		}
		catch
		{
			DeleteMemory(cdj2View);
			throw;
		}
	}

	public static CRuntimeClass* GetViewRuntimeClass()
	{
		return acaq();
	}

	public static AFX_MSGMAP* GetViewMessageMap(CDJ2View* d)
	{
		return adhc();
	}

	public static int ViewDrawNotHandled(CDJ2View* d, CDC* pDC)
	{
		return 0;
	}

	/// <summary>
	/// The child found by aldm with ID 59648 is cast straight to CDJ2PreviewView and passed to
	/// acwy; the method returns 0 whatever the outcome.
	/// </summary>
	public static int ClosePreviewView(CFrameWnd* pFrameWnd)
	{
		acwy((CDJ2PreviewView*)aldm((CWnd*)pFrameWnd, 59648));
		return 0;
	}

	public static void OnPrintPrepareView(CDJ2View* d, CDC* pDC, CPrintInfo* pInfo)
	{
	}

	public static void OnPrintViewPages(CDJ2View* d, CDC* pDC, CPrintInfo* pInfo)
	{
		anux((CView*)d, pDC, pInfo);
	}

	public static int PreTranslateViewMessage(CDJ2View* d, tagMSG* pMsg)
	{
		return amei((CWnd*)d, pMsg);
	}

	public static int ScrollViewBy(CDJ2View* d, CSize sizeScroll, int bDoScroll)
	{
		return antv((CView*)d, sizeScroll, bDoScroll);
	}

	public static CRuntimeClass* GetScrollViewRuntimeClass()
	{
		return anvn();
	}

	public static CRuntimeClass* GetSheetRuntimeClass()
	{
		return aisz();
	}

	public static AFX_MSGMAP* GetDocPropertiesMessageMap(CDocumentPropertiesPropertySheet* d)
	{
		return adks();
	}

	public static long GetDocPropertiesSheetResult(CDocumentPropertiesPropertySheet* d)
	{
		return andb((CPropertySheet*)d);
	}

	/// <summary>
	/// The value from ansv is stored in the class-wide field iww before ameu runs, replacing any
	/// earlier value, so later readers of iww see this sheet's value.
	/// </summary>
	public static void InitDocPropertiesSheet(CDocumentPropertiesPropertySheet* d)
	{
		iww = ansv((CPropertySheet*)d);
		ameu((CWnd*)d);
	}

	public static CRuntimeClass* GetPropertyPageRuntimeClass2()
	{
		return ahwy();
	}

	/// <summary>
	/// Magnitudes below 1e-7 become exactly 0.0 before formatting. For example, -5e-8 gives Abs
	/// 5e-8 &lt; 1e-7, so it prints as 0 and not as a tiny negative. 1e-7 itself is kept because
	/// the test is strict, and both trailing arguments are passed as -1.
	/// </summary>
	public static int FormatLengthValue(double value, ATL.StringRef* @string, LengthUnitFormatType type)
	{
		return FormatLengthText(Math.Abs(value) < 1E-07 ? 0.0 : value, @string, type, -1, -1);
	}

	public static CRuntimeClass* GetCommandRuntimeClass()
	{
		return aalu();
	}

	public static void ExecuteDrawComponent2dCommand(DrawComponent2dCommand* d)
	{
		aamc((CommandBase*)d);
	}

	/// <summary>
	/// After the base command call, adly(d, 1) is applied; RunDrawComponent2dCommand and
	/// ApplyComponentToPaper end the same way, but ExecuteDrawComponent2dCommand does not.
	/// </summary>
	public static void ApplyDrawComponent2dCommand(DrawComponent2dCommand* d, Draw2dDocument* drawDoc)
	{
		aaok((CommandBase*)d, drawDoc);
		adly(d, 1);
	}

	public static void RunDrawComponent2dCommand(DrawComponent2dCommand* d)
	{
		aaon((CommandBase*)d);
		adly(d, 1);
	}

	public static void ApplyComponentToPaper(
	  DrawComponent2dCommand* d,
	  DrawingFeatureBase* drawing,
	  Paper2dFeature* paper)
	{
		aaol((CommandBase*)d, drawing, paper);
		adly(d, 1);
	}

	/// <summary>
	/// Same allocate-then-construct pattern as CreateDJ2View, using 72 bytes and adlz.
	/// </summary>
	public static CObject* CreateDrawComponent2dFeatureProperty()
	{
		DrawComponent2dFeatureProperty* fproperty2d = (DrawComponent2dFeatureProperty*)@new(72UL);
		try
		{
			return (CObject*)(fproperty2d != null ? adlz(fproperty2d) : null);
		}
		catch
		{
			DeleteMemory(fproperty2d);
			throw;
		}
	}

	public static CRuntimeClass* GetComponentRuntimeClass()
	{
		return ajpo();
	}

	public static AFX_MSGMAP* GetComponentBarMessageMap(CDrawComponentBar* d)
	{
		return admn();
	}

	/// <summary>
	/// The base docking-bar size handler runs first, so adnu works on the bar after it has taken
	/// the new size.
	/// </summary>
	public static void OnComponentBarSize(CDrawComponentBar* d, uint nType, int cx, int cy)
	{
		amga((CBCGPDockingControlBar*)d, nType, cx, cy);
		adnu(d);
	}

	public static int PreTranslateComponentBar(CDrawComponentBar* d, tagMSG* pMsg)
	{
		return amgc((CBCGPDockingControlBar*)d, pMsg);
	}

	public static void OnWindowPosChangedFit(CWnd* d, tagWINDOWPOS* lpwndpos)
	{
		alwy((CWnd*)d);
	}

	public static AFX_MSGMAP* GetCommandListMessageMap(CDrawComponentCommandListCtrl* d)
	{
		return adof();
	}

	/// <summary>
	/// Calls amct with (0, 512, 0), then InitComponentList, which calls amct again with (0, 12, 0)
	/// and then ameh, so the command list receives both amct calls in that order.
	/// </summary>
	public static void InitCommandList(CDrawComponentCommandListCtrl* d)
	{
		amct((CWnd*)d, 0U, 512U, 0U);
		InitComponentList((CDrawComponentListCtrl*)d);
	}

	/// <summary>
	/// Every notification is answered with result 0 and return value 1, whatever pNMHDR holds.
	/// </summary>
	public static int OnCommandListNotify(
	  CDrawComponentCommandListCtrl* d,
	  tagNMHDR* pNMHDR,
	  long* pResult)
	{
		*pResult = 0L;
		return 1;
	}

	public static AFX_MSGMAP* GetComponentListMessageMap(CDrawComponentListCtrl* d)
	{
		return ador();
	}

	/// <summary>
	/// A -1 from alwy aborts creation with -1 and skips adpj; lpCreateStruct is not used.
	/// </summary>
	public static int OnComponentListCreate(
	  CDrawComponentListCtrl* d,
	  tagCREATESTRUCTW* lpCreateStruct)
	{
		if ((int)alwy((CWnd*)d) == -1)
			return -1;
		adpj(d);
		return 0;
	}

	public static void InitComponentList(CDrawComponentListCtrl* d)
	{
		amct((CWnd*)d, 0U, 12U, 0U);
		ameh((CWnd*)d);
	}

	public static void OnComponentListPosChanged(CDrawComponentListCtrl* d, tagWINDOWPOS* lpwndpos)
	{
		alwy((CWnd*)d);
	}

	/// <summary>
	/// The list and icon cases pass the mask 3 in opposite argument positions of amct. Any other
	/// type changes nothing, yet the method still returns 1.
	/// </summary>
	public static int SetComponentListDisplay(CDrawComponentListCtrl* d, ListDisplayType type)
	{
		if (type == ListDisplayType.TYPE_LIST)
			amct((CWnd*)d, 0U, 3U, 0U);
		else
		if (type == ListDisplayType.TYPE_ICON)
			amct((CWnd*)d, 3U, 0U, 0U);
		return 1;
	}

	/// <summary>
	/// Reads back the same two low bits through amcu: zero gives TYPE_ICON and any nonzero value
	/// gives TYPE_LIST. For example, 0x4 masks to 0 and gives TYPE_ICON, while 0x1 gives TYPE_LIST.
	/// </summary>
	public static ListDisplayType GetComponentListDisplay(CDrawComponentListCtrl* d)
	{
		return (amcu((CWnd*)d) & 3U) == 0U ? ListDisplayType.TYPE_ICON : ListDisplayType.TYPE_LIST;
	}

	public static CRuntimeClass* GetComponentListRuntimeClass()
	{
		return ahwy();
	}

	public static CRuntimeClass* GetListBaseRuntimeClass()
	{
		return aalu();
	}

	public static void ExecuteRegisterComponentCommand(
	  DrawComponentRegisterCommand* d)
	{
		aamc((CommandBase*)d);
	}

	/// <summary>
	/// This method, SaveComponentToolBarState and ResetComponentToolBarState all return 0 without
	/// using the profile name, index or ID.
	/// </summary>
	public static int LoadComponentToolBarState(
	  CDrawComponentToolBar* d,
	  char* lpszProfileName,
	  int nIndex,
	  uint uiID)
	{
		return 0;
	}

	public static int SaveComponentToolBarState(
	  CDrawComponentToolBar* d,
	  char* lpszProfileName,
	  int nIndex,
	  uint uiID)
	{
		return 0;
	}

	public static int ResetComponentToolBarState(CDrawComponentToolBar* d)
	{
		return 0;
	}

	public static AFX_MSGMAP* GetComponentToolBarMessageMap(CDrawComponentToolBar* d)
	{
		return adqm();
	}

	public static CRuntimeClass* GetComponentToolBarRuntimeClass()
	{
		return amhk();
	}

	public static void SerializeDrawEnvironment(DrawEnvironment* d, CArchive* archive)
	{
	}

	public static CRuntimeClass* GetEnvironmentRuntimeClass()
	{
		return aalu();
	}

	public static void ExecuteDrawGroupCommand(DrawGroup2dCommand* d)
	{
		aamc((CommandBase*)d);
	}

	/// <summary>
	/// Same allocate-then-construct pattern as CreateDJ2View, using 72 bytes and adrj.
	/// </summary>
	public static CObject* CreateDrawGroupFeatureProperty()
	{
		DrawGroup2dFeatureProperty* fproperty2d = (DrawGroup2dFeatureProperty*)@new(72UL);
		try
		{
			return (CObject*)(fproperty2d != null ? adrj(fproperty2d) : null);
		}
		catch
		{
			DeleteMemory(fproperty2d);
			throw;
		}
	}

	public static CRuntimeClass* GetGroupFeatureRuntimeClass()
	{
		return ajpo();
	}

	/// <summary>
	/// The unsigned compare accepts only paramID 1 to 8 in one test. For 0, 0 - 1 wraps to
	/// 0xFFFFFFFF, which is above 7, so 0 is returned. For 8, the value is 7 and ajpt runs. For 9,
	/// the value is 8 and it is rejected.
	/// </summary>
	public static int SetGroupFeatureParameter(DrawGroup2dFeatureProperty* d, int paramID, ParameterItemBase* paramItem)
	{
		return (uint)(paramID - 1) > 7U ? 0 : ajpt((ShapeFeaturePropertyBase*)d, paramID, paramItem);
	}

	public static CRuntimeClass* GetGroupRuntimeClass()
	{
		return aalu();
	}

	public static void ExecuteDrawing2dCommand(Drawing2dCommand* d)
	{
		aamc((CommandBase*)d);
	}

	public static CRuntimeClass* GetDrawingBarRuntimeClass()
	{
		return anxs();
	}

	public static AFX_MSGMAP* GetDrawingBarMessageMap(CDrawingBar* d)
	{
		return adsn();
	}

	/// <summary>
	/// The base size handler runs before adtt, matching OnComponentBarSize.
	/// </summary>
	public static void OnDrawingBarSize(CDrawingBar* d, uint nType, int cx, int cy)
	{
		amga((CBCGPDockingControlBar*)d, nType, cx, cy);
		adtt(d);
	}

	public static void OnDrawingBarMouseDown(CDrawingBar* d, uint nFlags, CPoint point)
	{
		amfy((CBCGPDockingControlBar*)d, nFlags, point);
	}

	public static void OnDrawingBarCommand(CDrawingBar* d, uint nID)
	{
		// IDs are offset from 34328 as unsigned, so IDs below 34328 wrap to huge values, match no
		// case and are ignored, as are IDs above 34347. For example, 34330 gives case 2, which
		// calls adth.
		switch (nID - 34328)
		{
		case 0U:
			adtb(d);
			break;
		case 1U:
			adtc(d);
			break;
		case 2U:
			adth(d);
			break;
		case 3U:
			adtj(d);
			break;
		case 4U:
		// IDs 34332 to 34334 share adtl, which receives the original nID to tell them apart.
		case 5U:
		case 6U:
			adtl(d, nID);
			break;
		case 7U:
			adtk(d);
			break;
		case 8U:
			adtn(d);
			break;
		case 9U:
			adtf(d);
			break;
		case 10U:
			adti(d);
			break;
		case 11U:
		// IDs 34339 to 34341 share adtm, which also receives the original nID.
		case 12U:
		case 13U:
			adtm(d, nID);
			break;
		case 14U:
			adta(d);
			break;
		// IDs 34343, 34345 and 34346 are accepted but do nothing.
		case 15U:
			break;
		case 16U:
			adtd(d);
			break;
		case 17U:
			break;
		case 18U:
			break;
		case 19U:
			adte(d);
			break;
		}
	}

	public static CRuntimeClass* GetComboBoxRuntimeClass()
	{
		return afcl();
	}

	public static AFX_MSGMAP* GetComboBoxMessageMap(CDrawingComboBox* d)
	{
		return adui();
	}

	public static void OnComboBoxMeasureItem(
	  CDrawingComboBox* d,
	  tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
	{
	}

	public static void OnComboBoxKeyDown(CDrawingComboBox* d, uint nChar, uint nRepCnt, uint nFlags)
	{
		alwy((CWnd*)d);
	}

	/// <summary>
	/// Whichever of aduy and adux aduz selects, the same flags and point are then always passed to
	/// OnFlatComboBoxLButtonUp.
	/// </summary>
	public static void OnComboBoxRButtonUp(CDrawingComboBox* d, uint nFlags, CPoint point)
	{
		if (aduz(d) != 0)
			aduy(d);
		else
			adux(d);
		OnFlatComboBoxLButtonUp((CFlatComboBox*)d, nFlags, point);
	}

	public static long OnComboBoxMessage(CDrawingComboBox* d, ulong wParam, long lParam)
	{
		return 0L;
	}

	public static AFX_MSGMAP* GetCommandTreeMessageMap(CDrawingCommandTreeCtrl* d)
	{
		return advf();
	}

	public static AFX_MSGMAP* GetDropDownTreeMessageMap(CDrawingDropDownTreeCtrl* d)
	{
		return advz();
	}

	/// <summary>
	/// Starts at -1 and flips it with ~ on success, since ~(-1) is 0. The result therefore follows
	/// OnDrawingTreeCreate: 0 on success, -1 on failure.
	/// </summary>
	public static int OnDropDownTreeCreate(
	  CDrawingDropDownTreeCtrl* d,
	  tagCREATESTRUCTW* lpCreateStruct)
	{
		int result = -1;
		if (OnDrawingTreeCreate((CDrawingTreeCtrl*)d, lpCreateStruct) != -1)
		{
			result = ~result;
		}
		return result;
	}

	public static int CreateDropDownTree(
	  CDrawingDropDownTreeCtrl* d,
	  tagCREATESTRUCTW* cs)
	{
		return aeea((CDrawingTreeCtrl*)d, cs);
	}

	public static void OnDropDownTreeLButtonDown(CDrawingDropDownTreeCtrl* d, uint nFlags, CPoint point)
	{
	}

	public static void OnDropDownTreeLButtonUp(CDrawingDropDownTreeCtrl* d, uint nFlags, CPoint point)
	{
	}

	public static void OnDropDownTreeMouseMove(CDrawingDropDownTreeCtrl* d, uint nFlags, CPoint point)
	{
	}

	public static CRuntimeClass* GetDropDownTreeRuntimeClass()
	{
		return aenl();
	}

	public static AFX_MSGMAP* GetDrawingListMessageMap(CDrawingListCtrl* d)
	{
		return adxc();
	}

	/// <summary>
	/// adyu runs before ameu.
	/// </summary>
	public static void InitDrawingList(CDrawingListCtrl* d)
	{
		adyu(d);
		ameu((CWnd*)d);
	}

	/// <summary>
	/// Returns nonzero without using pDC; OnPreviewEraseBkgnd and OnTableViewEraseBkgnd return 0
	/// instead.
	/// </summary>
	public static int OnDrawingListEraseBkgnd(CDrawingListCtrl* d, CDC* pDC)
	{
		return 1;
	}

	public static void OnDrawingListMeasureItem(CDrawingListCtrl* d,
	  int nIDCtl,
	  tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
	{
		alrm((CWnd*)d, nIDCtl, lpMeasureItemStruct);
	}

	public static void OnDrawingListNotify(
	  CDrawingListCtrl* d,
	  tagNMHDR* pNMHDR,
	  long* pResult)
	{
		*pResult = 0L;
	}

	/// <summary>
	/// Checks run in a fixed order. A zero source size returns 0 even when either pointer is null.
	/// A null destination or source sets errno to EINVAL (22), calls the invalid-parameter handler
	/// and returns 22. A destination smaller than the source sets ERANGE (34) and copies nothing.
	/// For example, sizes 8 and 16 return 34. Otherwise memmove is used, so the two ranges may
	/// overlap.
	/// </summary>
	public static int SafeMemoryCopy2(
	  void* _Destination,
	  ulong _DestinationSize,
	  void* _Source,
	  ulong _SourceSize)
	{
		if (_SourceSize == 0UL)
			return 0;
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
	/// Same allocate-then-construct pattern as CreateDJ2View, using 112 bytes and aarw.
	/// </summary>
	public static CObject* CreateDrawingParameterItem()
	{
		DrawingParameterItem* drawingParameterItem = (DrawingParameterItem*)@new(112UL);
		try
		{
			return (CObject*)(drawingParameterItem != null ? aarw(drawingParameterItem) : null);
		}
		catch
		{
			DeleteMemory(drawingParameterItem);
			throw;
		}
	}

	public static CRuntimeClass* GetParameterRuntimeClass()
	{
		return ahwy();
	}

	public static AFX_MSGMAP* GetPreviewWndMessageMap(CDrawingPreviewWnd* d)
	{
		return aeam();
	}

	public static int OnPreviewEraseBkgnd(CDrawingPreviewWnd* d, CDC* pDC)
	{
		return 0;
	}

	public static AFX_MSGMAP* GetSortDialogMessageMap(CDrawingSortDialog* d)
	{
		return aeba();
	}

	public static void InitSortDialog(CDrawingSortDialog* d)
	{
		aebh(d);
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 1032 bytes and aebo.
	/// </summary>
	public static CObject* CreateDrawingTableView()
	{
		CDrawingTableView* cdrawingTableView = (CDrawingTableView*)@new(1032UL);
		try
		{
			return (CObject*)(cdrawingTableView != null ? aebo(cdrawingTableView) : null);
		}
		catch
		{
			DeleteMemory(cdrawingTableView);
			throw;
		}
	}

	public static CRuntimeClass* GetTableViewRuntimeClass()
	{
		return ange();
	}

	public static AFX_MSGMAP* GetTableViewMessageMap(CDrawingTableView* d)
	{
		return aebs();
	}

	public static int OnTableViewEraseBkgnd(CDrawingTableView* d, CDC* pDC)
	{
		return 0;
	}

	/// <summary>
	/// alwy runs before aedf, so aedf sees the view after the base sizing step.
	/// </summary>
	public static void OnTableViewSize(CDrawingTableView* d, uint nType, int cx, int cy)
	{
		alwy((CWnd*)d);
		aedf(d);
	}

	public static void OnTableViewInitialUpdate(CDrawingTableView* d)
	{
		ansj((CView*)d);
	}

	/// <summary>
	/// Calls aedg with 0, while RefreshTableView calls it with 1; the result is always set to 0.
	/// </summary>
	public static void OnTableViewNotify(
	  CDrawingTableView* d,
	  tagNMHDR* pNMHDR,
	  long* pResult)
	{
		aedg(d, 0);
		*pResult = 0L;
	}

	/// <summary>
	/// 40194 calls aedc, 40195 calls aedd and 40196 calls aede; any other ID does nothing.
	/// </summary>
	public static void OnTableViewCommand(CDrawingTableView* d, uint nID)
	{
		if (nID == 40195U)
			aedd(d);
		else
		if (nID == 40194U)
			aedc(d);
		else
		if (nID == 40196U)
			aede(d);
	}

	public static void OnTableViewActivate(CDrawingTableView* d)
	{
	}

	public static void RefreshTableView(CDrawingTableView* d)
	{
		aedg(d, 1);
	}

	public static int LoadDrawingToolBarState(
	  CDrawingToolBar* d,
	  char* lpszProfileName,
	  int nIndex,
	  uint uiID)
	{
		return 0;
	}

	public static int SaveDrawingToolBarState(
	  CDrawingToolBar* d,
	  char* lpszProfileName,
	  int nIndex,
	  uint uiID)
	{
		return 0;
	}

	public static int ResetDrawingToolBarState(CDrawingToolBar* d)
	{
		return 0;
	}

	public static AFX_MSGMAP* GetDrawingToolBarMessageMap(CDrawingToolBar* d)
	{
		return aedp();
	}

	public static AFX_MSGMAP* GetDrawingTreeMessageMap(CDrawingTreeCtrl* d)
	{
		return aedy();
	}

	/// <summary>
	/// A -1 from alwy stops creation before aefi runs. OnDropDownTreeCreate relies on this -1 and 0
	/// contract.
	/// </summary>
	public static int OnDrawingTreeCreate(CDrawingTreeCtrl* d, tagCREATESTRUCTW* lpCreateStruct)
	{
		if ((int)alwy((CWnd*)d) == -1)
		{
			return -1;
		}
		aefi(d);
		return 0;
	}

	/// <summary>
	/// aeel runs before anzg.
	/// </summary>
	public static void InitDrawingTree(CDrawingTreeCtrl* d)
	{
		aeel(d);
		anzg((CTreeCtrl*)d);
	}

	/// <summary>
	/// The ID is cut to its low 16 bits, so 0x10065 becomes 0x65, which is 101. Type 2 is the Win32
	/// bitmap resource type used to find the module handle. The handle that LoadBitmapW returns is
	/// attached to d through amdv, whose result is returned.
	/// </summary>
	public static int LoadBitmapFromResource(CBitmap* d, uint nIDResource)
	{
		long resourceId = (ushort)nIDResource;
		long bitmapType = 2L;
		return amdv((CGdiObject*)d, (void*)LoadBitmapW(AfxFindResourceHandle(resourceId, bitmapType), resourceId));
	}

	public static CRuntimeClass* GetBitmapRuntimeClass()
	{
		return aalu();
	}

	public static void ExecuteDrawSettingCommand(DrawSettingCommand* d)
	{
		aamc((CommandBase*)d);
	}

	public static AFX_MSGMAP* GetSettingDialogMessageMap(CDrawSettingDialog* d)
	{
		return aefy();
	}

	/// <summary>
	/// Proceeds to aldf only when aldl(d, 1) returns nonzero; otherwise it returns with nothing
	/// done. The dialog and page handlers below that call aldl(d, 1) use the same gate.
	/// </summary>
	public static void ApplySettingDialog(CDrawSettingDialog* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aldf((CDialog*)d);
	}

	public static CRuntimeClass* GetSettingDialogRuntimeClass()
	{
		return aldx();
	}

	public static AFX_MSGMAP* GetOpenBlockDialogMessageMap(CDxfConverterOpenBlockSettingDialog* d)
	{
		return aehc();
	}

	public static void ApplyOpenBlockDialog(CDxfConverterOpenBlockSettingDialog* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aldf((CDialog*)d);
	}

	/// <summary>
	/// Behind the same gate, calls aehe instead of aldf.
	/// </summary>
	public static void OnOpenBlockDialogChange(CDxfConverterOpenBlockSettingDialog* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aehe(d);
	}

	public static CRuntimeClass* GetOpenBlockDialogRuntimeClass()
	{
		return aldx();
	}

	public static AFX_MSGMAP* GetOpenPaperDialogMessageMap(CDxfConverterOpenPaperSettingDialog* d)
	{
		return aehp();
	}

	/// <summary>
	/// Both this method and OnOpenPaperDialogChange call aehr after the gate; only
	/// ApplyOpenPaperDialogClose calls aldf.
	/// </summary>
	public static void ApplyOpenPaperDialog(CDxfConverterOpenPaperSettingDialog* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aehr(d);
	}

	public static void OnOpenPaperDialogChange(CDxfConverterOpenPaperSettingDialog* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aehr(d);
	}

	public static void ApplyOpenPaperDialogClose(CDxfConverterOpenPaperSettingDialog* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aldf((CDialog*)d);
	}

	public static CRuntimeClass* GetOpenPaperDialogBaseRuntimeClass()
	{
		return anrr();
	}

	public static AFX_MSGMAP* GetOpenSettingPageMessageMap(CDxfConverterOpenSettingPropertyPage* d)
	{
		return aein();
	}

	/// <summary>
	/// The apply, kill-active, set-active and reset handlers all call aeiq after the gate.
	/// </summary>
	public static void OnOpenSettingPageApply(CDxfConverterOpenSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aeiq(d);
	}

	public static void OnOpenSettingPageKillActive(CDxfConverterOpenSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aeiq(d);
	}

	public static void OnOpenSettingPageSetActive(CDxfConverterOpenSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aeiq(d);
	}

	/// <summary>
	/// Unlike the other aeiq callers, this one calls it with no aldl check.
	/// </summary>
	public static void RefreshOpenSettingPage(CDxfConverterOpenSettingPropertyPage* d)
	{
		aeiq(d);
	}

	public static void ApplyOpenSettingPageClose(
	  CDxfConverterOpenSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aldf((CDialog*)d);
	}

	public static void OnOpenSettingPageReset(CDxfConverterOpenSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aeiq(d);
	}

	public static CRuntimeClass* GetSaveSettingBaseRuntimeClass()
	{
		return anrr();
	}

	public static AFX_MSGMAP* GetSaveSettingPageMessageMap(CDxfConverterSaveSettingPropertyPage* d)
	{
		return aejj();
	}

	/// <summary>
	/// The save page's apply and kill-active handlers both call aejm behind the gate, and its close
	/// handler calls aldf.
	/// </summary>
	public static void OnSaveSettingPageApply(CDxfConverterSaveSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aejm(d);
	}

	public static void ApplySaveSettingPageClose(CDxfConverterSaveSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aldf((CDialog*)d);
	}

	public static void OnSaveSettingPageKillActive(CDxfConverterSaveSettingPropertyPage* d)
	{
		if (aldl((CWnd*)d, 1) == 0)
			return;
		aejm(d);
	}

	public static CRuntimeClass* GetSaveSettingRuntimeClass()
	{
		return aalu();
	}

	public static void ExecuteEllipseCommand(Ellipse2dCommand* d)
	{
		aamc((CommandBase*)d);
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 72 bytes and aekb.
	/// </summary>
	public static CObject* CreateEllipseFeatureProperty()
	{
		Ellipse2dFeatureProperty* ellipse2dFeatureProperty = (Ellipse2dFeatureProperty*)@new(72UL);
		try
		{
			return (CObject*)(ellipse2dFeatureProperty != null ? aekb(ellipse2dFeatureProperty) : null);
		}
		catch
		{
			DeleteMemory(ellipse2dFeatureProperty);
			throw;
		}
	}

	public static CRuntimeClass* GetEllipseFeatureRuntimeClass()
	{
		return ajpo();
	}

	public static CRuntimeClass* GetEllipseRuntimeClass()
	{
		return aalu();
	}

	public static void ExecuteEllipseArcCommand(
	  EllipseArc2dCommand* d)
	{
		aamc((CommandBase*)d);
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 72 bytes and aekv.
	/// </summary>
	public static CObject* CreateEllipseArcFeatureProperty()
	{
		EllipseArc2dFeatureProperty* ellipseArc2dFeatureProperty = (EllipseArc2dFeatureProperty*)@new(72UL);
		try
		{
			return (CObject*)(ellipseArc2dFeatureProperty != null ? aekv(ellipseArc2dFeatureProperty) : null);
		}
		catch
		{
			DeleteMemory(ellipseArc2dFeatureProperty);
			throw;
		}
	}

	public static CRuntimeClass* GetEllipseArcFeatureRuntimeClass()
	{
		return ajpo();
	}

	public static CRuntimeClass* GetAngleModifierRuntimeClass()
	{
		return zbu();
	}

	public static void ApplyFeatureAngleModifier(FeatureAngleParameterModifier* d)
	{
		zby((AngleParameterModifierBase*)d);
	}

	/// <summary>
	/// Mouse moves are ignored; the same holds for the length and relative-angle modifiers below.
	/// </summary>
	public static void OnFeatureAngleMouseMove(FeatureAngleParameterModifier* d,
	  CPoint* mousePixelPoint,
	  NativePoint2d* mouseWorldPoint,
	  NativePoint2d* mouseLocalPoint,
	  uint nFlags)
	{
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 168 bytes and ysc.
	/// </summary>
	public static CObject* CreateFeatureGroupParameterItem()
	{
		FeatureGroupParameterItem* featureGroupParameterItem = (FeatureGroupParameterItem*)@new(168UL);
		try
		{
			return (CObject*)(featureGroupParameterItem != null ? ysc(featureGroupParameterItem) : null);
		}
		catch
		{
			DeleteMemory(featureGroupParameterItem);
			throw;
		}
	}

	public static CRuntimeClass* GetFeatureGroupRuntimeClass()
	{
		return ahwy();
	}

	public static CRuntimeClass* GetLengthModifierRuntimeClass()
	{
		return agru();
	}

	public static void ApplyFeatureLengthModifier(FeatureLengthParameterModifier* d)
	{
		agry((LengthParameterModifierBase*)d);
	}

	public static void OnFeatureLengthMouseMove(FeatureLengthParameterModifier* d,
	  CPoint* mousePixelPoint,
	  NativePoint2d* mouseWorldPoint,
	  NativePoint2d* mouseLocalPoint,
	  uint nFlags)
	{
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 176 bytes and aali.
	/// </summary>
	public static CObject* CreateFeatureListParameterItem()
	{
		FeatureListParameterItem* featureListParameterItem = (FeatureListParameterItem*)@new(176UL);
		try
		{
			return (CObject*)(featureListParameterItem != null ? aali(featureListParameterItem) : null);
		}
		catch
		{
			DeleteMemory(featureListParameterItem);
			throw;
		}
	}

	public static CRuntimeClass* GetFeatureListRuntimeClass()
	{
		return ahwy();
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 128 bytes and yuu.
	/// </summary>
	public static CObject* CreateFeatureParameterItem()
	{
		FeatureParameterItem* featureParameterItem = (FeatureParameterItem*)@new(128UL);
		try
		{
			return (CObject*)(featureParameterItem != null ? yuu(featureParameterItem) : null);
		}
		catch
		{
			DeleteMemory(featureParameterItem);
			throw;
		}
	}

	public static CRuntimeClass* GetFeatureParameterRuntimeClass()
	{
		return ahwy();
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 48 bytes and zdl.
	/// </summary>
	public static CObject* CreateFeaturePropertyBase()
	{
		FeaturePropertyBase* featurePropertyBase = (FeaturePropertyBase*)@new(48UL);
		try
		{
			return (CObject*)(featurePropertyBase != null ? zdl(featurePropertyBase) : null);
		}
		catch
		{
			DeleteMemory(featurePropertyBase);
			throw;
		}
	}

	public static CRuntimeClass* GetFeaturePropertyRuntimeClass()
	{
		return amhk();
	}

	/// <summary>
	/// Copies the first eight bytes at d into result and returns result, so the caller can use the
	/// return value directly.
	/// </summary>
	public static std.qa* CopyLongValue(std.hj* d, std.qa* result)
	{
		*(long*)result = *(long*)d;
		return result;
	}

	public static AFX_MSGMAP* GetFeatureListCtrlMessageMap(CFeaturePropertyListCtrl* d)
	{
		return aepd();
	}

	public static void InitFeatureListCtrl(CFeaturePropertyListCtrl* d)
	{
	}

	/// <summary>
	/// Passes the point and tooltip info to aimu on the base property list and returns its result.
	/// </summary>
	public static long GetFeatureListToolTip(CFeaturePropertyListCtrl* d, CPoint point, tagTOOLINFOW* pTI)
	{
		return aimu((CPropertyListCtrl*)d, point, pTI);
	}

	public static CRuntimeClass* GetFeatureListCtrlRuntimeClass()
	{
		return zbu();
	}

	public static void ApplyRelativeAngleModifier(FeatureRelativeAngleParameterModifier* d)
	{
		zby((AngleParameterModifierBase*)d);
	}

	public static void OnRelativeAngleMouseMove(FeatureRelativeAngleParameterModifier* d,
	  CPoint* mousePixelPoint,
	  NativePoint2d* mouseWorldPoint,
	  NativePoint2d* mouseLocalPoint,
	  uint nFlags)
	{
	}

	/// <summary>
	/// Same allocate-then-construct pattern, using 936 bytes and aepv.
	/// </summary>
	public static CObject* CreateSelectionAttributePage()
	{
		CFeatureSelectionAttributePropertyPage* featureSelectionAttributePropertyPage = (CFeatureSelectionAttributePropertyPage*)@new(936UL);
		try
		{
			return (CObject*)(featureSelectionAttributePropertyPage != null ? aepv(featureSelectionAttributePropertyPage) : null);
		}
		catch
		{
			DeleteMemory(featureSelectionAttributePropertyPage);
			throw;
		}
	}
}
