namespace ObleTia.WelnoRex
{
	/// <summary>
	/// ID has no setter, unlike DrawComponentShape.MasterID. Ungroup returns nothing.
	/// </summary>
	public abstract class DrawGroupShape : Shape
	{
		// 속성
		// 그룹도형 ID
		public abstract int ID { get; }
		// 그룹도형의 내부에 포함된 도형
		public abstract ObleTia.WelnoRex.DrawGroupShapeItemCollection Shapes { get; }

		// 메서드
		// 그룹을 해제한다.
		public abstract void Ungroup();
	}
}
