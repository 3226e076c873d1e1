/*
 * Wraps a native 2D parallel-dimension feature in a managed shape. The native feature can be
 * reached as a document record, an element of a region, an entry of a master draw component, a
 * layout region, the outer or an inner region of a hatch, or a temporary feature. One of the
 * Set...Shape methods picks that kind and stores the owner and index. GetNativeFeature then
 * resolves the native pointer again from those fields on every call. Most public members first
 * call EnsureObject, which throws ObjectDisposedException once the document or feature can no
 * longer be reached or the feature's type no longer maps to this class. Copy and Delete are
 * limited to document shapes, and Move, Rotate and Scale all funnel into Transform.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using ObleTia.WelnoRex.Geometry;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;

	internal abstract partial class ParallelDimensionShapeBase : ParallelDimensionShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document, set by every Set...Shape method; lookups of drawings, layers,
		/// attributes and shapes by record id go through it.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Decides how GetNativeFeature reaches the native feature and which members are allowed;
		/// it holds the enum's default value until a Set...Shape method runs.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Its meaning depends on the kind: the record id for Document, an element index for Region
		/// and HatchInnerRegion, a position for MasterDrawComponent. SetLayoutRegionShape and
		/// SetHatchOuterRegionShape leave it unchanged.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		protected RegionShapeClass regionShape;

		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Null after construction and returned as is for the Temporary kind, so EnsureObject
		/// throws for a temporary shape while this stays null.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Created on the first read of Attributes and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe ParallelDimensionShapeBase()
		{
			this.temporaryFeature = null;
			return;
		}

		private void ReleaseManagedResources()
		{
			return;
		}

		/// <summary>
		/// Native resources are released on both paths, managed ones only on the explicit Dispose()
		/// path, following the usual dispose pattern where finalizer runs leave other managed
		/// objects alone.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				this.ReleaseNativeResources();
			}
			else
			{
				this.ReleaseManagedResources();
				this.ReleaseNativeResources();
			}
		}

		/// <summary>
		/// GC.SuppressFinalize keeps the runtime from finalizing the object after this explicit
		/// release.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
			return;
		}

		/// <summary>
		/// Only document shapes have a record id of their own; e.g. a Region shape whose recordId
		/// field holds 2 still reports -1.
		/// </summary>
		public override IntPtr RecordID
		{
			get
			{
				this.EnsureObject();
				if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					return new IntPtr(-1);
				}
				else
				{
					return new IntPtr(this.recordId);
				}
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

		/// <summary>
		/// Given for Document, MasterDrawComponent and Temporary shapes, null for the rest; the
		/// collection is bound to doc and this shape once and then cached.
		/// </summary>
		public override ShapeAttributeCollection Attributes
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					if (this.attributes == null)
					{
						this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
					}
					return this.attributes;
				}
			}
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					return this.doc;
				}
			}
		}

		/// <summary>
		/// Document shapes look up the native drawing feature by record id and map its id through
		/// doc.GetDrawingByID. Region and hatch region shapes return their owner's Drawing.
		/// MasterDrawComponent, LayoutRegion, Temporary and any other kind give null.
		/// </summary>
		public override unsafe Drawing Drawing
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					DrawingFeatureBase* nativeDrawingFeature = Module1.alhq(this.GetNativeDrawDocument(), this.recordId);
					return this.doc.GetDrawingByID(Module1.alxs(nativeDrawingFeature));
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					return this.regionShape.Drawing;
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
					{
						return null;
					}
					else
					{
						return null;
					}
				}
				else
				{
					return this.hatchShape.Drawing;
				}
			}
		}

		/// <summary>
		/// Temporary and region-kind shapes get null here, although the LayerID getter still reads
		/// the native value for Temporary.
		/// </summary>
		public override unsafe Layer Layer
		{
			get
			{
				this.EnsureObject();
				Feature2dBase* nativeFeature;
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					nativeFeature = this.GetNativeFeature();
					return this.doc.LayerTable.GetLayerByID(Module1.altm(nativeFeature));
				}
				else
				{
					return null;
				}
			}
			// Null is rejected; otherwise the layer's ID goes through the LayerID setter, so that
			// setter's checks and exceptions apply.
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				LayerID = value.ID;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return Module1.altm(this.GetNativeFeature());
				}
				else
				{
					return -1;
				}
			}
			// Checks run in order: region kinds throw NotSupportedException, an id failing
			// IsValidLayerID throws ArgumentException, and a zero result from the native write
			// throws InvalidOperationException.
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
				if (!IsValidLayerID(value))
				{
					throw new ArgumentException();
				}
				unsafe
				{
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
				return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		/// <summary>
		/// A zero from the first native call gives null at once. Otherwise the group feature is
		/// resolved in the native document, and its record id is mapped back to the managed shape
		/// through doc.
		/// </summary>
		public override unsafe DrawGroupShape DrawGroup
		{
			get
			{
				this.EnsureObject();
				DrawGroup2dFeature* drawGroup;
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				if (Module1.amgi(nativeFeature) == 0)
				{
					return null;
				}
				else
				{
					Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
					drawGroup = Module1.apgh(nativeFeature, nativeDrawDocument);
					if (drawGroup == null)
					{
						return null;
					}
					else
					{
						return (DrawGroupShape)this.doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)drawGroup));
					}
				}
			}
		}

		public override bool IsComposite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Move, Rotate and Scale are special cases of Transform. Move keeps unit scales and a zero
		/// angle with point1 and point2 as the two points, while Rotate and Scale pass the same
		/// point as both.
		/// </summary>
		public override void Move(Point2d point1, Point2d point2)
		{
			this.Transform(point1, 1.0, 1.0, 0.0, point2);
			return;
		}

		public override void Rotate(Point2d point, double angle)
		{
			this.Transform(point, 1.0, 1.0, angle, point);
			return;
		}

		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			this.Transform(point, scaleX, scaleY, 0.0, point);
			return;
		}

		/// <summary>
		/// The native copy returns the new record id, or -1 on failure; the managed shape for the
		/// copy is then found by that id.
		/// </summary>
		public override unsafe Shape Copy()
		{
			this.EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			else
			{
				long num = Module1.apax(this.GetNativeDrawDocument(), this.recordId, 0L, 1);
				if (num == -1)
				{
					throw new InvalidOperationException();
				}
				else
				{
					return this.doc.FindShapeByRecordId(num);
				}
			}
		}

		/// <summary>
		/// Limited to document shapes; a zero result from the native delete becomes
		/// InvalidOperationException.
		/// </summary>
		public override unsafe void Delete()
		{
			this.EnsureObject();
			if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				if (Module1.alov(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
				{
					throw new InvalidOperationException();
				}
				return;
			}
			else
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Builds the new shape from the native feature itself, so any kind can be cloned; only
		/// DrawGroup and DrawComponent features are refused.
		/// </summary>
		public override unsafe Shape Clone()
		{
			this.EnsureObject();
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			FeatureType featureType = Module1.alem(nativeFeature);
			if (featureType == FeatureType.DrawGroup || featureType == FeatureType.DrawComponent)
			{
				throw new NotSupportedException();
			}
			else
			{
				return ShapeClass.CreateShape(nativeFeature);
			}
		}

		/// <summary>
		/// Each Set...Shape method fixes the kind and stores owner and index. One of them must run
		/// before other members are used, since EnsureObject and GetNativeFeature read these
		/// fields.
		/// </summary>
		public virtual void SetDocumentShape(DocumentClass doc, long recordId)
		{
			this.doc = doc;
			this.recordId = recordId;
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
			return;
		}

		public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
			this.doc = doc;
			this.regionShape = regionShape;
			this.recordId = index;
			return;
		}

		public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
			this.doc = doc;
			this.masterComponent = master;
			this.recordId = pos;
			return;
		}

		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			this.doc = doc;
			this.layout = layout;
			return;
		}

		public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
			return;
		}

		public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
			this.recordId = index;
			return;
		}

		/// <summary>
		/// The pointer is resolved afresh on each call from kind, owner and recordId, so it follows
		/// the owner's current state. A null native document, region, component definition or hatch
		/// gives null rather than an exception.
		/// </summary>
		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			Feature2dBase* drawGroupLocalFeature1;
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				return Module1.algg(nativeDrawDocument, this.recordId);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				Region2dFeature* nativeRegionFeature = this.GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}
				// Region elements are addressed by an int index, so recordId is narrowed to int
				// here.
				return Module1.amhv(nativeRegionFeature, (int)this.recordId);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					return null;
				}
				return Module1.apfr((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				// For a layout region, the layout's region feature itself is the shape.
				return (Feature2dBase*)this.GetNativeRegionFeature();
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
			{
				Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				return (Feature2dBase*)Module1.amjs(nativeHatchFeature);
			}
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					drawGroupLocalFeature1 = this.temporaryFeature;
					return drawGroupLocalFeature1;
				}
				// Any kind not handled above yields null.
				return null;
			}
			else
			{
				Hatch2dFeature* hatch2dFeature = this.GetNativeHatchFeature();
				if (hatch2dFeature == null)
				{
					return null;
				}
				else
				{
					// Inner regions are bounds-checked against the count the hatch reports. E.g.
					// with 3 inner regions, recordId 3 or -1 gives null, and EnsureObject then
					// throws.
					if (this.recordId >= 0 && this.recordId < Module1.amjt(hatch2dFeature))
					{
						return (Feature2dBase*)Module1.amju(hatch2dFeature, (int)this.recordId);
					}
					return null;
				}
			}
		}

		/// <summary>
		/// Forwards to the overload with the fixed argument 3; UpdateNativeFeature below does the
		/// same.
		/// </summary>
		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return this.CopyNativeFeature(3);
		}

		/// <summary>
		/// Region shapes ask the owning region shape's adaptor for its feature. LayoutRegion shapes
		/// read it from the layout's native layout, giving null when that layout is absent. Other
		/// kinds get null.
		/// </summary>
		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			PartDrawingLayout* layout;
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			else
			{
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					return (Region2dFeature*)((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
				{
					return null;
				}
				layout = this.layout.GetNativeLayout();
				if (layout == null)
				{
					return null;
				}
				return Module1.apfq(layout);
			}
		}

		/// <summary>
		/// Both hatch kinds take the owning hatch's native feature; other kinds get null.
		/// </summary>
		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				return null;
			}
			else
			{
				return (Hatch2dFeature*)((IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
			}
		}

		/// <summary>
		/// Only MasterDrawComponent shapes have a component definition, taken from the master
		/// component.
		/// </summary>
		public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				return null;
			}
			else
			{
				return this.masterComponent.GetNativeDrawComponent();
			}
		}

		/// <summary>
		/// Three checks, each throwing ObjectDisposedException with an empty message. First, the
		/// native document must exist, a check skipped for Temporary. Second, the feature must
		/// resolve. Third, the class mapped from the feature's type must equal this object's
		/// runtime type, which catches a record id or index that now points at a feature of another
		/// type.
		/// </summary>
		public virtual unsafe void EnsureObject()
		{
			Feature2dBase* nativeFeature;
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			else
			{
				nativeFeature = this.GetNativeFeature();
				if (nativeFeature == null)
				{
					throw new ObjectDisposedException("");
				}
				else
				{
					if (ShapeClass.GetShapeClassType(Module1.alem(nativeFeature)) == base.GetType())
					{
						return;
					}
					else
					{
						throw new ObjectDisposedException("");
					}
				}
			}
		}

		public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
		{
			return this.shapeClassType;
		}

		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
		{
			this.UpdateNativeFeature(feature, 3);
			return;
		}

		/// <summary>
		/// For non-temporary shapes, the id must name a layer in the native document's layer table
		/// that passes the native check returning 0; group features also accept 0. Temporary shapes
		/// skip the lookup: groups accept 0 or above, other features 1 or above. E.g. layerId 0 is
		/// valid for a temporary DrawGroup but not for a temporary non-group feature, and -1 fails
		/// for any temporary shape.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			bool result = false;
			LayerFeature* layerFeature;
			FeatureType featureType = Module1.alem(this.GetNativeFeature());
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				layerFeature = Module1.aopg(Module1.alwi(this.GetNativeDrawDocument()), layerId);
				if (featureType == FeatureType.Unit2dGroup || featureType == FeatureType.DrawGroup)
				{
					result = layerId == 0 || (layerFeature != null && Module1.aoda(layerFeature) == 0);
				}
				else if (layerFeature != null && Module1.aoda(layerFeature) == 0)
				{
					result = true;
				}
			}
			else
			{
				if (featureType != FeatureType.Unit2dGroup && featureType != FeatureType.DrawGroup)
				{
					if (layerId >= 1)
					{
						result = true;
					}
				}
				else if (layerId == 0 || layerId >= 1)
				{
					result = true;
				}
			}
			return result;
		}
	}
}
