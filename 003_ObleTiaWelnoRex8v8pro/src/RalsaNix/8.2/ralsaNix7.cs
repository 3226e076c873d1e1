using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace VallaTra
{
	internal class BSplineCurveShapeClass : CurveShapeBase
	{
		public BSplineCurveShapeClass()
		{
		}

		public override unsafe int ControlPointCount
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetControlPointCount((BSplineCurve2dFeature*)this.GetNativeFeature());
			}
		}
	}
}
