/*
 * Adds color, linetype and linewidth to the shape base, each available both as a document item and
 * as a raw native number. Item getters read the native index and look it up in the document's
 * matching collection. Item setters pass the item's Number to the number setter, so both paths
 * share one native write and the same failure handling. Temporary shapes get null from the item
 * getters but can still read and set the numbers.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;

namespace VallaTra
{
    internal abstract class StyledCircleShapeBase : CircleShapeBase
    {
        public StyledCircleShapeBase()
        {
        }

        public override unsafe ColorItem Color
        {
            get
            {
                EnsureObject();
                // Temporary shapes return null before any document lookup. Otherwise the native
                // color index is resolved through the document's color collection; Linetype and
                // Linewidth follow the same pattern.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = GetNativeFeature();
                return doc.Colors.GetColorByNumber(Convert.ToInt32(RcCsLibrary_Inline.GetShapeFeatureColorIndex(nativeFeature)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Routes the item's number through ColorNumber, so the native setter decides
                // whether it is accepted.
                ColorNumber = value.Number;
            }
        }

        public override unsafe LinetypeItem Linetype
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = GetNativeFeature();
                return doc.Linetypes.GetLinetypeByNumber(Convert.ToInt32(RcCsLibrary_Inline.GetShapeFeatureLinetypeIndex(nativeFeature)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                LinetypeNumber = value.Number;
            }
        }

        public override unsafe LinewidthItem Linewidth
        {
            get
            {
                EnsureObject();
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = GetNativeFeature();
                return doc.Linewidths.GetLinewidthByNumber(Convert.ToInt32(RcCsLibrary_Inline.GetShapeFeatureLinewidthIndex(nativeFeature)));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                LinewidthNumber = value.Number;
            }
        }

        public override unsafe int ColorNumber
        {
            get
            {
                EnsureObject();
                // The number getters do not exclude temporary shapes; they read the native index
                // directly.
                return Convert.ToInt32(RcCsLibrary_Inline.GetShapeFeatureColorIndex(GetNativeFeature()));
            }
            set
            {
                EnsureObject();
                // A zero native result means the number was rejected and is reported as
                // ArgumentException; LinetypeNumber and LinewidthNumber follow the same rule.
                if (SetFeatureColorNumber(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentException();
                }
            }
        }

        public override unsafe int LinetypeNumber
        {
            get
            {
                EnsureObject();
                return Convert.ToInt32(RcCsLibrary_Inline.GetShapeFeatureLinetypeIndex(GetNativeFeature()));
            }
            set
            {
                EnsureObject();
                if (SetFeatureLinetypeNumber(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentException();
                }
            }
        }

        public override unsafe int LinewidthNumber
        {
            get
            {
                EnsureObject();
                return Convert.ToInt32(RcCsLibrary_Inline.GetShapeFeatureLinewidthIndex(GetNativeFeature()));
            }
            set
            {
                EnsureObject();
                if (SetFeatureLinewidthNumber(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// StartParameter, EndParameter, IsPeriodic and Period are get-only auto-properties. This
        /// class assigns none of them, so they return 0.0 or false.
        /// </summary>
        public override double StartParameter
        {
            get;
        }

        public override double EndParameter
        {
            get;
        }

        public override bool IsPeriodic
        {
            get;
        }

        public override double Period
        {
            get;
        }
    }
}
