				using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// 充填の図形を表します。
	/// </summary>
	public abstract class HatchShape : Shape
	{
		/// <summary>
		/// 点を取得または設定します。
		/// </summary>
		public abstract Point2d Point { get; set; }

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
		/// ユーザ設定網の縮尺を取得または設定します。
		/// </summary>
		public abstract double CustomHatchScale { get; set; }

		/// <summary>
		/// ユーザ設定網の角度を取得または設定します。
		/// </summary>
		public abstract double CustomHatchAngle { get; set; }

		/// <summary>
		/// 充填の外周領域図形の色を端末色の番号で取得または設定します。
		/// </summary>
		/// <remarks>
		/// 参照する色の番号の要素が端末色の集合に存在しない場合には既定の色は零番の色となります。
		/// </remarks>
		/// <exception cref="System.ArgumentException">
		/// 設定しようとした図形を含むドキュメントに引数に指定した色の番号の要素が存在しない場合
		/// </exception>
		public abstract int RegionColorNumber { get; set; }

		/// <summary>
		/// 充填の外周領域図形の線種を線種の番号で取得または設定します。
		/// </summary>
		/// <remarks>
		/// 参照する線種の番号の要素が線種の集合に存在しない場合には既定の線種は零番の線種となります。
		/// </remarks>
		/// <exception cref="System.ArgumentException">
		/// 設定しようとした図形を含むドキュメントに引数に指定した線種の番号の要素が存在しない場合
		/// </exception>
		public abstract int RegionLinetypeNumber { get; set; }

		/// <summary>
		/// 充填の外周領域図形の線幅を線幅の番号で取得または設定します。
		/// </summary>
		/// <remarks>
		/// 参照する線幅の番号の要素が線幅の集合に存在しない場合には既定の線幅は零番の線幅となります。
		/// </remarks>
		/// <exception cref="System.ArgumentException">
		/// 設定しようとした図形を含むドキュメントに引数に指定した線幅の番号の要素が存在しない場合
		/// </exception>
		public abstract int RegionLinewidthNumber { get; set; }

		/// <summary>
		/// 充填の網かけの色を端末色の番号で取得または設定します。
		/// </summary>
		/// <remarks>
		/// 参照する色の番号の要素が端末色の集合に存在しない場合には既定の色は零番の色となります。
		/// </remarks>
		/// <exception cref="System.ArgumentException">
		/// 設定しようとした図形を含むドキュメントに引数に指定した色の番号の要素が存在しない場合
		/// </exception>
		public abstract int ForegroundColorNumber { get; set; }

		/// <summary>
		/// 充填の網かけの背景の色を端末色の番号で取得または設定します。
		/// </summary>
		/// <remarks>
		/// 参照する色の番号の要素が端末色の集合に存在しない場合には既定の色は零番の色となります。
		/// </remarks>
		/// <exception cref="System.ArgumentException">
		/// 設定しようとした図形を含むドキュメントに引数に指定した色の番号の要素が存在しない場合
		/// </exception>
		public abstract int BackgroundColorNumber { get; set; }

		/// <summary>
		/// 充填の網かけの色と背景の色を逆転表示するかどうかを取得または設定します。
		/// </summary>
		public abstract bool ReverseColor { get; set; }

		/// <summary>
		/// 外周領域図形（High Level Shape）を取得します。
		/// </summary>
		public abstract RegionShape OuterRegion { get; }

		/// <summary>
		/// 内周領域図形（High Level Shape）のコレクションを取得します。
		/// </summary>
		public abstract HatchInnerRegionShapeCollection InnerRegions { get; }
	}
}
