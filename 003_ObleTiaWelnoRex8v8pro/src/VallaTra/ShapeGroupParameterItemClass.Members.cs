/*
 * Stores a set of shapes in the native shape-group parameter item as one native document plus the
 * shapes' record ids, then refreshes the command window.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
namespace VallaTra {

    internal partial class ShapeGroupParameterItemClass {
        public override unsafe void SetShapes(Shape[] shapes) {
            EnsureObject();
            if (shapes == null) {
                throw new ArgumentNullException();
            }
            long[] recordIds = new long[shapes.Length];
            Document doc = null;
            for (int i = 0; i < shapes.Length; i++) {
                if (shapes[i] == null) {
                    throw new ArgumentNullException();
                }
                ((IShapeClassAdaptor)shapes[i]).EnsureObject();
                // Every shape must be non-temporary and come from one document. The first shape
                // fixes doc, and each later shape is compared to it.
                if (shapes[i].IsTemporary || (doc != null && shapes[i].Document != doc)) {
                    throw new ArgumentException();
                }
                doc = shapes[i].Document;
                recordIds[i] = shapes[i].RecordID.ToInt64();
            }
            // An empty array leaves doc null, so the item is set with a null document and no ids.
            CDJ2Doc* nativeDoc = doc != null ? ((DocumentClass)doc).GetNativeDocument() : null;
            Module1.SetParameterItemFeatures(GetNativeParameterItem(), nativeDoc, recordIds);
            UpdateCommandWindow();
        }
    }
}
