/*
 * Adds color, linetype and linewidth handling to the shape wrapper, then specializes it for an
 * infinite line with a point, an angle and parameter bounds. The item properties resolve the
 * feature's stored number through the document's tables. When set, they validate the item and hand
 * its Number to the matching number property, which writes it to the native feature. Every
 * accessor starts with EnsureObject, which also confirms that the feature's type maps to this
 * class before any pointer cast.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal abstract class StyledInfiniteLineShapeBase : InfiniteLineShapeBase
	{
		/// <summary>
		/// IsPeriodic and Period are get-only auto-properties that nothing here assigns, so they
		/// report false and 0.
		/// </summary>
		public override bool IsPeriodic { [return: MarshalAs(UnmanagedType.U1)] get; }

		/// <summary>
		/// Temporary shapes get null here, even though ColorNumber still reads their native value.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Temporary shapes accept an item from any document; other shapes require the item
				// to come from their own document. The same rule applies to Linetype and
				// Linewidth.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				ColorNumber = value.Number;
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.Linetypes.GetLinetypeByNumber((int)Module1.altj(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LinetypeNumber = value.Number;
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.Linewidths.GetLinewidthByNumber((int)Module1.altk(nativeFeature));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LinewidthNumber = value.Number;
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				EnsureObject();
				return (int)Module1.alth(GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// A zero result from the native setter becomes ArgumentException; the number is
				// not checked beforehand.
				if (SetFeatureColorNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				EnsureObject();
				return (int)Module1.altj(GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetFeatureLinetypeNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				EnsureObject();
				return (int)Module1.altk(GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetFeatureLinewidthNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// InfiniteLineShapeClass overrides both parameter properties again, so these auto-property
		/// defaults are not what that class reports.
		/// </summary>
		public override double StartParameter { get; }

		public override double EndParameter { get; }

		public override double Period { get; }
	}
	internal class InfiniteLineShapeClass : StyledInfiniteLineShapeBase
	{
		public override unsafe Point2d Point
		{
			get
			{
				EnsureObject();
				// The cast to InfiniteLine2dFeature* relies on EnsureObject having matched the
				// feature type to this class; the position's two coordinates become the Point2d.
				NativePoint2d* position = Module1.aoni((InfiniteLine2dFeature*)GetNativeFeature());
				Point2d result = new Point2d(Module1.algb(position), Module1.alfz(position));
				return result;
			}
			set
			{
				EnsureObject();
				SetInfiniteLinePoint((InfiniteLine2dFeature*)GetNativeFeature(), value.X, value.Y);
			}
		}

		public override unsafe double Angle
		{
			get
			{
				EnsureObject();
				InfiniteLine2dFeature* lineFeature = (InfiniteLine2dFeature*)GetNativeFeature();
				double num = Module1.anny(Module1.alkj(Module1.alki(), Module1.aonj(lineFeature)));
				return Module1.alkz(num);
			}
			// The setter passes the value unchanged to SetInfiniteLineAngle, while the getter
			// derives the angle through several Module1 calls.
			set
			{
				EnsureObject();
				SetInfiniteLineAngle((InfiniteLine2dFeature*)GetNativeFeature(), value);
			}
		}

		public override unsafe double StartParameter
		{
			get
			{
				EnsureObject();
				return GetInfiniteLineStartParameter(GetNativeFeature());
			}
		}

		/// <summary>
		/// The line is unbounded in this direction, so EndParameter is always positive infinity;
		/// StartParameter is read from the native feature.
		/// </summary>
		public override double EndParameter
		{
			get
			{
				EnsureObject();
				return double.PositiveInfinity;
			}
		}
	}
}
