using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// 楕円の図形を表します。
	/// </summary>
	public abstract class EllipseShape : BasicShape
	{
		/// <summary>
		/// 中心座標を取得または設定します。
		/// </summary>
		public abstract Point2d Center { get; set; }

		/// <summary>
		/// 長軸の半径を取得または設定します。
		/// </summary>
		public abstract double MajorRadius { get; set; }

		/// <summary>
		/// 短軸の半径を取得または設定します。
		/// </summary>
		public abstract double MinorRadius { get; set; }

		/// <summary>
		/// 中心を中心にした長軸の反時計回りの回転角度を度で取得または設定します。
		/// </summary>
		public abstract double RotationAngle { get; set; }

		/// <summary>
		/// この図形の面積を返します。
		/// </summary>
		public abstract double Area { get; }
	}

	/// <summary>
	/// 楕円の円弧の図形を表します。
	/// </summary>
	public abstract class EllipseArcShape : BasicShape
	{
		/// <summary>
		/// 中心座標を取得または設定します。
		/// </summary>
		public abstract Point2d Center { get; set; }

		/// <summary>
		/// 長軸の半径を取得または設定します。
		/// </summary>
		public abstract double MajorRadius { get; set; }

		/// <summary>
		/// 短軸の半径を取得または設定します。
		/// </summary>
		public abstract double MinorRadius { get; set; }

		/// <summary>
		/// 中心を中心にした長軸の反時計回りの回転角度を度で取得または設定します。
		/// </summary>
		public abstract double RotationAngle { get; set; }

		/// <summary>
		/// 円弧の始点の変角を度で取得または設定します。
		/// </summary>
		public abstract double StartAngle { get; set; }

		/// <summary>
		/// 円弧の終点の変角を度で取得または設定します。
		/// </summary>
		public abstract double EndAngle { get; set; }

		/// <summary>
		/// 円弧の始点から終点への周りかたとしてtrueを指定した場合は反時計回りを、falseを指定した場合は時計回りを取得または設定します。
		/// </summary>
		public abstract bool CounterClockwise { get; set; }

		/// <summary>
		/// 円弧の始点の座標を取得します。
		/// </summary>
		public abstract Point2d StartPoint { get; }

		/// <summary>
		/// 円弧の終点の座標を取得します。
		/// </summary>
		public abstract Point2d EndPoint { get; }
	}
}
