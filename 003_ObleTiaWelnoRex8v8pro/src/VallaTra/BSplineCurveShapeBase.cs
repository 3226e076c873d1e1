/*
 * Wraps a native drawing feature as a shape object that can be bound to one of several sources: a
 * top-level record of a drawing document, an element of a region or master draw component, a
 * layout's region, an outer or inner hatch boundary, or a temporary feature. One of the
 * Set...Shape methods records the source kind and the references it needs. GetNativeFeature then
 * resolves the native pointer again on each call rather than caching it. Most properties and
 * operations call EnsureObject first, which raises ObjectDisposedException once the document, the
 * feature or its type no longer matches this wrapper. Whether a member works, returns null or
 * throws depends on the bound kind.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract partial class BSplineCurveShapeBase : BSplineCurveShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document wrapper, used for layer, drawing and record lookups; Document returns it
		/// except for temporary shapes.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Source kind this wrapper is bound to. The Set...Shape methods set it, and almost every
		/// member reads it to decide how to reach the native feature.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Holds a record id for document shapes, an element index for region, master-component and
		/// hatch-inner-region shapes. Only the Document kind exposes it through RecordID.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		/// <summary>
		/// Parent region wrapper for the Region kind; recordId indexes into its native region.
		/// </summary>
		protected RegionShapeClass regionShape;

		/// <summary>
		/// Parent hatch wrapper for both hatch-region kinds; it supplies the hatch feature and, in
		/// Drawing, the drawing.
		/// </summary>
		protected HatchShapeClass hatchShape;

		/// <summary>
		/// Master component whose element at position recordId backs the MasterDrawComponent kind.
		/// </summary>
		protected MasterDrawComponentClass masterComponent;

		/// <summary>
		/// Layout whose region is this shape's feature for the LayoutRegion kind.
		/// </summary>
		protected LayoutClass layout;

		/// <summary>
		/// Feature pointer returned directly for the Temporary kind; it starts null in the
		/// constructor.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Attribute collection, built by the first Attributes read and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		/// <summary>
		/// Only document shapes report recordId here; every other kind gets -1, because for them
		/// recordId is an index and not a record id.
		/// </summary>
		public override unsafe IntPtr RecordID
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				IntPtr result;
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Document)
				{
					IntPtr intPtr = new IntPtr(this.recordId);
					result = intPtr;
				}
				else
				{
					result = new IntPtr(-1);
				}
				return result;
			}
		}

		public override unsafe int Number
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetFeatureNumber(this.GetNativeFeature());
			}
		}

		/// <summary>
		/// Available for document, master-component and temporary shapes; the region, layout and
		/// hatch kinds get null. The collection is created once, so later reads return the same
		/// instance.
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
				if (this.attributes == null)
				{
					this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
				}
				return this.attributes;
			}
		}

		/// <summary>
		/// Temporary shapes report null here instead of doc.
		/// </summary>
		public override ObleTia.WelnoRex.Document Document
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				return this.doc;
			}
		}

		/// <summary>
		/// Document shapes look up their drawing feature by record id and map its drawing id to a
		/// wrapper. Region and hatch kinds ask their parent wrapper. Master-component,
		/// layout-region, temporary and any other kind return null.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.Drawing Drawing
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region)
					{
						if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion || shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
						{
							return this.hatchShape.Drawing;
						}
						if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
						{
							return null;
						}
						return null;
					}
					else
					{
						return this.regionShape.Drawing;
					}
				}
				else
				{
					DrawingFeatureBase* ptr = NativeMethods.GetDrawingFeatureByRecordId(this.GetNativeDrawDocument(), this.recordId);
					return this.doc.GetDrawingByID(NativeMethods.GetDrawingId(ptr));
				}
			}
		}

		/// <summary>
		/// The getter resolves a layer only for kinds outside temporary and the region-like ones,
		/// such as document and master-component shapes; the rest get null. The setter rejects null
		/// and then goes through LayerID, so that setter's kind and validity checks apply.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.Layer Layer
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Feature2dBase* feature = this.GetNativeFeature();
					return this.doc.LayerTable.GetLayerByID(NativeMethods.GetLayerId(feature));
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
				LayerID = value.ID;
			}
		}

		/// <summary>
		/// Unlike Layer, the getter also serves temporary shapes; region-like kinds report -1.
		/// </summary>
		public override unsafe int LayerID
		{
			get
			{
				EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
				{
					Feature2dBase* feature = this.GetNativeFeature();
					return NativeMethods.GetLayerId(feature);
				}
				return -1;
			}
			set
			{
				EnsureObject();
				// Region-like kinds cannot have their layer changed through this wrapper.
				switch (shapeClassType)
				{
					case IShapeClassAdaptor.ShapeClassType.Region:
					case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
						throw new NotSupportedException();
				}
				// The check comes before the native call. An invalid id raises ArgumentException,
				// while a native refusal (result 0) raises InvalidOperationException.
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
				return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		/// <summary>
		/// A group level of 0 means the feature is in no draw group, so null comes back without a
		/// search. Otherwise the parent group's record id is mapped back to its wrapper through the
		/// document and cast to DrawGroupShape.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.DrawGroupShape DrawGroup
		{
			get
			{
				EnsureObject();
				ObleTia.WelnoRex.DrawGroupShape result;
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				int num = NativeMethods.GetGroupLevel(nativeFeature);
				if (num == 0)
				{
					result = null;
				}
				else
				{
					Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
					DrawGroup2dFeature* ptr = NativeMethods.GetParentDrawGroup(nativeFeature, nativeDrawDocument);
					if (ptr == null)
					{
						result = null;
					}
					else
					{
						result = (ObleTia.WelnoRex.DrawGroupShape)this.doc.FindShapeByRecordId(NativeMethods.GetRecordId((Feature2dBase*)ptr));
					}
				}
				return result;
			}
		}

		public override bool IsComposite
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		/// <summary>
		/// Move, Rotate and Scale all delegate to Transform with the same argument layout. Move
		/// passes scales of 1.0, an angle of 0.0 and two different points. Rotate and Scale pass
		/// the same point as the first and last argument.
		/// </summary>
		public override void Move(Point2d point1, Point2d point2)
		{
			this.Transform(point1, 1.0, 1.0, 0.0, point2);
		}

		public override void Rotate(Point2d point, double angle)
		{
			this.Transform(point, 1.0, 1.0, angle, point);
		}

		public override void Scale(Point2d point, double scaleX, double scaleY)
		{
			this.Transform(point, scaleX, scaleY, 0.0, point);
		}

		/// <summary>
		/// Only document shapes can be copied. The native copy returns the new record id, or -1 on
		/// failure, and the document then looks up the wrapper for that id.
		/// </summary>
		public override unsafe Shape Copy()
		{
			EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			long num = NativeMethods.CopyRecord(this.GetNativeDrawDocument(), this.recordId, 0, 1);
			if (num == -1L)
			{
				throw new InvalidOperationException();
			}
			return this.doc.FindShapeByRecordId(num);
		}

		/// <summary>
		/// Only document shapes can be deleted; a native result of 0 means the record was not
		/// removed.
		/// </summary>
		public override unsafe void Delete()
		{
			EnsureObject();
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				throw new NotSupportedException();
			}
			if (NativeMethods.DeleteRecord(this.GetNativeDrawDocument(), this.recordId, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Two feature types are refused. For the rest, ShapeClass.CreateShape builds a new shape
		/// object from the current native feature.
		/// </summary>
		public override unsafe Shape Clone()
		{
			EnsureObject();
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			FeatureType featureType = NativeMethods.GetFeatureType(nativeFeature);
			if (featureType == FeatureType.T_COMMENT || featureType == FeatureType.T_RESULTEIGENPROBLEM)
			{
				throw new NotSupportedException();
			}
			return ShapeClass.CreateShape(nativeFeature);
		}

		/// <summary>
		/// Each Set...Shape method stores one kind plus the references that kind needs, and
		/// GetNativeFeature later resolves the feature from exactly these.
		/// </summary>
		public virtual void SetDocumentShape(DocumentClass doc, long recordId)
		{
			this.doc = doc;
			this.recordId = recordId;
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Document;
		}

		/// <summary>
		/// Here recordId is the element index within the parent region.
		/// </summary>
		public virtual void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.Region;
			this.doc = doc;
			this.regionShape = regionShape;
			this.recordId = index;
		}

		/// <summary>
		/// Here recordId is the element position within the master component.
		/// </summary>
		public virtual void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
			this.doc = doc;
			this.masterComponent = master;
			this.recordId = pos;
		}

		/// <summary>
		/// No index is stored; the layout's own region is the feature, and recordId keeps whatever
		/// value it had.
		/// </summary>
		public virtual void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			this.doc = doc;
			this.layout = layout;
		}

		/// <summary>
		/// No index is stored; GetNativeFeature takes the hatch's outer region directly.
		/// </summary>
		public virtual void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchOuterRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
		}

		/// <summary>
		/// Here recordId is the inner region index, which GetNativeFeature range-checks.
		/// </summary>
		public virtual void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index)
		{
			this.shapeClassType = IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
			this.doc = doc;
			this.hatchShape = hatchShape;
			this.recordId = index;
		}

		/// <summary>
		/// Resolves the feature by kind: a document record by id; a region or master-component
		/// element by index under its parent; the layout's region itself; a hatch boundary through
		/// the parent hatch; or temporaryFeature. A null at any step gives null, which EnsureObject
		/// turns into ObjectDisposedException.
		/// </summary>
		public virtual unsafe Feature2dBase* GetNativeFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			Feature2dBase* result;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
			{
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region)
				{
					if (shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent)
					{
						if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
						{
							result = (Feature2dBase*)this.GetNativeRegionFeature();
						}
						else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
						{
							Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
							if (nativeHatchFeature == null)
							{
								result = null;
							}
							else
							{
								result = (Feature2dBase*)NativeMethods.GetHatchOuterRegion(nativeHatchFeature);
							}
						}
						else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
						{
							Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
							if (nativeHatchFeature == null)
							{
								result = null;
							}
							else
							{
								result = null;
								// The index must lie in [0, count). With 3 inner regions, index 2
								// gives the third one, while 3 or -1 give null.
								if (this.recordId >= 0L)
								{
									long num = NativeMethods.GetHatchInnerRegionCount(nativeHatchFeature);
									long num2 = this.recordId;
									if (num2 < num)
									{
										result = (Feature2dBase*)NativeMethods.GetHatchInnerRegion(nativeHatchFeature, (int)num2);
									}
								}
							}
						}
						else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
						{
							result = this.temporaryFeature;
						}
						else
						{
							result = null;
						}
					}
					else
					{
						DrawComponent2dFeatureDefine* nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
						if (nativeDrawComponentDefine == null)
						{
							result = null;
						}
						else
						{
							result = NativeMethods.GetComponentElement((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
						}
					}
				}
				else
				{
					Region2dFeature* nativeRegionFeature = this.GetNativeRegionFeature();
					if (nativeRegionFeature == null)
					{
						result = null;
					}
					else
					{
						result = NativeMethods.GetRegionElement(nativeRegionFeature, (int)this.recordId);
					}
				}
			}
			else
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					result = null;
				}
				else
				{
					result = NativeMethods.GetFeatureByRecordId(nativeDrawDocument, this.recordId);
				}
			}
			return result;
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return this.CopyNativeFeature(3);
		}

		/// <summary>
		/// For the Region kind this returns the parent wrapper's feature, which GetNativeFeature
		/// then indexes into. For LayoutRegion it is the layout's region, which is also this
		/// shape's own feature. Other kinds get null.
		/// </summary>
		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			Region2dFeature* result;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				result = null;
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Region)
			{
				result = (Region2dFeature*)((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
			}
			else if (shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion)
			{
				PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
				if (nativeLayout == null)
				{
					result = null;
				}
				else
				{
					result = NativeMethods.GetLayoutRegion(nativeLayout);
				}
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Both hatch-region kinds share the parent hatch's feature; GetNativeFeature makes the
		/// outer or inner choice.
		/// </summary>
		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			Hatch2dFeature* result;
			if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
			{
				result = null;
			}
			else
			{
				result = (Hatch2dFeature*)((IShapeClassAdaptor)this.hatchShape).GetNativeFeature();
			}
			return result;
		}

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

		/// <summary>
		/// Runs three checks in order. A non-temporary shape needs its draw document, any shape
		/// needs a resolvable feature, and that feature's type must map to this wrapper's own
		/// class. The last check catches a record or index that now holds a different kind of
		/// feature.
		/// </summary>
		public virtual unsafe void EnsureObject()
		{
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			if (this.GetNativeFeature() == null)
			{
				throw new ObjectDisposedException("");
			}
			if (ShapeClass.GetShapeClassType(NativeMethods.GetFeatureType(this.GetNativeFeature())) != base.GetType())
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
			this.UpdateNativeFeature(feature, 3);
		}

		/// <summary>
		/// Non-temporary shapes need an existing layer that is not flagged deleted, and comment
		/// features also accept 0. Temporary shapes are checked by range only: comment features
		/// accept any id of 0 or more, others need at least 1, so id 0 passes for a temporary
		/// comment but not for other temporary features.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			bool result = false;
			FeatureType featureType = NativeMethods.GetFeatureType(this.GetNativeFeature());
			if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
			{
				LayerFeature* ptr = NativeMethods.FindLayer(NativeMethods.GetLayerTable(this.GetNativeDrawDocument()), layerId);
				if (featureType != FeatureType.T_COMMENT && featureType != FeatureType.T_COMMENTSINGLE)
				{
					if (ptr != null && NativeMethods.GetLayerDeletedFlag(ptr) == 0)
					{
						result = true;
					}
				}
				else if (layerId == 0 || (ptr != null && NativeMethods.GetLayerDeletedFlag(ptr) == 0))
				{
					result = true;
				}
			}
			else if (featureType == FeatureType.T_COMMENT || featureType == FeatureType.T_COMMENTSINGLE)
			{
				if (layerId == 0 || layerId >= 1)
				{
					result = true;
				}
			}
			else if (layerId >= 1)
			{
				result = true;
			}
			return result;
		}

		private void DisposeCore()
		{
		}

		/// <summary>
		/// FinalizeCore runs on both paths; the empty DisposeCore runs only when disposing is true.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeCore();
				this.FinalizeCore();
			}
			else
			{
				this.FinalizeCore();
			}
		}

		/// <summary>
		/// Finalization is suppressed because Dispose(true) has already called FinalizeCore.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe BSplineCurveShapeBase()
		{
			this.temporaryFeature = null;
		}
	}
}
