/*
 * Exposes a document's dimension style settings as typed properties, each one a thin accessor over
 * a DimensionSetting pointer taken from GetNativeSetting. Every getter and setter calls
 * EnsureObject first, then casts the pointer and either reads a value through a Module1 function
 * or writes it through a matching SetDimensionSetting helper; the class declares no fields of its
 * own. Flags come back as numbers and become bool by comparison with 1. Colors, linetypes and
 * linewidths are stored as numbers and turned back into items through the doc member's tables.
 * Before anything is written, setters pass doubles through ApiUtility.EnsureFiniteValue, reject
 * null strings and items, and reject items whose Document is not doc.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
    /// <summary>
    /// Every property here is a public override of DimensionSettingsBase, and all follow one shape:
    /// EnsureObject, cast GetNativeSetting() to DimensionSetting*, then one read or one write call.
    /// </summary>
    class DimensionSettingsClass : DimensionSettingsBase
    {

        /// <summary>
        /// Forwards the document and the style to the base constructor and does nothing else, so
        /// any setup that uses the style happens in the base.
        /// </summary>
        public DimensionSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc, style) {

        }

        /// <summary>
        /// Same as the constructor above but without a style; only the base constructor's
        /// one-argument form runs.
        /// </summary>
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
                // Each accessor in this class calls EnsureObject before it fetches the pointer;
                // keep that order in new properties so the pointer is never taken ahead of the
                // check.
                EnsureObject();
                // The native result is a number, and only 1 maps to true: 0 gives false, and any
                // other value, such as 2, also gives false.
                return Module1.amtu((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                // The bool is passed as it is; the helper does any conversion to the stored form,
                // so this setter cannot produce a value other than the two the getter tests for.
                SetDimensionSettingShowStartDimensionLine((DimensionSetting*)GetNativeSetting(), value);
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
                // Reads go through Module1.amtw and writes through
                // SetDimensionSettingShowEndDimensionLine, two separate calls, so any change to
                // how this setting is stored must be matched on both sides.
                return Module1.amtw((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowEndDimensionLine((DimensionSetting*)GetNativeSetting(), value);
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
                // The enum comes back as Module1.amvh returns it, with no mapping or range check
                // in this class.
                return Module1.amvh((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // The ArrowType value is forwarded unchecked; an undefined enum number cast by a
                // caller is not rejected here.
                SetDimensionSettingStartArrowType((DimensionSetting*)GetNativeSetting(), value);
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
            set
            {
                EnsureObject();
                SetDimensionSettingEndArrowType((DimensionSetting*)GetNativeSetting(), value);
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
                // Returned as a raw double with no scaling, so the value read is in the same units
                // the setter wrote.
                return Module1.amvg((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // The finiteness check runs after EnsureObject and before the write, so an
                // exception from it leaves the stored arrow size as it was.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingStartArrowSize((DimensionSetting*)GetNativeSetting(), value);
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
            set
            {
                EnsureObject();
                // Same guard as StartArrowSize; the two sizes are stored separately, and setting
                // one does not touch the other.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingEndArrowSize((DimensionSetting*)GetNativeSetting(), value);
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
                // Returned as the DimensionArrowPosition enum with no conversion in this class.
                return Module1.amvd((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingArrowPosition((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// Paired with EndOutsideLength below; both are doubles guarded by EnsureFiniteValue before
        /// being written.
        /// </summary>
        public override unsafe double StartOutsideLength
        {
            get
            {
                EnsureObject();
                return Module1.amvc((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // A value that fails EnsureFiniteValue stops the setter before
                // SetDimensionSettingStartOutsideLength is called.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingStartOutsideLength((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double EndOutsideLength
        {
            get
            {
                EnsureObject();
                return Module1.amvb((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingEndOutsideLength((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ExtendDimensionLine
        {
            get
            {
                EnsureObject();
                // Uses the same equals-1 rule as the other flags, so a stored 1 reads as true and
                // every other number reads as false.
                return Module1.amty((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingExtendDimensionLine((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool AlwaysDimensionLineInside
        {
            get
            {
                EnsureObject();
                // Read through Module1.ampw, but the write goes through
                // SetDimensionSettingAlwaysDimensionLineInside; the two must agree on the stored
                // form for a round trip to hold.
                return Module1.ampw((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingAlwaysDimensionLineInside((DimensionSetting*)GetNativeSetting(), value);
            }
        }



        // 보조선 부분
        public override unsafe ProjectionLineMode ProjectionLineMode
        {
            get
            {
                EnsureObject();
                // Returns the ProjectionLineMode enum straight from Module1.amuw, with no mapping
                // here.
                return Module1.amuw((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingProjectionLineMode((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double StartProjectionLineLength
        {
            get
            {
                EnsureObject();
                return Module1.amuv((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Lengths and extensions for the projection lines share one pattern: the value
                // must pass EnsureFiniteValue, then it is written through its own helper.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingStartProjectionLineLength((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double EndProjectionLineLength
        {
            get
            {
                EnsureObject();
                return Module1.amuu((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingEndProjectionLineLength((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double StartProjectionLineExtension
        {
            get
            {
                EnsureObject();
                return Module1.amuy((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Extensions for start and end are written separately; setting one never changes
                // the other from this class.
                SetDimensionSettingStartProjectionLineExtension((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double EndProjectionLineExtension
        {
            get
            {
                EnsureObject();
                return Module1.amux((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingEndProjectionLineExtension((DimensionSetting*)GetNativeSetting(), value);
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
                // Only a stored 1 reads as true here; any other number, including 2, reads as
                // false.
                return Module1.amva((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowStartProjectionLine((DimensionSetting*)GetNativeSetting(), value);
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
                // Same comparison as ShowStartProjectionLine, read through a separate function,
                // Module1.amuz.
                return Module1.amuz((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowEndProjectionLine((DimensionSetting*)GetNativeSetting(), value);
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
                // Returned as the ArcDimensionProjectionLineRadialMode enum without conversion.
                return Module1.alnq((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingArcDimensionProjectionLineRadialMode((DimensionSetting*)GetNativeSetting(), value);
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
                // This flag sits beside the TextColor property further down; this class only
                // stores the flag and does not tie the two together.
                return Module1.amtg((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingUseTextColor((DimensionSetting*)GetNativeSetting(), value);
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
                // Returned as the LengthUnitFormatType enum without conversion.
                return Module1.amvm((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingLengthUnitFormatType((DimensionSetting*)GetNativeSetting(), value);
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
                // Returned as a raw double; this class does not apply the scale to anything
                // itself, it only stores and reads it.
                return Module1.amwl((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // The scale must pass EnsureFiniteValue; zero or a negative value is not rejected
                // in this class and reaches the helper as given.
                SetDimensionSettingLengthScale((DimensionSetting*)GetNativeSetting(), value);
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
                // Read as an int straight from Module1.amwk.
                return Module1.amwk((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Unlike the double setters, no check runs here: any int, negative or very large,
                // goes to the helper unchanged, so any range rule must come from that helper.
                SetDimensionSettingLengthPrecision((DimensionSetting*)GetNativeSetting(), value);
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
                // Returned as a raw double with no rounding done in this class.
                return Module1.amwj((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Guarded by EnsureFiniteValue like the other doubles; zero is passed through as
                // is.
                SetDimensionSettingLengthRound((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe AngleUnitFormatType AngleUnitFormatType
        {
            get
            {
                EnsureObject();
                // The angle format enum is read through its own function, separate from the length
                // format above.
                return Module1.amur((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingAngleUnitFormatType((DimensionSetting*)GetNativeSetting(), value);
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
            set
            {
                EnsureObject();
                // No range check on the int, the same as LengthPrecision; values are written as
                // given.
                SetDimensionSettingAnglePrecision((DimensionSetting*)GetNativeSetting(), value);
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
                // Equals-1 rule: a stored 1 gives true, and 0 or any other number gives false.
                return Module1.amwi((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowZero((DimensionSetting*)GetNativeSetting(), value);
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
                // Same equals-1 conversion, read through Module1.amvo.
                return Module1.amvo((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowAboveZero((DimensionSetting*)GetNativeSetting(), value);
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
                // Same equals-1 conversion, read through Module1.amvq.
                return Module1.amvq((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowFeetZero((DimensionSetting*)GetNativeSetting(), value);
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
                // Same equals-1 conversion, read through Module1.amvs.
                return Module1.amvs((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowInchZero((DimensionSetting*)GetNativeSetting(), value);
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
                // Same equals-1 conversion, read through Module1.amvu.
                return Module1.amvu((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowDegreeMinuteZero((DimensionSetting*)GetNativeSetting(), value);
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
                // Same equals-1 conversion, read through Module1.amvw.
                return Module1.amvw((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowMinuteSecondZero((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe DimensionSeparateTextType SeparateText
        {
            get
            {
                EnsureObject();
                // Returned as the DimensionSeparateTextType enum with no mapping here.
                return Module1.amwh((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingSeparateText((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool AddRPhi
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion; the setter writes the bool through
                // SetDimensionSettingAddRPhi.
                return Module1.amwg((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingAddRPhi((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe DimensionTextVerticalPosition DimensionTextVerticalPosition
        {
            get
            {
                EnsureObject();
                // The vertical and horizontal text positions are separate settings, each read
                // through its own Module1 function.
                return Module1.amwf((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingDimensionTextVerticalPosition((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe DimensionTextHorizontalPosition DimensionTextHorizontalPosition
        {
            get
            {
                EnsureObject();
                // Returned as the DimensionTextHorizontalPosition enum without conversion.
                return Module1.amwe((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingDimensionTextHorizontalPosition((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double DimensionTextDistance
        {
            get
            {
                EnsureObject();
                // Returned as a raw double, read through Module1.ampg.
                return Module1.ampg((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // The distance must pass EnsureFiniteValue; negative values are not rejected here.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingDimensionTextDistance((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe DimensionTextPositionAngleType DimensionTextAngleType
        {
            get
            {
                EnsureObject();
                // Read through Module1.alkh and returned as DimensionTextPositionAngleType with no
                // conversion.
                return Module1.alkh((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingDimensionTextAngleType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double DimensionTextAngle
        {
            get
            {
                EnsureObject();
                // The stored angle is returned as a double; this class does not normalize it into
                // any range.
                return Module1.amwd((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Only the finiteness check runs, so an angle such as 720 is written as given.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingDimensionTextAngle((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool DimensionTextFullWidth
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, the same as the other bool settings.
                return Module1.amwc((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingDimensionTextFullWidth((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe ArcSymbolPositionType ArcSymbolPositionType
        {
            get
            {
                EnsureObject();
                // Returned as the ArcSymbolPositionType enum without conversion.
                return Module1.amub((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingArcSymbolPositionType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe DimensionToleranceType ToleranceType
        {
            get
            {
                EnsureObject();
                // Returned as the DimensionToleranceType enum without conversion.
                return Module1.amui((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingToleranceType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double Tolerance1
        {
            get
            {
                EnsureObject();
                // Tolerance1 and Tolerance2 are separate doubles, each read and written through
                // its own call.
                return Module1.amxu((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Guarded by EnsureFiniteValue; its sign is not checked here, so a negative
                // tolerance is written as given.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingTolerance1((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double Tolerance2
        {
            get
            {
                EnsureObject();
                // Read through Module1.amxt, independently of Tolerance1.
                return Module1.amxt((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingTolerance2((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double ToleranceAngle1
        {
            get
            {
                EnsureObject();
                // The angular tolerances are stored apart from the length tolerances above,
                // through their own functions.
                return Module1.amxs((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Same finiteness guard as the length tolerances; no range is applied to the
                // angle.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingToleranceAngle1((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double ToleranceAngle2
        {
            get
            {
                EnsureObject();
                return Module1.amxr((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingToleranceAngle2((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowDimensionTextToleranceLimits
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amxq.
                return Module1.amxq((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowDimensionTextToleranceLimits((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        //치수공차 부분
        public override unsafe int TolerancePrecision
        {
            get
            {
                EnsureObject();
                // Read as an int with no conversion.
                return Module1.amxp((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // No check runs on the int; it goes to SetDimensionSettingTolerancePrecision as
                // given.
                SetDimensionSettingTolerancePrecision((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe int ToleranceAnglePrecision
        {
            get
            {
                EnsureObject();
                // Angular tolerance precision is a separate int from TolerancePrecision, read
                // through Module1.amxo.
                return Module1.amxo((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // No check runs on the int; it goes to SetDimensionSettingToleranceAnglePrecision
                // as given.
                SetDimensionSettingToleranceAnglePrecision((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowToleranceZero
        {
            get
            {
                EnsureObject();
                // The tolerance zero flags mirror the main text flags above but are read through
                // separate functions, so setting one group does not change the other.
                return Module1.amxn((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowToleranceZero((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowToleranceAboveZero
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amwn.
                return Module1.amwn((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowToleranceAboveZero((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowToleranceFeetZero
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amwp.
                return Module1.amwp((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowToleranceFeetZero((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowToleranceInchZero
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amwr.
                return Module1.amwr((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowToleranceInchZero((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowToleranceDegreeMinuteZero
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amwt.
                return Module1.amwt((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowToleranceDegreeMinuteZero((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowToleranceMinuteSecondZero
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amwv.
                return Module1.amwv((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowToleranceMinuteSecondZero((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe bool ShowToleranceMinusZeroMark
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amwx.
                return Module1.amwx((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingShowToleranceMinusZeroMark((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double ToleranceTextSizeRatio
        {
            get
            {
                EnsureObject();
                // Returned as a raw double ratio, read through Module1.amxm.
                return Module1.amxm((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // The ratio must pass EnsureFiniteValue; zero and negative ratios are not rejected
                // here.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingToleranceTextSizeRatio((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe TextVerticalArrangeType ToleranceVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // Reuses the TextVerticalArrangeType enum that the inside and post text groups
                // also use.
                return Module1.amxl((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingToleranceVerticalArrangeType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe TextHorizontalArrangeType ToleranceHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                // Reuses TextHorizontalArrangeType, shared with the inside and post text groups
                // below.
                return Module1.amxk((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingToleranceHorizontalArrangeType((DimensionSetting*)GetNativeSetting(), value);
            }
        }
        public override unsafe bool ToleranceAddParenthesis
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion; the spacing differs from the other getters but the logic is
                // the same.
                return Module1.amxj((DimensionSetting*)GetNativeSetting()) == 1 ? true :false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingToleranceAddParenthesis((DimensionSetting*)GetNativeSetting(), value);
            }
        }
        //내부 치수 
        public override unsafe DimensionTextStepType InsideTextType
        {
            get
            {
                EnsureObject();
                // Reuses DimensionTextStepType, which the PostTextType property below also
                // returns.
                return Module1.amrj((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingInsideTextType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double InsideTextSizeRatio
        {
            get
            {
                EnsureObject();
                // Returned as a raw double ratio, read through Module1.amrg.
                return Module1.amrg((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Same finiteness guard as ToleranceTextSizeRatio, applied before the write.
                ApiUtility.EnsureFiniteValue(value);
                SetDimensionSettingInsideTextSizeRatio((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe TextVerticalArrangeType InsideTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // Returned as the TextVerticalArrangeType enum without conversion.
                return Module1.amrf((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingInsideTextVerticalArrangeType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe TextHorizontalArrangeType InsideTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                // Returned as the TextHorizontalArrangeType enum without conversion.
                return Module1.amre((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingInsideTextHorizontalArrangeType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        //후치수선 
        public override unsafe DimensionTextStepType PostTextType
        {
            get
            {
                EnsureObject();
                // The post text group repeats the inside text group's four settings with its own
                // read and write calls.
                return Module1.amrd((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingPostTextType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double PostTextSizeRatio
        {
            get
            {
                EnsureObject();
                // Returned as a raw double ratio, read through Module1.amra.
                return Module1.amra((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Guarded by EnsureFiniteValue before the write, the same as InsideTextSizeRatio.
                SetDimensionSettingPostTextSizeRatio((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe TextVerticalArrangeType PostTextVerticalArrangeType
        {
            get
            {
                EnsureObject();
                // Returned as the TextVerticalArrangeType enum without conversion.
                return Module1.amqz((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingPostTextVerticalArrangeType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe TextHorizontalArrangeType PostTextHorizontalArrangeType
        {
            get
            {
                EnsureObject();
                // Returned as the TextHorizontalArrangeType enum without conversion.
                return Module1.amqy((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingPostTextHorizontalArrangeType((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        // 속성 부분
        public override unsafe ColorItem Color
        {
            get
            { 
            EnsureObject();
            // The setting holds only a color number; the getter turns it into a ColorItem through
            // doc.Colors.GetColorByNumber, so what comes back depends on that table.
            return doc.Colors.GetColorByNumber(Module1.amtp((DimensionSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                // Null is rejected first, so the Document check below never dereferences a null
                // item.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                // The getter resolves numbers through doc's tables, so an item from another
                // document would be read back through the wrong table; such an item is refused
                // before its Number is written.
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // Only the item's Number is stored; the item object itself is not kept by this
                // class.
                SetDimensionSettingColorNumber((DimensionSetting*)GetNativeSetting(), value.Number);
            }
        }

        public override unsafe LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                // Same number-to-item mapping as Color, here through
                // doc.Linetypes.GetLinetypeByNumber.
                return doc.Linetypes.GetLinetypeByNumber(Module1.amto((DimensionSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // As with Color, null and foreign-document items are refused above, and only
                // Number is written.
                SetDimensionSettingLinetypeNumber((DimensionSetting*)GetNativeSetting(), value.Number);
            }
        }

        public override unsafe LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                // Linewidths follow the same number-to-item path, through doc.Linewidths.
                return doc.Linewidths.GetLinewidthByNumber(Module1.amtn((DimensionSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // Writes value.Number only after both checks above have passed.
                SetDimensionSettingLinewidthNumber((DimensionSetting*)GetNativeSetting(), value.Number);
            }
        }

        public override unsafe bool UseProjectionLineColor
        {
            get
            {
                EnsureObject();
                // Compares with 1 directly instead of through the ternary form, which gives the
                // same result: only a stored 1 yields true.
                return Module1.amtm((DimensionSetting*)GetNativeSetting()) == 1;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingUseProjectionLineColor((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe ColorItem ProjectionLineColor
        {
            get
            {
                EnsureObject();
                // The projection line color is a number separate from Color, mapped through the
                // same doc.Colors table.
                return doc.Colors.GetColorByNumber(Module1.amtl((DimensionSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // Protected by the same null and document checks as Color before the number is
                // written.
                SetDimensionSettingProjectionLineColorNumber((DimensionSetting*)GetNativeSetting(), value.Number);
            }
        }

        public override unsafe bool UseProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion; this flag and ProjectionLineLinetype below are separate
                // settings with separate calls.
                return Module1.amtk((DimensionSetting*)GetNativeSetting()) == 1;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingUseProjectionLineLinetype((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe LinetypeItem ProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                // Mapped through doc.Linetypes just like Linetype, but from a separate stored
                // number.
                return doc.Linetypes.GetLinetypeByNumber(Module1.amtj((DimensionSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // Refuses null and items from other documents first, then writes only the number.
                SetDimensionSettingProjectionLineLinetypeNumber((DimensionSetting*)GetNativeSetting(), value.Number);
            }
        }

        public override unsafe bool UseProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                // Equals-1 conversion, read through Module1.amti.
                return Module1.amti((DimensionSetting*)GetNativeSetting()) == 1;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingUseProjectionLineLinewidth((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe LinewidthItem ProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                // Mapped through doc.Linewidths from its own stored number, apart from Linewidth.
                return doc.Linewidths.GetLinewidthByNumber(Module1.amth((DimensionSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // Only the Number of an item from this document is written.
                SetDimensionSettingProjectionLineLinewidthNumber((DimensionSetting*)GetNativeSetting(), value.Number);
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
                // Equals-1 conversion, read through Module1.amsv.
                return Module1.amsv((DimensionSetting*)GetNativeSetting()) == 1;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingAutoArrowPosition((DimensionSetting*)GetNativeSetting(), value);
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
                // Equals-1 conversion, read through Module1.amsu.
                return Module1.amsu((DimensionSetting*)GetNativeSetting()) == 1;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingAutoDimensionTextHorizontalPosition((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe NotSettledArrowPositionMode NotSettledArrowPositionMode
        {
            get
            {
                EnsureObject();
                // Returned as the NotSettledArrowPositionMode enum without conversion.
                return Module1.amst((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                SetDimensionSettingNotSettledArrowPositionMode((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe string FontName
        {
            get
            {
                EnsureObject();
                // The text settings from here on are read through GetDimensionSetting helpers, not
                // Module1 functions, and the font name comes back as a string directly.
                return GetDimensionSettingFontName((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Null is refused, but an empty string is not checked here and reaches
                // SetDimensionSettingFontName as given.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                SetDimensionSettingFontName((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe ColorItem TextColor
        {
            get
            {
                EnsureObject();
                // The text color number comes from a helper rather than Module1, then goes through
                // the same doc.Colors lookup as the other colors.
                return doc.Colors.GetColorByNumber(GetDimensionSettingTextColorNumber((DimensionSetting*)GetNativeSetting()));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                if (value.Document != doc)
                {
                    throw new System.ArgumentException();
                }
                // Like Color, an item is stored by Number only after the null and document checks.
                SetDimensionSettingTextColorNumber((DimensionSetting*)GetNativeSetting(), value.Number);
            }
        }

        public override unsafe bool Bold
        {
            get
            {
                EnsureObject();
                // The helper returns a number, turned into bool with the same equals-1 rule as the
                // Module1 flags.
                return GetDimensionSettingBold((DimensionSetting*)GetNativeSetting()) == 1 ? true : false;
            }
            set
            {
                EnsureObject();
                SetDimensionSettingBold((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double Slant
        {
            get
            {
                EnsureObject();
                // Returned as a raw double from the helper, with no conversion here.
                return GetDimensionSettingSlant((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // The slant must pass EnsureFiniteValue; its size and sign are not limited here.
                SetDimensionSettingSlant((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double FontHeight
        {
            get
            {
                EnsureObject();
                // Returned as a raw double from the helper.
                return GetDimensionSettingFontHeight((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Only finiteness is checked, so zero or a negative height is passed on as given.
                SetDimensionSettingFontHeight((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double WidthScale
        {
            get
            {
                EnsureObject();
                // Returned as a raw double from the helper.
                return GetDimensionSettingWidthScale((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Only finiteness is checked before SetDimensionSettingWidthScale is called.
                SetDimensionSettingWidthScale((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe double Spacing
        {
            get
            {
                EnsureObject();
                // Returned as a raw double from the helper.
                return GetDimensionSettingSpacing((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                ApiUtility.EnsureFiniteValue(value);
                // Only finiteness is checked before SetDimensionSettingSpacing is called.
                SetDimensionSettingSpacing((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe string PreText
        {
            get
            {
                EnsureObject();
                // The affix strings (PreText, InsideText1, InsideTex2, PostText1, PostText2) each
                // use their own get and set helpers and refuse null on write.
                return GetDimensionSettingPreText((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Null is refused with ArgumentNullException, while an empty string passes through
                // to the helper.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                SetDimensionSettingPreText((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe string InsideText1
        {
            get
            {
                EnsureObject();
                // Read straight from its helper as a string, with no change in this class.
                return GetDimensionSettingInsideText1((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                SetDimensionSettingInsideText1((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe string InsideTex2
        {
            get
            {
                EnsureObject();
                // The property named InsideTex2 reads and writes through the InsideText2 helpers.
                return GetDimensionSettingInsideText2((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Same null check as the other text strings before the write.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                SetDimensionSettingInsideText2((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe string PostText1
        {
            get
            {
                EnsureObject();
                // Read straight from its helper as a string.
                return GetDimensionSettingPostText1((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Same null check as the other text strings before the write.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                SetDimensionSettingPostText1((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        public override unsafe string PostText2
        {
            get
            {
                EnsureObject();
                // Read straight from its helper as a string.
                return GetDimensionSettingPostText2((DimensionSetting*)GetNativeSetting());
            }
            set
            {
                EnsureObject();
                // Same null check as the other text strings before the write.
                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }
                SetDimensionSettingPostText2((DimensionSetting*)GetNativeSetting(), value);
            }
        }

        /// <summary>
        /// Returns the FeatureSettingType value named after this class, so callers can tell which
        /// kind of setting this is without a type test.
        /// </summary>
        public override FeatureSettingType GetSettingType()
        {
            return FeatureSettingType.DimensionSettingsClass;
        }
    }
}
