/*
 * Exposes the application's environment settings as properties that read and write a native system
 * environment through SDK functions. Every property accessor calls EnsureObject and then gets the
 * native pointer from GetNativeSystemEnvironment, so nothing is cached on the managed side and
 * each read returns the current native value. Setters check their input before the native call:
 * color values must lie between 0 and 0xFFFFFF, sizes and counts have lower bounds, doubles must
 * be finite, and the string must not be null. Enum values pass through unchecked. Boolean settings
 * cross the boundary as integers: 1 or 0 going in, and any non-zero value read back as true.
 */
using ObleTia.WelnoRex;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal partial class ApplicationSettingsClass
	{
		[DebuggerNonUserCode]
		public override unsafe int PaperColor
		{
			get
			{
				this.EnsureObject();
				// The getter returns whatever integer the native side holds, with no range check
				// on the way out.
				return SDK.SysEnv_GetPaperColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// Only 0 through 0xFFFFFF, the largest 24-bit number, is forwarded. 0x1000000 or
				// any negative value throws ArgumentOutOfRangeException before the native
				// environment is touched.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetPaperColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int PaperBackColor1
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetPaperBackColor1(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The same 24-bit bound as PaperColor applies: 0xFFFFFF is accepted and 0x1000000
				// throws.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetPaperBackColor1(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int PaperBackColor2
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetPaperBackColor2(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The second paper back color has the same 0 to 0xFFFFFF limit as the first one.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetPaperBackColor2(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int PartBackColor
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetPartBackColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// Part back color values outside 0 to 0xFFFFFF throw; values inside are passed
				// unchanged.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetPartBackColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int EditingMasterDrawComponentBackColor
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetEditingMasterDrawComponentBackColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The same 24-bit range check guards this back color.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetEditingMasterDrawComponentBackColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int SelectedShapeColor
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSelectedShapeColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The selected shape color is limited to 0 through 0xFFFFFF inclusive.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetSelectedShapeColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int ThumbnailBackColor
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetThumbnailBackColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The thumbnail back color uses the same inclusive 24-bit bound.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetThumbnailBackColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe VisualStyle VisualStyle
		{
			get
			{
				this.EnsureObject();
				// The enum is returned exactly as the native call gives it.
				return SDK.SysEnv_GetVisualStyle(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// No validation happens here, so an integer cast to VisualStyle reaches the native
				// setter unchanged even when it names no defined member.
				SDK.SysEnv_SetVisualStyle(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool AntiAliased
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				// The native integer is turned into a bool with != 0, so 2 or -1 would both read
				// as true.
				return SDK.SysEnv_GetAntiAliased(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				// The setter sends exactly 1 for true and 0 for false.
				SDK.SysEnv_SetAntiAliased(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool ShowLayoutRegion
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetShowLayoutRegion(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetShowLayoutRegion(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int GreekTextSize
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetGreekTextSize(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// Zero is an allowed size here; only negative values such as -1 throw.
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetGreekTextSize(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int CursorColor
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetCursorColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The cursor color has the same 0 to 0xFFFFFF range as the other color settings.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetCursorColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int SnapBoxSize
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSnapBoxSize(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The snap box size must be at least 1, so 0 throws.
				if (value < 1)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetSnapBoxSize(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool ShowSnapBox
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetShowSnapBox(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetShowSnapBox(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool EnableShapeSnap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetEnableShapeSnap(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetEnableShapeSnap(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe ShapeSnapTypes ShapeSnapTypes
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetShapeSnapTypes(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// Snap types are forwarded without checking which bits are set.
				SDK.SysEnv_SetShapeSnapTypes(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int DivisionSnapCount
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetDivisionSnapCount(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// At least two divisions are required: 2 is the smallest accepted count, and 1 or
				// 0 throws.
				if (value < 2)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetDivisionSnapCount(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool SnapToVisibleOnlyShape
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSnapToVisibleOnlyShape(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetSnapToVisibleOnlyShape(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool EnableAngularSnap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetEnableAngularSnap(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetEnableAngularSnap(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe AngularSnapMode AngularSnapMode
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetAngularSnapMode(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetAngularSnapMode(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe double AngularSnapAngle
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetAngularSnapAngle(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The finite check must come before the range test. Comparisons with NaN are
				// false, so NaN would otherwise slip past the test below and reach the native
				// setter.
				ApiUtility.EnsureFiniteValue(value);
				// The angle must lie strictly between 0 and 360: both 0 and 360 throw, while 0.5
				// and 359.9 are accepted.
				if (value <= 0.0 || value >= 360.0)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetAngularSnapAngle(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe GridSnapMode GridSnapMode
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetGridSnapMode(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetGridSnapMode(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool ShowSnapMarker
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetShowSnapMarker(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetShowSnapMarker(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int SnapMarkerColor
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSnapMarkerColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The snap marker color is bounded to 0 through 0xFFFFFF like the other colors.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetSnapMarkerColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int SnapMarkerSize
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSnapMarkerSize(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The marker size must be 1 or more.
				if (value < 1)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetSnapMarkerSize(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool ShowSnapTooltip
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetShowSnapTooltip(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetShowSnapTooltip(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe SelectionTypes SelectionType
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSelectionType(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetSelectionType(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe WindowSelectionMode WindowSelectionMode
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetWindowSelectionMode(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetWindowSelectionMode(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool SelectInsideOfWindow
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSelectInsideOfWindow(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetSelectInsideOfWindow(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool SelectVisibleOnlyShape
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSelectVisibleOnlyShape(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetSelectVisibleOnlyShape(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool EnableNudge
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetEnableNudge(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetEnableNudge(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe NudgeMode NudgeMode
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetNudgeMode(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetNudgeMode(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe double NudgeSteps
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetNudgeSteps(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// As with AngularSnapAngle, the finite check runs first; a NaN step would pass the
				// <= 0 test, and infinity would pass it too.
				ApiUtility.EnsureFiniteValue(value);
				// Zero and negative steps throw, while any positive finite step such as 0.1 is
				// accepted.
				if (value <= 0.0)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetNudgeSteps(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe PointParameterCoordinates PointParameterCoordinates
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetPointParameterCoordinates(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetPointParameterCoordinates(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool SaveCommandParameter
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSaveCommandParameter(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetSaveCommandParameter(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool SaveImeMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSaveImeMode(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetSaveImeMode(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool SavePreview
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSavePreview(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetSavePreview(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool CreateBackup
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetCreateBackup(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetCreateBackup(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool AutoRecover
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetAutoRecover(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetAutoRecover(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int AutoRecoverInterval
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetAutoRecoverInterval(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The auto recover interval must be at least 1, so 0 or a negative interval
				// throws.
				if (value < 1)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetAutoRecoverInterval(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool AutoSaveTemplate
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetAutoSaveTemplate(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetAutoSaveTemplate(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe string TemplateLocation
		{
			get
			{
				this.EnsureObject();
				// The path string comes straight from the native side without any managed
				// processing.
				return SDK.SysEnv_GetTemplateLocation(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// Null throws ArgumentNullException; any other string is passed on without further
				// checks of its content.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				SDK.SysEnv_SetTemplateLocation(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool ShowSnapLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetShowSnapLine(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetShowSnapLine(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int SnapLineColor
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetSnapLineColor(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The snap line color accepts 0 through 0xFFFFFF inclusive.
				if (value < 0 || value > 0xFFFFFF)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetSnapLineColor(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool DoNotSnapToDimensionProjectionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetDoNotSnapToDimensionProjectionLine(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetDoNotSnapToDimensionProjectionLine(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool EnableGroupSelection
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetEnableGroupSelection(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetEnableGroupSelection(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool EnableCyclingSelection
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetEnableCyclingSelection(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetEnableCyclingSelection(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int TrackerHandleSize
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetTrackerHandleSize(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The tracker handle size must be at least 1.
				if (value < 1)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetTrackerHandleSize(this.GetNativeSystemEnvironment(), value);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe bool VisibleOnlyShapeGrayMode
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetVisibleOnlyShapeGrayMode(this.GetNativeSystemEnvironment()) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.EnsureObject();
				SDK.SysEnv_SetVisibleOnlyShapeGrayMode(this.GetNativeSystemEnvironment(), value ? 1 : 0);
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int VisibleOnlyShapeGrayValue
		{
			get
			{
				this.EnsureObject();
				return SDK.SysEnv_GetVisibleOnlyShapeGrayValue(this.GetNativeSystemEnvironment());
			}
			set
			{
				this.EnsureObject();
				// The gray value is limited to 0 through 255 inclusive, so 255 is accepted and 256
				// throws.
				if (value < 0 || value > 255)
				{
					throw new ArgumentOutOfRangeException();
				}
				SDK.SysEnv_SetVisibleOnlyShapeGrayValue(this.GetNativeSystemEnvironment(), value);
			}
		}

		/// <summary>
		/// Gets the pointer from SDK.GetSystemEnvironment on every call instead of storing it in a
		/// field. This method does not call EnsureObject, so each property runs that check before
		/// calling it.
		/// </summary>
		[DebuggerNonUserCode]
		private unsafe SystemEnvironment* GetNativeSystemEnvironment()
		{
			return SDK.GetSystemEnvironment();
		}
	}
}
