/*
 * Removes an attribute from a shape's native attribute list by index and keeps the managed
 * attributeList cache in step. Also exposes the owning document's native draw document.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using System;

	internal partial class ShapeAttributeCollectionClass
	{
		public override unsafe void RemoveAt(int index)
		{
			this.EnsureObject();
			// Collections of the DrawComponent attribute class type refuse removal.
			if (this.GetAttributeClassType() == ShapeAttributeClass.AttributeClassType.DrawComponent)
				throw new NotSupportedException();
			FeatureAttribute* nativeAttribute = this.GetNativeAttribute();
			// The value returned by Module1.alpg serves as the exclusive upper bound for index.
			if (nativeAttribute == null || index < 0 || index >= Module1.alpg(nativeAttribute, 0))
				throw new ArgumentOutOfRangeException();
			// The id is read before deletion because afterwards the index no longer names this
			// attribute. The id is then used to drop the cached entry.
			int id = Module1.aqio(nativeAttribute, index, 0);
			if (DeleteFeatureAttribute(nativeAttribute, index) == 0)
				throw new InvalidOperationException();
			if (this.attributeList != null)
				this.attributeList.Remove(id);
		}

		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass documentClass = this.doc;
			if (documentClass == null)
			{
				return null;
			}
			return documentClass.GetNativeDrawDocument();
		}
	}
}
