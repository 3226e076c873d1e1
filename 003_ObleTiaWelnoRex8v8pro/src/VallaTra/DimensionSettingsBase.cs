/*
 * Base for dimension settings that are either document-wide or belong to a style. A null style
 * field selects the document's native setting for GetSettingType(), while a non-null style
 * delegates to that style. Subclasses override GetSettingType, which also picks the style
 * collection that Styles returns. Copying goes through the adaptor interfaces: CopyToShape lets
 * the shape pull from these settings, and CopyTo pushes this native setting and draw document into
 * the target's UpdateNativeSetting.
 */
using System;
using ObleTia.WelnoRex;

namespace VallaTra
{
    using System.Runtime.ExceptionServices;

    internal abstract partial class DimensionSettingsBase : DimensionSettings, IShapeSettingsClassAdaptor
    {
        protected DocumentClass doc;
        protected ShapeSettingsStyleClass style;

        public DimensionSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
        {
            this.doc = doc;
            this.style = style;
        }

        /// <summary>
        /// No style, so this instance stands for the document's own settings.
        /// </summary>
        public DimensionSettingsBase(DocumentClass doc)
        {
            this.doc = doc;
        }

        public override Document Document
        {
            get
            {
                EnsureObject();
                return this.doc;
            }
        }

        public override ShapeSettingsStyleCollection Styles
        {
            get
            {
                EnsureObject();
                return doc.GetShapeSettingsStyles(this.GetSettingType());
            }
        }

        /// <param name="shape">
        /// A <see cref="Shape"/>
        /// </param>
        public override void CopyToShape(Shape shape)
        {
            EnsureObject();
            // A disposed source is reported before a null argument. The cast throws
            // InvalidCastException for a Shape that does not implement IShapeClassAdaptor.
            if (shape == null)
                throw new ArgumentNullException();

            ((IShapeClassAdaptor)shape).CopyFromSettings(this);
        }

        /// <param name="setting">
        /// A <see cref="ShapeSettings"/>
        /// </param>
        public override unsafe void CopyTo(ShapeSettings setting)
        {
            EnsureObject();
            // The target is checked after the source, so either one being disposed stops the copy
            // before any native write.
            if (setting == null)
                throw new ArgumentNullException();

            ((IShapeSettingsClassAdaptor)setting).EnsureObject();
            ((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(this.GetNativeSetting(), this.GetNativeDrawDocument());
        }

        /// <summary>
        /// gets native <see cref="FeatureSettingBase"/>.
        /// </summary>
        public virtual unsafe FeatureSettingBase* GetNativeSetting()
        {
            Draw2dDocument* nativeDoc = GetNativeDrawDocument();
            if (nativeDoc == null)
                return null;

			// Document settings are fetched by type from the native document. Style settings use
			// nativeDoc only for the null check above.
			if (this.IsDocumentSettings())
                return Module1.aogq(nativeDoc, this.GetSettingType());

			return this.style.GetNativeSetting();
        }

        public virtual FeatureSettingType GetSettingType()
        {
            // Default type; a subclass that does not override it reads and lists the BaseSetting
            // entries.
            return FeatureSettingType.BaseSetting;
        }

        public virtual bool IsDocumentSettings()
        {
			return (this.style == null);
        }

		/// <summary>
		/// returns true if the setting is of a style.
		/// </summary>
        public virtual bool IsStyleSettings()
        {
			return (this.style != null);
        }

        public virtual unsafe void EnsureObject()
        {
            if (GetNativeDrawDocument() == null)
                throw new ObjectDisposedException("");
            // A style-backed setting becomes invalid with its style, so the style's check is
            // chained after the document check.
            if (this.IsStyleSettings())
                style.EnsureObject();
        }

		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
        {
			// Passes a null draw document to the two-argument overload.
			this.UpdateNativeSetting(setting, null);
        }
    }
}
