/*
 * Adds color, linetype and linewidth to half-infinite line shapes. The numeric properties go
 * straight to the native feature, while the object properties translate numbers through the
 * document's tables and return null for temporary shapes. For non-temporary shapes, each object
 * setter also requires the item to belong to this shape's own document before its Number is
 * written.
 */
using System;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal abstract class StyledHalfInfiniteLineShapeBase : HalfInfiniteLineShapeBase
	{
		public override unsafe ObleTia.WelnoRex.ColorItem Color
		{
			get
			{
				this.EnsureObject();
				// Temporary shapes report no document, so there is no table to resolve the number
				// against.
				bool flag = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.ColorItem result;
				if (flag)
				{
					result = null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					result = this.doc.Colors.GetColorByNumber(Module1.alth(nativeFeature));
				}
				return result;
			}
			set
			{
				this.EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// An item from another document raises ArgumentException, because its number
				// belongs to a different table. Temporary shapes skip this check.
				if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != this.doc)
				{
					throw new ArgumentException();
				}
				// Writing through ColorNumber repeats EnsureObject and lets the native setter
				// reject an unknown number.
				this.ColorNumber = value.Number;
			}
		}

		public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype
		{
			get
			{
				this.EnsureObject();
				bool flag = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.LinetypeItem result;
				if (flag)
				{
					result = null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					result = this.doc.Linetypes.GetLinetypeByNumber(Module1.altj(nativeFeature));
				}
				return result;
			}
			set
			{
				this.EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != this.doc)
				{
					throw new ArgumentException();
				}
				this.LinetypeNumber = value.Number;
			}
		}

		public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth
		{
			get
			{
				this.EnsureObject();
				bool flag = this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary;
				ObleTia.WelnoRex.LinewidthItem result;
				if (flag)
				{
					result = null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					result = this.doc.Linewidths.GetLinewidthByNumber(Module1.altk(nativeFeature));
				}
				return result;
			}
			set
			{
				this.EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != this.doc)
				{
					throw new ArgumentException();
				}
				this.LinewidthNumber = value.Number;
			}
		}

		public override unsafe int ColorNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.alth(this.GetNativeFeature());
			}
			set
			{
				this.EnsureObject();
				// A zero return from the native setter means the number was refused, which becomes
				// ArgumentException; linetype and linewidth below follow the same rule.
				if (SetFeatureColorNumber(this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinetypeNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.altj(this.GetNativeFeature());
			}
			set
			{
				this.EnsureObject();
				if (SetFeatureLinetypeNumber(this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LinewidthNumber
		{
			get
			{
				this.EnsureObject();
				return Module1.altk(this.GetNativeFeature());
			}
			set
			{
				this.EnsureObject();
				if (SetFeatureLinewidthNumber(this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// HalfInfiniteLineShapeClass overrides StartParameter and EndParameter, and IsPeriodic and
		/// Period stay as declared here.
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
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get;
		}

		public override double Period
		{
			get;
		}
	}
}
