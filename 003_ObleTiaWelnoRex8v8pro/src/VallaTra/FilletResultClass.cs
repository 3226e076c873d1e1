/*
 * Holds the outcome of one fillet: whether it succeeded, the fillet arc, and the trim state and
 * trimmed shape for each of the two input shapes. Values are set once by a constructor and only
 * read after that.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.CompilerServices;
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
	internal class FilletResultClass : FilletResult
	{
		protected bool succeeded;

		protected ArcShape filletShape;

		protected ShapeTrimState shapeTrimState1;

		protected BasicShape trimmedShape1;

		protected ShapeTrimState shapeTrimState2;

		protected BasicShape trimmedShape2;

		/// <summary>
		/// Stores the arguments as given. Null shapes are accepted.
		/// </summary>
		public FilletResultClass([MarshalAs(UnmanagedType.U1)] bool succeeded, ArcShape filletShape, ShapeTrimState shapeTrimState1, BasicShape trimmedShape1, ShapeTrimState shapeTrimState2, BasicShape trimmedShape2)
		{
			this.succeeded = succeeded;
			this.filletShape = filletShape;
			this.shapeTrimState1 = shapeTrimState1;
			this.trimmedShape1 = trimmedShape1;
			this.shapeTrimState2 = shapeTrimState2;
			this.trimmedShape2 = trimmedShape2;
		}

		[DebuggerNonUserCode]
		public FilletResultClass()
		{
			// Describes a failed fillet: no arc, both shapes NotTrimmed and no trimmed shapes.
			this.succeeded = false;
			this.filletShape = null;
			this.shapeTrimState1 = ShapeTrimState.NotTrimmed;
			this.trimmedShape1 = null;
			this.shapeTrimState2 = ShapeTrimState.NotTrimmed;
			this.trimmedShape2 = null;
		}

		[DebuggerNonUserCode]
		public override bool Succeeded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.succeeded;
			}
		}

		[DebuggerNonUserCode]
		public override ShapeTrimState ShapeTrimState1
		{
			get
			{
				return this.shapeTrimState1;
			}
		}

		[DebuggerNonUserCode]
		public override ShapeTrimState ShapeTrimState2
		{
			get
			{
				return this.shapeTrimState2;
			}
		}

		[DebuggerNonUserCode]
		public override ArcShape FilletShape
		{
			get
			{
				return this.filletShape;
			}
		}

		[DebuggerNonUserCode]
		public override BasicShape TrimmedShape1
		{
			get
			{
				return this.trimmedShape1;
			}
		}

		[DebuggerNonUserCode]
		public override BasicShape TrimmedShape2
		{
			get
			{
				return this.trimmedShape2;
			}
		}
	}
}
