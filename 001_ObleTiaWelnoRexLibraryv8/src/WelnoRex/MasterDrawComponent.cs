using System;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// BeginEdit and EndEdit bracket an edit session. DrawingInEdit returns the same
	/// EditingMasterDrawComponent type as BeginEdit.
	/// </summary>
	public abstract class MasterDrawComponent
	{
		// 부품도면 ID
		public abstract int ID { get; }
		// 부품도면 이름
		public abstract string Name { get; set; }
		// 부품도면 내부에 포함된 도형
		public abstract ObleTia.WelnoRex.MasterDrawComponentShapeItemCollection Shapes { get; }
		// 부품도면 속성
		public abstract ObleTia.WelnoRex.ShapeAttributeCollection Attributes { get; }
		//부품도면이 사용될 문서
		public abstract ObleTia.WelnoRex.Document Document { get; }
		// 부품도면이 다른 도형에 사용되고 있는지 여부
		public abstract bool IsInUse { get; }
		// 부품도면 편집 개체
		public abstract ObleTia.WelnoRex.EditingMasterDrawComponent DrawingInEdit { get; }
		// 부품도면 삽입시 속성값 대화상자 표시 여부
		public abstract bool AttributePrompt {get; set;}
		
		/// <summary>
		/// The result is a raw nint handle, not a managed image object.
		/// </summary>
		public abstract nint GetThumbnailHBitmap(int width, int height, int backColor);
		// 부품도면 편집 시작
		public abstract ObleTia.WelnoRex.EditingMasterDrawComponent BeginEdit();
		// 부품도면 편집 완료
		public abstract void EndEdit();
	}
}
