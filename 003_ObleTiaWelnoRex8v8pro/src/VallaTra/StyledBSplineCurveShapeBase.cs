/*
 * Adds color, linetype and linewidth to the B-spline base: item-typed properties built on
 * number-typed ones that read and write the resolved native feature. The parameter-range
 * properties stay get-only declarations here, and BSplineCurveShapeClass overrides them with
 * native queries.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract class StyledBSplineCurveShapeBase : BSplineCurveShapeBase
	{
		/// <summary>
		/// The getter returns null for temporary shapes instead of mapping the number through the
		/// document's table. The setter uses only the item's Number, and ColorNumber decides
		/// whether it is accepted.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				ColorNumber = value.Number;
			}
		}

		/// <summary>
		/// Same rules as Color, through the linetype table and LinetypeNumber.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				LinetypeNumber = value.Number;
			}
		}

		/// <summary>
		/// Same rules as Color, through the linewidth table and LinewidthNumber.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				LinewidthNumber = value.Number;
			}
		}

		/// <summary>
		/// A native result of 0 means the number was refused and becomes ArgumentException; the
		/// linetype and linewidth numbers below follow the same rule.
		/// </summary>
		public override unsafe int ColorNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetColorNumber(this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetFeatureColorNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetLinetypeNumber(this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetFeatureLinetypeNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetLinewidthNumber(this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetFeatureLinewidthNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// BSplineCurveShapeClass overrides this and the next three properties with reads of the
		/// native curve's parameter range.
		/// </summary>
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

		public StyledBSplineCurveShapeBase()
		{
		}
	}
}
