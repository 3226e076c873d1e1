/*
 * Runs chamfer operations between two picked shapes and owns a native chamfer object that must be
 * released through Dispose. The two public Execute overloads choose the chamfer method and forward
 * to the general Execute, and TrimMode is kept on the managed side until then.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using ObleTia.WelnoRex.Geometry;
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal partial class ShapeChamferClass : ShapeChamfer, IDisposable
	{
		protected unsafe FeatureChamfering *nativeChamfer;

		protected TrimMode trimMode;

		private void ReleaseManagedResources()
		{
		}

		public override TrimMode TrimMode
		{
			get
			{
				return this.trimMode;
			}
			set
			{
				this.trimMode = value;
			}
		}

		public override ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double sideLength1, double sideLength2)
		{
			// SideLength chamfers cut a separate distance along each shape.
			return this.Execute(shape1, pickPoint1, shape2, pickPoint2, ChamferMethod.SideLength, sideLength1, sideLength2);
		}

		public override ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, double faceLength)
		{
			// FaceLength chamfers need only one length, so 0.0 fills the second length argument.
			return this.Execute(shape1, pickPoint1, shape2, pickPoint2, ChamferMethod.FaceLength, faceLength, 0.0);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				this.ReleaseManagedResources();
			// Native resources are released whether the call comes from Dispose or from
			// finalization; managed ones only on explicit disposal.
			this.ReleaseNativeResources();
		}

		public sealed override void Dispose()
		{
			this.Dispose(true);
			// Suppresses finalization after explicit disposal, so native release does not run a
			// second time.
			GC.SuppressFinalize(this);
		}
	}
}
