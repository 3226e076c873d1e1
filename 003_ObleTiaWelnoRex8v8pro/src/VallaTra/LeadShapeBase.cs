/*
 * Gives a managed shape view over a native 2D feature that is reached through a document record, a
 * region, a master draw component, a layout or a hatch. One of the Set*Shape methods must run
 * first. It records the owner kind in shapeClassType and stores the owner, plus a record id, index
 * or position, in recordId. Each public member then calls EnsureObject, which uses
 * GetNativeFeature to resolve the native pointer again from those fields; only the temporary kind
 * keeps a pointer of its own. Move, Rotate and Scale all go through Transform, and disposal
 * follows the finalizer and Dispose(bool) pattern.
 */
namespace VallaTra;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

internal abstract partial class LeadShapeBase : LeadShape, IShapeClassAdaptor, IDisposable
{
	/// <summary>
	/// doc is set by every Set*Shape method, while each owner field below it is filled only for the
	/// owner kinds that use it.
	/// </summary>
	protected DocumentClass doc;
	protected IShapeClassAdaptor.ShapeClassType shapeClassType;
	/// <summary>
	/// For Document this is a record id, for Region and HatchInnerRegion a child index, and for
	/// MasterDrawComponent a component position; LayoutRegion and HatchOuterRegion ignore it.
	/// </summary>
	protected long recordId;
	protected DrawGroupShapeClass groupShape;
	protected RegionShapeClass regionShape;
	protected HatchShapeClass hatchShape;
	protected MasterDrawComponentClass masterComponent;
	protected LayoutClass layout;
	/// <summary>
	/// Used only when the shape is Temporary, where GetNativeFeature returns it directly.
	/// </summary>
	protected unsafe Feature2dBase* temporaryFeature;
	protected ShapeAttributeCollectionClass attributes;

	public unsafe LeadShapeBase()
	{
		temporaryFeature = null;
	}

	/// <summary>
	/// On the finalizer path Dispose(false) releases only native resources.
	/// </summary>
	~LeadShapeBase()
	{
		Dispose(false);
	}

	public override unsafe IntPtr RecordID
	{
		get
		{
			EnsureObject();
			// Only document shapes hold a real record id here; for the other kinds the field is an
			// index or position, so they report -1.
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				return new IntPtr(recordId);
			}
			return new IntPtr(-1);
		}
	}

	public override unsafe int Number
	{
		get
		{
			EnsureObject();
			return Module1.alpv(GetNativeFeature());
		}
	}

	public override ShapeAttributeCollection Attributes
	{
		get
		{
			EnsureObject();
			switch (shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
			case IShapeClassAdaptor.ShapeClassType.Temporary:
				// Created on first read and cached, so repeated reads return the same collection
				// instance.
				if (attributes == null)
				{
					attributes = new ShapeAttributeCollectionClass(doc, this);
				}
				return attributes;
			// Region, LayoutRegion and hatch region shapes have no attribute collection.
			default:
				return null;
			}
		}
	}

	public override Document Document
	{
		get
		{
			EnsureObject();
			// Temporary shapes report no document.
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return null;
			}
			return doc;
		}
	}

	public override unsafe Drawing Drawing
	{
		get
		{
			EnsureObject();
			switch (shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			{
				// Finds the drawing feature that holds this record through alhq, then passes the
				// value from alxs to the document to get the managed drawing.
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				DrawingFeatureBase* drawingFromObjectById = Module1.alhq(nativeDrawDocument, recordId);
				return doc.GetDrawingByID(Module1.alxs(drawingFromObjectById));
			}
			// Region and hatch region shapes take the drawing of their owning shape.
			case IShapeClassAdaptor.ShapeClassType.Region:
				return regionShape.Drawing;
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
				return hatchShape.Drawing;
			case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
			case IShapeClassAdaptor.ShapeClassType.Temporary:
				return null;
			default:
				return null;
			}
		}
	}

	public override unsafe Layer Layer
	{
		get
		{
			EnsureObject();
			switch (shapeClassType)
			{
			// These kinds return null. LayerID returns -1 for all of them except Temporary, which
			// still reads the native value.
			case IShapeClassAdaptor.ShapeClassType.Temporary:
			case IShapeClassAdaptor.ShapeClassType.Region:
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
				return null;
			default:
			{
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.LayerTable.GetLayerByID(Module1.altm(nativeFeature));
			}
			}
		}
		set
		{
			EnsureObject();
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// Routes through LayerID so the same owner-kind and validity checks apply.
			LayerID = value.ID;
		}
	}

	public override unsafe int LayerID
	{
		get
		{
			EnsureObject();
			switch (shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Region:
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
				return -1;
			default:
				return Module1.altm(GetNativeFeature());
			}
		}
		set
		{
			EnsureObject();
			// Checks run in order: unsupported owner kind, then IsValidLayerID, then the native
			// setter, whose 0 result becomes InvalidOperationException.
			switch (shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Region:
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
				throw new NotSupportedException();
			}
			if (!IsValidLayerID(value))
			{
				throw new ArgumentException();
			}
			if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
			{
				throw new InvalidOperationException();
			}
		}
	}

	public override bool IsTemporary
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			return shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
		}
	}

	public override unsafe DrawGroupShape DrawGroup
	{
		get
		{
			EnsureObject();
			Feature2dBase* nativeFeature = GetNativeFeature();
			// A 0 from amgi returns null before any group feature is looked up.
			if (Module1.amgi(nativeFeature) == 0)
			{
				return null;
			}
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			DrawGroup2dFeature* drawGroupFeature = Module1.apgh(nativeFeature, nativeDrawDocument);
			if (drawGroupFeature == null)
			{
				return null;
			}
			// The group feature's record id is mapped back to a managed shape through the
			// document. The cast throws InvalidCastException if that shape is not a
			// DrawGroupShape.
			return (DrawGroupShape)doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)drawGroupFeature));
		}
	}

	public override bool IsComposite
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get;
	}

	/// <summary>
	/// Transform with unit scales and a zero angle, using point1 as the first point and point2 as
	/// the second.
	/// </summary>
	public override void Move(Point2d point1, Point2d point2)
	{
		Transform(point1, 1.0, 1.0, 0.0, point2);
	}

	public override void Rotate(Point2d point, double angle)
	{
		// Passes the same point in both point positions, with unit scales.
		Transform(point, 1.0, 1.0, angle, point);
	}

	public override void Scale(Point2d point, double scaleX, double scaleY)
	{
		// Uses a zero angle and the same point in both point positions.
		Transform(point, scaleX, scaleY, 0.0, point);
	}

	public override unsafe Shape Copy()
	{
		EnsureObject();
		// Only document shapes are accepted. apax returns a record id, or -1 on failure, and that
		// id is resolved to a managed shape through the document.
		if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
		{
			throw new NotSupportedException();
		}
		Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
		long nextObjectAfter = Module1.apax(nativeDrawDocument, recordId, 0L, 1);
		if (nextObjectAfter == -1)
		{
			throw new InvalidOperationException();
		}
		return doc.FindShapeByRecordId(nextObjectAfter);
	}

	public override unsafe void Delete()
	{
		EnsureObject();
		if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
		{
			throw new NotSupportedException();
		}
		Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
		// A 0 from alov is reported as InvalidOperationException.
		if (Module1.alov(nativeDrawDocument, recordId, 1) == 0)
		{
			throw new InvalidOperationException();
		}
	}

	public override unsafe Shape Clone()
	{
		EnsureObject();
		Feature2dBase* nativeFeature = GetNativeFeature();
		// DrawComponent and Image features are rejected. Other types go to ShapeClass.CreateShape
		// with the current native feature.
		FeatureType type = Module1.alem(nativeFeature);
		switch (type)
		{
		case FeatureType.DrawComponent:
		case FeatureType.Image:
			throw new NotSupportedException();
		}
		return ShapeClass.CreateShape(nativeFeature);
	}

	/// <summary>
	/// Call one of these Set*Shape methods before any other member, because EnsureObject and
	/// GetNativeFeature work only from the fields they set.
	/// </summary>
	public virtual void SetDocumentShape(DocumentClass doc, long recordId)
	{
		this.doc = doc;
		this.recordId = recordId;
		shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
	}

	public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
	{
		shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
		this.doc = doc;
		this.regionShape = regionShape;
		recordId = index;
	}

	public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
	{
		shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
		this.doc = doc;
		masterComponent = master;
		recordId = pos;
	}

	/// <summary>
	/// recordId is left untouched here because the feature comes straight from the layout.
	/// </summary>
	public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
	{
		shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
		this.doc = doc;
		this.layout = layout;
	}

	/// <summary>
	/// recordId is left untouched here because the outer region is taken from the hatch directly.
	/// </summary>
	public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
	{
		shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
		this.doc = doc;
		this.hatchShape = hatchShape;
	}

	public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
	{
		shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
		this.doc = doc;
		this.hatchShape = hatchShape;
		recordId = index;
	}

	/// <summary>
	/// Resolves the feature again on every call from shapeClassType and the stored owner. A null
	/// result means the owner or index no longer resolves, and EnsureObject turns that into
	/// ObjectDisposedException.
	/// </summary>
	public virtual unsafe Feature2dBase* GetNativeFeature()
	{
		switch (shapeClassType)
		{
		case IShapeClassAdaptor.ShapeClassType.Document:
		{
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			if (nativeDrawDocument == null)
			{
				return null;
			}
			return Module1.algg(nativeDrawDocument, recordId);
		}
		case IShapeClassAdaptor.ShapeClassType.Region:
		{
			Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
			if (nativeRegionFeature == null)
			{
				return null;
			}
			// recordId is narrowed to int here, because it is used as a region child index.
			return Module1.amhv(nativeRegionFeature, (int)recordId);
		}
		case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
		{
			DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
			if (nativeDrawComponentDefine == null)
			{
				return null;
			}
			return Module1.apfr((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
		}
		case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
			return (Feature2dBase*)GetNativeRegionFeature();
		case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
		{
			Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
			if (nativeHatchFeature == null)
			{
				return null;
			}
			return (Feature2dBase*)Module1.amjs(nativeHatchFeature);
		}
		case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
		{
			Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
			if (nativeHatchFeature == null)
			{
				return null;
			}
			// The index is checked against the count from amjt. With 3 inner regions, indices 0 to
			// 2 resolve, while 3 or any negative value yields null.
			if (recordId >= 0L)
			{
				long innerRegionCount = Module1.amjt(nativeHatchFeature);
				long index = recordId;
				if (index < innerRegionCount)
				{
					return (Feature2dBase*)Module1.amju(nativeHatchFeature, (int)index);
				}
			}
			return null;
		}
		case IShapeClassAdaptor.ShapeClassType.Temporary:
			return temporaryFeature;
		default:
			return null;
		}
	}

	public virtual unsafe Feature2dBase* CopyNativeFeature()
	{
		// Passes a fixed 3 to the two-argument overload; UpdateNativeFeature does the same.
		return CopyNativeFeature(3);
	}

	public virtual unsafe Region2dFeature* GetNativeRegionFeature()
	{
		switch (shapeClassType)
		{
		case IShapeClassAdaptor.ShapeClassType.Region:
			// Region children read the parent region shape's native feature through its adaptor,
			// which runs that shape's own lookup.
			return (Region2dFeature*)((IShapeClassAdaptor)regionShape).GetNativeFeature();
		case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
		{
			PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
			if (nativeLayout == null)
			{
				return null;
			}
			return Module1.apfq(nativeLayout);
		}
		default:
			return null;
		}
	}

	public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
	{
		switch (shapeClassType)
		{
		case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
		case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
			return (Hatch2dFeature*)((IShapeClassAdaptor)hatchShape).GetNativeFeature();
		default:
			return null;
		}
	}

	public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
	{
		if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
		{
			return null;
		}
		return masterComponent.GetNativeDrawComponent();
	}

	public virtual unsafe void EnsureObject()
	{
		// Three checks run in turn. The document must still exist, except for temporary shapes;
		// the feature must resolve; and its feature type must still map to this exact managed
		// class. A record that now holds another shape type therefore makes this wrapper throw.
		if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
		{
			throw new ObjectDisposedException("");
		}
		Feature2dBase* nativeFeature = GetNativeFeature();
		if (nativeFeature == null)
		{
			throw new ObjectDisposedException("");
		}
		if (ShapeClass.GetShapeClassType(Module1.alem(nativeFeature)) != GetType())
		{
			throw new ObjectDisposedException("");
		}
	}

	public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
	{
		return shapeClassType;
	}

	public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
	{
		UpdateNativeFeature(feature, 3);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	protected unsafe bool IsValidLayerID(int layerId)
	{
		// Non-temporary shapes need a layer found in the document's layer table for which aoda
		// returns 0; DrawComponent and DrawGroupShape also accept 0. Temporary shapes have no
		// table to consult, so any id of 1 or more passes, and 0 also passes for those two types.
		// For example, a temporary line with layerId 0 fails.
		bool flag = false;
		FeatureType type = Module1.alem(GetNativeFeature());
		if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
		{
			LayerFeature* layerFeature = Module1.aopg(Module1.alwi(GetNativeDrawDocument()), layerId);
			switch (type)
			{
			case FeatureType.DrawComponent:
			case FeatureType.DrawGroupShape:
				if (layerId == 0 || (layerFeature != null && Module1.aoda(layerFeature) == 0))
				{
					flag = true;
				}
				break;
			default:
				if (layerFeature != null && Module1.aoda(layerFeature) == 0)
				{
					flag = true;
				}
				break;
			}
		}
		else
		{
			switch (type)
			{
			case FeatureType.DrawComponent:
			case FeatureType.DrawGroupShape:
				if (layerId == 0 || layerId >= 1)
				{
					flag = true;
				}
				break;
			default:
				if (layerId >= 1)
				{
					flag = true;
				}
				break;
			}
		}
		return flag;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// With disposing true, managed resources are released and then native ones; the finalizer
		// path releases native ones only.
		if (disposing)
		{
			ReleaseManagedResources();
			ReleaseNativeResources();
			return;
		}
		ReleaseNativeResources();
	}

	public void Dispose()
	{
		Dispose(true);
		// Stops the finalizer from running Dispose(false) after native resources were already
		// released here.
		GC.SuppressFinalize(this);
	}

	private void ReleaseManagedResources()
	{
	}
}
