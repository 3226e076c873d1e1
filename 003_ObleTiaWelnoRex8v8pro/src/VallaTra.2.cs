using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System;
using System.Runtime.ExceptionServices;
using System.AddIn;

namespace VallaTra
{
   internal abstract class NativeDimensionShape : NativeShapeBase2
   {
		public NativeDimensionShape() : base()
		{ }
		
      #region ArcDimensionShape 멤버

		public override unsafe ColorItem Color
		{
			get 
			{
                this.EnsureObject();
		
                if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) 
                { return null; }
                 
                Feature2dBase* pFeature;
                                
                pFeature = this.GetNativeFeature();
                return  this.doc.Colors.GetColorByNumber(ShapeClassRoutine.alth(pFeature));
            }
		}

		public override unsafe LinetypeItem Linetype
		{
			get 
			{
                this.EnsureObject();
		
                if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) 
                { return null; }
                 
                Feature2dBase* pFeature;
                                
                pFeature = this.GetNativeFeature();
                return  this.doc.Linetypes.GetLinetypeByNumber(ShapeClassRoutine.altj(pFeature));
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get 
			{
                this.EnsureObject();
		
                if(this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) 
                { return null; }
                 
                Feature2dBase* pFeature;
                                
                pFeature = this.GetNativeFeature();
                return this.doc.Linewidths.GetLinewidthByNumber(ShapeClassRoutine.altk(pFeature));
			}
		}

		public override string DimensionText
		{
			get; set;
		}

		public override string DimentionText
		{
			get; set;
		}

		public override unsafe bool AutoDimensionText
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.allt(pFeature) == 1 ? true : false);
			}
		}

		public override unsafe DimensionTextPositionFreeMode DimensionTextPositionFreeMode
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.alls(pFeature);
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
                pPoint2D = ShapeClassRoutine.alla(pFeature);

                return new Point2d(ShapeClassRoutine.algb(pPoint2D), ShapeClassRoutine.alfz(pPoint2D));
			}
		}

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
		}

		public override unsafe bool ExtendDimensionLine
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                
                return (ShapeClassRoutine.aprt(pFeature) == 1 ? true : false);
			}
		}

		public override unsafe bool AlwaysDimensionLineInside
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apru(pFeature) == 1 ? true : false);
            }
		}

		public override string FontName
		{
			get; set;
		}

		public override unsafe bool UseTextColor
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apyd(pFeature) == 1 ? true : false);
            }
		}

		public override unsafe ColorItem TextColor
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return this.doc.Colors.GetColorByNumber(ShapeClassRoutine.apyb(pFeature));
            }
		}
 
		public override unsafe bool Bold
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apxz(pFeature) == 0 ? false : true);
            }
		}

		public override unsafe double Slant
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxx(pFeature);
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
		}

		public override unsafe double Spacing
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxx(pFeature);
            }
		}

		public override unsafe int Precision
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxq(pFeature);
            }
		}

		public override unsafe bool ShowZero
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.aprx(pFeature) == 1 ? true : false);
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
		}

		public override unsafe DimensionTextVerticalPosition DimensionTextVerticalPosition
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxp(pFeature);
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
		}

		public override unsafe double DimensionTextDistance
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxn(pFeature);
			}
		}

		public override unsafe DimensionTextPositionAngleType DimensionTextAngleType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxm(pFeature);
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
		}

		public override unsafe DimensionToleranceType ToleranceType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxj(pFeature);
            }
		}

		public override unsafe double Tolerance1
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxi(pFeature);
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
		}


		public override unsafe bool ShowDimensionTextToleranceLimits
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apxg(pFeature) == 1 ? true : false);
            }
		}

		public override unsafe int TolerancePrecision
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxf(pFeature);
            }
		}

		public override unsafe bool ShowToleranceZero
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apsb(pFeature) == 1 ? true : false);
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
		}

		public override unsafe double ToleranceTextSizeRatio
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxe(pFeature);
            }
		}

		public override unsafe TextVerticalArrangeType ToleranceVerticalArrangeType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxd(pFeature);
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
		}

		public override unsafe bool ToleranceAddParenthesis
		{
			get 
			{
                this.EnsureObject();

                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apxb(pFeature) == 1 ? true : false);
            }
		}

		public override string PreText
		{
			get; set;
		}

		public override unsafe DimensionTextStepType InsideTextType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apxa(pFeature);
            }
		}

		public override string InsideText1
		{
			get; set;
		}

		public override String InsideTex2
		{
			get; set;
		}

		public override unsafe double InsideTextSizeRatio
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apwx(pFeature);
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
		}

		public override unsafe DimensionTextStepType PostTextType
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apwu(pFeature);
            }
		}

		public override string PostText1
		{
			get; set;
		}

		public override string PostText2
		{
			get; set;
		}

		public override unsafe double PostTextSizeRatio
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apwt(pFeature);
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
		}

		public override unsafe bool AutoArrowPosition
		{
			get 
			{
                this.EnsureObject();
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return (ShapeClassRoutine.apwq(pFeature) == 1 ? true : false);
			}
		}

		public override unsafe NotSettledArrowPositionMode NotSettledArrowPositionMode
		{
			get 
			{
                this.EnsureObject(); 
		
                Dimension2dFeatureBase* pFeature;
                
                pFeature = (Dimension2dFeatureBase*)this.GetNativeFeature();
                return ShapeClassRoutine.apwp(pFeature);
            }
		}
		public override unsafe int ColorNumber 
		{
			get 
			{
                this.EnsureObject();

                return ShapeClassRoutine.alth(this.GetNativeFeature());
			}
		}

		public override unsafe int LinetypeNumber 
		{
			get 
			{
                this.EnsureObject();

                return ShapeClassRoutine.altj(this.GetNativeFeature());
			}
		}

		public override unsafe int LinewidthNumber 
		{
			get 
			{
                this.EnsureObject();

                return ShapeClassRoutine.altk(this.GetNativeFeature());
			}
		}
		public override unsafe int TextColorNumber
		{
			get
			{
				this.EnsureObject();

				return ShapeClassRoutine.apyb((Dimension2dFeatureBase*)this.GetNativeFeature ());
			}
		}

		#endregion
	}
}
