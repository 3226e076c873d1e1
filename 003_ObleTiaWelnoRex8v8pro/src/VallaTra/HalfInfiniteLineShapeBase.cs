/*
 * Backs a half-infinite line shape with a native feature that one of several owners holds: a
 * document record, a region, a master draw component, a layout, a hatch outer or inner region, or
 * a temporary feature, chosen by shapeClassType. A Set...Shape method fixes the owner, and
 * afterwards GetNativeFeature resolves the feature from that owner again on every call. Most
 * public members start with EnsureObject, which throws ObjectDisposedException once the document
 * or feature is gone or the feature's type no longer matches this class. Members that only fit
 * document shapes, such as Copy and Delete, throw NotSupportedException for other owners. Getters
 * that do not apply return null or -1.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract partial class HalfInfiniteLineShapeBase : HalfInfiniteLineShape, IShapeClassAdaptor, IDisposable
	{
		/// <summary>
		/// Owning document, used to look up layers, drawings, shapes, colors and tables by number
		/// or id.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Decides how GetNativeFeature finds the feature and which members apply; the Set...Shape
		/// methods assign it.
		/// </summary>
		protected IShapeClassAdaptor.ShapeClassType shapeClassType;

		/// <summary>
		/// Its meaning depends on shapeClassType: the record id for Document, the child index for
		/// Region and HatchInnerRegion, and the position inside the master for MasterDrawComponent.
		/// LayoutRegion and HatchOuterRegion leave it untouched.
		/// </summary>
		protected long recordId;

		protected DrawGroupShapeClass groupShape;

		protected RegionShapeClass regionShape;

		protected HatchShapeClass hatchShape;

		protected MasterDrawComponentClass masterComponent;

		protected LayoutClass layout;

		/// <summary>
		/// Returned by GetNativeFeature for Temporary shapes; while it is null, a Temporary shape
		/// fails EnsureObject.
		/// </summary>
		protected unsafe Feature2dBase* temporaryFeature;

		/// <summary>
		/// Built on the first Attributes read and reused afterwards.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		public unsafe HalfInfiniteLineShapeBase() : base()
		{
			this.temporaryFeature = null;
		}

		private void DisposeManaged()
		{
		}

		public override IntPtr RecordID
		{
			get
			{
				this.EnsureObject();
				// Only document shapes hold a real record id. Every other owner reports -1,
				// because recordId then holds an index or position instead.
				bool flag = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Document;
				IntPtr result;
				if (flag)
				{
					result = new IntPtr(this.recordId);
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
				// Attributes exist for Document, MasterDrawComponent and Temporary shapes; region,
				// layout-region and hatch children get null.
				bool flag = shapeClassType != IShapeClassAdaptor.ShapeClassType.Document && shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent && shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary;
				ShapeAttributeCollection result;
				if (flag)
				{
					result = null;
				}
				else
				{
					bool flag2 = this.attributes == null;
					if (flag2)
					{
						this.attributes = new ShapeAttributeCollectionClass(this.doc, this);
					}
					result = this.attributes;
				}
				return result;
			}
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				// Temporary shapes report no document, even though doc may hold a value.
				bool flag = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				Document result;
				if (flag)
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

		public override unsafe Drawing Drawing
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				Drawing result;
				// Document shapes read their drawing record with alhq and pass alxs of it to
				// GetDrawingByID. Region and hatch children use their parent shape's Drawing.
				// Master-component, layout-region and temporary shapes get null.
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Document)
				{
					if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Region)
					{
						if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
						{
							result = null;
						}
						else
						{
							result = this.hatchShape.Drawing;
						}
					}
					else
					{
						result = this.regionShape.Drawing;
					}
				}
				else
				{
					DrawingFeatureBase* ptr = Module1.alhq(this.GetNativeDrawDocument(), this.recordId);
					result = this.doc.GetDrawingByID(Module1.alxs(ptr));
				}
				return result;
			}
		}

		public override unsafe Layer Layer
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Temporary, region, layout-region and hatch children report no layer; the others
				// resolve the number read by altm through the document's LayerTable.
				bool flag = shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
				Layer layerByID;
				if (flag)
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					layerByID = this.doc.LayerTable.GetLayerByID(Module1.altm(nativeFeature));
				}
				else
				{
					layerByID = null;
				}
				return layerByID;
			}
			set
			{
				this.EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Routing through LayerID applies the same owner, validity and native checks as
				// setting the number directly.
				this.LayerID = value.ID;
			}
		}

		public override unsafe int LayerID
		{
			get
			{
				this.EnsureObject();
				IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
				// Unlike Layer, this returns the stored number for Temporary shapes; only region,
				// layout-region and hatch children report -1.
				bool flag = shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
				int result;
				if (flag)
				{
					result = Module1.altm(this.GetNativeFeature());
				}
				else
				{
					result = -1;
				}
				return result;
			}
			set
			{
				this.EnsureObject();
				// The checks run in a fixed order: unsupported owner, then IsValidLayerID, then
				// the native setter. A bad id on a region child therefore raises
				// NotSupportedException, not ArgumentException.
				switch (this.shapeClassType)
				{
					case IShapeClassAdaptor.ShapeClassType.Region:
					case IShapeClassAdaptor.ShapeClassType.LayoutRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchOuterRegion:
					case IShapeClassAdaptor.ShapeClassType.HatchInnerRegion:
						throw new NotSupportedException();
				}
				if (!this.IsValidLayerID(value))
				{
					throw new ArgumentException();
				}
				if (SetFeatureLayerID(this.GetNativeFeature(), value) == 0)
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
				this.EnsureObject();
				return this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
			}
		}

		public override unsafe DrawGroupShape DrawGroup
		{
			get
			{
				this.EnsureObject();
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				// A zero from amgi yields null without further lookup. Otherwise the group feature
				// comes from apgh, and its record id, read by alen, is resolved to the managed
				// shape through the document.
				bool flag = Module1.amgi(nativeFeature) == 0;
				DrawGroupShape result;
				if (flag)
				{
					result = null;
				}
				else
				{
					Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
					DrawGroup2dFeature* ptr = Module1.apgh(nativeFeature, nativeDrawDocument);
					bool flag2 = ptr == null;
					if (flag2)
					{
						result = null;
					}
					else
					{
						Shape shape = this.doc.FindShapeByRecordId(Module1.alen((Feature2dBase*)ptr));
						// The cast throws InvalidCastException if the shape found is not a
						// DrawGroupShape.
						result = (DrawGroupShape)shape;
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
		/// Move, Rotate and Scale all call Transform. Move passes point1 first and point2 last,
		/// with scales 1.0 and angle 0.0. Rotate and Scale pass the same point in both positions
		/// and vary only the angle or the scales.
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

		public override unsafe Shape Copy()
		{
			this.EnsureObject();
			// Copy works only on document records. A -1 from apax means the copy failed; any other
			// value is the new record id, which is looked up in the document.
			bool flag = this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document;
			if (flag)
			{
				throw new NotSupportedException();
			}
			long num = Module1.apax(this.GetNativeDrawDocument(), this.recordId, 0L, 1);
			bool flag2 = num == -1L;
			if (flag2)
			{
				throw new InvalidOperationException();
			}
			return this.doc.FindShapeByRecordId(num);
		}

		public override unsafe void Delete()
		{
			this.EnsureObject();
			bool flag = this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Document;
			if (flag)
			{
				throw new NotSupportedException();
			}
			// A zero return from alov means the delete failed and raises
			// InvalidOperationException.
			bool flag2 = Module1.alov(this.GetNativeDrawDocument(), this.recordId, 1) == 0;
			if (flag2)
			{
				throw new InvalidOperationException();
			}
		}

		public override unsafe Shape Clone()
		{
			this.EnsureObject();
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			FeatureType featureType = Module1.alem(nativeFeature);
			FeatureType featureType2 = featureType;
			// Draw components and images are refused; every other feature type goes to
			// ShapeClass.CreateShape with the live native feature.
			switch (featureType2)
			{
			case FeatureType.DrawComponent:
			case FeatureType.Image:
				throw new NotSupportedException();
			}
			return ShapeClass.CreateShape(nativeFeature);
		}

		/// <summary>
		/// Each Set...Shape method rebinds the wrapper without clearing fields from an earlier
		/// binding. After a rebind, only the fields that belong to the new shapeClassType are
		/// meaningful.
		/// </summary>
		public virtual void SetDocumentShape(DocumentClass doc, long recordId)
		{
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

		/// <summary>
		/// LayoutRegion and HatchOuterRegion take no index, because their feature is found from the
		/// owner alone.
		/// </summary>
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

		/// <summary>
		/// The pointer is not cached, so it always follows the owner's current state. Any missing
		/// owner feature or unknown shapeClassType yields null, which EnsureObject turns into
		/// ObjectDisposedException.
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
						if (shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion)
						{
							if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion)
							{
								if (shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion)
								{
									if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary)
									{
										result = null;
									}
									else
									{
										result = this.temporaryFeature;
									}
								}
								else
								{
									Hatch2dFeature* nativeHatchFeature = this.GetNativeHatchFeature();
									bool flag = nativeHatchFeature == null;
									if (flag)
									{
										result = null;
									}
									else
									{
										// The inner index must lie between 0 and amjt minus 1.
										// With 3 inner regions, an index of 3 or -1 yields null,
										// not an exception.
										bool flag2 = this.recordId >= 0L;
										if (flag2)
										{
											long comboCount = Module1.amjt(nativeHatchFeature);
											long innerIndex = this.recordId;
											bool flag3 = innerIndex < comboCount;
											if (flag3)
											{
												result = (Feature2dBase*)Module1.amju(nativeHatchFeature, (int)innerIndex);
												return result;
											}
										}
										result = null;
									}
								}
							}
							else
							{
								Hatch2dFeature* nativeHatchFeature2 = this.GetNativeHatchFeature();
								bool flag4 = nativeHatchFeature2 == null;
								if (flag4)
								{
									result = null;
								}
								else
								{
									result = (Feature2dBase*)Module1.amjs(nativeHatchFeature2);
								}
							}
						}
						else
						{
							result = (Feature2dBase*)this.GetNativeRegionFeature();
						}
					}
					else
					{
						DrawComponent2dFeatureDefine* nativeDrawComponentDefine = this.GetNativeDrawComponentDefine();
						bool flag5 = nativeDrawComponentDefine == null;
						if (flag5)
						{
							result = null;
						}
						else
						{
							result = Module1.apfr((DrawingFeatureBase*)nativeDrawComponentDefine, this.recordId);
						}
					}
				}
				else
				{
					Region2dFeature* nativeRegionFeature = this.GetNativeRegionFeature();
					bool flag6 = nativeRegionFeature == null;
					if (flag6)
					{
						result = null;
					}
					else
					{
						result = Module1.amhv(nativeRegionFeature, (int)this.recordId);
					}
				}
			}
			else
			{
				Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
				bool flag7 = nativeDrawDocument == null;
				if (flag7)
				{
					result = null;
				}
				else
				{
					result = Module1.algg(nativeDrawDocument, this.recordId);
				}
			}
			return result;
		}

		public virtual unsafe Feature2dBase* CopyNativeFeature()
		{
			return this.CopyNativeFeature(3);
		}

		public virtual unsafe Region2dFeature* GetNativeRegionFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			// Region children take the region from their parent region shape, and layout regions
			// take it from the layout's native layout through apfq. Every other owner gets null,
			// as does a layout with no native layout.
			bool flag = shapeClassType != IShapeClassAdaptor.ShapeClassType.Region && shapeClassType != IShapeClassAdaptor.ShapeClassType.LayoutRegion;
			Region2dFeature* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				bool flag2 = shapeClassType == IShapeClassAdaptor.ShapeClassType.Region;
				if (flag2)
				{
					result = (Region2dFeature*)((IShapeClassAdaptor)this.regionShape).GetNativeFeature();
				}
				else
				{
					bool flag3 = shapeClassType == IShapeClassAdaptor.ShapeClassType.LayoutRegion;
					if (flag3)
					{
						PartDrawingLayout* nativeLayout = this.layout.GetNativeLayout();
						bool flag4 = nativeLayout == null;
						if (flag4)
						{
							result = null;
						}
						else
						{
							result = Module1.apfq(nativeLayout);
						}
					}
					else
					{
						result = null;
					}
				}
			}
			return result;
		}

		public virtual unsafe Hatch2dFeature* GetNativeHatchFeature()
		{
			IShapeClassAdaptor.ShapeClassType shapeClassType = this.shapeClassType;
			// Only hatch children have a hatch owner; for them the pointer comes from the parent
			// hatch's own GetNativeFeature.
			bool flag = shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchOuterRegion && shapeClassType != IShapeClassAdaptor.ShapeClassType.HatchInnerRegion;
			Hatch2dFeature* result;
			if (flag)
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
			// Only MasterDrawComponent shapes have a definition; it comes from the master
			// component.
			bool flag = this.shapeClassType != IShapeClassAdaptor.ShapeClassType.MasterDrawComponent;
			DrawComponent2dFeatureDefine* result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = this.masterComponent.GetNativeDrawComponent();
			}
			return result;
		}

		public virtual unsafe void EnsureObject()
		{
			// There are three checks, and each failure throws ObjectDisposedException. First, the
			// draw document must exist, which is not checked for Temporary shapes. Second, the
			// feature must resolve. Third, the feature's type must still map to this exact runtime
			// class, so a record that now holds a different kind of feature is rejected.
			bool flag = this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && this.GetNativeDrawDocument() == null;
			if (flag)
			{
				throw new ObjectDisposedException("");
			}
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			bool flag2 = nativeFeature == null;
			if (flag2)
			{
				throw new ObjectDisposedException("");
			}
			FeatureType featureType = Module1.alem(nativeFeature);
			bool flag3 = ShapeClass.GetShapeClassType(featureType) != base.GetType();
			if (flag3)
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

		[return: MarshalAs(UnmanagedType.U1)]
		protected unsafe bool IsValidLayerID(int layerId)
		{
			bool result = false;
			FeatureType featureType = Module1.alem(this.GetNativeFeature());
			// Draw components and their definitions may also use layer 0. For non-temporary
			// shapes, aopg must find the layer in the document and aoda must return zero.
			// Temporary shapes test only the number: 0 or more passes for components, and 1 or
			// more passes for everything else.
			bool isComponent = featureType == FeatureType.DrawComponent || featureType == FeatureType.DrawComponentDefine;
			bool flag = this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary;
			if (flag)
			{
				LayerFeature* ptr = Module1.aopg(Module1.alwi(this.GetNativeDrawDocument()), layerId);
				if (isComponent)
				{
					result = layerId == 0 || (ptr != null && Module1.aoda(ptr) == 0);
				}
				else
				{
					result = ptr != null && Module1.aoda(ptr) == 0;
				}
			}
			else
			{
				if (isComponent)
				{
					result = layerId == 0 || layerId >= 1;
				}
				else
				{
					result = layerId >= 1;
				}
			}
			return result;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both paths release native resources; only an explicit Dispose also runs
			// DisposeManaged.
			if (disposing)
			{
				this.DisposeManaged();
				this.ReleaseNativeResources();
			}
			else
			{
				this.ReleaseNativeResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Finalization is suppressed because the native release has already run.
			GC.SuppressFinalize(this);
		}
	}
}
