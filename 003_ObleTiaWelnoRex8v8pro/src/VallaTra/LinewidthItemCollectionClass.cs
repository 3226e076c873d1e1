/*
 * Exposes a document's native linewidth table as an indexed managed collection. Each member checks
 * the document through EnsureObject before touching the table. Unlike linetypes, wrappers are
 * cached by position index, and a linewidth number is treated as its own index.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class LinewidthItemCollectionClass : LinewidthItemCollection
	{
		protected DocumentClass doc;

		/// <summary>
		/// Wrappers keyed by position index, filled lazily by the indexer.
		/// </summary>
		protected Dictionary<int, LinewidthItem> linewidthItemList;

		public override unsafe LinewidthItem this[int index]
		{
			get
			{
				EnsureObject();
				LineWidthFeatureTable* nativeLinewidthTable = GetNativeLinewidthTable();
				// Index must lie in [0, Count).
				if (index >= 0 && index < Module1.aovf(nativeLinewidthTable))
				{
					if (linewidthItemList == null)
					{
						linewidthItemList = new Dictionary<int, LinewidthItem>();
					}
					// The same index always returns the same wrapper.
					if (linewidthItemList.ContainsKey(index))
					{
						return linewidthItemList[index];
					}
					LinewidthItemClass linewidthItemClass = new LinewidthItemClass(this, index);
					linewidthItemList.Add(index, linewidthItemClass);
					return linewidthItemClass;
				}
				throw new ArgumentOutOfRangeException();
			}
		}

		public override unsafe int Count
		{
			get
			{
				EnsureObject();
				return Module1.aovf(GetNativeLinewidthTable());
			}
		}

		public override LinewidthItem LayerLinewidth
		{
			get
			{
				EnsureObject();
				// Linewidth number 0 is returned as the layer linewidth.
				return GetLinewidthByNumber(0);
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

		public LinewidthItemCollectionClass(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override unsafe int IndexOfLinewidthNumber(int linewidthNumber)
		{
			EnsureObject();
			GetNativeLinewidthTable();
			// The unsigned check accepts only 0 to 15 and rejects negatives; the number is
			// returned unchanged as the index, so 7 gives 7.
			if ((uint)linewidthNumber <= 15u)
			{
				return linewidthNumber;
			}
			throw new ArgumentOutOfRangeException();
		}

		public unsafe LineWidthFeatureTable* GetNativeLinewidthTable()
		{
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			if (nativeDrawDocument == null)
			{
				// Returns null when the document is gone.
				return null;
			}
			return Module1.aodp(nativeDrawDocument);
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
