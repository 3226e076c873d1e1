/*
 * Checks that doubles and 2D points are finite, throwing ArgumentException on the first NaN or
 * infinite value. Array overloads walk every element through the single-value overloads, and a
 * null array is accepted as valid.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex.Geometry;
	using System;

	/// <summary>
	/// Holds only static checks, and the protected constructor keeps callers from creating
	/// instances.
	/// </summary>
	internal class ApiUtility
	{
		protected ApiUtility()
		{
		}

		public static void EnsureFiniteValue(Point2d[] points)
		{
			// A null array passes without error, but a NaN element inside a non-null array throws.
			if (points != null)
			{
				int num = 0;
				int num2 = points.Length - 1;
				for (int i = num; i <= num2; i++)
				{
					Point2d point = points[i];
					ApiUtility.EnsureFiniteValue(point);
				}
			}
		}

		public static void EnsureFiniteValue(Point2d point)
		{
			double x = point.X;
			double y = point.Y;
			// A zero result from Module1._finite counts as non-finite, so a point fails if either
			// coordinate is NaN or infinite.
			if (Module1._finite(x) == 0 || Module1._finite(y) == 0)
				throw new ArgumentException();
		}

		public static void EnsureFiniteValue(double[] values)
		{
			if (values != null)
			{
				int num = 0;
				int num2 = values.Length - 1;
				for (int i = num; i <= num2; i++)
				{
					double value = values[i];
					ApiUtility.EnsureFiniteValue(value);
				}
			}
		}

		public static void EnsureFiniteValue(double value)
		{
			if (Module1._finite(value) == 0)
				throw new ArgumentException();
		}
	}
}
