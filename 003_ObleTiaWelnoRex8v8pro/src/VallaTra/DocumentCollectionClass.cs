/*
 * Concrete document collection type that adds only an empty constructor.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System.Windows.Forms;

namespace VallaTra
{
	internal class DocumentCollectionClass : DocumentCollection
	{
		public DocumentCollectionClass()
		{
		}
	}
}
