/*
 * Implements the B-spline members on top of the styled base; each member validates through
 * EnsureObject before touching the native curve. Control points and flattened points cross the
 * native boundary as flat arrays of alternating x and y values, which these members pack and
 * unpack. The start, end, periodic flag and period each come from their own call to the same
 * native range query.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace VallaTra
{
	internal class BSplineCurveShapeClass : StyledBSplineCurveShapeBase
	{
		public BSplineCurveShapeClass()
		{
		}

		public override unsafe int ControlPointCount
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetControlPointCount((BSplineCurve2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double StartParameter
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				return start;
			}
		}

		public override unsafe double EndParameter
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				return end;
			}
		}

		public override unsafe bool IsPeriodic
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				return periodic != 0;
			}
		}

		/// <summary>
		/// Gives the parameter span for periodic curves and 0 otherwise; a periodic curve on [0, 4]
		/// yields 4.
		/// </summary>
		public override unsafe double Period
		{
			get
			{
				EnsureObject();
				double start, end;
				int periodic;
				GetCurveParameterRange(GetNativeFeature(), out start, out end, out periodic);
				return periodic != 0 ? end - start : 0.0;
			}
		}

		/// <summary>
		/// Values at 2i and 2i+1 form point i, so [1, 2, 3, 4] becomes (1,2) and (3,4), and integer
		/// division would drop an odd trailing value. The setter rejects null, and a native result
		/// of 0 becomes ArgumentException.
		/// </summary>
		public override unsafe Point2d[] ControlPoints
		{
			get
			{
				EnsureObject();
				double[] points = GetBSplineControlPoints((BSplineCurve2dFeature*)GetNativeFeature());
				Point2d[] result = new Point2d[points.Length / 2];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = new Point2d(points[2 * i], points[2 * i + 1]);
				}
				return result;
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				double[] points = new double[value.Length * 2];
				for (int i = 0; i < value.Length; i++)
				{
					points[2 * i] = value[i].X;
					points[2 * i + 1] = value[i].Y;
				}
				if (SetBSplineControlPoints(GetNativeFeature(), points) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe bool IsClosed
		{
			get
			{
				EnsureObject();
				return GetBSplineClosed((BSplineCurve2dFeature*)GetNativeFeature()) != 0;
			}
		}

		/// <summary>
		/// Both limits are checked before the native call: resolution must be above 0 and at least
		/// two points must be allowed.
		/// </summary>
		public override unsafe Point2d[] GetFlattenedPoints(double resolution, int maxPointCount)
		{
			EnsureObject();
			if (resolution <= 0.0 || maxPointCount < 2)
			{
				throw new ArgumentOutOfRangeException();
			}
			double[] points = GetCurveFlattenedPoints(GetNativeFeature(), resolution, maxPointCount);
			Point2d[] result = new Point2d[points.Length / 2];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = new Point2d(points[2 * i], points[2 * i + 1]);
			}
			return result;
		}

		/// <summary>
		/// Shares GetFlattenedPoints' validation and wraps its points in a new polyline from the
		/// shape factory.
		/// </summary>
		public override PolylineShape Flatten(double resolution, int maxPointCount)
		{
			return new ShapeFactoryClass().CreatePolyline(GetFlattenedPoints(resolution, maxPointCount));
		}
	}
}
