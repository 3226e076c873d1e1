/*
 * Stands for one parameter group of a command, known only by that command and an index. Each
 * member first runs EnsureObject. It then reads or adds parameter items through the native
 * command, mapping native ids to the command's item objects.
 */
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

		public override unsafe ParameterItem[] Items
		{
			get
			{
				EnsureObject();
				// The native command lists the item ids of this group, and the command turns each
				// id into an item, in native order.
				int[] ids = Module1.GetParameterItemIds(command.GetNativeCommand(), index);
				ParameterItem[] items = new ParameterItem[ids.Length];
				for (int i = 0; i < ids.Length; i++)
				{
					items[i] = command.GetParameterItem(ids[i]);
				}
				return items;
			}
		}

		public override unsafe ParameterItem AddParameterItem(ParameterItemType type, string name)
		{
			EnsureObject();
			if (name == null)
			{
				throw new ArgumentNullException();
			}
			int paramID = Module1.AddParameterItem(command.GetNativeCommand(), index, ParameterItemClass.ConvertParameterItemType(type), name);
			// A result of -1 from the native side means the item was not added; it is reported as
			// ArgumentException.
			if (paramID == -1)
			{
				throw new ArgumentException();
			}
			return command.GetParameterItem(paramID);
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
			// A group whose index is no longer below the native group count is treated as gone.
			if (index >= Module1.GetParameterGroupCount(command.GetNativeCommand()))
			{
				throw new ObjectDisposedException("");
			}
		}
	}
}
