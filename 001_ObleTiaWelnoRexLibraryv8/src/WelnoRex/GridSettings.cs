using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// グリッドの設定を表します。
	/// </summary>
	public abstract class GridSettings
	{
		/// <summary>
		/// グリッドの原点を取得または設定します。
		/// </summary>
		public abstract Point2d Origin { get; set; }

		/// <summary>
		/// グリッドのX軸の間隔を取得または設定します。
		/// </summary>
		public abstract double SpaceX { get; set; }

		/// <summary>
		/// グリッドのY軸の間隔を取得または設定します。
		/// </summary>
		public abstract double SpaceY { get; set; }

		/// <summary>
		/// グリッドのX軸の角度を取得または設定します。
		/// </summary>
		public abstract double AngleX { get; set; }

		/// <summary>
		/// グリッドのY軸の角度を取得または設定します。
		/// </summary>
		public abstract double AngleY { get; set; }

		/// <summary>
		/// グリッドの色を取得または設定します。
		/// </summary>
		public abstract int Color { get; set; }

		/// <summary>
		/// グリッドの単位の数を取得または設定します。
		/// </summary>
		public abstract int Unit { get; set; }

		/// <summary>
		/// グリッドの単位の色を取得または設定します。
		/// </summary>
		public abstract int UnitColor { get; set; }

		/// <summary>
		/// グリッドの方向の種類を取得または設定します。
		/// </summary>
		public abstract GridType GridType { get; set; }

		/// <summary>
		/// グリッドの範囲を有効にするかどうかを取得または設定します。
		/// </summary>
		public abstract bool EnableGridBounds { get; set; }

		/// <summary>
		/// グリッドの範囲の左下の隅を取得します。
		/// </summary>
		public abstract Point2d GridBoundsBottomLeft { get; }

		/// <summary>
		/// グリッドの範囲の右上の隅を取得します。
		/// </summary>
		public abstract Point2d GridBoundsTopRight { get; }

		/// <summary>
		/// グリッドを表示するかどうかを取得または設定します。
		/// </summary>
		public abstract bool Enabled { get; set; }

		/// <summary>
		/// グリッドの範囲を設定します。
		/// </summary>
		/// <param name="point1">グリッドの範囲の左下または右上にしたい座標を指定します。</param>
		/// <param name="point2">point1の対角にある座標を指定します。</param>
		public abstract void SetGridBounds(Point2d point1, Point2d point2);
	}
}
