/*
 * Exposes the settings of an arc dimension as overrides of StyledArcDimensionShapeBase. Getters
 * read each value straight from the native ArcDimension2dFeature, and setters write each one
 * through SetDimensionValue under the property's name as a string key. Every native getter calls
 * EnsureObject first and only then casts the pointer from GetNativeFeature to
 * ArcDimension2dFeature*. ArrowPosition is the one property read back by key, through
 * GetDimensionValue, instead of by a native call.
 */
using System.Runtime.InteropServices;

using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Internal;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// 圆弧的标注图形类的实现
    /// </summary>
    class ArcDimensionShapeClass : StyledArcDimensionShapeBase
    {
        /// <summary>
        /// Does no setup of its own. Which native feature the getters read depends entirely on the
        /// state inherited from StyledArcDimensionShapeBase.
        /// </summary>
        public ArcDimensionShapeClass()
        {
        }

        /// <summary>
        /// The getter reads the arc's centre from native code. The setter routes the new value
        /// through the keyed setter like every other property here.
        /// </summary>
        public unsafe override Point2d CenterPoint
        {
            get
            {
                // EnsureObject runs before the native pointer is used, so any failure it reports
                // stops the getter before native code is reached.
                EnsureObject();
                // The native call returns a pointer to a NativePoint2d, not a value. Both
                // components are read from it at once, and the pointer is not kept beyond this
                // getter.
                NativePoint2d* GETARC_point = NativeMethods.RCAPI_GetArcDimension((ArcDimension2dFeature*)this.GetNativeFeature());
                // The two components come from Module1.algb and Module1.alfz applied to the same
                // native point. They are passed in that order as the first and second arguments of
                // the Point2d constructor.
                Point2d p = new Point2d(Module1.algb(GETARC_point), Module1.alfz(GETARC_point));
                return p;
            }
            set
            {
                // No validation happens here. The point goes to SetDimensionValue under the key
                // "CenterPoint", and a later get returns whatever the native feature then holds.
                SetDimensionValue("CenterPoint", value);
            }
        }

        public unsafe override double Radius
        {
            get
            {
                EnsureObject();
                // The radius is returned as the raw native double with no range check, so a zero
                // or negative value reaches the caller unchanged.
                return NativeMethods.RCAPI_GetArcDimensionRadius((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                // The key string must match the property name exactly, because SetDimensionValue
                // has only this string to tell which setting to change.
                SetDimensionValue("Radius", value);
            }
        }

        public unsafe override double StartAngle
        {
            get
            {
                EnsureObject();
                // The start and end angles are two separate native reads. Nothing here orders or
                // normalises them, so StartAngle can be larger than EndAngle if the feature stores
                // them that way.
                return NativeMethods.RCAPI_GetArcDimensionStartAngle((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("StartAngle", value);
            }
        }
        public unsafe override double EndAngle
        {
            get
            {
                EnsureObject();
                // This reads the end angle independently of StartAngle. A caller that needs both
                // gets two native reads, each preceded by its own EnsureObject.
                return NativeMethods.RCAPI_GetArcDimensionEndAngle((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("EndAngle", value);
            }
        }
        public unsafe override double ProjectionLineLength
        {
            get
            {
                EnsureObject();
                // The projection line length is passed through as stored, with no unit conversion
                // or clamping.
                return NativeMethods.RCAPI_GetArcDimensionProjectionLineLength((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("ProjectionLineLength", value);
            }
        }

        public unsafe override bool ShowStartDimensionLine
        {

            // The bool result is marshalled as a one-byte value (UnmanagedType.U1).
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // Native code returns an integer flag, and only exactly 1 maps to true. A 0 gives
                // false, and so does any other value such as 2 or -1.
                bool result = (NativeMethods.RCAPI_GetArcDimensionShowStartDimensionLine((ArcDimension2dFeature*)this.GetNativeFeature()) == 1);
                return result;
            }
            set
            {
                SetDimensionValue("ShowStartDimensionLine", value);
            }
        }

        public unsafe override bool ShowEndDimensionLine
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // This uses the same exactly-1 rule as ShowStartDimensionLine, so the start and
                // end flags are read and converted independently.
                bool result = (NativeMethods.RCAPI_GetArcDimensionShowEndDimensionLine((ArcDimension2dFeature*)this.GetNativeFeature()) == 1);
                return result;
            }


            set
            {
                SetDimensionValue("ShowEndDimensionLine", value);
            }
        }

        public unsafe override ArrowType StartArrowType
        {
            get
            {
                EnsureObject();
                // The native result is returned as ArrowType without a range check, so an
                // undefined numeric value would reach the caller as is.
                return NativeMethods.RCAPI_GetArcDimensionStartArrowType((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("StartArrowType", value);
            }
        }

        public unsafe override ArrowType EndArrowType
        {
            get
            {
                EnsureObject();
                // The end arrow type is stored separately from the start arrow type. Setting one
                // does not change the other.
                return NativeMethods.RCAPI_GetArcDimensionEndArrowType((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("EndArrowType", value);
            }
        }

        public unsafe override double StartArrowSize
        {
            get
            {
                EnsureObject();
                // The arrow size is a raw double with no lower bound enforced here.
                return NativeMethods.RCAPI_GetArcDimensionStartArrowSize((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("StartArrowSize", value);
            }
        }

        public unsafe override double EndArrowSize
        {
            get
            {
                EnsureObject();
                return NativeMethods.RCAPI_GetArcDimensionEndArrowSize((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("EndArrowSize", value);
            }
        }

        public unsafe override double StartOutsideLength
        {
            get
            {
                EnsureObject();
                // The start and end outside lengths are separate native values, each with its own
                // setter key.
                return NativeMethods.RCAPI_GetArcDimensionStartOutsideLength((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("StartOutsideLength", value);
            }
        }

        public unsafe override double EndOutsideLength
        {
            get
            {
                EnsureObject();
                return NativeMethods.RCAPI_GetArcDimensionEndOutsideLength((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("EndOutsideLength", value);
            }
        }

        public unsafe override ProjectionLineMode ProjectionLineMode
        {
            get
            {
                EnsureObject();
                // The mode enum is returned straight from the native call with no mapping in
                // between.
                return NativeMethods.RCAPI_GetArcDimensionProjectionLineMode((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("ProjectionLineMode", value);
            }
        }

        public unsafe override double StartProjectionLineOffset
        {
            get
            {
                EnsureObject();
                // The offset is read per end. StartProjectionLineOffset and
                // EndProjectionLineOffset do not depend on each other in this code.
                return NativeMethods.RCAPI_GetArcDimensionStartProjectionLineOffset((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("StartProjectionLineOffset", value);
            }
        }

        public unsafe override double EndProjectionLineOffset
        {
            get
            {
                EnsureObject();
                return NativeMethods.RCAPI_GetArcDimensionEndProjectionLineOffset((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("EndProjectionLineOffset", value);
            }
        }

        public unsafe override double StartProjectionLineExtension
        {
            get
            {
                EnsureObject();
                // The extension length at the start end is read raw. Like the offsets, it has a
                // matching End counterpart with its own key.
                return NativeMethods.RCAPI_GetArcDimensionStartProjectionLineExtension((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("StartProjectionLineExtension", value);
            }
        }

        public unsafe override double EndProjectionLineExtension
        {
            get
            {
                EnsureObject();
                return NativeMethods.RCAPI_GetArcDimensionEndProjectionLineExtension((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("EndProjectionLineExtension", value);
            }
        }

        public unsafe override bool ShowStartProjectionLine
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // The same exactly-1 conversion applies, so a native flag of 1 shows the start
                // projection line and anything else hides it.
                bool result = (NativeMethods.RCAPI_GetArcDimensionShowStartProjectionLine((ArcDimension2dFeature*)this.GetNativeFeature()) == 1);
                return result;
            }

            set
            {
                SetDimensionValue("ShowStartProjectionLine", value);
            }
        }

        public unsafe override bool ShowEndProjectionLine
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // The end projection line visibility flag is read independently of the start one.
                bool result = (NativeMethods.RCAPI_GetArcDimensionShowEndProjectionLine((ArcDimension2dFeature*)this.GetNativeFeature()) == 1);
                return result;
            }

            set
            {
                SetDimensionValue("ShowEndProjectionLine", value);
            }
        }

        public unsafe override ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode
        {
            get
            {
                EnsureObject();
                // The radial mode is a separate enum from ProjectionLineMode and uses its own
                // native getter and setter key.
                return NativeMethods.RCAPI_GetArcDimensionArcDimensionProjectionLineRadialMode((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("ArcDimensionProjectionLineRadialMode", value);
            }
        }

        public unsafe override LengthUnitFormatType LengthUnitFormatType
        {
            get
            {
                EnsureObject();
                // The format type is returned as the native enum value.
                return NativeMethods.RCAPI_GetArcDimensionLengthUnitFormatType((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("LengthUnitFormatType", value);
            }
        }

        public unsafe override double LengthScale
        {
            get
            {
                EnsureObject();
                // The scale is returned raw. A value of 0 is not rejected here.
                return NativeMethods.RCAPI_GetArcDimensionLengthScale((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("LengthScale", value);
            }
        }
        public unsafe override double LengthRound
        {
            get
            {
                EnsureObject();
                // The rounding value is read as stored, with no validation that it is positive.
                return NativeMethods.RCAPI_GetArcDimensionLengthRound((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("LengthRound", value);
            }
        }

        public unsafe override DimensionSeparateTextType SeparateText
        {
            get
            {
                EnsureObject();
                // The separate-text setting is returned as a DimensionSeparateTextType straight
                // from native code.
                return NativeMethods.RCAPI_GetArcDimensionSeparateText((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("SeparateText", value);
            }
        }

        public unsafe override ArcSymbolPositionType ArcSymbolPositionType
        {
            get
            {
                EnsureObject();
                // The symbol position is returned as the native enum value.
                return NativeMethods.RCAPI_GetArcDimensionArcSymbolPositionType((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("ArcSymbolPositionType", value);
            }
        }

        public unsafe override bool UseProjectionLineColor
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                // This flag only reports whether the projection line colour is used. It does not
                // look at ProjectionLineColor, and ProjectionLineColor does not look at it.
                bool result = (NativeMethods.RCAPI_GetArcDimensionUseProjectionLineColor((ArcDimension2dFeature*)this.GetNativeFeature()) == 1);
                return result;
            }
            set
            {
                SetDimensionValue("UseProjectionLineColor", value);
            }
        }

        public unsafe override ColorItem ProjectionLineColor
        {
            get
            {
                EnsureObject();
                // Temporary shapes yield null instead of a ColorItem. Only other shapes go on to
                // resolve the stored number through this.doc.
                if(this.shapeClassType==IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                ArcDimension2dFeature* rcarcdim = (ArcDimension2dFeature*)this.GetNativeFeature();
                // The native feature stores only a colour number. It becomes a ColorItem through
                // doc.Colors.GetColorByNumber, so an unmatched number gives whatever that lookup
                // returns.
                int colorNumber = NativeMethods.RCAPI_GetArcDimensionProjectionLineColorNumber(rcarcdim);
                return this.doc.Colors.GetColorByNumber(colorNumber);
            }
            set
            {
                SetDimensionValue("ProjectionLineColorNumber", value);
            }
        }

        public unsafe override bool UseProjectionLineLinetype
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                bool result = (NativeMethods.RCAPI_GetArcDimensionUseProjectionLineLinetype((ArcDimension2dFeature*)this.GetNativeFeature()) == 1);
                return result;
            }

            set
            {
                SetDimensionValue("UseProjectionLineLinetype", value);
            }
        }

        public unsafe override LinetypeItem ProjectionLineLinetype
        {
            get
            {
                EnsureObject();
                // Like ProjectionLineColor, this returns null for temporary shapes before the
                // document's linetype table is consulted.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                ArcDimension2dFeature* rcarcdim = (ArcDimension2dFeature*)this.GetNativeFeature();
                // The stored linetype number is turned into a LinetypeItem by
                // doc.Linetypes.GetLinetypeByNumber.
                int linetypeNumber= NativeMethods.RCAPI_GetArcDimensionProjectionLineLinetypeNumber(rcarcdim);
                return this.doc.Linetypes.GetLinetypeByNumber(linetypeNumber);                
            }
            set
            {
                SetDimensionValue("ProjectionLineLinetypeNumber", value);
            }
        }

        public unsafe override bool UseProjectionLineLinewidth
        {

            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                EnsureObject();
                bool result = (NativeMethods.RCAPI_GetArcDimensionUseProjectionLineLinewidth((ArcDimension2dFeature*)this.GetNativeFeature()) == 1);
                return result;
            }

            set
            {
                SetDimensionValue("UseProjectionLineLinewidth", value);
            }
        }

        public unsafe override LinewidthItem ProjectionLineLinewidth
        {
            get
            {
                EnsureObject();
                // Temporary shapes get null here as well. The linewidth is resolved only for
                // shapes tied to a document.
                if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                ArcDimension2dFeature* rcarcdim = (ArcDimension2dFeature*)this.GetNativeFeature();
                // The stored number is mapped to a LinewidthItem by
                // doc.Linewidths.GetLinewidthByNumber.
                int linewidthNumber = NativeMethods.RCAPI_GetArcDimensionProjectionLineLinewidthNumber(rcarcdim);
                return this.doc.Linewidths.GetLinewidthByNumber(linewidthNumber);
                
            }
            set
            {
                SetDimensionValue("ProjectionLineLinewidthNumber", value);
            }
        }

        public unsafe override int ProjectionLineColorNumber
        {
            get
            {
                EnsureObject();
                // This is the raw-number counterpart of ProjectionLineColor. It has no Temporary
                // check and no table lookup, so temporary shapes also get the stored number.
                return NativeMethods.RCAPI_GetArcDimensionProjectionLineColorNumber((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("ProjectionLineColorNumber", value);
            }
        }

        public unsafe override int ProjectionLineLinetypeNumber
        {
            get
            {
                EnsureObject();
                // This returns the linetype number stored in the feature, without resolving it to
                // a LinetypeItem.
                return NativeMethods.RCAPI_GetArcDimensionProjectionLineLinetypeNumber((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("ProjectionLineLinetypeNumber", value);
            }
        }

        public unsafe override int ProjectionLineLinewidthNumber
        {
            get
            {
                EnsureObject();
                // This returns the linewidth number as stored, with no Temporary check.
                return NativeMethods.RCAPI_GetArcDimensionProjectionLineLinewidthNumber((ArcDimension2dFeature*)this.GetNativeFeature());
            }
            set
            {
                SetDimensionValue("ProjectionLineLinewidthNumber", value);
            }
        }

        /// <summary>
        /// Both accessors go through the keyed helpers with the same "ArrowPosition" key, so no
        /// native arc-dimension call appears for this property.
        /// </summary>
        public override ObleTia.WelnoRex.DimensionArrowPosition ArrowPosition { get { return GetDimensionValue<ObleTia.WelnoRex.DimensionArrowPosition>("ArrowPosition"); } set { SetDimensionValue("ArrowPosition", value); } }
    }
}
