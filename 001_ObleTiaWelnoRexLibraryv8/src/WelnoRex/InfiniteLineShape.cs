using System.Diagnostics.CodeAnalysis;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// 無限長線分を表します。
	/// </summary>
	public abstract class InfiniteLineShape : BasicShape
	{
		/// <summary>
		/// 基準点を取得または設定します。
		/// </summary>
		public abstract Point2d Point { get; set; }

		/// <summary>
		/// 基準点を中心にしたX軸の反時計回りの角度を度で表した値を取得または設定します。
		/// </summary>
		public abstract double Angle { get; set; }
	}
}
