unsafe internal partial class Module1
{
	internal static CRuntimeClass* AttributePageRuntimeClass()
	{
		// The attribute page reports anrr's runtime class. The color, drawing, feature, layer,
		// line-type, line-width, generic, JWK import and JWW open pages below return the same anrr
		// pointer, so runtime-class checks cannot tell these types apart.
		CRuntimeClass* result = anrr();
		return result;
	}

	/// <summary>
	/// The body is empty, so pDX is ignored and no page field is moved to or from a control in
	/// either direction.
	/// </summary>
	internal static void DoAttributePageDataExchange(CFeatureSelectionAttributePropertyPage* self, CDataExchange* pDX)
	{
	}

	internal static AFX_MSGMAP* AttributePageMessageMap(CFeatureSelectionAttributePropertyPage* self)
	{
		// Returns the map from aeqa without reading self, so any pointer, including null, yields
		// the same map. Every message-map getter in this class follows this shape, each with its
		// own source call.
		AFX_MSGMAP* result = aeqa();
		return result;
	}

	/// <summary>
	/// The body is empty, so calling it leaves the page exactly as it was.
	/// </summary>
	internal static void ResetAttributePage(CFeatureSelectionAttributePropertyPage* self)
	{
	}

	internal static void ReleaseFrameHolder(FrameHolder* self)
	{
		// Passes self straight to aeqo with no check, so a null pointer reaches aeqo as is.
		aeqo(self);
	}

	internal static CObject* CreateColorPage()
	{
		// Allocates exactly 1672 raw bytes, and aeri then builds the page inside that block. The
		// count must match the size the constructor fills. If the type's fields change and this
		// number does not, the constructor gets a block of the wrong size.
		CFeatureSelectionColorPropertyPage* ptr = (CFeatureSelectionColorPropertyPage*)@new(1672uL);
		// The flag becomes true only after construction returns. If aeri throws, it stays false,
		// and the finally block passes the raw block to DeleteMemory so the allocation is not lost
		// while the exception keeps unwinding.
		bool constructed = false;
		CFeatureSelectionColorPropertyPage* result;
		try
		{
			// A null allocation skips construction. The caller then gets a null CObject pointer
			// instead of an exception.
			if (ptr != null)
			{
				result = aeri(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// This runs only on the exception path. On a normal return, including the null
				// case, the block belongs to the returned pointer and nothing is freed here.
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		// The upcast to CObject lets a generic creator build the page without knowing its concrete
		// type.
		return (CObject*)result;
	}

	internal static CRuntimeClass* ColorPageRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static AFX_MSGMAP* ColorPageMessageMap(CFeatureSelectionColorPropertyPage* self)
	{
		AFX_MSGMAP* result = aern();
		return result;
	}

	internal static void InitializeColorPage(CFeatureSelectionColorPropertyPage* self)
	{
		// Forwards to aert and adds nothing before or after it.
		aert(self);
	}

	internal static CObject* CreateDrawingPage()
	{
		// Same allocate, construct or free pattern as the color page, with 768 bytes and aery as
		// the constructor.
		CFeatureSelectionDrawingPropertyPage* ptr = (CFeatureSelectionDrawingPropertyPage*)@new(768uL);
		bool constructed = false;
		CFeatureSelectionDrawingPropertyPage* result;
		try
		{
			if (ptr != null)
			{
				result = aery(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* DrawingPageRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static AFX_MSGMAP* DrawingPageMessageMap(CFeatureSelectionDrawingPropertyPage* self)
	{
		AFX_MSGMAP* result = aesd();
		return result;
	}

	internal static void InitializeDrawingPage(CFeatureSelectionDrawingPropertyPage* self)
	{
		aesj(self);
	}

	internal static CObject* CreateFeaturePage()
	{
		// Same pattern with 1624 bytes and aesn. The size here and in the later factories is tied
		// to each type's layout in the same way.
		CFeatureSelectionFeaturePropertyPage* ptr = (CFeatureSelectionFeaturePropertyPage*)@new(1624uL);
		bool constructed = false;
		CFeatureSelectionFeaturePropertyPage* result;
		try
		{
			if (ptr != null)
			{
				result = aesn(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* FeaturePageRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static AFX_MSGMAP* FeaturePageMessageMap(CFeatureSelectionFeaturePropertyPage* self)
	{
		AFX_MSGMAP* result = aess();
		return result;
	}

	internal static void InitializeFeaturePage(CFeatureSelectionFeaturePropertyPage* self)
	{
		aesy(self);
	}

	internal static CObject* CreateLayerPage()
	{
		// Same pattern with 800 bytes and aetd.
		CFeatureSelectionLayerPropertyPage* ptr = (CFeatureSelectionLayerPropertyPage*)@new(800uL);
		bool constructed = false;
		CFeatureSelectionLayerPropertyPage* result;
		try
		{
			if (ptr != null)
			{
				result = aetd(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* LayerPageRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static AFX_MSGMAP* LayerPageMessageMap(CFeatureSelectionLayerPropertyPage* self)
	{
		AFX_MSGMAP* result = aeti();
		return result;
	}

	internal static void InitializeLayerPage(CFeatureSelectionLayerPropertyPage* self)
	{
		aetp(self);
	}

	internal static CObject* CreateLineTypePage()
	{
		// Same pattern with 1664 bytes and aett.
		CFeatureSelectionLineTypePropertyPage* ptr = (CFeatureSelectionLineTypePropertyPage*)@new(1664uL);
		bool constructed = false;
		CFeatureSelectionLineTypePropertyPage* result;
		try
		{
			if (ptr != null)
			{
				result = aett(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* LineTypePageRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static AFX_MSGMAP* LineTypePageMessageMap(CFeatureSelectionLineTypePropertyPage* self)
	{
		AFX_MSGMAP* result = aety();
		return result;
	}

	internal static void InitializeLineTypePage(CFeatureSelectionLineTypePropertyPage* self)
	{
		aeue(self);
	}

	internal static CObject* CreateLineWidthPage()
	{
		// Same pattern with 1632 bytes and aeui.
		CFeatureSelectionLineWidthPropertyPage* ptr = (CFeatureSelectionLineWidthPropertyPage*)@new(1632uL);
		bool constructed = false;
		CFeatureSelectionLineWidthPropertyPage* result;
		try
		{
			if (ptr != null)
			{
				result = aeui(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* LineWidthPageRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static AFX_MSGMAP* LineWidthPageMessageMap(CFeatureSelectionLineWidthPropertyPage* self)
	{
		AFX_MSGMAP* result = aeun();
		return result;
	}

	internal static void InitializeLineWidthPage(CFeatureSelectionLineWidthPropertyPage* self)
	{
		aeut(self);
	}

	internal static CRuntimeClass* FeatureSelectionSheetRuntimeClass()
	{
		// The sheet shares aisz's runtime class with ParameterItemBaseRuntimeClass further down.
		CRuntimeClass* result = aisz();
		return result;
	}

	internal static AFX_MSGMAP* FeatureSelectionSheetMessageMap(CFeatureSelectionPropertySheet* self)
	{
		AFX_MSGMAP* result = aevb();
		return result;
	}

	internal static long GetFeatureSelectionSheetResult(CFeatureSelectionPropertySheet* self)
	{
		// Reinterprets the sheet as its CPropertySheet base and returns andb's 64-bit value
		// unchanged. The sheet's layout must therefore begin with that base.
		long result = andb((CPropertySheet*)self);
		return result;
	}

	internal static CObject* CreateFeatureSequenceListParameterItem()
	{
		// Same allocate, construct or free pattern as the page factories, with 136 bytes and aase.
		// The single-item variant below uses 168 bytes and aasd.
		DJ2Command.FeatureSequenceListParameterItem* ptr = (DJ2Command.FeatureSequenceListParameterItem*)@new(136uL);
		bool constructed = false;
		DJ2Command.FeatureSequenceListParameterItem* result;
		try
		{
			if (ptr != null)
			{
				result = aase(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* FeatureSequenceListParameterItemRuntimeClass()
	{
		// List items, single items, ControlRuntimeClass and InputOptionsControlRuntimeClass all
		// return ahwy's class.
		CRuntimeClass* result = ahwy();
		return result;
	}

	internal static CObject* CreateFeatureSequenceParameterItem()
	{
		DJ2Command.FeatureSequenceParameterItem* ptr = (DJ2Command.FeatureSequenceParameterItem*)@new(168uL);
		bool constructed = false;
		DJ2Command.FeatureSequenceParameterItem* result;
		try
		{
			if (ptr != null)
			{
				result = aasd(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* FeatureSequenceParameterItemRuntimeClass()
	{
		CRuntimeClass* result = ahwy();
		return result;
	}

	internal static CRuntimeClass* FeatureSettingCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseFeatureSettingCommand(DJ2Command.FeatureSettingCommand* self)
	{
		// Release goes through the shared command base. The pointer is reinterpreted as
		// CommandBase and handed to aamc. The Fillet2d, GridSetting, Hatch2d, HatchPattern,
		// HatchPatternSetting, HorizontalVerticalLine2d, InfiniteLine2d and
		// IntersectionPointMarker2d commands use the same path.
		aamc((DJ2Command.CommandBase*)self);
	}

	/// <summary>
	/// The body is empty, so the command's state is not changed.
	/// </summary>
	internal static void ResetFeatureSettingCommand(DJ2Command.FeatureSettingCommand* self)
	{
	}

	internal static CObject* CreateFeatureSettingPage()
	{
		// Same pattern with 384 bytes and aexc. Its runtime class comes from aczq, shared with
		// DialogRuntimeClass, the general options page and the input options page.
		CFeatureSettingPropertyPage* ptr = (CFeatureSettingPropertyPage*)@new(384uL);
		bool constructed = false;
		CFeatureSettingPropertyPage* result;
		try
		{
			if (ptr != null)
			{
				result = aexc(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* FeatureSettingPageRuntimeClass()
	{
		CRuntimeClass* result = aczq();
		return result;
	}

	internal static CObject* CreateFeatureSettingTreeDialog()
	{
		// This is the largest block allocated here, at 6440 bytes. Construction failure is handled
		// as in the other factories.
		CFeatureSettingTreeDialog* ptr = (CFeatureSettingTreeDialog*)@new(6440uL);
		bool constructed = false;
		CFeatureSettingTreeDialog* result;
		try
		{
			if (ptr != null)
			{
				// A dynamically created dialog gets fixed arguments: null, -1 and the zero value
				// of both enums. The zero page type is one that IsStyledPageType reports as not
				// styled.
				result = aext(ptr, null, -1, default(FeatureSettingPageType), default(CFeatureSettingTreeDialog.DialogMode));
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* FeatureSettingTreeDialogRuntimeClass()
	{
		CRuntimeClass* result = aknz();
		return result;
	}

	internal static void DoFeatureSettingTreeDataExchange(CFeatureSettingTreeDialog* self, CDataExchange* pDX)
	{
		// Data exchange is handed unchanged to akoe through the CTreeDialog base, so the tree
		// dialog adds no exchange of its own here.
		akoe((CTreeDialog*)self, pDX);
	}

	internal static AFX_MSGMAP* FeatureSettingTreeDialogMessageMap(CFeatureSettingTreeDialog* self)
	{
		AFX_MSGMAP* result = aexy();
		return result;
	}

	internal static void ShowFeatureSettingEditor(CFeatureSettingTreeDialog* self, FeatureSettingBase* setting)
	{
		// Each test gives the setting and one runtime class to alwz. The first nonzero answer
		// chooses the editor, and the setting is cast to the matching type. Testing stops at the
		// first match, so reordering these branches changes which editor opens for a setting that
		// passes more than one test.
		if ((alwz((CObject*)setting, aohf()) != 0))
		{
			aeyd(self, (GeneralFeatureSetting*)setting);
		}
		else
		{
			if ((alwz((CObject*)setting, aohe()) != 0))
			{
				aeyf(self, (PointMarkerSetting*)setting);
			}
			else
			{
				if ((alwz((CObject*)setting, aohd()) != 0))
				{
					aeyh(self, (TextSetting*)setting);
				}
				else
				{
					if ((alwz((CObject*)setting, aohc()) != 0))
					{
						aeyj(self, (LeadSetting*)setting);
					}
					else
					{
						if ((alwz((CObject*)setting, aohb()) != 0))
						{
							aeyl(self, (BalloonSetting*)setting);
						}
						else
						{
							if ((alwz((CObject*)setting, aoha()) != 0))
							{
								aeyn(self, (DimensionSetting*)setting);
							}
							else
							{
								// A setting that passes none of the seven tests opens no editor,
								// and the method returns silently.
								if ((alwz((CObject*)setting, aogz()) != 0))
								{
									aeyr(self, (HatchSetting*)setting);
								}
							}
						}
					}
				}
			}
		}
	}

	internal static void ShowFeatureSettingStyleEditor(CFeatureSettingTreeDialog* self, FeatureSettingStylesBase* settingStyles)
	{
		// The style kind comes from aogm, not from a runtime-class test. A value outside the seven
		// listed cases leaves the switch without calling any editor.
		switch (aogm(settingStyles))
		{
			case FeatureSettingStylesType.General:
				aeyu(self, (GeneralFeatureSettingStyles*)settingStyles);
				break;
			case FeatureSettingStylesType.PointMarker:
				aeyw(self, (PointMarkerSettingStyles*)settingStyles);
				break;
			case FeatureSettingStylesType.Text:
				aeyy(self, (TextSettingStyles*)settingStyles);
				break;
			case FeatureSettingStylesType.Balloon:
				aezc(self, (BalloonSettingStyles*)settingStyles);
				break;
			case FeatureSettingStylesType.Lead:
				aeza(self, (LeadSettingStyles*)settingStyles);
				break;
			case FeatureSettingStylesType.Dimension:
				aeze(self, (DimensionSettingStyles*)settingStyles);
				break;
			case FeatureSettingStylesType.Hatch:
				aezg(self, (HatchSettingStyles*)settingStyles);
				break;
		}
	}

	internal static int IsStyledPageType(FeatureSettingPageType type)
	{
		// Starts at 0 and switches to 1 only for the six values 5 through 10. For example, 7 gives
		// 1, while 4, 11, 0 and any negative value give 0.
		int result = 0;
		switch (type)
		{
			case (FeatureSettingPageType)5:
			case (FeatureSettingPageType)6:
			case (FeatureSettingPageType)7:
			case (FeatureSettingPageType)8:
			case (FeatureSettingPageType)9:
			case (FeatureSettingPageType)10:
				result = 1;
				break;
		}
		return result;
	}

	internal static CRuntimeClass* ParameterItemBaseRuntimeClass()
	{
		CRuntimeClass* result = aisz();
		return result;
	}

	internal static CRuntimeClass* GenericPageRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	/// <summary>
	/// Returns 1 without reading self, so every file path item counts as valid whatever it holds.
	/// </summary>
	internal static int IsFilePathParameterValid(DJ2Command.FilePathParameterItem* self)
	{
		return 1;
	}

	internal static CRuntimeClass* ControlRuntimeClass()
	{
		CRuntimeClass* result = ahwy();
		return result;
	}

	internal static CRuntimeClass* DialogRuntimeClass()
	{
		CRuntimeClass* result = aczq();
		return result;
	}

	internal static AFX_MSGMAP* FileSaveOptionsPageMessageMap(CFileSaveOptionsPage* self)
	{
		AFX_MSGMAP* result = afbq();
		return result;
	}

	internal static int InitializeFileSaveOptionsPage(CFileSaveOptionsPage* self)
	{
		// aldq runs first. Then the child with ID 1020 is fetched through aldm, cast to
		// CSpinButtonCtrl and passed 1 and 120 through aahc. The dialog must contain such a child,
		// because aldm's result goes straight into aahc.
		aldq((CDialog*)self);
		aahc((CSpinButtonCtrl*)aldm((CWnd*)self, 1020), 1, 120);
		// aldl is called here with 0. The change and refresh handlers elsewhere call it with 1 and
		// act only on a nonzero answer.
		aldl((CWnd*)self, 0);
		// Returns 1 unconditionally once the three steps above finish.
		int result = 1;
		return result;
	}

	internal static CRuntimeClass* FileSaveOptionsRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseFillet2dCommand(DJ2Command.Fillet2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static CRuntimeClass* ComboBoxRuntimeClass()
	{
		CRuntimeClass* result = aohr();
		return result;
	}

	internal static AFX_MSGMAP* FlatComboBoxMessageMap(CFlatComboBox* self)
	{
		AFX_MSGMAP* result = afcr();
		return result;
	}

	/// <summary>
	/// The destroy handler has an empty body, so nothing is released here and nothing is passed on.
	/// </summary>
	internal static void OnFlatComboBoxDestroy(CFlatComboBox* self)
	{
	}

	/// <summary>
	/// lpMeasureItemStruct is left untouched, so whatever sizes it already holds are used.
	/// </summary>
	internal static void MeasureFlatComboBoxItem(CFlatComboBox* self, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
	{
	}

	internal static void OnFlatComboBoxLButtonDown(CFlatComboBox* self, uint nFlags, CPoint point)
	{
		// The mouse and timer handlers pass only the window to alwy. nFlags, point and nIDEvent
		// are dropped and do not reach alwy from here.
		alwy((CWnd*)self);
	}

	internal static void OnFlatComboBoxLButtonUp(CFlatComboBox* self, uint nFlags, CPoint point)
	{
		alwy((CWnd*)self);
	}

	internal static void OnFlatComboBoxMouseMove(CFlatComboBox* self, uint nFlags, CPoint point)
	{
		alwy((CWnd*)self);
	}

	internal static void OnFlatComboBoxTimer(CFlatComboBox* self, ulong nIDEvent)
	{
		alwy((CWnd*)self);
	}

	internal static CObject* CreateGeneralFeatureSettingPage()
	{
		// Same pattern with 1184 bytes and afde. Its runtime class from aexa is shared with the
		// hatch setting page.
		CGeneralFeatureSettingPage* ptr = (CGeneralFeatureSettingPage*)@new(1184uL);
		bool constructed = false;
		CGeneralFeatureSettingPage* result;
		try
		{
			if (ptr != null)
			{
				result = afde(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* GeneralFeatureSettingPageRuntimeClass()
	{
		CRuntimeClass* result = aexa();
		return result;
	}

	internal static AFX_MSGMAP* GeneralFeatureSettingPageMessageMap(CGeneralFeatureSettingPage* self)
	{
		AFX_MSGMAP* result = afdj();
		return result;
	}

	internal static CObject* CreateGeneralOptionsPage()
	{
		// Same pattern with 944 bytes and afea.
		CGeneralOptionsPage* ptr = (CGeneralOptionsPage*)@new(944uL);
		bool constructed = false;
		CGeneralOptionsPage* result;
		try
		{
			if (ptr != null)
			{
				result = afea(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* GeneralOptionsPageRuntimeClass()
	{
		CRuntimeClass* result = aczq();
		return result;
	}

	internal static AFX_MSGMAP* GeneralOptionsPageMessageMap(CGeneralOptionsPage* self)
	{
		AFX_MSGMAP* result = afef();
		return result;
	}

	internal static CObject* CreateGridCtrl()
	{
		// Same pattern with 464 bytes and affg. Its runtime class comes from aohx.
		CGridCtrl* ptr = (CGridCtrl*)@new(464uL);
		bool constructed = false;
		CGridCtrl* result;
		try
		{
			if (ptr != null)
			{
				result = affg(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* GridCtrlRuntimeClass()
	{
		CRuntimeClass* result = aohx();
		return result;
	}

	internal static void ClearObjectListA(ObjectListA* self)
	{
		// Reinterprets the list as a CObArray and passes it to amfl, so the list's layout must
		// begin with its CObArray part. Lists B and C below use the same call.
		amfl((CObArray*)self);
	}

	internal static void ClearObjectListB(ObjectListB* self)
	{
		amfl((CObArray*)self);
	}

	internal static AFX_MSGMAP* GridCtrlMessageMap(CGridCtrl* self)
	{
		AFX_MSGMAP* result = affo();
		return result;
	}

	internal static int OnGridCtrlCreate(CGridCtrl* self, tagCREATESTRUCTW* lpCreateStruct)
	{
		int result;
		// alwy's result is compared with -1 as an int. A -1 is passed back unchanged, which under
		// the WM_CREATE convention makes creation fail, and the grid setup below is skipped.
		if (((int)alwy((CWnd*)self) == -1))
		{
			result = -1;
		}
		else
		{
			// Setup runs only after the base step succeeded: afht first, then aohw with 1.
			// Returning 0 lets creation continue.
			afht(self);
			aohw((CWnd*)self, 1);
			result = 0;
		}
		return result;
	}

	internal static void OnGridCtrlClose(CGridCtrl* self)
	{
		// afin works on the grid before ameu handles the window, so the grid step runs while the
		// window is still in its state from before the close.
		afin(self);
		ameu((CWnd*)self);
	}

	internal static void OnGridCtrlSize(CGridCtrl* self, uint nType, int cx, int cy)
	{
		// alwy runs first, then afhs and afiv in that order. nType, cx and cy are not forwarded,
		// so the later calls do not receive the new size from these parameters.
		alwy((CWnd*)self);
		afhs(self);
		afiv(self);
	}

	internal static void OnGridCtrlKillFocus(CGridCtrl* self, CWnd* pOldWnd)
	{
		// pOldWnd goes only to amdn. afix runs afterwards with just the grid.
		amdn((CWnd*)self, pOldWnd);
		afix(self);
	}

	internal static uint GetGridCtrlStyle(CGridCtrl* self)
	{
		// Always 129, whatever the instance, so every grid reports the same style value.
		return 129u;
	}

	internal static void OnGridCtrlKeyDown(CGridCtrl* self, uint nChar, uint nRepCnt, uint nFlags)
	{
		alwy((CWnd*)self);
	}

	internal static void ResetGridCtrl(CGridCtrl* self)
	{
	}

	/// <summary>
	/// The body is empty and returns nothing, so starting a cell edit triggers no grid-level
	/// action. ValidateGridRowEdit below likewise accepts every edit by returning 1.
	/// </summary>
	internal static void OnGridCellEditStart(CGridCtrl* self, int row, int column, GridEditType editType, CWnd* wnd)
	{
	}

	internal static void DeleteGdiRegion(Gdiplus.Region* self)
	{
		// Reads the wrapper's first 8 bytes as the native GDI+ handle and passes it to
		// GdipDeleteRegion. The handle must sit at offset 0, and the wrapper memory itself is not
		// freed here. The string format and font deleters follow the same rule.
		GdipDeleteRegion(*(long*)self);
	}

	internal static void DeleteGdiStringFormat(Gdiplus.StringFormat* self)
	{
		GdipDeleteStringFormat(*(long*)self);
	}

	internal static void DeleteGdiFont(Gdiplus.Font* self)
	{
		GdipDeleteFont(*(long*)self);
	}

	internal static void ClearObjectListC(ObjectListC* self)
	{
		amfl((CObArray*)self);
	}

	internal static int ValidateGridRowEdit(GridRowItem* self, int row, int column, GridEditType editType, CWnd* wnd)
	{
		// Returns 1 without reading any argument, so every row, column and edit kind passes.
		int result = 1;
		return result;
	}

	internal static CRuntimeClass* GridSettingCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseGridSettingCommand(DJ2Command.GridSettingCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static AFX_MSGMAP* GridSettingDialogMessageMap(CGridSettingDialog* self)
	{
		AFX_MSGMAP* result = afku();
		return result;
	}

	internal static void RefreshGridSettingButtons(CGridSettingDialog* self)
	{
		// Work happens only when aldl with 1 returns nonzero; otherwise afll is skipped. The
		// spacing refresh below is identical line for line.
		if ((aldl((CWnd*)self, 1) != 0))
		{
			afll(self);
		}
	}

	internal static void RefreshGridSettingSpacing(CGridSettingDialog* self)
	{
		if ((aldl((CWnd*)self, 1) != 0))
		{
			afll(self);
		}
	}

	internal static void OnGridSettingPreviousClicked(CGridSettingDialog* self)
	{
		if ((aldl((CWnd*)self, 1) != 0))
		{
			// Behind the same aldl gate, this passes 100 to anoh. The next handler passes 101, so
			// the caller can tell which button ended the dialog.
			anoh((CDialog*)self, 100);
		}
	}

	internal static void OnGridSettingNextClicked(CGridSettingDialog* self)
	{
		if ((aldl((CWnd*)self, 1) != 0))
		{
			anoh((CDialog*)self, 101);
		}
	}

	internal static CRuntimeClass* GridSettingDialogCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseHatch2dCommand(DJ2Command.Hatch2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static CObject* CreateHatch2dFeatureProperty()
	{
		DJ2Command.Hatch2dFeatureProperty* ptr = (DJ2Command.Hatch2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		DJ2Command.Hatch2dFeatureProperty* result;
		try
		{
			if (ptr != null)
			{
				result = afmf(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* Hatch2dFeaturePropertyRuntimeClass()
	{
		CRuntimeClass* result = ajpo();
		return result;
	}

	internal static CRuntimeClass* HatchPattern2dCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseHatchPattern2dCommand(DJ2Command.HatchPattern2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static CRuntimeClass* HatchPatternSettingCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseHatchPatternSettingCommand(DJ2Command.HatchPatternSettingCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static void ResetHatchPatternSettingCommand(DJ2Command.HatchPatternSettingCommand* self)
	{
	}

	internal static AFX_MSGMAP* HatchPatternTableDialogMessageMap(CHatchPatternTableDialog* self)
	{
		AFX_MSGMAP* result = afod();
		return result;
	}

	internal static void OnHatchPatternTableNotify(CHatchPatternTableDialog* self, tagNMHDR* pNMHDR, long* pResult)
	{
		// afog runs first, then *pResult is set to 0. pResult must therefore point to writable
		// memory, while pNMHDR is never read.
		afog(self);
		*pResult = 0L;
	}

	internal static void OnHatchPatternTableOk(CHatchPatternTableDialog* self)
	{
		// Ends with the same value 100 as the previous handler, but with no aldl gate in front of
		// it.
		anoh((CDialog*)self, 100);
	}

	internal static CObject* CreateHatchSettingPage()
	{
		// Same pattern with 2856 bytes and afou.
		CHatchSettingPage* ptr = (CHatchSettingPage*)@new(2856uL);
		bool constructed = false;
		CHatchSettingPage* result;
		try
		{
			if (ptr != null)
			{
				result = afou(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* HatchSettingPageRuntimeClass()
	{
		CRuntimeClass* result = aexa();
		return result;
	}

	internal static AFX_MSGMAP* HatchSettingPageMessageMap(CHatchSettingPage* self)
	{
		AFX_MSGMAP* result = afoz();
		return result;
	}

	internal static CRuntimeClass* HorizontalVerticalLine2dCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseHorizontalVerticalLine2dCommand(DJ2Command.HorizontalVerticalLine2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static CObject* CreateImage2dCommand()
	{
		// The image command is the only command built by a factory in this class (488 bytes,
		// afqn). Like the other commands, it reports aalu's runtime class.
		DJ2Command.Image2dCommand* ptr = (DJ2Command.Image2dCommand*)@new(488uL);
		bool constructed = false;
		DJ2Command.Image2dCommand* result;
		try
		{
			if (ptr != null)
			{
				result = afqn(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* Image2dCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static CObject* CreateImage2dFeatureProperty()
	{
		// Same pattern with 72 bytes and afqy. The hatch and infinite line feature properties also
		// use 72 bytes and ajpo's runtime class.
		DJ2Command.Image2dFeatureProperty* ptr = (DJ2Command.Image2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		DJ2Command.Image2dFeatureProperty* result;
		try
		{
			if (ptr != null)
			{
				result = afqy(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* Image2dFeaturePropertyRuntimeClass()
	{
		CRuntimeClass* result = ajpo();
		return result;
	}

	internal static AFX_MSGMAP* ImageColorSettingDialogMessageMap(CImageColorSettingDialog* self)
	{
		AFX_MSGMAP* result = afrn();
		return result;
	}

	internal static void RefreshImageColorSettingDialog(CImageColorSettingDialog* self)
	{
		// aldf runs only when aldl with 1 returns nonzero. The JWW open and save refresh handlers
		// repeat this gate.
		if ((aldl((CWnd*)self, 1) != 0))
		{
			aldf((CDialog*)self);
		}
	}

	internal static int IsImageSettingItemEnabled(DJ2Command.ImageSettingParameterItem* self)
	{
		// Enabled and visible both return 1 without reading self, so every image setting item is
		// always shown and usable.
		return 1;
	}

	internal static int IsImageSettingItemVisible(DJ2Command.ImageSettingParameterItem* self)
	{
		int result = 1;
		return result;
	}

	internal static CRuntimeClass* ImageSettingParameterItemRuntimeClass()
	{
		CRuntimeClass* result = ajou();
		return result;
	}

	internal static CRuntimeClass* InfiniteLine2dCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseInfiniteLine2dCommand(DJ2Command.InfiniteLine2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static int IsInfiniteLineParameterValid(DJ2Command.InfiniteLine2dCommand* self, int paramIndex, int itemIndex)
	{
		// Returns 1 whatever paramIndex and itemIndex are, including out-of-range values.
		int result = 1;
		return result;
	}

	internal static CObject* CreateInfiniteLine2dFeatureProperty()
	{
		DJ2Command.InfiniteLine2dFeatureProperty* ptr = (DJ2Command.InfiniteLine2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		DJ2Command.InfiniteLine2dFeatureProperty* result;
		try
		{
			if (ptr != null)
			{
				result = afsy(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* InfiniteLine2dFeaturePropertyRuntimeClass()
	{
		CRuntimeClass* result = ajpo();
		return result;
	}

	internal static CObject* CreateInputOptionsPage()
	{
		// Same pattern with 648 bytes and aftl.
		CInputOptionsPage* ptr = (CInputOptionsPage*)@new(648uL);
		bool constructed = false;
		CInputOptionsPage* result;
		try
		{
			if (ptr != null)
			{
				result = aftl(ptr);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static CRuntimeClass* InputOptionsPageRuntimeClass()
	{
		CRuntimeClass* result = aczq();
		return result;
	}

	internal static AFX_MSGMAP* InputOptionsPageMessageMap(CInputOptionsPage* self)
	{
		AFX_MSGMAP* result = aftq();
		return result;
	}

	internal static void OnInputOptionsVScroll(CInputOptionsPage* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
	{
		// The special branch runs only when alrl reports 2476 for the scroll bar. It calls aldl
		// with 1, ignoring the result unlike the gated handlers, and then aftv.
		if ((alrl((CWnd*)pScrollBar) == 2476))
		{
			aldl((CWnd*)self, 1);
			aftv(self);
		}
		// Runs for every scroll bar, after the special branch when it is taken, with all four
		// arguments unchanged.
		ampr((CWnd*)self, nSBCode, nPos, pScrollBar);
	}

	internal static CRuntimeClass* InputOptionsControlRuntimeClass()
	{
		CRuntimeClass* result = ahwy();
		return result;
	}

	internal static CRuntimeClass* IntersectionPointMarker2dCommandRuntimeClass()
	{
		CRuntimeClass* result = aalu();
		return result;
	}

	internal static void ReleaseIntersectionPointMarker2dCommand(DJ2Command.IntersectionPointMarker2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static AFX_MSGMAP* JwkImportSettingDialogMessageMap(CJwkImportSettingDialog* self)
	{
		AFX_MSGMAP* result = afvc();
		return result;
	}

	internal static void OnJwkImportSettingFontChanged(CJwkImportSettingDialog* self)
	{
		// The font, color and layer handlers are identical: each calls afve only when aldl with 1
		// returns nonzero.
		if ((aldl((CWnd*)self, 1) != 0))
		{
			afve(self);
		}
	}

	internal static void OnJwkImportSettingColorChanged(CJwkImportSettingDialog* self)
	{
		if ((aldl((CWnd*)self, 1) != 0))
		{
			afve(self);
		}
	}

	internal static void OnJwkImportSettingLayerChanged(CJwkImportSettingDialog* self)
	{
		if ((aldl((CWnd*)self, 1) != 0))
		{
			afve(self);
		}
	}

	internal static CRuntimeClass* JwkImportSettingDialogRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static AFX_MSGMAP* JwwConverterOpenSettingMessageMap(CJwwConverterOpenSettingPropertyPage* self)
	{
		AFX_MSGMAP* result = afvt();
		return result;
	}

	internal static int InitializeJwwConverterOpenSetting(CJwwConverterOpenSettingPropertyPage* self)
	{
		// The order is aldq, then aldl with 0, then afvv. The change handler calls afvv too, so
		// the first display and later changes go through the same step.
		aldq((CDialog*)self);
		aldl((CWnd*)self, 0);
		afvv(self);
		int result = 1;
		return result;
	}

	internal static void OnJwwConverterOpenSettingChanged(CJwwConverterOpenSettingPropertyPage* self)
	{
		afvv(self);
	}

	internal static void RefreshJwwConverterOpenSetting(CJwwConverterOpenSettingPropertyPage* self)
	{
		if ((aldl((CWnd*)self, 1) != 0))
		{
			aldf((CDialog*)self);
		}
	}

	internal static CRuntimeClass* JwwConverterOpenSettingRuntimeClass()
	{
		CRuntimeClass* result = anrr();
		return result;
	}

	internal static int InitializeJwwConverterSaveSetting(CJwwConverterSaveSettingPropertyPage* self)
	{
		// Same as the JWW open setting start-up, but without afvv, so nothing else runs after aldl
		// with 0.
		aldq((CDialog*)self);
		aldl((CWnd*)self, 0);
		int result = 1;
		return result;
	}

	internal static void RefreshJwwConverterSaveSetting(CJwwConverterSaveSettingPropertyPage* self)
	{
		if ((aldl((CWnd*)self, 1) != 0))
		{
			aldf((CDialog*)self);
		}
	}

	internal static AFX_MSGMAP* LayerBarMessageMap(CLayerBar* self)
	{
		AFX_MSGMAP* result = afxm();
		return result;
	}

	internal static void OnLayerBarSize(CLayerBar* self, uint nType, int cx, int cy)
	{
		// Base sizing via amga gets all three size arguments first. Then afyf adjusts the bar's
		// own content.
		amga((CBCGPDockingControlBar*)self, nType, cx, cy);
		afyf(self);
	}

	internal static long OnLayerBarMessage(CLayerBar* self, ulong wParam, long lParam)
	{
		// Passes wParam and lParam unchanged to aoox through the control bar base and returns its
		// value.
		long result = aoox((CBCGPBaseControlBar*)self, wParam, lParam);
		return result;
	}

	internal static void OnLayerBarCommand(CLayerBar* self, uint nID)
	{
		// Subtracting 34227 turns the command ID into a case index. For example, 34227 gives 0 and
		// calls afyh, and 34234 gives 7 and calls afyq with 34234. Indices 4 to 6 are accepted but
		// do nothing. IDs below 34227 or above 34246 match no case and are ignored.
		switch ((int)nID - 34227)
		{
		case 0:
			afyh(self);
			break;
		case 1:
			afyi(self);
			break;
		case 2:
			afyj(self);
			break;
		case 3:
			afym(self);
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
		case 8:
		case 9:
			// afyq here and afyr below receive nID itself rather than the index, so they can tell
			// apart the three or five IDs in their group.
			afyq(self, nID);
			break;
		case 10:
			afyn(self);
			break;
		case 11:
			afyo(self);
			break;
		case 12:
			afyp(self);
			break;
		case 13:
			afya(self);
			break;
		case 14:
			afyk(self);
			break;
		case 15:
		case 16:
		case 17:
		case 18:
		case 19:
			afyr(self, nID);
			break;
		}
	}

	internal static CRuntimeClass* LayerBarRuntimeClass()
	{
		CRuntimeClass* result = afcl();
		return result;
	}

	internal static AFX_MSGMAP* LayerComboBoxMessageMap(CLayerComboBox* self)
	{
		AFX_MSGMAP* result = afzd();
		return result;
	}

	internal static void MeasureLayerComboBoxItem(CLayerComboBox* self, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
	{
	}

	internal static void OnLayerComboBoxKeyDown(CLayerComboBox* self, uint nChar, uint nRepCnt, uint nFlags)
	{
		alwy((CWnd*)self);
	}

	internal static void OnLayerComboBoxLButtonUp(CLayerComboBox* self, uint nFlags, CPoint point)
	{
		// afzs decides the branch: nonzero calls afzr, zero calls afzq.
		if ((afzs(self) != 0))
		{
			afzr(self);
		}
		else
		{
			afzq(self);
		}
		// This runs after either branch, so the flat combo's own button-up step, which passes only
		// the window to alwy, always runs last.
		OnFlatComboBoxLButtonUp((CFlatComboBox*)self, nFlags, point);
	}

	internal static long OnLayerComboBoxIgnoredMessage(CLayerComboBox* self, ulong wParam, long lParam)
	{
		// Returns 0 and does nothing else; wParam and lParam are not read.
		return 0L;
	}

	internal static AFX_MSGMAP* LayerCommandTreeCtrlMessageMap(CLayerCommandTreeCtrl* self)
	{
		AFX_MSGMAP* result = agab();
		return result;
	}

	internal static AFX_MSGMAP* LayerDropDownTreeMessageMap(CLayerDropDownTreeCtrl* self)
	{
		AFX_MSGMAP* result = agav();
		return result;
	}

	internal static int CreateLayerDropDownTree(CLayerDropDownTreeCtrl* self, tagCREATESTRUCTW* cs)
	{
		// Returns agmc's result for the same create structure through the CLayerTreeCtrl base.
		return agmc((CLayerTreeCtrl*)self, cs);
	}

	internal static int OnLayerDropDownTreeCreate(CLayerDropDownTreeCtrl* self, tagCREATESTRUCTW* lpCreateStruct)
	{
		// Starts at -1. Any value other than -1 from OnLayerTreeCtrlCreate counts as success, and
		// ~(-1) turns the result into 0. A -1 from the base is returned as is.
		int result = -1;
		if ((OnLayerTreeCtrlCreate((CLayerTreeCtrl*)self, lpCreateStruct) != -1))
		{
			result = ~result;
		}
		return result;
	}

	/// <summary>
	/// The context-menu handler and the three mouse handlers below have empty bodies. These events
	/// cause no action here and are not passed on to any base handling.
	/// </summary>
	internal static void OnLayerDropDownTreeContextMenu(CLayerDropDownTreeCtrl* self, CWnd* pWnd, CPoint point)
	{
	}

	internal static void OnLayerDropDownTreeLButtonDown(CLayerDropDownTreeCtrl* self, uint nFlags, CPoint point)
	{
	}

	internal static void OnLayerDropDownTreeLButtonUp(CLayerDropDownTreeCtrl* self, uint nFlags, CPoint point)
	{
	}

	internal static void OnLayerDropDownTreeMouseMove(CLayerDropDownTreeCtrl* self, uint nFlags, CPoint point)
	{
	}

	internal static CRuntimeClass* LayerDropDownTreeRuntimeClass()
	{
		CRuntimeClass* result = aenl();
		return result;
	}

	internal static AFX_MSGMAP* LayerListCtrlMessageMap(CLayerListCtrl* self)
	{
		AFX_MSGMAP* result = agce();
		return result;
	}

	internal static int OnLayerListCtrlEraseBkgnd(CLayerListCtrl* self, CDC* pDC)
	{
		// Returns 1 without drawing. Under the Windows erase-background convention, a nonzero
		// result marks the background as handled, so no default erase takes place.
		int result = 1;
		return result;
	}

	/// <summary>
	/// pNMHDR is never read. The only effect is writing 0 through pResult, which must be non-null.
	/// </summary>
	internal static void OnLayerListCtrlNotify(CLayerListCtrl* self, tagNMHDR* pNMHDR, long* pResult)
	{
		*pResult = 0L;
	}

	internal static int CopyMemorySafely(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		int result;
		// A zero size succeeds before any pointer is checked, so a null destination or source with
		// size 0 still returns 0.
		if ((_SourceSize == 0uL))
		{
			result = 0;
		}
		else
		{
			// The checks run in a fixed order: null destination, null source, then size. Each
			// failure stores its code in errno, calls _invalid_parameter_noinfo, and, if that call
			// returns, returns the same code with nothing copied.
			if ((_Destination == null))
			{
				*_errno() = 22;
				_invalid_parameter_noinfo();
				result = 22;
			}
			else
			{
				if ((_Source == null))
				{
					*_errno() = 22;
					_invalid_parameter_noinfo();
					result = 22;
				}
				else
				{
					// For example, an 8-byte destination with a 16-byte source returns 34 and
					// copies nothing. A 16-byte destination with an 8-byte source copies 8 bytes
					// and returns 0.
					if ((_DestinationSize < _SourceSize))
					{
						*_errno() = 34;
						_invalid_parameter_noinfo();
						result = 34;
					}
					else
					{
						// memmove allows source and destination to overlap. Only _SourceSize bytes
						// are written, and any bytes beyond them in the destination keep their old
						// contents.
						memmove(_Destination, _Source, _SourceSize);
						result = 0;
					}
				}
			}
		}

		return result;
	}

	internal static AFX_MSGMAP* LayerMoveDialogMessageMap(CLayerMoveDialog* self)
	{
		AFX_MSGMAP* result = agfs();
		return result;
	}
}
