using System;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
	internal class CommandParameterGroupClass : CommandParameterGroup
	{
		protected CommandClass command;

		protected int index;

		public override Command Command
		{
			get
			{
				EnsureObject();
				return command;
			}
		}

		public override int Index
		{
			get
			{
				EnsureObject();
				return index;
			}
		}

		public CommandParameterGroupClass(CommandClass command, int index)
		{
			this.command = command;
			this.index = index;
		}

		public unsafe void EnsureObject()
		{
			if (command == null)
			{
				throw new ObjectDisposedException("");
			}
			command.EnsureObject();
			if (index >= Module1.GetParameterGroupCount(command.GetNativeCommand()))
			{
				throw new ObjectDisposedException("");
			}
		}
	}
}
