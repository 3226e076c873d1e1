/*
 * Glue routines for an MFC drawing application. Factory functions allocate a raw block with @new
 * and construct a page, view, item or document in it, and runtime-class and message-map getters
 * return shared class data. Thin message handlers forward to base-class routines. The dimension
 * text and tolerance pages share one pattern: a field handler hands a control ID to aexi and then
 * refreshes the page, and an activation handler refreshes and then calls aexh with 0 only when
 * aldl returns nonzero. Other routines cover overflow-checked arithmetic and copying, buffer
 * ownership through a holder's first pointer field, a GCHandle slot that links native code to a
 * managed document, and a window-procedure hook that removes itself on destroy. The static fields
 * hlj (the previous window procedure) and hlk (the view mode) carry state between calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

partial class Module1
{
	/// <summary>
	/// Callback for walking a drawing's features. lParam1 carries the target list, and drawing,
	/// lParam2, parentFeature and featureSubType are ignored; it returns 1 whatever feature it is
	/// given.
	/// </summary>
	internal static unsafe int VisitFeatureIntoList(DrawingFeatureBase* drawing, Feature2dBase* feature, void* lParam1, void* lParam2,
		Feature2dBase* parentFeature, uint featureSubType)
	{
		// lParam1 must point at a Feature2dList; the cast is not checked, so any other pointer
		// would be misread by aljc.
		aljc((Feature2dList*)lParam1, feature, 1);
		return 1;
	}

	internal static unsafe void DimensionSettingPageNoOp(CDimensionSettingPage* d)
	{
	}

	internal static unsafe CObject* CreateDimensionTextSettingPage()
	{
		// @new reserves 5880 bytes and abpz then builds the page in that block; the size has to
		// match what abpz expects to construct into.
		var d = (CDimensionTextSettingPage*)@new(5880uL);
		try
		{
			CDimensionTextSettingPage* e;
			// A null allocation yields a null result, and abpz is not called at all.
			if (d != null)
			{
				e = abpz(d);
				return (CObject*)e;
			}

			e = null;
			return (CObject*)e;
		}
		catch
		{
			// If abpz throws, the raw block goes with DeleteMemory to ___CxxCallUnwindDelDtor on
			// the failure path, and the exception is then rethrown to the caller.
			___CxxCallUnwindDelDtor(&DeleteMemory, d);
			throw;
		}
	}

	internal static unsafe CRuntimeClass* GetDimensionTextPageRuntimeClass()
	{
		// Returns the same aexa result as GetDimensionTolerancePageRuntimeClass, so both pages
		// report one runtime class through these getters.
		return aexa();
	}

	internal static unsafe AFX_MSGMAP* GetDimensionTextPageMessageMap(CDimensionTextSettingPage* d)
	{
		return abqe();
	}

	internal static unsafe void UpdateDimensionTextField2164(CDimensionTextSettingPage* d)
	{
		// Each field handler follows one order: aexi with its control ID, then abqp on the page.
		// The handlers differ only in the ID passed.
		aexi((CFeatureSettingPropertyPage*)d, 2164u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2608(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2608u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2143(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2143u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2206(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2206u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2139(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2139u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2207(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2207u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2208(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2208u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2209(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2209u);
		abqp(d);
	}

	internal static unsafe void UpdateDimensionTextField2210(CDimensionTextSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2210u);
		abqp(d);
	}

	internal static unsafe void ApplyDimensionTextOnSetActive(CDimensionTextSettingPage* d)
	{
		// abqp and aexh(0) run only when aldl with 1 returns nonzero; on zero the page is left
		// unchanged.
		if (aldl((CWnd*)d, 1u) != 0)
		{
			abqp(d);
			// aexh gets 0 here, while EnableDimensionTextPage passes 1.
			aexh((CFeatureSettingPropertyPage*)d, 0);
		}
	}

	/// <summary>
	/// Same body as the set-active handler, so both events take the same refresh path.
	/// </summary>
	internal static unsafe void ApplyDimensionTextOnKillActive(CDimensionTextSettingPage* d)
	{
		if (aldl((CWnd*)d, 1u) != 0)
		{
			abqp(d);
			aexh((CFeatureSettingPropertyPage*)d, 0);
		}
	}

	internal static unsafe void EnableDimensionTextPage(CDimensionTextSettingPage* d)
	{
		// Passes 1 without the aldl check, so this call does not depend on aldl's result.
		aexh((CFeatureSettingPropertyPage*)d, 1);
	}

	/// <summary>
	/// Reset uses the same guarded refresh as the set-active and kill-active handlers.
	/// </summary>
	internal static unsafe void ApplyDimensionTextOnReset(CDimensionTextSettingPage* d)
	{
		if (aldl((CWnd*)d, 1u) != 0)
		{
			abqp(d);
			aexh((CFeatureSettingPropertyPage*)d, 0);
		}
	}

	internal static unsafe void DimensionTextPageNoOp(CDimensionTextSettingPage* d)
	{
	}

	internal static unsafe CObject* CreateDimensionTolerancePage()
	{
		// Same factory pattern as the text page: 3088 bytes, built by abro, with a null result on
		// a failed allocation.
		var d = (CDimensionToleranceSettingPage*)@new(3088uL);
		try
		{
			CDimensionToleranceSettingPage* e;
			if (d != null)
			{
				e = abro(d);
				return (CObject*)e;
			}

			e = null;
			return (CObject*)e;
		}
		catch
		{
			// On a throwing abro, the block is handed to the unwind helper with DeleteMemory and
			// the exception is rethrown.
			___CxxCallUnwindDelDtor(&DeleteMemory, d);
			throw;
		}
	}

	internal static unsafe CRuntimeClass* GetDimensionTolerancePageRuntimeClass()
	{
		return aexa();
	}

	internal static unsafe AFX_MSGMAP* GetDimensionTolerancePageMessageMap(CDimensionToleranceSettingPage* d)
	{
		return abrt();
	}

	internal static unsafe void SetDimensionToleranceControl2191(CDimensionToleranceSettingPage* d)
	{
		// Tolerance handlers call aexi with the control ID and then absc, the tolerance page's
		// counterpart to abqp.
		aexi((CFeatureSettingPropertyPage*)d, 2191u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2200(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2200u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2211(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2211u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2217(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2217u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2212(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2212u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2213(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2213u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2214(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2214u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2215(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2215u);
		absc(d);
	}

	internal static unsafe void SetDimensionToleranceControl2216(CDimensionToleranceSettingPage* d)
	{
		aexi((CFeatureSettingPropertyPage*)d, 2216u);
		absc(d);
	}

	internal static unsafe void ApplyDimensionToleranceOnKillActive(CDimensionToleranceSettingPage* d)
	{
		// absc and aexh(0) run only when aldl with 1 returns nonzero.
		if (aldl((CWnd*)d, 1u) != 0)
		{
			absc(d);
			aexh((CFeatureSettingPropertyPage*)d, 0);
		}
	}

	internal static unsafe void EnableDimensionToleranceControls(CDimensionToleranceSettingPage* d)
	{
		// This body is the same as ReenableDimensionToleranceControls; both pass 1 to aexh.
		aexh((CFeatureSettingPropertyPage*)d, 1);
	}

	internal static unsafe void ReenableDimensionToleranceControls(CDimensionToleranceSettingPage* d)
	{
		aexh((CFeatureSettingPropertyPage*)d, 1);
	}

	internal static unsafe void ApplyDimensionToleranceOnSetActive(CDimensionToleranceSettingPage* d)
	{
		// Same guarded refresh as the kill-active handler.
		if (aldl((CWnd*)d, 1u) != 0)
		{
			absc(d);
			aexh((CFeatureSettingPropertyPage*)d, 0);
		}
	}

	internal static unsafe void DimensionToleranceNoOp(CDimensionToleranceSettingPage* d)
	{
	}

	internal static unsafe CRuntimeClass* GetDisplayOrder2dCommandRuntimeClass()
	{
		// Every command runtime-class getter in this class returns aalu, and each matching reset
		// passes the command to aamc through its CommandBase base.
		return aalu();
	}

	internal static unsafe void ResetDisplayOrder2dCommand(DJ2Command.DisplayOrder2dCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe CRuntimeClass* GetDivide2dCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetDivide2dCommand(DJ2Command.Divide2dCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe CRuntimeClass* GetDivisionPointMarker2dCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetDivisionPointMarker2dCommand(DJ2Command.DivisionPointMarker2dCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe AFX_MSGMAP* GetAppMessageMap(CDJ2App* d)
	{
		return abup();
	}

	internal static unsafe void RegisterOleObjectFactory(COleTemplateServer* d)
	{
		anfm((COleObjectFactory*)d);
	}

	internal static unsafe void ApplyFileExtFlagBit32(CDJ2App* d)
	{
		// Each app flag handler passes a single FileExtFlags value to abvj.
		abvj(d, FileExtFlags.Bit32);
	}

	internal static unsafe void ApplyFileExtFlagBit39(CDJ2App* d)
	{
		abvj(d, FileExtFlags.Bit39);
	}

	internal static unsafe void ApplyFileExtFlagBit35(CDJ2App* d)
	{
		abvj(d, FileExtFlags.Bit35);
	}

	internal static unsafe int IsSingleInstanceAlreadyRunning(CDJ2App* d)
	{
		// Creates the named mutex gbm with initial ownership. When a mutex with that name already
		// exists, Win32 still returns a handle and sets the last error to 183
		// (ERROR_ALREADY_EXISTS).
		CreateMutexW(null, 1, gbm);
		uint num = GetLastError();
		// An error of 0 gives 0 and 183 gives 1. Any other error also gives 0, so a failure to
		// create the mutex counts as no other instance running.
		int result = ((num == 0) ? 0 : ((num == 183) ? 1 : 0));
		return result;
	}

	internal static unsafe void RunAppStartupStep1(CDJ2App* d)
	{
		// Each startup step passes null, 0 and null to its own routine (abwz, abxc, abxf or abxi);
		// nothing here enforces their order.
		abwz(d, null, 0, null);
	}

	internal static unsafe void RunAppStartupStep2(CDJ2App* d)
	{
		abxc(d, null, 0, null);
	}

	internal static unsafe void RunAppStartupStep3(CDJ2App* d)
	{
		abxf(d, null, 0, null);
	}

	internal static unsafe void RunAppStartupStep4(CDJ2App* d)
	{
		abxi(d, null, 0, null);
	}

	internal static unsafe uint GetAppIdleTimeout(CWinApp* d)
	{
		// Returns 5000 whatever d is.
		return 5000u;
	}

	internal static unsafe void* GetAppNullHandle(CWinApp* d)
	{
		return null;
	}

	internal static unsafe uint GetAppDefaultFlags(CWinApp* d)
	{
		return 0u;
	}

	internal unsafe static int DeleteFile(char* lpFileName)
		=> DeleteFileW(lpFileName);

	internal static unsafe CArchive* WriteStringToArchive(CArchive* d, ATL.StringRef* str)
	{
		// Writes the character count from almb with the wide-string flag 1, then the raw
		// characters at two bytes each. A 5-character string writes a count of 5 followed by 10
		// bytes.
		AfxWriteStringLength(d, (ulong)almb((ATL.StringDataView*)str), 1);
		alfd(d, (void*)alec((ATL.StringDataView*)str), (uint)(almb((ATL.StringDataView*)str) * 2));
		// Returning the same archive lets writes be chained.
		return d;
	}

	internal static unsafe void AllocateCharBuffer(ATL.CharBufferHolder* d, ulong nBytes)
	{
		// The buffer pointer goes into the holder's first pointer-sized field, which
		// FreeCharBuffer later passes to free, so allocation and release must use the same holder.
		sbyte* ptr = (sbyte*)malloc(nBytes);
		if (ptr == null)
		{
			// A null malloc result is reported through ThrowIfComFailed with the out-of-memory
			// HRESULT.
			ThrowIfComFailed(-2147024882);
		}

		*(nint*)d = (nint)ptr;
	}

	internal static unsafe void FreeCharBuffer(ATL.CharBufferHolder* d)
	{
		// Frees whatever the first field holds, so it must be called once per allocation.
		free((void*)(*(nint*)d));
	}

	internal static unsafe void AllocateWideCharBuffer(ATL.WideCharBufferHolder* d, ulong nBytes)
	{
		// Same ownership rule as the char buffer, with the pointer stored in the holder's first
		// field and released by FreeWideCharBuffer.
		char* ptr = (char*)malloc(nBytes);
		if (ptr == null)
		{
			ThrowIfComFailed(-2147024882);
		}

		*(nint*)d = (nint)ptr;
	}

	internal static ulong SafeMultiplyULong(ulong tLeft, ulong tRight)
	{
		ulong result = 0uL;
		// A left operand of zero is answered here, which also keeps the division below from
		// dividing by zero. Otherwise MaxValue / tLeft is the largest right operand that cannot
		// overflow. For tLeft = 4 that is 4611686018427387903, so tRight = 4611686018427387904
		// reaches ThrowIfComFailed.
		if (tLeft == 0L)
		{
			result = 0uL;
		}
		else if (18446744073709551615uL / tLeft >= tRight)
		{
			result = tLeft * tRight;
		}
		else
		{
			// Passes the overflow HRESULT; if ThrowIfComFailed returns instead of throwing, result
			// stays 0.
			ThrowIfComFailed(-2147024362);
		}

		return result;
	}

	internal static unsafe void FreeWideCharBuffer(ATL.WideCharBufferHolder* d)
	{
		free((void*)(*(nint*)d));
	}

	internal static unsafe void HandleBaseViewNotifyNoOp(CDJ2BaseView* d,
		NotifyInfoBase* info)
	{
	}

	internal static unsafe CRuntimeClass* GetComboEditRuntimeClass()
	{
		return ange();
	}

	internal static unsafe AFX_MSGMAP* GetComboEditMessageMap(CDJ2ComboEdit* d)
	{
		return acbb();
	}

	internal static unsafe CObject* CreateFontParameterItem()
	{
		var d = (DJ2Command.FontParameterItem*)@new(88uL);
		try
		{
			DJ2Command.FontParameterItem* e;
			if (d != null)
			{
				e = acbj(d);
				return (CObject*)e;
			}

			e = null;
			return (CObject*)e;
		}
		catch
		{
			___CxxCallUnwindDelDtor(&DeleteMemory, d);
			throw;
		}
	}

	internal static unsafe CRuntimeClass* GetFontParameterItemRuntimeClass()
	{
		return ahwy();
	}

	internal static unsafe CRuntimeClass* GetJoin2dCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetJoin2dCommand(DJ2Command.Join2dCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe CRuntimeClass* GetPointArrayAdd2dCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetPointArrayAdd2dCommand(DJ2Command.PointArrayAdd2dCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe CRuntimeClass* GetPointArrayDelete2dCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetPointArrayDelete2dCommand(DJ2Command.PointArrayDelete2dCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe int DispatchFeatureToPointArray(Feature2dBase* feature,
		RcArrayOfGePnt2d* pointArray)
	{
		// Only these four types have a point-array handler. The return value reports whether one
		// of them ran; any other type returns 0 and pointArray is not passed on.
		FeatureType num = alem(feature);
		switch (num)
		{
			case FeatureType.Polyline:
				alhu((Polyline2dFeature*)feature, pointArray);
				return 1;
			case FeatureType.BSplineCurve:
				angk((BSplineCurve2dFeature*)feature, pointArray);
				return 1;
			case FeatureType.Lead:
				angl((Lead2dFeature*)feature, pointArray);
				return 1;
			case FeatureType.Balloon:
				angn((Balloon2dFeature*)feature, pointArray);
				return 1;
		}

		return 0;
	}

	internal static unsafe int IsFeatureEligibleByPointCount(Feature2dBase* feature)
	{
		FeatureType num;
		// A B-spline needs at least 5 from acde, while a polyline, lead or balloon needs at least
		// 3. For example, a B-spline with 4 gives 0 and a polyline with 3 gives 1. Any other type
		// gives 0, so the eligible types are the same four that DispatchFeatureToPointArray
		// handles.
		int num2 = acde(feature);
		num = alem(feature);
		if (num == FeatureType.BSplineCurve)
		{
			return (num2 >= 5) ? 1 : 0;
		}

		switch (num)
		{
			case FeatureType.Polyline:
			case FeatureType.Lead:
			case FeatureType.Balloon:
				return (num2 >= 3) ? 1 : 0;
		}

		return 0;
	}

	internal static unsafe CRuntimeClass* GetScaleOf2LineModifierRuntimeClass()
	{
		return acdv();
	}

	internal static unsafe void ResetScaleOf2LineModifier(DJ2Command.ScaleOf2LineParameterModifier* d)
	{
		// The modifier is reset through its ScaleParameterModifierBase base by acdz.
		acdz((DJ2Command.ScaleParameterModifierBase*)d);
	}

	internal static unsafe CRuntimeClass* GetScaleParameterModifierRuntimeClass()
	{
		return ahxj();
	}

	internal static unsafe CRuntimeClass* GetSnapshotCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetSnapshotCommand(DJ2Command.SnapshotCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe CRuntimeClass* GetStyleSettingCommandRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetStyleSettingCommand(DJ2Command.StyleSettingCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe void StyleSettingCommandNoOp(DJ2Command.StyleSettingCommand* d)
	{
	}

	internal static unsafe CRuntimeClass* GetTemplateSettingRuntimeClass()
	{
		return aalu();
	}

	internal static unsafe void ResetTemplateSettingCommand(DJ2Command.TemplateSettingCommand* d)
	{
		aamc((DJ2Command.CommandBase*)d);
	}

	internal static unsafe CRuntimeClass* GetDocumentRuntimeClass()
	{
		return akkk();
	}

	internal static unsafe CObject* CreateDJ2Document()
	{
		// Document factory: reserves 0x3A8 bytes, builds the document with acfx, and returns null
		// when the allocation fails.
		var d = (CDJ2Doc*)@new(0x3A8uL);
		try
		{
			CDJ2Doc* e;
			if (d != null)
			{
				e = acfx(d);
				return (CObject*)e;
			}

			e = null;
			return (CObject*)e;
		}
		catch
		{
			// A throwing acfx hands the block and DeleteMemory to the unwind helper before
			// rethrowing.
			___CxxCallUnwindDelDtor(&DeleteMemory, d);
			throw;
		}
	}

	internal static unsafe CRuntimeClass* GetDocumentTemplateRuntimeClass()
	{
		return annu();
	}

	internal static unsafe AFX_MSGMAP* GetDocumentMessageMap(CDJ2Doc* d)
	{
		return acfw();
	}

	internal static unsafe void FreeObArrayContents(ObArrayWrapper* d)
	{
		amfl((CObArray*)d);
	}

	internal static unsafe COleServerItem* CreateServerItem(CDJ2Doc* d)
	{
		// The server item gets 0xF0 bytes and is built by ajxo with the owning document d.
		var e = (CDJ2SrvrItem*)@new(0xF0uL);
		try
		{
			CDJ2SrvrItem* l;
			if (e != null)
			{
				l = ajxo(e, d);
				return (COleServerItem*)l;
			}

			l = null;
			return (COleServerItem*)l;
		}
		catch
		{
			___CxxCallUnwindDelDtor(&DeleteMemory, e);
			throw;
		}
	}

	internal static unsafe void ConnectServerDocStorage(CDJ2Doc* d, IStorage* lpStorage)
	{
		anmy((COleServerDoc*)d, lpStorage);
	}

	internal static unsafe void InitDocumentBase(CDJ2Doc* d)
	{
		anmk((CDocument*)d);
	}

	internal static unsafe void ReinitDocument(CDJ2Doc* d)
	{
		// Passes 1 to achd.
		achd(d, 1);
	}

	internal static unsafe void SetServerDocRects(CDJ2Doc* d, tagRECT* lpPosRect, tagRECT* lpClipRect)
	{
		anmc((COleServerDoc*)d, lpPosRect, lpClipRect);
	}

	internal static unsafe void DocCmdUiPlaceholder1(CDJ2Doc* d, CCmdUI* pCmdUI)
	{
	}

	internal static unsafe void ResetDocumentFlags(CDJ2Doc* d)
	{
		// afkn is called without d, so the document argument plays no part.
		afkn();
	}

	internal static unsafe void DocCmdUiPlaceholder2(CDJ2Doc* d, CCmdUI* pCmdUI)
	{
	}

	internal static unsafe void DocCmdUiPlaceholder3(CDJ2Doc* d, CCmdUI* pCmdUI)
	{
	}

	internal static unsafe void DocCmdUiPlaceholder4(CDJ2Doc* d, CCmdUI* pCmdUI)
	{
	}

	internal static unsafe void ApplyDocFileExtFlagBit33(CDJ2Doc* d)
	{
		// Each document flag handler passes a single FileExtFlags value to aciz.
		aciz(d, FileExtFlags.Bit33);
	}

	internal static unsafe void ApplyDocFileExtFlagBit34(CDJ2Doc* d)
	{
		aciz(d, FileExtFlags.Bit34);
	}

	internal static unsafe void ApplyDocFileExtFlagBit40(CDJ2Doc* d)
	{
		aciz(d, FileExtFlags.Bit40);
	}

	internal static unsafe void ApplyDocFileExtFlagBit41(CDJ2Doc* d)
	{
		aciz(d, FileExtFlags.Bit41);
	}

	internal static unsafe void ApplyDocFileExtFlagBit37(CDJ2Doc* d)
	{
		aciz(d, FileExtFlags.Bit37);
	}

	internal static unsafe void ApplyDocFileExtFlagBit43(CDJ2Doc* d)
	{
		aciz(d, FileExtFlags.Bit43);
	}

	internal static unsafe void EnableDocumentFlag(CDJ2Doc* d)
	{
		// EnableDocumentFlag and DisableDocumentFlag differ only in the 1 or 0 passed to acka.
		acka(d, 1);
	}

	internal static unsafe void DisableDocumentFlag(CDJ2Doc* d)
	{
		acka(d, 0);
	}

	/// <summary>
	/// Reads the handle from the holder's first field and casts its target. A null target comes
	/// back as null, and a target of another type would fail the cast.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe VallaTra.DocumentClass GetDocumentFromGCHandle(GCHandleHolder* d)
		=> (VallaTra.DocumentClass)GCHandle.FromIntPtr(*(IntPtr*)d).Target;

	[SecuritySafeCritical]
	internal static unsafe VallaTra.DocumentClass GetDocumentFromGCHandleAlt(GCHandleHolder* d)
		=> (VallaTra.DocumentClass)GCHandle.FromIntPtr(*(IntPtr*)d).Target;

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe GCHandleHolder* SetDocumentInGCHandle(GCHandleHolder* d, VallaTra.DocumentClass t)
	{
		var gcHandle = GCHandle.FromIntPtr(*(IntPtr*)d);
		// Only the target changes, and the handle value in the holder stays the same, so every
		// copy of that handle sees the new document.
		gcHandle.Target = t;
		return d;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGCHandle(GCHandleHolder* d)
	{
		var gcHandle = GCHandle.FromIntPtr(*(IntPtr*)d);
		// After Free the field is zeroed. Calling GCHandle.FromIntPtr on zero throws, so neither
		// Get nor Set may follow Free until AllocGCHandle runs again.
		gcHandle.Free();
		*(long*)d = 0;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe GCHandleHolder* AllocGCHandle(GCHandleHolder* d)
	{
		// The handle starts with a null target, so GetDocumentFromGCHandle returns null until
		// SetDocumentInGCHandle stores a document.
		IntPtr pointer = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(IntPtr*)d = pointer;
		return d;
	}

	internal static unsafe void DocumentHookStubG(CDocument* d)
	{
	}

	internal static unsafe void DocumentHookStubH(CDocument* d)
	{
	}

	internal static unsafe void DocumentHookStubI(CDocument* d)
	{
	}

	internal static unsafe void DocumentHookStubJ(CDocument* d)
	{
	}

	internal static unsafe void DocumentHookStubK(CDocument* d)
	{
	}

	internal static unsafe void DocumentHookStubR(CDocument* d)
	{
	}

	internal static ulong SafeAddULong(ulong tLeft, ulong tRight)
	{
		ulong result = 0uL;
		// MaxValue - tLeft is the room left above tLeft. With tLeft = MaxValue - 1 that room is 1,
		// so tRight = 2 goes to ThrowIfComFailed, while tRight = 1 gives MaxValue.
		if (18446744073709551615uL - tLeft < tRight)
		{
			ThrowIfComFailed(-2147024362);
		}
		else
		{
			result = tLeft + tRight;
		}

		return result;
	}

	internal static unsafe int SafeMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
	{
		// The zero-size check runs first, so an empty copy returns 0 even when either pointer is
		// null.
		if (_SourceSize == 0L)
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
		// A destination smaller than the source gives 34 (ERANGE) and copies nothing. For example,
		// a 10-byte source into an 8-byte destination leaves the destination unchanged.
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		// memmove keeps the copy correct when the two ranges overlap.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	internal static unsafe AFX_MSGMAP* GetDoubleEditMessageMap(CDJ2DoubleEdit* d)
	{
		return acoe();
	}

	internal static unsafe int OnDoubleEditCreate(CDJ2DoubleEdit* d,
		tagCREATESTRUCTW* lpCreateStruct)
	{
		// A result of -1 from alwy makes OnCreate return -1, which under MFC aborts window
		// creation. amct runs only after alwy succeeds.
		if (alwy((CWnd*)d) == -1)
		{
			return -1;
		}

		amct((CWnd*)d, 0u, 33554432u, 0u);
		return 0;
	}

	internal static unsafe void HandleDoubleEditCharEvent(CDJ2DoubleEdit* d, uint nChar, uint nRepCnt, uint nFlags)
	{
		alwy((CWnd*)d);
	}

	internal static unsafe int ShouldDoubleEditHandleKey(CDJ2DoubleEdit* d)
	{
		CWnd* ptr = abei((CWnd*)d);
		// The window from abei is tested against the aldx runtime class. The key is refused (0)
		// only when it matches and aldl with 1 returns 0; every other case returns 1, including a
		// window of another class.
		if (alwz((CObject*)ptr, aldx()) != 0 && aldl(ptr, 1u) == 0)
		{
			return 0;
		}

		return 1;
	}

	internal static unsafe AFX_MSGMAP* GetEditComboBoxMessageMap(CDJ2EditComboBox* d)
	{
		return acpe();
	}

	internal static unsafe int PreTranslateEditComboBoxMsg(CDJ2EditComboBox* d,
		tagMSG* pMsg)
	{
		return amei((CWnd*)d, pMsg);
	}

	internal static unsafe long SubclassWindowProc(HWND__* hWndList, uint uMsg, ulong wParam, long lParam)
	{
		// The previous procedure is read before the destroy branch clears hlj, so that final
		// message still reaches it.
		var previousProc = hlj;
		// On message 2 (WM_DESTROY), the saved procedure is restored at index -4 (GWLP_WNDPROC),
		// hlj is reset to 0, and acqe is given the parent window.
		if (uMsg == 2)
		{
			SetWindowLongPtrW(hWndList, -4, hlj);
			hlj = 0L;
			acqe(GetParent(hWndList));
		}

		return CallWindowProcW(previousProc, hWndList, uMsg, wParam, lParam);
	}

	internal static void SetSharedViewMode(uint viewMode)
	{
		uint num;
		// Zero keeps the stored mode. For example, SetSharedViewMode(0) after SetSharedViewMode(3)
		// leaves hlk at 3, while SetSharedViewMode(5) sets it to 5.
		if (viewMode == 0u)
		{
			num = hlk;
		}
		else
		{
			num = viewMode;
		}

		hlk = num;
	}

	internal static unsafe std.StdPointerTarget* CopyStdPointerValue(std.StdPointerSource* d,
		std.StdPointerTarget* e)
	{
		*(nint*)e = *(nint*)d;
		// Only the first pointer-sized field is copied from d to e, and e is returned.
		return e;
	}

	internal static unsafe void FreeStdSizedBlock(std.StdSizedBlock* d)
	{
		// The block pointer is read from the first field of d and passed to yrj together with 1
		// and 48.
		yrj(*(long*)d, 1uL, 48uL);
	}

	internal static unsafe void StdPointerSetNoOp(std.StdIteratorBase* d,
		std.StdPointerSlot** _Ptr)
	{
	}

	internal static unsafe AFX_MSGMAP* GetFontComboBoxMessageMap(CDJ2FontComboBox* d)
	{
		return acrs();
	}

	internal static unsafe void InitFontComboBox(CDJ2FontComboBox* d)
	{
		// The CWnd-level ameu call comes before acru.
		ameu((CWnd*)d);
		acru(d);
	}

	internal static unsafe void DeleteGdiFontFamily(Gdiplus.FontFamily* d)
	{
		// The GDI+ font family handle is read from the first field of d.
		GdipDeleteFontFamily(*(long*)d);
	}

	internal static unsafe AFX_MSGMAP* GetMessageBoxMessageMap(CDJ2MessageBox* d)
	{
		return acsr();
	}

	internal static unsafe void EndMessageBoxWithYes(CDJ2MessageBox* d)
	{
		// 6 and 7 are the Win32 IDYES and IDNO codes and are passed to anoh as the dialog result.
		anoh((CDialog*)d, 6);
	}

	internal static unsafe void EndMessageBoxWithCustomButton110(CDJ2MessageBox* d)
	{
		anoh((CDialog*)d, 110);
	}

	internal static unsafe void EndMessageBoxWithNo(CDJ2MessageBox* d)
	{
		anoh((CDialog*)d, 7);
	}

	internal static unsafe void DismissMessageBox(CDJ2MessageBox* d)
	{
		anog((CDialog*)d);
	}

	internal static unsafe CDocument* OpenDocumentFromPath(CDJ2MultiDocTemplate* d,
		char* lpszPathName, int bMakeVisible)
	{
		return anoi((CMultiDocTemplate*)d, lpszPathName, bMakeVisible);
	}

	internal static unsafe CDocument* OpenDocumentFromPathWithMru(CDJ2MultiDocTemplate* d,
		char* lpszPathName, int bAddToMRU, int bMakeVisible)
	{
		// A null path takes the actd branch, which passes 1 in place of bAddToMRU; only a non-null
		// path reaches anoi.
		return lpszPathName != null ? anoi((CMultiDocTemplate*)d, lpszPathName, bAddToMRU, bMakeVisible)
			: ((CDocument*)actd(d, null, 1, bMakeVisible));
	}

	internal static unsafe CRuntimeClass* GetMultiDocTemplateRuntimeClass()
	{
		return anoo();
	}

	internal static unsafe CRuntimeClass* GetPageSetupDialogRuntimeClass()
	{
		return aldx();
	}

	internal static unsafe AFX_MSGMAP* GetPageSetupDialogMessageMap(CDJ2PageSetupDialog* d)
	{
		return acuc();
	}

	internal static unsafe long GetPageSetupDialogResult(CDJ2PageSetupDialog* d)
	{
		return (long)algx((CDialog*)d);
	}

	internal static unsafe void UpdatePageSetupRadioStates(CDJ2PageSetupDialog* d, uint nID)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
		// Control 2287 is set to 1 unconditionally. Control 2278 gets 1 only when nID is 2284, so
		// nID 2285 gives it 0.
		int num = ((nID != 2284) ? 0 : 1);
		alhg(aldm((CWnd*)d, 2278), num);
	}

	internal static unsafe void EnablePageSetupControl2287(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void UpdatePageSetupRadioGroup(CDJ2PageSetupDialog* d, uint nID)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
		// Controls 2276 and 2277 use the same test: nID 2298 gives each of them 1, and any other
		// ID gives each 0.
		int num = ((nID != 2298) ? 0 : 1);
		alhg(aldm((CWnd*)d, 2276), num);
		int num2 = ((nID != 2298) ? 0 : 1);
		alhg(aldm((CWnd*)d, 2277), num2);
	}

	internal static unsafe void EnablePageSetupControl2287Handler1(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void EnablePageSetupControl2287Handler2(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void EnablePageSetupControl2287Handler3(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void EnablePageSetupControl2287Handler4(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void EnablePageSetupControl2287Handler5(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void EnablePageSetupControl2287Handler6(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void EnablePageSetupControl2287Handler7(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe void EnablePageSetupControl2287Handler8(CDJ2PageSetupDialog* d)
	{
		alhg(aldm((CWnd*)d, 2287), 1);
	}

	internal static unsafe CRuntimeClass* GetCommandPopupMenuBarRuntimeClass()
	{
		return anqk();
	}

	internal static unsafe void InitCommandPopupMenuBar(CDJ2CommandPopupMenuBar* d)
	{
		anqi((CBCGPPopupMenuBar*)d);
	}

	internal static unsafe CRuntimeClass* GetToolBarRuntimeClass2()
	{
		return anqo();
	}

	internal static unsafe int GetToolBarButtonFlags(CDJ2ToolBar* d,
		CBCGPToolbarButton* pButton)
	{
		// Returns 0 whatever button is passed.
		return 0;
	}

	internal static unsafe CObject* CreatePreviewView()
	{
		var d = (CDJ2PreviewView*)@new(0x18A8uL);
		try
		{
			CDJ2PreviewView* e;
			if (d != null)
			{
				e = acwb(d);
				return (CObject*)e;
			}

			e = null;
			return (CObject*)e;
		}
		catch
		{
			___CxxCallUnwindDelDtor(&DeleteMemory, d);
			throw;
		}
	}

	internal static unsafe CRuntimeClass* GetPreviewViewRuntimeClass()
	{
		return alwt();
	}

	internal static unsafe AFX_MSGMAP* GetPreviewViewMessageMap(CDJ2PreviewView* d)
	{
		return acwf();
	}

	internal static unsafe void InitPreviewZoomComboButton(CPreviewZoomToolbarComboBoxButton* d)
	{
		alml((CBCGPToolbarComboBoxButton*)d);
	}

	internal static unsafe void OnPreviewViewActivateNoOp(CDJ2PreviewView* d, int bActivate,
		CView* pActivateView, CView* pDeactiveView)
	{
	}

	internal static unsafe int OnPreviewViewEraseBkgnd(CDJ2PreviewView* d,
		CDC* pDC)
	{
		// Returning 0 reports that no background was erased.
		return 0;
	}

	internal static unsafe int PreviewViewPreTranslate(CDJ2PreviewView* d,
		tagMSG* pMsg)
	{
		return amei((CWnd*)d, pMsg);
	}

	internal static unsafe int OnPreviewViewMouseWheel(CDJ2PreviewView* d, uint nFlags, short zDelta,
		CPoint pt)
	{
		return anqy((CScrollView*)d, nFlags, zDelta, pt);
	}

	internal static unsafe int OnPreviewViewSetPrintView(CDJ2PreviewView* d,
		CView* pPrintView)
	{
		return anqu((CPreviewView*)d, pPrintView);
	}

	internal static unsafe void OnPreviewViewCmdUiNoOp(CDJ2PreviewView* d, CCmdUI* pCmdUI)
	{
	}

	internal static unsafe CRuntimeClass* GetPrintDialogRuntimeClass()
	{
		return aldx();
	}

	internal static unsafe AFX_MSGMAP* GetPrintDialogMessageMap(CDJ2PrintDialog* d)
	{
		return acyr();
	}

	internal static unsafe long GetPrintDialogResult(CDJ2PrintDialog* d)
	{
		return (long)algx((CDialog*)d);
	}

	internal static unsafe void RefreshPrintDialog(CDJ2PrintDialog* d)
	{
		alwy((CWnd*)d);
	}

	internal static unsafe CRuntimeClass* GetPropertyPageRuntimeClass()
	{
		return anrr();
	}

	internal static unsafe void DoPropertyPageDataExchangeNoOp(CDJ2PropertyPage* d,
		CDataExchange* pDX)
	{
	}

	internal static unsafe void OnTabViewActivateNoOp(CRcBCGPTabView* d,
		CView* view)
	{
	}

	internal static unsafe int GetTabViewFlags(CRcBCGPTabView* d)
	{
		return 0;
	}

	internal static unsafe CRuntimeClass* GetTabViewRuntimeClass()
	{
		return aiqp();
	}

	internal static unsafe AFX_MSGMAP* GetTabViewMessageMap(CDJ2TabView* d)
	{
		return adak();
	}

	internal static unsafe int OnTabViewEraseBkgnd(CDJ2TabView* d, CDC* pDC)
	{
		return 0;
	}

	internal static unsafe void InvokeActiveTabPageAction1(CDJ2TabView* d)
	{
		// aart gates every forwarding to the page from adce. When aart returns 0, the action is
		// dropped, and in the CmdUI handlers pCmdUI is left untouched.
		if (aart(d) != 0)
		{
			adiv(adce(d));
		}
	}

	internal static unsafe void InvokeActiveTabPageAction2(CDJ2TabView* d)
	{
		if (aart(d) != 0)
		{
			adiw(adce(d));
		}
	}

	internal static unsafe void UpdateActiveTabPageCmdUi1(CDJ2TabView* d, CCmdUI* pCmdUI)
	{
		if (aart(d) != 0)
		{
			adiy(adce(d), pCmdUI);
		}
	}

	internal static unsafe void UpdateActiveTabPageCmdUi2(CDJ2TabView* d, CCmdUI* pCmdUI)
	{
		if (aart(d) != 0)
		{
			adiz(adce(d), pCmdUI);
		}
	}

	internal static unsafe void UpdateActiveTabPageCmdUi3(CDJ2TabView* d, CCmdUI* pCmdUI)
	{
		if (aart(d) != 0)
		{
			adjb(adce(d), pCmdUI);
		}
	}

	internal static unsafe void InvokeActiveTabPageAction3(CDJ2TabView* d)
	{
		if (aart(d) != 0)
		{
			adhi(adce(d));
		}
	}

	internal static unsafe void InvokeActiveTabPageAction4(CDJ2TabView* d)
	{
		if (aart(d) != 0)
		{
			adhl(adce(d));
		}
	}

	internal static unsafe void InvokeActiveTabPageAction5(CDJ2TabView* d)
	{
		if (aart(d) != 0)
		{
			adhm(adce(d));
		}
	}

	internal static unsafe void DispatchTabViewPrint(CDJ2TabView* d, CDC* pDC,
		CPrintInfo* pInfo, tagPOINT point,
		CPreviewView* pView)
	{
		anse((CView*)d, pDC, pInfo, point, pView);
	}

	internal static unsafe int DispatchDrawingFeatureToTabView(CDJ2TabView* d,
		DrawingFeatureBase* drawing)
	{
		// The tests run in the order aluw, alxt, alxu, and the first nonzero result decides the
		// cast and the handler. A drawing that passes none of them returns 0.
		if (aluw(drawing) != 0)
		{
			return adbu(d, (Paper2dFeature*)drawing);
		}

		if (alxt(drawing) != 0)
		{
			return adbv(d, (PartDrawing2dFeature*)drawing);
		}

		if (alxu(drawing) != 0)
		{
			return adbw(d, (DrawComponent2dFeatureDefine*)drawing);
		}

		return 0;
	}
}
