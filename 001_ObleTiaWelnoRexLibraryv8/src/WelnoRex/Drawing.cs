				using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ObleTia.WelnoRex.Geometry;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// 製図面（用紙設定やレイアウトの集合）を表します。
	/// </summary>
	public abstract class Drawing
	{
		/// <summary>
		/// この製図面の名を取得または設定します。
		/// 同じ種類（用紙または部品図面）で同名の製図面は作成できません。
		/// </summary>
		/// <exception cref="ArgumentException">
		/// 同じ種類（用紙または部品図面）で同名の製図面が存在する場合
		/// </exception>
		public abstract string Name { get; set; }

		/// <summary>
		/// この製図面の識別IDを取得します。
		/// 識別IDは製図面の作成時に割り当てられます。
		/// </summary>
		public abstract int ID { get; }

		/// <summary>
		/// この製図面が編集可能かどうかを取得します。
		/// </summary>
		public abstract bool Editable { get; }

		/// <summary>
		/// この製図面が画面表示可能かどうかを取得します。
		/// </summary>
		public abstract bool Visible { get; }

		/// <summary>
		/// この製図面が印刷可能かどうかを取得または設定します。
		/// </summary>
		public abstract bool Printable { get; set; }

		/// <summary>
		/// この製図面の状態を取得または設定します。
		/// </summary>
		/// <remarks>
		/// 製図面を編集不可能な状態にすることは出来ません。編集不可能な状態に設定しようとすると例外が発生します。
		/// </remarks>
		/// <exception cref="ArgumentException">
		/// <para>製図面を編集不可能な状態に設定しようとした場合。</para>
		/// <para>
		/// または、製図面を非表示状態に設定しようとした場合で、
		/// この製図面の下位にレイアウトが存在していて、
		/// それらのレイアウトをすべて手動で非表示状態に設定していない場合。
		/// </para>
		/// </exception>
		public abstract ShapeState State { get; set; }

		/// <summary>
		/// この製図面が現在の製図面かどうかを取得します。
		/// </summary>
		public abstract bool IsCurrent { get; }

		/// <summary>
		/// この製図面が属する図面を取得します。
		/// </summary>
		public abstract Document Document { get; }

		/// <summary>
		/// 図脚図のコレクションを取得します。
		/// </summary>
		public abstract LayoutCollection Layouts { get; }

		/// <summary>
		/// 製図面図のコレクションを取得します。
		/// </summary>
		public abstract ShapeCollection Shapes { get; }

		/// <summary>
		/// この製図面のユーザ原点を取得または設定します。
		/// </summary>
		public abstract Point2d UserOrigin { get; set; }

		/// <summary>
		/// この製図面の印刷範囲の左下隅を取得します。
		/// </summary>
		public abstract Point2d PrintRangeBottomLeft { get; }

		/// <summary>
		/// この製図面の印刷範囲の右上隅を取得します。
		/// </summary>
		public abstract Point2d PrintRangeTopRight { get; }

		/// <summary>
		/// この製図面のグリッドの設定を返します。
		/// </summary>
		public abstract GridSettings GridSettings { get; }

		/// <summary>
		/// この製図面の印刷範囲を設定します。
		/// </summary>
		/// <param name="point1">
		/// 製図面の印刷範囲の隅にしたい座標を指定します。
		/// </param>
		/// <param name="point2">
		/// point1の対角にある製図面の印刷範囲の隅にしたい座標を指定します。
		/// </param>
		public abstract void SetPrintRange(Point2d point1, Point2d point2);
	}

	/// <summary>
	/// 用紙製図面（用紙設定と図脚の集合）を表します。
	/// </summary>
	public abstract class Paper : Drawing
	{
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
		/// 印刷する縮尺の逆数を取得または設定します。
		/// </summary>
		/// <remarks>
		/// 縮尺が1/100ならば、100を設定します。
		/// 縮尺が50/100ならば、2を設定します。
		/// </remarks>
		public abstract double PrintScale { get; set; }
	}

	/// <summary>
	/// 部品図面（部品図としての設定と図脚の集合）を表します。
	/// </summary>
	public abstract class Part : Drawing
	{
	}

	/// <summary>
	/// 編集中の部品作図要素図面を表します。
	/// </summary>
	/// <remarks>
	/// 編集中の部品作図要素が存在しない場合には例外が発生します。
	/// </remarks>
	public abstract class EditingMasterDrawComponent : Drawing
	{
		/// <summary>
		/// 部品作図要素への参照を取得します。
		/// </summary>
		public abstract MasterDrawComponent MasterDrawComponent { get; }
	}
}
