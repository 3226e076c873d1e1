namespace ObleTia.WelnoRex
{
	/// <summary>
	/// SetScale takes a single value, while ScaleX and ScaleY are set separately and may differ.
	/// </summary>
	public abstract class DrawComponentShape : Shape
	{
		// 부품도면
		public abstract ObleTia.WelnoRex.MasterDrawComponent Master { get; set; }
		// 부품도면을 삽입시킬 위치
		public abstract ObleTia.WelnoRex.Geometry.Point2d Point { get; set; }
		// 부품도면의 각도
		public abstract double Angle { get; set; }
		// 부품도면의 스케일,X
		public abstract double ScaleX { get; set; }
		// 부품도면의 스케일,Y
		public abstract double ScaleY { get; set; }
		//마스터 도면의 ID
		public abstract int MasterID { get; set; }

		// 부품도면 스케일 설정
		public abstract void SetScale(double scale);
	}
}
