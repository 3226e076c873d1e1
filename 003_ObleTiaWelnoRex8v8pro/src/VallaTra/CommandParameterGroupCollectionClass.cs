/*
 * Lists the parameter groups of a command. Count is read from the native command each time. Group
 * objects are made on first request by index and cached, so one index keeps giving the same
 * object.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
	internal class CommandParameterGroupCollectionClass : CommandParameterGroupCollection
	{
		protected CommandClass command;

		protected Dictionary<int, CommandParameterGroup> groupList;

		public override unsafe CommandParameterGroup this[int index]
		{
			get
			{
				EnsureObject();
				// The range check runs before the cache lookup, so a cached group beyond the
				// current native count is not returned.
				if (index < 0 || index >= Module1.GetParameterGroupCount(command.GetNativeCommand()))
				{
					throw new ArgumentOutOfRangeException();
				}
				if (groupList == null)
				{
					groupList = new Dictionary<int, CommandParameterGroup>();
				}
				if (groupList.ContainsKey(index))
				{
					return groupList[index];
				}
				CommandParameterGroupClass group = new CommandParameterGroupClass(command, index);
				groupList.Add(index, group);
				return group;
			}
		}

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				return Module1.GetParameterGroupCount(command.GetNativeCommand());
			}
		}

		public override unsafe CommandParameterGroup Add()
		{
			EnsureObject();
			// The native call returns the new group's index; going through the indexer checks that
			// index and caches the new group.
			return this[Module1.AddParameterGroup(command.GetNativeCommand())];
		}

		public CommandParameterGroupCollectionClass(CommandClass command)
		{
			this.command = command;
		}

		public void EnsureObject()
		{
			if (command == null)
			{
				throw new ObjectDisposedException("");
			}
			command.EnsureObject();
		}
	}
}
