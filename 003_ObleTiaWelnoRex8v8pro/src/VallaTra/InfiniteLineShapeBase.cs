/*
 * Adapts one native 2D feature to the managed shape API. The feature can sit directly in a
 * document, inside a region, in a master draw component, in a layout region, in a hatch boundary,
 * or stand alone as a temporary shape. One of the Set…Shape methods records which placement
 * applies in shapeClassType, together with the owning object and a record ID or index.
 * GetNativeFeature uses these to find the native feature again on every access. Most members call
 * EnsureObject first, then either forward to Module1 calls on that feature or return null or -1
 * for placements that do not support them.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal abstract partial class InfiniteLineShapeBase : InfiniteLineShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document wrapper, used to resolve layers, drawings and shapes by ID; the Document
		/// property hides it for temporary shapes.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Placement of this shape, assigned by the Set…Shape methods; nearly every lookup below
		/// branches on it.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// A document record ID for Document shapes, the child index for Region and
		/// HatchInnerRegion, and the position for MasterDrawComponent; LayoutRegion and
		/// HatchOuterRegion never read it, and their setters leave the previous value in place.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		/// <summary>
		/// Each owner reference matters only while shapeClassType names its placement; switching
		/// placement does not clear the others, so readers check the kind before touching them.
		/// </summary>
		protected RegionShapeClass regionShape;

		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Returned as-is for Temporary shapes; it starts null, so until it is assigned a temporary
		/// shape fails EnsureObject.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		protected ShapeAttributeCollectionClass attributes;

		public unsafe InfiniteLineShapeBase()
		{
			temporaryFeature = null;
		}

		/// <summary>
		/// Only Document shapes report their record ID; every other placement reports -1, because
		/// its recordId holds an index or position rather than a document record.
		/// </summary>
		public override IntPtr RecordID
		{
			get
			{
				EnsureObject();
				IntPtr result;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					IntPtr intPtr = new IntPtr(recordId);
					result = intPtr;
				}
				else
				{
					IntPtr intPtr = new IntPtr(-1L);
					result = intPtr;
				}
				return result;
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

		/// <summary>
		/// Region and hatch placements get null; for the others the collection is created on first
		/// access and then reused.
		/// </summary>
		public override ShapeAttributeCollection Attributes
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				if (attributes == null)
				{
					attributes = new ShapeAttributeCollectionClass(doc, this);
				}
				return attributes;
			}
		}

		public override Document Document
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return doc;
			}
		}

		/// <summary>
		/// Document shapes find their drawing through the native document by record ID, region and
		/// hatch parts borrow the drawing of their containing shape, and the remaining placements
		/// have none.
		/// </summary>
		public override unsafe Drawing Drawing
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					DrawingFeatureBase* drawing = Module1.alhq(GetNativeDrawDocument(), recordId);
					return doc.GetDrawingByID(Module1.alxs(drawing));
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					return regionShape.Drawing;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return hatchShape.Drawing;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return null;
			}
		}

		/// <summary>
		/// The getter returns null for temporary, region and hatch placements, so a temporary shape
		/// can report a LayerID while Layer is null; the setter leaves all validation to LayerID.
		/// </summary>
		public override unsafe Layer Layer
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary || shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return null;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return doc.LayerTable.GetLayerByID(Module1.altm(nativeFeature));
			}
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
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return -1;
				}
				return Module1.altm(GetNativeFeature());
			}
			// Checks run in order: region and hatch placements throw NotSupportedException, an ID
			// that IsValidLayerID rejects throws ArgumentException, and a zero result from
			// SetFeatureLayerID throws InvalidOperationException.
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

		/// <summary>
		/// Returns null when Module1.amgi gives 0 for the feature or when no native group is found;
		/// otherwise the group's record ID is turned back into a managed shape through the
		/// document.
		/// </summary>
		public override unsafe DrawGroupShape DrawGroup
		{
			get
			{
				EnsureObject();
				Feature2dBase* nativeFeature = GetNativeFeature();
				if (Module1.amgi(nativeFeature) == 0)
				{
					return null;
				}
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				DrawGroup2dFeature* group = Module1.apgh(nativeFeature, nativeDrawDocument);
				if (group == null)
				{
					return null;
				}
				return (DrawGroupShape)(object)doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)group));
			}
		}

		public override bool IsComposite { [return: MarshalAs(UnmanagedType.U1)] get; }

		/// <summary>
		/// Move, Rotate and Scale all pass through Transform(base, scaleX, scaleY, angle, target).
		/// Move uses scale 1, angle 0 and separate base and target points. Rotate and Scale use the
		/// same point for base and target, changing only the angle or only the scales.
		/// </summary>
		public override void Move(Point2d point1, Point2d point2)
		{
			Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(Point2d point, double angle)
		{
			Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			Transform(point, scaleX, scaleY, 0.0, point);
		}

		/// <summary>
		/// Only document-resident shapes can be copied. The native copy returns a new record ID,
		/// with -1 meaning failure, and the result is the managed shape the document finds for that
		/// ID.
		/// </summary>
		public override unsafe Shape Copy()
		{
			EnsureObject();
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			long id = Module1.apax(GetNativeDrawDocument(), recordId, 0L, 1);
			if (id == -1)
			{
				throw new InvalidOperationException();
			}
			return doc.FindShapeByRecordId(id);
		}

		/// <summary>
		/// Follows the same Document-only rule as Copy; a zero result from the native delete
		/// becomes InvalidOperationException.
		/// </summary>
		public override unsafe void Delete()
		{
			EnsureObject();
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (Module1.alov(GetNativeDrawDocument(), recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Refuses two feature types; any other feature goes to ShapeClass.CreateShape whatever the
		/// placement.
		/// </summary>
		public override unsafe Shape Clone()
		{
			EnsureObject();
			Feature2dBase* nativeFeature = GetNativeFeature();
			FeatureType featureType = Module1.alem(nativeFeature);
			switch (featureType)
			{
			case (FeatureType.EntireTextBlock2dFeature):
			case (FeatureType.ProcessBillInfo2dFeature):
				throw new NotSupportedException();
			default:
				return ShapeClass.CreateShape(nativeFeature);
			}
		}

		/// <summary>
		/// Each Set…Shape method rebinds this wrapper to a new placement without validating the
		/// owner it is given.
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

		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			this.doc = doc;
			this.layout = layout;
		}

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
		/// Finds the native feature again on each call from the owner that the Set…Shape methods
		/// recorded. A missing owner gives null rather than an exception, and EnsureObject turns
		/// that null into ObjectDisposedException.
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
				// If Module1.amjt reports 3 for the hatch, indexes 0 to 2 resolve, while -1 or 3
				// give null.
				if (recordId >= 0)
				{
					long num = Module1.amjt(nativeHatchFeature);
					long num2 = recordId;
					if (num2 < num)
					{
						return (Feature2dBase*)Module1.amju(nativeHatchFeature, (int)num2);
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
			return CopyNativeFeature(3);
		}

		/// <summary>
		/// Region parts use the containing region shape's own native feature. Layout regions derive
		/// theirs from the layout's native layout, or get null when that layout is null. Other
		/// placements get null.
		/// </summary>
		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				return (Region2dFeature*)((IShapeClassAdaptor)regionShape).GetNativeFeature();
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				PartDrawingLayout* nativeLayout = layout.GetNativeLayout();
				if (nativeLayout == null)
				{
					return null;
				}
				return Module1.apfq(nativeLayout);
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
			return (Hatch2dFeature*)((IShapeClassAdaptor)hatchShape).GetNativeFeature();
		}

		public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				return null;
			}
			return masterComponent.GetNativeDrawComponent();
		}

		/// <summary>
		/// Three checks, each throwing ObjectDisposedException: a non-temporary shape needs a
		/// native draw document, every shape needs a native feature, and ShapeClass must map the
		/// feature's type to exactly this runtime type. The last check means a record now holding a
		/// different kind of feature is rejected.
		/// </summary>
		public virtual unsafe void EnsureObject()
		{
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

		/// <summary>
		/// Callers run EnsureObject first, so GetNativeFeature is not null here. Temporary shapes
		/// are judged by number alone. Document-bound shapes look the ID up in the native layer
		/// table and pass when a layer is found and Module1.aoda returns 0 for it. For BlockFeature
		/// and EntireTextBlock2dFeature, ID 0 is also accepted.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			bool result = false;
			FeatureType featureType = Module1.alem(GetNativeFeature());
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				switch (featureType)
				{
				case FeatureType.BlockFeature:
				case (FeatureType.EntireTextBlock2dFeature):
					// For BlockFeature and EntireTextBlock2dFeature, -1 breaks with result false,
					// while 0 and any positive ID fall through to true; every other type needs 1
					// or more.
					if (layerId != 0 && layerId < 1)
					{
						break;
					}
					result = true;
					break;
				default:
					if (layerId >= 1)
					{
						result = true;
					}
					break;
				}
			}
			else
			{
				LayerFeature* layer = Module1.aopg(Module1.alwi(GetNativeDrawDocument()), layerId);
				switch (featureType)
				{
				case FeatureType.BlockFeature:
				case (FeatureType.EntireTextBlock2dFeature):
					if (layerId == 0 || (layer != null && Module1.aoda(layer) == 0))
					{
						result = true;
					}
					break;
				default:
					if (layer != null && Module1.aoda(layer) == 0)
					{
						result = true;
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Native resources are released on both paths. DisposeManagedResources has no body, so
		/// both values of disposing do the same work.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManagedResources();
				this.ReleaseNativeResources();
			}
			else
			{
				this.ReleaseNativeResources();
			}
		}

		/// <summary>
		/// After releasing resources, GC.SuppressFinalize tells the runtime not to run a finalizer
		/// for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void DisposeManagedResources()
		{
		}
	}
}
