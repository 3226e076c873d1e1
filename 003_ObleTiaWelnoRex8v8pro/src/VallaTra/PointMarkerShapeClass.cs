/*
 * Exposes a point marker's position, angle, size, marker type and colour by reading and writing
 * the resolved native feature, cast as PointMarker2dFeature. Every accessor calls EnsureObject
 * first, so a stale wrapper throws ObjectDisposedException before any native access.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class PointMarkerShapeClass : MarkerShapeBase
	{
		public override unsafe Point2d Point
		{
			get
			{
				EnsureObject();
				// apdm gives the native point, whose X and Y come from algb and alfz.
				NativePoint2d* ptr = Module1.apdm((PointMarker2dFeature*)GetNativeFeature());
				Point2d result = default(Point2d);
				result.X = Module1.algb(ptr);
				result.Y = Module1.alfz(ptr);
				return result;
			}
			set
			{
				EnsureObject();
				// The result of SetPointMarkerPoint isn't checked, so this setter raises no
				// exception of its own.
				SetPointMarkerPoint((PointMarker2dFeature*)GetNativeFeature(), value.X, value.Y);
			}
		}

		public override unsafe double Angle
		{
			get
			{
				EnsureObject();
				return Module1.aqif((PointMarker2dFeature*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				SetPointMarkerAngle((PointMarker2dFeature*)GetNativeFeature(), value);
			}
		}

		public override unsafe double Size
		{
			get
			{
				EnsureObject();
				return Module1.apdp((PointMarker2dFeature*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// The native setter decides which sizes are valid; a zero return becomes
				// ArgumentOutOfRangeException.
				if (SetPointMarkerSize((PointMarker2dFeature*)GetNativeFeature(), value) == 0)
				{
					throw new ArgumentOutOfRangeException();
				}
			}
		}

		public override unsafe PointMarkerType MarkerType
		{
			get
			{
				EnsureObject();
				return Module1.apdn((PointMarker2dFeature*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				SetPointMarkerType((PointMarker2dFeature*)GetNativeFeature(), value);
			}
		}

		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				// A Temporary marker has no document palette, so Color is null even though
				// ColorNumber still reads alth.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.Colors.GetColorByNumber((int)Module1.alth(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// The colour must belong to this shape's document unless the shape is Temporary.
				// Only its number is stored, via ColorNumber.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				ColorNumber = value.Number;
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				EnsureObject();
				return Module1.alth(GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// A zero from SetFeatureColorNumber means the number was refused, so
				// ArgumentException is thrown.
				if (SetFeatureColorNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}
	}
}
