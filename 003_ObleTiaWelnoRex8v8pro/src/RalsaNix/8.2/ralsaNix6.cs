using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract class CurveShapeBase : ShapeBase3
	{
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				return this.doc.Colors.GetColorByNumber(NativeMethods.GetColorNumber(nativeFeature));
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				return this.doc.Linetypes.GetLinetypeByNumber(NativeMethods.GetLinetypeNumber(nativeFeature));
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Feature2dBase* nativeFeature = this.GetNativeFeature();
				return this.doc.Linewidths.GetLinewidthByNumber(NativeMethods.GetLinewidthNumber(nativeFeature));
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetColorNumber(this.GetNativeFeature());
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetLinetypeNumber(this.GetNativeFeature());
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetLinewidthNumber(this.GetNativeFeature());
			}
		}

		public override double StartParameter
		{
			get;
		}

		public override double EndParameter
		{
			get;
		}

		public override bool IsPeriodic
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
		}

		public override double Period
		{
			get;
		}

		public CurveShapeBase()
		{
		}
	}
}
