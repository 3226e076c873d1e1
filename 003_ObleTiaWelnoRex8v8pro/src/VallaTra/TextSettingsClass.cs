/*
 * Wraps a native text feature setting so managed callers can read and write its colour, font,
 * alignment, spacing, orientation and text decorations. TextSettingsBase picks the native setting:
 * the document-wide one from Module1.aogq when no style is attached, or the style's own setting
 * otherwise. Each property calls EnsureObject, then casts GetNativeSetting to TextSetting* and
 * reads through a getter or writes through a SetTextSetting helper. TextSettingsClass overrides
 * GetSettingType to Text, which points both the native lookup and Styles at text settings.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract partial class TextSettingsBase : TextSettings, IShapeSettingsClassAdaptor
	{
		/// <summary>
		/// Owning document; the Color setter accepts only items whose Document is this same object.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Null means document-wide settings; a non-null style switches GetNativeSetting and
		/// EnsureObject over to the style.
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
				// Styles are fetched by setting type, so the Text override in TextSettingsClass
				// selects the text style collection.
				return doc.GetShapeSettingsStyles(GetSettingType());
			}
		}

		public TextSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
		{
			this.doc = doc;
			this.style = style;
		}

		public TextSettingsBase(DocumentClass doc)
		{
			this.doc = doc;
		}

		/// <summary>
		/// The shape is cast to IShapeClassAdaptor, so a Shape that does not implement it makes the
		/// cast throw InvalidCastException.
		/// </summary>
		public override void CopyToShape(Shape shape)
		{
			EnsureObject();
			if (shape == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeClassAdaptor)((object)shape)).CopyFromSettings(this);
		}

		/// <summary>
		/// This object is validated first and the target second; the target then pulls in this
		/// native setting and this document's native draw document.
		/// </summary>
		public override unsafe void CopyTo(ShapeSettings setting)
		{
			EnsureObject();
			if (setting == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeSettingsClassAdaptor)((object)setting)).EnsureObject();
			((IShapeSettingsClassAdaptor)((object)setting)).UpdateNativeSetting(GetNativeSetting(), GetNativeDrawDocument());
		}

		/// <summary>
		/// Returns null only when the native draw document is gone. Otherwise IsDocumentSettings
		/// chooses between the document-level and the style-level setting.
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

		/// <summary>
		/// The document is checked before the style, so a style is only validated while its
		/// document is live.
		/// </summary>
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

		/// <summary>
		/// Forwards to the two-argument UpdateNativeSetting with null as the native draw document.
		/// </summary>
		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
		{
			UpdateNativeSetting(setting, null);
		}
	}
	/// <summary>
	/// Text-specific wrapper: each property works on the TextSetting* cast of GetNativeSetting.
	/// </summary>
	internal class TextSettingsClass : TextSettingsBase
	{
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				TextSetting* nativeSetting = (TextSetting*)GetNativeSetting();
				// The native colour number is resolved to a ColorItem through the document's
				// colour table.
				return doc.Colors.GetColorByNumber((int)Module1.alrc(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Only value.Number is written, and it is read back against this document's table,
				// so items from another document are refused.
				if (value.Document != doc)
				{
					throw new ArgumentException();
				}
				SetTextSettingColorNumber((TextSetting*)GetNativeSetting(), value.Number);
			}
		}

		public override unsafe bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Bold is true only for a raw value of exactly 1.
				return Module1.alra((TextSetting*)GetNativeSetting()) == 1;
			}
			set
			{
				EnsureObject();
				SetTextSettingBold((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double Slant
		{
			get
			{
				EnsureObject();
				return Module1.alrb((TextSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetTextSettingSlant((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool DirectionVertical
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// True only for TextOrientType.Vertical, so any other stored orientation reads as
				// false; setting false stores the zero value of TextOrientType.
				return Module1.aofz((TextSetting*)GetNativeSetting()) == TextOrientType.Vertical;
			}
			set
			{
				EnsureObject();
				SetTextSettingTextOrient((TextSetting*)GetNativeSetting(), value ? TextOrientType.Vertical : 0);
			}
		}

		public override unsafe double FontHeight
		{
			get
			{
				EnsureObject();
				return Module1.amtq((TextSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				// Each double setter in this class passes the value through
				// ApiUtility.EnsureFiniteValue before writing it.
				ApiUtility.EnsureFiniteValue(value);
				SetTextSettingFontHeight((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe Alignment Alignment
		{
			get
			{
				EnsureObject();
				return Module1.apnt((TextSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				SetTextSettingAlignment((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double WidthScale
		{
			get
			{
				EnsureObject();
				return Module1.amvi((TextSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetTextSettingWidthScale((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double Spacing
		{
			get
			{
				EnsureObject();
				return Module1.amvj((TextSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetTextSettingSpacing((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double LineSpacing
		{
			get
			{
				EnsureObject();
				return Module1.aofy((TextSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetTextSettingLineSpacing((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool Outline
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Outline, VerticalReverse, HorizontalReverse, Underline, Overline and Strikeout
				// all treat any non-zero raw value as true.
				return Module1.apoa((TextSetting*)GetNativeSetting()) != 0;
			}
			set
			{
				EnsureObject();
				SetTextSettingOutline((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool VerticalReverse
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apob((TextSetting*)GetNativeSetting()) != 0;
			}
			set
			{
				EnsureObject();
				SetTextSettingVerticalReverse((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool HorizontalReverse
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apoc((TextSetting*)GetNativeSetting()) != 0;
			}
			set
			{
				EnsureObject();
				SetTextSettingHorizontalReverse((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool Underline
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apoe((TextSetting*)GetNativeSetting()) != 0;
			}
			set
			{
				EnsureObject();
				SetTextSettingUnderline((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool Overline
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apog((TextSetting*)GetNativeSetting()) != 0;
			}
			set
			{
				EnsureObject();
				SetTextSettingOverline((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool Strikeout
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.apoi((TextSetting*)GetNativeSetting()) != 0;
			}
			set
			{
				EnsureObject();
				SetTextSettingStrikeout((TextSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe string FontName
		{
			get
			{
				EnsureObject();
				return GetTextSettingFontName((TextSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				// A null font name throws, while an empty string is not rejected here.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				SetTextSettingFontName((TextSetting*)GetNativeSetting(), value);
			}
		}

		public TextSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style)
			: base(doc, style)
		{
		}

		public TextSettingsClass(DocumentClass doc)
			: base(doc)
		{
		}

		public override FeatureSettingType GetSettingType()
		{
			// Makes the base class address the Text setting type for native lookups and for the
			// style collection.
			return FeatureSettingType.Text;
		}
	}
}
