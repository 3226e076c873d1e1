/*
 * Exposes the items of a region shape as managed shapes, reading the count and the native items
 * from the parent region on each call. Item wrappers are cached by index and reused only while the
 * native item at that index still maps to the same managed class. Otherwise a new wrapper is
 * created and bound to the region and index with SetRegionShape.
 */
namespace VallaTra {
        using System;
        using System.Collections.Generic;
        using System.AddIn;
        using System.AddIn.Pipeline;
        using System.ServiceProcess;
        using System.ServiceModel;
        using System.Xml.Serialization;
        using ObleTia.WelnoRex.Internal;
        using ObleTia.WelnoRex.Geometry;

        internal class RegionShapeItemCollectionClass : ObleTia.WelnoRex.RegionShapeItemCollection {
            protected VallaTra.RegionShapeClass regionShape;
            /// <summary>
            /// Cache of item wrappers keyed by index; GetShape creates it on first use.
            /// </summary>
            protected System.Collections.Generic.Dictionary<int, ObleTia.WelnoRex.Shape> childShapeList;
            public RegionShapeItemCollectionClass(VallaTra.RegionShapeClass regionShape) : base() {
                this.regionShape = regionShape;
            }
            public override unsafe int Count {
                get {
                    int r;
                    this.EnsureObject();
                    r = NativeApi.GetRegionItemCount((Region2dFeature*)this.regionShape.GetNativeFeature());
                    return r;
                }
            }
            public override ObleTia.WelnoRex.Shape this[int index] {
                get {
                    var r = (ObleTia.WelnoRex.Shape)null;
                    this.EnsureObject();
                    r = this.GetShape(index);
                    return r;
                }
            }
            /// <summary>
            /// A collection without a region is treated as disposed; otherwise the region's own
            /// EnsureObject checks apply.
            /// </summary>
            protected void EnsureObject() {
                VallaTra.RegionShapeClass d;
                d = this.regionShape;
                if (d != null) {
                    ((VallaTra.IShapeClassAdaptor)d).EnsureObject();
                }
                else {
                    throw new System.ObjectDisposedException("");
                }
            }
            /// <summary>
            /// Index bounds come from the native item count at call time, so an index that was
            /// valid earlier may now throw ArgumentOutOfRangeException.
            /// </summary>
            protected unsafe ObleTia.WelnoRex.Shape GetShape(int index) {
                var r = (ObleTia.WelnoRex.Shape)null;
                ObleTia.WelnoRex.Shape l;
                Feature2dBase* n;
                Region2dFeature* p;
                FeatureType s;
                ObleTia.WelnoRex.Shape u;
                VallaTra.RegionShapeClass w;
                w = this.regionShape;
                if (w == null) {
                    r = null;
                    return r;
                }
                p = (Region2dFeature*)w.GetNativeFeature();
                if (index < 0 || index >= NativeApi.GetRegionItemCount(p)) {
                    throw new System.ArgumentOutOfRangeException();
                }
                if (this.childShapeList == null) {
                    this.childShapeList = new System.Collections.Generic.Dictionary<int, ObleTia.WelnoRex.Shape>();
                }
                n = NativeApi.GetRegionItem(p, index);
                if (n == null) {
                    r = null;
                    return r;
                }
                s = NativeApi.GetFeatureType(n);
                // A cached wrapper whose class no longer matches the native type is dropped, so a
                // replaced item is never served through the old wrapper.
                if (this.childShapeList.ContainsKey(index)) {
                    l = this.childShapeList[index];
                    if (l != null) {
                        if (l.GetType() == ObleTia.WelnoRex.Internal.ShapeClass.GetShapeClassType(s)) {
                            r = l;
                            return r;
                        }
                        this.childShapeList[index] = null;
                    }
                }
                // This CreateShape overload takes only the feature type, so the new wrapper is
                // attached to the region and index with SetRegionShape before it is cached and
                // returned. A null from CreateShape is returned without caching.
                u = ObleTia.WelnoRex.Internal.ShapeClass.CreateShape(NativeApi.GetFeatureType(n));
                if (u == null) {
                    r = null;
                    return r;
                }
                w = this.regionShape;
                ((VallaTra.IShapeClassAdaptor)u).SetRegionShape((VallaTra.DocumentClass)w.Document, w, index);
                this.childShapeList[index] = u;
                r = u;
                return r;
            }
        }
    }
