/*
 * Wraps one linewidth number of a document and reads or changes its width in the native linewidth
 * table. The number is fixed at construction, and each member first checks that the draw document
 * still exists. Numbers 1 to 9 count as system linewidths and 0 as the layer linewidth; system
 * widths cannot be changed.
 */
namespace VallaTra;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;

internal partial class LinewidthItemClass : LinewidthItem
{
	protected LinewidthItemCollectionClass linewidths;

	protected int linewidthNumber;

	public LinewidthItemClass(LinewidthItemCollectionClass linewidths, int linewidthNumber)
	{
		this.linewidths = linewidths;
		this.linewidthNumber = linewidthNumber;
	}

	public override int Number
	{
		get
		{
			EnsureObject();
			return linewidthNumber;
		}
	}

	public override bool IsSystemLinewidth
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			int isSystem;
			// System linewidths are numbers 1 to 9; 0 is the layer linewidth and does not count as
			// a system one.
			if (linewidthNumber >= 1 && linewidthNumber <= 9)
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

	public override bool IsLayerLinewidth
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			EnsureObject();
			return linewidthNumber == 0;
		}
	}

	public override unsafe double Width
	{
		get
		{
			EnsureObject();
			LineWidthFeatureTable* linewidthTable = GetNativeLinewidthTable();
			// The number is narrowed to short for the native width lookup.
			return Module1.aodq(linewidthTable, (short)linewidthNumber);
		}
		set
		{
			EnsureObject();
			// The finiteness check comes before the system check, so a non-finite value on a
			// system linewidth fails the finiteness test first. A 0 from aqhn becomes
			// InvalidOperationException.
			ApiUtility.EnsureFiniteValue(value);
			if (IsSystemLinewidth)
			{
				throw new NotSupportedException();
			}
			if (Module1.aqhn(GetNativeDrawDocument(), (short)linewidthNumber, value, 1) == 0)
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
			return linewidths.Document;
		}
	}

	public unsafe LineWidthFeatureTable* GetNativeLinewidthTable()
	{
		Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
		if (nativeDrawDocument == null)
		{
			return null;
		}
		LineWidthFeatureTable* linewidthTable = Module1.aodp(nativeDrawDocument);
		return linewidthTable;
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
