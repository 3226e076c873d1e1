using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class BasicShapeSettingsClass : ShapeSettingsBase2
	{
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				GeneralFeatureSetting* nativeSetting = (GeneralFeatureSetting*)this.GetNativeSetting();
				return this.doc.Colors.GetColorByNumber(NativeMethods.GetSettingColorNumber(nativeSetting));
			}
		}

		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				GeneralFeatureSetting* nativeSetting = (GeneralFeatureSetting*)this.GetNativeSetting();
				return this.doc.Linetypes.GetLinetypeByNumber(NativeMethods.GetSettingLinetypeNumber(nativeSetting));
			}
		}

		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				GeneralFeatureSetting* nativeSetting = (GeneralFeatureSetting*)this.GetNativeSetting();
				return this.doc.Linewidths.GetLinewidthByNumber(NativeMethods.GetSettingLinewidthNumber(nativeSetting));
			}
		}

		public override FeatureSettingType GetSettingType()
		{
			return FeatureSettingType.General;
		}

		public BasicShapeSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc, style)
		{
		}

		public BasicShapeSettingsClass(DocumentClass doc) : base(doc)
		{
		}
	}
}
