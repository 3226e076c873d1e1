/*
 * Implements the geometry queries of a half-infinite line shape by passing the pointer from
 * GetNativeFeature to native infinite-line or generic feature functions. Every geometry query
 * calls EnsureObject first, and several turn a zero, negative or null native result into an
 * exception. Offset shapes, exploded parts and intersection points are built as managed objects
 * from the native results, and each native feature allocated along the way is deleted once it has
 * been converted. A pointer given to SetTemporaryShape is kept in temporaryFeature and later
 * deleted by ReleaseNativeResources.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract partial class HalfInfiniteLineShapeBase
	{
		/// <summary>
		/// Finalizer that forwards to Dispose(false).
		/// </summary>
		~HalfInfiniteLineShapeBase()
		{
			this.Dispose(false);
		}

		public override unsafe void Transform(Point2d point1, double scaleX, double scaleY, double angle, Point2d point2)
		{
			this.EnsureObject();
			// Both points are split into plain coordinates for TransformFeature. A zero return is
			// reported as InvalidOperationException.
			if (TransformFeature(this.GetNativeFeature(), point1.X, point1.Y, scaleX, scaleY, angle, point2.X, point2.Y) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// After the object check this returns an empty array on every call, so callers must accept
		/// a zero-length result from this shape type.
		/// </summary>
		public override Point2d[] GetBoundingBox()
		{
			this.EnsureObject();
			return new Point2d[0];
		}

		/// <summary>
		/// Also always empty; no corner points are produced for this shape, unlike the hatch, lead
		/// and line shapes.
		/// </summary>
		public override Point2d[] GetBoundingPoints()
		{
			this.EnsureObject();
			return new Point2d[0];
		}

		public override unsafe Shape[] GetExplodedShapes()
		{
			this.EnsureObject();
			// An empty native array yields an empty result. Each native feature is deleted right
			// after CreateShape has read it; swapping the two calls would hand CreateShape a
			// deleted feature.
			Feature2dBase*[] features = GetExplodedFeatures(this.GetNativeFeature());
			Shape[] shapes = new Shape[features.Length];
			for (int i = 0; i < features.Length; i++)
			{
				shapes[i] = ShapeClass.CreateShape(features[i]);
				DeleteFeature(features[i]);
			}
			return shapes;
		}

		/// <summary>
		/// Only GetExplodedShapes splits this shape. Explode always throws once the object check
		/// passes.
		/// </summary>
		public override Shape[] Explode()
		{
			this.EnsureObject();
			throw new NotSupportedException();
		}

		public override unsafe Point2d GetPointAtParameter(double param)
		{
			this.EnsureObject();
			double x, y;
			// A zero return from the native lookup is reported as ArgumentOutOfRangeException, and
			// x and y are then not used.
			if (GetInfiniteLinePointAtParameter(this.GetNativeFeature(), param, out x, out y) == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return new Point2d(x, y);
		}

		/// <summary>
		/// Returns the native closest parameter unchanged; there is no failure check here.
		/// </summary>
		public override unsafe double GetParameterAtPoint(Point2d point)
		{
			this.EnsureObject();
			return GetInfiniteLineClosestParameter(this.GetNativeFeature(), point.X, point.Y);
		}

		public override unsafe PointOnShape GetClosestPoint(Point2d point)
		{
			this.EnsureObject();
			// Uses the same native closest-parameter call as GetParameterAtPoint and pairs the
			// result with this shape.
			return new PointOnShapeClass(this, GetInfiniteLineClosestParameter(this.GetNativeFeature(), point.X, point.Y));
		}

		public override unsafe bool IsPointOnShape(Point2d point)
		{
			this.EnsureObject();
			return IsPointOnInfiniteLine(this.GetNativeFeature(), point.X, point.Y) != 0;
		}

		public override unsafe bool IsValidParameter(double param)
		{
			this.EnsureObject();
			return IsValidInfiniteLineParameter(this.GetNativeFeature(), param) != 0;
		}

		public override unsafe double GetLength(double startParam, double endParam)
		{
			this.EnsureObject();
			double length = GetInfiniteLineLength(this.GetNativeFeature(), startParam, endParam);
			// The native length call reports failure with a negative value, which is turned into
			// ArgumentOutOfRangeException.
			if (length < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return length;
		}

		public override unsafe PointOnShape GetPointAtLength(double param, double length)
		{
			this.EnsureObject();
			double result;
			// param is the start parameter and length is the distance from it; the native call
			// writes the parameter reached into result.
			if (GetInfiniteLineParameterAtLength(this.GetNativeFeature(), param, length, out result) == 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			return new PointOnShapeClass(this, result);
		}

		public override unsafe PointSide GetPointSide(Point2d point)
		{
			this.EnsureObject();
			// The native integer is cast straight to PointSide, so the enum values must match the
			// native codes.
			return (PointSide)GetInfiniteLinePointSide(this.GetNativeFeature(), point.X, point.Y);
		}

		public override unsafe BasicShape GetOffsetShape(double offset)
		{
			this.EnsureObject();
			Feature2dBase* feature = GetOffsetInfiniteLine(this.GetNativeFeature(), offset);
			// A null offset feature means the offset failed and is reported as
			// ArgumentOutOfRangeException.
			if (feature == null)
			{
				throw new ArgumentOutOfRangeException();
			}
			// The cast throws InvalidCastException if CreateShape returns a non-BasicShape. The
			// native offset feature is deleted only after conversion.
			BasicShape shape = (BasicShape)ShapeClass.CreateShape(feature);
			DeleteFeature(feature);
			return shape;
		}

		public override unsafe IntersectionPoint[] GetIntersectionPoint(BasicShape shape)
		{
			this.EnsureObject();
			if (shape == null)
			{
				throw new ArgumentNullException();
			}
			// The other shape must implement IShapeClassAdaptor, or the cast throws
			// InvalidCastException. Its own EnsureObject runs before its native feature is read.
			IShapeClassAdaptor adaptor = (IShapeClassAdaptor)shape;
			adaptor.EnsureObject();
			double[] parameters = GetShapeIntersections(this.GetNativeFeature(), adaptor.GetNativeFeature());
			if (parameters == null)
			{
				throw new ArgumentException();
			}
			// Parameters come in interleaved pairs (this shape, other shape). For example, [0.5,
			// 2.0, 1.5, 3.0] gives two points: this at 0.5 with the other at 2.0, and this at 1.5
			// with the other at 3.0. An odd trailing value is dropped by the division.
			IntersectionPoint[] points = new IntersectionPoint[parameters.Length / 2];
			for (int i = 0; i < points.Length; i++)
			{
				points[i] = new IntersectionPointClass(new PointOnShapeClass(this, parameters[2 * i]), new PointOnShapeClass(shape, parameters[2 * i + 1]));
			}
			return points;
		}

		/// <summary>
		/// Marks the shape as Temporary and keeps the pointer. ReleaseNativeResources deletes it,
		/// so ownership passes to this object.
		/// </summary>
		public virtual unsafe void SetTemporaryShape(Feature2dBase* feature)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Temporary;
			this.temporaryFeature = feature;
		}

		public virtual void CopyFromSettings(ShapeSettings settings)
		{
			this.EnsureObject();
			if (settings == null)
			{
				throw new ArgumentNullException();
			}
			// Only BasicShapeSettings is accepted. Any other settings type gives
			// ArgumentException, and only the color, linetype and linewidth numbers are copied.
			BasicShapeSettings basic = settings as BasicShapeSettings;
			if (basic == null)
			{
				throw new ArgumentException();
			}
			this.ColorNumber = basic.Color.Number;
			this.LinetypeNumber = basic.Linetype.Number;
			this.LinewidthNumber = basic.Linewidth.Number;
		}

		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			// Returns null when the shape is not attached to a document.
			DocumentClass d = this.doc;
			if (null == d)
			{
				return null;
			}
			return d.GetNativeDrawDocument();
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature(int flags)
		{
			return CopyFeature(this.GetNativeFeature());
		}

		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature, int flags)
		{
			if (UpdateFeature(this.GetNativeFeature(), feature, flags) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Clears the field after deleting, so a second call does nothing.
		/// </summary>
		private unsafe void ReleaseNativeResources()
		{
			if (null != this.temporaryFeature)
			{
				DeleteFeature(this.temporaryFeature);
				this.temporaryFeature = null;
			}
		}
	}
}
