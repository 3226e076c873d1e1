/*
 * Wraps one native 2D feature behind the managed Shape API. The feature is reached through one
 * owner: a document record, a child of a region, a position in a master draw component, a layout's
 * region, a hatch's outer or inner region, or a held temporary pointer. A Set...Shape method
 * records the owner kind, owner and index, and GetNativeFeature then looks up the pointer again
 * from that owner on each call. Most public members first call EnsureObject, which throws
 * ObjectDisposedException when the pointer can't be found or its feature type no longer maps to
 * this concrete class. Copy and Delete accept only document-owned shapes.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
	using WelnoRex = ObleTia.WelnoRex;

	internal abstract partial class ShapeAdapterBase : Shape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document, set by every Set...Shape method and used for layer, drawing and shape
		/// lookups.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Chooses which owner field and index GetNativeFeature reads, so it must be set by a
		/// Set...Shape method before other members are used.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Its meaning depends on shapeClassType: a record id for Document, a child index for
		/// Region and HatchInnerRegion, and a position for MasterDrawComponent; the other kinds
		/// ignore it.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		protected RegionShapeClass regionShape;

		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Returned unchanged by GetNativeFeature for the Temporary kind; starts null.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Created on first use by Attributes and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe ShapeAdapterBase()
		{
			temporaryFeature = null;
		}

		private void ReleaseManagedResources()
		{
		}

		/// <summary>
		/// Only document-owned shapes expose their record id; a region child with index 2, for
		/// example, still reports -1.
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
					IntPtr intPtr = new IntPtr(-1);
					result = intPtr;
				}
				return result;
			}
		}

		public unsafe override int Number
		{
			get
			{
				EnsureObject();
				return Module1.alpv(GetNativeFeature());
			}
		}

		/// <summary>
		/// Only Document, MasterDrawComponent and Temporary kinds get a collection; other kinds get
		/// null and no collection is created.
		/// </summary>
		public override WelnoRex.ShapeAttributeCollection Attributes
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document || shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent || shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					if (attributes == null)
					{
						attributes = new ShapeAttributeCollectionClass(doc, this);
					}
					return attributes;
				}
				return null;
			}
		}

		public override WelnoRex.Document Document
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
		/// Document shapes find their drawing through the native document, and region and
		/// hatch-region shapes ask their owning shape; LayoutRegion, MasterDrawComponent and
		/// Temporary shapes get null.
		/// </summary>
		public override unsafe WelnoRex.Drawing Drawing
		{
			get
			{
				EnsureObject();
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					DrawingFeatureBase* drawingFeature = Module1.alhq(GetNativeDrawDocument(), recordId);
					return doc.GetDrawingByID(Module1.alxs(drawingFeature));
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					return regionShape.Drawing;
				}
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return hatchShape.Drawing;
				}
				return null;
			}
		}

		public override unsafe WelnoRex.Layer Layer
		{
			get
			{
				EnsureObject();
				// Temporary and region-type kinds get null here, whereas LayerID below still reads
				// the native layer id for a temporary shape.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Feature2dBase* nativeFeature = GetNativeFeature();
					return doc.LayerTable.GetLayerByID(Module1.altm(nativeFeature));
				}
				return null;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				EnsureObject();
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					return Module1.altm(GetNativeFeature());
				}
				return -1;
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

		/// <summary>
		/// A zero result from the first native check, or no group feature found, gives null;
		/// otherwise the group is looked up by its record id through the document, and the cast
		/// throws InvalidCastException if a non-null shape of another type comes back.
		/// </summary>
		public unsafe override WelnoRex.DrawGroupShape DrawGroup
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
				DrawGroup2dFeature* ptr = Module1.apgh(nativeFeature, nativeDrawDocument);
				if (ptr == null)
				{
					return null;
				}
				return (WelnoRex.DrawGroupShape)doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)ptr));
			}
		}

		public abstract override bool IsComposite { get; }

		/// <summary>
		/// Passes point1 first and point2 last to Transform, with unit scales and a zero angle.
		/// </summary>
		public override void Move(WelnoRex.Geometry.Point2d point1, WelnoRex.Geometry.Point2d point2)
		{
			Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(WelnoRex.Geometry.Point2d point, double angle)
		{
			// Passes the same point in both positions, with unit scales.
			Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(WelnoRex.Geometry.Point2d point, double scaleX, double scaleY)
		{
			// Passes the same point in both positions, with a zero angle.
			Transform(point, scaleX, scaleY, 0.0, point);
		}

		public override unsafe Shape Copy()
		{
			EnsureObject();
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			// A return of -1 means the native copy failed; any other value is the new record id,
			// which the document turns into a managed shape.
			long num = Module1.apax(nativeDrawDocument, recordId, 0L, 1);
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
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			// A zero return means the native delete failed.
			if (Module1.alov(nativeDrawDocument, recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Builds a new managed shape over the same native feature pointer; layer-type features
		/// (Layer, LayerCop) are refused.
		/// </summary>
		public unsafe override Shape Clone()
		{
			EnsureObject();
			Feature2dBase* nativeFeature = GetNativeFeature();
			FeatureType fType = Module1.alem(nativeFeature);
			switch (fType)
			{
			case FeatureType.FeatureType_Layer:
			case FeatureType.FeatureType_LayerCop:
				throw new NotSupportedException();
			default:
				return ShapeClass.CreateShape(nativeFeature);
			}
		}

		/// <summary>
		/// Each Set method overwrites the kind but only the fields that kind uses, so fields stored
		/// by an earlier call stay set.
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
		/// LayoutRegion and HatchOuterRegion leave recordId unchanged because they don't read it.
		/// </summary>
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
		/// Finds the pointer fresh on each call and returns null instead of throwing when an owner
		/// can't supply its native object.
		/// </summary>
		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
			{
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				return Module1.algg(nativeDrawDocument, recordId);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				Region2dFeature* nativeRegionFeature = GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					return null;
				}
				// recordId is narrowed to int for the child lookup.
				return Module1.amhv(nativeRegionFeature, (int)recordId);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					return null;
				}
				return Module1.apfr((DrawingFeatureBase*)nativeDrawComponentDefine, recordId);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				return (Feature2dBase*)GetNativeRegionFeature();
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
			{
				Hatch2dFeature* nativeHatchFeature = GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					return null;
				}
				return (Feature2dBase*)Module1.amjs(nativeHatchFeature);
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				Hatch2dFeature* nativeHatchFeature2 = GetNativeHatchFeature();
				if (nativeHatchFeature2 == null)
				{
					return null;
				}
				// The inner index must be at least zero and below the count read from the hatch;
				// with a count of 3, indexes 0 to 2 resolve, while -1 or 3 give null.
				if (recordId >= 0L)
				{
					long num = Module1.amjt(nativeHatchFeature2);
					long num2 = recordId;
					if (num2 < num)
					{
						return (Feature2dBase*)Module1.amju(nativeHatchFeature2, (int)num2);
					}
				}
				return null;
			}
			if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				return temporaryFeature;
			}
			return null;
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return CopyNativeFeature(3);
		}

		/// <summary>
		/// A Region asks its owning region shape through the interface; a LayoutRegion reads from
		/// the layout's native layout and gets null if there is none.
		/// </summary>
		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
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

		/// <summary>
		/// Both hatch kinds take the owning hatch shape's native feature; every other kind gets
		/// null.
		/// </summary>
		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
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
		/// Runs three checks in order: the native document exists (skipped for Temporary), the
		/// feature pointer resolves, and its feature type maps to exactly this runtime class. The
		/// last check catches a record id or index that now points at a different kind of feature.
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
		/// Reads the feature type without calling EnsureObject first. Non-temporary shapes need a
		/// layer found in the document that passes the native zero check, and layer or layer-group
		/// features also accept 0. Temporary shapes skip the document: layer features accept any id
		/// of 0 or more, others 1 or more, so layerId 0 is rejected for a temporary line but
		/// accepted for a temporary layer.
		/// </summary>
		protected unsafe bool IsValidLayerID(int layerId)
		{
			bool result = false;
			FeatureType featureType = Module1.alem(GetNativeFeature());
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				LayerFeature* ptr = Module1.aopg(Module1.alwi(nativeDrawDocument), layerId);
				if (featureType == FeatureType.FeatureType_Layer || featureType == FeatureType.FeatureType_LayerGroup)
				{
					if (layerId == 0 || (ptr != null && Module1.aoda(ptr) == 0))
					{
						result = true;
					}
				}
				else if (ptr != null && Module1.aoda(ptr) == 0)
				{
					result = true;
				}
			}
			else
			{
				switch (featureType)
				{
				case FeatureType.FeatureType_Layer:
				case FeatureType.FeatureType_LayerGroup:
					if (layerId == 0 || layerId >= 1)
					{
						result = true;
					}
					break;
				default:
					if (layerId >= 1)
					{
						result = true;
					}
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Native resources are released on both paths; managed resources only when disposing is
		/// true.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseManagedResources();
				ReleaseNativeResources();
				return;
			}
			ReleaseNativeResources();
		}

		/// <summary>
		/// Suppresses finalization after the explicit release so native resources aren't released a
		/// second time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
