/*
 * Presents the layers that belong to one layer item as an indexed LayerCollection. Module1.aopv
 * translates a position into a layer ID over the native layer table, and the document's LayerTable
 * turns that ID back into a Layer. Count is read from the item's native layer feature on every
 * call, so nothing is cached. All removal paths end in RemoveAt or Clear, which delete layers from
 * the native document by ID.
 */
using ObleTia.WelnoRex;
using System;

namespace VallaTra
{
	internal partial class LayerItemCollectionClass : LayerCollection
	{
		protected LayerItemClass layerItem;

		public override unsafe Layer this[int index]
		{
			get
			{
				EnsureObject();
				// With Count 3, indexes 0 to 2 resolve, while -1 or 3 throw
				// ArgumentOutOfRangeException.
				if (index >= 0 && index < Count)
				{
					int layerByPosition = Module1.aopv(layerItem.GetNativeLayerTable(), layerItem.ID, index);
					return layerItem.Document.LayerTable.GetLayerByID(layerByPosition);
				}
				throw new ArgumentOutOfRangeException();
			}
		}

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				return Module1.aqfp(layerItem.GetNativeLayerFeature());
			}
		}

		public LayerItemCollectionClass(LayerItemClass layerItem)
		{
			this.layerItem = layerItem;
		}

		public override void Remove(Layer layer)
		{
			EnsureObject();
			if (layer == null)
			{
				throw new ArgumentNullException();
			}
			int num = IndexOf(layer);
			if (num < 0)
			{
				throw new ArgumentException();
			}
			RemoveAt(num);
		}

		/// <summary>
		/// Unlike Remove, an ID or name that is not found is silently ignored.
		/// </summary>
		public override void RemoveByID(int layerId)
		{
			EnsureObject();
			int num = IndexOfID(layerId);
			if (num >= 0)
			{
				RemoveAt(num);
			}
		}

		public override void RemoveByName(string layerName)
		{
			EnsureObject();
			if (layerName == null)
			{
				throw new ArgumentNullException();
			}
			int num = IndexOfName(layerName);
			if (num >= 0)
			{
				RemoveAt(num);
			}
		}

		public override unsafe void RemoveAt(int index)
		{
			EnsureObject();
			if (index >= 0 && index < Count)
			{
				Draw2dDocument* drawDocument = GetNativeDrawDocument();
				int layerID = Module1.aopv(Module1.alwi(drawDocument), layerItem.ID, index);
				// A zero result from the native delete throws InvalidOperationException.
				if (Module1.aoon(drawDocument, layerID, 1) == 0)
				{
					throw new InvalidOperationException();
				}
				return;
			}
			throw new ArgumentOutOfRangeException();
		}

		public override unsafe void Clear()
		{
			EnsureObject();
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			LayerFeatureTable* nativeLayerTable = Module1.alwi(nativeDrawDocument);
			LayerFeature* nativeLayerFeature = layerItem.GetNativeLayerFeature();
			int num = Module1.aocz(nativeLayerFeature);
			int num2 = Module1.aqfp(nativeLayerFeature);
			// Walks from the last position down, so if each deletion shortens the item's list, the
			// positions still to read stay below the new count. A deletion that fails is not
			// reported, and the loop continues.
			for (int i = num2 - 1; i >= 0; i--)
			{
				int layerID = Module1.aopv(nativeLayerTable, num, i);
				Module1.aoon(nativeDrawDocument, layerID, 1);
			}
		}

		public override int IndexOf(Layer layer)
		{
			EnsureObject();
			if (layer == null)
			{
				throw new ArgumentNullException();
			}
			// The cast throws InvalidCastException for a Layer that is not a LayerItemClass, and a
			// layer from another document gives -1 before any ID search.
			if (((LayerItemClass)layer).Document != layerItem.Document)
			{
				return -1;
			}
			int result = IndexOfID(layer.ID);
			if (result == -1)
			{
				return -1;
			}
			return result;
		}

		public override unsafe int IndexOfID(int layerId)
		{
			EnsureObject();
			LayerFeature* nativeLayerFeature = layerItem.GetNativeLayerFeature();
			LayerFeatureTable* nativeLayerTable = layerItem.GetNativeLayerTable();
			int num = Module1.aqfp(nativeLayerFeature);
			// Linear search: if positions 0 to 2 hold layer IDs 5, 8 and 2, IndexOfID(8) returns 1
			// and IndexOfID(4) returns -1.
			for (int i = 0; i < num; i++)
			{
				if (layerId == Module1.aopv(nativeLayerTable, Module1.aocz(nativeLayerFeature), i))
				{
					return i;
				}
			}
			return -1;
		}

		protected unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			LayerItemClass layerItemClass = layerItem;
			if (layerItemClass != null)
			{
				DocumentClass documentClass = (DocumentClass)layerItemClass.Document;
				if (documentClass != null)
				{
					return documentClass.GetNativeDrawDocument();
				}
			}
			return null;
		}

		/// <summary>
		/// A null layerItem throws ObjectDisposedException; otherwise the item's own EnsureObject
		/// decides.
		/// </summary>
		protected void EnsureObject()
		{
			LayerItemClass layerItemClass = layerItem;
			if (layerItemClass == null)
			{
				throw new ObjectDisposedException("");
			}
			layerItemClass.EnsureObject();
		}
	}
}
