using System.Diagnostics.CodeAnalysis;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// 充填の図形の設定を表します。
	/// </summary>
	public abstract class HatchSettings : ShapeSettings
	{
		/// <summary>
		/// 充填の種類を取得または設定します。
		/// </summary>
		public abstract HatchType HatchType { get; set; }

		/// <summary>
		/// 充填の外周領域図形の線を表示するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ShowRegion { get; set; }


		/// <summary>
		/// 充填の外周領域図形の色を取得または設定します。
		/// </summary>
		public abstract ColorItem RegionColor { get; set; }

		/// <summary>
		/// 充填の外周領域図形の線種を取得または設定します。
		/// </summary>
		public abstract LinetypeItem RegionLinetype { get; set; }

		/// <summary>
		/// 充填の外周領域図形の線幅を取得または設定します。
		/// </summary>
		public abstract LinewidthItem RegionLinewidth { get; set; }

		/// <summary>
		/// 充填の網かけの種類を取得または設定します。
		/// </summary>
		public abstract HatchPatternType PatternType { get; set; }

		/// <summary>
		/// 充填の網かけの色を取得または設定します。
		/// </summary>
		public abstract ColorItem ForegroundColor { get; set; }

		/// <summary>
		/// 充填の網かけの背景の色を取得または設定します。
		/// </summary>
		public abstract ColorItem BackgroundColor { get; set; }

		/// <summary>
		/// 充填の背景全体の透明度を取得または設定します。
		/// </summary>
		public abstract float Transparency { get; set; }

		/// <summary>
		/// ユーザ設定網のデータを取得または設定します。
		/// </summary>
		public abstract CustomHatch CustomHatch { get; set; }

		/// <summary>
		/// 充填の網かけの色と背景の色を逆転表示するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ReverseColor { get; set; }
	}

	/// <summary>
	/// ユーザ設定網のデータを表します。
	/// </summary>
	public abstract class CustomHatch
	{
		/// <summary>
		/// ユーザ設定網のデータの識別IDを取得します。
		/// </summary>
		public abstract int ID { get; }

		/// <summary>
		/// ユーザ設定網のデータの名を取得または設定します。
		/// </summary>
		public abstract string Name { get; set; }

		/// <summary>
		/// ユーザ設定網のデータが属するドキュメントを取得します。
		/// </summary>
		public abstract Document Document { get; }

		/// <summary>
		/// ユーザ設定網のデータがドキュメント内の図形で使用されているかどうかを取得します。
		/// </summary>
		public abstract bool IsInUse { get; }
	}
}
