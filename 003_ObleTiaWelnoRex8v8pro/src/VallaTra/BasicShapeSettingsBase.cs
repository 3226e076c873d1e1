/*
 * Base for shape settings objects that read and write one native setting block: either the
 * document-wide block for a setting type or the block held by a style. The constructor fixes the
 * mode, with a style giving style settings and none giving document settings. GetNativeSetting
 * picks the block by that mode. Subclasses supply the setting type and the typed properties.
 */
using System;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract partial class BasicShapeSettingsBase : BasicShapeSettings, IShapeSettingsClassAdaptor
	{
		protected DocumentClass doc;

		/// <summary>
		/// Null for document settings; IsDocumentSettings and IsStyleSettings both depend only on
		/// this.
		/// </summary>
		protected ShapeSettingsStyleClass style;

		public override ObleTia.WelnoRex.Document Document
		{
			get
			{
				EnsureObject();
				return this.doc;
			}
		}

		/// <summary>
		/// Returns the document's style collection for this object's setting type in either mode.
		/// </summary>
		public override ShapeSettingsStyleCollection Styles
		{
			get
			{
				EnsureObject();
				return this.doc.GetShapeSettingsStyles(this.GetSettingType());
			}
		}

		public BasicShapeSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
		{
			this.doc = doc;
			this.style = style;
		}

		public BasicShapeSettingsBase(DocumentClass doc)
		{
			this.doc = doc;
		}

		/// <summary>
		/// The copy is done by the shape: its adaptor's CopyFromSettings receives this object.
		/// </summary>
		public override void CopyToShape(Shape shape)
		{
			EnsureObject();
			if (shape == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeClassAdaptor)shape).CopyFromSettings(this);
		}

		/// <summary>
		/// Both ends are validated first. The target then updates its native setting from this
		/// object's block, and this object's draw document is passed along.
		/// </summary>
		public override unsafe void CopyTo(ShapeSettings setting)
		{
			EnsureObject();
			if (setting == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeSettingsClassAdaptor)setting).EnsureObject();
			((IShapeSettingsClassAdaptor)setting).UpdateNativeSetting(this.GetNativeSetting(), this.GetNativeDrawDocument());
		}

		/// <summary>
		/// Returns null when the draw document is gone; otherwise the document-level block for
		/// GetSettingType, or the style's own block.
		/// </summary>
		public virtual unsafe FeatureSettingBase* GetNativeSetting()
		{
			Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
			FeatureSettingBase* result;
			if (nativeDrawDocument == null)
			{
				result = null;
			}
			else
			{
				if (this.IsDocumentSettings())
				{
					result = NativeMethods.GetDocumentSetting(nativeDrawDocument, this.GetSettingType());
				}
				else
				{
					ShapeSettingsStyleClass obj = this.style;
					result = obj.GetNativeSetting();
				}
			}
			return result;
		}

		/// <summary>
		/// Returns None here; subclasses return their concrete setting type.
		/// </summary>
		public virtual FeatureSettingType GetSettingType()
		{
			return FeatureSettingType.None;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsDocumentSettings()
		{
			return this.style == null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool IsStyleSettings()
		{
			int num;
			if (this.style == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		/// <summary>
		/// Style settings also require their style to pass its own check.
		/// </summary>
		public virtual unsafe void EnsureObject()
		{
			if (this.GetNativeDrawDocument() == null)
			{
				throw new ObjectDisposedException("");
			}
			if (this.IsStyleSettings())
			{
				ShapeSettingsStyleClass obj = this.style;
				obj.EnsureObject();
			}
		}

		/// <summary>
		/// Forwards with a null document.
		/// </summary>
		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
		{
			this.UpdateNativeSetting(setting, null);
		}
	}
}
