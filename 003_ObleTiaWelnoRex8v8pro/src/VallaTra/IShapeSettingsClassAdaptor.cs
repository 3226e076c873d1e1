/*
 * Native access to a shape settings wrapper, and copying its values into a native setting for a
 * document.
 */
namespace VallaTra
{
	internal interface IShapeSettingsClassAdaptor
	{
		FeatureSettingType GetSettingType();

		unsafe FeatureSettingBase* GetNativeSetting();

		void EnsureObject();

		unsafe void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* document);
	}
}
