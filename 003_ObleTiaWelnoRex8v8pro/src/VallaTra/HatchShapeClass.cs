/*
 * Implements the hatch shape on top of HatchShapeBase: its point, kind, region border styling,
 * fill colors, transparency and custom-pattern settings. Each accessor calls EnsureObject and
 * casts the resolved feature to Hatch2dFeature*. Settings that belong to one hatch kind check that
 * kind with Module1.aojl, then use the matching sub-object: Module1.aqen for Predefined,
 * Module1.aqem for FromSolid and Module1.asid for Custom. Item-valued properties such as
 * RegionColor wrap the numeric ones, mapping numbers through the document's tables and assigning
 * an item's Number on set. OuterRegion and InnerRegions hand out child wrappers bound back to this
 * hatch.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra;

internal class HatchShapeClass : HatchShapeBase
{
	/// <summary>
	/// Cached wrapper for the outer boundary, created on the first OuterRegion read.
	/// </summary>
	protected RegionShapeClass outerRegionShape;

	protected HatchInnerRegionShapeCollectionClass innerRegionShapes;

	/// <summary>
	/// The getter builds the point from the two coordinates read off the native point. The setter
	/// passes X and Y to SetHatchPoint.
	/// </summary>
	public override unsafe Point2d Point
	{
		get
		{
			EnsureObject();
			NativePoint2d* p = Module1.aojm((Hatch2dFeature*)GetNativeFeature());
			Point2d result = new Point2d(Module1.algb(p), Module1.alfz(p));
			return result;
		}
		set
		{
			EnsureObject();
			SetHatchPoint((Hatch2dFeature*)GetNativeFeature(), value.X, value.Y);
		}
	}

	/// <summary>
	/// The public and native hatch-type enums are converted by plain numeric cast in both
	/// directions, so their values must line up.
	/// </summary>
	public override unsafe ObleTia.WelnoRex.HatchType HatchType
	{
		get
		{
			EnsureObject();
			return (ObleTia.WelnoRex.HatchType)Module1.aojl((Hatch2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			SetHatchType((Hatch2dFeature*)GetNativeFeature(), (HatchFeatureType)value);
		}
	}

	public override unsafe bool ShowRegion
	{
		get
		{
			EnsureObject();
			return Module1.aqfh((Hatch2dFeature*)GetNativeFeature()) != 0;
		}
		set
		{
			EnsureObject();
			SetHatchShowRegion((Hatch2dFeature*)GetNativeFeature(), value ? 1 : 0);
		}
	}

	/// <summary>
	/// Temporary shapes return null before the native feature is read. Other shapes map the native
	/// region color number through doc.Colors.
	/// </summary>
	public override unsafe ColorItem RegionColor
	{
		get
		{
			EnsureObject();
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			int colorByNumber = Module1.aqff(nativeFeature);
			return doc.Colors.GetColorByNumber(colorByNumber);
		}
		// The setter rejects null and, outside Temporary mode, rejects an item from another
		// document. It then assigns the item's Number through RegionColorNumber. RegionLinetype,
		// RegionLinewidth, ForegroundColor and BackgroundColor follow the same pattern.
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
			RegionColorNumber = value.Number;
		}
	}

	public override unsafe LinetypeItem RegionLinetype
	{
		get
		{
			EnsureObject();
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			int linetypeByNumber = Module1.aqfd(nativeFeature);
			return doc.Linetypes.GetLinetypeByNumber(linetypeByNumber);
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
			RegionLinetypeNumber = value.Number;
		}
	}

	public override unsafe LinewidthItem RegionLinewidth
	{
		get
		{
			EnsureObject();
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			int linewidthByNumber = Module1.aqfb(nativeFeature);
			return doc.Linewidths.GetLinewidthByNumber(linewidthByNumber);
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
			RegionLinewidthNumber = value.Number;
		}
	}

	/// <summary>
	/// Only predefined hatches have a pattern type; other kinds throw NotSupportedException in both
	/// directions.
	/// </summary>
	public override unsafe ObleTia.WelnoRex.HatchPatternType PatternType
	{
		get
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Predefined)
			{
				throw new NotSupportedException();
			}
			return Module1.aqeo(Module1.aqen(nativeFeature));
		}
		set
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Predefined)
			{
				throw new NotSupportedException();
			}
			SetHatchPatternType(Module1.aqen(nativeFeature), value);
		}
	}

	/// <summary>
	/// The temporary check comes before the kind check. So a temporary custom hatch returns null
	/// here, while ForegroundColorNumber on the same hatch throws NotSupportedException.
	/// </summary>
	public override unsafe ColorItem ForegroundColor
	{
		get
		{
			EnsureObject();
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Predefined)
			{
				throw new NotSupportedException();
			}
			int colorByNumber = Module1.aqep(Module1.aqen(nativeFeature));
			return doc.Colors.GetColorByNumber(colorByNumber);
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
			ForegroundColorNumber = value.Number;
		}
	}

	/// <summary>
	/// The background color is stored on the base feature rather than on a sub-object. It is
	/// available for FromSolid and Predefined hatches; Custom hatches throw.
	/// </summary>
	public override unsafe ColorItem BackgroundColor
	{
		get
		{
			EnsureObject();
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			switch (Module1.aojl(nativeFeature))
			{
			case HatchFeatureType.FromSolid:
			case HatchFeatureType.Predefined:
				{
					int colorByNumber = Module1.alth((Feature2dBase*)nativeFeature);
					return doc.Colors.GetColorByNumber(colorByNumber);
				}
			default:
				throw new NotSupportedException();
			}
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
			BackgroundColorNumber = value.Number;
		}
	}

	/// <summary>
	/// Transparency is read from a different sub-object per kind: Module1.aqem for FromSolid and
	/// Module1.aqen for Predefined. Custom hatches throw in both directions.
	/// </summary>
	public override unsafe float Transparency
	{
		get
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			switch (Module1.aojl(nativeFeature))
			{
			case HatchFeatureType.FromSolid:
				return Module1.aqer(Module1.aqem(nativeFeature));
			case HatchFeatureType.Predefined:
				return Module1.aqeq(Module1.aqen(nativeFeature));
			default:
				throw new NotSupportedException();
			}
		}
		set
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			switch (Module1.aojl(nativeFeature))
			{
			case HatchFeatureType.FromSolid:
				SetHatchTransparency(Module1.aqem(nativeFeature), value);
				break;
			case HatchFeatureType.Predefined:
				SetHatchTransparency(Module1.aqen(nativeFeature), value);
				break;
			default:
				throw new NotSupportedException();
			}
		}
	}

	/// <summary>
	/// Scale and angle exist only on custom hatches and are read and written through the
	/// Module1.asid sub-object.
	/// </summary>
	public override unsafe double CustomHatchScale
	{
		get
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Custom)
			{
				throw new NotSupportedException();
			}
			return Module1.aojo(Module1.asid(nativeFeature));
		}
		set
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Custom)
			{
				throw new NotSupportedException();
			}
			SetHatchCustomHatchScale(Module1.asid(nativeFeature), value);
		}
	}

	public override unsafe double CustomHatchAngle
	{
		get
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Custom)
			{
				throw new NotSupportedException();
			}
			return Module1.aojn(Module1.asid(nativeFeature));
		}
		set
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Custom)
			{
				throw new NotSupportedException();
			}
			SetHatchCustomHatchAngle(Module1.asid(nativeFeature), value);
		}
	}

	/// <summary>
	/// The region-styling number setters turn a zero native result into ArgumentException, meaning
	/// the number was refused.
	/// </summary>
	public override unsafe int RegionColorNumber
	{
		get
		{
			EnsureObject();
			return Module1.aqff((Hatch2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			if (SetHatchRegionColorNumber((Hatch2dFeature*)GetNativeFeature(), value) == 0)
			{
				throw new ArgumentException();
			}
		}
	}

	public override unsafe int RegionLinetypeNumber
	{
		get
		{
			EnsureObject();
			return Module1.aqfd((Hatch2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			if (SetHatchRegionLinetypeNumber((Hatch2dFeature*)GetNativeFeature(), value) == 0)
			{
				throw new ArgumentException();
			}
		}
	}

	public override unsafe int RegionLinewidthNumber
	{
		get
		{
			EnsureObject();
			return Module1.aqfb((Hatch2dFeature*)GetNativeFeature());
		}
		set
		{
			EnsureObject();
			if (SetHatchRegionLinewidthNumber((Hatch2dFeature*)GetNativeFeature(), value) == 0)
			{
				throw new ArgumentException();
			}
		}
	}

	/// <summary>
	/// Unlike ForegroundColor, this does not special-case Temporary shapes; only the hatch kind is
	/// checked.
	/// </summary>
	public override unsafe int ForegroundColorNumber
	{
		get
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Predefined)
			{
				throw new NotSupportedException();
			}
			return Module1.aqep(Module1.aqen(nativeFeature));
		}
		set
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Predefined)
			{
				throw new NotSupportedException();
			}
			if (SetHatchForegroundColorNumber(Module1.aqen(nativeFeature), value) == 0)
			{
				throw new ArgumentException();
			}
		}
	}

	public override unsafe int BackgroundColorNumber
	{
		get
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			switch (Module1.aojl(nativeFeature))
			{
			case HatchFeatureType.FromSolid:
			case HatchFeatureType.Predefined:
				return Module1.alth((Feature2dBase*)nativeFeature);
			default:
				throw new NotSupportedException();
			}
		}
		set
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			switch (Module1.aojl(nativeFeature))
			{
			case HatchFeatureType.FromSolid:
			case HatchFeatureType.Predefined:
				// The number is written with the generic feature color setter, which stores the
				// same value that BackgroundColor reads through Module1.alth.
				if (SetFeatureColorNumber((Feature2dBase*)nativeFeature, value) == 0)
				{
					throw new ArgumentException();
				}
				break;
			default:
				throw new NotSupportedException();
			}
		}
	}

	/// <summary>
	/// Reverse color is a FromSolid-only setting stored on the Module1.aqem sub-object.
	/// </summary>
	public override unsafe bool ReverseColor
	{
		get
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.FromSolid)
			{
				throw new NotSupportedException();
			}
			return Module1.aqes(Module1.aqem(nativeFeature)) != 0;
		}
		set
		{
			EnsureObject();
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.FromSolid)
			{
				throw new NotSupportedException();
			}
			SetHatchReverseColor(Module1.aqem(nativeFeature), value ? 1 : 0);
		}
	}

	/// <summary>
	/// Lazily creates a region wrapper, binds it in HatchOuterRegion mode with this hatch as owner,
	/// and caches it. If CreateShape yields null, nothing is cached and null is returned, so the
	/// next read tries again.
	/// </summary>
	public override unsafe ObleTia.WelnoRex.RegionShape OuterRegion
	{
		get
		{
			EnsureObject();
			GetNativeFeature();
			if (outerRegionShape == null)
			{
				RegionShapeClass regionShapeClass = (RegionShapeClass)ShapeClass.CreateShape((FeatureType.Region));
				if (regionShapeClass == null)
				{
					return null;
				}
				((IShapeClassAdaptor)regionShapeClass).SetHatchOuterRegionShape(doc, this);
				outerRegionShape = regionShapeClass;
			}
			return outerRegionShape;
		}
	}

	/// <summary>
	/// The collection is created once with this hatch as owner, and the same object is returned on
	/// every later read.
	/// </summary>
	public override ObleTia.WelnoRex.HatchInnerRegionShapeCollection InnerRegions
	{
		get
		{
			EnsureObject();
			if (innerRegionShapes == null)
			{
				innerRegionShapes = new HatchInnerRegionShapeCollectionClass(this);
			}
			return innerRegionShapes;
		}
	}

	public HatchShapeClass()
	{
	}

	/// <summary>
	/// A temporary shape returns null before any check. Otherwise the getter reads the custom hatch
	/// ID and scans doc.CustomHatchs linearly for a matching ID, returning null when none matches.
	/// </summary>
	public override unsafe CustomHatch CustomHatch
	{
		get
		{
			EnsureObject();
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Custom)
			{
				throw new NotSupportedException();
			}
			int hatchId = GetHatchCustomHatchID(Module1.asid(nativeFeature));
			foreach (CustomHatch hatch in doc.CustomHatchs)
			{
				if (hatch.ID == hatchId)
				{
					return hatch;
				}
			}
			return null;
		}
		// The checks run null, then document, then hatch kind. So a foreign item on a non-custom
		// hatch raises ArgumentException rather than NotSupportedException. Only the item's ID is
		// stored natively.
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
			Hatch2dFeature* nativeFeature = (Hatch2dFeature*)GetNativeFeature();
			if (Module1.aojl(nativeFeature) != HatchFeatureType.Custom)
			{
				throw new NotSupportedException();
			}
			SetHatchCustomHatchID(Module1.asid(nativeFeature), value.ID);
		}
	}
}
