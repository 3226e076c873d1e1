namespace VallaTra;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

internal class LeadShapeClass : ShapeBase9
{
	public override unsafe bool TextPositionFree
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			return (Module1.aore((Lead2dFeature*)GetNativeFeature()) != 0) ? true : false;
		}
	}

	public override unsafe Point2d TextPoint
	{
		get
		{
			EnsureObject();
			NativePoint2d* position = Module1.aork((Lead2dFeature*)GetNativeFeature());
			Point2d point2d = new Point2d(Module1.algb(position), Module1.alfz(position));
			return point2d;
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
			return doc.Colors.GetColorByNumber(Module1.alth(nativeFeature));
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
			return doc.Linetypes.GetLinetypeByNumber(Module1.altj(nativeFeature));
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
	}

	public override unsafe ArrowType ArrowType
	{
		get
		{
			EnsureObject();
			return Module1.aqfx((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe double ArrowSize
	{
		get
		{
			EnsureObject();
			return Module1.aqfy((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe bool UseTextColor
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			return Module1.aqfz((Lead2dFeature*)GetNativeFeature()) == 1;
		}
	}

	public override unsafe ColorItem TextColor
	{
		get
		{
			EnsureObject();
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Lead2dFeature* nativeFeature = (Lead2dFeature*)GetNativeFeature();
			return doc.Colors.GetColorByNumber(Module1.aqgv(nativeFeature));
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
	}

	public override unsafe double Slant
	{
		get
		{
			EnsureObject();
			return Module1.aqgi((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe double FontHeight
	{
		get
		{
			EnsureObject();
			return Module1.aqgn((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe double WidthScale
	{
		get
		{
			EnsureObject();
			return Module1.aqgp((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe double Spacing
	{
		get
		{
			EnsureObject();
			return Module1.aqgi((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe LeadTextVerticalPosition TextVerticalPosition
	{
		get
		{
			EnsureObject();
			return Module1.aqga((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe double TextVerticalDistance
	{
		get
		{
			EnsureObject();
			return Module1.aqgb((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe double TextLastpointDistance
	{
		get
		{
			EnsureObject();
			return Module1.aqgc((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe LeadTextAngleType TextAngleType
	{
		get
		{
			EnsureObject();
			return Module1.aqgd((Lead2dFeature*)GetNativeFeature());
		}
	}

	public override unsafe double TextAngle
	{
		get
		{
			EnsureObject();
			return Module1.aqge((Lead2dFeature*)GetNativeFeature());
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
	}

	public override unsafe double TextUnderlineExtension
	{
		get
		{
			EnsureObject();
			return Module1.aqgg((Lead2dFeature*)GetNativeFeature());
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

	public override unsafe int LinetypeNumber
	{
		get
		{
			EnsureObject();
			return Module1.altj(GetNativeFeature());
		}
	}

	public override unsafe int LinewidthNumber
	{
		get
		{
			EnsureObject();
			return Module1.altk(GetNativeFeature());
		}
	}

	public override unsafe int TextColorNumber
	{
		get
		{
			EnsureObject();
			return Module1.aqgv((Lead2dFeature*)GetNativeFeature());
		}
	}
}
