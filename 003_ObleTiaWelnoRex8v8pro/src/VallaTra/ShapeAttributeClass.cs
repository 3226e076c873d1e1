/*
 * Wraps one native attribute item, found by its id, inside the owning
 * ShapeAttributeCollectionClass. Every native lookup goes through that collection, so the wrapper
 * holds no native pointer of its own. The collection's owner kind decides the source:
 * draw-component shapes read from the component definition's attribute, and other owners read from
 * their own. Name and Value are read-only for draw components. Each access first runs
 * EnsureObject, which walks document, owner and item validity.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using System;

	internal class ShapeAttributeClass : ShapeAttribute
	{
		public enum AttributeClassType
		{
			Shape = 0,
			MasterDrawComponent = 1,
			DrawComponent = 2
		}

		/// <summary>
		/// Owning collection; a null value means the wrapper is detached, and most members then
		/// throw ObjectDisposedException.
		/// </summary>
		protected ShapeAttributeCollectionClass attributes;

		/// <summary>
		/// Native id of the item, not its position, so the wrapper keeps pointing to the same item
		/// after other items are removed.
		/// </summary>
		protected int attributeId;

		protected AttributeClassType attributeClassType;

		public ShapeAttributeClass(ShapeAttributeCollectionClass attributes, int attributeId)
		{
			this.attributes = attributes;
			this.attributeId = attributeId;
		}

		public unsafe FeatureAttributeItem *GetNativeAttributeItem()
		{
			ShapeAttributeCollectionClass shapeAttributeCollectionClass = this.attributes;
			if (shapeAttributeCollectionClass == null)
			{
				return null;
			}
			FeatureAttribute *attr = shapeAttributeCollectionClass.GetNativeAttribute();
			if (attr == null)
			{
				return null;
			}
			// Looks the item up by id on every call, so a removed item makes this return whatever
			// Module1.asig yields for an unknown id.
			return Module1.asig(attr, this.attributeId, 0);
		}

		/// <summary>
		/// Used only for draw-component owners, where attributes come from the component definition
		/// rather than the placed component.
		/// </summary>
		public unsafe FeatureAttributeItem *GetNativeComponentDefineAttributeItem()
		{
			ShapeAttributeCollectionClass shapeAttributeCollectionClass = this.attributes;
			if (shapeAttributeCollectionClass == null)
			{
				return null;
			}
			FeatureAttribute *componentDefineAttribute = shapeAttributeCollectionClass.GetNativeComponentDefineAttribute();
			if (componentDefineAttribute == null)
			{
				return null;
			}
			return Module1.asig(componentDefineAttribute, this.attributeId, 0);
		}

		public ShapeAttributeCollectionClass ShapeAttributes
		{
			get
			{
				return this.attributes;
			}
		}

		public int ID
		{
			get
			{
				return this.attributeId;
			}
		}

		public AttributeClassType GetAttributeClassType()
		{
			ShapeAttributeCollectionClass shapeAttributeCollectionClass = this.attributes;
			if (shapeAttributeCollectionClass != null)
			{
				return shapeAttributeCollectionClass.GetAttributeClassType();
			}
			throw new ObjectDisposedException("");
		}

		/// <summary>
		/// Validation order matters: collection first, then the document and owner through the
		/// collection, then the item itself for the owner kind.
		/// </summary>
		protected unsafe void EnsureObject()
		{
			ShapeAttributeCollectionClass shapeAttributeCollectionClass = this.attributes;
			if (shapeAttributeCollectionClass == null)
				throw new ObjectDisposedException("");
			shapeAttributeCollectionClass.EnsureObject();
			FeatureAttributeItem *item;
			if (this.GetAttributeClassType() == AttributeClassType.DrawComponent)
				item = this.GetNativeComponentDefineAttributeItem();
			else
				item = this.GetNativeAttributeItem();
			if (item == null)
				throw new ObjectDisposedException("");
		}

		public override unsafe string Name
		{
			get
			{
				this.EnsureObject();
				if (this.GetAttributeClassType() == AttributeClassType.DrawComponent)
					return GetFeatureAttributeName(this.GetNativeComponentDefineAttributeItem());
				return GetFeatureAttributeName(this.GetNativeAttributeItem());
			}
			set
			{
				this.EnsureObject();
				if (value == null)
					throw new ArgumentNullException();
				if (this.GetAttributeClassType() == AttributeClassType.DrawComponent)
					throw new NotSupportedException();
				FeatureAttributeItem* item = this.GetNativeAttributeItem();
				// Writes the new name together with the item's current value, so the value is
				// kept; a zero result from SetFeatureAttribute is treated as failure.
				if (SetFeatureAttribute(item, value, GetFeatureAttributeValue(item)) == 0)
					throw new InvalidOperationException();
			}
		}

		public override unsafe string Value
		{
			get
			{
				this.EnsureObject();
				if (this.GetAttributeClassType() == AttributeClassType.DrawComponent)
					return GetFeatureAttributeValue(this.GetNativeComponentDefineAttributeItem());
				return GetFeatureAttributeValue(this.GetNativeAttributeItem());
			}
			set
			{
				this.EnsureObject();
				if (value == null)
					throw new ArgumentNullException();
				if (this.GetAttributeClassType() == AttributeClassType.DrawComponent)
					throw new NotSupportedException();
				FeatureAttributeItem* item = this.GetNativeAttributeItem();
				// Mirrors the Name setter, rewriting the current name with the new value.
				if (SetFeatureAttribute(item, GetFeatureAttributeName(item), value) == 0)
					throw new InvalidOperationException();
			}
		}
	}
}
