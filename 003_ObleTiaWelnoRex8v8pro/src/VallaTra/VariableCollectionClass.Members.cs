/*
 * Hands this collection the SDK's native InputConstValue array, asking the SDK on each call.
 */
using ObleTia.WelnoRex;
using System;
using System.Diagnostics;

namespace VallaTra
{
	internal partial class VariableCollectionClass
	{
		[DebuggerNonUserCode]
		private unsafe InputConstValue* GetNativeConstValueArray()
		{
			return SDK.GetConstValueArray();
		}
	}
}
