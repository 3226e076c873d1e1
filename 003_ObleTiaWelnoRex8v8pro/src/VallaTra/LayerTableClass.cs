/*
 * Wraps the layer table of a native draw document and hands out one cached LayerItemClass per
 * layer ID. GetLayerByID checks the ID against the native table, then reuses or creates the
 * wrapper in layerItemList. RootLayer (ID -1), EmptyLayer (ID 0) and CurrentLayer all resolve
 * through it. When the owning document yields no native document, EnsureObject throws
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class LayerTableClass : LayerTable
	{
		protected DocumentClass doc;

		protected Dictionary<int, Layer> layerItemList;

		public override Layer RootLayer => GetLayerByID(-1);

		public override unsafe Layer CurrentLayer
		{
			get
			{
				Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
				if (nativeDrawDocument == null)
				{
					return null;
				}
				// Unlike the setter, this getter skips EnsureObject and returns null when there is
				// no native document.
				return GetLayerByID((int)Module1.aljp(nativeDrawDocument));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (doc != value.Document)
				{
					throw new ArgumentException();
				}
				int iD = value.ID;
				// IDs -1 (RootLayer) and 0 (EmptyLayer) cannot become current; both fall through
				// to ArgumentException.
				if (iD != -1 && iD != 0)
				{
					if (Module1.alyw(GetNativeDrawDocument(), iD, 1) == 0)
					{
						throw new InvalidOperationException();
					}
					return;
				}
				throw new ArgumentException();
			}
		}

		public override unsafe Layer EmptyLayer
		{
			get
			{
				if (GetNativeDrawDocument() == null)
				{
					return null;
				}
				return GetLayerByID(0);
			}
		}

		public LayerTableClass(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override unsafe Layer GetLayerByID(int layerId)
		{
			EnsureObject();
			LayerFeatureTable* nativeLayerTable = GetNativeLayerTable();
			// ID 0 skips the native table check, so EmptyLayer gets a wrapper without a table
			// entry. Any other ID missing from the table throws.
			if (layerId != 0 && Module1.aopg(nativeLayerTable, layerId) == null)
			{
				throw new ArgumentException();
			}
			if (layerItemList == null)
			{
				layerItemList = new Dictionary<int, Layer>();
			}
			if (layerItemList.ContainsKey(layerId))
			{
				return layerItemList[layerId];
			}
			LayerItemClass layerItemClass = new LayerItemClass(doc, layerId);
			layerItemList.Add(layerId, layerItemClass);
			return layerItemClass;
		}

		public unsafe LayerFeatureTable* GetNativeLayerTable()
		{
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			if (nativeDrawDocument == null)
			{
				return null;
			}
			return Module1.alwi(nativeDrawDocument);
		}

		public unsafe void EnsureObject()
		{
			if (GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
		}

		public void RemoveLayer(int layerId)
		{
			EnsureObject();
			if (layerItemList != null && layerItemList.ContainsKey(layerId))
			{
				((LayerItemClass)layerItemList[layerId]).ClearObject();
				layerItemList.Remove(layerId);
			}
		}

		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass documentClass = doc;
			if (documentClass == null)
			{
				return null;
			}
			return documentClass.GetNativeDrawDocument();
		}

		/// <summary>
		/// These internal pass-throughs let other code in the assembly fire the base class's
		/// protected OnCurrentLayerChanged, OnLayerChanged and OnLayerDeleting.
		/// </summary>
		internal void RaiseCurrentLayerChanged(CurrentLayerChangedEventArgs e) => OnCurrentLayerChanged(e);
		internal void RaiseLayerChanged(LayerChangedEventArgs e) => OnLayerChanged(e);
		internal void RaiseLayerDeleting(LayerDeletingEventArgs e) => OnLayerDeleting(e);
	}
}
