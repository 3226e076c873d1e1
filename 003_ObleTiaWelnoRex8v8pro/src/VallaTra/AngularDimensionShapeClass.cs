/*
 * Wraps a native angular dimension feature as a shape whose properties read live values from
 * native code and write changes through keyed updates. Each getter first calls EnsureObject, casts
 * the pointer from GetNativeFeature to AngularDimension2dFeature* and calls one Module1 accessor.
 * Point values are rebuilt from an x and y read off a native point. Each setter leaves native
 * memory alone and hands a string key plus the value to SetDimensionValue from the base chain. The
 * projection line color, linetype and linewidth items turn stored numbers into items through the
 * document's tables and give null for temporary shapes, while their Number twins return the raw
 * number.
 */
using System.Runtime.InteropServices;

namespace VallaTra
{
	/// <summary>
	/// Concrete angular dimension shape. The general style and dimension text members come from
	/// StyledAngularDimensionShapeBase; this class adds the angle-specific geometry, arrow and
	/// projection line members.
	/// </summary>
	internal class AngularDimensionShapeClass : StyledAngularDimensionShapeBase
	{
		public AngularDimensionShapeClass()
		{
		}


		#region IAngularDimensionShape娭學
		
		/// <summary>
		/// Each read builds a new Point2d from the native coordinates, so the result is a snapshot;
		/// to change the center, assign the property.
		/// </summary>
		public override unsafe ObleTia.WelnoRex.Geometry.Point2d CenterPoint
		{
			get
			{
				EnsureObject();
				// The accessor returns a pointer to a native point; algb supplies its x and alfz
				// its y, the same pair used for StartPoint, EndPoint and DimensionTextPoint.
				NativePoint2d* pPoint = Module1.allc((AngularDimension2dFeature*)GetNativeFeature());
				double x = Module1.algb(pPoint);
				double y = Module1.alfz(pPoint);
				ObleTia.WelnoRex.Geometry.Point2d point = new ObleTia.WelnoRex.Geometry.Point2d(x, y);
				return point;
			}

			set
			{
				// Setters send a key spelled like the property, plus the raw value, to
				// SetDimensionValue. The getter reads native state instead, so the key string is
				// the only link between the two directions.
				SetDimensionValue("CenterPoint", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.Geometry.Point2d StartPoint
		{
			get
			{
				EnsureObject();
				NativePoint2d* pPoint = Module1.alld((AngularDimension2dFeature*)GetNativeFeature());
				double x = Module1.algb(pPoint);
				double y = Module1.alfz(pPoint);
				ObleTia.WelnoRex.Geometry.Point2d point = new ObleTia.WelnoRex.Geometry.Point2d(x, y);
				return point;
			}

			set
			{
				SetDimensionValue("StartPoint", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.Geometry.Point2d EndPoint
		{
			get
			{
				EnsureObject();
				NativePoint2d* pPoint = Module1.alle((AngularDimension2dFeature*)GetNativeFeature());
				double x = Module1.algb(pPoint);
				double y = Module1.alfz(pPoint);
				ObleTia.WelnoRex.Geometry.Point2d point = new ObleTia.WelnoRex.Geometry.Point2d(x, y);
				return point;
			}

			set
			{
				SetDimensionValue("EndPoint", value);
			}
		}
		public override unsafe double Radius
		{
			get
			{
				EnsureObject();
				return Module1.allu((AngularDimension2dFeature*)GetNativeFeature());
			}

			set
			{
				SetDimensionValue("Radius", value);
			}
		}
		public override unsafe bool ShowStartDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// The native flag counts as true only when it equals 1, so 0, or any other value
				// such as 2, reads as false. The other Show and Use flags in this class follow the
				// same rule.
				bool retVal = (Module1.apui((AngularDimension2dFeature*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}

			set
			{
				SetDimensionValue("ShowStartDimensionLine", value);
			}
		}
		public override unsafe bool ShowEndDimensionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool retVal = (Module1.apuk((AngularDimension2dFeature*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}

			set
			{
				SetDimensionValue("ShowEndDimensionLine", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.ArrowType StartArrowType
		{
			get
			{
				EnsureObject();
				// The accessor's result is returned as is, with no mapping in this layer; the same
				// holds for the sizes, lengths, offsets and extensions that follow.
				return Module1.aqbk((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("StartArrowType", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.ArrowType EndArrowType
		{
			get
			{
				EnsureObject();
				return Module1.aqbi((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("EndArrowType", value);
			}
		}
		public override unsafe double StartArrowSize
		{
			get
			{
				EnsureObject();
				return Module1.aqbg((AngularDimension2dFeature*)GetNativeFeature());
			}

			set
			{
				SetDimensionValue("StartArrowSize", value);
			}
		}
		public override unsafe double EndArrowSize
		{
			get
			{
				EnsureObject();
				return Module1.aqbe((AngularDimension2dFeature*)GetNativeFeature());
			}

			set
			{
				SetDimensionValue("EndArrowSize", value);
			}
		}
		public override unsafe double StartOutsideLength
		{
			get
			{
				EnsureObject();
				return Module1.aqbc((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("StartOutsideLength", value);
			}
		}
		public override unsafe double EndOutsideLength
		{
			get
			{
				EnsureObject();
				return Module1.aqba((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("EndOutsideLength", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.ProjectionLineMode ProjectionLineMode
		{
			get
			{
				EnsureObject();
				return Module1.aqay((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ProjectionLineMode", value);
			}
		}
		public override unsafe double StartProjectionLineOffset
		{
			get
			{
				EnsureObject();
				return Module1.aqaw((AngularDimension2dFeature*)GetNativeFeature());
			}

			set
			{
				SetDimensionValue("StartProjectionLineOffset", value);
			}
		}
		public override unsafe double EndProjectionLineOffset
		{
			get
			{
				EnsureObject();
				return Module1.aqau((AngularDimension2dFeature*)GetNativeFeature());
			}

			set
			{
				SetDimensionValue("EndProjectionLineOffset", value);
			}
		}
		public override unsafe double StartProjectionLineExtension
		{
			get
			{
				EnsureObject();
				return Module1.aqas((AngularDimension2dFeature*)GetNativeFeature());
			}

			set
			{
				SetDimensionValue("StartProjectionLineExtension", value);
			}
		}
		public override unsafe double EndProjectionLineExtension
		{
			get
			{
				EnsureObject();
				return Module1.aqaq((AngularDimension2dFeature*)GetNativeFeature());
			}

			set
			{
				SetDimensionValue("EndProjectionLineExtension", value);
			}
		}
		public override unsafe bool ShowStartProjectionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Projection line visibility uses the same exactly-1 test as the dimension line
				// flags.
				bool retVal = (Module1.aqao((AngularDimension2dFeature*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}

			set
			{
				SetDimensionValue("ShowStartProjectionLine", value);
			}
		}
		public override unsafe bool ShowEndProjectionLine
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool retVal = (Module1.aqam((AngularDimension2dFeature*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}

			set
			{
				SetDimensionValue("ShowEndProjectionLine", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.AngleUnitFormatType AngleUnitFormatType
		{
			get
			{
				EnsureObject();
				return Module1.aqak((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("AngleUnitFormatType", value);
			}
		}
		public override unsafe bool UseProjectionLineColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool retVal = (Module1.aqai((AngularDimension2dFeature*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}

			set
			{
				SetDimensionValue("UseProjectionLineColor", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.ColorItem ProjectionLineColor
		{
			get
			{
				EnsureObject();
				// Temporary shapes get null here instead of a color item, even though EnsureObject
				// has already run. ProjectionLineColorNumber still returns a number in that case.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					unsafe
					{
						AngularDimension2dFeature* pfat2 = (AngularDimension2dFeature*)GetNativeFeature();
						int val = Module1.aqag(pfat2);
						// aqag yields the stored color number, which doc.Colors maps to an item;
						// ProjectionLineColorNumber reads the same accessor.
						return doc.Colors.GetColorByNumber(val);
					}
				}
			}
			set
			{
				// The item setter writes under the same key as ProjectionLineColorNumber and
				// passes the item itself, so both setters feed one stored value.
				SetDimensionValue("ProjectionLineColorNumber", value);
			}
		}
		public override unsafe bool UseProjectionLineLinetype
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool retVal = (Module1.aqae((AngularDimension2dFeature*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}


			set
			{
				SetDimensionValue("UseProjectionLineLinetype", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.LinetypeItem ProjectionLineLinetype
		{
			get
			{
				EnsureObject();
				// Same temporary rule as ProjectionLineColor: null for temporary shapes, otherwise
				// the number from aqac looked up in doc.Linetypes.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					unsafe
					{
						AngularDimension2dFeature* pfat2 = (AngularDimension2dFeature*)GetNativeFeature();
						int val = Module1.aqac(pfat2);
						return doc.Linetypes.GetLinetypeByNumber(val);
					}
				}
			}
			// Written under the linetype number key, which ProjectionLineLinetypeNumber's setter
			// also uses.
			set
			{
				SetDimensionValue("ProjectionLineLinetypeNumber", value);
			}
		}

		public override unsafe bool UseProjectionLineLinewidth
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				bool retVal = (Module1.aqaa((AngularDimension2dFeature*)GetNativeFeature()) == 1) ? true : false;
				return retVal;
			}


			set
			{
				SetDimensionValue("UseProjectionLineLinewidth", value);
			}
		}
		public override unsafe ObleTia.WelnoRex.LinewidthItem ProjectionLineLinewidth
		{
			get
			{
				EnsureObject();
				// Same pattern for linewidth: null when temporary, otherwise apzy's number
				// resolved through doc.Linewidths.
				if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
				{
					return null;
				}
				else
				{
					unsafe
					{
						AngularDimension2dFeature* pfat2 = (AngularDimension2dFeature*)GetNativeFeature();
						int val = Module1.apzy(pfat2);
						return doc.Linewidths.GetLinewidthByNumber(val);
					}
				}
			}
			set
			{
				SetDimensionValue("ProjectionLineLinewidthNumber", value);
			}
		}

		/// <summary>
		/// The Number properties skip the temporary check, so for a temporary shape they return the
		/// raw native number while the matching item property returns null.
		/// </summary>
		public override unsafe int ProjectionLineColorNumber
		{
			get
			{
				EnsureObject();
				return Module1.aqag((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ProjectionLineColorNumber", value);
			}
		}
		public override unsafe int ProjectionLineLinetypeNumber
		{
			get
			{
				EnsureObject();
				return Module1.aqac((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ProjectionLineLinetypeNumber", value);
			}
		}
		public override unsafe int ProjectionLineLinewidthNumber
		{
			get
			{
				EnsureObject();
				return Module1.apzy((AngularDimension2dFeature*)GetNativeFeature());
			}
			set
			{
				SetDimensionValue("ProjectionLineLinewidthNumber", value);
			}
		}

		#endregion

		/// <summary>
		/// Unlike the other members, ArrowPosition is both read and written by key, through
		/// GetDimensionValue and SetDimensionValue, rather than read from a native accessor.
		/// </summary>
		public override ObleTia.WelnoRex.DimensionArrowPosition ArrowPosition { get { return GetDimensionValue<ObleTia.WelnoRex.DimensionArrowPosition>("ArrowPosition"); } set { SetDimensionValue("ArrowPosition", value); } }
	}
}
