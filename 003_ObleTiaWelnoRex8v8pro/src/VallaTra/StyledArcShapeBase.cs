/*
 * Adds colour, linetype and linewidth to arc-based shapes by reading and writing numbers on the
 * native feature. The item-valued properties map those numbers to the document's tables. Their
 * setters forward to the number properties, so validation and the native write happen in one
 * place. Temporary shapes read as null items, because the lookup needs the document, but they
 * still expose their raw numbers.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.UI;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VallaTra
{
	internal abstract class StyledArcShapeBase : ArcShapeBase
	{
		public StyledArcShapeBase()
		{
		}

		[DebuggerNonUserCode]
		public override unsafe ColorItem Color
		{
			get
			{
				this.EnsureObject();
				ColorItem result;
				// The colour table lookup needs the document, which temporary shapes do not
				// provide.
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					result = this.doc.Colors.GetColorByNumber((int)SDK.Shape2dFeature_getColor(nativeFeature));
				}
				return result;
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// For example, an item whose Number is 5 sets ColorNumber to 5, which runs
				// EnsureObject and the native check again.
				ColorNumber = value.Number;
			}
		}

		[DebuggerNonUserCode]
		public override unsafe LinetypeItem Linetype
		{
			get
			{
				this.EnsureObject();
				LinetypeItem result;
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					result = this.doc.Linetypes.GetLinetypeByNumber((int)SDK.Shape2dFeature_getLinetype(nativeFeature));
				}
				return result;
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

		[DebuggerNonUserCode]
		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				this.EnsureObject();
				LinewidthItem result;
				if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					result = null;
				}
				else
				{
					Feature2dBase* nativeFeature = this.GetNativeFeature();
					result = this.doc.Linewidths.GetLinewidthByNumber((int)SDK.Shape2dFeature_getLinewidth(nativeFeature));
				}
				return result;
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

		[DebuggerNonUserCode]
		public override unsafe int ColorNumber
		{
			get
			{
				this.EnsureObject();
				return (int)SDK.Shape2dFeature_getColor(this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				// A zero return from the native write, meaning the number was refused, becomes
				// ArgumentException. The same rule applies to the linetype and linewidth numbers.
				if (SetFeatureColorNumber(GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		[DebuggerNonUserCode]
		public override unsafe int LinetypeNumber
		{
			get
			{
				this.EnsureObject();
				return (int)SDK.Shape2dFeature_getLinetype(this.GetNativeFeature());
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

		[DebuggerNonUserCode]
		public override unsafe int LinewidthNumber
		{
			get
			{
				this.EnsureObject();
				return (int)SDK.Shape2dFeature_getLinewidth(this.GetNativeFeature());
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
		/// Auto-implemented here; ArcShapeClass overrides all four curve parameter properties with
		/// values read from the native curve.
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
	}
}
