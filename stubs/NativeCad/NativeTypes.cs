// Stand-in for the native CAD engine's and MFC's structs: opaque, only ever handled by pointer.

internal struct BalloonSetting { }
internal struct CDJ2Doc { }
internal struct ColorFeatureTable { }
internal struct DimensionSetting { }
internal struct DJ2DocumentProperties { }
internal struct Draw2dDocument { }
internal struct DrawComponent2dFeature { }
internal struct DrawComponent2dFeatureDefine { }
internal struct DrawComponent2dFeatureDefineTable { }
internal struct DrawGroup2dFeature { }
internal struct DrawingFeatureBase { }
internal struct Feature2dBase { }
internal struct FeatureAttribute { }
internal struct FeatureAttributeItem { }
internal struct FeatureSettingBase { }
internal struct FeatureSettingStylesBase { }
internal struct GeneralFeatureSetting { }
internal struct NativePoint2d { }
internal struct TextSetting { }

namespace DJ2Command
{
    internal struct CommandBase { }
    internal struct ParameterItemBase { }
}
