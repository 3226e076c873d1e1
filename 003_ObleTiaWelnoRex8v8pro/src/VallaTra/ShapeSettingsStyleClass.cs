/*
 * Represents one named settings style and lazily builds its settings object from the native style
 * collection. The name is fixed at construction, and EnsureObject checks the collection, document
 * and native setting before every public member runs.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using System;

	internal partial class ShapeSettingsStyleClass : ShapeSettingsStyle
	{
		protected ShapeSettingsStyleCollectionClass styles;

		protected string styleName;

		/// <summary>
		/// Created on first Settings read and reused afterwards.
		/// </summary>
		protected ShapeSettings setting;

		public ShapeSettingsStyleClass(ShapeSettingsStyleCollectionClass styles, string styleName)
		{
			this.styles = styles;
			this.styleName = styleName;
		}

		public override string Name
		{
			get
			{
				this.EnsureObject();
				return this.styleName;
			}
		}

		public override unsafe ShapeSettings Settings
		{
			get
			{
				this.EnsureObject();
				if (this.setting == null)
				{
					// The setting type comes from the native style collection, which picks the
					// concrete settings class in the factory.
					FeatureSettingType featureSettingType = Module1.aogm(this.styles.GetNativeSettingsStyle());
					this.setting = ShapeSettingsClass.CreateShapeSettings(featureSettingType, (DocumentClass)this.Document, this);
				}
				return this.setting;
			}
			set
			{
				this.EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Copies the values into this style's settings object rather than replacing it, so
				// existing references remain valid.
				value.CopyTo(this.Settings);
			}
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				return this.styles.Document;
			}
		}

		public unsafe void EnsureObject()
		{
			ShapeSettingsStyleCollectionClass shapeSettingsStyleCollectionClass = this.styles;
			if (shapeSettingsStyleCollectionClass == null)
				throw new ObjectDisposedException("");
			shapeSettingsStyleCollectionClass.EnsureShapeSettingsStyleCollection();
			// Fails if the native setting behind this style can no longer be found.
			if (this.GetNativeSetting() == null)
				throw new ObjectDisposedException("");
		}
	}
}
