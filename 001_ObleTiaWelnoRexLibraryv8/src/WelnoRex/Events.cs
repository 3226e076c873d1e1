				using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// ドキュメントイベントの引数を表します。
	/// </summary>
	public class DocumentEventArgs : EventArgs
	{
		private Document doc;

		/// <summary>
		/// DocumentEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したDocumentを指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したDocument</param>
		public DocumentEventArgs(Document doc)
		{
			// The argument is stored without a null check, and Document returns it unchanged.
			this.doc = doc;
		}

		/// <summary>
		/// イベントが発生したDocumentを取得します。
		/// </summary>
		public Document Document
		{
			get
			{
				return this.doc;
			}
		}
	}

	/// <summary>
	/// ドキュメント保存前のイベントの引数を表します。
	/// </summary>
	public class DocumentBeforeSaveEventArgs : EventArgs
	{
		private bool cancel;
		private Document doc;

		/// <summary>
		/// DocumentBeforeSaveEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したDocumentを指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したDocument</param>
		public DocumentBeforeSaveEventArgs(Document doc)
		{
			this.doc = doc;
			// Cancel starts false, so if no handler touches it, the value stays false.
			this.cancel = false;
		}

		/// <summary>
		/// イベントが発生したDocumentを取得します。
		/// </summary>
		public Document Document
		{
			get
			{
				return this.doc;
			}
		}

		/// <summary>
		/// キャンセルするかどうかを取得または設定します。
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
			// The same instance reaches every handler, so a later handler can overwrite a value an
			// earlier one set.
			set
			{
				this.cancel = value;
			}
		}
	}

	/// <summary>
	/// レイヤイベントの引数を表します。
	/// </summary>
	public class LayerEventArgs : EventArgs
	{
		/// <summary>
		/// Only the ID is stored, not the Layer. The layer is looked up again on every read of
		/// Layer.
		/// </summary>
		private int layerId;
		private Document doc;

		/// <summary>
		/// LayerEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLayerを属するDocumentとレイヤ識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したLayerを属するDocument</param>
		/// <param name="layerId">イベントが発生したLayerのレイヤ識別ID</param>
		public LayerEventArgs(Document doc, int layerId)
		{
			this.doc = doc;
			this.layerId = layerId;
		}

		/// <summary>
		/// イベントが発生したLayerを取得します。
		/// </summary>
		public Layer Layer
		{
			get
			{
				// The lookup runs at read time. If the ID is no longer in the table, GetLayerByID
				// returns null. A null doc fails here, not in the constructor.
				return this.doc.LayerTable.GetLayerByID(this.layerId);
			}
		}
	}

	/// <summary>
	/// 現在レイヤが変更されたイベントの引数を表します。
	/// </summary>
	public class CurrentLayerChangedEventArgs : EventArgs
	{
		private int newCurrentLayerId;
		private Document doc;

		/// <summary>
		/// CurrentLayerChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLayerを属するDocumentとレイヤ識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したLayerを属するDocument</param>
		/// <param name="newCurrentLayerId">イベントが発生したLayerのレイヤ識別ID</param>
		public CurrentLayerChangedEventArgs(Document doc, int newCurrentLayerId)
		{
			this.doc = doc;
			this.newCurrentLayerId = newCurrentLayerId;
		}

		/// <summary>
		/// 変更された現在レイヤを取得します。
		/// </summary>
		public Layer NewCurrentLayer
		{
			get
			{
				// Resolved at read time. It returns null if the layer with this ID has since left
				// the table.
				return this.doc.LayerTable.GetLayerByID(this.newCurrentLayerId);
			}
		}
	}

	/// <summary>
	/// レイヤの変更後のイベントの引数を表します。
	/// </summary>
	public class LayerChangedEventArgs : EventArgs
	{
		private int layerId;
		private Document doc;

		/// <summary>
		/// LayerChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLayerを属するDocumentとレイヤ識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したLayerを属するDocument</param>
		/// <param name="layerId">イベントが発生したLayerのレイヤ識別ID</param>
		public LayerChangedEventArgs(Document doc, int layerId)
		{
			this.doc = doc;
			this.layerId = layerId;
		}

		/// <summary>
		/// イベントが発生したLayerを取得します。
		/// </summary>
		public Layer Layer
		{
			get
			{
				// Resolved at read time, not when the event was raised.
				return this.doc.LayerTable.GetLayerByID(this.layerId);
			}
		}
	}

	/// <summary>
	/// レイヤの削除前のイベントの引数を表します。
	/// </summary>
	public class LayerDeletingEventArgs : EventArgs
	{
		private int layerId;
		private Document doc;

		/// <summary>
		/// LayerDeletingEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLayerを属するDocumentとレイヤ識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したLayerを属するDocument</param>
		/// <param name="layerId">イベントが発生したLayerのレイヤ識別ID</param>
		public LayerDeletingEventArgs(Document doc, int layerId)
		{
			this.doc = doc;
			this.layerId = layerId;
		}

		/// <summary>
		/// イベントが発生したLayerを取得します。
		/// </summary>
		public Layer Layer
		{
			get
			{
				// Resolved at read time. If read after the layer has been removed from the table,
				// GetLayerByID returns null.
				return this.doc.LayerTable.GetLayerByID(this.layerId);
			}
		}
	}

	/// <summary>
	/// 製図面イベントの引数を表します。
	/// </summary>
	public class DrawingEventArgs : EventArgs
	{
		/// <summary>
		/// Only the ID is stored, so the Drawing is looked up in doc.Drawings each time it is read.
		/// </summary>
		private int drawingId;
		private Document doc;

		/// <summary>
		/// DrawingEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したDrawingを属するDocumentと製図面識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したDrawingを属するDocument</param>
		/// <param name="drawingId">イベントが発生したDrawingの製図面識別ID</param>
		public DrawingEventArgs(Document doc, int drawingId)
		{
			this.doc = doc;
			this.drawingId = drawingId;
		}

		/// <summary>
		/// イベントが発生したDrawingを取得します。
		/// </summary>
		public Drawing Drawing
		{
			get
			{
				// The result reflects doc.Drawings when the property is read, not when the event
				// was raised.
				return this.doc.Drawings.GetDrawingByID(this.drawingId);
			}
		}
	}

	/// <summary>
	/// 現在製図面が変更されたイベントの引数を表します。
	/// </summary>
	public class CurrentDrawingChangedEventArgs : EventArgs
	{
		private int newCurrentDrawingId;
		private Document doc;

		/// <summary>
		/// CurrentDrawingChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したDrawingを属するDocumentと製図面識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したDrawingを属するDocument</param>
		/// <param name="newCurrentDrawingId">イベントが発生したDrawingの製図面識別ID</param>
		public CurrentDrawingChangedEventArgs(Document doc, int newCurrentDrawingId)
		{
			this.doc = doc;
			this.newCurrentDrawingId = newCurrentDrawingId;
		}

		/// <summary>
		/// 変更された現在製図面を取得します。
		/// </summary>
		public Drawing NewCurrentDrawing
		{
			get
			{
				// Looked up at read time from the stored ID.
				return this.doc.Drawings.GetDrawingByID(this.newCurrentDrawingId);
			}
		}
	}

	/// <summary>
	/// 製図面の変更後のイベントの引数を表します。
	/// </summary>
	public class DrawingChangedEventArgs : EventArgs
	{
		private int drawingId;
		private Document doc;

		/// <summary>
		/// DrawingChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したDrawingを属するDocumentと製図面識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したDrawingを属するDocument</param>
		/// <param name="drawingId">イベントが発生したDrawingの製図面識別ID</param>
		public DrawingChangedEventArgs(Document doc, int drawingId)
		{
			this.doc = doc;
			this.drawingId = drawingId;
		}

		/// <summary>
		/// イベントが発生したDrawingを取得します。
		/// </summary>
		public Drawing Drawing
		{
			get
			{
				return this.doc.Drawings.GetDrawingByID(this.drawingId);
			}
		}
	}

	/// <summary>
	/// 製図面の削除前のイベントの引数を表します。
	/// </summary>
	public class DrawingDeletingEventArgs : EventArgs
	{
		private int drawingId;
		private Document doc;

		/// <summary>
		/// DrawingDeletingEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したDrawingを属するDocumentと製図面識別IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したDrawingを属するDocument</param>
		/// <param name="drawingId">イベントが発生したDrawingの製図面識別ID</param>
		public DrawingDeletingEventArgs(Document doc, int drawingId)
		{
			this.doc = doc;
			this.drawingId = drawingId;
		}

		/// <summary>
		/// イベントが発生したDrawingを取得します。
		/// </summary>
		public Drawing Drawing
		{
			get
			{
				// Looked up at read time. A read made after the drawing has been removed depends
				// on what GetDrawingByID returns for a missing ID.
				return this.doc.Drawings.GetDrawingByID(this.drawingId);
			}
		}
	}

	/// <summary>
	/// 図脚イベントの引数を表します。
	/// </summary>
	public class LayoutEventArgs : EventArgs
	{
		/// <summary>
		/// Unlike the ID-based args, the Layout object itself is stored, so Layout always returns
		/// the same reference given to the constructor.
		/// </summary>
		private Layout layout;

		/// <summary>
		/// LayoutEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLayoutを指定します。
		/// </summary>
		/// <param name="layout">イベントが発生したLayout</param>
		public LayoutEventArgs(Layout layout)
		{
			this.layout = layout;
		}

		/// <summary>
		/// イベントが発生したLayoutを取得します。
		/// </summary>
		public Layout Layout
		{
			get
			{
				return this.layout;
			}
		}
	}

	/// <summary>
	/// 図脚の変更後のイベントの引数を表します。
	/// </summary>
	public class LayoutChangedEventArgs : EventArgs
	{
		private Layout layout;

		/// <summary>
		/// LayoutChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLayoutを指定します。
		/// </summary>
		/// <param name="layout">イベントが発生したLayout</param>
		public LayoutChangedEventArgs(Layout layout)
		{
			this.layout = layout;
		}

		/// <summary>
		/// イベントが発生したLayoutを取得します。
		/// </summary>
		public Layout Layout
		{
			get
			{
				return this.layout;
			}
		}
	}

	/// <summary>
	/// 図脚の削除前のイベントの引数を表します。
	/// </summary>
	public class LayoutDeletingEventArgs : EventArgs
	{
		private Layout layout;

		/// <summary>
		/// LayoutDeletingEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLayoutを指定します。
		/// </summary>
		/// <param name="layout">イベントが発生したLayout</param>
		public LayoutDeletingEventArgs(Layout layout)
		{
			this.layout = layout;
		}

		/// <summary>
		/// イベントが発生したLayoutを取得します。
		/// </summary>
		public Layout Layout
		{
			get
			{
				return this.layout;
			}
		}
	}

	/// <summary>
	/// 端末色の集合の変更後のイベントの引数を表します。
	/// </summary>
	public class ColorsChangedEventArgs : EventArgs
	{
		private Document doc;

		/// <summary>
		/// ColorsChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生した端末色の集合が含まれるDocumentを指定します。
		/// </summary>
		/// <param name="doc">イベントが発生した端末色の集合が含まれるDocument</param>
		public ColorsChangedEventArgs(Document doc)
		{
			this.doc = doc;
		}

		/// <summary>
		/// イベントが発生した端末色の集合を取得します。
		/// </summary>
		public ColorItemCollection Colors
		{
			get
			{
				// Returns doc.Colors as it is at read time. No copy is taken when the event is
				// raised.
				return this.doc.Colors;
			}
		}
	}

	/// <summary>
	/// 端末色の要素イベントの引数を表します。
	/// </summary>
	public class ColorItemEventArgs : EventArgs
	{
		private Document doc;
		private int number;

		/// <summary>
		/// ColorItemEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したColorItemが含まれるDocumentとColorItemの端末色番号で指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したColorItemが含まれるDocument</param>
		/// <param name="number">イベントが発生したColorItemの端末色番号</param>
		public ColorItemEventArgs(Document doc, int number)
		{
			this.doc = doc;
			this.number = number;
		}

		/// <summary>
		/// イベントが発生した端末色の要素を取得します。
		/// </summary>
		public ColorItem Color
		{
			get
			{
				// The element is looked up by its number on every read.
				return this.doc.Colors.GetColorByNumber(this.number);
			}
		}
	}

	/// <summary>
	/// 線種の集合の変更後のイベントの引数を表します。
	/// </summary>
	public class LinetypesChangedEventArgs : EventArgs
	{
		private Document doc;

		/// <summary>
		/// LinetypesChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生した線種の集合が含まれるDocumentを指定します。
		/// </summary>
		/// <param name="doc">イベントが発生した線種の集合が含まれるDocument</param>
		public LinetypesChangedEventArgs(Document doc)
		{
			this.doc = doc;
		}

		/// <summary>
		/// イベントが発生した線種の集合を取得します。
		/// </summary>
		public LinetypeItemCollection Linetypes
		{
			get
			{
				return this.doc.Linetypes;
			}
		}
	}

	/// <summary>
	/// 線種の要素イベントの引数を表します。
	/// </summary>
	public class LinetypeItemEventArgs : EventArgs
	{
		private Document doc;
		private int number;

		/// <summary>
		/// LinetypeItemEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLinetypeItemが含まれるDocumentとLinetypeItemの線種番号で指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したLinetypeItemが含まれるDocument</param>
		/// <param name="number">イベントが発生したLinetypeItemの線種番号</param>
		public LinetypeItemEventArgs(Document doc, int number)
		{
			this.doc = doc;
			this.number = number;
		}

		/// <summary>
		/// イベントが発生した線種の要素を取得します。
		/// </summary>
		public LinetypeItem Linetype
		{
			get
			{
				// The element is looked up by its number on every read.
				return this.doc.Linetypes.GetLinetypeByNumber(this.number);
			}
		}
	}

	/// <summary>
	/// 線種の要素削除前のイベントの引数を表します。
	/// </summary>
	public class LinetypeItemDeletingEventArgs : EventArgs
	{
		private Document doc;
		private int number;

		/// <summary>
		/// LinetypeItemDeletingEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLinetypeItemが含まれるDocumentとLinetypeItemの線種番号で指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したLinetypeItemが含まれるDocument</param>
		/// <param name="number">イベントが発生したLinetypeItemの線種番号</param>
		public LinetypeItemDeletingEventArgs(Document doc, int number)
		{
			this.doc = doc;
			this.number = number;
		}

		/// <summary>
		/// イベントが発生した線種の要素を取得します。
		/// </summary>
		public LinetypeItem Linetype
		{
			get
			{
				return this.doc.Linetypes.GetLinetypeByNumber(this.number);
			}
		}
	}

	/// <summary>
	/// 線幅の集合の変更後のイベントの引数を表します。
	/// </summary>
	public class LinewidthsChangedEventArgs : EventArgs
	{
		private Document doc;

		/// <summary>
		/// LinewidthsChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生した線幅の集合が含まれるDocumentを指定します。
		/// </summary>
		/// <param name="doc">イベントが発生した線幅の集合が含まれるDocument</param>
		public LinewidthsChangedEventArgs(Document doc)
		{
			this.doc = doc;
		}

		/// <summary>
		/// イベントが発生した線幅の集合を取得します。
		/// </summary>
		public LinewidthItemCollection Linewidths
		{
			get
			{
				return this.doc.Linewidths;
			}
		}
	}

	/// <summary>
	/// 線幅の要素イベントの引数を表します。
	/// </summary>
	public class LinewidthItemEventArgs : EventArgs
	{
		private Document doc;
		private int number;

		/// <summary>
		/// LinewidthItemEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したLinewidthItemが含まれるDocumentとLinewidthItemの線幅番号で指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したLinewidthItemが含まれるDocument</param>
		/// <param name="number">イベントが発生したLinewidthItemの線幅番号</param>
		public LinewidthItemEventArgs(Document doc, int number)
		{
			this.doc = doc;
			this.number = number;
		}

		/// <summary>
		/// イベントが発生した線幅の要素を取得します。
		/// </summary>
		public LinewidthItem Linewidth
		{
			get
			{
				return this.doc.Linewidths.GetLinewidthByNumber(this.number);
			}
		}
	}

	/// <summary>
	/// 各種設定の変更後のイベントの引数を表します。
	/// </summary>
	public class ShapeSettingsEventArgs : EventArgs
	{
		private ShapeSettings settings;

		/// <summary>
		/// ShapeSettingsEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したShapeSettingsを指定します。
		/// </summary>
		/// <param name="settings">イベントが発生したShapeSettings</param>
		public ShapeSettingsEventArgs(ShapeSettings settings)
		{
			this.settings = settings;
		}

		/// <summary>
		/// イベントが発生したShapeSettingsを取得します。
		/// </summary>
		public ShapeSettings Settings
		{
			get
			{
				return this.settings;
			}
		}
	}

	/// <summary>
	/// 各種図形種別ごとのスタイルイベントの引数を表します。
	/// </summary>
	public class ShapeSettingsStyleEventArgs : EventArgs
	{
		private Document doc;
		private string styleName;
		private int settingType;

		/// <summary>
		/// ShapeSettingsStyleEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したShapeSettingsStyleが含まれるDocumentとShapeSettingsStyleの各種図形種別ごとのスタイル名で指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したShapeSettingsStyleが含まれるDocument</param>
		/// <param name="settingType">イベントが発生したShapeSettingsStyleの各種図形種別</param>
		/// <param name="styleName">イベントが発生したShapeSettingsStyleの作図用スタイル名</param>
		public ShapeSettingsStyleEventArgs(Document doc, int settingType, string styleName)
		{
			this.doc = doc;
			this.settingType = settingType;
			this.styleName = styleName;
		}

		/// <summary>
		/// イベントが発生した各種図形種別ごとのスタイルを取得します。
		/// </summary>
		public ShapeSettingsStyle Style
		{
			get
			{
				ShapeSettings settings;

				// settingType selects the settings group: 1 basic shape, 2 point marker, 3 text, 4
				// balloon, 5 lead, 6 dimension, 7 hatch. Any other value returns null without
				// touching doc.
				if (this.settingType == 1) settings = this.doc.BasicShapeSettings;
				else if (this.settingType == 2) settings = this.doc.PointMarkerSettings;
				else if (this.settingType == 3) settings = this.doc.TextSettings;
				else if (this.settingType == 4) settings = this.doc.BalloonSettings;
				else if (this.settingType == 5) settings = this.doc.LeadSettings;
				else if (this.settingType == 6) settings = this.doc.DimensionSettings;
				else if (this.settingType == 7) settings = this.doc.HatchSettings;
				else return null;

				// The style is found by name in the chosen group at read time.
				return settings.Styles[this.styleName];
			}
		}
	}

	/// <summary>
	/// 各種図形種別ごとのスタイル削除前のイベントの引数を表します。
	/// </summary>
	public class ShapeSettingsStyleDeletingEventArgs : EventArgs
	{
		private Document doc;
		private string styleName;
		private int settingType;

		/// <summary>
		/// ShapeSettingsStyleDeletingEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したShapeSettingsStyleが含まれるDocumentとShapeSettingsStyleの各種図形種別ごとのスタイル名で指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したShapeSettingsStyleが含まれるDocument</param>
		/// <param name="settingType">イベントが発生したShapeSettingsStyleの各種図形種別</param>
		/// <param name="styleName">イベントが発生したShapeSettingsStyleの作図用スタイル名</param>
		public ShapeSettingsStyleDeletingEventArgs(Document doc, int settingType, string styleName)
		{
			this.doc = doc;
			this.settingType = settingType;
			this.styleName = styleName;
		}

		/// <summary>
		/// イベントが発生した各種図形種別ごとのスタイルを取得します。
		/// </summary>
		public ShapeSettingsStyle Style
		{
			get
			{
				ShapeSettings settings;

				// Same settingType mapping as ShapeSettingsStyleEventArgs. The two must stay in
				// step.
				if (this.settingType == 1) settings = this.doc.BasicShapeSettings;
				else if (this.settingType == 2) settings = this.doc.PointMarkerSettings;
				else if (this.settingType == 3) settings = this.doc.TextSettings;
				else if (this.settingType == 4) settings = this.doc.BalloonSettings;
				else if (this.settingType == 5) settings = this.doc.LeadSettings;
				else if (this.settingType == 6) settings = this.doc.DimensionSettings;
				else if (this.settingType == 7) settings = this.doc.HatchSettings;
				else return null;

				return settings.Styles[this.styleName];
			}
		}
	}

	/// <summary>
	/// 部品作図要素イベントの引数を表します。
	/// </summary>
	public class MasterDrawComponentEventArgs : EventArgs
	{
		private Document doc;
		private int id;

		/// <summary>
		/// MasterDrawComponentEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したMasterDrawComponentが含まれるDocumentとMasterDrawComponentの部品作図要素IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したMasterDrawComponentが含まれるDocument</param>
		/// <param name="id">イベントが発生したMasterDrawComponentの部品作図要素ID</param>
		public MasterDrawComponentEventArgs(Document doc, int id)
		{
			this.doc = doc;
			this.id = id;
		}

		/// <summary>
		/// イベントが発生したMasterDrawComponentを取得します。
		/// </summary>
		public MasterDrawComponent Master
		{
			get
			{
				MasterDrawComponentCollection masterDrawComponents = this.doc.MasterDrawComponents;
				// IndexOfID is called on the collection as it is at read time.
				int index = masterDrawComponents.IndexOfID(this.id);

				// -1 means no component has this ID. Null is returned instead of indexing with -1.
				if (index == -1) return null;

				return masterDrawComponents[index];
			}
		}
	}

	/// <summary>
	/// 部品作図要素の削除前のイベントの引数を表します。
	/// </summary>
	public class MasterDrawComponentDeletingEventArgs : EventArgs
	{
		private Document doc;
		private int id;

		/// <summary>
		/// MasterDrawComponentDeletingEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したMasterDrawComponentが含まれるDocumentとMasterDrawComponentの部品作図要素IDで指定します。
		/// </summary>
		/// <param name="doc">イベントが発生したMasterDrawComponentが含まれるDocument</param>
		/// <param name="id">イベントが発生したMasterDrawComponentの部品作図要素ID</param>
		public MasterDrawComponentDeletingEventArgs(Document doc, int id)
		{
			this.doc = doc;
			this.id = id;
		}

		/// <summary>
		/// イベントが発生したMasterDrawComponentを取得します。
		/// </summary>
		public MasterDrawComponent Master
		{
			get
			{
				MasterDrawComponentCollection masterDrawComponents = this.doc.MasterDrawComponents;
				int index = masterDrawComponents.IndexOfID(this.id);

				// -1 means no component has this ID, so null is returned rather than indexing.
				if (index == -1) return null;

				return masterDrawComponents[index];
			}
		}
	}

	/// <summary>
	/// 図形イベントの引数を表します。
	/// </summary>
	public class ShapeEventArgs : EventArgs
	{
		private Shape shape;

		/// <summary>
		/// ShapeEventArgsクラスの新しいインスタンスを初期化し、
		/// イベントが発生したShapeを指定します。
		/// </summary>
		/// <param name="shape">イベントが発生したShape</param>
		public ShapeEventArgs(Shape shape)
		{
			this.shape = shape;
		}

		/// <summary>
		/// イベントが発生したShapeを取得します。
		/// </summary>
		public Shape Shape
		{
			get
			{
				return this.shape;
			}
		}
	}

	/// <summary>
	/// 図形の選択状態の変更後のイベントの引数を表します。
	/// </summary>
	public class SelectionChangedEventArgs : EventArgs
	{
		private Document doc;

		/// <summary>
		/// SelectionChangedEventArgsクラスの新しいインスタンスを初期化し、
		/// 図形の選択状態が変更したDocumentを指定します。
		/// </summary>
		/// <param name="doc">図形の選択状態が変更したDocument</param>
		public SelectionChangedEventArgs(Document doc)
		{
			this.doc = doc;
		}

		/// <summary>
		/// 図形の選択状態が変更したDocumentを取得します。
		/// </summary>
		public Document Document
		{
			get
			{
				return this.doc;
			}
		}
	}

	/// <summary>
	/// 図形の印刷前のイベントの引数を表します。
	/// </summary>
	public class ShapePrintingEventArgs : EventArgs
	{
		private bool cancel;
		private Document doc;
		/// <summary>
		/// The layout and shape are stored as given, and the getters return these same references.
		/// </summary>
		private Layout layout;
		private Shape shape;
		private bool preview;

		/// <summary>
		/// ShapePrintingEventArgsクラスの新しいインスタンスを初期化し、
		/// 印刷中のDocument、図脚、図形とプレビューかどうかを指定します。
		/// </summary>
		/// <param name="doc">印刷中のDocument</param>
		/// <param name="layout">印刷中の図脚</param>
		/// <param name="shape">印刷中の図形</param>
		/// <param name="preview">プレビューかどうか</param>
		public ShapePrintingEventArgs(Document doc, Layout layout, Shape shape, bool preview)
		{
			this.doc = doc;
			this.layout = layout;
			this.shape = shape;
			this.preview = preview;
			// Cancel starts false, so the shape is not cancelled unless a handler sets it.
			this.cancel = false;
		}

		/// <summary>
		/// 印刷中の図脚を取得します。
		/// </summary>
		public Layout Layout
		{
			get
			{
				return this.layout;
			}
		}

		/// <summary>
		/// 印刷中の図形を取得します。
		/// </summary>
		public Shape Shape
		{
			get
			{
				return this.shape;
			}
		}

		/// <summary>
		/// 印刷中のDocumentを取得します。
		/// </summary>
		public Document Document
		{
			get
			{
				return this.doc;
			}
		}

		/// <summary>
		/// プレビューかどうかを取得します。
		/// </summary>
		public bool IsPreview
		{
			get
			{
				return this.preview;
			}
		}

		/// <summary>
		/// キャンセルするかどうかを取得または設定します。
		/// </summary>
		public bool Cancel
		{
			get
			{
				return this.cancel;
			}
			// Every handler gets this instance in turn, so the last handler to write decides the
			// final value.
			set
			{
				this.cancel = value;
			}
		}
	}

	/// <summary>
	/// 図面の印刷時のイベントの引数を表します。
	/// </summary>
	public class DocumentPrintEventArgs : EventArgs
	{
		private Document doc;
		private bool preview;

		/// <summary>
		/// DocumentPrintEventArgsクラスの新しいインスタンスを初期化し、
		/// 印刷中のDocumentとプレビューかどうかを指定します。
		/// </summary>
		/// <param name="doc">印刷中のDocument</param>
		/// <param name="preview">プレビューかどうか</param>
		public DocumentPrintEventArgs(Document doc, bool preview)
		{
			this.doc = doc;
			this.preview = preview;
		}

		/// <summary>
		/// 印刷中のDocumentを取得します。
		/// </summary>
		public Document Document
		{
			get
			{
				return this.doc;
			}
		}

		/// <summary>
		/// プレビューかどうかを取得します。
		/// </summary>
		public bool IsPreview
		{
			get
			{
				return this.preview;
			}
		}
	}

	internal static class EventHelper
	{
		/// <summary>
		/// Calls each subscribed handler in turn with the same argument array, so every handler
		/// sees the same event-args instance, and any state a handler writes on it is visible to
		/// the handlers after it.
		/// </summary>
		public static void Invoke(MulticastDelegate eventDelegate, params object[] args)
		{
			// A null delegate means nobody subscribed, and then nothing is called.
			if (eventDelegate != null)
			{
				// The invocation list is read once here. Delegates are immutable, so handlers
				// added or removed while this loop runs do not change the current call.
				Delegate[] delegateList = eventDelegate.GetInvocationList();
				List<Delegate> breakedDelegate = new List<Delegate>(delegateList.Length);

				foreach (Delegate d in delegateList)
				{
					// DynamicInvoke binds late, so args must match the handler's parameters at run
					// time, or the call throws. An exception from a handler comes out wrapped in
					// TargetInvocationException, and the handlers after it are not called.
					d.DynamicInvoke(args);
				}

				foreach (Delegate d in breakedDelegate)
				{
					Delegate.Remove(eventDelegate, d);
				}
			}
		}
	}
}
