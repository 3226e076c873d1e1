/*
 * Exposes application settings whose variable collection is built on the first read of Variables
 * and reused after that. EnsureObject throws ObjectDisposedException once the native system
 * environment can no longer be obtained.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;
using System.Diagnostics;

namespace VallaTra
{
	internal partial class ApplicationSettingsClass : ApplicationSettings
	{
		/// <summary>
		/// Stays null until the Variables getter first runs.
		/// </summary>
		private VariableCollectionClass variables = null;

		public ApplicationSettingsClass()
		{
		}

		[DebuggerNonUserCode]
		public override VariableCollection Variables
		{
			get
			{
				VariableCollection result = this.variables;
				// On the first read a new collection is stored in the field, so every later read
				// returns that same instance.
				if (result == null)
				{
					result = (this.variables = new VariableCollectionClass());
				}
				return result;
			}
		}

		[DebuggerNonUserCode]
		private unsafe void EnsureObject()
		{
			if (this.GetNativeSystemEnvironment() == null)
			{
				throw new ObjectDisposedException("");
			}
		}
	}
}
