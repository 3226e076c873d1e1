/*
 * Bridges shape settings to native code: resolves the owning document's native pointer, null
 * without a document, and throws ArgumentException when the native setting copy reports 0.
 */
using System;

namespace VallaTra
{
	internal abstract partial class BasicShapeSettingsBase
	{
		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass documentClass = this.doc;
			if (documentClass == null)
			{
				return null;
			}
			return documentClass.GetNativeDrawDocument();
		}

		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting, Draw2dDocument* document)
		{
			if (CopyFeatureSetting(this.GetNativeSetting(), setting) == 0)
			{
				throw new ArgumentException();
			}
		}
	}
}
