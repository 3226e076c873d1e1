/*
 * Makes a named settings style current in its document and fetches the style's native setting by
 * name.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;

	internal partial class ShapeSettingsStyleClass
	{
		public override unsafe void Select()
		{
			this.EnsureObject();
			// The setting type comes from the styles' native object, so the name becomes current
			// only for that type.
			FeatureSettingType featureSettingType = Module1.aogm(this.styles.GetNativeSettingsStyle());
			this.styles.Document.SetCurrentSettingsStyleName(featureSettingType, this.styleName);
		}

		public unsafe FeatureSettingBase* GetNativeSetting()
		{
			return GetSettingsStyle(this.styles.GetNativeSettingsStyle(), this.styleName);
		}
	}
}
