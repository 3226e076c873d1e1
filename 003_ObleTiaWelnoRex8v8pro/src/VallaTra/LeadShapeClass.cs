/*
 * Exposes a lead feature's text, arrow, styling and point list as properties on top of
 * LeadShapeBase. Each accessor first runs EnsureObject, which also confirms that the native
 * feature type still maps to this class. It then casts the result of GetNativeFeature to
 * Lead2dFeature* for the native getters and Set* helpers. Setters validate input before touching
 * native state: finite numbers, positive font height and width scale, non-null strings and items,
 * and at least two points. Style items must belong to the same document unless the shape is
 * temporary, and they are stored through their number properties, where a refused number becomes
 * ArgumentException.
 */
namespace VallaTra;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

internal class LeadShapeClass : LeadShapeBase
{
	public override unsafe bool TextPositionFree
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			// Any nonzero native value reads as true.
			return (Module1.aore((Lead2dFeature*)GetNativeFeature()) != 0) ? true : false;
		}
		set
		{
			EnsureObject();
			// Booleans are passed to the native setters as 1 or 0.
			SetLeadTextPositionFree((Lead2dFeature*)GetNativeFeature(), value ? 1 : 0);
		}
	}

	public override unsafe Point2d TextPoint
	{
		get
		{
			EnsureObject();
			NativePoint2d* position = Module1.aork((Lead2dFeature*)GetNativeFeature());
			// Built as a new Point2d from the native coordinates, so changing the returned value
			// does not touch the feature.
			Point2d point2d = new Point2d(Module1.algb(position), Module1.alfz(position));
			return point2d;
		}
		set
		{
			EnsureObject();
			// Non-finite coordinates are rejected before the native write.
			ApiUtility.EnsureFiniteValue(value);
			SetLeadTextPoint((Lead2dFeature*)GetNativeFeature(), value.X, value.Y);
		}
	}

	public override unsafe ColorItem Color
	{
		get
		{
			EnsureObject();
			// Temporary shapes return null, because the item lookup goes through the document's
			// color table.
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Feature2dBase* nativeFeature = GetNativeFeature();
			return doc.Colors.GetColorByNumber(Module1.alth(nativeFeature));
		}
		set
		{
			EnsureObject();
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// Temporary shapes skip the document check; otherwise an item from another document is
			// an ArgumentException. The number is then written through ColorNumber, which rejects
			// numbers that the native setter refuses.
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
			// Same temporary rule as Color; the lookup goes through the document's linetype table.
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Feature2dBase* nativeFeature = GetNativeFeature();
			return doc.Linetypes.GetLinetypeByNumber(Module1.altj(nativeFeature));
		}
		set
		{
			EnsureObject();
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// Same document check as Color, with the write going through LinetypeNumber.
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
			return doc.Linewidths.GetLinewidthByNumber(Module1.altk(nativeFeature));
		}
		set
		{
			EnsureObject();
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// Same document check as Color, with the write going through LinewidthNumber.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
			{
				throw new ArgumentException();
			}
			LinewidthNumber = value.Number;
		}
	}

	public override unsafe ArrowType ArrowType
	{
		get
		{
			EnsureObject();
			return Module1.aqfx((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			SetLeadArrowType((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe double ArrowSize
	{
		get
		{
			EnsureObject();
			return Module1.aqfy((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			SetLeadArrowSize((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe bool UseTextColor
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			// Unlike the other flags, only a native value of exactly 1 reads as true; any other
			// nonzero value reads as false.
			return Module1.aqfz((Lead2dFeature*)GetNativeFeature()) == 1;
		}
		set
		{
			EnsureObject();
			SetLeadUseTextColor((Lead2dFeature*)GetNativeFeature(), value ? 1 : 0);
		}
	}

	public override unsafe ColorItem TextColor
	{
		get
		{
			EnsureObject();
			// Same temporary rule as Color, but the number comes from the lead's own text color.
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Lead2dFeature* nativeFeature = (Lead2dFeature*)GetNativeFeature();
			return doc.Colors.GetColorByNumber(Module1.aqgv(nativeFeature));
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
			TextColorNumber = value.Number;
		}
	}

	public override unsafe bool Bold
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			return (Module1.aqgr((Lead2dFeature*)GetNativeFeature()) != 0) ? true : false;
		}
		set
		{
			EnsureObject();
			SetLeadBold((Lead2dFeature*)GetNativeFeature(), value ? 1 : 0);
		}
	}

	public override unsafe double Slant
	{
		get
		{
			EnsureObject();
			return Module1.aqgi((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			SetLeadSlant((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe double FontHeight
	{
		get
		{
			EnsureObject();
			return Module1.aqgn((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			// Zero or negative heights are out of range; for example, 0.0 throws while 0.01 goes
			// on to the native setter.
			if (value <= 0.0)
			{
				throw new ArgumentOutOfRangeException();
			}
			SetLeadFontHeight((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe double WidthScale
	{
		get
		{
			EnsureObject();
			return Module1.aqgp((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			// Same rule as FontHeight: the scale must be above zero.
			if (value <= 0.0)
			{
				throw new ArgumentOutOfRangeException();
			}
			SetLeadWidthScale((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe double Spacing
	{
		get
		{
			EnsureObject();
			return GetLeadSpacing((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			SetLeadSpacing((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe LeadTextVerticalPosition TextVerticalPosition
	{
		get
		{
			EnsureObject();
			return Module1.aqga((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			SetLeadTextVerticalPosition((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe double TextVerticalDistance
	{
		get
		{
			EnsureObject();
			return Module1.aqgb((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			SetLeadTextVerticalDistance((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe double TextLastpointDistance
	{
		get
		{
			EnsureObject();
			return Module1.aqgc((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			SetLeadTextLastpointDistance((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe LeadTextAngleType TextAngleType
	{
		get
		{
			EnsureObject();
			return Module1.aqgd((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			SetLeadTextAngleType((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe double TextAngle
	{
		get
		{
			EnsureObject();
			return Module1.aqge((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			SetLeadTextAngle((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe bool TextUnderline
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			return (Module1.aqgf((Lead2dFeature*)GetNativeFeature()) != 0) ? true : false;
		}
		set
		{
			EnsureObject();
			SetLeadTextUnderline((Lead2dFeature*)GetNativeFeature(), value ? 1 : 0);
		}
	}

	public override unsafe double TextUnderlineExtension
	{
		get
		{
			EnsureObject();
			return Module1.aqgg((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			ApiUtility.EnsureFiniteValue(value);
			SetLeadTextUnderlineExtension((Lead2dFeature*)GetNativeFeature(), value);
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
			// A native result of 0 means the number was refused and becomes ArgumentException; the
			// Color setter ends up here.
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
			return Module1.altj(GetNativeFeature());
		}
		set
		{
			EnsureObject();
			// The Linetype setter ends up here, with the same 0-to-ArgumentException rule.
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
			return Module1.altk(GetNativeFeature());
		}
		set
		{
			EnsureObject();
			// The Linewidth setter ends up here, with the same 0-to-ArgumentException rule.
			if (SetFeatureLinewidthNumber(GetNativeFeature(), value) == 0)
			{
				throw new ArgumentException();
			}
		}
	}

	public override unsafe int TextColorNumber
	{
		get
		{
			EnsureObject();
			return Module1.aqgv((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			// The TextColor setter ends up here.
			if (SetLeadTextColorNumber((Lead2dFeature*)GetNativeFeature(), value) == 0)
			{
				throw new ArgumentException();
			}
		}
	}

	public override unsafe string Text
	{
		get
		{
			EnsureObject();
			return GetLeadText((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			// Null text is rejected before the native call.
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			SetLeadText((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe string FontName
	{
		get
		{
			EnsureObject();
			return GetLeadFontName((Lead2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			SetLeadFontName((Lead2dFeature*)GetNativeFeature(), value);
		}
	}

	public override unsafe Point2d[] Points
	{
		get
		{
			EnsureObject();
			// The native list is flat x,y pairs, so {1,2,3,4} becomes (1,2) and (3,4). Integer
			// division would drop an odd trailing value.
			double[] xy = GetLeadPoints((Lead2dFeature*)GetNativeFeature());
			Point2d[] points = new Point2d[xy.Length / 2];
			for (int i = 0; i < points.Length; i++)
			{
				points[i] = new Point2d(xy[2 * i], xy[2 * i + 1]);
			}
			return points;
		}
		set
		{
			EnsureObject();
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// Null arrays and arrays with fewer than two points are rejected before any native
			// change.
			if (value.Length < 2)
			{
				throw new ArgumentException();
			}
			ApiUtility.EnsureFiniteValue(value);
			// Flattened back into x,y pairs, the reverse of the getter.
			double[] xy = new double[value.Length * 2];
			for (int i = 0; i < value.Length; i++)
			{
				xy[2 * i] = value[i].X;
				xy[2 * i + 1] = value[i].Y;
			}
			SetLeadPoints((Lead2dFeature*)GetNativeFeature(), xy);
		}
	}
}
