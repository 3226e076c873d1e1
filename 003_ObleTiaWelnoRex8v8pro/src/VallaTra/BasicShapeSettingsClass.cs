/*
 * Handles the general setting type: default color, linetype and linewidth, stored as numbers in a
 * GeneralFeatureSetting block and exposed as the document's table items.
 */
using System.Drawing;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal class BasicShapeSettingsClass : BasicShapeSettingsBase
	{
		/// <summary>
		/// The setter rejects null and items from another document, then writes the item's number
		/// directly into the block that GetNativeSetting selects, whether document-level or style.
		/// </summary>
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				GeneralFeatureSetting* nativeSetting = (GeneralFeatureSetting*)this.GetNativeSetting();
				return this.doc.Colors.GetColorByNumber(NativeMethods.GetSettingColorNumber(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				if (value.Document != doc)
				{
					throw new System.ArgumentException();
				}
				NativeMethods.SetSettingColorNumber((GeneralFeatureSetting*)GetNativeSetting(), value.Number);
			}
		}

		/// <summary>
		/// Same checks and path as Color, for linetype numbers.
		/// </summary>
		public override unsafe LinetypeItem Linetype
		{
			get
			{
				EnsureObject();
				GeneralFeatureSetting* nativeSetting = (GeneralFeatureSetting*)this.GetNativeSetting();
				return this.doc.Linetypes.GetLinetypeByNumber(NativeMethods.GetSettingLinetypeNumber(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				if (value.Document != doc)
				{
					throw new System.ArgumentException();
				}
				NativeMethods.SetSettingLinetypeNumber((GeneralFeatureSetting*)GetNativeSetting(), value.Number);
			}
		}

		/// <summary>
		/// Same checks and path as Color, for linewidth numbers.
		/// </summary>
		public override unsafe LinewidthItem Linewidth
		{
			get
			{
				EnsureObject();
				GeneralFeatureSetting* nativeSetting = (GeneralFeatureSetting*)this.GetNativeSetting();
				return this.doc.Linewidths.GetLinewidthByNumber(NativeMethods.GetSettingLinewidthNumber(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				if (value.Document != doc)
				{
					throw new System.ArgumentException();
				}
				NativeMethods.SetSettingLinewidthNumber((GeneralFeatureSetting*)GetNativeSetting(), value.Number);
			}
		}

		/// <summary>
		/// Directs GetNativeSetting and Styles to the general setting block.
		/// </summary>
		public override FeatureSettingType GetSettingType()
		{
			return FeatureSettingType.General;
		}

		/// <summary>
		/// With a style, edits go to that style's block; without one, they go to the document's
		/// block.
		/// </summary>
		public BasicShapeSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style) : base(doc, style)
		{
		}

		public BasicShapeSettingsClass(DocumentClass doc) : base(doc)
		{
		}
	}
}
