				using System;
using System.Diagnostics.CodeAnalysis;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// DXF形式ファイル読込時のコンバータの設定を表します。
	/// </summary>
	public abstract class DxfLoadConverterSettings
	{
		/// <summary>
		/// 既定の線幅の番号を取得または設定します。
		/// </summary>
		public abstract int DefaultLinewidthNumber { get; set; }

		/// <summary>
		/// 白色を一時的に黒色に置換して図形を読み込んでAutoCADの黒色の線を再現すると共に
		/// 黒色の図形を修正するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ConvertWhiteToBlack { get; set; }

		/// <summary>
		/// 文字列をばらばらの文字ブロックに変換するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeMultiText { get; set; }

		/// <summary>
		/// 引出天端位置が基準点にないリードを分解するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeLead { get; set; }

		/// <summary>
		/// ポリラインで線幅情報のある部分に充填させるかどうかを取得または設定します。
		/// </summary>
		public abstract bool ConvertPolylineWidthToHatch { get; set; }

		/// <summary>
		/// 寸法線をばらばらの図形に変換するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeDimension { get; set; }

		/// <summary>
		/// 変換不可能なソリッドハッチングを透き間ハッチングで代用するモードにするかどうかを取得または設定します。
		/// </summary>
		public abstract bool SolidHatchTransparencyMode { get; set; }

		/// <summary>
		/// ファイルからテンプレートを読み込むかどうかを取得または設定します。
		/// </summary>
		public abstract bool CopyTemplateSettingsMode { get; set; }

		/// <summary>
		/// ファイルから読み込むテンプレートファイルのファイルパスを取得または設定します。
		/// </summary>
		public abstract string TemplateFilePath { get; set; }

		/// <summary>
		/// 常にブロックのオブジェクトをばらばらにするかどうかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeBlockAlways { get; set; }

		/// <summary>
		/// レイヤ「０」のレイヤまたはレイヤがアクティブレイヤに設定のないブロックのオブジェクトを
		/// ばらばらにするかどうかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeZeroAndOtherLayerEntitiesBlock { get; set; }

		/// <summary>
		/// カラーがBYBLOCK設定およびLINETYPEがBYBLOCK設定になっているブロックのオブジェクトを
		/// ばらばらにするかどうかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeByBlockEntitiesBlock { get; set; }

		/// <summary>
		/// レイヤ「０」のレイヤまたはレイヤがアクティブレイヤに設定のないブロックのオブジェクトのみ
		/// であるブロックを挿入したオブジェクトを配置しないかどうかを設定します。
		/// </summary>
		public abstract bool PlaceEmptyLayerAllZeroLayerEntitiesBlock { get; set; }

		/// <summary>
		/// ソリッドハッチングの透明度を取得または設定します。
		/// </summary>
		public abstract int SolidHatchTransparency { get; set; }

		/// <summary>
		/// SolidHatchTransparency プロパティ に置き換えられたプロパティです。
		/// </summary>
		[Obsolete("This property is obsolete.")]
		public abstract bool ExplodeErrorSolidHatch { get; set; }

		/// <summary>
		/// テキストの高さ調整モードを取得または設定します。
		/// </summary>
		public abstract TextHeightAdjustMode TextHeightAdjustMode { get; set; }

		/// <summary>
		/// テキスト高さの読込時の拡大縮小率を取得または設定します。
		/// </summary>
		public abstract double TextHeightScale { get; set; }

		/// <summary>
		/// 出力範囲をモデルスペースのみにするかを取得または設定します。
		/// </summary>
		public abstract bool ModelSpaceOnly { get; set; }

		/// <summary>
		/// 用紙の種類を取得または設定します。
		/// </summary>
		public abstract PaperType PaperType { get; set; }

		/// <summary>
		/// 用紙を横向きとして扱うかどうかを取得または設定します。
		/// </summary>
		public abstract bool Landscape { get; set; }

		/// <summary>
		/// 用紙の高さを取得または設定します。
		/// </summary>
		public abstract double PaperHeight { get; set; }

		/// <summary>
		/// 用紙の幅を取得または設定します。
		/// </summary>
		public abstract double PaperWidth { get; set; }

		/// <summary>
		/// レイアウトを自動的に印刷領域内に収めるかどうかを取得または設定します。
		/// </summary>
		public abstract bool AutoLayoutScale { get; set; }

		/// <summary>
		/// 実寸法に対する図脚の地図レイアウトの縮尺の分母を取得または設定します。
		/// 自動レイアウト調整が有効の場合は設定しても無効です。
		/// </summary>
		public abstract double LayoutScaleDenominator { get; set; }

		/// <summary>
		/// 実寸法に対する図脚の地図レイアウトの縮尺の分子を取得または設定します。
		/// 自動レイアウト調整が有効の場合は設定しても無効です。
		/// </summary>
		public abstract double LayoutScaleNumerator { get; set; }

		/// <summary>
		/// レイアウトの原点の処理モードを取得または設定します。
		/// 自動レイアウト調整が有効の場合は設定しても無効となります。
		/// </summary>
		public abstract LayoutOriginMode LayoutOriginMode { get; set; }

		/// <summary>
		/// レイアウトの左下の原点のX座標を取得または設定します。
		/// </summary>
		public abstract double LayoutMarginX { get; set; }

		/// <summary>
		/// レイアウトの左下の原点のY座標を取得または設定します。
		/// </summary>
		public abstract double LayoutMarginY { get; set; }
	}

	/// <summary>
	/// DXF形式ファイル書込時のコンバータの設定を表します。
	/// </summary>
	public abstract class DxfSaveConverterSettings
	{
		/// <summary>
		/// ドキュメントをどちらの方向に変換するかのコンバータモードを取得または設定します。
		/// </summary>
		public abstract DrawingConvertMode DrawingConvertMode { get; set; }

		/// <summary>
		/// DXF形式のファイルのバージョンを取得または設定します。
		/// </summary>
		public abstract DxfFileVersion DxfFileVersion { get; set; }

		/// <summary>
		/// 黒色の図形を白色に変換して出力するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ConvertBlackToWhite { get; set; }

		/// <summary>
		/// 寸法線を分解して線と文字にして出力するかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeDimension { get; set; }

		/// <summary>
		/// 水平テキストを画面フォントのTrueTypeフォントまたはSHX Big Font付きのSHX Fontで出力するかを取得または設定します。
		/// </summary>
		public abstract bool HorizontalTextToTrueTypeFont { get; set; }

		/// <summary>
		/// テキストの高さ調整モードを取得または設定します。
		/// </summary>
		public abstract TextHeightAdjustMode TextHeightAdjustMode { get; set; }

		/// <summary>
		/// テキスト高さの書出時の拡大縮小率を取得または設定します。
		/// </summary>
		public abstract double TextHeightScale { get; set; }

		/// <summary>
		/// DXF形式のファイルのラスタデータの割り当て方法を取得または設定します。
		/// </summary>
		public abstract ImageFileFormat ImageFileFormat { get; set; }

		/// <summary>
		/// テキストの配置点の基準を現在の文字揃えにするかを取得または設定します。
		/// </summary>
		public abstract bool TextLocateAlignmentBaseline { get; set; }

		/// <summary>
		/// 部品作図要素を分解して出力するかを取得または設定します。
		/// </summary>
		public abstract bool ExplodeDrawComponentFeature { get; set; }
	}
}
