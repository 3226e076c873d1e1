using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract partial class LeadSettingsBase : LeadSettings, IShapeSettingsClassAdaptor
	{
		protected DocumentClass doc;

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

		public LeadSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
		{
			this.doc = doc;
			this.style = style;
		}

		public LeadSettingsBase(DocumentClass doc)
		{
			this.doc = doc;
		}

		public override void CopyToShape(Shape shape)
		{
			EnsureObject();
			if (shape == null)
			{
				throw new ArgumentNullException();
			}
			((IShapeClassAdaptor)((object)shape)).CopyFromSettings(this);
		}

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
	internal class LeadSettingsClass : LeadSettingsBase
	{
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				LeadSetting* nativeSetting = (LeadSetting*)GetNativeSetting();
				return doc.Colors.GetColorByNumber((int)Module1.aosp(nativeSetting));
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				LeadSetting* nativeSetting = (LeadSetting*)GetNativeSetting();
				return doc.Linetypes.GetLinetypeByNumber((int)Module1.aoso(nativeSetting));
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				LeadSetting* nativeSetting = (LeadSetting*)GetNativeSetting();
				return doc.Linewidths.GetLinewidthByNumber((int)Module1.aosn(nativeSetting));
			}
		}

		public override unsafe ArrowType ArrowType
		{
			get
			{
				EnsureObject();
				return Module1.aosr((LeadSetting*)GetNativeSetting());
			}
		}

		public override unsafe double ArrowSize
		{
			get
			{
				EnsureObject();
				return Module1.aosq((LeadSetting*)GetNativeSetting());
			}
		}

		public override unsafe bool UseTextColor
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.aose((LeadSetting*)GetNativeSetting()) == 1;
			}
		}

		public override unsafe LeadTextVerticalPosition TextVerticalPosition
		{
			get
			{
				EnsureObject();
				return Module1.aosl((LeadSetting*)GetNativeSetting());
			}
		}

		public override unsafe double TextVerticalDistance
		{
			get
			{
				EnsureObject();
				return Module1.aosk((LeadSetting*)GetNativeSetting());
			}
		}

		public override unsafe double TextLastpointDistance
		{
			get
			{
				EnsureObject();
				return Module1.aosj((LeadSetting*)GetNativeSetting());
			}
		}

		public override unsafe LeadTextAngleType TextAngleType
		{
			get
			{
				EnsureObject();
				return Module1.aosi((LeadSetting*)GetNativeSetting());
			}
		}

		public override unsafe double TextAngle
		{
			get
			{
				EnsureObject();
				return Module1.aosh((LeadSetting*)GetNativeSetting());
			}
		}

		public override unsafe bool TextUnderline
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				EnsureObject();
				return Module1.aosg((LeadSetting*)GetNativeSetting()) != 0;
			}
		}

		public override unsafe double TextUnderlineExtension
		{
			get
			{
				EnsureObject();
				return Module1.aosf((LeadSetting*)GetNativeSetting());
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

		public override FeatureSettingType GetSettingType()
		{
			return FeatureSettingType.Lead;
		}
	}
}
