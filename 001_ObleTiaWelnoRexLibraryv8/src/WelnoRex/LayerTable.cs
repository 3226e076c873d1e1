				using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// レイヤ表を表します。
	/// </summary>
	public abstract class LayerTable
	{
		/// <summary>
		/// ルートレイヤを取得します。
		/// </summary>
		public abstract Layer RootLayer { get; }

		/// <summary>
		/// 現在レイヤを取得または設定します。
		/// このレイヤテーブルに含まれないレイヤを指定しようとすると、現在レイヤの変更は行われません。
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// 値に null を指定しようとした場合。
		/// </exception>
		public abstract Layer CurrentLayer { get; set; }

		/// <summary>
		/// 零番の空レイヤを取得します。
		/// </summary>
		public abstract Layer EmptyLayer { get; }

		/// <summary>
		/// 指定したIDに対応するレイヤを取得します。
		/// このレイヤテーブルに含まれないレイヤのレイヤIDを指定しようとすると、取得できません。
		/// </summary>
		/// <param name="id">取得したいLayerのレイヤIDを指定します。</param>
		/// <returns>指定したレイヤ識別IDの要素が存在しない場合はnullを返します。</returns>
		public abstract Layer GetLayerByID(int id);

		#region Events

		/// <summary>
		/// 現在レイヤが変更されたときに発生します。
		/// </summary>
		public event CurrentLayerChangedEventHandler CurrentLayerChanged;

		/// <summary>
		/// CurrentLayerChangedイベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納しているCurrentLayerChangedEventArgs。</param>
		protected virtual void OnCurrentLayerChanged(CurrentLayerChangedEventArgs e)
		{
			// The table itself is passed as sender. Derived classes raise the event only through
			// this method, so an override that skips the base call suppresses the event for all
			// subscribers.
			EventHelper.Invoke(CurrentLayerChanged, this, e);
		}

		/// <summary>
		/// レイヤテーブルにレイヤが追加されたときに発生します。
		/// </summary>
		public event LayerEventHandler LayerAdded;

		/// <summary>
		/// LayerAddedイベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納しているLayerEventArgs。</param>
		protected virtual void OnLayerAdded(LayerEventArgs e)
		{
			// Handlers run synchronously on the calling thread, in subscription order, before this
			// method returns.
			EventHelper.Invoke(LayerAdded, this, e);
		}

		/// <summary>
		/// レイヤの各種設定が変更後に発生します。
		/// </summary>
		public event LayerChangedEventHandler LayerChanged;

		/// <summary>
		/// LayerChangedイベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納しているLayerChangedEventArgs。</param>
		protected virtual void OnLayerChanged(LayerChangedEventArgs e)
		{
			// The args carry only the layer ID, so handlers that read Layer see the layer's state
			// at read time.
			EventHelper.Invoke(LayerChanged, this, e);
		}

		/// <summary>
		/// レイヤテーブルからレイヤが削除される前に発生します。
		/// </summary>
		public event LayerDeletingEventHandler LayerDeleting;

		/// <summary>
		/// LayerDeletingイベントを発生させます。
		/// </summary>
		/// <param name="e">イベントデータを格納しているLayerDeletingEventArgs。</param>
		protected virtual void OnLayerDeleting(LayerDeletingEventArgs e)
		{
			// Raised before removal, so while handlers run, e.Layer can still be found by its ID.
			// An exception from a handler propagates out of this call.
			EventHelper.Invoke(LayerDeleting, this, e);
		}

		#endregion
	}

	/// <summary>
	/// レイヤを表します。
	/// </summary>
	public abstract class Layer
	{
		/// <summary>
		/// 零番の空レイヤのレイヤ識別IDの定数を表します。
		/// </summary>
		public const int EmptyLayerID = 0;

		/// <summary>
		/// レイヤ識別IDを取得します。
		/// </summary>
		public abstract int ID { get; }

		/// <summary>
		/// このレイヤの名を取得または設定します。
		/// 零番の空レイヤまたは同位の階層のレイヤで存在する名を設定しようとすると、例外が発生します。
		/// </summary>
		public abstract string Name { get; set; }

		/// <summary>
		/// このレイヤが零番の空レイヤかどうかを取得します。
		/// </summary>
		public abstract bool IsEmpty { get; }

		/// <summary>
		/// このレイヤがグループレイヤかどうかを取得します。
		/// </summary>
		public abstract bool IsGroup { get; }

		/// <summary>
		/// このレイヤが現在レイヤかどうかを返します。
		/// </summary>
		public abstract bool IsCurrent { get; }

		/// <summary>
		/// このレイヤの色を取得または設定します。
		/// このレイヤのテーブルの呼び出し元の図面に属していない色を設定しようとすると、
		/// 色の変更は行われません。
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// 値に null を指定しようとした場合
		/// </exception>
		public abstract ColorItem Color { get; set; }

		/// <summary>
		/// このレイヤの線種を取得または設定します。
		/// このレイヤのテーブルの呼び出し元の図面に属していない線種を設定しようとすると、
		/// 線種の変更は行われません。
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// 値に null を指定しようとした場合
		/// </exception>
		public abstract LinetypeItem Linetype { get; set; }

		/// <summary>
		/// このレイヤの線幅を取得または設定します。
		/// このレイヤのテーブルの呼び出し元の図面に属していない線幅を設定しようとすると、
		/// 線幅の変更は行われません。
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// 値に null を指定しようとした場合
		/// </exception>
		public abstract LinewidthItem Linewidth { get; set; }

		/// <summary>
		/// このレイヤの表示順位を取得します。
		/// </summary>
		public abstract int DisplayOrder { get; }

		/// <summary>
		/// このレイヤが編集可能かどうかを取得します。
		/// </summary>
		public abstract bool Editable { get; }

		/// <summary>
		/// このレイヤが表示可能かを取得します。
		/// </summary>
		public abstract bool Visible { get; }

		/// <summary>
		/// このレイヤが印刷可能かどうかを取得または設定します。
		/// </summary>
		public abstract bool Printable { get; set; }

		/// <summary>
		/// このレイヤが非表示の設定がされているかどうかを取得または設定します。
		/// </summary>
		public abstract bool Hide { get; set; }

		/// <summary>
		/// このレイヤの状態を取得または設定します。
		/// このレイヤが編集可能かは、Editableプロパティで取得できます。
		/// また、このレイヤが非表示であるかは、Visibleプロパティで取得できます。
		/// </summary>
		public abstract ShapeState State { get; set; }

		/// <summary>
		/// このレイヤの直下の階層のコレクションを取得します。
		/// </summary>
		public abstract LayerCollection ChildLayers { get; }

		/// <summary>
		/// このレイヤの直上の階層を取得します。
		/// </summary>
		public abstract Layer ParetLayer { get; }

		/// <summary>
		/// このレイヤが属する図面を取得します。
		/// </summary>
		public abstract Document Document { get; }

		/// <summary>
		/// このレイヤがドキュメントにおいて使用されているレイヤかどうかを取得します。
		/// </summary>
		public abstract bool IsInUse { get; }
	}
}
