/*
 * Gives the undo manager the native drawing document of its document, or null when it has none.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal partial class UndoManagerClass
	{
		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass documentClass = doc;
			if (documentClass != null)
			{
				return documentClass.GetNativeDrawDocument();
			}
			return null;
		}
	}
}
