/*
 * Exposes a balloon annotation's native properties: type, size, text, font, arrow, the main color,
 * linetype and linewidth, and separate text and lead-line styling switched by "use" flags. Each
 * accessor calls EnsureObject, then reads or writes the feature that GetNativeFeature resolves.
 * Item-typed properties are views over number-typed ones. Their getters map a stored number
 * through the document's tables. Their setters check the item and forward its Number to the
 * matching number property, where a native result of 0 becomes ArgumentException.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
	internal class BalloonShapeClass : BalloonShapeBase
	{
		public override unsafe BalloonType BalloonType
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonType((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				NativeMethods.SetBalloonType((Balloon2dFeature*)this.GetNativeFeature(), value);
			}
		}

		/// <summary>
		/// Size must be finite and strictly positive; 0 or a negative value raises
		/// ArgumentOutOfRangeException before anything is written.
		/// </summary>
		public override unsafe double Size
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonSize((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				if (value <= 0.0)
				{
					throw new ArgumentOutOfRangeException();
				}
				NativeMethods.SetBalloonSize((Balloon2dFeature*)this.GetNativeFeature(), value);
			}
		}

		/// <summary>
		/// The getter returns null for temporary balloons rather than mapping the number through
		/// the document's color table. The setter rejects null and, except for temporary shapes,
		/// items from another document, then writes through ColorNumber.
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
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				ColorNumber = value.Number;
			}
		}

		/// <summary>
		/// Same pattern as Color, using the linetype table and LinetypeNumber.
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
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LinetypeNumber = value.Number;
			}
		}

		/// <summary>
		/// Same pattern as Color, using the linewidth table and LinewidthNumber.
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
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LinewidthNumber = value.Number;
			}
		}

		public override unsafe ArrowType ArrowType
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonArrowType((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				NativeMethods.SetBalloonArrowType((Balloon2dFeature*)this.GetNativeFeature(), value);
			}
		}

		/// <summary>
		/// Only finiteness is checked here; unlike Size, zero or negative values reach the native
		/// setter.
		/// </summary>
		public override unsafe double ArrowSize
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonArrowSize((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				NativeMethods.SetBalloonArrowSize((Balloon2dFeature*)this.GetNativeFeature(), value);
			}
		}

		/// <summary>
		/// Reads true only when the native flag is exactly 1, and writes 1 or 0.
		/// </summary>
		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonUseTextColor((Balloon2dFeature*)this.GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				NativeMethods.SetBalloonUseTextColor((Balloon2dFeature*)this.GetNativeFeature(), value ? 1 : 0);
			}
		}

		/// <summary>
		/// Uses the balloon's own text color number, kept apart from the main color that Color
		/// reads.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				TextColorNumber = value.Number;
			}
		}

		/// <summary>
		/// Unlike the Use... flags, any nonzero native value reads as true here.
		/// </summary>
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
			set
			{
				EnsureObject();
				NativeMethods.SetBalloonBold((Balloon2dFeature*)this.GetNativeFeature(), value ? 1 : 0);
			}
		}

		public override unsafe double Slant
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonSlant((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				NativeMethods.SetBalloonSlant((Balloon2dFeature*)this.GetNativeFeature(), value);
			}
		}

		/// <summary>
		/// The lead-line flags, like UseTextColor, read true only for a stored 1.
		/// </summary>
		public override unsafe bool UseLeadColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonUseLeadColor((Balloon2dFeature*)this.GetNativeFeature()) == 1;
			}
			set
			{
				EnsureObject();
				NativeMethods.SetBalloonUseLeadColor((Balloon2dFeature*)this.GetNativeFeature(), value ? 1 : 0);
			}
		}

		/// <summary>
		/// The lead-line color number is stored apart from the main and text colors; null is
		/// returned for temporary balloons.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LeadColorNumber = value.Number;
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
			set
			{
				EnsureObject();
				NativeMethods.SetBalloonUseLeadLinetype((Balloon2dFeature*)this.GetNativeFeature(), value ? 1 : 0);
			}
		}

		/// <summary>
		/// Lead-line linetype, with the same null, document and forwarding rules as LeadColor.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LeadLinetypeNumber = value.Number;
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
			set
			{
				EnsureObject();
				NativeMethods.SetBalloonUseLeadLinewidth((Balloon2dFeature*)this.GetNativeFeature(), value ? 1 : 0);
			}
		}

		/// <summary>
		/// Lead-line linewidth, with the same null, document and forwarding rules as LeadColor.
		/// </summary>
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
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
				{
					throw new ArgumentException();
				}
				LeadLinewidthNumber = value.Number;
			}
		}

		/// <summary>
		/// The number properties do no range check of their own; the native setter decides
		/// acceptance, and its 0 result becomes ArgumentException. The item-typed setters above
		/// route through these.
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
				EnsureObject();
				return NativeMethods.GetLinetypeNumber(this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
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
				EnsureObject();
				return NativeMethods.GetLinewidthNumber(this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (SetFeatureLinewidthNumber(this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		/// <summary>
		/// The balloon-specific numbers use dedicated native setters with the same rule that 0
		/// means rejected.
		/// </summary>
		public override unsafe int TextColorNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonTextColorNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (NativeMethods.SetBalloonTextColorNumber((Balloon2dFeature*)this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LeadColorNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonLeadColorNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (NativeMethods.SetBalloonLeadColorNumber((Balloon2dFeature*)this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LeadLinetypeNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonLeadLinetypeNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (NativeMethods.SetBalloonLeadLinetypeNumber((Balloon2dFeature*)this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public override unsafe int LeadLinewidthNumber
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonLeadLinewidthNumber((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (NativeMethods.SetBalloonLeadLinewidthNumber((Balloon2dFeature*)this.GetNativeFeature(), value) == 0)
				{
					throw new ArgumentException();
				}
			}
		}

		public BalloonShapeClass()
		{
		}

		/// <summary>
		/// Null is rejected before the native write.
		/// </summary>
		public override unsafe string Text
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonText((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				NativeMethods.SetBalloonText((Balloon2dFeature*)this.GetNativeFeature(), value);
			}
		}

		/// <summary>
		/// Null is rejected before the native write.
		/// </summary>
		public override unsafe string FontName
		{
			get
			{
				EnsureObject();
				return NativeMethods.GetBalloonFontName((Balloon2dFeature*)this.GetNativeFeature());
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				NativeMethods.SetBalloonFontName((Balloon2dFeature*)this.GetNativeFeature(), value);
			}
		}

		/// <summary>
		/// Points travel as a flat array of alternating x and y. The setter needs at least two
		/// points, all finite, so a single point or a NaN coordinate throws before the write. The
		/// points (0,0) and (5,5) are sent as [0, 0, 5, 5].
		/// </summary>
		public override unsafe Point2d[] Points
		{
			get
			{
				EnsureObject();
				double[] xy = NativeMethods.GetBalloonPoints((Balloon2dFeature*)this.GetNativeFeature());
				Point2d[] points = new Point2d[xy.Length / 2];
				for (int i = 0; i < points.Length; i++)
				{
					points[i] = new Point2d(xy[2 * i], xy[2 * i + 1]);
				}
				return points;
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.Length < 2)
				{
					throw new ArgumentException();
				}
				ApiUtility.EnsureFiniteValue(value);
				double[] xy = new double[value.Length * 2];
				for (int i = 0; i < value.Length; i++)
				{
					xy[2 * i] = value[i].X;
					xy[2 * i + 1] = value[i].Y;
				}
				NativeMethods.SetBalloonPoints((Balloon2dFeature*)this.GetNativeFeature(), xy);
			}
		}
	}
}
