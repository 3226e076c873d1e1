/*
 * A base for point-marker settings, following the same pattern as the hatch base: document-level
 * when style is null, style-level otherwise. Every accessor calls EnsureObject first. The concrete
 * class exposes the color, marker type, angle and size of the native PointMarkerSetting. The color
 * is stored as a color number, and angle and size go through ApiUtility.EnsureFiniteValue before
 * being written. GetSettingType returns PointMarker, which selects the native entry and the style
 * collection.
 */
using System;
using System.Runtime.InteropServices;
using ObleTia.WelnoRex;

namespace VallaTra
{
	internal abstract partial class PointMarkerSettingsBase : PointMarkerSettings, IShapeSettingsClassAdaptor
	{
		protected DocumentClass doc;

		/// <summary>
		/// Null means document-level settings; IsDocumentSettings and IsStyleSettings depend only
		/// on this field.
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

		public PointMarkerSettingsBase(DocumentClass doc, ShapeSettingsStyleClass style)
		{
			this.doc = doc;
			this.style = style;
		}

		public PointMarkerSettingsBase(DocumentClass doc)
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
			// EnsureObject runs before the null check, so a disposed source throws
			// ObjectDisposedException first.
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
				// Keyed by GetSettingType, so the PointMarker override in the subclass decides
				// which native entry is returned.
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
			// A null native document is treated as disposed. A style instance must also pass its
			// style's own check.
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
	/// <summary>
	/// Each property casts the native setting to PointMarkerSetting*, relying on GetSettingType
	/// returning PointMarker.
	/// </summary>
	internal class PointMarkerSettingsClass : PointMarkerSettingsBase
	{
		public override unsafe ColorItem Color
		{
			get
			{
				EnsureObject();
				PointMarkerSetting* nativeSetting = (PointMarkerSetting*)GetNativeSetting();
				// The color number is cast to int and resolved against this document's color table
				// on each read.
				return doc.Colors.GetColorByNumber((int)Module1.apdt(nativeSetting));
			}
			set
			{
				EnsureObject();
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// The stored number is resolved only against doc, so an item from another document
				// is rejected with ArgumentException.
				if (value.Document != doc)
				{
					throw new ArgumentException();
				}
				SetPointMarkerSettingColorNumber((PointMarkerSetting*)GetNativeSetting(), value.Number);
			}
		}

		public override unsafe PointMarkerType MarkerType
		{
			get
			{
				EnsureObject();
				return Module1.apdu((PointMarkerSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				SetPointMarkerSettingMarkerType((PointMarkerSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double Angle
		{
			get
			{
				EnsureObject();
				return Module1.apdr((PointMarkerSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				// The check comes before the write, so if it throws, the stored angle stays as it
				// was.
				ApiUtility.EnsureFiniteValue(value);
				SetPointMarkerSettingAngle((PointMarkerSetting*)GetNativeSetting(), value);
			}
		}

		public override unsafe double Size
		{
			get
			{
				EnsureObject();
				return Module1.apds((PointMarkerSetting*)GetNativeSetting());
			}
			set
			{
				EnsureObject();
				// The same rule as Angle: the check runs before the size is written.
				ApiUtility.EnsureFiniteValue(value);
				SetPointMarkerSettingSize((PointMarkerSetting*)GetNativeSetting(), value);
			}
		}

		public PointMarkerSettingsClass(DocumentClass doc, ShapeSettingsStyleClass style)
			: base(doc, style)
		{
		}

		public PointMarkerSettingsClass(DocumentClass doc)
			: base(doc)
		{
		}

		/// <summary>
		/// Steers GetNativeSetting and Styles to the point-marker entry.
		/// </summary>
		public override FeatureSettingType GetSettingType()
		{
			return FeatureSettingType.PointMarker;
		}
	}
}
