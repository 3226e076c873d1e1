namespace ObleTia.WelnoRex
{
	/// <summary>
	/// GetCellText and SetCellText indices are bounded by MaxRowCount and MaxColumnCount.
	/// TrySetText reports its outcome as a bool, unlike the Text setter.
	/// </summary>
	public abstract class ToleranceShape : DimensionShape
	{
		// 속성
		// 공차 도형을 삽입시킬 위치 얻기/설정
		public abstract ObleTia.WelnoRex.Geometry.Point2d Point { get; set; }
		// 공차 문자열 얻기/설정
		public abstract string Text { get; set; }
		// 최대 행 수 얻기
		public abstract int MaxRowCount { get; }
		// 최대 열 수 얻기
		public abstract int MaxColumnCount { get; }

		// 메서드
		// 지정한 셀의 문자열을 얻는다.
		public abstract string GetCellText(int row, int column);
		// 지정한 셀의 문자열을 설정한다.
		public abstract void SetCellText(int row, int column, string text);
		// 공차 문자열 설정을 시도한다.
		public abstract bool TrySetText(string text);
	}
}
