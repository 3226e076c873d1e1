using System.Diagnostics.CodeAnalysis;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// JW_CAD形式ファイル読込時のコンバータの設定を表します。
	/// </summary>
	public abstract class JwLoadConverterSettings
	{
		/// <summary>
		/// 縮尺１のレイヤグループを用紙として扱うかどうかを取得または設定します。
		/// </summary>
		public abstract bool ZeroLayerGroupOfScale1ToPaper { get; set; }

		/// <summary>
		/// ファイルからテンプレートを読み込むかどうかを取得または設定します。
		/// </summary>
		public abstract bool CopyTemplateSettingsMode { get; set; }

		/// <summary>
		/// ファイルから読み込むテンプレートファイルのファイルパスを取得または設定します。
		/// </summary>
		public abstract string TemplateFilePath { get; set; }
	}

	/// <summary>
	/// JW_CAD形式ファイル書込時のコンバータの設定を表します。
	/// </summary>
	public abstract class JwSaveConverterSettings
	{
		/// <summary>
		/// 部品図面をブロックに変換するのを優先しないかどうかを取得または設定します。
		/// </summary>
		public abstract bool PriorityNotConvertPartdrawinglayoutToBlock { get; set; }
	}
}
