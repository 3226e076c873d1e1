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
				NativePoint2d* ptr = Module1.apdm((PointMarker2dFeature*)GetNativeFeature());
				Point2d result = default(Point2d);
				result.X = Module1.algb(ptr);
				result.Y = Module1.alfz(ptr);
				return result;
			}
		}

		public override unsafe double Angle
		{
			get
			{
				EnsureObject();
				return Module1.aqif((PointMarker2dFeature*)GetNativeFeature());
			}
		}

		public override unsafe double Size
		{
			get
			{
				EnsureObject();
				return Module1.apdp((PointMarker2dFeature*)GetNativeFeature());
			}
		}

		public override unsafe PointMarkerType MarkerType
		{
			get
			{
				EnsureObject();
				return Module1.apdn((PointMarker2dFeature*)GetNativeFeature());
			}
		}

		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.Colors.GetColorByNumber((int)Module1.alth(nativeFeature));
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				EnsureObject();
				return Module1.alth(GetNativeFeature());
			}
		}
	}
}
