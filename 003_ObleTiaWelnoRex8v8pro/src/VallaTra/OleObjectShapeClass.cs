/*
 * Exposes an OLE object's position, size and background fill through the EnsureObject and
 * GetNativeFeature machinery of its base class. Each getter reads the feature cast as
 * OleObject2dFeature. Each setter calls a native setter and turns a zero result into an exception.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class OleObjectShapeClass : OleObjectShapeBase
	{
		public override unsafe Point2d Point
		{
			get
			{
				EnsureObject();
				// apbp yields the native point; algb and alfz read its X and Y into a fresh
				// Point2d.
				NativePoint2d* ptr = Module1.apbp((OleObject2dFeature*)GetNativeFeature());
				Point2d result = default(Point2d);
				result.X = Module1.algb(ptr);
				result.Y = Module1.alfz(ptr);
				return result;
			}
			set
			{
				EnsureObject();
				// A zero return means the native side rejected the new position.
				if (SetOleObjectPoint((OleObject2dFeature*)GetNativeFeature(), value.X, value.Y) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		public override unsafe double Width
		{
			get
			{
				EnsureObject();
				return Module1.amck((OleObject2dFeature*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// Non-positive sizes are rejected before any native call. Example: 0.0 throws
				// ArgumentOutOfRangeException and SetOleObjectWidth never runs.
				if (value <= 0.0)
				{
					throw new ArgumentOutOfRangeException();
				}
				if (SetOleObjectWidth((OleObject2dFeature*)GetNativeFeature(), value) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		public override unsafe double Height
		{
			get
			{
				EnsureObject();
				return Module1.amcl((OleObject2dFeature*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// Same guard as Width: the height must be strictly positive.
				if (value <= 0.0)
				{
					throw new ArgumentOutOfRangeException();
				}
				if (SetOleObjectHeight((OleObject2dFeature*)GetNativeFeature(), value) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		public override unsafe bool FillBackground
		{
			get
			{
				EnsureObject();
				int result;
				// Any non-zero value from aqhu counts as true.
				if (Module1.aqhu((OleObject2dFeature*)GetNativeFeature()) != 0)
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
				return result != 0;
			}
			set
			{
				EnsureObject();
				if (SetOleObjectFillBackground((OleObject2dFeature*)GetNativeFeature(), value ? 1 : 0) == 0)
				{
					throw new InvalidOperationException();
				}
			}
		}

		public override unsafe ColorItem BackgroundColor
		{
			get
			{
				EnsureObject();
				// Temporary shapes have no document palette to look the colour up in.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				OleObject2dFeature* nativeFeature = (OleObject2dFeature*)GetNativeFeature();
				return doc.Colors.GetColorByNumber((int)Module1.aqhv(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A colour from another document is refused, except for Temporary shapes. Its
				// number is then written through BackgroundColorNumber.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				BackgroundColorNumber = value.Number;
			}
		}

		public override unsafe int BackgroundColorNumber
		{
			get
			{
				EnsureObject();
				return Module1.aqhv((OleObject2dFeature*)GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// Here a refused number surfaces as ArgumentException rather than
				// InvalidOperationException.
				if (SetOleObjectBackgroundColorNumber((OleObject2dFeature*)GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}
	}
}
