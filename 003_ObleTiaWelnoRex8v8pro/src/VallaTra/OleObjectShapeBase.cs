/*
 * Wraps one native OLE-object feature as a managed shape, finding that feature again on every
 * access except in the Temporary case. A Set*Shape call stores the location and its kind in
 * shapeClassType: a document record, a region or hatch index, a master-component position, or a
 * layout's region. GetNativeFeature resolves that location through the parent object. EnsureObject
 * rejects a missing or mismatched feature, and every public member calls it before working on the
 * feature through Module1.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract partial class OleObjectShapeBase : OleObjectShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document, consulted for layer, drawing and shape lookups.
		/// </summary>
		protected DocumentClass doc;
		/// <summary>
		/// Selects which location fields apply and how recordId is interpreted; written by the
		/// Set*Shape methods here.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;
		/// <summary>
		/// Holds a record ID for Document, an index for Region and HatchInnerRegion, and a position
		/// for MasterDrawComponent.
		/// </summary>
		protected long recordId;
		protected DrawGroupShapeClass groupShape;
		protected RegionShapeClass regionShape;
		protected HatchShapeClass hatchShape;
		protected MasterDrawComponentClass masterComponent;
		protected LayoutClass layout;
		/// <summary>
		/// Read only for the Temporary kind; the constructor sets it to null.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;
		/// <summary>
		/// Attribute collection, built the first time Attributes is read and then reused.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe OleObjectShapeBase()
		{
			temporaryFeature = null;
		}

		private void DisposeManaged()
		{
		}

		public override IntPtr RecordID
		{
			get
			{
				EnsureObject();
				// Only Document shapes expose recordId. Example: a HatchInnerRegion wrapper
				// holding index 1 still answers -1.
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
				// Runs after EnsureObject, so alpv gets the resolved, non-null feature.
				return Module1.alpv(GetNativeFeature());
			}
		}

		public override ShapeAttributeCollection Attributes
		{
			get
			{
				EnsureObject();
				// Document, MasterDrawComponent and Temporary shapes carry attributes; every other
				// kind returns null.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				// Built once and cached, so callers share one collection per wrapper.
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
				// Temporary shapes hide their document and return null.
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
				// A Document shape's drawing comes from alhq and alxs on the native document.
				// Region and hatch kinds defer to their owner; the remaining kinds have no
				// drawing.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					DrawingFeatureBase* ptr = Module1.alhq(GetNativeDrawDocument(), recordId);
					return doc.GetDrawingByID(Module1.alxs(ptr));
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

		public override unsafe Layer Layer
		{
			get
			{
				EnsureObject();
				// Layer lookup is skipped for Temporary and the four region kinds. Other kinds
				// pass the altm layer ID to the layer table.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Feature2dBase* nativeFeature = GetNativeFeature();
					return doc.LayerTable.GetLayerByID(Module1.altm(nativeFeature));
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
				// Checks for null, then hands the layer's ID to LayerID, which does the validation
				// and the write.
				LayerID = value.ID;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				EnsureObject();
				// Region kinds report -1, but Temporary reads the native ID, so LayerID can be set
				// while Layer is null.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return -1;
				}
				Feature2dBase* nativeFeature = GetNativeFeature();
				return Module1.altm(nativeFeature);
			}
			set
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region || shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					throw new NotSupportedException();
				}
				// Rejects region kinds first, then layer IDs that IsValidLayerID refuses. A zero
				// result from SetFeatureLayerID means the native write failed.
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
				// A zero from amgi ends the lookup with null.
				if (Module1.amgi(nativeFeature) == 0)
				{
					return null;
				}
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				// apgh finds the enclosing group feature. Its alen record ID is turned back into a
				// managed shape, which must be a DrawGroupShape for the cast to succeed.
				DrawGroup2dFeature* ptr = Module1.apgh(nativeFeature, nativeDrawDocument);
				if (ptr == null)
				{
					return null;
				}
				return (DrawGroupShape)doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)ptr));
			}
		}

		public override bool IsComposite => default(bool);

		/// <summary>
		/// Move, Rotate and Scale reduce to one Transform call each, with 1.0 scales or a 0.0 angle
		/// where an operation leaves them unchanged. Rotate and Scale use the same point as first
		/// and last argument.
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

		public override unsafe Shape Copy()
		{
			EnsureObject();
			// Copying is limited to Document shapes. apax answers -1 on failure, or else the new
			// record ID, which the document turns into a wrapper.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			long num = Module1.apax(GetNativeDrawDocument(), recordId, 0L, 1);
			if (num == -1)
			{
				throw new InvalidOperationException();
			}
			return doc.FindShapeByRecordId(num);
		}

		public override unsafe void Delete()
		{
			EnsureObject();
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			// A zero result from alov is reported as InvalidOperationException.
			if (Module1.alov(GetNativeDrawDocument(), recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		public override unsafe Shape Clone()
		{
			EnsureObject();
			Feature2dBase* nativeFeature = GetNativeFeature();
			FeatureType featureType = Module1.alem(nativeFeature);
			// Any shape kind can be cloned, except when the feature type is Region or InnerRegion.
			switch (featureType)
			{
			default:
				return ShapeClass.CreateShape(nativeFeature);
			case FeatureType.Region:
			case FeatureType.InnerRegion:
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// A Set*Shape call must precede use of the public members, which all go through
		/// EnsureObject. Each call writes only the fields its kind reads; older values in other
		/// fields stay.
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

		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			// Resolves the pointer per kind through the parent object, answering null when the
			// parent cannot supply one.
			switch (shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			{
				Draw2dDocument* nativeDrawDocument2 = GetNativeDrawDocument();
				if (nativeDrawDocument2 == null)
				{
					return null;
				}
				return Module1.algg(nativeDrawDocument2, recordId);
			}
			case IShapeClassAdaptor.ShapeClassType.Region:
			{
				Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}
				// recordId is cast to int before amhv receives it.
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
				// A layout region is its own region feature, so no index is involved.
				return (Feature2dBase*)GetNativeRegionFeature();
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			{
				Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
				if (nativeHatchFeature2 == null)
				{
					return null;
				}
				return (Feature2dBase*)Module1.amjs(nativeHatchFeature2);
			}
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
			{
				Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				// The index must be non-negative and below amjt's result. Example: recordId 5 with
				// amjt returning 2 falls through to null, and EnsureObject then throws
				// ObjectDisposedException.
				if (recordId >= 0)
				{
					long num = Module1.amjt(nativeHatchFeature);
					long num2 = recordId;
					if (num2 < num)
					{
						return (Feature2dBase*)Module1.amju(nativeHatchFeature, (int)num2);
					}
				}
				break;
			}
			case IShapeClassAdaptor.ShapeClassType.Temporary:
				return temporaryFeature;
			}
			return null;
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			// Passes the fixed argument 3 to the two-argument overload, as UpdateNativeFeature
			// does.
			return CopyNativeFeature(3);
		}

		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return null;
			}
			// Region takes the parent region's native feature; LayoutRegion takes apfq of the
			// layout's native layout, or null when that layout is gone.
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
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				return null;
			}
			// Outer and inner hatch regions read the same parent hatch feature.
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

		public virtual unsafe void EnsureObject()
		{
			// The wrapper counts as disposed if the native document is gone (Temporary excepted),
			// if the feature cannot be resolved, or if its type maps to a different wrapper class.
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = GetNativeFeature();
			if (nativeFeature == null)
			{
				throw new ObjectDisposedException("");
			}
			// This type check keeps the wrapper from working on a feature of another kind now
			// found at the same location.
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

		protected unsafe bool IsValidLayerID(int layerId)
		{
			// There is no null check here, so callers such as the LayerID setter must run
			// EnsureObject beforehand.
			FeatureType featureType = Module1.alem(GetNativeFeature());
			bool result = false;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				LayerFeature* ptr = Module1.aopg(Module1.alwi(nativeDrawDocument), layerId);
				switch (featureType)
				{
				case FeatureType.HatchRegion:
				case FeatureType.Region:
					// Outside Temporary, the ID must resolve through aopg and give aoda == 0.
					// Region and HatchRegion additionally allow 0.
					if (layerId == 0 || (ptr != null && Module1.aoda(ptr) == 0))
					{
						result = true;
					}
					break;
				default:
					if (ptr != null && Module1.aoda(ptr) == 0)
					{
						result = true;
					}
					break;
				}
			}
			else
			{
				// Temporary shapes have no document, so only the range is checked: 1 and above,
				// plus 0 for Region and HatchRegion.
				switch (featureType)
				{
				default:
					if (1 <= layerId)
					{
						result = true;
					}
					break;
				case FeatureType.HatchRegion:
				case FeatureType.Region:
					if (layerId == 0 || 1 <= layerId)
					{
						result = true;
					}
					break;
				}
			}
			return result;
		}

		protected virtual void Dispose(bool disposing)
		{
			// Managed cleanup runs only when disposing; native release runs on both paths.
			if (disposing)
			{
				DisposeManaged();
				ReleaseNativeResources();
			}
			else
			{
				ReleaseNativeResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Prevents a later finalizer pass once native resources are already released.
			GC.SuppressFinalize(this);
		}
	}
}
