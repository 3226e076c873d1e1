/*
 * Base for shape settings that live either at the document level or inside a named style. The
 * style field decides which: null means document settings, read from the draw document by setting
 * type; otherwise the style supplies the native setting. Subclasses supply the setting type and
 * native updates, and EnsureObject guards each public member against a closed document or removed
 * style.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using System;
	using System.Runtime.InteropServices;

	internal abstract partial class ShapeSettingsBase : ShapeSettings, IShapeSettingsClassAdaptor
	{
		protected DocumentClass doc;

		/// <summary>
		/// When non-null, these settings belong to this style instead of the document defaults.
		/// </summary>
		protected ShapeSettingsStyleClass style;

		public ShapeSettingsBase(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override Document Document
		{
			get
			{
				this.EnsureObject();
				return this.doc;
			}
		}

		public override ShapeSettingsStyleCollection Styles
		{
			get
			{
				this.EnsureObject();
				// Returns the style collection for this class's setting type, taken from the
				// owning document.
				return this.doc.GetShapeSettingsStyles(this.GetSettingType());
			}
		}

		public override void CopyToShape(Shape shape)
		{
			this.EnsureObject();
			if (shape == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeClassAdaptor)shape).CopyFromSettings(this);
		}

		public override unsafe void CopyTo(ShapeSettings setting)
		{
			this.EnsureObject();
			if (setting == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeSettingsClassAdaptor)setting).EnsureObject();
			((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(this.GetNativeSetting(), this.GetNativeDrawDocument());
		}

		public virtual unsafe FeatureSettingBase *GetNativeSetting()
		{
			Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
			if (nativeDrawDocument == null)
			{
				return null;
			}
			if (this.IsDocumentSettings())
			{
				// Document settings are looked up by setting type, so all document-level instances
				// of one type share one native setting.
				return Module1.aogq(nativeDrawDocument, this.GetSettingType());
			}
			return this.style.GetNativeSetting();
		}

		public virtual FeatureSettingType GetSettingType()
		{
			return default(FeatureSettingType);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsDocumentSettings()
		{
			return this.style == null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsStyleSettings()
		{
			return this.style != null;
		}

		public virtual unsafe void EnsureObject()
		{
			// A null draw document is treated as disposal; style settings also require the style
			// to be valid.
			if (this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			if (this.IsStyleSettings())
			{
				this.style.EnsureObject();
			}
		}

		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
		{
			// Forwards with a null draw document, for updates that do not need one.
			this.UpdateNativeSetting(setting, null);
		}
	}
}
