using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class BalloonShapeClass : ShapeAdapterBase2
	{
		public override unsafe BalloonType BalloonType
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonType((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double Size
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonSize((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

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

		public override unsafe ArrowType ArrowType
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonArrowType((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe double ArrowSize
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonArrowSize((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonUseTextColor((Balloon2dFeature*)this.GetNativeFeature()) == 1;
			}
		}

		public override unsafe ColorItem TextColor
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Balloon2dFeature* nativeFeature = (Balloon2dFeature*)this.GetNativeFeature();
				return this.doc.Colors.GetColorByNumber(NativeMethods.GetBalloonTextColorNumber(nativeFeature));
			}
		}

		public override unsafe bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				int num;
				if (NativeMethods.GetBalloonBold((Balloon2dFeature*)this.GetNativeFeature()) == 0)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
				return num != 0;
			}
		}

		public override unsafe double Slant
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonSlant((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe bool UseLeadColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonUseLeadColor((Balloon2dFeature*)this.GetNativeFeature()) == 1;
			}
		}

		public override unsafe ColorItem LeadColor
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Balloon2dFeature* nativeFeature = (Balloon2dFeature*)this.GetNativeFeature();
				return this.doc.Colors.GetColorByNumber(NativeMethods.GetBalloonLeadColorNumber(nativeFeature));
			}
		}

		public override unsafe bool UseLeadLinetype
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonUseLeadLinetype((Balloon2dFeature*)this.GetNativeFeature()) == 1;
			}
		}

		public override unsafe LinetypeItem LeadLinetype
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Balloon2dFeature* nativeFeature = (Balloon2dFeature*)this.GetNativeFeature();
				return this.doc.Linetypes.GetLinetypeByNumber(NativeMethods.GetBalloonLeadLinetypeNumber(nativeFeature));
			}
		}

		public override unsafe bool UseLeadLinewidth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonUseLeadLinewidth((Balloon2dFeature*)this.GetNativeFeature()) == 1;
			}
		}

		public override unsafe LinewidthItem LeadLinewidth
		{
			get
			{
				EnsureObject();
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				Balloon2dFeature* nativeFeature = (Balloon2dFeature*)this.GetNativeFeature();
				return this.doc.Linewidths.GetLinewidthByNumber(NativeMethods.GetBalloonLeadLinewidthNumber(nativeFeature));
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

		public override unsafe int TextColorNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonTextColorNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe int LeadColorNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonLeadColorNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe int LeadLinetypeNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonLeadLinetypeNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public override unsafe int LeadLinewidthNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonLeadLinewidthNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
		}

		public BalloonShapeClass()
		{
		}
	}
}
