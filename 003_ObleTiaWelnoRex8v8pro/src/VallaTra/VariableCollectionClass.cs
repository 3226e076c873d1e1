/*
 * Exposes the native array of constant values as a collection keyed by single characters. Count
 * and IndexOf query the native array after EnsureObject confirms that it still exists. Contains
 * compares the result of IndexOf against -1.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal partial class VariableCollectionClass : VariableCollection
	{
		public VariableCollectionClass()
		{
		}

		[DebuggerNonUserCode]
		public override unsafe int Count
		{
			get
			{
				this.EnsureObject();
				return (int)SDK.RcArrayCONSTVALUE_getSize(this.GetNativeConstValueArray());
			}
		}

		[DebuggerNonUserCode]
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Contains([MarshalAs(UnmanagedType.U2)] char name)
		{
			// Any result other than -1 counts as present, so Contains depends on IndexOf using -1
			// for a missing name.
			return this.IndexOf(name) != -1;
		}

		[DebuggerNonUserCode]
		public override unsafe int IndexOf([MarshalAs(UnmanagedType.U2)] char name)
		{
			this.EnsureObject();
			// The native lookup result, narrowed to int, is returned directly as the index.
			return (int)SDK.RcArrayCONSTVALUE_exist(this.GetNativeConstValueArray(), name);
		}

		[DebuggerNonUserCode]
		public unsafe void EnsureObject()
		{
			if (this.GetNativeConstValueArray() == null)
			{
				throw new ObjectDisposedException("");
			}
		}
	}
}
