/*
 * Exposes a single-shape command parameter as the Shape property, backed by the native item's
 * document and feature list.
 */
using System;
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.Command;
namespace VallaTra {

    internal partial class ShapeParameterItemClass {
        public override unsafe Shape Shape {
            get {
                EnsureObject();
                DJ2Command.ParameterItemBase* paramItem = GetNativeParameterItem();
                // With no features the getter returns null. Otherwise only the first record id is
                // used, resolved through the document that the native item reports.
                if (Module1.GetParameterItemFeatureCount(paramItem) == 0) {
                    return null;
                }
                return GetDocument(Module1.GetParameterItemDocument(paramItem)).FindShapeByRecordId(Module1.GetParameterItemFeature(paramItem, 0));
            }
            set {
                EnsureObject();
                // Assigning null clears the item with a null document and an empty id array. A
                // non-null shape must not be temporary and is stored as a one-element id list
                // together with its document.
                if (value == null) {
                    Module1.SetParameterItemFeatures(GetNativeParameterItem(), null, new long[0]);
                } else {
                    ((IShapeClassAdaptor)value).EnsureObject();
                    if (value.IsTemporary) {
                        throw new ArgumentException();
                    }
                    DocumentClass doc = (DocumentClass)value.Document;
                    Module1.SetParameterItemFeatures(GetNativeParameterItem(), doc.GetNativeDocument(), new long[1] { value.RecordID.ToInt64() });
                }
                UpdateCommandWindow();
            }
        }
    }
}
