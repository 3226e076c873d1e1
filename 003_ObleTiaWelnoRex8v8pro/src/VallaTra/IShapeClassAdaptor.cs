/*
 * Binds a shape wrapper to its native feature in one of the ways named by ShapeClassType: a record
 * of a document, a standalone temporary feature, or an element of a region, master draw component,
 * layout or hatch outline. It then gives access to the native feature, a copy of it and the draw
 * component definition.
 */
using ObleTia.WelnoRex;

namespace VallaTra
{
    /// <summary>
    /// 形状类与基本图形引擎的图形元素之间的接口
    /// </summary>
    internal interface IShapeClassAdaptor
    {
        /// <summary>
        /// 形状对象的构造模式
        /// </summary>
        enum ShapeClassType
        {
            Document,
            Temporary,
            Region,
            MasterDrawComponent,
            LayoutRegion,
            HatchOuterRegion,
            HatchInnerRegion
        }

        /// <summary>
        /// Each Set method matches the ShapeClassType value of the same name; ShapeClass uses
        /// SetDocumentShape and SetTemporaryShape.
        /// </summary>
        void SetDocumentShape(DocumentClass doc, long recordId);

        unsafe void SetTemporaryShape(Feature2dBase* feature);

        void SetRegionShape(DocumentClass doc, RegionShapeClass regionShape, long index);

        void SetMasterDrawComponentShape(DocumentClass doc, MasterDrawComponentClass master, long pos);

        void SetLayoutRegionShape(DocumentClass doc, LayoutClass layout);

        void SetHatchOuterRegionShape(DocumentClass doc, HatchShapeClass hatchShape);

        void SetHatchInnerRegionShape(DocumentClass doc, HatchShapeClass hatchShape, long index);

        unsafe Feature2dBase* GetNativeFeature();

        unsafe Feature2dBase* CopyNativeFeature();

        unsafe DrawComponent2dFeatureDefine* GetNativeDrawComponentDefine();

        void EnsureObject();

        ShapeClassType GetClassType();

        void CopyFromSettings(ShapeSettings settings);
    }
}
