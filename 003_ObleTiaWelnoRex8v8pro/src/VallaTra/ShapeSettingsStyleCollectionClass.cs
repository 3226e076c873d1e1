/*
 * Gives access to the native style list for one setting type in a document. The type comes from
 * the owning settings object, and every native access first checks that the document is still
 * open.
 */
namespace VallaTra
{
	using ObleTia.WelnoRex;
	using System;
	using System.Collections.Generic;

	internal partial class ShapeSettingsStyleCollectionClass : ShapeSettingsStyleCollection
	{
		protected DocumentClass doc;

		/// <summary>
		/// Cache of style wrappers by name; none of the members here read or fill it.
		/// </summary>
		protected Dictionary<string, ShapeSettingsStyle> styleList;

		/// <summary>
		/// Owning settings; its setting type chooses which native style list is used, and it must
		/// implement IShapeSettingsClassAdaptor.
		/// </summary>
		protected ShapeSettings setting;

		public ShapeSettingsStyleCollectionClass(DocumentClass doc, ShapeSettings setting)
		{
			this.doc = doc;
			this.setting = setting;
		}

		public override unsafe int Count
		{
			get
			{
				this.EnsureShapeSettingsStyleCollection();
				return Module1.anin(this.GetNativeSettingsStyle());
			}
		}

		public override void Clear()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public override int IndexOf(ShapeSettingsStyle style)
		{
			this.EnsureShapeSettingsStyleCollection();
			if (style == null)
			{
				throw new ArgumentNullException();
			}
			// Matches by name, not reference, so two style objects with the same name report the
			// same index.
			return this.IndexOfName(style.Name);
		}

		public unsafe FeatureSettingStylesBase *GetNativeSettingsStyle()
		{
			this.EnsureShapeSettingsStyleCollection();
			Draw2dDocument* nativeDrawDocument = this.GetNativeDrawDocument();
			FeatureSettingType settingType = ((IShapeSettingsClassAdaptor)this.setting).GetSettingType();
			// Resolved fresh on each call, not cached, so it tracks the document's current style
			// list.
			return Module1.amml(nativeDrawDocument, settingType);
		}

		/// <summary>
		/// A null document means the collection is disposed; otherwise the document's own check
		/// runs.
		/// </summary>
		public void EnsureShapeSettingsStyleCollection()
		{
			DocumentClass documentClass = this.doc;
			if (documentClass != null)
				documentClass.EnsureObject();
			else
				throw new ObjectDisposedException("");
		}

		public DocumentClass Document
		{
			// Returns the document without validation, unlike the other members.
			get
			{
				return this.doc;
			}
		}
	}
}
