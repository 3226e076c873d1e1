internal static partial class Module1 {
	/// <summary>
	/// Writes the mode through the static pointer rcn, so any code that later reads *rcn sees this
	/// value. It always returns 1, whatever mode is passed.
	/// </summary>
	internal static unsafe int SetPointInputMode(PointParameterInputMode mode)
	{
		*rcn = mode;
		return 1;
	}

	/// <summary>
	/// Returns whatever aalu returns. No argument is passed, so nothing here picks a class. Many
	/// getters in this class call the same aalu.
	/// </summary>
	internal static unsafe CRuntimeClass* GetOffset2dRuntimeClass()
	{
		return aalu();
	}

	/// <summary>
	/// Hands the command to aamc as a CommandBase pointer. Most Destroy*Command methods here follow
	/// this same cast-and-forward pattern.
	/// </summary>
	internal static unsafe void DestroyOffset2dCommand(DJ2Command.Offset2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	/// <summary>
	/// Allocates 1512 bytes and runs ahsq on them. The result is returned as a CObject pointer, or
	/// null if the allocation gave null. The other Create* methods below repeat this allocate,
	/// construct and unwind pattern with their own sizes and initializers.
	/// </summary>
	internal static unsafe CObject* CreateOleObject2dCommand()
	{
		DJ2Command.OleObject2dCommand* instance;
		DJ2Command.OleObject2dCommand* result;
		// The size passed to @new must cover the full layout that ahsq fills in. A smaller value
		// would let the initializer write past the block.
		instance = (DJ2Command.OleObject2dCommand*)@new(1512uL);
		// Tracks whether ahsq returned. If ahsq throws first, the flag stays false and the catch
		// block frees the raw block.
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = ahsq(instance);
				constructed = true;
			}
			else
			{
				// A null allocation is not treated as an error. The method returns null, and the
				// flag is set so the catch block has nothing to free.
				result = null;
				constructed = true;
			}
		}
		catch
		{
			// Only a block whose initializer did not finish is freed, through DeleteMemory. After
			// ahsq returns, the object belongs to the caller and is never released here.
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			// Rethrows the same exception after cleanup, so callers still see the failure.
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetOleObject2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe CObject* CreateOleObject2dFeatureProperty()
	{
		DJ2Command.OleObject2dFeatureProperty* instance;
		DJ2Command.OleObject2dFeatureProperty* result;
		// Same pattern as CreateOleObject2dCommand, with a 72-byte block initialized by ahtf.
		instance = (DJ2Command.OleObject2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = ahtf(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetOleObject2dFeatureRuntimeClass()
	{
		return ajpo();
	}

	/// <summary>
	/// The self pointer is ignored. The map comes from ahtt alone.
	/// </summary>
	internal static unsafe AFX_MSGMAP* GetOleObjectSettingMessageMap(COleObjectSettingDialog* self)
	{
		return ahtt();
	}

	internal static unsafe void InitOleObjectSettingDialog(COleObjectSettingDialog* self)
	{
		ahtx(self);
	}

	/// <summary>
	/// aldl is called with 1, and aldf runs only when aldl returns nonzero. On a zero result the
	/// dialog is left as it is.
	/// </summary>
	internal static unsafe void CloseOleObjectSettingDialog(COleObjectSettingDialog* self)
	{
		if (aldl((CWnd*)self, 1) != 0)
		{
			aldf((CDialog*)self);
		}
	}

	internal static unsafe CRuntimeClass* GetOptionsCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyOptionsCommand(DJ2Command.OptionsCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe AFX_MSGMAP* GetOptionsTreeDialogMessageMap(COptionsTreeDialog* self)
	{
		return ahuy();
	}

	internal static unsafe CRuntimeClass* GetParallelLine2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyParallelLine2dCommand(DJ2Command.ParallelLine2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	/// <summary>
	/// Forwards to amno as a CMapWordToPtr, the base view of the map.
	/// </summary>
	internal static unsafe void DestroyWordPointerMap(WordPointerMap* self)
	{
		amno((CMapWordToPtr*)self);
	}

	/// <summary>
	/// Always passes 0 as aahwa's second argument and returns ahwa's result unchanged.
	/// </summary>
	internal static unsafe int AppendParameterItem(DJ2Command.ParameterHistory* self, DJ2Command.ParameterItemBase* paramItem)
	{
		return ahwa(self, 0, paramItem);
	}

	/// <summary>
	/// Checks run in a fixed order: zero length first, then a null destination, then a null source,
	/// then size. A zero _SourceSize returns 0 even when both pointers are null.
	/// </summary>
	internal static unsafe int CopyMemorySafe(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		if (_SourceSize == 0L)
		{
			return 0;
		}
		// A null destination sets errno to 22, calls _invalid_parameter_noinfo and returns 22.
		// Nothing is copied.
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
		// Example: a destination size of 8 with a source size of 16 sets errno and returns 34, and
		// copies nothing. Equal sizes pass and copy everything.
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		// memmove is used, so overlapping source and destination ranges are copied correctly.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static unsafe CObject* CreateParameterItemBase()
	{
		DJ2Command.ParameterItemBase* instance;
		DJ2Command.ParameterItemBase* result;
		// Same allocate-and-construct pattern, with an 80-byte block initialized by yrw.
		instance = (DJ2Command.ParameterItemBase*)@new(80uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = yrw(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetParameterItemRuntimeClass2()
	{
		return amhk();
	}

	internal static unsafe CRuntimeClass* GetParameterHistoryRuntimeClass()
	{
		return amhk();
	}

	/// <summary>
	/// ahxs maps the ID to an index, with -1 meaning not found. Only a found index reaches yub. An
	/// unknown ID returns null.
	/// </summary>
	internal static unsafe DJ2Command.ParameterItemBase* FindParameterItem(DJ2Command.ParameterModifierBase* self, int paramID)
	{
		int index = ahxs(self, paramID);
		if (index != -1)
		{
			return yub(self, index);
		}
		return null;
	}

	/// <summary>
	/// Uses the same ahxs lookup as FindParameterItem. An unknown ID returns 0 without calling
	/// ahxv. Otherwise ahxv's result is returned as is.
	/// </summary>
	internal static unsafe int SetParameterItem(DJ2Command.ParameterModifierBase* self, int paramID, DJ2Command.ParameterItemBase* paramItem)
	{
		int index = ahxs(self, paramID);
		if (index != -1)
		{
			return ahxv(self, index, paramItem);
		}
		return 0;
	}

	/// <summary>
	/// Returns 0 for every item. The parameter is not read.
	/// </summary>
	internal static unsafe int ValidateParameterItem(DJ2Command.ParameterModifierBase* self, DJ2Command.ParameterItemBase* paramItem)
	{
		return 0;
	}

	internal static unsafe void ResetParameterModifier(DJ2Command.ParameterModifierBase* self)
	{
	}

	internal static unsafe void OnModifierMouseDown(DJ2Command.ParameterModifierBase* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
	{
	}

	/// <summary>
	/// Reports every item as enabled by returning 1, whatever the index or item.
	/// </summary>
	internal static unsafe int IsParameterItemEnabled(DJ2Command.ParameterModifierBase* self, int paramIndex, DJ2Command.ParameterItemBase* paramItem)
	{
		return 1;
	}

	/// <summary>
	/// Always returns e_State_Pickup. Neither the index nor the item affects the state.
	/// </summary>
	internal static unsafe DJ2Command.ModifierState GetModifierState(DJ2Command.ParameterModifierBase* self, int paramIndex, DJ2Command.ParameterItemBase* paramItem)
	{
		return DJ2Command.ModifierState.e_State_Pickup;
	}

	/// <summary>
	/// Returns 1 for every parameter and item index.
	/// </summary>
	internal static unsafe int IsModifierItemVisible(DJ2Command.ParameterModifierBase* self, int paramIndex, int itemIndex)
	{
		return 1;
	}

	internal static unsafe void OnModifierEnd(DJ2Command.ParameterModifierBase* self)
	{
	}

	internal static unsafe CObject* CreatePartLayout2dCommand()
	{
		DJ2Command.PartLayout2dCommand* instance;
		DJ2Command.PartLayout2dCommand* result;
		// Same pattern, with a 480-byte block initialized by ahyz.
		instance = (DJ2Command.PartLayout2dCommand*)@new(480uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = ahyz(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPartLayout2dRuntimeClass()
	{
		return aalu();
	}

	/// <summary>
	/// Splits each scale into a numerator and denominator pair, both at least 1 for positive
	/// scales. The pair and a flag go to apdc. self is not read.
	/// </summary>
	internal static unsafe void ApplyPartLayoutScale(DJ2Command.PartLayout2dCommand* self, PartDrawingLayout* layout, double scaleX, double scaleY)
	{
		double yNumerator;
		double yDenominator;
		double xDenominator;
		double xNumerator;
		// A scale above 1 becomes scale/1. Example: 2.5 gives xNumerator 2.5 and xDenominator 1.
		if (scaleX > 1.0)
		{
			xNumerator = scaleX;
			xDenominator = 1.0;
		}
		else
		{
			// A scale of 1 or below becomes 1/(1/scale). Example: 0.5 gives 1/2, and exactly 1.0
			// gives 1/1. A scale of 0 makes the denominator infinite, because double division does
			// not throw.
			xNumerator = 1.0;
			xDenominator = 1.0 / scaleX;
		}
		if (scaleY > 1.0)
		{
			yNumerator = scaleY;
			yDenominator = 1.0;
		}
		else
		{
			yNumerator = 1.0;
			yDenominator = 1.0 / scaleY;
		}
		// The third apdc argument is 0 when the two scales are exactly equal and 1 otherwise.
		// Example: 2.0 and 2.0 pass 0, while 2.0 and 0.5 pass 1 with pairs 2/1 and 1/2.
		if (scaleX == scaleY)
		{
			apdc(layout, xNumerator, xDenominator, 0, yNumerator, yDenominator);
		}
		else
		{
			apdc(layout, xNumerator, xDenominator, 1, yNumerator, yDenominator);
		}
	}

	internal static unsafe CRuntimeClass* GetPartLayoutDialogClass()
	{
		return aldx();
	}

	internal static unsafe CRuntimeClass* GetPropertyPageRuntimeClass3()
	{
		return anrr();
	}

	internal static unsafe AFX_MSGMAP* GetPdfSaveSettingMessageMap(CPdfConverterSaveSettingPropertyPage* self)
	{
		return aiac();
	}

	internal static unsafe void ClosePdfSaveSettingPage(CPdfConverterSaveSettingPropertyPage* self)
	{
		if (aldl((CWnd*)self, 1) != 0)
		{
			aldf((CDialog*)self);
		}
	}

	/// <summary>
	/// Apply, Reset and Save all have the same body: aiae runs only when aldl(self, 1) returns
	/// nonzero. Changing one does not change the others.
	/// </summary>
	internal static unsafe void ApplyPdfSaveSettings(CPdfConverterSaveSettingPropertyPage* self)
	{
		if (aldl((CWnd*)self, 1) != 0)
		{
			aiae(self);
		}
	}

	internal static unsafe void ResetPdfSaveSettings(CPdfConverterSaveSettingPropertyPage* self)
	{
		if (aldl((CWnd*)self, 1) != 0)
		{
			aiae(self);
		}
	}

	internal static unsafe void SavePdfSaveSettings(CPdfConverterSaveSettingPropertyPage* self)
	{
		if (aldl((CWnd*)self, 1) != 0)
		{
			aiae(self);
		}
	}

	internal static unsafe CRuntimeClass* GetPdfSettingsDialogClass()
	{
		return aldx();
	}

	internal static unsafe AFX_MSGMAP* GetPdfSecurityMessageMap(CPdfConverterSecurityDialog* self)
	{
		return aiba();
	}

	/// <summary>
	/// Same guard as the PDF page methods: aibc runs only when aldl returns nonzero.
	/// ValidatePdfSecuritySettings below runs the identical sequence.
	/// </summary>
	internal static unsafe void ApplyPdfSecuritySettings(CPdfConverterSecurityDialog* self)
	{
		if (aldl((CWnd*)self, 1) != 0)
		{
			aibc(self);
		}
	}

	internal static unsafe void ValidatePdfSecuritySettings(CPdfConverterSecurityDialog* self)
	{
		if (aldl((CWnd*)self, 1) != 0)
		{
			aibc(self);
		}
	}

	internal static unsafe CRuntimeClass* GetPerpendicularLineRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyPerpendicularLine2dCommand(DJ2Command.PerpendicularLine2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CObject* CreatePointArrayParameterItem()
	{
		DJ2Command.PointArrayParameterItem* instance;
		DJ2Command.PointArrayParameterItem* result;
		// Same pattern, with a 128-byte block initialized by zpd.
		instance = (DJ2Command.PointArrayParameterItem*)@new(128uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = zpd(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPointArrayRuntimeClass()
	{
		return ahwy();
	}

	/// <summary>
	/// Subtracting 20 and comparing as uint accepts only types 20 through 29. Example: 29 gives 9
	/// and is accepted. 30 gives 10 and is rejected. 19 gives -1, which wraps to 4294967295 and is
	/// rejected.
	/// </summary>
	internal static unsafe int IsPointArrayModifierApplicable(DJ2Command.PointArrayParameterItem* self, DJ2Command.ParameterModifierType modifierType)
	{
		int result = 0;
		if ((uint)(modifierType - 20) <= 9u)
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe CRuntimeClass* GetPointMarker2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyPointMarker2dCommand(DJ2Command.PointMarker2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CObject* CreatePointMarker2dFeatureProperty()
	{
		DJ2Command.PointMarker2dFeatureProperty* instance;
		DJ2Command.PointMarker2dFeatureProperty* result;
		instance = (DJ2Command.PointMarker2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aicq(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPointMarker2dFeatureRuntimeClass()
	{
		return ajpo();
	}

	internal static unsafe CObject* CreatePointMarkerSettingPage()
	{
		CPointMarkerSettingPage* instance;
		CPointMarkerSettingPage* result;
		// Same pattern, with a 1976-byte block initialized by aidd.
		instance = (CPointMarkerSettingPage*)@new(1976uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aidd(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPointMarkerSettingRuntimeClass()
	{
		return aexa();
	}

	internal static unsafe AFX_MSGMAP* GetPointMarkerSettingMessageMap(CPointMarkerSettingPage* self)
	{
		return aidi();
	}

	/// <summary>
	/// Passes 1 to aexh through the CFeatureSettingPropertyPage base view.
	/// </summary>
	internal static unsafe void InitPointMarkerSettingPage(CPointMarkerSettingPage* self)
	{
		aexh((CFeatureSettingPropertyPage*)self, 1);
	}

	/// <summary>
	/// Leaves the page unchanged. Nothing is called.
	/// </summary>
	internal static unsafe void ResetPointMarkerSettingPage(CPointMarkerSettingPage* self)
	{
	}

	internal static unsafe CObject* CreatePointParameterItem()
	{
		DJ2Command.PointParameterItem* instance;
		DJ2Command.PointParameterItem* result;
		// Same pattern, with a 104-byte block initialized by ysn.
		instance = (DJ2Command.PointParameterItem*)@new(104uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = ysn(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPointParameterItemRuntimeClass()
	{
		return ahwy();
	}

	/// <summary>
	/// Uses the same 20-through-29 range test as IsPointArrayModifierApplicable. A range change
	/// here does not carry over to that method.
	/// </summary>
	internal static unsafe int IsPointParameterModifierApplicable(DJ2Command.PointParameterItem* self, DJ2Command.ParameterModifierType modifierType)
	{
		int result = 0;
		if ((uint)(modifierType - 20) <= 9u)
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe CRuntimeClass* GetParameterModifierRuntimeClass()
	{
		return ahxj();
	}

	internal static unsafe CRuntimeClass* GetPolygon2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyPolygon2dCommand(DJ2Command.Polygon2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetPolyline2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyPolyline2dCommand(DJ2Command.Polyline2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CObject* CreatePolyline2dFeatureProperty()
	{
		DJ2Command.Polyline2dFeatureProperty* instance;
		DJ2Command.Polyline2dFeatureProperty* result;
		// Same pattern, with an 88-byte block initialized by aifk.
		instance = (DJ2Command.Polyline2dFeatureProperty*)@new(88uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aifk(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPolyline2dFeatureRuntimeClass()
	{
		return ajpo();
	}

	internal static unsafe CRuntimeClass* GetPolylineIndividualRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyPolylineIndividual2dCommand(DJ2Command.PolylineIndividual2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	/// <summary>
	/// Does not write to lpMeasureItemStruct, so whatever the caller put there stays.
	/// </summary>
	internal static unsafe void MeasurePointMarkerTypeItem(CPointMarkerTypeComboBox* self, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
	{
	}

	internal static unsafe CRuntimeClass* GetComboBoxRuntimeClass2()
	{
		return ahwy();
	}

	/// <summary>
	/// Unlike the other Create* methods, this one passes a second argument to its initializer,
	/// fixed at 0.
	/// </summary>
	internal static unsafe CObject* CreatePreviewZoomToolbarComboBoxButton()
	{
		CPreviewZoomToolbarComboBoxButton* instance;
		CPreviewZoomToolbarComboBoxButton* result;
		uint initialValue = 0u;
		instance = (CPreviewZoomToolbarComboBoxButton*)@new(416uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aiha(instance, initialValue);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPreviewZoomRuntimeClass()
	{
		return anst();
	}

	internal static unsafe void OnPrintRangeSettingDraw(DJ2Command.PrintRangeSettingCommand* self, CDJ2View* view, CDC* dc)
	{
	}

	internal static unsafe CRuntimeClass* GetPrintRangeSettingRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyPrintRangeSettingCommand(DJ2Command.PrintRangeSettingCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetPropertyBarRuntimeClass()
	{
		return anxs();
	}

	internal static unsafe AFX_MSGMAP* GetPropertyBarMessageMap(CPropertyBar* self)
	{
		return aiib();
	}

	/// <summary>
	/// The base docking-bar handler amga runs first with the same size arguments. aijd runs only
	/// after it returns.
	/// </summary>
	internal static unsafe void OnPropertyBarSize(CPropertyBar* self, uint nType, int cx, int cy)
	{
		amga((CBCGPDockingControlBar*)self, nType, cx, cy);
		aijd(self);
	}

	internal static unsafe CRuntimeClass* GetPropertyEdit2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyPropertyEdit2dCommand(DJ2Command.PropertyEdit2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe void OnPropertyEditMouseDown(DJ2Command.PropertyEdit2dCommand* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
	{
	}

	/// <summary>
	/// Same pattern, with a 64-byte block initialized by aikp.
	/// </summary>
	internal static unsafe CObject* CreatePropertyListItem()
	{
		PropertyListItem* instance;
		PropertyListItem* result;
		instance = (PropertyListItem*)@new(64uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aikp(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetPropertyListItemRuntimeClass()
	{
		return amhk();
	}

	/// <summary>
	/// Forwards to amfl through the CObArray base view.
	/// </summary>
	internal static unsafe void FreeObjectArray(ObjectArray* self)
	{
		amfl((CObArray*)self);
	}

	internal static unsafe AFX_MSGMAP* GetPropertyListCtrlMessageMap(CPropertyListCtrl* self)
	{
		return aimc();
	}

	/// <summary>
	/// nType, cx and cy are not used. The method calls alwy on the window, then ainq.
	/// </summary>
	internal static unsafe void OnPropertyListSize(CPropertyListCtrl* self, uint nType, int cx, int cy)
	{
		alwy((CWnd*)self);
		ainq(self);
	}

	internal static unsafe void InitPropertyListCtrl(CPropertyListCtrl* self)
	{
		// ainp gets fixed arguments 0, 0, 1 and 0 before ameu runs on the window. The order of the
		// two calls is kept.
		ainp(self, 0, 0, 1, 0uL);
		ameu((CWnd*)self);
	}

	internal static unsafe void OnPropertyListKeyDown(CPropertyListCtrl* self, uint nChar, uint nRepCnt, uint nFlags)
	{
		// GetAsyncKeyState returns a short. Widening it to long, shifting right 8 without sign
		// fill, then keeping the low byte gives its high byte. Example: 0x8000, the bit
		// GetAsyncKeyState sets while a key is down, gives 128. A return of 1 gives 0.
		int ctrlState = (byte)((long)GetAsyncKeyState(17) >>> 8);
		int shiftState = (byte)((long)GetAsyncKeyState(16) >>> 8);
		// nChar 9 passes both key states to aiop. nChar 13 passes only the shift state to aiol.
		// Any other key gets neither call.
		if (nChar == 9)
		{
			aiop(self, shiftState, ctrlState);
		}
		else if (nChar == 13)
		{
			aiol(self, shiftState);
		}
		// alwy runs after the key dispatch for every nChar, handled or not.
		alwy((CWnd*)self);
	}

	internal static unsafe void OnPropertyListLButtonDown(CPropertyListCtrl* self, uint nFlags, CPoint point)
	{
	}

	internal static unsafe void OnPropertyListLButtonUp(CPropertyListCtrl* self, uint nFlags, CPoint point)
	{
	}

	internal static unsafe void OnPropertyListSetFocus(CPropertyListCtrl* self)
	{
		alwy((CWnd*)self);
	}

	/// <summary>
	/// Returns 129 for every call. The control's state is not consulted.
	/// </summary>
	internal static unsafe uint GetPropertyListDialogCode(CPropertyListCtrl* self)
	{
		return 129u;
	}

	/// <summary>
	/// The point is ignored. The result is whatever alwy returns for the window.
	/// </summary>
	internal static unsafe long OnWindowMouseDownAt(CWnd* self, CPoint point)
	{
		return alwy(self);
	}

	/// <summary>
	/// Returns 0 for any profile, index or ID. Nothing is loaded, and SavePropertyToolBarState
	/// below mirrors this.
	/// </summary>
	internal static unsafe int LoadPropertyToolBarState(CPropertyToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
	{
		return 0;
	}

	internal static unsafe int SavePropertyToolBarState(CPropertyToolBar* self, char* lpszProfileName, int nIndex, uint uiID)
	{
		return 0;
	}

	internal static unsafe int OnPropertyToolBarIdle(CPropertyToolBar* self)
	{
		return 0;
	}

	internal static unsafe CRuntimeClass* GetPropertyToolBarRuntimeClass()
	{
		return amob();
	}

	internal static unsafe AFX_MSGMAP* GetPropertyToolBarMessageMap(CPropertyToolBar* self)
	{
		return aipj();
	}

	/// <summary>
	/// A -1 from the base toolbar creation amny is returned at once, so aipo never runs on a failed
	/// create. Success calls aipo(self, 0) and returns 0.
	/// </summary>
	internal static unsafe int CreatePropertyToolBar(CPropertyToolBar* self, tagCREATESTRUCTW* lpCreateStruct)
	{
		if (amny((CBCGPToolBar*)self, lpCreateStruct) == -1)
		{
			return -1;
		}
		aipo(self, 0);
		return 0;
	}

	/// <summary>
	/// pTarget is ignored. The frame passed to amnx is whatever abei returns for this toolbar, cast
	/// to CFrameWnd. bDisableIfNoHndler is passed through.
	/// </summary>
	internal static unsafe void UpdatePropertyToolBarCommands(CPropertyToolBar* self, CFrameWnd* pTarget, int bDisableIfNoHndler)
	{
		amnx((CBCGPToolBar*)self, (CFrameWnd*)abei((CWnd*)self), bDisableIfNoHndler);
	}

	internal static unsafe CRuntimeClass* GetPropertyToolBarRuntimeClassBase()
	{
		return aalu();
	}

	internal static unsafe void DestroyRadiusDimension2dCommand(DJ2Command.RadiusDimension2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CObject* CreateRadiusDimension2dFeatureProperty()
	{
		DJ2Command.RadiusDimension2dFeatureProperty* instance;
		DJ2Command.RadiusDimension2dFeatureProperty* result;
		// Same pattern, with a 72-byte block initialized by aiqe.
		instance = (DJ2Command.RadiusDimension2dFeatureProperty*)@new(72uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aiqe(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetRadiusDimension2dFeatureRuntimeClass()
	{
		return ajpo();
	}

	internal static unsafe CObject* CreateRcBCGPTabView()
	{
		CRcBCGPTabView* instance;
		CRcBCGPTabView* result;
		// Same pattern, with a 264-byte block initialized by aiqr.
		instance = (CRcBCGPTabView*)@new(264uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aiqr(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetRcBCGPTabViewRuntimeClass()
	{
		return ange();
	}

	internal static unsafe AFX_MSGMAP* GetRcBCGPTabViewMessageMap(CRcBCGPTabView* self)
	{
		return aiqv();
	}

	/// <summary>
	/// pDC is not used, and nothing is drawn here.
	/// </summary>
	internal static unsafe void DrawRcBCGPTabView(CRcBCGPTabView* self, CDC* pDC)
	{
	}

	internal static unsafe CRuntimeClass* GetRcFrameRuntimeClass()
	{
		return apfn();
	}

	internal static unsafe AFX_MSGMAP* GetRcCheckListBoxMessageMap(CRcCheckListBox* self)
	{
		return airo();
	}

	internal static unsafe CRuntimeClass* GetRcCheckListBoxClass()
	{
		return airi();
	}

	internal static unsafe CRuntimeClass* GetRegisteredDialogClass()
	{
		return aldx();
	}

	internal static unsafe AFX_MSGMAP* GetRcExportMessageBoxMessageMap(CRcExportMessageBox* self)
	{
		return aisi();
	}

	internal static unsafe CRuntimeClass* GetRcExportRuntimeClass()
	{
		return apgu();
	}

	/// <summary>
	/// The CPropertySheet base step apgm runs before aitk, so aitk sees the sheet after the base
	/// call.
	/// </summary>
	internal static unsafe void InitRcPropertySheet(CRcPropertySheet* self)
	{
		apgm((CPropertySheet*)self);
		aitk(self);
	}

	internal static unsafe CRuntimeClass* GetRcPropertySheetRuntimeClass()
	{
		return anli();
	}

	internal static unsafe CRuntimeClass* GetRcTabViewTabWndClass()
	{
		return angb();
	}

	internal static unsafe AFX_MSGMAP* GetRcTabViewTabWndMessageMap(CRcTabViewTabWnd* self)
	{
		return aiuc();
	}

	/// <summary>
	/// Returns 0 for every button. The matching combo box method below does the same.
	/// </summary>
	internal static unsafe int GetToolbarCustomButtonState(CRcToolbarCustomButton* self)
	{
		return 0;
	}

	internal static unsafe CObject* CreateRcToolbarCustomButton()
	{
		CRcToolbarCustomButton* instance;
		CRcToolbarCustomButton* result;
		// Same pattern, with a 200-byte block initialized by aiul.
		instance = (CRcToolbarCustomButton*)@new(200uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aiul(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetRcToolbarCustomButtonRuntimeClass()
	{
		return aoyi();
	}

	internal static unsafe int GetToolbarComboBoxState(CRcToolbarCustomComboBoxButton* self)
	{
		return 0;
	}

	internal static unsafe CObject* CreateRcToolbarCustomComboBoxButton()
	{
		CRcToolbarCustomComboBoxButton* instance;
		CRcToolbarCustomComboBoxButton* result;
		// Same pattern, with a 440-byte block initialized by aiuy.
		instance = (CRcToolbarCustomComboBoxButton*)@new(440uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = aiuy(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetRcToolbarComboBoxClass()
	{
		return anst();
	}

	/// <summary>
	/// The base handler almj runs first, and its result is what the method returns. The extra aivf
	/// call never changes the return value.
	/// </summary>
	internal static unsafe int OnToolbarComboBoxNotify(CRcToolbarCustomComboBoxButton* self, int iNotifyCode)
	{
		int result = almj((CBCGPToolbarComboBoxButton*)self, iNotifyCode);
		// Only codes 1, 7, 8 and 9 reach aivf. Every other code gets only the base handling.
		switch (iNotifyCode)
		{
		case 1:
		case 7:
		case 8:
		case 9:
			aivf(self, iNotifyCode);
			break;
		}
		return result;
	}

	internal static unsafe CRuntimeClass* GetRectangle2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyRectangle2dCommand(DJ2Command.Rectangle2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetRectangleSettingRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyRectangleArrangeCopy2dCommand(DJ2Command.RectangleArrangeCopy2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe void OnRectangleArrangeCopyMouseDown(DJ2Command.RectangleArrangeCopy2dCommand* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
	{
	}

	internal static unsafe AFX_MSGMAP* GetRegisterSettingStyleMessageMap(CRegisterSettingStyleDialog* self)
	{
		return aiwh();
	}

	/// <summary>
	/// Compares nID minus 2039 with the static field tma. Example: nID 2041 gives 2, so aiwm is
	/// skipped when tma is 2. When they differ, aiwm still needs aldl(self, 1) to return nonzero.
	/// </summary>
	internal static unsafe void OnRegisterSettingStyleCommand(CRegisterSettingStyleDialog* self, uint nID)
	{
		if ((int)(nID - 2039) != tma && aldl((CWnd*)self, 1) != 0)
		{
			aiwm(self);
		}
	}

	internal static unsafe CRuntimeClass* GetRelativePointMarker2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyRelativePointMarker2dCommand(DJ2Command.RelativePointMarker2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetRelativePointParameterModifierRuntimeClass()
	{
		return aief();
	}

	/// <summary>
	/// Unlike the command destroyers, which cast to CommandBase, this one casts to
	/// PointParameterModifierBase and calls aiej.
	/// </summary>
	internal static unsafe void DestroyRelativePointParameterModifier(DJ2Command.RelativePointParameterModifier* self)
	{
		aiej((DJ2Command.PointParameterModifierBase*)self);
	}

	internal static unsafe void OnRelativePointModifierMouseDown(DJ2Command.RelativePointParameterModifier* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
	{
	}

	internal static unsafe CRuntimeClass* GetResolve2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyResolve2dCommand(DJ2Command.Resolve2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CRuntimeClass* GetResolvePolylineRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyResolvePolyline2dCommand(DJ2Command.ResolvePolyline2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe void ResetToolbarCustomizeMenuButton(CToolbarCustomizeMenuButton* self)
	{
		antg((CBCGPToolbarMenuButton*)self);
	}

	internal static unsafe CRuntimeClass* GetToolbarCustomizeRuntimeClass()
	{
		return anli();
	}

	internal static unsafe void InitRibbonStatusBarCustomizeButton(CRibbonStatusBarCustomizeButton* self)
	{
		aphs((CBCGPRibbonButton*)self);
	}

	internal static unsafe CRuntimeClass* GetRibbonButtonRuntimeClass()
	{
		return apho();
	}

	internal static unsafe CRuntimeClass* GetRibbonButtonBaseRuntimeClass()
	{
		return aphn();
	}

	internal static unsafe AFX_MSGMAP* GetRibbonStatusBarMessageMap(CRibbonStatusBar* self)
	{
		return aizp();
	}

	internal static unsafe void OnRibbonStatusBarPaneNotify(CRibbonStatusBarPane* self, NotifyInfoBase* info)
	{
	}

	internal static unsafe CRuntimeClass* GetRibbonStatusBarPaneRuntimeClass()
	{
		return aphv();
	}

	internal static unsafe CRuntimeClass* GetRotate2dRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroyRotateArrangeCopy2dCommand(DJ2Command.RotateArrangeCopy2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe void OnRotateArrangeCopyMouseDown(DJ2Command.RotateArrangeCopy2dCommand* self, CPoint* mousePixelPoint, NativePoint2d* mouseWorldPoint, NativePoint2d* mouseLocalPoint, uint nFlags)
	{
	}

	internal static unsafe CRuntimeClass* GetSaveFeatureSettingRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void DestroySaveFeatureSetting2dCommand(DJ2Command.SaveFeatureSetting2dCommand* self)
	{
		aamc((DJ2Command.CommandBase*)self);
	}

	internal static unsafe CObject* CreateScaleParameterItem()
	{
		DJ2Command.ScaleParameterItem* instance;
		DJ2Command.ScaleParameterItem* result;
		// Same pattern, with a 112-byte block initialized by zzs.
		instance = (DJ2Command.ScaleParameterItem*)@new(112uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = zzs(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetScaleParameterItemRuntimeClass()
	{
		return ahwy();
	}

	/// <summary>
	/// Accepts types 30 through 39 by the same unsigned subtract-and-compare method. Example: 39
	/// gives 9 and is accepted, while 29 wraps to a large value and is rejected.
	/// </summary>
	internal static unsafe int IsScaleParameterModifierApplicable(DJ2Command.ScaleParameterItem* self, DJ2Command.ParameterModifierType modifierType)
	{
		int result = 0;
		if ((uint)(modifierType - 30) <= 9u)
		{
			result = 1;
		}
		return result;
	}

	internal static unsafe AFX_MSGMAP* GetScriptBarMessageMap(CScriptBar* self)
	{
		return ajbt();
	}

	/// <summary>
	/// Same order as OnPropertyBarSize: amga first with the unchanged size arguments, then ajcg.
	/// </summary>
	internal static unsafe void OnScriptBarSize(CScriptBar* self, uint nType, int cx, int cy)
	{
		amga((CBCGPDockingControlBar*)self, nType, cx, cy);
		ajcg(self);
	}

	/// <summary>
	/// Forwards to amfz through the CBCGPBaseControlBar view and returns its result unchanged.
	/// </summary>
	internal static unsafe int OnScriptBarEraseBackground(CScriptBar* self, CDC* pDC)
	{
		return amfz((CBCGPBaseControlBar*)self, pDC);
	}

	internal static unsafe long HandleScriptBarMessage(CScriptBar* self, ulong wParam, long lParam)
	{
		return aoox((CBCGPBaseControlBar*)self, wParam, lParam);
	}

	internal static unsafe int PreTranslateScriptBarMessage(CScriptBar* self, tagMSG* pMsg)
	{
		return amgc((CBCGPDockingControlBar*)self, pMsg);
	}

	/// <summary>
	/// Passes pResult straight to anva. Whatever anva writes there reaches the caller.
	/// </summary>
	internal static unsafe int OnScriptBarNotify(CScriptBar* self, ulong wParam, long lParam, long* pResult)
	{
		return anva((CWnd*)self, wParam, lParam, pResult);
	}

	internal static unsafe CRuntimeClass* GetScriptEditCtrlRuntimeClass()
	{
		return apjk();
	}

	internal static unsafe AFX_MSGMAP* GetScriptEditCtrlMessageMap(CScriptEditCtrl* self)
	{
		return ajct();
	}

	internal static unsafe CRuntimeClass* GetDockingBarRuntimeClass()
	{
		return anxs();
	}

	internal static unsafe AFX_MSGMAP* GetSearchBarMessageMap(CSearchBar* self)
	{
		return ajdu();
	}

	internal static unsafe void OnSearchBarSize(CSearchBar* self, uint nType, int cx, int cy)
	{
		// amga runs first with the unchanged size arguments, then ajef.
		amga((CBCGPDockingControlBar*)self, nType, cx, cy);
		ajef(self);
	}

	internal static unsafe CObject* CreateSearchFormView()
	{
		CSearchFormView* instance;
		CSearchFormView* result;
		// Same pattern, with a 107424-byte block initialized by ajev, far larger than the other
		// objects created here.
		instance = (CSearchFormView*)@new(107424uL);
		bool constructed = false;
		try {
			if (instance != null)
			{
				result = ajev(instance);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		catch
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), instance);
			}
			throw;
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* GetSearchFormViewRuntimeClass()
	{
		return apkx();
	}

	internal static unsafe void InitSearchFormViewCustomizeButton(CSearchFormViewCustomizeButton* self)
	{
		apgs((CBCGPButton*)self);
	}

	internal static unsafe AFX_MSGMAP* GetSearchFormViewMessageMap(CSearchFormView* self)
	{
		return ajfb();
	}

	/// <summary>
	/// The size arguments are ignored. alwy runs on the window before ajfu.
	/// </summary>
	internal static unsafe void OnSearchFormViewSize(CSearchFormView* self, uint nType, int cx, int cy)
	{
		alwy((CWnd*)self);
		ajfu(self);
	}

	/// <summary>
	/// alwy's long result is cast to int, so only its low 32 bits are returned. pDesktopWnd,
	/// nHitTest and message are not read.
	/// </summary>
	internal static unsafe int OnSearchFormViewMouseActivate(CSearchFormView* self, CWnd* pDesktopWnd, uint nHitTest, uint message)
	{
		return (int)alwy((CWnd*)self);
	}

	/// <summary>
	/// ajgi runs before ajfl(self, 1). Swapping them changes which call sees the other's effects.
	/// </summary>
	internal static unsafe void InitSearchFormView(CSearchFormView* self)
	{
		ajgi(self);
		ajfl(self, 1);
	}

	internal static unsafe int HitTestFormViewAccessible(CFormView* self, int xLeft, int yTop, tagVARIANT* pvarChild)
	{
		return apkc((CWnd*)self, xLeft, yTop, pvarChild);
	}

	/// <summary>
	/// apkd takes varChild first and the four output pointers after it, so the arguments are
	/// reordered here. The pointers keep their left, top, width, height order.
	/// </summary>
	internal static unsafe int GetFormViewAccessibleLocation(CFormView* self, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight, tagVARIANT varChild)
	{
		return apkd((CWnd*)self, varChild, pxLeft, pyTop, pcxWidth, pcyHeight);
	}

	internal static unsafe int GetFormViewAccessibleName(CFormView* self, tagVARIANT varChild, char** pszName)
	{
		return apke((CWnd*)self, varChild, pszName);
	}
}
