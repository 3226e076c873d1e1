/*
 * Fillets two basic shapes with the configured radius through one native call and wraps the
 * outcome as a FilletResult. Null shapes and non-finite pick points are refused first. The
 * trimMode field asks for trimming, but the native call reports a separate trim flag for each
 * shape.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal partial class ShapeFilletClass
	{
		/// <summary>
		/// 对两个图形（直线、圆弧或圆）以拾取点一侧进行圆角处理（圆不修剪）
		/// </summary>
		public override unsafe FilletResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2)
		{
			if (shape1 == null || shape2 == null)
			{
				throw new ArgumentNullException();
			}
			ApiUtility.EnsureFiniteValue(pickPoint1);
			ApiUtility.EnsureFiniteValue(pickPoint2);
			((IShapeClassAdaptor)shape1).EnsureObject();
			((IShapeClassAdaptor)shape2).EnsureObject();
			bool trim = this.trimMode == TrimMode.Trim;
			Feature2dBase* arc;
			int trimmed1, trimmed2;
			int done = FilletFeatures(((IShapeClassAdaptor)shape1).GetNativeFeature(), pickPoint1.X, pickPoint1.Y, ((IShapeClassAdaptor)shape2).GetNativeFeature(), pickPoint2.X, pickPoint2.Y, this.radius, trim ? 1 : 0, out arc, out trimmed1, out trimmed2);
			// A negative result means invalid input, and zero means no fillet was made, giving an
			// empty result.
			if (done < 0)
			{
				throw new ArgumentException();
			}
			if (done == 0)
			{
				return new FilletResultClass();
			}
			ArcShape filletShape = null;
			// A null arc on success leaves filletShape null; otherwise the native arc is wrapped
			// before it is deleted.
			if (arc != null)
			{
				filletShape = (ArcShape)ShapeClass.CreateShape(arc);
				DeleteFeature(arc);
			}
			// Each native trim flag is cast directly to ShapeTrimState, and a shape is passed back
			// only when its flag is non-zero.
			return new FilletResultClass(true, filletShape, (ShapeTrimState)trimmed1, trimmed1 != 0 ? shape1 : null, (ShapeTrimState)trimmed2, trimmed2 != 0 ? shape2 : null);
		}

		private void ReleaseNativeResources()
		{
		}
	}
}
