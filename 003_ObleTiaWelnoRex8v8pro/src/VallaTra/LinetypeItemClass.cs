/*
 * Wraps one linetype number of a document and reads or moves its entry in the native linetype
 * table through the draw document. The number is fixed at construction. Each member first checks
 * only that the draw document still exists. Numbers 1 to 15 count as system linetypes, 0 marks the
 * layer linetype, and system linetypes cannot be moved to another index.
 */
namespace VallaTra;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;

internal partial class LinetypeItemClass : LinetypeItem
{
	protected LinetypeItemCollectionClass linetypes;

	protected int linetypeNumber;

	public LinetypeItemClass(LinetypeItemCollectionClass linetypes, int linetypeNumber)
	{
		this.linetypes = linetypes;
		this.linetypeNumber = linetypeNumber;
	}

	public override int Number
	{
		get
		{
			EnsureObject();
			return linetypeNumber;
		}
	}

	public override bool IsSystemLinetype
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			int isSystem;
			// System linetypes are numbers 1 to 15; 0 is the layer linetype and does not count as
			// a system one.
			if (linetypeNumber >= 1 && linetypeNumber <= 15)
			{
				isSystem = 1;
			}
			else
			{
				isSystem = 0;
			}
			return isSystem != 0;
		}
	}

	public override bool IsLayerLinetype
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			return linetypeNumber == 0;
		}
	}

	public override unsafe int Index
	{
		get
		{
			EnsureObject();
			LineTypeFeatureTable* linetypeTable = GetNativeLinetypeTable();
			// The number is narrowed to short for the native index lookup.
			return Module1.aqhf(linetypeTable, (short)linetypeNumber);
		}
		set
		{
			EnsureObject();
			if (IsSystemLinetype)
			{
				throw new NotSupportedException();
			}
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			LineTypeFeatureTable* linetypeTable = Module1.aodh(nativeDrawDocument);
			int lineTypeCount = Module1.aopt(linetypeTable);
			// The new index must be above 15 and below the table count; with 20 entries, only 16
			// to 19 are accepted. A 0 from aqhe becomes InvalidOperationException.
			if (value <= 15 || value >= lineTypeCount)
			{
				throw new ArgumentOutOfRangeException();
			}
			if (Module1.aqhe(nativeDrawDocument, (short)linetypeNumber, value) == 0)
			{
				throw new InvalidOperationException();
			}
		}
	}

	public override Document Document
	{
		get
		{
			EnsureObject();
			return linetypes.Document;
		}
	}

	public unsafe LineTypeFeatureTable* GetNativeLinetypeTable()
	{
		Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
		if (nativeDrawDocument == null)
		{
			return null;
		}
		LineTypeFeatureTable* linetypeTable = Module1.aodh(nativeDrawDocument);
		return linetypeTable;
	}

	protected unsafe void EnsureObject()
	{
		// Only the document's existence is checked, not whether this number is still in the table.
		if (GetNativeDrawDocument() == null)
		{
			throw new ObjectDisposedException("");
		}
	}
}
