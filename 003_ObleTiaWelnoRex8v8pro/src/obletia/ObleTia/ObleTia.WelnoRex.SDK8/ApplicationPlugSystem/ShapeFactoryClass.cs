using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System.Diagnostics;

namespace VallaTra
{
	internal class ShapeFactoryClass : ShapeFactory
	{
		public ShapeFactoryClass()
		{
		}

		[DebuggerNonUserCode]
		protected void EnsureObject()
		{
		}
	}
}
