/*
 * Exposes the radius-specific settings of a dimension shape on top of the shared dimension styling
 * base. Most getters call EnsureObject and then read the value from the native feature returned by
 * GetNativeFeature. Every setter instead passes the value to SetDimensionValue, under a string key
 * equal to the property name. ArrowPosition is the one getter that reads back through
 * GetDimensionValue by key rather than from the native feature.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// Adds only radius-dimension members; colour, line style, text and tolerance settings are
    /// inherited from StyledRadiusDimensionShapeBase.
    /// </summary>
    class RadiusDimensionShapeClass : StyledRadiusDimensionShapeBase
    {
        public RadiusDimensionShapeClass() : base()
        {
        }

        public unsafe override Point2d StartPoint
        {
            get
            {
                EnsureObject();
                // The pointer cast is unchecked, so the native object must really be a radius
                // dimension feature. The two values read by algb and alfz are passed in that order
                // as the first and second Point2d constructor arguments.
                NativePoint2d* point = Module1.apfd((RadiusDimension2dFeature*)GetNativeFeature());
                return new Point2d(Module1.algb(point), Module1.alfz(point));
            }
            set
            {
                SetDimensionValue("StartPoint", value);
            }
        }

        public unsafe override Point2d EndPoint
        {
            get
            {
                EnsureObject();
                // Builds the point the same way as StartPoint, but takes the native point from
                // apfe instead of apfd.
                NativePoint2d* point = Module1.apfe((RadiusDimension2dFeature*)GetNativeFeature());
                return new Point2d(Module1.algb(point), Module1.alfz(point));
            }
            set
            {
                SetDimensionValue("EndPoint", value);
            }
        }

        public unsafe override bool ShowStartDimensionLine
        {
            // Only a native value of exactly 1 reads as true; 0, 2 or any other number gives
            // false.
            get { EnsureObject(); return Module1.apsq((RadiusDimension2dFeature*)GetNativeFeature()) == 1; }
            
            set
            {
                SetDimensionValue("ShowStartDimensionLine", value);
            }
        }

        public unsafe override ArrowType StartArrowType
        {
            get { EnsureObject(); return Module1.apsr((RadiusDimension2dFeature*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("StartArrowType", value);
            }
        }

        public unsafe override double StartArrowSize
        {
            get { EnsureObject(); return Module1.apss((RadiusDimension2dFeature*)GetNativeFeature()); }
           
            set
            {
                SetDimensionValue("StartArrowSize", value);
            }
        }

        public unsafe override double StartOutsideLength
        {
            get { EnsureObject(); return Module1.apst((RadiusDimension2dFeature*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("StartOutsideLength", value);
            }
        }

        public unsafe override LengthUnitFormatType LengthUnitFormatType
        {
            get { EnsureObject(); return Module1.apsv((RadiusDimension2dFeature*)GetNativeFeature()); }   
            set
            {
                SetDimensionValue("LengthUnitFormatType", value);
            }
        }

        public unsafe override double LengthScale
        {
            get { EnsureObject(); return Module1.aptd((RadiusDimension2dFeature*)GetNativeFeature()); }
           
            set
            {
                SetDimensionValue("LengthScale", value);
            }
        }

        public unsafe override double LengthRound
        {
            get { EnsureObject(); return Module1.apsw((RadiusDimension2dFeature*)GetNativeFeature()); }
            set
            {
                SetDimensionValue("LengthRound", value);
            }
        }

        public unsafe override DimensionSeparateTextType SeparateText
        {
            get { EnsureObject(); return Module1.apsx((RadiusDimension2dFeature*)GetNativeFeature()); }

            set
            {
                SetDimensionValue("SeparateText", value);
            }
        }

        public unsafe override bool AddRPhi
        {
            // Uses the same exact-1 test as ShowStartDimensionLine, so a native 2 reads as false.
            get { EnsureObject(); return Module1.apsy((RadiusDimension2dFeature*)GetNativeFeature()) == 1; }
            set
            {
                SetDimensionValue("AddRPhi", value);
            }
        }
        /// <summary>
        /// Both directions go through the keyed accessors, so this getter does not call
        /// EnsureObject or GetNativeFeature itself.
        /// </summary>
        public override ObleTia.WelnoRex.DimensionArrowPosition ArrowPosition { get { return GetDimensionValue<ObleTia.WelnoRex.DimensionArrowPosition>("ArrowPosition"); } set { SetDimensionValue("ArrowPosition", value); } }
    }
}
