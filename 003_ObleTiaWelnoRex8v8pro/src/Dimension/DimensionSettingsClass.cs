using ObleTia.WelnoRex;

namespace VallaTra
{
    class DimensionSettingsClass : DimensionSettingsBase
    {

        public DimensionSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc, style) {

        }

        public DimensionSettingsClass(DocumentClass doc) : base(doc)
        {

        }

        /// <summary>
        /// 치수선1 표시
        /// </summary>
        public override unsafe bool ShowStartDimensionLine
        {
            get
            {
                EnsureObject();
                return Module1.amtu((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 치수선2 표시
        /// </summary>
        public override unsafe bool ShowEndDimensionLine
        {
            get
            {
                EnsureObject();
                return Module1.amtw((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 치수선1 화살표
        /// </summary>
        public override unsafe ArrowType StartArrowType
        {
            get
            {
                EnsureObject();
                return Module1.amvh((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 치수선2 화살표
        /// </summary>
        public override unsafe ArrowType EndArrowType
        {
            get
            {
                EnsureObject();
                return Module1.amvf((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 치수선1 화살표 크기
        /// </summary>
        public override unsafe double StartArrowSize
        {
            get
            {
                EnsureObject();
                return Module1.amvg((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 치수선2 화살표 크기
        /// </summary>
        public override unsafe double EndArrowSize
        {
            get
            {
                EnsureObject();
                return Module1.amve((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 화살표 위치
        /// </summary>
        public override unsafe DimensionArrowPosition ArrowPosition
        {
            get
            {
                EnsureObject();
                return Module1.amvd((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double StartOutsideLength
        {
            get
            {
                EnsureObject();
                return Module1.amvc((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double EndOutsideLength
        {
            get
            {
                EnsureObject();
                return Module1.amvb((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe bool ExtendDimensionLine
        {
            get
            {
                EnsureObject();
                return Module1.amty((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe bool AlwaysDimensionLineInside
        {
            get
            {
                EnsureObject();
                return Module1.ampw((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }



        // 보조선 부분
        public override unsafe ProjectionLineMode ProjectionLineMode
        {
            get
            {
                EnsureObject();
                return Module1.amuw((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double StartProjectionLineLength
        {
            get
            {
                EnsureObject();
                return Module1.amuv((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double EndProjectionLineLength
        {
            get
            {
                EnsureObject();
                return Module1.amuu((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double StartProjectionLineExtension
        {
            get
            {
                EnsureObject();
                return Module1.amuy((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double EndProjectionLineExtension
        {
            get
            {
                EnsureObject();
                return Module1.amux((DimensionSetting*)GetNativeSetting());
            }
        }

        //보조선 부분 끝

        /// <summary>
        /// 치수선1 보조선 표시
        /// </summary>
        public override unsafe bool ShowStartProjectionLine
        {
            get
            {
                EnsureObject();
                return Module1.amva((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 치수선2 보조선 표시
        /// </summary>
        public override unsafe bool ShowEndProjectionLine
        {
            get
            {
                EnsureObject();
                return Module1.amuz((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }


        /// <summary>
        /// 원호치수 반경보조면 방식
        /// </summary>
        public override unsafe ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode
        {
            get
            {
                EnsureObject();
                return Module1.alnq((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 문자색 사용
        /// </summary>
        public override unsafe bool UseTextColor
        {
            get
            {
                EnsureObject();
                return Module1.amtg((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }
        // 치수 문자 부분


        /// <summary>
        /// 치수 문자 형식
        /// </summary>
        public override unsafe LengthUnitFormatType LengthUnitFormatType
        {
            get
            {
                EnsureObject();
                return Module1.amvm((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 치수 문자 축척 인자 
        /// </summary>
        public override unsafe double LengthScale
        {
            get
            {
                EnsureObject();
                return Module1.amwl((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 치수 문자 소수점 자릿 수
        /// </summary>
        public override unsafe int LengthPrecision
        {
            get
            {
                EnsureObject();
                return Module1.amwk((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 치수 문자 반올림 
        /// </summary>
        public override unsafe double LengthRound
        {
            get
            {
                EnsureObject();
                return Module1.amwj((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe AngleUnitFormatType AngleUnitFormatType
        {
            get
            {
                EnsureObject();
                return Module1.amur((DimensionSetting*)GetNativeSetting());
            }
        }


        /// <summary>
        /// 치수 문자 소수점 자릿 수  각도
        /// </summary>
        public override unsafe int AnglePrecision
        {
            get
            {
                EnsureObject();
                return Module1.amup((DimensionSetting*)GetNativeSetting());
            }
        }

        /// <summary>
        /// 0 표시
        /// </summary>
        public override unsafe bool ShowZero
        {
            get
            {
                EnsureObject();
                return Module1.amwi((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 마이너스 0 앞에 표시
        /// </summary>
        public override unsafe bool ShowAboveZero
        {
            get
            {
                EnsureObject();
                return Module1.amvo((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 피트 0 표시
        /// </summary>
        public override unsafe bool ShowFeetZero
        {
            get
            {
                EnsureObject();
                return Module1.amvq((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>       
        /// 인치 0 표시
        /// </summary>
        public override unsafe bool ShowInchZero
        {
            get
            {
                EnsureObject();
                return Module1.amvs((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 도0분 표시
        /// </summary>
        public override unsafe bool ShowDegreeMinuteZero
        {
            get
            {
                EnsureObject();
                return Module1.amvu((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 분0초 표시
        /// </summary>
        public override unsafe bool ShowMinuteSecondZero
        {
            get
            {
                EnsureObject();
                return Module1.amvw((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe DimensionSeparateTextType SeparateText
        {
            get
            {
                EnsureObject();
                return Module1.amwh((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe bool AddRPhi
        {
            get
            {
                EnsureObject();
                return Module1.amwg((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                EnsureObject();
                return Module1.amwf((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();
                return Module1.amwe((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double DimensionTextDistance
        {
            get
            {
                EnsureObject();
                return Module1.ampg((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                EnsureObject();
                return Module1.alkh((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double DimensionTextAngle
        {
            get
            {
                EnsureObject();
                return Module1.amwd((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe bool DimensionTextFullWidth
        {
            get
            {
                EnsureObject();
                return Module1.amwc((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe ArcSymbolPositionType ArcSymbolPositionType
        {
            get
            {
                EnsureObject();
                return Module1.amub((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe DimensionToleranceType ToleranceType
        {
            get
            {
                EnsureObject();
                return Module1.amui((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double Tolerance1
        {
            get
            {
                EnsureObject();
                return Module1.amxu((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double Tolerance2
        {
            get
            {
                EnsureObject();
                return Module1.amxt((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double ToleranceAngle1
        {
            get
            {
                EnsureObject();
                return Module1.amxs((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double ToleranceAngle2
        {
            get
            {
                EnsureObject();
                return Module1.amxr((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe bool ShowDimensionTextToleranceLimits
        {
            get
            {
                EnsureObject();
                return Module1.amxq((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        //치수공차 부분
        public override unsafe int TolerancePrecision
        {
            get
            {
                EnsureObject();
                return Module1.amxp((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe int ToleranceAnglePrecision
        {
            get
            {
                EnsureObject();
                return Module1.amxo((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe bool ShowToleranceZero
        {
            get
            {
                EnsureObject();
                return Module1.amxn((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe bool ShowToleranceAboveZero
        {
            get
            {
                EnsureObject();
                return Module1.amwn((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe bool ShowToleranceFeetZero
        {
            get
            {
                EnsureObject();
                return Module1.amwp((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe bool ShowToleranceInchZero
        {
            get
            {
                EnsureObject();
                return Module1.amwr((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe bool ShowToleranceDegreeMinuteZero
        {
            get
            {
                EnsureObject();
                return Module1.amwt((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe bool ShowToleranceMinuteSecondZero
        {
            get
            {
                EnsureObject();
                return Module1.amwv((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe bool ShowToleranceMinusZeroMark
        {
            get
            {
                EnsureObject();
                return Module1.amwx((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
        }

        public override unsafe double ToleranceTextSizeRatio
        {
            get
            {
                EnsureObject();
                return Module1.amxm((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                EnsureObject();
                return Module1.amxl((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                return Module1.amxk((DimensionSetting*)GetNativeSetting());
            }
        }
        public override unsafe bool ToleranceAddParenthesis
        {
            get
            {
                EnsureObject();
                return Module1.amxj((DimensionSetting*)GetNativeSetting()) == 1 ? true :false;
            }
        }
        //내부 치수 
        public override unsafe DimensionTextStepType InsideTextType
        {
            get
            {
                EnsureObject();
                return Module1.amrj((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double InsideTextSizeRatio
        {
            get
            {
                EnsureObject();
                return Module1.amrg((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                return Module1.amrf((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                return Module1.amre((DimensionSetting*)GetNativeSetting());
            }
        }

        //후치수선 
        public override unsafe DimensionTextStepType PostTextType
        {
            get
            {
                EnsureObject();
                return Module1.amrd((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe double PostTextSizeRatio
        {
            get
            {
                EnsureObject();
                return Module1.amra((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                return Module1.amqz((DimensionSetting*)GetNativeSetting());
            }
        }

        public override unsafe TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                return Module1.amqy((DimensionSetting*)GetNativeSetting());
            }
        }

        // 속성 부분
        public override unsafe ColorItem Color
        {
            get
            { 
            EnsureObject();
            return doc.Colors.GetColorByNumber(Module1.amtp((DimensionSetting*)GetNativeSetting()));
            }
        }

        public override unsafe LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                return doc.Linetypes.GetLinetypeByNumber(Module1.amto((DimensionSetting*)GetNativeSetting()));
            }
        }

        public override unsafe LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                return doc.Linewidths.GetLinewidthByNumber(Module1.amtn((DimensionSetting*)GetNativeSetting()));
            }
        }

        public override unsafe bool UseProjectionLineColor
        {
            get
            {
                EnsureObject();
                return Module1.amtm((DimensionSetting*)GetNativeSetting()) == 1;
            }
        }

        public override unsafe ColorItem ProjectionLineColor
        {
            get
            {
                EnsureObject();
                return doc.Colors.GetColorByNumber(Module1.amtl((DimensionSetting*)GetNativeSetting()));
            }
        }

        public override unsafe bool UseProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                return Module1.amtk((DimensionSetting*)GetNativeSetting()) == 1;
            }
        }

        public override unsafe LinetypeItem ProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                return doc.Linetypes.GetLinetypeByNumber(Module1.amtj((DimensionSetting*)GetNativeSetting()));
            }
        }

        public override unsafe bool UseProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                return Module1.amti((DimensionSetting*)GetNativeSetting()) == 1;
            }
        }

        public override unsafe LinewidthItem ProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                return doc.Linewidths.GetLinewidthByNumber(Module1.amth((DimensionSetting*)GetNativeSetting()));
            }
        }


        /// <summary>   
        /// 치수선 화살표 자동 배치 유무
        /// </summary>
        public override unsafe bool AutoArrowPosition
        {
            get
            {
                EnsureObject();
                return Module1.amsv((DimensionSetting*)GetNativeSetting()) == 1;
            }
        }

        /// <summary>   
        /// 치수선 문자 수평 자동 배치 유무
        /// </summary>
        public override unsafe bool AutoDimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();
                return Module1.amsu((DimensionSetting*)GetNativeSetting()) == 1;
            }
        }

        public override unsafe NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                EnsureObject();
                return Module1.amst((DimensionSetting*)GetNativeSetting());
            }
        }

        public override FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.DimensionSettingsClass;
        }
    }
}
