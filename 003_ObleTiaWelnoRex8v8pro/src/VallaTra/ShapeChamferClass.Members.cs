/*
 * Chamfers two basic shapes through a single native call and turns the outcome into a
 * ChamferResult. Before the native call, the code checks for null shapes, non-finite pick points
 * or lengths, and negative lengths. The trimMode field decides whether the originals are trimmed,
 * and that choice is reported back as the trim state of both shapes.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using ObleTia.WelnoRex.Geometry;
	using System;

	internal partial class ShapeChamferClass
	{
		/// <summary>
		/// 对两条直线以拾取点一侧按两边长度或倒角长度进行倒角处理
		/// </summary>
		public unsafe ChamferResult Execute(BasicShape shape1, Point2d pickPoint1, BasicShape shape2, Point2d pickPoint2, ChamferMethod method, double length1, double length2)
		{
			if (shape1 == null || shape2 == null)
			{
				throw new ArgumentNullException();
			}
			ApiUtility.EnsureFiniteValue(pickPoint1);
			ApiUtility.EnsureFiniteValue(pickPoint2);
			ApiUtility.EnsureFiniteValue(new double[] { length1, length2 });
			// A length of zero passes this check; only values below zero are refused.
			if (length1 < 0.0 || length2 < 0.0)
			{
				throw new ArgumentException();
			}
			((IShapeClassAdaptor)shape1).EnsureObject();
			((IShapeClassAdaptor)shape2).EnsureObject();
			bool trim = this.trimMode == TrimMode.Trim;
			Feature2dBase* line;
			int done = ChamferFeatures(((IShapeClassAdaptor)shape1).GetNativeFeature(), pickPoint1.X, pickPoint1.Y, ((IShapeClassAdaptor)shape2).GetNativeFeature(), pickPoint2.X, pickPoint2.Y, method, length1, length2, trim ? 1 : 0, out line);
			// The native result has three cases. A negative value means invalid input
			// (ArgumentException), zero means no chamfer was made and an empty result is returned,
			// and a positive value means success.
			if (done < 0)
			{
				throw new ArgumentException();
			}
			if (done == 0)
			{
				return new ChamferResultClass();
			}
			LineShape chamferShape = null;
			// If line is null on success, chamferShape stays null. Otherwise the native line is
			// wrapped before it is deleted.
			if (line != null)
			{
				chamferShape = (LineShape)ShapeClass.CreateShape(line);
				DeleteFeature(line);
			}
			ShapeTrimState state = trim ? ShapeTrimState.Trimmed : ShapeTrimState.NotTrimmed;
			// Both shapes get the same state, and they are returned only when trimming is on.
			return new ChamferResultClass(true, chamferShape, state, trim ? shape1 : null, state, trim ? shape2 : null);
		}

		private void ReleaseNativeResources()
		{
		}
	}
}
