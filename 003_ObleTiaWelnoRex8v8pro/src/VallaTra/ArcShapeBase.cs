/*
 * Wraps one native 2D feature as a managed arc shape. The feature can sit directly in a document,
 * inside a region, in a master draw component, in a layout region, on a hatch edge, or unattached
 * as a temporary feature. A Set...Shape method records which kind applies, together with the owner
 * object and an index. GetNativeFeature works out the native pointer again on each call from that
 * stored state. Almost every public member first calls EnsureObject, which throws
 * ObjectDisposedException when the pointer can no longer be found or now belongs to a feature of
 * another kind.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VallaTra
{
	internal abstract partial class ArcShapeBase : ArcShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document. Document returns it for every kind except Temporary, and the layer and
		/// style lookups go through its tables.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Decides how GetNativeFeature locates the native feature and which members are supported.
		/// The Set...Shape methods write it.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Its meaning depends on the kind. It is the document record id for Document, the child
		/// index for Region and HatchInnerRegion, and the position in the component definition for
		/// MasterDrawComponent. LayoutRegion and HatchOuterRegion do not read it.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		/// <summary>
		/// Parent region. For the Region kind it is used to reach the containing native region
		/// feature and the Drawing.
		/// </summary>
		protected RegionShapeClass regionShape;

		/// <summary>
		/// Parent hatch, shared by both hatch edge kinds.
		/// </summary>
		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Native feature returned as-is for the Temporary kind. The constructor sets it to null,
		/// so a temporary shape with no feature fails EnsureObject.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Cached attribute collection, created on the first Attributes read for the kinds that
		/// support attributes.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe ArcShapeBase()
		{
			this.temporaryFeature = null;
		}

		[DebuggerNonUserCode]
		private void ReleaseManagedResources()
		{
		}

		[DebuggerNonUserCode]
		public override IntPtr RecordID
		{
			get
			{
				this.EnsureObject();
				IntPtr result;
				// Only document shapes have a real record id; every other kind reports -1.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					result = new IntPtr(this.recordId);
				}
				else
				{
					result = new IntPtr(-1L);
				}
				return result;
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int Number
		{
			get
			{
				this.EnsureObject();
				return SDK.Feature2dBase_GetNumber(this.GetNativeFeature());
			}
		}

		[DebuggerNonUserCode]
		public override ShapeAttributeCollection Attributes
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				ShapeAttributeCollection result;
				// Only Document, MasterDrawComponent and Temporary shapes carry attributes.
				// Region, layout and hatch sub-shapes get null.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					if (this.attributes == null)
					{
						this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
					}
					result = this.attributes;
				}
				return result;
			}
		}

		[DebuggerNonUserCode]
		public override Document Document
		{
			get
			{
				this.EnsureObject();
				Document result;
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					result = this.doc;
				}
				return result;
			}
		}

		[DebuggerNonUserCode]
		public override unsafe ObleTia.WelnoRex.Drawing Drawing
		{
			get
			{
				this.EnsureObject();
				ObleTia.WelnoRex.Drawing result;
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Document shapes find their drawing through the native record. Region and hatch
				// sub-shapes use their parent's drawing. The remaining kinds belong to no drawing
				// and return null.
				switch (shapeClassType)
				{
				case IShapeClassAdaptor.ShapeClassType.Document:
				{
					DrawingFeatureBase* drawing = SDK.Draw2dDocument_getDrawing(this.GetNativeDrawDocument(), this.recordId);
					// The native drawing id is turned into the managed Drawing object through the
					// document's lookup.
					result = this.doc.GetDrawingByID((int)SDK.DrawingFeatureBase_getDrawingId(drawing));
					break;
				}
				case IShapeClassAdaptor.ShapeClassType.Region:
					result = this.regionShape.Drawing;
					break;
				case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
				case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
					result = this.hatchShape.Drawing;
					break;
				case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
				case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
				case IShapeClassAdaptor.ShapeClassType.Temporary:
					result = null;
					break;
				default:
					result = null;
					break;
				}
				return result;
			}
		}

		[DebuggerNonUserCode]
		public override unsafe Layer Layer
		{
			get
			{
				this.EnsureObject();
				Layer result;
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// A Layer object is resolved only for kinds other than Temporary and the region or
				// hatch sub-shapes. Temporary shapes return null here, although LayerID still
				// reads their number.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					result = this.doc.LayerTable.GetLayerByID((int)SDK.Feature2dBase_GetLayerNumber(nativeFeature));
				}
				else
				{
					result = null;
				}
				return result;
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Goes through LayerID, so the kind check, the id validation and the native write
				// are all done in one place.
				LayerID = value.ID;
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int LayerID
		{
			get
			{
				this.EnsureObject();
				int result;
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Region, layout and hatch sub-shapes have no layer of their own and report -1.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					result = (int)SDK.Feature2dBase_GetLayerNumber(this.GetNativeFeature());
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set
			{
				EnsureObject();
				// The order of checks matters. Unsupported kinds are rejected before the id is
				// validated. The native write runs only for an id that IsValidLayerID accepts, and
				// a zero return from that write becomes InvalidOperationException.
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

		[DebuggerNonUserCode]
		public override bool IsTemporary
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				this.EnsureObject();
				return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		[DebuggerNonUserCode]
		public override unsafe DrawGroupShape DrawGroup
		{
			get
			{
				this.EnsureObject();
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				DrawGroupShape result;
				// A zero group state means the feature is not in a draw group, so the native group
				// lookup is skipped.
				if (SDK.Shape2dFeature_getDrawGroupState(nativeFeature) == 0)
				{
					result = null;
				}
				else
				{
					Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
					DrawGroup2dFeature* drawGroup = SDK.Shape2dFeature_getDrawGroup(nativeFeature, nativeDrawDocument);
					if (drawGroup == null)
					{
						result = null;
					}
					else
					{
						// The group's record id is mapped back to the document's managed shape.
						// The cast expects that record to be a draw group.
						result = (DrawGroupShape)this.doc.FindShapeByRecordId(SDK.DrawGroup2dFeature_getRecord((Feature2dBase*)drawGroup));
					}
				}
				return result;
			}
		}

		[DebuggerNonUserCode]
		public override bool IsComposite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		[DebuggerNonUserCode]
		public override void Move(Point2d point1, Point2d point2)
		{
			// A move is a transform with unit scales and zero angle, in which only the two points
			// differ.
			Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		[DebuggerNonUserCode]
		public override void Rotate(Point2d point, double angle)
		{
			// Rotation uses the same point as both base and target, with unit scales.
			Transform(point, 1.0, 1.0, angle, point);
		}

		[DebuggerNonUserCode]
		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			Transform(point, scaleX, scaleY, 0.0, point);
		}

		[DebuggerNonUserCode]
		public override unsafe Shape Copy()
		{
			this.EnsureObject();
			Shape result;
			// Only document shapes can be duplicated, because the native duplicate call works on a
			// document record id.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			long num = SDK.Draw2dDocument_duplicateDraw2dFeature(this.GetNativeDrawDocument(), this.recordId, 0L, 1);
			// -1 is the native failure value. Any other return is a new record id, which is
			// wrapped through the document's shape lookup.
			if (num == -1L)
			{
				throw new InvalidOperationException();
			}
			result = this.doc.FindShapeByRecordId(num);
			return result;
		}

		[DebuggerNonUserCode]
		public override unsafe void Delete()
		{
			this.EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			// A zero return from the native delete means nothing was removed.
			if (SDK.Draw2dDocument_deleteDraw2dFeature(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		[DebuggerNonUserCode]
		public override unsafe Shape Clone()
		{
			this.EnsureObject();
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			FeatureType featureType = SDK.Feature2dBase_getType(nativeFeature);
			// Layout connectors are rejected. Every other feature type is passed to
			// ShapeClass.CreateShape together with the current native pointer.
			switch (featureType)
			{
			case FeatureType.FTYPE_LAYOUT_CONNECTOR:
			case FeatureType.FTYPE_LAYOUT_REGION_CONNECTOR:
				throw new NotSupportedException();
			}
			return ShapeClass.CreateShape(nativeFeature);
		}

		/// <summary>
		/// None of the Set...Shape methods clear the owner fields of other kinds. Only
		/// shapeClassType decides which of those fields GetNativeFeature reads.
		/// </summary>
		[DebuggerNonUserCode]
		public virtual void SetDocumentShape(DocumentClass doc, long recordId)
		{
			this.doc = doc;
			this.recordId = recordId;
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
		}

		[DebuggerNonUserCode]
		public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
			this.doc = doc;
			this.regionShape = regionShape;
			this.recordId = index;
		}

		[DebuggerNonUserCode]
		public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
			this.doc = doc;
			this.masterComponent = master;
			this.recordId = pos;
		}

		[DebuggerNonUserCode]
		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			this.doc = doc;
			this.layout = layout;
		}

		[DebuggerNonUserCode]
		public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
		{
			// A hatch has only one outer edge, so no index is stored.
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
		}

		[DebuggerNonUserCode]
		public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
			this.recordId = index;
		}

		[DebuggerNonUserCode]
		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			Feature2dBase* result;
			// Each kind is resolved through its owner. A missing owner pointer gives null rather
			// than an exception, and EnsureObject then reports the shape as disposed.
			switch (this.shapeClassType)
			{
			case IShapeClassAdaptor.ShapeClassType.Document:
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					result = null;
				}
				else
				{
					result = SDK.Draw2dDocument_getFeature(nativeDrawDocument, this.recordId);
				}
				break;
			}
			case IShapeClassAdaptor.ShapeClassType.Region:
			{
				Region2dFeature* nativeRegionFeature = this.GetNativeRegionFeature();
				if (nativeRegionFeature == null)
				{
					result = null;
				}
				else
				{
					// The long index is narrowed to int for the native container call.
					result = SDK.RcFeatureContainer_getFeatureAt(nativeRegionFeature, (int)this.recordId);
				}
				break;
			}
			case IShapeClassAdaptor.ShapeClassType.MasterDrawComponent:
			{
				DrawComponent2dFeatureDefine* nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
				if (nativeDrawComponentDefine == null)
				{
					result = null;
				}
				else
				{
					result = SDK.DrawingDefineContainer_getFeature((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
				}
				break;
			}
			case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
				// For LayoutRegion the region feature itself is the shape's feature.
				result = (Feature2dBase*)this.GetNativeRegionFeature();
				break;
			case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
			{
				Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
				if (nativeHatchFeature == null)
				{
					result = null;
				}
				else
				{
					result = (Feature2dBase*)SDK.Hatch2dFeature_getOuterEdge(nativeHatchFeature);
				}
				break;
			}
			case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
			{
				Hatch2dFeature* nativeHatchFeature2 = this.GetNativeHatchFeature();
				if (nativeHatchFeature2 == null)
				{
					result = null;
				}
				else
				{
					result = null;
					// The inner edge index must lie in [0, size). For example, with three inner
					// edges, indexes 0 to 2 resolve, while 3 or -1 give null.
					if (this.recordId >= 0L)
					{
						long num = SDK.Hatch2dFeature_getInnerEdgeSize(nativeHatchFeature2);
						if (this.recordId < num)
						{
							result = (Feature2dBase*)SDK.Hatch2dFeature_getInnerEdge(nativeHatchFeature2, (int)this.recordId);
						}
					}
				}
				break;
			}
			case IShapeClassAdaptor.ShapeClassType.Temporary:
				result = this.temporaryFeature;
				break;
			default:
				result = null;
				break;
			}
			return result;
		}

		[DebuggerNonUserCode]
		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return this.CopyNativeFeature((ushort)3);
		}

		[DebuggerNonUserCode]
		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			Region2dFeature* result;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				result = null;
			}
			else
			{
				// A Region shape's container is its parent region's native feature, reached
				// through the parent's adaptor. A LayoutRegion shape asks the layout for its
				// region feature, and a null layout pointer gives null.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
				{
					result = (Region2dFeature*)((IShapeClassAdaptor)((Shape)this.regionShape)).GetNativeFeature();
				}
				else
				{
					if (shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
					{
						result = null;
					}
					else
					{
						PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
						if (nativeLayout == null)
						{
							result = null;
						}
						else
						{
							result = SDK.PartDrawingLayout_getRegionFeature(nativeLayout);
						}
					}
				}
			}
			return result;
		}

		[DebuggerNonUserCode]
		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			Hatch2dFeature* result;
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && this.shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				result = null;
			}
			else
			{
				// Both hatch edge kinds use the parent hatch's native feature. GetNativeFeature
				// then picks the outer or inner edge from it.
				result = (Hatch2dFeature*)((IShapeClassAdaptor)((Shape)this.hatchShape)).GetNativeFeature();
			}
			return result;
		}

		[DebuggerNonUserCode]
		public virtual unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine()
		{
			DrawComponent2dFeatureDefine* result;
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
			{
				result = null;
			}
			else
			{
				result = this.masterComponent.GetNativeDrawComponent();
			}
			return result;
		}

		[DebuggerNonUserCode]
		public virtual unsafe void EnsureObject()
		{
			// Temporary shapes have no document, so only they skip the document check.
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			if (nativeFeature == null)
			{
				throw new ObjectDisposedException("");
			}
			// The shape class mapped from the native feature type must equal this object's runtime
			// type. A record now holding a feature of another type is treated as disposed.
			if (ShapeClass.GetShapeClassType(SDK.Feature2dBase_getType(nativeFeature)) != base.GetType())
			{
				throw new ObjectDisposedException("");
			}
		}

		[DebuggerNonUserCode]
		public virtual IShapeClassAdaptor.ShapeClassType GetClassType()
		{
			return this.shapeClassType;
		}

		[DebuggerNonUserCode]
		public virtual unsafe void UpdateNativeFeature(Feature2dBase* feature)
		{
			this.UpdateNativeFeature(feature, (ushort)3);
		}

		[DebuggerNonUserCode]
		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			bool flag = false;
			// In a document, layout connectors and hatch outer edges may also use layer 0. Other
			// features need a layer that exists and is not hidden.
			FeatureType featureType = SDK.Feature2dBase_getType(this.GetNativeFeature());
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				LayerFeature* layer = SDK.DocumentFeatureContainer_getLayer(SDK.Draw2dDocument_getDocumentFeatures(this.GetNativeDrawDocument()), layerId);
				FeatureType featureType2 = featureType;
				switch (featureType2)
				{
				case FeatureType.FTYPE_LAYOUT_CONNECTOR:
				case FeatureType.FTYPE_HATCH_OUTEREDGE:
					if (layerId == 0 || (layer != null && SDK.LayerFeature_getHidden(layer) == 0))
					{
						flag = true;
					}
					break;
				default:
					if (layer != null && SDK.LayerFeature_getHidden(layer) == 0)
					{
						flag = true;
					}
					break;
				}
			}
			else
			{
				// Temporary shapes are not checked against a layer table, only against the id
				// range. The two special feature types accept any non-negative id, while others
				// need 1 or more, so 0 is rejected for them.
				switch (featureType)
				{
				case FeatureType.FTYPE_LAYOUT_CONNECTOR:
				case FeatureType.FTYPE_HATCH_OUTEREDGE:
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

		[DebuggerNonUserCode]
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		[HandleProcessCorruptedStateExceptions]
		[DebuggerNonUserCode]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native resources are released on both paths. The managed release runs only during
			// explicit disposal, because other managed objects may already have been finalized
			// when the finalizer runs.
			if (disposing)
			{
				this.ReleaseManagedResources();
				this.ReleaseNativeResources();
			}
			else
			{
				this.ReleaseNativeResources();
			}
		}

		~ArcShapeBase()
		{
			this.Dispose(false);
		}
	}
}
