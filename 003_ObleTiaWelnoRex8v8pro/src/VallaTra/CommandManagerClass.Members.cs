using DJ2Command;
using ObleTia.WelnoRex.Command;
using System;

namespace VallaTra
{
	partial class CommandManagerClass
	{
		public unsafe Command AddCommand(String uniqueName, String name)
		{
			EnsureObject();

			// Both names are required. A null native command is reported as an invalid argument.
			if (uniqueName == null || name == null)
				throw new ArgumentNullException();

			CommandBase* command = Module1.CreateCustomCommand(uniqueName, name);
			if (command == null)
				throw new ArgumentException();

			return new CommandClass(command);
		}

		/// <summary>
		/// Runs the macro command with a unique name as its menu item does: calls its callback. False when there is none.
		/// </summary>
		public bool RunMacroCommand(String uniqueName)
		{
			// An index of -1 means no macro has this name, so nothing runs and the method returns
			// false.
			int index = CustomMacroCommandIdToIndex(CustomMacroCommandNameToId(uniqueName));
			if (index == -1)
				return false;

			GetMacroCommand(index).macro();
			return true;
		}

		/// <summary>
		/// Empty, so AddCommand never reports this manager as disposed.
		/// </summary>
		public void EnsureObject()
		{
		}
	}
}
