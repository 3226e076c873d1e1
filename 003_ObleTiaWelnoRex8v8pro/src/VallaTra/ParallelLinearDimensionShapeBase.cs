/*
 * Exposes the properties of a linear dimension by reading them from the native
 * LinearDimension2dFeature and writing them through named dimension values. Each getter calls
 * EnsureObject, casts GetNativeFeature() to the linear dimension feature and returns the value of
 * one Module1 accessor. Each setter passes the new value to SetDimensionValue under a property
 * name string. Reads therefore go straight to native state while writes go through the name-keyed
 * path, so a getter and its setter share no code. ArrowPosition is the one property read back
 * through GetDimensionValue instead of a native accessor.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    /// <summary>
    /// Abstract base that overrides the dimension properties declared by
    /// StyledParallelDimensionShapeBase; it keeps no fields of its own.
    /// </summary>
    internal abstract class ParallelLinearDimensionShapeBase : StyledParallelDimensionShapeBase
    {
        public ParallelLinearDimensionShapeBase ()
        {
        }
        /// <summary>
        /// Builds the managed point from two coordinate values read from the same native point
        /// pointer, in the order algb then alfz; EndPoint uses the same pair on its own native
        /// point.
        /// </summary>
        public override Point2d StartPoint { get { EnsureObject(); unsafe { NativePoint2d *ptr = Module1.aote((LinearDimension2dFeature*)GetNativeFeature()); return new Point2d(Module1.algb(ptr), Module1.alfz(ptr)); } } set { SetDimensionValue("StartPoint", value); } }
        public override Point2d EndPoint { get { EnsureObject(); unsafe { NativePoint2d *ptr = Module1.aotf((LinearDimension2dFeature*)GetNativeFeature()); return new Point2d(Module1.algb(ptr), Module1.alfz(ptr)); } } set { SetDimensionValue("EndPoint", value); } }
        /// <summary>
        /// Plain double read from the native feature; no unit conversion or rounding is applied
        /// here.
        /// </summary>
        public override double ProjectionLineLength { get { EnsureObject(); unsafe { return Module1.aotr((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("ProjectionLineLength", value); } }
        public override double ProjectionAngle { get { EnsureObject(); unsafe { return Module1.aotq((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("ProjectionAngle", value); } }
        public override double DimensionAngle { get { EnsureObject(); unsafe { return Module1.aotp((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("DimensionAngle", value); } }
        /// <summary>
        /// The native flag is compared to 1, so any other value, not only 0, reads as false; every
        /// other bool getter in this class follows the same rule.
        /// </summary>
        public override bool ShowStartDimensionLine { get { EnsureObject(); unsafe { bool result = Module1.apsk((LinearDimension2dFeature*)GetNativeFeature()) == 1; return result; } } set { SetDimensionValue("ShowStartDimensionLine", value); } }
        public override bool ShowEndDimensionLine { get { EnsureObject(); unsafe { bool result = Module1.apsm((LinearDimension2dFeature*)GetNativeFeature()) == 1; return result; } } set { SetDimensionValue("ShowEndDimensionLine", value); } }
        /// <summary>
        /// Enum values come back from the native accessor directly, with no mapping or range check.
        /// </summary>
        public override ArrowType StartArrowType { get { EnsureObject(); unsafe { return Module1.apwn((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("StartArrowType", value); } }
        public override ArrowType EndArrowType { get { EnsureObject(); unsafe { return Module1.apwl((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("EndArrowType", value); } }
        public override double StartArrowSize { get { EnsureObject(); unsafe { return Module1.apwj((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("StartArrowSize", value); } }
        public override double EndArrowSize { get { EnsureObject(); unsafe { return Module1.apwh((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("EndArrowSize", value); } }
        /// <summary>
        /// Unlike its neighbours, this getter does not call EnsureObject itself and reads through
        /// GetDimensionValue, the counterpart of the setter, using the same name string.
        /// </summary>
        public override DimensionArrowPosition ArrowPosition { get { return GetDimensionValue<DimensionArrowPosition>("ArrowPosition"); } set { SetDimensionValue("ArrowPosition", value); } }
        public override double StartOutsideLength { get { EnsureObject(); unsafe { return Module1.apwf((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("StartOutsideLength", value); } }
        public override double EndOutsideLength { get { EnsureObject(); unsafe { return Module1.apwd((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("EndOutsideLength", value); } }
        /// <summary>
        /// Like every setter here except the three item setters, this one uses the property's own
        /// name; the color, linetype and linewidth item setters use the matching ...Number name
        /// instead.
        /// </summary>
        public override ProjectionLineMode ProjectionLineMode { get { EnsureObject(); unsafe { return Module1.apwb((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("ProjectionLineMode", value); } }
        public override double StartProjectionLineOffset { get { EnsureObject(); unsafe { return Module1.apvz((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("StartProjectionLineOffset", value); } }
        public override double EndProjectionLineOffset { get { EnsureObject(); unsafe { return Module1.apvx((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("EndProjectionLineOffset", value); } }
        public override double StartProjectionLineExtension { get { EnsureObject(); unsafe { return Module1.apvv((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("StartProjectionLineExtension", value); } }
        public override double EndProjectionLineExtension { get { EnsureObject(); unsafe { return Module1.apvt((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("EndProjectionLineExtension", value); } }
        public override bool ShowStartProjectionLine { get { EnsureObject(); unsafe { bool result = Module1.apvr((LinearDimension2dFeature*)GetNativeFeature()) == 1; return result; } } set { SetDimensionValue("ShowStartProjectionLine", value); } }
        public override bool ShowEndProjectionLine { get { EnsureObject(); unsafe { bool result = Module1.apvp((LinearDimension2dFeature*)GetNativeFeature()) == 1; return result; } } set { SetDimensionValue("ShowEndProjectionLine", value); } }
        public override LengthUnitFormatType LengthUnitFormatType { get { EnsureObject(); unsafe { return Module1.apso((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("LengthUnitFormatType", value); } }
        /// <summary>
        /// LengthScale and LengthRound are returned as stored; the scaling and rounding they
        /// describe are not applied by these getters.
        /// </summary>
        public override double LengthScale { get { EnsureObject(); unsafe { return Module1.apvn((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("LengthScale", value); } }
        public override double LengthRound { get { EnsureObject(); unsafe { return Module1.apvl((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("LengthRound", value); } }
        public override DimensionSeparateTextType SeparateText { get { EnsureObject(); unsafe { return Module1.apvj((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("SeparateText", value); } }
        public override bool UseProjectionLineColor { get { EnsureObject(); unsafe { bool result = Module1.apvh((LinearDimension2dFeature*)GetNativeFeature()) == 1; return result; } } set { SetDimensionValue("UseProjectionLineColor", value); } }
        /// <summary>
        /// Returns null for a Temporary shape, which has no document tables to look in; otherwise
        /// the native color number is cast to int and resolved through doc.Colors. The linetype and
        /// linewidth items below follow the same pattern with their own tables.
        /// </summary>
        public override ColorItem ProjectionLineColor { get { EnsureObject(); unsafe { if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null; LinearDimension2dFeature *ptr = ((LinearDimension2dFeature*)GetNativeFeature()); return doc.Colors.GetColorByNumber((int)Module1.apvf(ptr)); } } set { SetDimensionValue("ProjectionLineColorNumber", value); } }
        public override bool UseProjectionLineLinetype { get { EnsureObject(); unsafe { bool result = Module1.apvd((LinearDimension2dFeature*)GetNativeFeature()) == 1; return result; } } set { SetDimensionValue("UseProjectionLineLinetype", value); } }
        public override LinetypeItem ProjectionLineLinetype { get { EnsureObject(); unsafe { if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null; LinearDimension2dFeature *ptr = ((LinearDimension2dFeature*)GetNativeFeature()); return doc.Linetypes.GetLinetypeByNumber((int)Module1.apvb(ptr)); } } set { SetDimensionValue("ProjectionLineLinetypeNumber", value); } }
        public override bool UseProjectionLineLinewidth { get { EnsureObject(); unsafe { bool result = Module1.apuz((LinearDimension2dFeature*)GetNativeFeature()) == 1; return result; } } set { SetDimensionValue("UseProjectionLineLinewidth", value); } }
        public override LinewidthItem ProjectionLineLinewidth { get { EnsureObject(); unsafe { if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) return null; LinearDimension2dFeature *ptr = ((LinearDimension2dFeature*)GetNativeFeature()); return doc.Linewidths.GetLinewidthByNumber((int)Module1.apux(ptr)); } } set { SetDimensionValue("ProjectionLineLinewidthNumber", value); } }
        /// <summary>
        /// Raw table numbers read from the same native accessors the item getters above use, so a
        /// number property and its item property describe one native value.
        /// </summary>
        public override int ProjectionLineColorNumber { get { EnsureObject(); unsafe { return Module1.apvf((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("ProjectionLineColorNumber", value); } }
        public override int ProjectionLineLinetypeNumber { get { EnsureObject(); unsafe { return Module1.apvb((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("ProjectionLineLinetypeNumber", value); } }
        public override int ProjectionLineLinewidthNumber { get { EnsureObject(); unsafe { return Module1.apux((LinearDimension2dFeature*)GetNativeFeature()); } } set { SetDimensionValue("ProjectionLineLinewidthNumber", value); } }
    }
}
