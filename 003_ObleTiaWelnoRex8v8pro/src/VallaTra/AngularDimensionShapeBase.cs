/*
 * Wraps one native angular-dimension feature as a managed shape whose location is set by one of
 * the Set*Shape methods. The location is a document record, a child of a region, a master draw
 * component, a layout region, an outer or inner hatch region, or a temporary feature.
 * GetNativeFeature re-resolves the native pointer from the stored kind, parent and index on every
 * call and caches nothing. Nearly every member first calls EnsureObject, which throws
 * ObjectDisposedException when that lookup fails or the feature type no longer matches this class.
 * Document-only operations such as Copy, Delete and RecordID are refused or degraded for the other
 * kinds.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal abstract partial class AngularDimensionShapeBase : ObleTia.WelnoRex.AngularDimensionShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document, set by every Set*Shape method and used for drawing, layer and
		/// shape-by-record lookups.
		/// </summary>
		protected DocumentClass doc;

		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Holds the record id for Document shapes but is reused as the child index or position for
		/// Region, MasterDrawComponent and HatchInnerRegion shapes; SetLayoutRegionShape and
		/// SetHatchOuterRegionShape leave it unchanged.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		protected RegionShapeClass regionShape;

		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Read only for the Temporary kind; the constructor nulls it, so a Temporary shape with no
		/// feature assigned fails EnsureObject.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Created lazily by the Attributes getter and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public override IntPtr RecordID
		{
			get
			{
				nint intPtr;
				this.EnsureObject();
				// Only Document shapes expose recordId as a record id; every other kind reports -1
				// because the field holds an index or position there.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					IntPtr intPtr1 = new IntPtr(this.recordId);
					return intPtr1;
				}
				intPtr = new IntPtr(-1);
				return intPtr;
			}
		}

		public override unsafe int Number
		{
			get
			{
				this.EnsureObject();
				return Module1.alpv(this.GetNativeFeature());
			}
		}

		public override ShapeAttributeCollection Attributes
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Attributes exist only for Document, MasterDrawComponent and Temporary shapes;
				// region and hatch children get null.
				if ((shapeClassType == IShapeClassAdaptor.ShapeClassType.Document || shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent ? false : shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary))
				{
					return null;
				}
				if (this.attributes == null)
				{
					this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
				}
				return this.attributes;
			}
		}

		public override ObleTia.WelnoRex.Document Document
		{
			get
			{
				this.EnsureObject();
				// Temporary shapes report no owning document.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return this.doc;
			}
		}

		public override unsafe ObleTia.WelnoRex.Drawing Drawing
		{
			get
			{
				this.EnsureObject();
				// Region and hatch children defer to their parent's Drawing; master components,
				// layout regions and temporary shapes return null.
				if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
					{
						return this.regionShape.Drawing;
					}
					if ((this.shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion ? false : this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion))
					{
						if ((this.shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent ? true : this.shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion))
						{
							return null;
						}
						if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
						{
							return null;
						}
						return null;
					}
					return this.hatchShape.Drawing;
				}
				// A document shape finds its native drawing by record id, and the id returned by
				// Module1.alxs selects the managed Drawing from the document.
				DrawingFeatureBase* nativeDocument = Module1.alhq(this.GetNativeDrawDocument(), this.recordId);
				return this.doc.GetDrawingByID(Module1.alxs(nativeDocument));
			}
		}

		public override unsafe ObleTia.WelnoRex.Layer Layer
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Temporary shapes and all region-type children get null; for other kinds, the id
				// from Module1.altm is looked up in the document's layer table. LayerID, by
				// contrast, still reads the id for Temporary shapes.
				if ((shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary ? false : shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion))
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					return this.doc.LayerTable.GetLayerByID(Module1.altm(nativeFeature));
				}
				return null;
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Routes through LayerID so the same kind check and validation apply.
				LayerID = value.ID;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Region-type children carry no layer of their own and report -1.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return -1;
				}
				return Module1.altm(this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				switch (shapeClassType)
				{
					case IShapeClassAdaptor.ShapeClassType.Region:
					case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
						throw new NotSupportedException();
				}
				// Validation runs before the native setter, so a rejected id never reaches it.
				if (!IsValidLayerID(value))
				{
					throw new ArgumentException();
				}
				unsafe
				{
					// A zero result from SetFeatureLayerID is treated as a failed write.
					if (SetFeatureLayerID(GetNativeFeature(), value) == 0)
					{
						throw new InvalidOperationException();
					}
				}
			}
		}

		public override bool IsTemporary
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary ? true : false);
			}
		}

		public override unsafe DrawGroupShape DrawGroup
		{
			get
			{
				DrawGroup2dFeature* drawGeroup12dFeature;
				this.EnsureObject();
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				// When Module1.amgi returns zero, null is returned without the group lookup;
				// otherwise the group feature's record id is mapped back to its managed wrapper.
				if (Module1.amgi(nativeFeature) == 0)
				{
					return null;
				}
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				drawGeroup12dFeature = Module1.apgh(nativeFeature, nativeDrawDocument);
				if (drawGeroup12dFeature == null)
				{
					return null;
				}
				return (DrawGroupShape)this.doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)drawGeroup12dFeature));
			}
		}

		public override bool IsComposite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public unsafe AngularDimensionShapeBase()
		{
			// Starts with no temporary feature; the wrapper's kind and parent come later from a
			// Set*Shape call.
			this.temporaryFeature = null;
		}

		public override void Move(Point2d point1, Point2d point2)
		{
			// Move, Rotate and Scale all funnel into Transform(base, scaleX, scaleY, angle,
			// target): Move uses unit scale, zero angle and point1 to point2, while Rotate and
			// Scale pass the same point as base and target.
			this.Transform(point1, 1, 1, 0, point2);
		}

		public override void Rotate(Point2d point, double angle)
		{
			this.Transform(point, 1, 1, angle, point);
		}

		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			this.Transform(point, scaleX, scaleY, 0, point);
		}

		public override unsafe ObleTia.WelnoRex.Shape Copy()
		{
			this.EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			// The native document duplicates the record; -1 means failure, otherwise the new
			// record id is resolved to its managed shape.
			long num = Module1.apax(this.GetNativeDrawDocument(), this.recordId, (long)0, 1);
			if (num == -1L)
			{
				throw new InvalidOperationException();
			}
			return this.doc.FindShapeByRecordId(num);
		}

		public override unsafe void Delete()
		{
			this.EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			// Non-document shapes are rejected above; a zero native result means the deletion
			// failed.
			if (Module1.alov(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		public override unsafe ObleTia.WelnoRex.Shape Clone()
		{
			this.EnsureObject();
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			FeatureType featureType = Module1.alem(nativeFeature);
			// Hatch outer regions and MText-ex features are refused; any other feature is wrapped
			// by ShapeClass.CreateShape from the native feature.
			if (featureType == FeatureType.Feature_HatchOuterRegion || featureType == FeatureType.Feature_MTextEx)
			{
				throw new NotSupportedException();
			}
			return ShapeClass.CreateShape(nativeFeature);
		}

		private void ReleaseManagedResources()
		{
		}

		public virtual void SetDocumentShape(DocumentClass doc, long recordId)
		{
			// Each Set*Shape call fixes the wrapper's kind and parent; these fields are what
			// GetNativeFeature uses to re-resolve the native object.
			this.doc = doc;
			this.recordId = recordId;
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
		}

		public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
			this.doc = doc;
			this.regionShape = regionShape;
			this.recordId = index;
		}

		public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
			this.doc = doc;
			this.masterComponent = master;
			this.recordId = pos;
		}

		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			this.doc = doc;
			this.layout = layout;
		}

		public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
		}

		public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
			this.recordId = index;
		}

		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			Hatch2dFeature* nativeHatchFeature;
			long num;
			Hatch2dFeature* hatch2dFeaturePtr;
			DrawComponent2dFeatureDefine* nativeDrawComponentDefine;
			Region2dFeature* nativeRegionFeature;
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			// Each kind resolves its feature through its parent; a missing parent falls through to
			// null, which EnsureObject turns into ObjectDisposedException.
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				if (nativeDrawDocument != null)
				{
					return Module1.algg(nativeDrawDocument, this.recordId);
				}
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				nativeRegionFeature = this.GetNativeRegionFeature();
				if (nativeRegionFeature != null)
				{
					// recordId is narrowed to int for the region child index.
					return Module1.amhv(nativeRegionFeature, (int)this.recordId);
				}
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine != null)
				{
					return Module1.apfr((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
				}
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				// A layout region is the region feature itself rather than a child of it.
				return (Feature2dBase*)this.GetNativeRegionFeature();
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
			{
				hatch2dFeaturePtr = this.GetNativeHatchFeature();
				if (hatch2dFeaturePtr != null)
				{
					return (Feature2dBase*)Module1.amjs(hatch2dFeaturePtr);
				}
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				nativeHatchFeature = this.GetNativeHatchFeature();
				// The index must lie in [0, bound), where bound comes from Module1.amjt; with a
				// bound of 3, indexes 0 to 2 resolve and recordId 3 yields null.
				if (nativeHatchFeature != null && this.recordId >= (long)0 && (num = this.recordId) < Module1.amjt(nativeHatchFeature))
				{
					return (Feature2dBase*)Module1.amju(nativeHatchFeature, (int)num);
				}
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return this.temporaryFeature;
			}
			return null;
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return this.CopyNativeFeature((ushort)3);
		}

		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			// Region shapes take their parent region's feature; layout regions ask the layout for
			// its native layout and pass it to Module1.apfq, returning null when there is none.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				return (Region2dFeature*)((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
				if (nativeLayout != null)
				{
					return Module1.apfq(nativeLayout);
				}
			}
			return null;
		}

		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				return null;
			}
			// Both hatch kinds share the parent hatch's native feature; GetNativeFeature then
			// picks the outer region or the indexed inner region from it.
			return (Hatch2dFeature*)((IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
		}

		public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				return null;
			}
			return this.masterComponent.GetNativeDrawComponent();
		}

		public virtual unsafe void EnsureObject()
		{
			// Three checks, each throwing ObjectDisposedException: a non-temporary shape needs a
			// live native draw document, the feature must resolve, and the class mapped from the
			// feature's type must equal this object's runtime type, so a record now holding
			// another kind of feature fails.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			if (nativeFeature == null)
			{
				throw new ObjectDisposedException("");
			}
			if (ShapeClass.GetShapeClassType(Module1.alem(nativeFeature)) != base.GetType())
			{
				throw new ObjectDisposedException("");
			}
		}

		public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
		{
			return this.shapeClassType;
		}

		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
		{
			this.UpdateNativeFeature(feature, (ushort)3);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native resources are released on both the Dispose and finalizer paths; managed ones
			// only when disposing is true.
			if (disposing)
			{
				this.ReleaseManagedResources();
				this.ReleaseNativeResources();
				return;
			}
			this.ReleaseNativeResources();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			bool flag;
			LayerFeature* layerFeature;
			FeatureType featureType = Module1.alem(this.GetNativeFeature());
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				layerFeature = Module1.aopg(Module1.alwi(this.GetNativeDrawDocument()), layerId);
				if ((featureType == FeatureType.Feature_HatchOuterRegion ? false : featureType != FeatureType.Feature_HatchInnerRegion))
				{
					if (layerFeature != null && Module1.aoda(layerFeature) == 0)
					{
						flag = true;
					}
					else
					{
						flag = false;
					}
				}
				else if ((layerId == 0 ? false : (layerFeature == null ? true : Module1.aoda(layerFeature) != 0)))
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
			}
			else if ((featureType == FeatureType.Feature_HatchOuterRegion ? false : featureType != FeatureType.Feature_HatchInnerRegion))
			{
				flag = (layerId < 1 ? false : true);
			}
			else if ((layerId == 0 ? false : layerId < 1))
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
	}
}
