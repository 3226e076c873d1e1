/*
 * Exposes the native attribute list of one owner as a collection of ShapeAttributeClass wrappers.
 * The owner is either a shape or a master draw component, and GetAttributeClassType derives the
 * kind from which one is set and from the shape's runtime type. GetNativeAttribute and
 * GetNativeComponentDefineAttribute turn that kind into a native FeatureAttribute pointer, and the
 * indexer, Count and IndexOf all choose between them the same way: the definition's list for
 * draw-component shapes and the owner's own list otherwise. Wrappers are cached by native id, so
 * repeated indexing returns the same object for the same item.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using System;
	using System.Collections.Generic;

	internal partial class ShapeAttributeCollectionClass : ShapeAttributeCollection
	{
		/// <summary>
		/// Document the owner belongs to; EnsureObject tolerates null here, but Document then
		/// returns null.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Set only by the shape constructor; when non-null it takes priority over masterComponent
		/// in every kind check.
		/// </summary>
		protected Shape shape;

		protected MasterDrawComponentClass masterComponent;

		/// <summary>
		/// Cache from native item id to wrapper, created on first indexer use.
		/// </summary>
		protected Dictionary<int, ShapeAttribute> attributeList;

		public ShapeAttributeCollectionClass(DocumentClass doc, MasterDrawComponentClass masterComponent)
		{
			this.doc = doc;
			this.masterComponent = masterComponent;
		}

		public ShapeAttributeCollectionClass(DocumentClass doc, Shape shape)
		{
			this.doc = doc;
			this.shape = shape;
		}

		public override unsafe ShapeAttribute this[int index]
		{
			get
			{
				this.EnsureObject();
				FeatureAttribute* featureAttribute;
				if (this.GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent)
				{
					featureAttribute = this.GetNativeComponentDefineAttribute();
				}
				else
				{
					featureAttribute = this.GetNativeAttribute();
				}
				if (featureAttribute == null)
				{
					// A missing native list is reported as out of range here, while Count reports
					// it as 0.
					throw new ArgumentOutOfRangeException();
				}
				if (index < 0 || index >= Module1.alpg(featureAttribute, 0))
				{
					throw new ArgumentOutOfRangeException();
				}
				if (this.attributeList == null)
				{
					this.attributeList = new Dictionary<int, ShapeAttribute>();
				}
				// Converts the position into the item's native id, which is the cache key; for
				// example, index 2 might map to id 17, and after the item at index 0 is removed,
				// index 1 still returns the cached wrapper for id 17.
				int num = Module1.aqio(featureAttribute, index, 0);
				if (this.attributeList.ContainsKey(num))
				{
					return this.attributeList[num];
				}
				ShapeAttributeClass shapeAttributeClass = new ShapeAttributeClass(this, num);
				this.attributeList.Add(num, shapeAttributeClass);
				return shapeAttributeClass;
			}
		}

		public override unsafe int Count
		{
			get
			{
				this.EnsureObject();
				FeatureAttribute* featureAttribute;
				if (this.GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent)
				{
					featureAttribute = this.GetNativeComponentDefineAttribute();
				}
				else
				{
					featureAttribute = this.GetNativeAttribute();
				}
				if (featureAttribute == null)
				{
					return 0;
				}
				return Module1.alpg(featureAttribute, 0);
			}
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				return this.doc;
			}
		}

		public override void Remove(ShapeAttribute attribute)
		{
			this.EnsureObject();
			if (this.GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent)
				throw new NotSupportedException();
			if (attribute == null)
				throw new ArgumentNullException();
			int index = this.IndexOf(attribute);
			if (index < 0)
				throw new ArgumentException();
			this.RemoveAt(index);
		}

		public override unsafe int IndexOf(ShapeAttribute attribute)
		{
			this.EnsureObject();
			if (attribute == null)
			{
				throw new ArgumentNullException();
			}
			// The attribute is cast to ShapeAttributeClass, so other ShapeAttribute
			// implementations raise InvalidCastException; wrappers from another collection give
			// -1.
			if (!object.ReferenceEquals(this, ((ShapeAttributeClass)attribute).ShapeAttributes))
			{
				return -1;
			}
			FeatureAttribute* nativeAttribute = (this.GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent) ? this.GetNativeComponentDefineAttribute() : this.GetNativeAttribute();
			if (nativeAttribute == null)
			{
				return -1;
			}
			// The position is recomputed from the id each time, so it stays current after
			// removals.
			return Module1.aqiq(nativeAttribute, ((ShapeAttributeClass)attribute).ID, 0);
		}

		public ShapeAttributeClass.AttributeClassType GetAttributeClassType()
		{
			Shape shape = this.shape;
			if (shape != null)
			{
				// Only the exact type DrawComponentShapeClass counts as a draw component; any
				// other shape type, subclasses included, counts as a plain shape.
				return (shape.GetType() != typeof(DrawComponentShapeClass)) ? ShapeAttributeClass.AttributeClassType.Shape : ShapeAttributeClass.AttributeClassType.DrawComponent;
			}
			if (this.masterComponent == null)
			{
				throw new ObjectDisposedException("");
			}
			return ShapeAttributeClass.AttributeClassType.MasterDrawComponent;
		}

		/// <summary>
		/// A missing document is skipped, but with neither shape nor master component the
		/// collection counts as disposed.
		/// </summary>
		public void EnsureObject()
		{
			DocumentClass documentClass = this.doc;
			if (documentClass != null)
			{
				documentClass.EnsureObject();
			}
			Shape shape = this.shape;
			if (shape != null)
			{
				((IShapeClassAdaptor)shape).EnsureObject();
			}
			else
			{
				MasterDrawComponentClass masterDrawComponentClass = this.masterComponent;
				if (masterDrawComponentClass != null)
				{
					masterDrawComponentClass.EnsureObject();
				}
				else
					throw new ObjectDisposedException("");
			}
		}

		/// <summary>
		/// Returns null for master components, which have no placed feature.
		/// </summary>
		public unsafe Feature2dBase *GetNativeFeature()
		{
			ShapeAttributeClass.AttributeClassType attributeClassType = this.GetAttributeClassType();
			if (attributeClassType == ShapeAttributeClass.AttributeClassType.Shape)
			{
				return ((IShapeClassAdaptor)this.shape).GetNativeFeature();
			}
			if (attributeClassType == ShapeAttributeClass.AttributeClassType.DrawComponent)
			{
				return ((IShapeClassAdaptor)this.shape).GetNativeFeature();
			}
			return null;
		}

		public unsafe FeatureAttribute *GetNativeAttribute()
		{
			ShapeAttributeClass.AttributeClassType attributeClassType = this.GetAttributeClassType();
			switch (attributeClassType)
			{
			case ShapeAttributeClass.AttributeClassType.Shape:
			case ShapeAttributeClass.AttributeClassType.DrawComponent:
			{
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				if (nativeFeature == null)
				{
					return null;
				}
				if (attributeClassType == ShapeAttributeClass.AttributeClassType.Shape)
				{
					return Module1.alpu(nativeFeature);
				}
				// Shapes and draw components read their attribute list through different native
				// calls, which is why the feature pointer is cast for the draw-component case.
				return Module1.alpl((DrawComponent2dFeature*)nativeFeature);
			}
			default:
				if (attributeClassType == ShapeAttributeClass.AttributeClassType.MasterDrawComponent)
				{
					DrawComponent2dFeatureDefine* nativeDrawComponent = this.masterComponent.GetNativeDrawComponent();
					if (nativeDrawComponent == null)
					{
						return null;
					}
					// Master components take their list from the component definition, the same
					// call GetNativeComponentDefineAttribute ends with.
					return Module1.alpi(nativeDrawComponent);
				}
				break;
			}
			return null;
		}

		public unsafe FeatureAttribute *GetNativeComponentDefineAttribute()
		{
			if (this.GetAttributeClassType() != ShapeAttributeClass.AttributeClassType.DrawComponent)
			{
				return null;
			}
			Feature2dBase* nativeFeature = this.GetNativeFeature();
			if (nativeFeature == null)
			{
				return null;
			}
			// Confirms the native feature really is a draw component before the cast below.
			if (Module1.alem(nativeFeature) != FeatureType.DrawComponent)
			{
				return null;
			}
			Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
			if (nativeDrawDocument == null)
			{
				return null;
			}
			// Finds the component's definition in the document's definition table, then returns
			// that definition's attribute list, so placed components share attributes with their
			// master.
			DrawComponent2dFeatureDefine* ptr = Module1.alpt(Module1.alpj(nativeDrawDocument), Module1.alpk((DrawComponent2dFeature*)nativeFeature));
			if (ptr == null)
			{
				return null;
			}
			return Module1.alpi(ptr);
		}

		public Shape Shape
		{
			get
			{
				return this.shape;
			}
		}
	}
}
