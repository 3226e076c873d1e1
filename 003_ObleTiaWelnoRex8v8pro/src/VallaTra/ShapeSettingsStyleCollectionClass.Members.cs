/*
 * Exposes native shape-settings styles by position. The indexer checks the index against the
 * native count, looks up the style's name and returns a wrapper cached per name.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using System;
	using System.Collections.Generic;

	internal partial class ShapeSettingsStyleCollectionClass
	{
		public override unsafe ShapeSettingsStyle this[int index]
		{
			get
			{
				this.EnsureShapeSettingsStyleCollection();
				FeatureSettingStylesBase* nativeSettingsStyle = this.GetNativeSettingsStyle();
				if (index < 0 || index >= Module1.anin(nativeSettingsStyle))
				{
					throw new ArgumentOutOfRangeException();
				}
				string styleName = GetSettingsStyleName(nativeSettingsStyle, index);
				if (this.styleList == null)
				{
					this.styleList = new Dictionary<string, ShapeSettingsStyle>();
				}
				ShapeSettingsStyle style;
				// Wrappers are cached by name, so repeated reads of one index return the same
				// object, and two indexes with equal names share one.
				if (!this.styleList.TryGetValue(styleName, out style))
				{
					style = new ShapeSettingsStyleClass(this, styleName);
					this.styleList.Add(styleName, style);
				}
				return style;
			}
		}

		public unsafe Draw2dDocument* GetNativeDrawDocument()
		{
			DocumentClass documentClass = this.doc;
			if (documentClass == null)
			{
				return null;
			}
			return documentClass.GetNativeDrawDocument();
		}
	}
}
