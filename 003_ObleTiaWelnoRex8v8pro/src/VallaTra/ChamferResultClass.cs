/*
 * Immutable result of a chamfer operation: the new line shape plus the trimmed shape and trim
 * state for each input. Every value is fixed at construction and exposed only through read-only
 * overrides.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using ObleTia.WelnoRex.Geometry;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The fields mirror the ChamferResult properties one to one; shape 1 and shape 2 follow the
	/// order of the two shapes the chamfer was run on.
	/// </summary>
	internal class ChamferResultClass : ChamferResult
	{
		protected bool succeeded;

		protected LineShape chamferShape;

		protected ShapeTrimState shapeTrimState1;

		protected BasicShape trimmedShape1;

		protected ShapeTrimState shapeTrimState2;

		protected BasicShape trimmedShape2;

		/// <summary>
		/// Stores every argument as given with no validation, so a successful result can still
		/// carry null shapes if the caller passes them.
		/// </summary>
		public ChamferResultClass([MarshalAs(UnmanagedType.U1)] bool succeeded, LineShape chamferShape, ShapeTrimState shapeTrimState1, BasicShape trimmedShape1, ShapeTrimState shapeTrimState2, BasicShape trimmedShape2)
		{
			this.succeeded = succeeded;
			this.chamferShape = chamferShape;
			this.shapeTrimState1 = shapeTrimState1;
			this.trimmedShape1 = trimmedShape1;
			this.shapeTrimState2 = shapeTrimState2;
			this.trimmedShape2 = trimmedShape2;
		}

		/// <summary>
		/// Builds the failure result: not succeeded, no chamfer line, both sides NotTrimmed and
		/// both trimmed shapes null.
		/// </summary>
		public ChamferResultClass()
		{
			this.succeeded = false;
			this.chamferShape = null;
			this.shapeTrimState1 = ShapeTrimState.NotTrimmed;
			this.trimmedShape1 = null;
			this.shapeTrimState2 = ShapeTrimState.NotTrimmed;
			this.trimmedShape2 = null;
		}

		public override bool Succeeded
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.succeeded;
			}
		}

		public override ShapeTrimState ShapeTrimState1
		{
			get
			{
				return this.shapeTrimState1;
			}
		}

		public override ShapeTrimState ShapeTrimState2
		{
			get
			{
				return this.shapeTrimState2;
			}
		}

		public override LineShape ChamferShape
		{
			get
			{
				return this.chamferShape;
			}
		}

		public override BasicShape TrimmedShape1
		{
			get
			{
				return this.trimmedShape1;
			}
		}

		public override BasicShape TrimmedShape2
		{
			get
			{
				return this.trimmedShape2;
			}
		}
	}
}
