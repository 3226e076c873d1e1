/*
 * Implements the shared behaviour of a list parameter item by forwarding each property to Module1
 * calls on the native parameter item. Every access starts with EnsureObject. Every setter ends
 * with UpdateCommandWindow, which refreshes the owning command's window for this item's parameter
 * index. An item is temporary exactly when temporaryParamItem is set. Temporary items skip both
 * the command check and the window refresh.
 */
using System;
using ObleTia.WelnoRex.Command;
namespace VallaTra {

    internal abstract partial class ListParameterItemBase {
        public override ParameterItemType ParameterType {
            get {
                EnsureObject();
                // The type is fixed, but EnsureObject still runs, so a disposed item fails instead
                // of answering.
                return ParameterItemType.List;
            }
        }

        public override unsafe string Name {
            get {
                EnsureObject();
                return Module1.GetParameterItemName(GetNativeParameterItem());
            }
            set {
                EnsureObject();
                if (value == null) {
                    throw new ArgumentNullException();
                }
                Module1.SetParameterItemName(GetNativeParameterItem(), value);
                UpdateCommandWindow();
            }
        }

        public override unsafe string Description {
            get {
                EnsureObject();
                return Module1.GetParameterItemDescription(GetNativeParameterItem());
            }
            set {
                EnsureObject();
                if (value == null) {
                    throw new ArgumentNullException();
                }
                Module1.SetParameterItemDescription(GetNativeParameterItem(), value);
                UpdateCommandWindow();
            }
        }

        public override unsafe bool Enabled {
            get {
                EnsureObject();
                // Native flags are ints: any non-zero value reads as true, and the setter writes 1
                // or 0.
                return Module1.GetParameterItemEnabled(GetNativeParameterItem()) != 0;
            }
            set {
                EnsureObject();
                Module1.SetParameterItemEnabled(GetNativeParameterItem(), value ? 1 : 0);
                UpdateCommandWindow();
            }
        }

        public override unsafe bool IsEmpty {
            get {
                EnsureObject();
                return Module1.GetParameterItemIsEmpty(GetNativeParameterItem()) != 0;
            }
        }

        public override unsafe bool IsOptional {
            get {
                EnsureObject();
                return Module1.GetParameterItemIsOptional(GetNativeParameterItem()) != 0;
            }
            set {
                EnsureObject();
                Module1.SetParameterItemIsOptional(GetNativeParameterItem(), value ? 1 : 0);
                UpdateCommandWindow();
            }
        }

        public virtual unsafe DJ2Command.CommandBase* GetNativeCommand() {
            CommandClass command = this.command;
            if (command == null) {
                return null;
            }
            return command.GetNativeCommand();
        }

        public virtual unsafe int IsTemporary() {
            // Returns 1 while a temporary native item is held, otherwise 0.
            return temporaryParamItem != null ? 1 : 0;
        }

        public virtual unsafe void EnsureObject() {
            // An attached item is valid only while its command exists and passes its own
            // EnsureObject. A missing command is reported as ObjectDisposedException.
            if (IsTemporary() == 0) {
                if (command == null) {
                    throw new ObjectDisposedException("");
                }
                command.EnsureObject();
            }
            // Both kinds of item also need a live native parameter item.
            if (GetNativeParameterItem() == null) {
                throw new ObjectDisposedException("");
            }
        }

        protected virtual void UpdateCommandWindow() {
            if (IsTemporary() == 0) {
                command.UpdateCurrentCommandWindow(GetParameterIndex());
            }
        }

        private unsafe void ReleaseNativeResources() {
            // Clearing the field makes IsTemporary return 0, so later EnsureObject calls require a
            // command.
            temporaryParamItem = null;
        }
    }
}
