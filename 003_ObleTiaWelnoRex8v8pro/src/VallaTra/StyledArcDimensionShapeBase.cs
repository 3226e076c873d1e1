/*
 * Adds dimension style, text, tolerance and arrow properties on top of ArcDimensionShapeBase. Most
 * getters call EnsureObject, fetch the native feature, cast it to a Dimension2dFeatureBase pointer
 * and convert the value that one ShapeClassRoutine call returns. String properties are read
 * through GetDimensionValue with a key instead. Every setter hands a key and the new value to
 * SetDimensionValue, so all writes share one path whatever the property type. Several properties
 * are aliases that read and write the same key or native value as another property.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.ExceptionServices;
using System.AddIn;

namespace VallaTra
{
   /// <summary>
   /// Keeps no fields of its own. Every value lives either in the native feature or behind
   /// GetDimensionValue and SetDimensionValue, and the base class's mode fields are used as they
   /// are.
   /// </summary>
   internal abstract class StyledArcDimensionShapeBase : ArcDimensionShapeBase
   {
		public StyledArcDimensionShapeBase() : base()
		{ }
		
      #region ArcDimensionShape 멤버

		public override unsafe ColorItem Color
		{
			get 
			{
                this.EnsureObject();
		
                // Temporary shapes get null instead of a table lookup. Other modes turn the number
                // from alth into a ColorItem through doc's color table.
                if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) 
                { return null; }
                 
                Feature2dBase* pFeature;
                                
                pFeature = this.GetNativeFeature();
                return  this.doc.Colors.GetColorByNumber(ShapeClassRoutine.alth(pFeature));
            }
			set
			{
				// The ColorItem is passed as it is under the ColorNumber key, the same key the
				// ColorNumber setter uses with an int.
				SetDimensionValue("ColorNumber", value);
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get 
			{
                this.EnsureObject();
		
                // Same pattern as Color: null for temporary shapes, otherwise altj's number is
                // looked up in the document's linetype table.
                if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) 
                { return null; }
                 
                Feature2dBase* pFeature;
                                
                pFeature = this.GetNativeFeature();
                return  this.doc.Linetypes.GetLinetypeByNumber(ShapeClassRoutine.altj(pFeature));
			}
			set
			{
				// Shares the LinetypeNumber key with the LinetypeNumber property, so the item and
				// the plain number are written through one entry.
				SetDimensionValue("LinetypeNumber", value);
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get 
			{
                this.EnsureObject();
		
                // Same pattern again: null for temporary shapes, otherwise altk's number is mapped
                // through doc's linewidth table.
                if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) 
                { return null; }
                 
                Feature2dBase* pFeature;
                                
                pFeature = this.GetNativeFeature();
                return this.doc.Linewidths.GetLinewidthByNumber(ShapeClassRoutine.altk(pFeature));
			}
			set
			{
				// Shares the LinewidthNumber key with the LinewidthNumber property.
				SetDimensionValue("LinewidthNumber", value);
			}
		}

		/// <summary>
		/// Read and written only through the DimensionText key. This property does not call
		/// EnsureObject itself.
		/// </summary>
		public override string DimensionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

		/// <summary>
		/// Uses the same DimensionText key as DimensionText, so the two names always read and write
		/// one value.
		/// </summary>
		public override string DimentionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

		public override unsafe bool AutoDimensionText
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Inverted flag: a native 1 reads as false, and any other value, such as 0, reads
                // as true.
                return (ShapeClassRoutine.allt(pFeature) != 1 ? true : false);
			}
			set
			{
				SetDimensionValue("AutoDimensionText", value);
			}
		}

		public override unsafe DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // alls already returns the enum type, so the value is passed through without
                // conversion.
                return ShapeClassRoutine.alls(pFeature);
			}
			set
			{
				SetDimensionValue("DimensionTextPositionFreeMode", value);
			}
		}

		public override unsafe Point2d DimensionTextPoint
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                NativePoint2d* pPoint2D;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // alla gives a native point, and algb and alfz supply the first and second Point2d
                // arguments. A new managed point is built on each read, so changing it does not
                // change the shape; assign through the setter instead.
                pPoint2D = ShapeClassRoutine.alla(pFeature);

                return new Point2d(ShapeClassRoutine.algb(pPoint2D), ShapeClassRoutine.alfz(pPoint2D));
			}
			set
			{
				SetDimensionValue("DimensionTextPoint", value);
			}
		}

		/// <summary>
		/// Alias of DimensionTextPoint: the same native read and the same DimensionTextPoint key on
		/// write.
		/// </summary>
		public override unsafe Point2d DimentionTextPoint
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                NativePoint2d* pPoint2D;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                pPoint2D = ShapeClassRoutine.alla(pFeature);

                return new Point2d(ShapeClassRoutine.algb(pPoint2D), ShapeClassRoutine.alfz(pPoint2D));
			}
			set
			{
				SetDimensionValue("DimensionTextPoint", value);
			}
		}

		public override unsafe bool ExtendDimensionLine
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                
                // Only a native 1 reads as true; 0 or any other value reads as false. The flag
                // getters below follow this rule unless noted.
                return (ShapeClassRoutine.aprt(pFeature) == 1 ? true : false);
			}
			set
			{
				SetDimensionValue("ExtendDimensionLine", value);
			}
		}

		public override unsafe bool AlwaysDimensionLineInside
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // apru follows the same rule, where only 1 means true.
                return (ShapeClassRoutine.apru(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("AlwaysDimensionLineInside", value);
			}
		}

		/// <summary>
		/// Key-based like DimensionText, with no native call in this getter.
		/// </summary>
		public override string FontName { get { return GetDimensionValue<string>("FontName"); } set { SetDimensionValue("FontName", value); } }

		public override unsafe bool UseTextColor
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // apyd's 1 reads as true. This flag is separate from the TextColor value read just
                // below.
                return (ShapeClassRoutine.apyd(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("UseTextColor", value);
			}
		}

		public override unsafe ColorItem TextColor
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Unlike Color, this getter has no Temporary check, so it always looks up the
                // number from apyb in doc's color table.
                return this.doc.Colors.GetColorByNumber(ShapeClassRoutine.apyb(pFeature));
            }
			set
			{
				// Same key as the TextColorNumber setter, here given a ColorItem rather than an
				// int.
				SetDimensionValue("TextColorNumber", value);
			}
		}
 
		public override unsafe bool Bold
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Opposite test to the other flags: any nonzero native value, for example 2, reads
                // as true, and only 0 reads as false.
                return (ShapeClassRoutine.apxz(pFeature) == 0 ? false : true);
            }
			set
			{
				SetDimensionValue("Bold", value);
			}
		}

		public override unsafe double Slant
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Native doubles such as slant, font height, width scale and spacing are returned
                // unchanged, with no rounding or unit conversion here.
                return ShapeClassRoutine.apxx(pFeature);
            }
			set
			{
				SetDimensionValue("Slant", value);
			}
		}

		public override unsafe double FontHeight
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxv(pFeature);
			}
			set
			{
				SetDimensionValue("FontHeight", value);
			}
		}

		public override unsafe double WidthScale
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxt(pFeature);
            }
			set
			{
				SetDimensionValue("WidthScale", value);
			}
		}

		public override unsafe double Spacing
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxr(pFeature);
            }
			set
			{
				SetDimensionValue("Spacing", value);
			}
		}

		public override unsafe int Precision
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Returned exactly as apxq gives it. The getter applies no range check.
                return ShapeClassRoutine.apxq(pFeature);
            }
			set
			{
				SetDimensionValue("Precision", value);
			}
		}

		public override unsafe bool ShowZero
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // The four Show...Zero flags each map a native 1 to true, through aprx, aprw, apry
                // and aprz in turn.
                return (ShapeClassRoutine.aprx(pFeature) == 1 ? true : false);
			}
			set
			{
				SetDimensionValue("ShowZero", value);
			}
		}

		public override unsafe bool ShowAboveZero
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.aprw(pFeature) == 1 ? true : false);
			}
			set
			{
				SetDimensionValue("ShowAboveZero", value);
			}
		}

		public override unsafe bool ShowUnitZero1
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apry(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowUnitZero1", value);
			}
		}

		public override unsafe bool ShowUnitZero2
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.aprz(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowUnitZero2", value);
			}
		}

		public override unsafe DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Enum-valued getters such as this one take the value straight from their routine,
                // here apxp.
                return ShapeClassRoutine.apxp(pFeature);
            }
			set
			{
				SetDimensionValue("DimensionTextVerticalPosition", value);
			}
		}

		public override unsafe DimensionTextHorizontalPosition DimensionTextHorizontalPosition
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxo(pFeature);
            }
			set
			{
				SetDimensionValue("DimensionTextHorizontalPosition", value);
			}
		}

		public override unsafe double DimensionTextDistance
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Distance comes back as a double from apxn, unchanged.
                return ShapeClassRoutine.apxn(pFeature);
			}
			set
			{
				SetDimensionValue("DimensionTextDistance", value);
			}
		}

		public override unsafe DimensionTextPositionAngleType DimensionTextAngleType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // The angle type and the angle itself are separate values, read through apxm and
                // apxl and written under separate keys.
                return ShapeClassRoutine.apxm(pFeature);
            }
			set
			{
				SetDimensionValue("DimensionTextAngleType", value);
			}
		}

		public override unsafe double DimensionTextAngle
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxl(pFeature);
            }
			set
			{
				SetDimensionValue("DimensionTextAngle", value);
			}
		}

		public override unsafe bool DimensionTextFullWidth
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apxk(pFeature) == 1 ? true : false);
			}
			set
			{
				SetDimensionValue("DimensionTextFullWidth", value);
			}
		}

		public override unsafe DimensionToleranceType ToleranceType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // apxj returns the tolerance type enum directly.
                return ShapeClassRoutine.apxj(pFeature);
            }
			set
			{
				SetDimensionValue("ToleranceType", value);
			}
		}

		public override unsafe double Tolerance1
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Tolerance1 and Tolerance2 come from separate routines, apxi and apxh, and are
                // set under separate keys. Neither getter relates one to the other.
                return ShapeClassRoutine.apxi(pFeature);
			}
			set
			{
				SetDimensionValue("Tolerance1", value);
			}
		}

		public override unsafe double Tolerance2
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxh(pFeature);
            }
			set
			{
				SetDimensionValue("Tolerance2", value);
			}
		}


		public override unsafe bool ShowDimensionTextToleranceLimits
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // apxg's 1 reads as true.
                return (ShapeClassRoutine.apxg(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowDimensionTextToleranceLimits", value);
			}
		}

		public override unsafe int TolerancePrecision
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Returned as apxf gives it, with no range check, like Precision above.
                return ShapeClassRoutine.apxf(pFeature);
            }
			set
			{
				SetDimensionValue("TolerancePrecision", value);
			}
		}

		public override unsafe bool ShowToleranceZero
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // The tolerance zero flags, read through apsb, apsa, apsc, apsd and apse, all use
                // the rule where only 1 means true.
                return (ShapeClassRoutine.apsb(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowToleranceZero", value);
			}
		}

		public override unsafe bool ShowToleranceAboveZero
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apsa(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowToleranceAboveZero", value);
			}
		}

		public override unsafe bool ShowToleranceUnitZero1
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apsc(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowToleranceUnitZero1", value);
			}
		}

		public override unsafe bool ShowToleranceUnitZero2
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apsd(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowToleranceUnitZero2", value);
			}
		}

		public override unsafe bool ShowToleranceMinusZeroMark
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apse(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ShowToleranceMinusZeroMark", value);
			}
		}

		public override unsafe double ToleranceTextSizeRatio
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // The ratio is passed through as a double.
                return ShapeClassRoutine.apxe(pFeature);
            }
			set
			{
				SetDimensionValue("ToleranceTextSizeRatio", value);
			}
		}

		public override unsafe TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // The tolerance arrangement enums come straight from apxd and apxc.
                return ShapeClassRoutine.apxd(pFeature);
            }
			set
			{
				SetDimensionValue("ToleranceVerticalArrangeType", value);
			}
		}

		public override unsafe TextHorizontalArrangeType ToleranceHorizontalArrangeType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxc(pFeature);
            }
			set
			{
				SetDimensionValue("ToleranceHorizontalArrangeType", value);
			}
		}

		public override unsafe bool ToleranceAddParenthesis
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // apxb's 1 reads as true.
                return (ShapeClassRoutine.apxb(pFeature) == 1 ? true : false);
            }
			set
			{
				SetDimensionValue("ToleranceAddParenthesis", value);
			}
		}

		/// <summary>
		/// Key-based string like the other text parts.
		/// </summary>
		public override string PreText { get { return GetDimensionValue<string>("PreText"); } set { SetDimensionValue("PreText", value); } }

		public override unsafe DimensionTextStepType InsideTextType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // Step type for the inside text, taken directly from apxa.
                return ShapeClassRoutine.apxa(pFeature);
            }
			set
			{
				SetDimensionValue("InsideTextType", value);
			}
		}

		/// <summary>
		/// InsideText1 is read and written under its own key only.
		/// </summary>
		public override string InsideText1 { get { return GetDimensionValue<string>("InsideText1"); } set { SetDimensionValue("InsideText1", value); } }

		public override String InsideTex2
		{
			// Reads and writes the InsideText2 key, the pair to InsideText1.
			get { return GetDimensionValue<String>("InsideText2"); } set { SetDimensionValue("InsideText2", value); }}

		public override unsafe double InsideTextSizeRatio
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // The inside-text ratio and arrangement values come from apwx, apww and apwv
                // without conversion.
                return ShapeClassRoutine.apwx(pFeature);
            }
			set
			{
				SetDimensionValue("InsideTextSizeRatio", value);
			}
		}

		public override unsafe TextVerticalArrangeType InsideTextVerticalArrangeType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apww(pFeature);
            }
			set
			{
				SetDimensionValue("InsideTextVerticalArrangeType", value);
			}
		}

		public override unsafe TextHorizontalArrangeType InsideTextHorizontalArrangeType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apwv(pFeature);
            }
			set
			{
				SetDimensionValue("InsideTextHorizontalArrangeType", value);
			}
		}

		public override unsafe DimensionTextStepType PostTextType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // PostTextType mirrors InsideTextType, using apwu.
                return ShapeClassRoutine.apwu(pFeature);
            }
			set
			{
				SetDimensionValue("PostTextType", value);
			}
		}

		/// <summary>
		/// PostText1 and PostText2 are key-based strings under their own keys.
		/// </summary>
		public override string PostText1 { get { return GetDimensionValue<string>("PostText1"); } set { SetDimensionValue("PostText1", value); } }

		public override string PostText2 { get { return GetDimensionValue<string>("PostText2"); } set { SetDimensionValue("PostText2", value); } }

		public override unsafe double PostTextSizeRatio
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // The post-text ratio and arrangements come from apwt, apws and apwr, mirroring
                // the inside-text group.
                return ShapeClassRoutine.apwt(pFeature);
            }
			set
			{
				SetDimensionValue("PostTextSizeRatio", value);
			}
		}

		public override unsafe TextVerticalArrangeType PostTextVerticalArrangeType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apws(pFeature);
            }
			set
			{
				SetDimensionValue("PostTextVerticalArrangeType", value);
			}
		}

		public override unsafe TextHorizontalArrangeType PostTextHorizontalArrangeType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apwr(pFeature);
            }
			set
			{
				SetDimensionValue("PostTextHorizontalArrangeType", value);
			}
		}

		public override unsafe bool AutoArrowPosition
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // apwq's 1 reads as true.
                return (ShapeClassRoutine.apwq(pFeature) == 1 ? true : false);
			}
			set
			{
				SetDimensionValue("AutoArrowPosition", value);
			}
		}

		public override unsafe NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get 
			{
                this.EnsureObject(); 
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                // apwp already returns the mode enum.
                return ShapeClassRoutine.apwp(pFeature);
            }
			set
			{
				SetDimensionValue("NotSettledArrowPositionMode", value);
			}
		}
		public override unsafe int ColorNumber 
		{
			get 
			{
                this.EnsureObject();

                // Raw number behind Color. There is no mode check here, so temporary shapes also
                // read it from the native feature.
                return ShapeClassRoutine.alth(this.GetNativeFeature());
			}
			set
			{
				// Same key as the Color setter.
				SetDimensionValue("ColorNumber", value);
			}
		}

		public override unsafe int LinetypeNumber 
		{
			get 
			{
                this.EnsureObject();

                // Raw number behind Linetype, read with the same altj call and no Temporary check.
                return ShapeClassRoutine.altj(this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LinetypeNumber", value);
			}
		}

		public override unsafe int LinewidthNumber 
		{
			get 
			{
                this.EnsureObject();

                // Raw number behind Linewidth, read with the same altk call.
                return ShapeClassRoutine.altk(this.GetNativeFeature());
			}
			set
			{
				SetDimensionValue("LinewidthNumber", value);
			}
		}
		public override unsafe int TextColorNumber
		{
			get
			{
				this.EnsureObject();

				// Raw number behind TextColor, read with the same apyb call after casting to the
				// dimension feature type.
				return ShapeClassRoutine.apyb((Dimension2dFeatureBase*)this.GetNativeFeature ());
			}
			set
			{
				// Same key as the TextColor setter, so both properties write one value.
				SetDimensionValue("TextColorNumber", value);
			}
		}

		#endregion
	}
}
