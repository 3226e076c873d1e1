/*
 * Wraps a native lead feature setting so managed callers can read and write its colour, linetype,
 * linewidth, arrow, text placement and font values. LeadSettingsBase decides where that native
 * setting lives. With no style attached it is the document-wide setting that Module1.aogq returns
 * for GetSettingType; with a style attached it is the style's own setting. Every accessor first
 * calls EnsureObject, which throws ObjectDisposedException once the native draw document is gone
 * and also checks the style. The lead accessors then cast GetNativeSetting to LeadSetting* and
 * read or write through it. LeadSettingsClass overrides GetSettingType to Lead, so the base
 * lookups and Styles address lead settings.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract partial class LeadSettingsBase : LeadSettings, IShapeSettingsClassAdaptor
	{
		/// <summary>
		/// Owning document; the Color, Linetype, Linewidth and TextColor setters accept only items
		/// whose Document is this same object.
		/// </summary>
		protected DocumentClass doc;

		/// <summary>
		/// Null for document-wide settings and set for style settings; IsDocumentSettings and
		/// IsStyleSettings derive from this field alone.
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
				// Styles are fetched by setting type, so a derived override of GetSettingType
				// decides which style collection comes back.
				return doc.GetShapeSettingsStyles(GetSettingType());
			}
		}

		public LeadSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
		{
			this.doc = doc;
			this.style = style;
		}

		/// <summary>
		/// Leaves style null, so this instance addresses the document's own setting of
		/// GetSettingType.
		/// </summary>
		public LeadSettingsBase(DocumentClass doc)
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
		/// This object is checked first and the target second; the target then pulls the values
		/// from this native setting together with this document's native draw document.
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
		/// Returns null when the native draw document is missing. Otherwise IsDocumentSettings
		/// chooses between the document-wide setting for GetSettingType and the attached style's
		/// setting.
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

		/// <summary>
		/// The base default is Normal; LeadSettingsClass returns Lead, which changes both the
		/// native lookup in GetNativeSetting and the Styles collection.
		/// </summary>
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
		/// The document check runs first, so a style is only checked while the document is live; an
		/// attached style then runs its own EnsureObject.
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
		/// Forwards to the two-argument UpdateNativeSetting with null as the native draw document,
		/// whereas CopyTo supplies the source's draw document.
		/// </summary>
		public virtual unsafe void UpdateNativeSetting(FeatureSettingBase* setting)
		{
			UpdateNativeSetting(setting, null);
		}
	}
	/// <summary>
	/// Lead-specific wrapper: each property reads from the LeadSetting* cast of GetNativeSetting
	/// and writes through the matching SetLeadSetting helper.
	/// </summary>
	internal class LeadSettingsClass : LeadSettingsBase
	{
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				LeadSetting* nativeSetting = (LeadSetting*)GetNativeSetting();
				// The native setting holds a colour number, which is resolved to a ColorItem
				// through the document's colour table.
				return doc.Colors.GetColorByNumber((int)Module1.aosp(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// Only value.Number is stored, and on reading it is looked up in this document's
				// table, so items from another document are refused.
				if (value.Document != doc)
				{
					throw new ArgumentException();
				}
				SetLeadSettingColorNumber((LeadSetting*)GetNativeSetting(), value.Number);
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				LeadSetting* nativeSetting = (LeadSetting*)GetNativeSetting();
				// Same number-to-item mapping as Color, using the document's linetype list.
				return doc.Linetypes.GetLinetypeByNumber((int)Module1.aoso(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.Document != doc)
				{
					throw new ArgumentException();
				}
				SetLeadSettingLinetypeNumber((LeadSetting*)GetNativeSetting(), value.Number);
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				LeadSetting* nativeSetting = (LeadSetting*)GetNativeSetting();
				// Same number-to-item mapping again, through the document's linewidth list.
				return doc.Linewidths.GetLinewidthByNumber((int)Module1.aosn(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.Document != doc)
				{
					throw new ArgumentException();
				}
				SetLeadSettingLinewidthNumber((LeadSetting*)GetNativeSetting(), value.Number);
			}
		}

		public override unsafe ArrowType ArrowType
		{
			get
			{
				EnsureObject();
				return Module1.aosr((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				SetLeadSettingArrowType((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double ArrowSize
		{
			get
			{
				EnsureObject();
				return Module1.aosq((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				// Every double setter in this class passes the value through
				// ApiUtility.EnsureFiniteValue before writing it to the native setting.
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingArrowSize((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Only a raw value of exactly 1 reads as true; 0 and any other non-zero value read
				// as false.
				return Module1.aose((LeadSetting*)GetNativeSetting()) == 1;
			}
			set
			{
				EnsureObject();
				SetLeadSettingUseTextColor((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe LeadTextVerticalPosition TextVerticalPosition
		{
			get
			{
				EnsureObject();
				return Module1.aosl((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				SetLeadSettingTextVerticalPosition((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double TextVerticalDistance
		{
			get
			{
				EnsureObject();
				return Module1.aosk((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingTextVerticalDistance((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double TextLastpointDistance
		{
			get
			{
				EnsureObject();
				return Module1.aosj((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingTextLastpointDistance((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe LeadTextAngleType TextAngleType
		{
			get
			{
				EnsureObject();
				return Module1.aosi((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				SetLeadSettingTextAngleType((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double TextAngle
		{
			get
			{
				EnsureObject();
				return Module1.aosh((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingTextAngle((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe bool TextUnderline
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Unlike UseTextColor, any non-zero raw value reads as true here.
				return Module1.aosg((LeadSetting*)GetNativeSetting()) != 0;
			}
			set
			{
				EnsureObject();
				SetLeadSettingTextUnderline((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double TextUnderlineExtension
		{
			get
			{
				EnsureObject();
				return Module1.aosf((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingTextUnderlineExtension((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe string FontName
		{
			get
			{
				EnsureObject();
				return GetLeadSettingFontName((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				// A null font name throws, while an empty string is not rejected here.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				SetLeadSettingFontName((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe ColorItem TextColor
		{
			get
			{
				EnsureObject();
				// The text colour is a separate number from the line Color and is resolved the
				// same way, through the document's colour table.
				return doc.Colors.GetColorByNumber(GetLeadSettingTextColorNumber((LeadSetting*)GetNativeSetting()));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				if (value.Document != doc)
				{
					throw new ArgumentException();
				}
				SetLeadSettingTextColorNumber((LeadSetting*)GetNativeSetting(), value.Number);
			}
		}

		public override unsafe bool Bold
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				// Like UseTextColor, Bold is true only for a raw value of exactly 1.
				return GetLeadSettingBold((LeadSetting*)GetNativeSetting()) == 1;
			}
			set
			{
				EnsureObject();
				SetLeadSettingBold((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double Slant
		{
			get
			{
				EnsureObject();
				return GetLeadSettingSlant((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingSlant((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double FontHeight
		{
			get
			{
				EnsureObject();
				return GetLeadSettingFontHeight((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingFontHeight((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double WidthScale
		{
			get
			{
				EnsureObject();
				return GetLeadSettingWidthScale((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingWidthScale((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double Spacing
		{
			get
			{
				EnsureObject();
				return GetLeadSettingSpacing((LeadSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				ApiUtility.EnsureFiniteValue(value);
				SetLeadSettingSpacing((LeadSetting*)GetNativeSetting(), value);
			}
		}

		public LeadSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style)
			: base(doc, style)
		{
		}

		public LeadSettingsClass(DocumentClass doc)
			: base(doc)
		{
		}

		/// <summary>
		/// Makes the base class address the Lead setting type for native lookups and for the style
		/// collection.
		/// </summary>
		public override FeatureSettingType GetSettingType()
		{
			return FeatureSettingType.Lead;
		}
	}
}
