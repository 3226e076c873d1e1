/*
 * Exposes a document's native linetype table as an indexed managed collection. Each member checks
 * the document through EnsureObject, then reaches the table through the document's native pointer.
 * The indexer turns a position into a linetype number and caches one LinetypeItemClass per number.
 * RemoveAt asks the native document to delete by that number and leaves the cache unchanged.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class LinetypeItemCollectionClass : LinetypeItemCollection
	{
		protected DocumentClass doc;

		/// <summary>
		/// Keyed by linetype number rather than position, so the same linetype number always
		/// returns the same wrapper whatever index it was reached through.
		/// </summary>
		protected Dictionary<int, LinetypeItem> linetypeItemList;

		public override unsafe LinetypeItem this[int index]
		{
			get
			{
				EnsureObject();
				LineTypeFeatureTable* nativeLinetypeTable = GetNativeLinetypeTable();
				// Index must lie in [0, Count), using the same native count that Count returns.
				if (index >= 0 && index < Module1.aopt(nativeLinetypeTable))
				{
					int num = (int)Module1.aoul(Module1.aoun(nativeLinetypeTable, index));
					if (linetypeItemList == null)
					{
						linetypeItemList = new Dictionary<int, LinetypeItem>();
					}
					if (linetypeItemList.ContainsKey(num))
					{
						return linetypeItemList[num];
					}
					LinetypeItemClass linetypeItemClass = new LinetypeItemClass(this, num);
					linetypeItemList.Add(num, linetypeItemClass);
					return linetypeItemClass;
				}
				throw new ArgumentOutOfRangeException();
			}
		}

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				return Module1.aopt(GetNativeLinetypeTable());
			}
		}

		public override LinetypeItem LayerLinetype
		{
			get
			{
				EnsureObject();
				// Linetype number 0 is returned as the layer linetype.
				return GetLinetypeByNumber(0);
			}
		}

		public override Document Document
		{
			get
			{
				EnsureObject();
				return doc;
			}
		}

		public LinetypeItemCollectionClass(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override unsafe int IndexOfLinetypeNumber(int linetypeNumber)
		{
			EnsureObject();
			// The unsigned cast also rejects negatives: -1 becomes 4294967295 and fails, so only 0
			// to 32765 pass, which fit the short cast.
			if ((uint)linetypeNumber <= 32765u)
			{
				return (int)Module1.aqhf(GetNativeLinetypeTable(), (short)linetypeNumber);
			}
			throw new ArgumentOutOfRangeException();
		}

		public override unsafe void RemoveAt(int index)
		{
			EnsureObject();
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			LineTypeFeatureTable* nativeLinetypeTable = Module1.aodh(nativeDrawDocument);
			if (index >= 0 && index < Module1.aopt(nativeLinetypeTable))
			{
				int num = (int)Module1.aoul(Module1.aoun(nativeLinetypeTable, index));
				// A zero result becomes InvalidOperationException.
				if (Module1.aqhk(nativeDrawDocument, num, 1) == 0)
				{
					throw new InvalidOperationException();
				}
				return;
			}
			throw new ArgumentOutOfRangeException();
		}

		public unsafe LineTypeFeatureTable* GetNativeLinetypeTable()
		{
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			// Returns null when the document is gone.
			if (nativeDrawDocument == null)
			{
				return null;
			}
			return Module1.aodh(nativeDrawDocument);
		}

		protected void EnsureObject()
		{
			if (doc != null)
			{
				doc.EnsureObject();
				return;
			}
			throw new ObjectDisposedException("");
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
	}
}
