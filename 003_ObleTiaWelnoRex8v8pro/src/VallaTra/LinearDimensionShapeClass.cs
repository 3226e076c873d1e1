/*
 * Wraps a native two-dimensional linear dimension feature as a managed shape object whose
 * properties read live native state and write through a keyed setter. Most getters first call
 * EnsureObject, then fetch the native pointer with GetNativeFeature, cast it to the feature type
 * the value belongs to, and pass it to a Module1 accessor. The result is converted to the managed
 * type as it comes back: a bool, an enum, a Point2d or a document table item. Every setter calls
 * SetDimensionValue with a string key, and the string and arrow-position properties also read
 * through GetDimensionValue. StyledLinearDimensionShapeBase holds the text, tolerance and style
 * settings, LinearDimensionShapeBase adds the endpoints, arrows and projection lines, and
 * LinearDimensionShapeClass is the concrete type that inherits both layers.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    //寸法図形オブジェクトクラス抽象クラス
    internal abstract class StyledLinearDimensionShapeBase : LinearDimensionShapeAdaptor
    {
        /// <summary>
        /// Only forwards to the adaptor base. The class declares no fields, so all state lives
        /// behind GetNativeFeature and the Get/SetDimensionValue pair. The doc and shapeClassType
        /// members used below are inherited.
        /// </summary>
        public StyledLinearDimensionShapeBase() : base()
        { }

        //色
        public override ColorItem Color
        {
            get
            {
                // EnsureObject runs before the switch and before any pointer is fetched. Every
                // native-reading getter in this file keeps that order, so nothing is dereferenced
                // until that call has returned.
                EnsureObject();

                // A Temporary shape returns null here instead of a ColorItem, so callers must
                // handle null. Every other shapeClassType value falls to default and looks the
                // color up by number.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            // The pointer stays typed as Feature2dBase* because alth takes the
                            // base feature type. Its integer result is the same number the
                            // ColorNumber getter returns, turned into an item by
                            // doc.Colors.GetColorByNumber.
                            Feature2dBase* nativeFeature = GetNativeFeature();
                            return doc.Colors.GetColorByNumber(Module1.alth(nativeFeature));
                        }
                }
            }
            set
            {
                // The ColorItem itself is passed under the key "ColorNumber", which the
                // ColorNumber setter also uses with an int. One key therefore receives two
                // different value types, and SetDimensionValue decides how each is stored.
                SetDimensionValue("ColorNumber", value);
            }
        }

        //線種
        public override LinetypeItem Linetype
        {
            get
            {
                EnsureObject();

                // Same Temporary rule as Color: a Temporary shape yields null rather than a
                // LinetypeItem.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            Feature2dBase* nativeFeature = GetNativeFeature();
                            // altj supplies the number that doc.Linetypes resolves. LinetypeNumber
                            // reads the same altj value without the Temporary check.
                            return doc.Linetypes.GetLinetypeByNumber(Module1.altj(nativeFeature));
                        }
                }
            }
            set
            {
                // Writes the LinetypeItem under "LinetypeNumber", the key the int LinetypeNumber
                // setter also uses.
                SetDimensionValue("LinetypeNumber", value);
            }
        }

        //線幅
        public override LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();

                // Temporary shapes return null; every other type reads altk and resolves it
                // through doc.Linewidths.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            Feature2dBase* nativeFeature = GetNativeFeature();
                            return doc.Linewidths.GetLinewidthByNumber(Module1.altk(nativeFeature));
                        }
                }
            }
            set
            {
                // Shares the "LinewidthNumber" key with the LinewidthNumber setter, which passes
                // an int instead of an item.
                SetDimensionValue("LinewidthNumber", value);
            }
        }

        //寸法文字
        public override string DimensionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

        //寸法文字(スペルミス)
        public override string DimentionText { get { return GetDimensionValue<string>("DimensionText"); } set { SetDimensionValue("DimensionText", value); } }

        //寸法文字自動決定
        public override bool AutoDimensionText
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    // A C# pointer cast is not checked at run time. This getter and every one like
                    // it rely on the native feature actually being a Dimension2dFeatureBase.
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    // The mapping is inverted: allt returning 1 gives false, and any other value
                    // gives true. For example 0 yields true and 2 also yields true.
                    return Module1.allt(nativeFeature) == 1 ? false : true;
                }
            }
            set
            {
                SetDimensionValue("AutoDimensionText", value);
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
                    // The native value is returned directly as DimensionTextPositionFreeMode. This
                    // code applies no range check, so an unlisted number comes back as an unnamed
                    // enum value.
                    return Module1.alls(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("DimensionTextPositionFreeMode", value);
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
                    // alla returns a pointer to a native point, and its two coordinates are read
                    // with algb and alfz, in that order, as the Point2d constructor arguments.
                    NativePoint2d* nativeDimensionTextPoint = Module1.alla(nativeFeature);
                    // A new Point2d is built on each read, so changing the returned point alters
                    // nothing on the shape until it is assigned back through the setter below.
                    Point2d point = new Point2d(Module1.algb(nativeDimensionTextPoint), Module1.alfz(nativeDimensionTextPoint));
                    return point;
                }
            }
            set
            {
                // The key "DimensionTextPoint" is shared with the misspelled DimentionTextPoint
                // property, so writing either one targets the same stored value.
                SetDimensionValue("DimensionTextPoint", value);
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
                    // The read path is identical to DimensionTextPoint: alla, then algb and alfz.
                    // The two properties always report the same point.
                    NativePoint2d* nativeDimensionTextPoint = Module1.alla(nativeFeature);
                    Point2d point = new Point2d(Module1.algb(nativeDimensionTextPoint), Module1.alfz(nativeDimensionTextPoint));
                    return point;
                }
            }
            set
            {
                // Uses the correctly spelled key, matching the DimensionTextPoint setter.
                SetDimensionValue("DimensionTextPoint", value);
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
                    // Only an exact 1 maps to true. A native value of 2 would read as false,
                    // unlike the Bold getter, which treats any non-zero value as true.
                    return Module1.aprt(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ExtendDimensionLine", value);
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
                    // Same strict rule: apru must equal 1 for true.
                    return Module1.apru(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("AlwaysDimensionLineInside", value);
            }
        }

        //フォント名
        public override string FontName { get { return GetDimensionValue<string>("FontName"); } set { SetDimensionValue("FontName", value); } }

        //寸法文字色
        public override bool UseTextColor
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    // apyd must equal 1 for true. This flag decides whether TextColor applies, but
                    // both are still read independently here.
                    return Module1.apyd(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("UseTextColor", value);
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
                    // Unlike Color, this getter has no Temporary branch, so it resolves apyb
                    // through doc.Colors for every shapeClassType.
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    return doc.Colors.GetColorByNumber(Module1.apyb(nativeFeature));
                }
            }
            set
            {
                // The ColorItem is written under "TextColorNumber", the key TextColorNumber also
                // uses with an int.
                SetDimensionValue("TextColorNumber", value);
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
                    // Here the test is against 0, so any non-zero apxz value reads as true. For
                    // example 1 and 2 both give true, and only 0 gives false.
                    return Module1.apxz(nativeFeature) == 0 ? false : true;
                }
            }
            set
            {
                SetDimensionValue("Bold", value);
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
                    // The double from apxx is returned unchanged, with no unit conversion or
                    // rounding in this code.
                    return Module1.apxx(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("Slant", value);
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
                    // apxv is returned as is; the managed side neither caches nor validates the
                    // height.
                    return Module1.apxv(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("FontHeight", value);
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
                    // apxt is returned unchanged; nothing here restricts the scale to positive
                    // values.
                    return Module1.apxt(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("WidthScale", value);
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
                    // apxr is passed straight through as a double.
                    return Module1.apxr(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("Spacing", value);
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
                    // apxq is returned as an int with no clamping, so whatever the native feature
                    // holds comes back as is.
                    return Module1.apxq(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("Precision", value);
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
                    // Strict 1 test on aprx; any other value is false.
                    return Module1.aprx(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowZero", value);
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
                    // Strict 1 test on aprw. This flag and ShowZero are read from separate
                    // accessors, and nothing here keeps them consistent with each other.
                    return Module1.aprw(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowAboveZero", value);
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
                    // Strict 1 test on apry.
                    return Module1.apry(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowUnitZero1", value);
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
                    // Strict 1 test on aprz, read independently of ShowUnitZero1.
                    return Module1.aprz(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowUnitZero2", value);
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
                    // apxp is returned directly as the vertical-position enum, without mapping.
                    return Module1.apxp(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("DimensionTextVerticalPosition", value);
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
                    // apxo is returned directly as the horizontal-position enum.
                    return Module1.apxo(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("DimensionTextHorizontalPosition", value);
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
                    // apxn is returned as a double with no conversion.
                    return Module1.apxn(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("DimensionTextDistance", value);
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
                    // apxm is returned directly as DimensionTextPositionAngleType.
                    return Module1.apxm(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("DimensionTextAngleType", value);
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
                    // apxl is returned unchanged. The unit of the angle is whatever the native
                    // accessor uses, since no conversion happens here.
                    return Module1.apxl(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("DimensionTextAngle", value);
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
                    // Strict 1 test on apxk.
                    return Module1.apxk(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("DimensionTextFullWidth", value);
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
                    // apxj is returned directly as DimensionToleranceType. Tolerance1 and
                    // Tolerance2 below are read whatever this type is.
                    return Module1.apxj(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("ToleranceType", value);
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
                    // apxi is returned as a double. This getter does not consult ToleranceType.
                    return Module1.apxi(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("Tolerance1", value);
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
                    // apxh is returned as a double, independent of Tolerance1.
                    return Module1.apxh(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("Tolerance2", value);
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
                    // Strict 1 test on apxg.
                    return Module1.apxg(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowDimensionTextToleranceLimits", value);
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
                    // This tolerance precision comes from apxf, a separate accessor from the apxq
                    // used by Precision.
                    return Module1.apxf(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("TolerancePrecision", value);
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
                    // Strict 1 test on apsb, the tolerance counterpart of ShowZero.
                    return Module1.apsb(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowToleranceZero", value);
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
                    // Strict 1 test on apsa.
                    return Module1.apsa(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowToleranceAboveZero", value);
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
                    // Strict 1 test on apsc.
                    return Module1.apsc(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowToleranceUnitZero1", value);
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
                    // Strict 1 test on apsd.
                    return Module1.apsd(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowToleranceUnitZero2", value);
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
                    // Strict 1 test on apse.
                    return Module1.apse(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowToleranceMinusZeroMark", value);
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
                    // apxe is returned unchanged as a double ratio.
                    return Module1.apxe(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("ToleranceTextSizeRatio", value);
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
                    // apxd is returned directly as TextVerticalArrangeType.
                    return Module1.apxd(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("ToleranceVerticalArrangeType", value);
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
                    // apxc is returned directly as TextHorizontalArrangeType.
                    return Module1.apxc(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("ToleranceHorizontalArrangeType", value);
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
                    // Strict 1 test on apxb.
                    return Module1.apxb(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ToleranceAddParenthesis", value);
            }
        }

        //前総称文字
        public override string PreText { get { return GetDimensionValue<string>("PreText"); } set { SetDimensionValue("PreText", value); } }

        //内側文字タイプ
        public override DimensionTextStepType InsideTextType
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    // apxa is returned directly as DimensionTextStepType. InsideText1 and the
                    // InsideTex2 property, stored under "InsideText2", are read through
                    // GetDimensionValue rather than native calls.
                    return Module1.apxa(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("InsideTextType", value);
            }
        }
       
       //内側文字１
        public override string InsideText1 { get { return GetDimensionValue<string>("InsideText1"); } set { SetDimensionValue("InsideText1", value); } }

        //内側文字２
        public override string InsideTex2 { get { return GetDimensionValue<string>("InsideText2"); } set { SetDimensionValue("InsideText2", value); } }

        //内側文字割合
        public override double InsideTextSizeRatio
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    // apwx is returned as a double.
                    return Module1.apwx(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("InsideTextSizeRatio", value);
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
                    // apww is returned directly as the vertical arrangement enum.
                    return Module1.apww(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("InsideTextVerticalArrangeType", value);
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
                    // apwv is returned directly as the horizontal arrangement enum.
                    return Module1.apwv(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("InsideTextHorizontalArrangeType", value);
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
                    // apwu is returned directly as DimensionTextStepType, the same enum
                    // InsideTextType uses.
                    return Module1.apwu(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("PostTextType", value);
            }
        }

        //後総称文字１
        public override string PostText1 { get { return GetDimensionValue<string>("PostText1"); } set { SetDimensionValue("PostText1", value); } }

        //後総称文字２
        public override string PostText2 { get { return GetDimensionValue<string>("PostText2"); } set { SetDimensionValue("PostText2", value); } }

        //後総称文字割合
        public override double PostTextSizeRatio
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    Dimension2dFeatureBase* nativeFeature = (Dimension2dFeatureBase*)GetNativeFeature();
                    // apwt is returned as a double.
                    return Module1.apwt(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("PostTextSizeRatio", value);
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
                    // apws is returned directly as TextVerticalArrangeType.
                    return Module1.apws(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("PostTextVerticalArrangeType", value);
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
                    // apwr is returned directly as TextHorizontalArrangeType.
                    return Module1.apwr(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("PostTextHorizontalArrangeType", value);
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
                    // Strict 1 test on apwq.
                    return Module1.apwq(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("AutoArrowPosition", value);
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
                    // apwp is returned directly as NotSettledArrowPositionMode.
                    return Module1.apwp(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("NotSettledArrowPositionMode", value);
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
                    // This reads the same alth value that Color resolves, but with no Temporary
                    // check, so a number is returned for every shapeClassType. The pointer goes
                    // straight to alth without a cast.
                    return Module1.alth(GetNativeFeature());
                }
            }
            set
            {
                SetDimensionValue("ColorNumber", value);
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
                    // Returns the raw altj number behind Linetype, with no Temporary check.
                    return Module1.altj(GetNativeFeature());
                }
            }
            set
            {
                SetDimensionValue("LinetypeNumber", value);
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
                    // Returns the raw altk number behind Linewidth, with no Temporary check.
                    return Module1.altk(GetNativeFeature());
                }
            }
            set
            {
                SetDimensionValue("LinewidthNumber", value);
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
                    // The cast is done inline because apyb takes a Dimension2dFeatureBase*. The
                    // value matches the number TextColor resolves.
                    return Module1.apyb((Dimension2dFeatureBase*)GetNativeFeature());
                }
            }
            set
            {
                SetDimensionValue("TextColorNumber", value);
            }
        }
    }

    //寸法直線図形オブジェクトクラス抽象クラス
    internal abstract class LinearDimensionShapeBase : StyledLinearDimensionShapeBase
    {
        /// <summary>
        /// Forwards to the styled base. This layer adds endpoint, arrow, projection-line and
        /// length-format properties, and every native read here casts the feature to
        /// LinearDimension2dFeature*.
        /// </summary>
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
                    // The pointer cast is unchecked, so this getter and every one like it rely on
                    // the native feature being a LinearDimension2dFeature.
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    NativePoint2d* nativeStartPoint = Module1.aote(nativeFeature);
                    // aote supplies the native start point, and algb and alfz give the two Point2d
                    // constructor arguments in the same order DimensionTextPoint uses.
                    Point2d point = new Point2d(Module1.algb(nativeStartPoint), Module1.alfz(nativeStartPoint));
                    return point;
                }
            }
            set
            {
                // A new start point is written only through this key. A Point2d returned by the
                // getter is a separate copy.
                SetDimensionValue("StartPoint", value);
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
                    // aotf supplies the end point, converted with the same algb-then-alfz order as
                    // StartPoint.
                    Point2d point = new Point2d(Module1.algb(nativeEndPoint), Module1.alfz(nativeEndPoint));
                    return point;
                }
            }
            set
            {
                SetDimensionValue("EndPoint", value);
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
                    // aotr is returned unchanged as a double.
                    return Module1.aotr(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("ProjectionLineLength", value);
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
                    // aotq is returned unchanged. No degree or radian conversion happens here.
                    return Module1.aotq(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("ProjectionAngle", value);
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
                    // aotp is returned unchanged as a double.
                    return Module1.aotp(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("DimensionAngle", value);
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
                    // Strict 1 test on apsk.
                    return Module1.apsk(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowStartDimensionLine", value);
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
                    // Strict 1 test on apsm, read independently of the start flag.
                    return Module1.apsm(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowEndDimensionLine", value);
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
                    // apwn is returned directly as ArrowType.
                    return Module1.apwn(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("StartArrowType", value);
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
                    // apwl is returned directly as ArrowType.
                    return Module1.apwl(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("EndArrowType", value);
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
                    // apwj is returned as a double.
                    return Module1.apwj(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("StartArrowSize", value);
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
                    // apwh is returned as a double.
                    return Module1.apwh(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("EndArrowSize", value);
            }
        }
        
        //矢印位置
        public override DimensionArrowPosition ArrowPosition { get { return GetDimensionValue<DimensionArrowPosition>("ArrowPosition"); } set { SetDimensionValue("ArrowPosition", value); } }

        //始点外側長さ
        public override double StartOutsideLength
        {
            get
            {
                EnsureObject();

                unsafe
                {
                    LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                    // Unlike ArrowPosition just above, which goes through GetDimensionValue, this
                    // value is read natively from apwf.
                    return Module1.apwf(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("StartOutsideLength", value);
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
                    // apwd is returned as a double.
                    return Module1.apwd(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("EndOutsideLength", value);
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
                    // apwb is returned directly as ProjectionLineMode.
                    return Module1.apwb(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("ProjectionLineMode", value);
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
                    // apvz is returned unchanged as a double.
                    return Module1.apvz(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("StartProjectionLineOffset", value);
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
                    // apvx is returned unchanged as a double.
                    return Module1.apvx(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("EndProjectionLineOffset", value);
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
                    // apvv is returned unchanged as a double.
                    return Module1.apvv(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("StartProjectionLineExtension", value);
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
                    // apvt is returned unchanged as a double.
                    return Module1.apvt(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("EndProjectionLineExtension", value);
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
                    // Strict 1 test on apvr.
                    return Module1.apvr(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowStartProjectionLine", value);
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
                    // Strict 1 test on apvp.
                    return Module1.apvp(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("ShowEndProjectionLine", value);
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
                    // apso is returned directly as LengthUnitFormatType.
                    return Module1.apso(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("LengthUnitFormatType", value);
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
                    // apvn is returned unchanged; this code does not apply the scale to any other
                    // value.
                    return Module1.apvn(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("LengthScale", value);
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
                    // apvl is returned unchanged as a double.
                    return Module1.apvl(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("LengthRound", value);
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
                    // apvj is returned directly as DimensionSeparateTextType.
                    return Module1.apvj(nativeFeature);
                }
            }
            set
            {
                SetDimensionValue("SeparateText", value);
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
                    // Strict 1 test on apvh. ProjectionLineColor is still read separately,
                    // whatever this flag holds.
                    return Module1.apvh(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("UseProjectionLineColor", value);
            }
        }

        //投影線色
        public override ColorItem ProjectionLineColor
        {
            get
            {
                EnsureObject();

                // A Temporary shape returns null here, matching the Color getter.
                switch (shapeClassType)
                {
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                            // apvf supplies the number that doc.Colors resolves, the same number
                            // ProjectionLineColorNumber returns.
                            return doc.Colors.GetColorByNumber(Module1.apvf(nativeFeature));
                        }
                }
            }
            set
            {
                // Passes the ColorItem under "ProjectionLineColorNumber", the key the int setter
                // further down also uses.
                SetDimensionValue("ProjectionLineColorNumber", value);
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
                    // Strict 1 test on apvd.
                    return Module1.apvd(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("UseProjectionLineLinetype", value);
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
                    // A Temporary shape returns null instead of a LinetypeItem.
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                            // apvb supplies the number that doc.Linetypes resolves.
                            return doc.Linetypes.GetLinetypeByNumber(Module1.apvb(nativeFeature));
                        }
                }
            }
            set
            {
                SetDimensionValue("ProjectionLineLinetypeNumber", value);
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
                    // Strict 1 test on apuz.
                    return Module1.apuz(nativeFeature) == 1 ? true : false;
                }
            }
            set
            {
                SetDimensionValue("UseProjectionLineLinewidth", value);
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
                    // A Temporary shape returns null instead of a LinewidthItem.
                    case IShapeClassAdaptor.ShapeClassType.Temporary:
                        return null;
                    default:
                        unsafe
                        {
                            LinearDimension2dFeature* nativeFeature = (LinearDimension2dFeature*)GetNativeFeature();
                            // apux supplies the number that doc.Linewidths resolves.
                            return doc.Linewidths.GetLinewidthByNumber(Module1.apux(nativeFeature));
                        }
                }
            }
            set
            {
                SetDimensionValue("ProjectionLineLinewidthNumber", value);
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
                    // Returns the raw apvf number with an inline cast and no Temporary check.
                    return Module1.apvf((LinearDimension2dFeature*)GetNativeFeature());
                }
            }
            set
            {
                SetDimensionValue("ProjectionLineColorNumber", value);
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
                    // Returns the raw apvb number for every shapeClassType.
                    return Module1.apvb((LinearDimension2dFeature*)GetNativeFeature());
                }
            }
            set
            {
                SetDimensionValue("ProjectionLineLinetypeNumber", value);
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
                    // Returns the raw apux number for every shapeClassType.
                    return Module1.apux((LinearDimension2dFeature*)GetNativeFeature());
                }
            }
            set
            {
                SetDimensionValue("ProjectionLineLinewidthNumber", value);
            }
        }
    }

    //寸法直線図形オブジェクトクラス
    internal class LinearDimensionShapeClass : LinearDimensionShapeBase
    {
        /// <summary>
        /// The concrete type adds no members, so all of its behavior comes from the two abstract
        /// layers above.
        /// </summary>
        public LinearDimensionShapeClass() : base()
        { }
    }
}
