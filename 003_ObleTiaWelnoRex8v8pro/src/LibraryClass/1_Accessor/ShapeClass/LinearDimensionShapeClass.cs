using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using ObleTia.WelnoRex.Extensibility;

namespace VallaTra
{
    //寸法図形オブジェクトクラス抽象クラス
    internal abstract class DimensionShapeBase : LinearDimensionShapeAdaptor
    {
        public DimensionShapeBase() : base()
        { }

        //色
        public override ColorItem Color
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            Feature2dBase* nativeFeature = (Feature2dBase*)GetNativeFeature();
                            return doc.Colors.GetColorByNumber(Module1.alth(nativeFeature));
                        }
                }
            }
        }

        //線種
        public override LinetypeItem Linetype
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            Feature2dBase* nativeFeature = (Feature2dBase*)GetNativeFeature();
                            return doc.Linetypes.GetLinetypeByNumber(Module1.altj(nativeFeature));
                        }
                }
            }
        }

        //線幅
        public override LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            Feature2dBase* nativeFeature = (Feature2dBase*)GetNativeFeature();
                            return doc.Linewidths.GetLinewidthByNumber(Module1.altk(nativeFeature));
                        }
                }
            }
        }

        //寸法文字
        public override string DimensionText { get; set; }

        //寸法文字(スペルミス)
        public override string DimentionText { get; set; }

        //寸法文字自動決定
        public override bool AutoDimensionText
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.allt(nativeFeature) == 1 ? false : true;
                }
            }
        }

        //寸法文字自由位置モード
        public override DimensionTextPositionFreeMode DimensionTextPositionFreeMode
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.alls(nativeFeature);
                }
            }
        }

        //寸法文字位置
        public override Point2d DimensionTextPoint
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    NativePoint2d* nativeDimensionTextPoint = Module1.alla(nativeFeature);
                    Point2d point = new Point2d(Module1.algb(nativeDimensionTextPoint), Module1.alfz(nativeDimensionTextPoint));
                    return point;
                }
            }
        }

        //寸法文字位置(スペルミス)
        public override Point2d DimentionTextPoint 
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    NativePoint2d* nativeDimensionTextPoint = Module1.alla(nativeFeature);
                    Point2d point = new Point2d(Module1.algb(nativeDimensionTextPoint), Module1.alfz(nativeDimensionTextPoint));
                    return point;
                }
            }
        }

        //寸法線をはみ出す
        public override bool ExtendDimensionLine 
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.aprt(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //寸法線を常に内側に表示
        public override bool AlwaysDimensionLineInside
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apru(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //フォント名
        public override string FontName { get; set; }

        //寸法文字色
        public override bool UseTextColor
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apyd(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //寸法文字色
        public override ColorItem TextColor
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return doc.Colors.GetColorByNumber(Module1.apyb(nativeFeature));
                }
            }
        }

        //太字
        public override bool Bold
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxz(nativeFeature) == 0 ? false : true;
                }
            }
        }

        //傾き
        public override double Slant
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxx(nativeFeature);
                }
            }
        }

        //文字高さ
        public override double FontHeight
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxv(nativeFeature);
                }
            }
        }

        //幅尺度
        public override double WidthScale
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxt(nativeFeature);
                }
            }
        }

        //間隔
        public override double Spacing
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxx(nativeFeature);
                }
            }
        }

        //精度
        public override int Precision
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxq(nativeFeature);
                }
            }
        }

        //0を表示
        public override bool ShowZero
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.aprx(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //0を省く
        public override bool ShowAboveZero
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.aprw(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //1倍を表示
        public override bool ShowUnitZero1
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apry(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //1倍を省く
        public override bool ShowUnitZero2
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.aprz(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //寸法文字位置垂直位置
        public override DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxp(nativeFeature);
                }
            }
        }

        //寸法文字位置水平位置
        public override DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxo(nativeFeature);
                }
            }
        }

        //垂直位置寸法文字との距離
        public override double DimensionTextDistance
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxn(nativeFeature);
                }
            }
        }

        //寸法文字位置角度タイプ
        public override DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxm(nativeFeature);
                }
            }
        }

        //寸法文字位置角度
        public override double DimensionTextAngle
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxl(nativeFeature);
                }
            }
        }

        //寸法文字位置を寸法幅にあわせる
        public override bool DimensionTextFullWidth
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxk(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //通常公差種類
        public override DimensionToleranceType ToleranceType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxj(nativeFeature);
                }
            }
        }

        //寸法公差１
        public override double Tolerance1
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxi(nativeFeature);
                }
            }
        }

        //寸法公差２
        public override double Tolerance2
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxh(nativeFeature);
                }
            }
        }

        //寸法公差を常時表示
        public override bool ShowDimensionTextToleranceLimits
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxg(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //精度
        public override int TolerancePrecision
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxf(nativeFeature);
                }
            }
        }

        //0を表示
        public override bool ShowToleranceZero
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apsb(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //0を省く
        public override bool ShowToleranceAboveZero
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apsa(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //1倍を表示
        public override bool ShowToleranceUnitZero1
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apsc(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //1倍を省く
        public override bool ShowToleranceUnitZero2
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apsd(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //-0を表す
        public override bool ShowToleranceMinusZeroMark
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apse(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //文字割合
        public override double ToleranceTextSizeRatio
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxe(nativeFeature);
                }
            }
        }

        //垂直整列
        public override TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxd(nativeFeature);
                }
            }
        }

        //水平整列
        public override TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxc(nativeFeature);
                }
            }
        }

        //公差の付加
        public override bool ToleranceAddParenthesis
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxb(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //前総称文字
        public override string PreText { get; set; }

        //内側文字タイプ
        public override DimensionTextStepType InsideTextType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apxa(nativeFeature);
                }
            }
        }
       
       //内側文字１
        public override string InsideText1 { get; set; }

        //内側文字２
        public override string InsideTex2 { get; set; }

        //内側文字割合
        public override double InsideTextSizeRatio
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apwx(nativeFeature);
                }
            }
        }

        //内側垂直整列
        public override TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apww(nativeFeature);
                }
            }
        }

       //内側水平整列
        public override TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apwv(nativeFeature);
                }
            }
        }

        //後総称文字タイプ
        public override DimensionTextStepType PostTextType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apwu(nativeFeature);
                }
            }
        }

        //後総称文字１
        public override string PostText1 { get; set; }

        //後総称文字２
        public override string PostText2 { get; set; }

        //後総称文字割合
        public override double PostTextSizeRatio
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apwt(nativeFeature);
                }
            }
        }

        //後総称文字垂直整列
        public override TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apws(nativeFeature);
                }
            }
        }

        //後総称文字水平整列
        public override TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apwr(nativeFeature);
                }
            }
        }

        //矢印位置自動決定
        public override bool AutoArrowPosition
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apwq(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //矢印位置未決定時のモード
        public override NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return Module1.apwp(nativeFeature);
                }
            }
        }

        //色番号
        public override int ColorNumber
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    return Module1.alth(GetNativeFeature());
                }
            }
        }

        //線種番号
        public override int LinetypeNumber
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    return Module1.altj(GetNativeFeature());
                }
            }
        }

        //線幅番号
        public override int LinewidthNumber
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    return Module1.altk(GetNativeFeature());
                }
            }
        }

        //寸法文字色番号
        public override int TextColorNumber
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    return Module1.apyb((Dimension2dFeatureBase*)GetNativeFeature());
                }
            }
        }
    }

    //寸法直線図形オブジェクトクラス抽象クラス
    internal abstract class LinearDimensionShapeBase : DimensionShapeBase
    {
        public LinearDimensionShapeBase() : base()
        { }

        //寸法線始点位置
        public override Point2d StartPoint
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    NativePoint2d* nativeStartPoint = Module1.aote(nativeFeature);
                    Point2d point = new Point2d(Module1.algb(nativeStartPoint), Module1.alfz(nativeStartPoint));
                    return point;
                }
            }
        }

        //寸法線終点位置
        public override Point2d EndPoint
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    NativePoint2d* nativeEndPoint = Module1.aotf(nativeFeature);
                    Point2d point = new Point2d(Module1.algb(nativeEndPoint), Module1.alfz(nativeEndPoint));
                    return point;
                }
            }
        }

        //投影線長さ
        public override double ProjectionLineLength
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.aotr(nativeFeature);
                }
            }
        }

        //投影線角度
        public override double ProjectionAngle
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.aotq(nativeFeature);
                }
            }
        }

        //寸法線角度
        public override double DimensionAngle
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.aotp(nativeFeature);
                }
            }
        }

        //始点寸法線表示
        public override bool ShowStartDimensionLine
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apsk(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //終点寸法線表示
        public override bool ShowEndDimensionLine
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apsm(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //始点矢印種類
        public override ArrowType StartArrowType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apwn(nativeFeature);
                }
            }
        }

        //終点矢印種類
        public override ArrowType EndArrowType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apwl(nativeFeature);
                }
            }
        }

        //始点矢印大きさ
        public override double StartArrowSize
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apwj(nativeFeature);
                }
            }
        }

        //終点矢印大きさ
        public override double EndArrowSize
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apwh(nativeFeature);
                }
            }
        }
        
        //矢印位置
        public override DimensionArrowPosition ArrowPosition { get; set; }

        //始点外側長さ
        public override double StartOutsideLength
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apwf(nativeFeature);
                }
            }
        }

        //終点外側長さ
        public override double EndOutsideLength
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apwd(nativeFeature);
                }
            }
        }

        //投影線表示モード
        public override ProjectionLineMode ProjectionLineMode
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apwb(nativeFeature);
                }
            }
        }

        //始端投影線端部の寸法補助線基点からのオフセット長さ
        public override double StartProjectionLineOffset
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvz(nativeFeature);
                }
            }
        }

        //終端投影線端部の寸法補助線基点からのオフセット長さ
        public override double EndProjectionLineOffset
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvx(nativeFeature);
                }
            }
        }

        //始端投影線終端の延長長さ
        public override double StartProjectionLineExtension
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvv(nativeFeature);
                }
            }
        }

        //終端投影線終端の延長長さ
        public override double EndProjectionLineExtension
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvt(nativeFeature);
                }
            }
        }


        //始点投影線表示
        public override bool ShowStartProjectionLine
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvr(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //終点投影線表示
        public override bool ShowEndProjectionLine
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvp(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //長さ単位数値
        public override LengthUnitFormatType LengthUnitFormatType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apso(nativeFeature);
                }
            }
        }

        //長さ尺度
        public override double LengthScale
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvn(nativeFeature);
                }
            }
        }

        //長さ丸め
        public override double LengthRound
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvl(nativeFeature);
                }
            }
        }

        //寸法文字区切り文字
        public override DimensionSeparateTextType SeparateText
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvj(nativeFeature);
                }
            }
        }

        //投影線色を使用
        public override bool UseProjectionLineColor
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvh(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //投影線色
        public override ColorItem ProjectionLineColor
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                            return doc.Colors.GetColorByNumber(Module1.apvf(nativeFeature));
                        }
                }
            }
        }

        //投影線線種を使用
        public override bool UseProjectionLineLinetype
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apvd(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //投影線線種
        public override LinetypeItem ProjectionLineLinetype
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                            return doc.Linetypes.GetLinetypeByNumber(Module1.apvb(nativeFeature));
                        }
                }
            }
        }

        //投影線線幅を使用
        public override bool UseProjectionLineLinewidth
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    return Module1.apuz(nativeFeature) == 1 ? true : false;
                }
            }
        }

        //投影線線幅
        public override LinewidthItem ProjectionLineLinewidth
        {
            get
            {
                EnsureObject();

                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                            return doc.Linewidths.GetLinewidthByNumber(Module1.apux(nativeFeature));
                        }
                }
            }
        }

        //投影線色番号
        public override int ProjectionLineColorNumber
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    return Module1.apvf((LinearDimension2dFeature*)GetNativeFeature());
                }
            }
        }

        //投影線線種番号
        public override int ProjectionLineLinetypeNumber
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    return Module1.apvb((LinearDimension2dFeature*)GetNativeFeature());
                }
            }
        }

        //投影線線幅番号
        public override int ProjectionLineLinewidthNumber
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    return Module1.apux((LinearDimension2dFeature*)GetNativeFeature());
                }
            }
        }
    }

    //寸法直線図形オブジェクトクラス
    internal class LinearDimensionShapeClass : LinearDimensionShapeBase
    {
        public LinearDimensionShapeClass() : base()
        { }
    }
}
