/*
 * Gives point-marker settings access to the owning document's native draw document, and copies
 * native settings through CopyFeatureSetting, turning a zero result into ArgumentException.
 */
using System;

namespace VallaTra
{
	internal abstract partial class PointMarkerSettingsBase
	{
		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass documentClass = doc;
			if (documentClass == null)
			{
				return null;
			}
			return documentClass.GetNativeDrawDocument();
		}

		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* document)
		{
			if (CopyFeatureSetting(GetNativeSetting(), setting) == 0)
			{
				throw new ArgumentException();
			}
		}
	}
}
