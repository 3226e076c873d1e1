/*
 * Managed wrappers for command parameter items of several kinds. ListParameterItemBase,
 * PointListParameterItemBase, ShapeParameterItemBase, ShapeGroupParameterItemBase and
 * MultipleParameterItemBase carry the same members. An item is bound either to a command and
 * parameter id, through SetCommandParameterItem or SetMultipleParameterItem, or to a native
 * temporary item through SetTemporaryParameterItem, and GetNativeParameterItem picks between the
 * two through IsTemporary. Each base follows the dispose pattern with a finalizer, and a concrete
 * class sits on top of each one. CommandCollectionClass forwards Add to its command manager.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using System.Collections.Generic;
namespace VallaTra {
    using System.Runtime.ExceptionServices;

    internal abstract partial class ListParameterItemBase : ListParameterItem, IParameterItemClassAdaptor, IDisposable {
        /// <summary>
        /// Records which Set method bound the item last: Command or MultipleParameter.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        /// <summary>
        /// Only SetMultipleParameterItem gives this a real type; SetCommandParameterItem resets it
        /// to the default value.
        /// </summary>
        protected DJ2Command.CommandParameterType multipleParamType;
        /// <summary>
        /// Native item stored by SetTemporaryParameterItem and returned by GetNativeParameterItem
        /// while IsTemporary() is nonzero.
        /// </summary>
        protected unsafe DJ2Command.ParameterItemBase* temporaryParamItem;

        public unsafe ListParameterItemBase() {
            temporaryParamItem = null;
        }

        /// <summary>
        /// The finalizer passes false, so only native resources are released on that path.
        /// </summary>
        ~ListParameterItemBase() {
            Dispose(false);
        }

        private void ReleaseManagedResources() {
        }

        public override int ID {
            get {
                EnsureObject();
                // The id is fixed by the Set methods, but it is only returned after EnsureObject
                // passes.
                return paramID;
            }
        }

        public override unsafe ParameterValueSaveMode ValueSaveMode {
            set {
                EnsureObject();
                // The mode is written to the native item first. The command window is then updated
                // at this parameter's index, the same value GetParameterIndex returns.
                Module1.ahxd(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                command.UpdateCurrentCommandWindow(Module1.aamj(nativeCommand, paramID));
            }
        }

        public override Command Command {
            get {
                EnsureObject();
                return command;
            }
        }

        public override CommandParameterGroup Group {
            get {
                EnsureObject();
                // Groups are indexed by the parameter's position in the command, not by its id.
                return command.ParameterGroups[GetParameterIndex()];
            }
        }

        public override int Index {
            get {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeParameterItem() {
            // A temporary item skips the command lookup, and the stored pointer is returned as is,
            // even if it is null.
            if (IsTemporary() != 0) {
                return temporaryParamItem;
            }
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null) {
                return null;
            }
            // Null when no native command is reachable; otherwise Module1.aami resolves paramID on
            // that command.
            return Module1.aami(nativeCommand, paramID);
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem() {
            return temporaryParamItem;
        }

        /// <summary>
        /// Rebinding leaves temporaryParamItem as it is; which source GetNativeParameterItem uses
        /// still depends on IsTemporary.
        /// </summary>
        public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = default(DJ2Command.CommandParameterType);
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public virtual unsafe void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem) {
            // Stores the result of Module1.ahxa on the argument, not the argument itself.
            temporaryParamItem = Module1.ahxa(paramItem);
        }

        public virtual unsafe int GetParameterIndex() {
            // No EnsureObject here; Index and Group run it before they call this.
            return Module1.aamj(GetNativeCommand(), paramID);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            // Managed cleanup runs only on explicit Dispose, while native release runs on both the
            // Dispose and the finalizer path.
            if (disposing) {
                ReleaseManagedResources();
            }
            ReleaseNativeResources();
        }

        public sealed override void Dispose() {
            Dispose(true);
            // Stops the finalizer from releasing native resources a second time.
            GC.SuppressFinalize(this);
        }
    }

    internal partial class ListParameterItemClass : ListParameterItemBase {
        public ListParameterItemClass() {
        }
    }

    internal abstract partial class PointListParameterItemBase : PointListParameterItem, IParameterItemClassAdaptor, IDisposable {
        /// <summary>
        /// Same fields and binding rules as ListParameterItemBase; paramClassType records which Set
        /// method ran last.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        protected DJ2Command.CommandParameterType multipleParamType;
        protected unsafe DJ2Command.ParameterItemBase* temporaryParamItem;

        public unsafe PointListParameterItemBase() {
            temporaryParamItem = null;
        }

        ~PointListParameterItemBase() {
            // The finalizer releases native resources only.
            Dispose(false);
        }

        private void ReleaseManagedResources() {
        }

        public override int ID {
            get {
                EnsureObject();
                return paramID;
            }
        }

        public override unsafe ParameterValueSaveMode ValueSaveMode {
            set {
                EnsureObject();
                // Writes the mode, then updates the command window at the index from Module1.aamj.
                Module1.ahxd(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                command.UpdateCurrentCommandWindow(Module1.aamj(nativeCommand, paramID));
            }
        }

        public override Command Command {
            get {
                EnsureObject();
                return command;
            }
        }

        public override CommandParameterGroup Group {
            get {
                EnsureObject();
                // The group lookup uses the parameter's position from Module1.aamj.
                return command.ParameterGroups[GetParameterIndex()];
            }
        }

        public override int Index {
            get {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeParameterItem() {
            // Temporary items bypass the command lookup, and their stored pointer is returned even
            // if it is null.
            if (IsTemporary() != 0) {
                return temporaryParamItem;
            }
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null) {
                return null;
            }
            return Module1.aami(nativeCommand, paramID);
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem() {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
            this.command = command;
            this.paramID = paramID;
            // Plain command binding clears any earlier multiple-parameter type.
            multipleParamType = default(DJ2Command.CommandParameterType);
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public virtual unsafe void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem) {
            // Keeps what Module1.ahxa returns for the given item.
            temporaryParamItem = Module1.ahxa(paramItem);
        }

        public virtual unsafe int GetParameterIndex() {
            return Module1.aamj(GetNativeCommand(), paramID);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                // Managed cleanup only on explicit disposal; native release always.
                ReleaseManagedResources();
            }
            ReleaseNativeResources();
        }

        public sealed override void Dispose() {
            Dispose(true);
            // Suppresses the finalizer after the explicit release.
            GC.SuppressFinalize(this);
        }
    }

    internal partial class PointListParameterItemClass : PointListParameterItemBase {
        public PointListParameterItemClass() {
        }
    }

    internal abstract partial class ShapeParameterItemBase : ShapeParameterItem, IParameterItemClassAdaptor, IDisposable {
        /// <summary>
        /// Same binding and disposal scheme as the other parameter item bases.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        protected DJ2Command.CommandParameterType multipleParamType;
        protected unsafe DJ2Command.ParameterItemBase* temporaryParamItem;

        public unsafe ShapeParameterItemBase() {
            temporaryParamItem = null;
        }

        ~ShapeParameterItemBase() {
            Dispose(false);
        }

        private void ReleaseManagedResources() {
        }

        public override int ID {
            get {
                EnsureObject();
                return paramID;
            }
        }

        public override unsafe ParameterValueSaveMode ValueSaveMode {
            set {
                EnsureObject();
                // The mode write comes before the command window update, which is keyed by the
                // parameter index.
                Module1.ahxd(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                command.UpdateCurrentCommandWindow(Module1.aamj(nativeCommand, paramID));
            }
        }

        public override Command Command {
            get {
                EnsureObject();
                return command;
            }
        }

        public override CommandParameterGroup Group {
            get {
                EnsureObject();
                return command.ParameterGroups[GetParameterIndex()];
            }
        }

        public override int Index {
            get {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeParameterItem() {
            // The temporary pointer wins over the command lookup whenever IsTemporary() is
            // nonzero.
            if (IsTemporary() != 0) {
                return temporaryParamItem;
            }
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null) {
                return null;
            }
            return Module1.aami(nativeCommand, paramID);
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem() {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
            this.command = command;
            this.paramID = paramID;
            // Resets the multiple-parameter type, so only SetMultipleParameterItem leaves a
            // non-default value.
            multipleParamType = default(DJ2Command.CommandParameterType);
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public virtual unsafe void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem) {
            // Stores Module1.ahxa's result, not the passed pointer.
            temporaryParamItem = Module1.ahxa(paramItem);
        }

        public virtual unsafe int GetParameterIndex() {
            return Module1.aamj(GetNativeCommand(), paramID);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                ReleaseManagedResources();
            }
            // Runs for both disposal paths; the managed step before it runs only when disposing is
            // true.
            ReleaseNativeResources();
        }

        public sealed override void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal partial class ShapeParameterItemClass : ShapeParameterItemBase {
        public ShapeParameterItemClass() {
        }
    }

    internal abstract partial class ShapeGroupParameterItemBase : ShapeGroupParameterItem, IParameterItemClassAdaptor, IDisposable {
        /// <summary>
        /// Same fields and lifecycle as the other parameter item bases;
        /// ShapeGroupParameterItemClass adds a selected-shape collection on top.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        protected DJ2Command.CommandParameterType multipleParamType;
        protected unsafe DJ2Command.ParameterItemBase* temporaryParamItem;

        public unsafe ShapeGroupParameterItemBase() {
            temporaryParamItem = null;
        }

        ~ShapeGroupParameterItemBase() {
            Dispose(false);
        }

        private void ReleaseManagedResources() {
        }

        public override int ID {
            get {
                EnsureObject();
                return paramID;
            }
        }

        public override unsafe ParameterValueSaveMode ValueSaveMode {
            set {
                EnsureObject();
                // Sets the mode natively, then refreshes the command window at this parameter's
                // index.
                Module1.ahxd(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                command.UpdateCurrentCommandWindow(Module1.aamj(nativeCommand, paramID));
            }
        }

        public override Command Command {
            get {
                EnsureObject();
                return command;
            }
        }

        public override CommandParameterGroup Group {
            get {
                EnsureObject();
                return command.ParameterGroups[GetParameterIndex()];
            }
        }

        public override int Index {
            get {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeParameterItem() {
            // Returns the temporary item or, when bound to a command, the item Module1.aami finds
            // for paramID.
            if (IsTemporary() != 0) {
                return temporaryParamItem;
            }
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null) {
                return null;
            }
            return Module1.aami(nativeCommand, paramID);
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem() {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = default(DJ2Command.CommandParameterType);
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            // Marks the item as a multiple parameter and keeps paramType for it.
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public virtual unsafe void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem) {
            // Keeps what Module1.ahxa returns for the given item.
            temporaryParamItem = Module1.ahxa(paramItem);
        }

        public virtual unsafe int GetParameterIndex() {
            return Module1.aamj(GetNativeCommand(), paramID);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                ReleaseManagedResources();
            }
            // Native release happens whether or not disposing is true.
            ReleaseNativeResources();
        }

        public sealed override void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal partial class ShapeGroupParameterItemClass : ShapeGroupParameterItemBase {
        protected SelectedShapeCollectionClass selectedShapes;

        public ShapeGroupParameterItemClass() {
        }

        public override SelectedShapeCollection SelectedShapes {
            get {
                EnsureObject();
                if (selectedShapes == null) {
                    // Created once with this item as its owner and reused afterwards.
                    selectedShapes = new SelectedShapeCollectionClass(this);
                }
                return selectedShapes;
            }
        }
    }

    internal abstract partial class MultipleParameterItemBase : MultipleParameterItem, IParameterItemClassAdaptor, IDisposable {
        /// <summary>
        /// Same fields and lifecycle as the other parameter item bases.
        /// </summary>
        protected IParameterItemClassAdaptor.ParameterItemClassType paramClassType;
        protected CommandClass command;
        protected int paramID;
        protected DJ2Command.CommandParameterType multipleParamType;
        protected unsafe DJ2Command.ParameterItemBase* temporaryParamItem;

        public unsafe MultipleParameterItemBase() {
            temporaryParamItem = null;
        }

        ~MultipleParameterItemBase() {
            Dispose(false);
        }

        private void ReleaseManagedResources() {
        }

        public override int ID {
            get {
                EnsureObject();
                return paramID;
            }
        }

        public override unsafe ParameterValueSaveMode ValueSaveMode {
            set {
                EnsureObject();
                // Writes the mode, then updates the command window at the index from Module1.aamj.
                Module1.ahxd(GetNativeParameterItem(), value);
                DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
                command.UpdateCurrentCommandWindow(Module1.aamj(nativeCommand, paramID));
            }
        }

        public override Command Command {
            get {
                EnsureObject();
                return command;
            }
        }

        public override CommandParameterGroup Group {
            get {
                EnsureObject();
                // The group is looked up by the parameter's position, not its id.
                return command.ParameterGroups[GetParameterIndex()];
            }
        }

        public override int Index {
            get {
                EnsureObject();
                return GetParameterIndex();
            }
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeParameterItem() {
            // The temporary pointer is used whenever IsTemporary() is nonzero; otherwise the
            // lookup needs a live native command.
            if (IsTemporary() != 0) {
                return temporaryParamItem;
            }
            DJ2Command.CommandBase* nativeCommand = GetNativeCommand();
            if (nativeCommand == null) {
                return null;
            }
            return Module1.aami(nativeCommand, paramID);
        }

        public virtual unsafe DJ2Command.ParameterItemBase* GetNativeTemporaryParameterItem() {
            return temporaryParamItem;
        }

        public virtual void SetCommandParameterItem(CommandClass command, int paramID) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = default(DJ2Command.CommandParameterType);
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.Command;
        }

        /// <summary>
        /// The only binding that records a CommandParameterType, used for items that belong to a
        /// multiple parameter.
        /// </summary>
        public virtual void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) {
            this.command = command;
            this.paramID = paramID;
            multipleParamType = paramType;
            paramClassType = IParameterItemClassAdaptor.ParameterItemClassType.MultipleParameter;
        }

        public virtual unsafe void SetTemporaryParameterItem(DJ2Command.ParameterItemBase* paramItem) {
            temporaryParamItem = Module1.ahxa(paramItem);
        }

        public virtual unsafe int GetParameterIndex() {
            // Position of paramID in the native command, as reported by Module1.aamj.
            return Module1.aamj(GetNativeCommand(), paramID);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                ReleaseManagedResources();
            }
            ReleaseNativeResources();
        }

        /// <summary>
        /// The explicit dispose releases both kinds of resources and then suppresses the finalizer.
        /// </summary>
        public sealed override void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal partial class MultipleParameterItemClass : MultipleParameterItemBase {
        protected Dictionary<ParameterItemType, ParameterItem> paramItems;

        public MultipleParameterItemClass() {
        }
    }

    internal partial class CommandCollectionClass : CommandCollection {
        protected CommandManagerClass commandMgr;

        public CommandCollectionClass(CommandManagerClass commandMgr) {
            this.commandMgr = commandMgr;
        }
        public override Command Add(string uniqueName, string name) {
            EnsureObject();
            // Creation is delegated to the command manager once that manager's own check passes.
            return this.commandMgr.AddCommand(uniqueName,name);
        }

        public void EnsureObject()
        {
            CommandManagerClass _this = this.commandMgr;
             
                // A null manager throws ObjectDisposedException; otherwise the manager's
                // EnsureObject decides.
                if (_this == null)
                    throw new ObjectDisposedException("");
 
            _this.EnsureObject();
        }
    }
}
