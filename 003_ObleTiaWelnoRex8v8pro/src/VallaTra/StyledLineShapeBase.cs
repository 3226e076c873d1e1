/*
 * Adds color, linetype and linewidth access to line shapes, each as a document table item and as a
 * raw number. The item setters check the item and then assign the matching number property. Every
 * write therefore ends in SetFeatureColorNumber, SetFeatureLinetypeNumber or
 * SetFeatureLinewidthNumber, where a result of 0 becomes ArgumentException.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Geometry;
using System.AddIn;

namespace VallaTra
{
    internal abstract class StyledLineShapeBase : LineShapeBase
    {
        public override unsafe ColorItem Color
        {
            get
            {
                EnsureObject();
                // Temporary shapes get no item because the lookup goes through doc's tables.
                // ColorNumber still returns their raw native number.
                if (shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary)
                {
                    return null;
                }
                Feature2dBase* nativeFeature = GetNativeFeature();
                return doc.Colors.GetColorByNumber(WelnoRex.alth(nativeFeature));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Null is rejected first. Then, for shapes tied to a document, an item belonging
                // to a different document is rejected. Temporary shapes skip the document match
                // and take any item's number.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
                {
                    throw new ArgumentException();
                }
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
                // The native linetype number from WelnoRex.altj is turned into an item through
                // doc.Linetypes.
                return doc.Linetypes.GetLinetypeByNumber(WelnoRex.altj(nativeFeature));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The same checks as Color; the number itself is validated later by the native
                // setter behind LinetypeNumber.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
                {
                    throw new ArgumentException();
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
                return doc.Linewidths.GetLinewidthByNumber(WelnoRex.altk(nativeFeature));
            }
            set
            {
                EnsureObject();
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The same null and document checks as Color; the native setter behind
                // LinewidthNumber validates the number.
                if (shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != doc)
                {
                    throw new ArgumentException();
                }
                LinewidthNumber = value.Number;
            }
        }

        public override unsafe int ColorNumber
        {
            get
            {
                EnsureObject();
                return WelnoRex.alth(GetNativeFeature());
            }
            set
            {
                EnsureObject();
                // The native setter signals an unusable number by returning 0. Whether a number is
                // valid is decided there, not against doc.Colors.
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
                return WelnoRex.altj(GetNativeFeature());
            }
            set
            {
                EnsureObject();
                // A result of 0 from SetFeatureLinetypeNumber means the number was refused.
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
                return WelnoRex.altk(GetNativeFeature());
            }
            set
            {
                EnsureObject();
                // A result of 0 from SetFeatureLinewidthNumber means the number was refused.
                if (SetFeatureLinewidthNumber(GetNativeFeature(), value) == 0)
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Get-only auto-properties at this level; LineShapeClass overrides StartParameter and
        /// EndParameter to read the native curve range.
        /// </summary>
        public override double StartParameter { get; }

        public override double EndParameter { get; }

        public override bool IsPeriodic
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public override double Period { get; }
    }
}
