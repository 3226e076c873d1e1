/*
 * Provides typed command parameter items for points, lengths, angles, plain doubles, integers,
 * scales and text. Each class owns its own ParameterItemClass and forwards the shared members,
 * setup calls and Dispose to it, adding only its typed value property. Each typed getter and
 * setter calls EnsureObject first and then reads or writes the native parameter item, and each
 * setter calls UpdateCommandWindow after writing. Setters differ only in validation: lengths must
 * be finite and not negative, scales finite and positive, angles and doubles finite, text
 * non-null, while points and integers are written unchecked.
 */
using System;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// Point item; its point is read from and written to the native item as two coordinates.
    /// </summary>
    internal class PointParameterItemClass : PointParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        /// <summary>
        /// Created with the wrapper and owned by it; every shared member below reads or writes this
        /// object, and Dispose is forwarded to it.
        /// </summary>
        protected ParameterItemClass item = new ParameterItemClass();

        /// <summary>
        /// ParameterType, ID, Command, Group and Index are read-only forwards whose values come
        /// entirely from the owned item.
        /// </summary>
        public override ParameterItemType ParameterType => item.ParameterType;
        public override int ID => item.ID;
        public override string Name { get => item.Name; set => item.Name = value; }
        public override string Description { get => item.Description; set => item.Description = value; }
        public override bool Enabled { get => item.Enabled; set => item.Enabled = value; }
        public override bool IsEmpty => item.IsEmpty;
        public override bool IsOptional { get => item.IsOptional; set => item.IsOptional = value; }
        /// <summary>
        /// Write-only: with no getter, the mode can be set but not read back through this class.
        /// </summary>
        public override ParameterValueSaveMode ValueSaveMode { set => item.ValueSaveMode = value; }
        public override Command Command => item.Command;
        public override CommandParameterGroup Group => item.Group;
        public override int Index => item.Index;

        public override unsafe Point2d Point
        {
            get
            {
                // Calling EnsureObject before the native call lets the owned item's own check run
                // before any native pointer is used.
                EnsureObject();
                // The native point is read on each access, so the result reflects the item's
                // current native value, built from algb and alfz of it.
                NativePoint2d* pt = Module1.GetParameterItemPoint(item.GetNativeParameterItem());
                return new Point2d(Module1.algb(pt), Module1.alfz(pt));
            }
            set
            {
                EnsureObject();
                Module1.SetParameterItemPoint(item.GetNativeParameterItem(), value.X, value.Y);
                // UpdateCommandWindow runs only after the native value is written, so it sees the
                // new value.
                item.UpdateCommandWindow();
            }
        }

        public void EnsureObject() => item.EnsureObject();
        /// <summary>
        /// Setup is delegated to the owned item, as is the multiple-parameter binding on the next
        /// line.
        /// </summary>
        public void SetCommandParameterItem(CommandClass command, int paramID) => item.SetCommandParameterItem(command, paramID);
        public void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) => item.SetMultipleParameterItem(command, paramID, paramType);
        /// <summary>
        /// Disposing this wrapper disposes the owned item; nothing else is released here.
        /// </summary>
        public override void Dispose() => item.Dispose();
    }

    /// <summary>
    /// Length item with a validated non-negative value.
    /// </summary>
    internal class LengthParameterItemClass : LengthParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        protected ParameterItemClass item = new ParameterItemClass();

        /// <summary>
        /// This is the same forwarding set as the point item; each class declares its own, so
        /// changing one does not change the others.
        /// </summary>
        public override ParameterItemType ParameterType => item.ParameterType;
        public override int ID => item.ID;
        public override string Name { get => item.Name; set => item.Name = value; }
        public override string Description { get => item.Description; set => item.Description = value; }
        public override bool Enabled { get => item.Enabled; set => item.Enabled = value; }
        public override bool IsEmpty => item.IsEmpty;
        public override bool IsOptional { get => item.IsOptional; set => item.IsOptional = value; }
        public override ParameterValueSaveMode ValueSaveMode { set => item.ValueSaveMode = value; }
        public override Command Command => item.Command;
        public override CommandParameterGroup Group => item.Group;
        public override int Index => item.Index;

        public override unsafe double Length
        {
            get
            {
                EnsureObject();
                // The stored double comes back as is; no range is enforced on read.
                return Module1.GetParameterItemDouble(item.GetNativeParameterItem());
            }
            set
            {
                EnsureObject();
                // Rejects negatives and non-finite values: -0.5 or infinity throws, while 0.0 and
                // 12.5 are written.
                if (value < 0.0 || Module1._finite(value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                // Only values that pass the check reach the native item, so a throw leaves the
                // stored length unchanged.
                Module1.SetParameterItemDouble(item.GetNativeParameterItem(), value);
                item.UpdateCommandWindow();
            }
        }

        public void EnsureObject() => item.EnsureObject();
        public void SetCommandParameterItem(CommandClass command, int paramID) => item.SetCommandParameterItem(command, paramID);
        public void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) => item.SetMultipleParameterItem(command, paramID, paramType);
        public override void Dispose() => item.Dispose();
    }

    /// <summary>
    /// Angle item; any finite value is allowed, since no range is applied.
    /// </summary>
    internal class AngleParameterItemClass : AngleParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        /// <summary>
        /// Each instance owns a separate item, so two angle items never share this field's object.
        /// </summary>
        protected ParameterItemClass item = new ParameterItemClass();

        public override ParameterItemType ParameterType => item.ParameterType;
        public override int ID => item.ID;
        public override string Name { get => item.Name; set => item.Name = value; }
        public override string Description { get => item.Description; set => item.Description = value; }
        public override bool Enabled { get => item.Enabled; set => item.Enabled = value; }
        public override bool IsEmpty => item.IsEmpty;
        public override bool IsOptional { get => item.IsOptional; set => item.IsOptional = value; }
        public override ParameterValueSaveMode ValueSaveMode { set => item.ValueSaveMode = value; }
        public override Command Command => item.Command;
        public override CommandParameterGroup Group => item.Group;
        public override int Index => item.Index;

        public override unsafe double Angle
        {
            get
            {
                EnsureObject();
                // Reads through the same double getter as lengths; the value is not normalised on
                // the way out.
                return Module1.GetParameterItemDouble(item.GetNativeParameterItem());
            }
            set
            {
                EnsureObject();
                // _finite returns 0 for NaN and infinities, which throw; every other value, such
                // as -90 or 720, is stored unchanged.
                if (Module1._finite(value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                Module1.SetParameterItemDouble(item.GetNativeParameterItem(), value);
                item.UpdateCommandWindow();
            }
        }

        public void EnsureObject() => item.EnsureObject();
        public void SetCommandParameterItem(CommandClass command, int paramID) => item.SetCommandParameterItem(command, paramID);
        public void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) => item.SetMultipleParameterItem(command, paramID, paramType);
        public override void Dispose() => item.Dispose();
    }

    /// <summary>
    /// Plain double item with the same finite-only rule as the angle item.
    /// </summary>
    internal class DoubleParameterItemClass : DoubleParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        protected ParameterItemClass item = new ParameterItemClass();

        public override ParameterItemType ParameterType => item.ParameterType;
        public override int ID => item.ID;
        public override string Name { get => item.Name; set => item.Name = value; }
        public override string Description { get => item.Description; set => item.Description = value; }
        public override bool Enabled { get => item.Enabled; set => item.Enabled = value; }
        public override bool IsEmpty => item.IsEmpty;
        public override bool IsOptional { get => item.IsOptional; set => item.IsOptional = value; }
        public override ParameterValueSaveMode ValueSaveMode { set => item.ValueSaveMode = value; }
        public override Command Command => item.Command;
        public override CommandParameterGroup Group => item.Group;
        public override int Index => item.Index;

        public override unsafe double Value
        {
            get
            {
                EnsureObject();
                // No check on read, so whatever the native item holds is returned.
                return Module1.GetParameterItemDouble(item.GetNativeParameterItem());
            }
            set
            {
                EnsureObject();
                if (Module1._finite(value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                // Stored through SetParameterItemDouble, the call the length, angle and scale
                // items also use.
                Module1.SetParameterItemDouble(item.GetNativeParameterItem(), value);
                // UpdateCommandWindow is called only after the write, never for a rejected value.
                item.UpdateCommandWindow();
            }
        }

        public void EnsureObject() => item.EnsureObject();
        /// <summary>
        /// Both setup methods pass their arguments on unchanged, so paramID and paramType are
        /// interpreted by the owned item.
        /// </summary>
        public void SetCommandParameterItem(CommandClass command, int paramID) => item.SetCommandParameterItem(command, paramID);
        public void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) => item.SetMultipleParameterItem(command, paramID, paramType);
        public override void Dispose() => item.Dispose();
    }

    /// <summary>
    /// Integer item; the full int range, including negatives and zero, is stored as given.
    /// </summary>
    internal class IntegerParameterItemClass : IntegerParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        protected ParameterItemClass item = new ParameterItemClass();

        public override ParameterItemType ParameterType => item.ParameterType;
        public override int ID => item.ID;
        public override string Name { get => item.Name; set => item.Name = value; }
        public override string Description { get => item.Description; set => item.Description = value; }
        public override bool Enabled { get => item.Enabled; set => item.Enabled = value; }
        public override bool IsEmpty => item.IsEmpty;
        public override bool IsOptional { get => item.IsOptional; set => item.IsOptional = value; }
        public override ParameterValueSaveMode ValueSaveMode { set => item.ValueSaveMode = value; }
        public override Command Command => item.Command;
        public override CommandParameterGroup Group => item.Group;
        public override int Index => item.Index;

        public override unsafe int Value
        {
            get
            {
                EnsureObject();
                // Reads through the int getter, which is separate from the double getter the other
                // numeric items use.
                return Module1.GetParameterItemInt(item.GetNativeParameterItem());
            }
            set
            {
                EnsureObject();
                Module1.SetParameterItemInt(item.GetNativeParameterItem(), value);
                // With no rejection path, every integer write triggers the window update.
                item.UpdateCommandWindow();
            }
        }

        public void EnsureObject() => item.EnsureObject();
        public void SetCommandParameterItem(CommandClass command, int paramID) => item.SetCommandParameterItem(command, paramID);
        public void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) => item.SetMultipleParameterItem(command, paramID, paramType);
        public override void Dispose() => item.Dispose();
    }

    /// <summary>
    /// Scale item; the value must be finite and strictly positive.
    /// </summary>
    internal class ScaleParameterItemClass : ScaleParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        protected ParameterItemClass item = new ParameterItemClass();

        public override ParameterItemType ParameterType => item.ParameterType;
        public override int ID => item.ID;
        public override string Name { get => item.Name; set => item.Name = value; }
        public override string Description { get => item.Description; set => item.Description = value; }
        public override bool Enabled { get => item.Enabled; set => item.Enabled = value; }
        public override bool IsEmpty => item.IsEmpty;
        public override bool IsOptional { get => item.IsOptional; set => item.IsOptional = value; }
        public override ParameterValueSaveMode ValueSaveMode { set => item.ValueSaveMode = value; }
        public override Command Command => item.Command;
        public override CommandParameterGroup Group => item.Group;
        public override int Index => item.Index;

        public override unsafe double Scale
        {
            get
            {
                EnsureObject();
                // The getter returns the stored value unchecked; the positive rule is enforced
                // only on write.
                return Module1.GetParameterItemDouble(item.GetNativeParameterItem());
            }
            set
            {
                EnsureObject();
                // Zero is rejected along with negatives: 0.0 and -2 throw, 0.001 and 3 are stored,
                // and NaN and infinities also throw.
                if (value <= 0.0 || Module1._finite(value) == 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                Module1.SetParameterItemDouble(item.GetNativeParameterItem(), value);
                item.UpdateCommandWindow();
            }
        }

        public void EnsureObject() => item.EnsureObject();
        public void SetCommandParameterItem(CommandClass command, int paramID) => item.SetCommandParameterItem(command, paramID);
        public void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) => item.SetMultipleParameterItem(command, paramID, paramType);
        public override void Dispose() => item.Dispose();
    }

    /// <summary>
    /// Text item; the value is passed to and from the native item as a string.
    /// </summary>
    internal class TextParameterItemClass : TextParameterItem, IParameterItemClassAdaptor, IDisposable
    {
        protected ParameterItemClass item = new ParameterItemClass();

        public override ParameterItemType ParameterType => item.ParameterType;
        public override int ID => item.ID;
        public override string Name { get => item.Name; set => item.Name = value; }
        public override string Description { get => item.Description; set => item.Description = value; }
        public override bool Enabled { get => item.Enabled; set => item.Enabled = value; }
        public override bool IsEmpty => item.IsEmpty;
        public override bool IsOptional { get => item.IsOptional; set => item.IsOptional = value; }
        public override ParameterValueSaveMode ValueSaveMode { set => item.ValueSaveMode = value; }
        public override Command Command => item.Command;
        public override CommandParameterGroup Group => item.Group;
        public override int Index => item.Index;

        public override unsafe string Text
        {
            get
            {
                EnsureObject();
                // The getter does no null handling of its own and returns whatever
                // GetParameterItemString gives.
                return Module1.GetParameterItemString(item.GetNativeParameterItem());
            }
            set
            {
                EnsureObject();
                // Only null is rejected; an empty string is written like any other text.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Because the null check comes before the native write, a rejected value leaves
                // both the stored text and the window update untouched.
                Module1.SetParameterItemString(item.GetNativeParameterItem(), value);
                item.UpdateCommandWindow();
            }
        }

        public void EnsureObject() => item.EnsureObject();
        public void SetCommandParameterItem(CommandClass command, int paramID) => item.SetCommandParameterItem(command, paramID);
        public void SetMultipleParameterItem(CommandClass command, int paramID, DJ2Command.CommandParameterType paramType) => item.SetMultipleParameterItem(command, paramID, paramType);
        /// <summary>
        /// Dispose releases nothing itself; it only forwards to the owned item.
        /// </summary>
        public override void Dispose() => item.Dispose();
    }
}
