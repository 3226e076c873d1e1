/*
 * Holds fillet settings, a radius and a trim mode, next to a native fillet pointer. Native
 * resources are released through the standard dispose pattern, with the finalizer as a fallback.
 * The radius setter enforces a finite, non-negative value, while the trim mode is stored as given.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;

namespace VallaTra
{
	internal partial class ShapeFilletClass : ShapeFillet, IDisposable
	{
		protected unsafe FeatureFilletting* nativeFillet;

		protected TrimMode trimMode;

		protected double radius;

		[DebuggerNonUserCode]
		private void ReleaseManagedResources()
		{
		}

		[DebuggerNonUserCode]
		public override double Radius
		{
			get
			{
				return this.radius;
			}
			set
			{
				// NaN and infinities are rejected by the finiteness check first, then negative
				// values. 0.0 is accepted. For example, -0.5 throws ArgumentException and leaves
				// the old radius in place.
				ApiUtility.EnsureFiniteValue(value);
				if (value < 0.0)
				{
					throw new ArgumentException();
				}
				this.radius = value;
			}
		}

		[DebuggerNonUserCode]
		public override TrimMode TrimMode
		{
			get
			{
				return this.trimMode;
			}
			set
			{
				// Stored without validation.
				this.trimMode = value;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		[DebuggerNonUserCode]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native resources are released on both paths. Managed resources are released only on
			// explicit disposal, not from the finalizer.
			if (disposing)
			{
				this.ReleaseManagedResources();
				this.ReleaseNativeResources();
			}
			else
			{
				this.ReleaseNativeResources();
			}
		}

		[DebuggerNonUserCode]
		public sealed override void Dispose()
		{
			// Sealed, so subclasses extend disposal only through the protected overload.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		~ShapeFilletClass()
		{
			this.Dispose(false);
		}
	}
}
