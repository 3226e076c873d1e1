/*
 * Factory that maps a native setting type to its settings class, passing the document and optional
 * style through.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;

	internal class ShapeSettingsClass : ShapeSettingsBase
	{
		public ShapeSettingsClass(DocumentClass doc) : base(doc)
		{
		}

		/// <summary>
		/// Returns null for any type not listed; a null style produces document-level settings, as
		/// ShapeSettingsBase defines.
		/// </summary>
		public static ShapeSettings CreateShapeSettings(FeatureSettingType settingType, DocumentClass doc, ShapeSettingsStyleClass style)
		{
			switch (settingType)
			{
			case FeatureSettingType.BasicShape:
				return new BasicShapeSettingsClass(doc, style);
			case FeatureSettingType.PointMarker:
				return new PointMarkerSettingsClass(doc, style);
			case FeatureSettingType.Text:
				return new TextSettingsClass(doc, style);
			case FeatureSettingType.Balloon:
				return new BalloonSettingsClass(doc, style);
			case FeatureSettingType.Lead:
				return new LeadSettingsClass(doc, style);
			case FeatureSettingType.Dimension:
				return new DimensionSettingsClass(doc, style);
			case FeatureSettingType.Hatch:
				return new HatchSettingsClass(doc, style);
			default:
				return null;
			}
		}
	}
}
