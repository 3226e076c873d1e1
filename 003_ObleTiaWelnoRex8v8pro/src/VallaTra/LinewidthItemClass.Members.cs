/*
 * Finds the native draw document through the owning linewidth collection, and returns a null
 * pointer when there is no collection.
 */
namespace VallaTra;

using System;

using ObleTia.WelnoRex;

internal partial class LinewidthItemClass
{
	public unsafe Draw2dDocument* GetNativeDrawDocument()
	{
		LinewidthItemCollectionClass linewidthItemCollectionClass = linewidths;
		if (linewidthItemCollectionClass == null)
		{
			return null;
		}
		return linewidthItemCollectionClass.GetNativeDrawDocument();
	}
}
