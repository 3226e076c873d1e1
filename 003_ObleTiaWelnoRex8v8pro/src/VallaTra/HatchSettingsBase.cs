/*
 * An abstract base for hatch shape settings that are either the document's own settings (no style)
 * or the settings of one style. Every public member calls EnsureObject first. EnsureObject throws
 * ObjectDisposedException when GetNativeDrawDocument returns null, and also checks the style if
 * there is one. GetNativeSetting picks the native pointer: for document settings it looks it up by
 * GetSettingType, and for style settings it asks the style. Subclasses override GetSettingType,
 * which steers both that lookup and the Styles collection.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract partial class HatchSettingsBase : HatchSettings, IShapeSettingsClassAdaptor
	{
		protected DocumentClass doc;

		/// <summary>
		/// Null means document-level settings. IsDocumentSettings and IsStyleSettings are read only
		/// from this field, so exactly one of them is true.
		/// </summary>
		protected ShapeSettingsStyleClass style;

		public override Document Document
		{
			get
			{
				EnsureObject();
				return doc;
			}
		}

		public override ShapeSettingsStyleCollection Styles
		{
			get
			{
				EnsureObject();
				return doc.GetShapeSettingsStyles(GetSettingType());
			}
		}

		public HatchSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
		{
			this.doc = doc;
			this.style = style;
		}

		/// <summary>
		/// Leaves style null, so this instance acts as document-level settings.
		/// </summary>
		public HatchSettingsBase(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override void CopyToShape(Shape shape)
		{
			// EnsureObject runs before the null check, so a disposed instance throws
			// ObjectDisposedException even when shape is null.
			EnsureObject();
			if (shape == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeClassAdaptor)((object)shape)).CopyFromSettings(this);
		}

		public override unsafe void CopyTo(ShapeSettings setting)
		{
			// Both ends are checked before anything is written: this instance here, and the target
			// just before UpdateNativeSetting.
			EnsureObject();
			if (setting == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeSettingsClassAdaptor)((object)setting)).EnsureObject();
			((IShapeSettingsClassAdaptor)((object)setting)).UpdateNativeSetting(GetNativeSetting(), GetNativeDrawDocument());
		}

		/// <summary>
		/// Returns null only when the native document is gone; the property accessors call
		/// EnsureObject first, so they throw before reaching that case.
		/// </summary>
		public virtual unsafe FeatureSettingBase* GetNativeSetting()
		{
			Draw2dDocument* nativeDrawDocument = GetNativeDrawDocument();
			if (nativeDrawDocument == null)
			{
				return null;
			}
			if (IsDocumentSettings())
			{
				return Module1.aogq(nativeDrawDocument, GetSettingType());
			}
			return style.GetNativeSetting();
		}

		public virtual FeatureSettingType GetSettingType()
		{
			return FeatureSettingType.Normal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsDocumentSettings()
		{
			return style == null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsStyleSettings()
		{
			return style != null;
		}

		public virtual unsafe void EnsureObject()
		{
			if (GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			if (IsStyleSettings())
			{
				style.EnsureObject();
			}
		}

		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
		{
			UpdateNativeSetting(setting, null);
		}
	}
}
