/*
 * Exposes one linetype, chosen by linetypeNumber, through its name and pitch array. Reads use the
 * native linetype table. Writes use the native draw document reached through the owning
 * collection. System linetypes refuse every change.
 */
namespace VallaTra;

using System;

using ObleTia.WelnoRex;

internal partial class LinetypeItemClass
{
	public override unsafe string Name
	{
		get
		{
			EnsureObject();
			// linetypeNumber is narrowed to short for the native lookup.
			return GetLinetypeName(GetNativeLinetypeTable(), (short)linetypeNumber);
		}
		set
		{
			EnsureObject();
			if (IsSystemLinetype)
			{
				throw new NotSupportedException();
			}
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			if (SetLinetypeName(GetNativeDrawDocument(), (short)linetypeNumber, value, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}
	}

	public override unsafe double[] Pitches
	{
		get
		{
			EnsureObject();
			return GetLinetypePitches(GetNativeLinetypeTable(), (short)linetypeNumber);
		}
		set
		{
			EnsureObject();
			if (IsSystemLinetype)
			{
				throw new NotSupportedException();
			}
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// Every pitch must be finite before the array is written.
			ApiUtility.EnsureFiniteValue(value);
			if (SetLinetypePitches(GetNativeDrawDocument(), (short)linetypeNumber, value, 1) == 0)
			{
				throw new InvalidOperationException();
			}
		}
	}

	public unsafe Draw2dDocument* GetNativeDrawDocument()
	{
		LinetypeItemCollectionClass linetypeItemCollectionClass = linetypes;
		if (linetypeItemCollectionClass == null)
		{
			return null;
		}
		return linetypeItemCollectionClass.GetNativeDrawDocument();
	}
}
