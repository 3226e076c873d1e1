using System;
using ObleTia.WelnoRex;

namespace ObleTia.WelnoRex
{
	/// <summary>
	/// Every member is abstract except the events and their On* raisers. A subclass owns all state
	/// and must call the On* methods itself, because nothing in this class raises an event on its
	/// own. The settings objects are get-only references, while the current style names are
	/// settable strings, so a style is selected by name. SaveAs has two overloads, one taking an
	/// explicit FileFormat.
	/// </summary>
	public abstract class Document
	{
		// 속성
		// 문서의 이름을 반환한다.
		// 읽기 전용
		public abstract string Name { get; }
		// 문서의 전체 이름을 반환한다.
		// 읽기 전용
		// ex) C: UsersWorkDocument Name.RPC8
		public abstract string FullName { get; }
		// 문서가 저장,로드됬는지 여부표시
		public abstract bool Saved { get; }
		// 문서의 전체 레이어를 반환한다.
		public abstract LayerTable LayerTable { get; }
		// 색상 컬렉션
		public abstract ColorItemCollection Colors { get; }
		// 선폭 컬렉션
		public abstract LinewidthItemCollection Linewidths { get; }
		// 선종 컬렉션
		public abstract LinetypeItemCollection Linetypes { get; }
		// 부품도면 컬렉션
		public abstract MasterDrawComponentCollection MasterDrawComponents { get; }
		// 커스팀 해치 컬렉션
		public abstract CustomHatchCollection CustomHatchs { get; }
		// 선택되어 있는 도형들을 관리하는 매니저 반환 
		public abstract SelectionManager SelectionManager { get; }
		// 문서 취소 관리자 
		public abstract UndoManager UndoManager { get; }
		// 도면 컬렉션
		public abstract DrawingCollection Drawings { get; }
		// 현재 도면 얻기/설정
		public abstract Drawing CurrentDrawing { get; set; }
		// 현재 모형/배치 화면(도면) 을 얻거나 설정한다.
		public abstract Layout CurrentLayout { get; set; }
		// 기본도형 설정 얻기(읽기전용)
		public abstract BasicShapeSettings BasicShapeSettings { get; }
		// 마커 도형 설정 얻기(읽기전용)
		public abstract PointMarkerSettings PointMarkerSettings { get; }
		// 문자 설정 얻기(읽기전용)
		public abstract TextSettings TextSettings { get; }
		// 풍선 도형 설정 얻기(읽기전용)
		public abstract BalloonSettings BalloonSettings { get; }
		// 인출선 도형 설정 얻기(읽기전용)
		public abstract LeadSettings LeadSettings { get; }
		// 치수선 도형 설정 얻기(읽기전용)
		public abstract DimensionSettings DimensionSettings { get; }
		// 해치 도형 설정 얻기(읽기전용)
		public abstract HatchSettings HatchSettings { get; }
		// 기본도형 설정 스타일 컬렉션
		public abstract ShapeSettingsStyleCollection BasicShapeSettingsStyles { get; }
		// 마커 도형 설정 스타일 컬렉션
		public abstract ShapeSettingsStyleCollection PointMarkerSettingsStyles { get; }
		// 문자 설정 스타일 컬렉션
		public abstract ShapeSettingsStyleCollection TextSettingsStyles { get; }
		// 인출선 도형 설정 스타일 컬렉션
		public abstract ShapeSettingsStyleCollection LeadSettingsStyles { get; }
		// 풍선 도형 설정 스타일 컬렉션
		public abstract ShapeSettingsStyleCollection BalloonSettingsStyles { get; }
		// 치수선 도형 설정 스타일 컬렉션
		public abstract ShapeSettingsStyleCollection DimensionSettingsStyles { get; }
		// 해치 도형 설정 스타일 컬렉션
		public abstract ShapeSettingsStyleCollection HatchSettingsStyles { get; }
		// 현재 기본도형 설정 스타일 이름
		public abstract string CurrentBasicShapeStyleName { get; set; }
		// 현재 마커도형 설정 스타일 이름
		public abstract string CurrentPointMarkerStyleName { get; set; }
		// 현재 문자 설정 스타일 이름
		public abstract string CurrentTextStyleName { get; set; }
		// 현재 인출선 설정 스타일 이름
		public abstract string CurrentLeadStyleName { get; set; }
		// 현재 풍선 설정 스타일 이름
		public abstract string CurrentBalloonStyleName { get; set; }
		// 현재 치수선 설정 스타일 이름
		public abstract string CurrentDimensionStyleName { get; set; }
		// 현재 해치 설정 스타일 이름
		public abstract string CurrentHatchStyleName { get; set; }
		// 도면 인쇄 설정 반환 
		public abstract PrintSettings PrintSettings { get; }
		// 문서의 요약 정보
		public abstract SummaryInfo SummaryInfo { get; }
		
		// 속성 탐색기 관련 표시정보
		//   도면 출력시 종이의 선폭 표시 방식
		public abstract LineDisplayMode PaperLinewidthDisplayMode {get; set;}
		//   도면 출력시 종이의 선종 표시 방식
		public abstract LineDisplayMode PaperLinetypeDisplayMode {get; set;}
		//   도면 출력시 도형의 선폭 표시 방식
		public abstract LineDisplayMode PartLinewidthDisplayMode {get; set;}
		//   도면 출력시 도형의 선종 표시 방식
		public abstract LineDisplayMode PartLinetypeDisplayMode {get; set;}
		//   도면 선 끝점 모양
		public abstract LineCapMode LineCapMode {get; set;}
		//   도면 선 조인트 모양
		public abstract LineJoinMode LineJoinMode {get; set;}
		
		// 문서 단위		
		//   치수 단위 포맷
		public abstract LengthUnitFormatType LengthUnitFormatType {get; set;}
		//   치수 정밀도
		public abstract int LengthPrecision {get; set;}
		//   각도 단위 포맷
		public abstract AngleUnitFormatType AngleUnitFormatType {get; set;}
		//   각도 정밀도
		public abstract int AnglePrecision {get; set;}
		
		//선종 스케일 모드
		public abstract LinetypeScalingMode LinetypeScalingMode {get; set;}
		//선종 스케일 팩터
		public abstract double LinetypeScaleFactor {get; set;}
		
		// 파일 포맷
		public abstract FileFormat FileFormat {get;}

		///<summary>버전 정보</summary>
		public abstract string Version {get;}

		///<summary>점을 그리는 크기</summary>
		public abstract int DotSize {get; set;}
		
		///<summary>템플릿 파일을 <see cref="ObleTia.WelnoRex.Document"/> 객체로 반환합니다. </summary>
		public abstract ObleTia.WelnoRex.Document TemplateDocument {get;}
		///<summary>템플릿을 사용한 도면 작성 시, 템플릿으로 사용할 파일 이름을 지정하거나 찾습니다.</summary>
		public abstract String TemplateFileName {get; set;}
		
		// 문서 메서드
		// 이 문서를 닫는다.
		public abstract void Close();
		
		// RPC8 포맷으로 저장
		public abstract void Save();
		// 해당 경로에 RPC8 포맷으로 저장
		// ex)fileName: C:\Works\Document.RPC8
		public abstract void SaveAs(string fileName);
		
		// PDF 포맷으로 저장
		//fileName: PDF 저장 파일 경로
		//userPasswd: User 암호, 없을 경우 null 설정
		//ownerPasswd:Owner 암호
		//permissionFlags: Permission 사용 여부: 여러개 설정 시 or(|) 조건으로 설정
		//embeddedFileNames: 함께 저장할 파일 한 개 또는 배열로 설정
		public abstract void SaveAsPdf(string fileName, string userPasswd, string ownerPasswd, PdfPermissionFlags permissionFlags, string[] embeddedFileNames);
		
		// 이 문서를 활성화 시킨다.
		public abstract void Activate();
		// 인쇄
		public abstract void PrintOut(string printerName, int copies);
		// 인쇄 미리보기
		public abstract void PrintPreview();
		
		// 번호로 도형을 찾는다.
		public abstract Shape GetShapeByNumber(int number);
		/// <summary>
		/// Returns a Shape rather than void, so use the returned reference after adding instead of
		/// assuming it is the argument.
		/// </summary>
		public abstract Shape AddShape(Shape shape, Drawing drawing);
		/// <summary>
		/// Takes an int id, whereas GetShapeByID and UpdateShape take nint. An id from those must
		/// fit in int before it can be passed here.
		/// </summary>
		public abstract void RemoveShape(int id);
		/// <summary>
		/// Reports validity as a bool.
		/// </summary>
		public abstract bool IsValidShape(Shape shape);
		/// <summary>
		/// IDs here are nint and are separate from the int number that GetShapeByNumber takes, so
		/// do not mix the two lookups.
		/// </summary>
		public abstract Shape GetShapeByID(nint id);
		/// <summary>
		/// Takes both the id and a shape and returns a Shape. Use the returned value as the stored
		/// one.
		/// </summary>
		public abstract Shape UpdateShape(nint id, Shape shape);
		
		///<summary>지정된 파일 형식에 따라 문서를 저장합니다</summary>
		public abstract void SaveAs(string fileName, ObleTia.WelnoRex.FileFormat format);

		// 이벤트
		// 문서 저장 후
		public event EventHandler AfterSave;
		/// <summary>
		/// Each raiser packs sender and args into a new object array for EventHelper.Invoke. An
		/// override that does not call the base method stops the event from being raised.
		/// </summary>
		protected virtual void OnAfterSave(EventArgs e)
		{
			// The event field is passed as it is, with no null check in this method. What happens
			// with no subscribers is decided inside EventHelper.Invoke.
			EventHelper.Invoke(AfterSave, new object[] { this, e });
		}

		// 문서 저장 전
		public event DocumentBeforeSaveEventHandler BeforeSave;
		/// <summary>
		/// Passes DocumentBeforeSaveEventArgs, so data about the pending save travels in e, unlike
		/// AfterSave, which gets plain EventArgs.
		/// </summary>
		protected virtual void OnBeforeSave(DocumentBeforeSaveEventArgs e)
		{
			EventHelper.Invoke(BeforeSave, new object[] { this, e });
		}

		// 현재 도면 변경
		public event CurrentDrawingChangedEventHandler CurrentDrawingChanged;
		protected virtual void OnCurrentDrawingChanged(CurrentDrawingChangedEventArgs e)
		{
			EventHelper.Invoke(CurrentDrawingChanged, new object[] { this, e });
		}

		// 도면 추가
		public event DrawingEventHandler DrawingAdded;
		protected virtual void OnDrawingAdded(DrawingEventArgs e)
		{
			EventHelper.Invoke(DrawingAdded, new object[] { this, e });
		}

		// 도면 변경
		public event DrawingChangedEventHandler DrawingChanged;
		protected virtual void OnDrawingChanged(DrawingChangedEventArgs e)
		{
			EventHelper.Invoke(DrawingChanged, new object[] { this, e });
		}

		// 도면 삭제 중
		public event DrawingDeletingEventHandler DrawingDeleting;
		protected virtual void OnDrawingDeleting(DrawingDeletingEventArgs e)
		{
			EventHelper.Invoke(DrawingDeleting, new object[] { this, e });
		}

		// 레이아웃 추가
		public event LayoutEventHandler LayoutAdded;
		protected virtual void OnLayoutAdded(LayoutEventArgs e)
		{
			EventHelper.Invoke(LayoutAdded, new object[] { this, e });
		}

		// 레이아웃 변경
		public event LayoutChangedEventHandler LayoutChanged;
		protected virtual void OnLayoutChanged(LayoutChangedEventArgs e)
		{
			EventHelper.Invoke(LayoutChanged, new object[] { this, e });
		}

		// 레이아웃 삭제 중
		public event LayoutDeletingEventHandler LayoutDeleting;
		protected virtual void OnLayoutDeleting(LayoutDeletingEventArgs e)
		{
			EventHelper.Invoke(LayoutDeleting, new object[] { this, e });
		}

		// 색상 컬렉션 변경
		public event ColorsChangedEventHandler ColorsChanged;
		protected virtual void OnColorsChanged(ColorsChangedEventArgs e)
		{
			EventHelper.Invoke(ColorsChanged, new object[] { this, e });
		}

		// 색상 항목 변경
		public event ColorItemEventHandler ColorItemChanged;
		protected virtual void OnColorItemChanged(ColorItemEventArgs e)
		{
			EventHelper.Invoke(ColorItemChanged, new object[] { this, e });
		}

		// 선종 컬렉션 변경
		public event LinetypesChangedEventHandler LinetypesChanged;
		protected virtual void OnLinetypesChanged(LinetypesChangedEventArgs e)
		{
			EventHelper.Invoke(LinetypesChanged, new object[] { this, e });
		}

		// 선종 항목 추가
		public event LinetypeItemEventHandler LinetypeItemAdded;
		/// <summary>
		/// LinetypeItemAdded and LinetypeItemChanged share LinetypeItemEventHandler, so one method
		/// can subscribe to both. The args type alone does not tell which event fired.
		/// </summary>
		protected virtual void OnLinetypeItemAdded(LinetypeItemEventArgs e)
		{
			EventHelper.Invoke(LinetypeItemAdded, new object[] { this, e });
		}

		// 선종 항목 변경
		public event LinetypeItemEventHandler LinetypeItemChanged;
		protected virtual void OnLinetypeItemChanged(LinetypeItemEventArgs e)
		{
			EventHelper.Invoke(LinetypeItemChanged, new object[] { this, e });
		}

		// 선종 항목 삭제 중
		public event LinetypeItemDeletingEventHandler LinetypeItemDeleting;
		protected virtual void OnLinetypeItemDeleting(LinetypeItemDeletingEventArgs e)
		{
			EventHelper.Invoke(LinetypeItemDeleting, new object[] { this, e });
		}

		// 선폭 컬렉션 변경
		public event LinewidthsChangedEventHandler LinewidthsChanged;
		protected virtual void OnLinewidthsChanged(LinewidthsChangedEventArgs e)
		{
			EventHelper.Invoke(LinewidthsChanged, new object[] { this, e });
		}

		// 선폭 항목 변경
		public event LinewidthItemEventHandler LinewidthItemChanged;
		protected virtual void OnLinewidthItemChanged(LinewidthItemEventArgs e)
		{
			EventHelper.Invoke(LinewidthItemChanged, new object[] { this, e });
		}

		// 도형 설정 변경
		public event ShapeSettingsEventHandler ShapeSettingsChanged;
		protected virtual void OnShapeSettingsChanged(ShapeSettingsEventArgs e)
		{
			EventHelper.Invoke(ShapeSettingsChanged, new object[] { this, e });
		}

		// 도형 설정 스타일 추가
		public event ShapeSettingsStyleEventHandler ShapeSettingsStyleAdded;
		/// <summary>
		/// ShapeSettingsStyleAdded, ShapeSettingsStyleChanged and CurrentShapeSettingsStyleChanged
		/// all use ShapeSettingsStyleEventHandler. A shared handler has to know which event it was
		/// attached to.
		/// </summary>
		protected virtual void OnShapeSettingsStyleAdded(ShapeSettingsStyleEventArgs e)
		{
			EventHelper.Invoke(ShapeSettingsStyleAdded, new object[] { this, e });
		}

		// 도형 설정 스타일 변경
		public event ShapeSettingsStyleEventHandler ShapeSettingsStyleChanged;
		protected virtual void OnShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e)
		{
			EventHelper.Invoke(ShapeSettingsStyleChanged, new object[] { this, e });
		}

		// 도형 설정 스타일 삭제 중
		public event ShapeSettingsStyleDeletingEventHandler ShapeSettingsStyleDeleting;
		protected virtual void OnShapeSettingsStyleDeleting(ShapeSettingsStyleDeletingEventArgs e)
		{
			EventHelper.Invoke(ShapeSettingsStyleDeleting, new object[] { this, e });
		}

		// 현재 도형 설정 스타일 변경
		public event ShapeSettingsStyleEventHandler CurrentShapeSettingsStyleChanged;
		protected virtual void OnCurrentShapeSettingsStyleChanged(ShapeSettingsStyleEventArgs e)
		{
			EventHelper.Invoke(CurrentShapeSettingsStyleChanged, new object[] { this, e });
		}

		// 부품도면 추가
		public event MasterDrawComponentEventHandler MasterDrawComponentAdded;
		protected virtual void OnMasterDrawComponentAdded(MasterDrawComponentEventArgs e)
		{
			EventHelper.Invoke(MasterDrawComponentAdded, new object[] { this, e });
		}

		// 부품도면 삭제 중
		public event MasterDrawComponentDeletingEventHandler MasterDrawComponentDeleting;
		protected virtual void OnMasterDrawComponentDeleting(MasterDrawComponentDeletingEventArgs e)
		{
			EventHelper.Invoke(MasterDrawComponentDeleting, new object[] { this, e });
		}

		// 도형 추가
		public event ShapeEventHandler ShapeAdded;
		/// <summary>
		/// ShapeAdded, ShapeChanged and ShapeDelete share ShapeEventHandler and ShapeEventArgs, so
		/// the args type cannot tell them apart.
		/// </summary>
		protected virtual void OnShapeAdded(ShapeEventArgs e)
		{
			EventHelper.Invoke(ShapeAdded, new object[] { this, e });
		}

		// 도형 변경
		public event ShapeEventHandler ShapeChanged;
		protected virtual void OnShapeChanged(ShapeEventArgs e)
		{
			EventHelper.Invoke(ShapeChanged, new object[] { this, e });
		}

		// 도형 삭제
		public event ShapeEventHandler ShapeDelete;
		protected virtual void OnShapeDelete(ShapeEventArgs e)
		{
			EventHelper.Invoke(ShapeDelete, new object[] { this, e });
		}

		// 도형 인쇄 중
		public event ShapePrintingEventHandler ShapePrinting;
		protected virtual void OnShapePrinting(ShapePrintingEventArgs e)
		{
			EventHelper.Invoke(ShapePrinting, new object[] { this, e });
		}

		// 인쇄 시작
		public event DocumentPrintEventHandler BeginPrint;
		/// <summary>
		/// BeginPrint and EndPrint share DocumentPrintEventHandler.
		/// </summary>
		protected virtual void OnBeginPrint(DocumentPrintEventArgs e)
		{
			EventHelper.Invoke(BeginPrint, new object[] { this, e });
		}

		// 인쇄 종료
		public event DocumentPrintEventHandler EndPrint;
		protected virtual void OnEndPrint(DocumentPrintEventArgs e)
		{
			EventHelper.Invoke(EndPrint, new object[] { this, e });
		}
	}
}
