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

			if (uniqueName == null || name == null)
				throw new ArgumentNullException();

			CommandBase* command = Module1.CreateCustomCommand(uniqueName, name);
			if (command == null)
				throw new ArgumentException();

			return new CommandClass(command);
		}

		public void EnsureObject()
		{
		}
	}
}
