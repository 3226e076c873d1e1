/*
 * Adds color, linetype and linewidth handling for shapes built on the polyline base, and
 * redeclares the curve parameter members as abstract for subclasses. The item properties convert
 * between the number stored on the native feature and the matching item in the document's tables.
 * Their setters validate the item and then delegate to the number properties, which write to the
 * native feature.
 */
namespace VallaTra {
        using System.AddIn;
        using System.AddIn.Pipeline;
        using System.Runtime.InteropServices;
        using System.ServiceProcess;
        using System.ServiceModel;
        using System.Xml.Serialization;
        using ObleTia.WelnoRex.Internal;
        using ObleTia.WelnoRex.Geometry;

        internal abstract class StyledPolylineShapeBase : VallaTra.PolylineShapeBase {
            public StyledPolylineShapeBase() : base() {
                return;
            }
            /// <summary>
            /// Temporary shapes return null because items are looked up through doc; other kinds
            /// map the native color number through doc.Colors.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.ColorItem Color {
                get {
                    ObleTia.WelnoRex.ColorItem r;
                    Feature2dBase* d;
                    long l;
                    this.EnsureObject();
                    if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                        r = null;
                        return r;
                    }
                    d = this.GetNativeFeature();
                    l = NativeApi.GetColorNumber(d);
                    r = this.doc.Colors.GetColorByNumber((int) l);
                    return r;
                }
                // Null is rejected. For non-temporary shapes the item must belong to this shape's
                // document, and its number is then written through ColorNumber.
                set {
                    this.EnsureObject();
                    if (value == null) {
                        throw new System.ArgumentNullException();
                    }
                    if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != this.doc) {
                        throw new System.ArgumentException();
                    }
                    this.ColorNumber = value.Number;
                }
            }
            /// <summary>
            /// Follows the same pattern as Color, using doc.Linetypes and LinetypeNumber.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.LinetypeItem Linetype {
                get {
                    ObleTia.WelnoRex.LinetypeItem r;
                    Feature2dBase* d;
                    long l;
                    this.EnsureObject();
                    if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                        r = null;
                        return r;
                    }
                    d = this.GetNativeFeature();
                    l = NativeApi.GetLinetypeNumber(d);
                    r = this.doc.Linetypes.GetLinetypeByNumber((int) l);
                    return r;
                }
                set {
                    this.EnsureObject();
                    if (value == null) {
                        throw new System.ArgumentNullException();
                    }
                    if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != this.doc) {
                        throw new System.ArgumentException();
                    }
                    this.LinetypeNumber = value.Number;
                }
            }
            /// <summary>
            /// Follows the same pattern as Color, using doc.Linewidths and LinewidthNumber.
            /// </summary>
            public override unsafe ObleTia.WelnoRex.LinewidthItem Linewidth {
                get {
                    ObleTia.WelnoRex.LinewidthItem r;
                    Feature2dBase* d;
                    long l;
                    this.EnsureObject();
                    if (this.shapeClassType == IShapeClassAdaptor.ShapeClassType.Temporary) {
                        r = null;
                        return r;
                    }
                    d = this.GetNativeFeature();
                    l = NativeApi.GetLinewidthNumber(d);
                    r = this.doc.Linewidths.GetLinewidthByNumber((int) l);
                    return r;
                }
                set {
                    this.EnsureObject();
                    if (value == null) {
                        throw new System.ArgumentNullException();
                    }
                    if (this.shapeClassType != IShapeClassAdaptor.ShapeClassType.Temporary && value.Document != this.doc) {
                        throw new System.ArgumentException();
                    }
                    this.LinewidthNumber = value.Number;
                }
            }
            /// <summary>
            /// The number properties work for every kind, including Temporary; a zero native result
            /// on set is reported as ArgumentException.
            /// </summary>
            public override unsafe int ColorNumber {
                get {
                    this.EnsureObject();
                    return NativeApi.GetColorNumber(this.GetNativeFeature());
                }
                set {
                    this.EnsureObject();
                    if (SetFeatureColorNumber(this.GetNativeFeature(), value) == 0) {
                        throw new System.ArgumentException();
                    }
                }
            }
            public override unsafe int LinetypeNumber {
                get {
                    this.EnsureObject();
                    return NativeApi.GetLinetypeNumber(this.GetNativeFeature());
                }
                set {
                    this.EnsureObject();
                    if (SetFeatureLinetypeNumber(this.GetNativeFeature(), value) == 0) {
                        throw new System.ArgumentException();
                    }
                }
            }
            public override unsafe int LinewidthNumber {
                get {
                    this.EnsureObject();
                    return NativeApi.GetLinewidthNumber(this.GetNativeFeature());
                }
                set {
                    this.EnsureObject();
                    if (SetFeatureLinewidthNumber(this.GetNativeFeature(), value) == 0) {
                        throw new System.ArgumentException();
                    }
                }
            }
            /// <summary>
            /// Concrete subclasses must supply the curve parameter members.
            /// </summary>
            public abstract override double StartParameter {
                get;
            }
            public abstract override double EndParameter {
                get;
            }
            public abstract override bool IsPeriodic {
                [return: MarshalAs(UnmanagedType.U1)]
                get;
            }
            public abstract override double Period {
                get;
            }
        }
    }
