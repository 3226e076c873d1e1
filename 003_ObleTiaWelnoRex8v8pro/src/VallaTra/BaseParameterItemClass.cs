/*
 * Wraps one parameter of a native command so managed callers can read its ID, index, group and
 * owning command, and can set how its value is saved. An item is bound in one of two ways:
 * SetCommandParameterItem binds it to a plain command parameter, and SetMultipleParameterItem
 * binds it to a parameter inside a multiple-parameter entry. Either way, the owning CommandClass
 * and the parameter ID are recorded. A temporary item instead holds a native pointer set through
 * SetTemporaryParameterItem. Each property calls EnsureObject before reaching native data, and
 * GetNativeParameterItem picks between the temporary pointer and a lookup by ID.
 */
using System;
using ObleTia.WelnoRex.Command;

namespace VallaTra
{
    internal abstract partial class BaseParameterItemClass : ParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        /// <summary>
        /// Records which binding the item has; SetCommandParameterItem and SetMultipleParameterItem
        /// each overwrite it.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;

        protected CommandClass command;
        protected int paramID;
        /// <summary>
        /// Native type of the parameter inside a multiple-parameter entry; a plain command binding
        /// resets it to PT_NONE.
        /// </summary>
        protected DJ2Command.CommandParameterType multipleParamType;
        /// <summary>
        /// Native item used while the item is temporary; it stays null until
        /// SetTemporaryParameterItem runs.
        /// </summary>
        protected unsafe DJ2Command.ParameterItemBase* temporaryParamItem;

        public unsafe BaseParameterItemClass()
        {
            temporaryParamItem = null;
        }

        public override int ID
        {
            get
            {
                EnsureObject();
                return paramID;
            }
        }
        public override unsafe ParameterValueSaveMode ValueSaveMode
        {
            set
            {
                EnsureObject();
                // The mode is written to the native item first, then the command window is
                // refreshed at this parameter's index; that index is looked up again from paramID
                // on every set.
                RcCsLibrary_Inline.SetParameterItemValueSaveMode(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                command.UpdateCurrentCommandWindow(RcCsLibrary_Inline.GetParameterIndex(nativeCommand, paramID));
            }
        }

        public override Command Command
        {
            get
            {
                EnsureObject();
                return command;
            }
        }

        public override CommandParameterGroup Group
        {
            get
            {
                EnsureObject();
                // The group is taken from the command's group list at this parameter's index, so a
                // parameter at index 2 returns ParameterGroups[2].
                return command.ParameterGroups[GetParameterIndex()];
            }
        }

        public override int Index
        {
            get
            {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        /// <summary>
        /// A nonzero IsTemporary result returns the stored temporary pointer. Otherwise the item is
        /// looked up by paramID in the command's native command, giving null when that command is
        /// gone.
        /// </summary>
        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeParameterItem()
        {
            if (IsTemporary() != 0)
            {
                return temporaryParamItem;
            }
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null)
            {
                return null;
            }
            return RcCsLibrary_Inline.GetParameterItem(nativeCommand, paramID);
        }
        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem()
        {
            return temporaryParamItem;
        }
        public virtual void SetCommandParameterItem(CommandClass command, int paramID)
        {
            this.command = command;
            this.paramID = paramID;
            // Clears any multiple-parameter type left over from an earlier binding of the same
            // object.
            multipleParamType = DJ2Command.CommandParameterType.PT_NONE;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }
        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType)
        {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }
        public virtual unsafe void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem)
        {
            // Stores the pointer that GetFirstParameterItemBase returns for the given item, not
            // the argument itself.
            temporaryParamItem = RcCsLibrary_Inline.GetFirstParameterItemBase(paramItem);
        }
        public virtual unsafe int GetParameterIndex()
        {
            return RcCsLibrary_Inline.GetParameterIndex(GetNativeCommand(), paramID);
        }

        /// <summary>
        /// Native resources are released on both paths; the managed cleanup runs only from an
        /// explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
                ReleaseNativeResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose has released native resources, this keeps the finalizer
            // from running Dispose(false) again.
            GC.SuppressFinalize(this);
        }

        ~BaseParameterItemClass()
        {
            Dispose(false);
        }

        private void DisposeManagedResources()
        {
        }
    }
}
