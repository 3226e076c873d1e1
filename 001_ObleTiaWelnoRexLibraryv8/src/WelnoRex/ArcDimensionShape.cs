namespace ObleTia.WelnoRex
{
	/// <summary>
	/// The arc is fixed by CenterPoint, Radius, StartAngle and EndAngle rather than by the three
	/// points AngularDimensionShape uses. The value is formatted as a length through
	/// LengthUnitFormatType, LengthScale and LengthRound, not as an angle, so changing the angles
	/// changes the reported length. SeparateText and ArcSymbolPositionType affect only the text. As
	/// in AngularDimensionShape, each projection-line style has a Use flag, an item and a number
	/// property, and nothing here ties them together. Every member is abstract.
	/// </summary>
	public abstract class ArcDimensionShape : DimensionShape
	{
		// 속성
		// 호 치수선을 그리는 데 사용되는 점 얻기/설정
		public abstract ObleTia.WelnoRex.Geometry.Point2d CenterPoint { get; set; }
		// 치수선의 반지름 얻기/설정
		public abstract double Radius { get; set; }
		// 호 치수선의 시작 각도 얻기/설정
		public abstract double StartAngle { get; set; }
		// 호 치수선의 끝 각도 얻기/설정
		public abstract double EndAngle { get; set; }
		// 호 치수선을 호 몸체에서부터 연장할 길이 얻기/설정
		public abstract double ProjectionLineLength { get; set; }
		// 시작점에서부터 치수선을 그릴지의 여부 얻기/설정
		public abstract bool ShowStartDimensionLine { get; set; }
		// 끝점에서부터 치수선을 그릴지의 여부 얻기/설정
		public abstract bool ShowEndDimensionLine { get; set; }
		// 치수선 시작점에 표시될 화살표 종류 얻기/설정 
		public abstract ArrowType StartArrowType { get; set; }
		// 치수선 끝점에 표시될 화살표 종류 얻기/설정 
		public abstract ArrowType EndArrowType { get; set; }
		// 수선 시작점에 표시될 화살표 크기 얻기/설정
		public abstract double StartArrowSize { get; set; }
		// 수선 끝점에 표시될 화살표 크기 얻기/설정
		public abstract double EndArrowSize { get; set; }
		// 치수선의 화살표가 그려지는 방향 얻기/설정 
		public abstract DimensionArrowPosition ArrowPosition { get; set; }
		// 치수선 시점 위치에서 치수선이 설정된 점 선상에서 각 치수선의 끝점이 존재하는 곳까지의 길이 얻기/설정 
		public abstract double StartOutsideLength { get; set; }
		// 치수선 끝점 위치에서 치수선이 설정된 점 선상에서 각 치수선의 끝점이 존재하는 곳까지의 길이 얻기/설정 
		public abstract double EndOutsideLength { get; set; }
		// 치수선의 형태 얻기/설정 
		// 지정된 형태는 치수문자열이 그려질 위치에 따라 달라진다
		//
		// [중리치수선의 치수문자열이 중간에 위치하는 경우]
		// - ProjectionLineMode.Normal: 2개 
		// - ProjectionLineMode.OutsideReverse: 4개
		//
		// [외부치수선의 치수문자열이 중간에 위치하는 경우]
		// - ProjectionLineMode.Normal: 4개
		// - ProjectionLineMode.OutsideReverse: 2개
		public abstract ProjectionLineMode ProjectionLineMode { get; set; }
		// 두개의 치수선 시점 위치 얻기/설정 
		public abstract double StartProjectionLineOffset { get; set; }
		// 두개의 치수선 끝점 위치 얻기/설정 
		public abstract double EndProjectionLineOffset { get; set; }
		// 두개의 치수선 시점 위치에서 치수선 끝점 위치까지의 길이 얻기/설정 
		public abstract double StartProjectionLineExtension { get; set; }
		// 두개의 치수선 끝점 위치에서 치수선 끝점 위치까지의 길이 얻기/설정 
		public abstract double EndProjectionLineExtension { get; set; }
		// 시작점에서부터 치수선을 그릴지의 여부 얻기/설정
		public abstract bool ShowStartProjectionLine { get; set; }
		// 끝점에서부터 치수선을 그릴지의 여부 얻기/설정
		public abstract bool ShowEndProjectionLine { get; set; }
		// 호 치수선 치수문자열이 삽입될 치수선 얻기/설정 
		public abstract ArcDimensionProjectionLineRadialMode ArcDimensionProjectionLineRadialMode { get; set; }
		// 치수 단위 포맷 얻기/설정 
		public abstract LengthUnitFormatType LengthUnitFormatType { get; set; }
		// 치수 스케일 얻기/설정
		public abstract double LengthScale { get; set; }
		// 치수 라운드 얻기/설정
		public abstract double LengthRound { get; set; }
		// 치수 보조문자 표시 얻기/설정
		public abstract DimensionSeparateTextType SeparateText { get; set; }
		// 호치수에서 호기호의 위치 설정
		public abstract ArcSymbolPositionType ArcSymbolPositionType { get; set; }
		
		//치수선 색상 사용 여부 얻기/설정
		public abstract bool UseProjectionLineColor {get; set;}
		//치수선 색상 얻기/설정
		public abstract ColorItem ProjectionLineColor {get; set;}
		//치수선 선종 사용 여부 얻기/설정
		public abstract bool UseProjectionLineLinetype {get; set;}
		//치수선 선종 얻기/설정
		public abstract LinetypeItem ProjectionLineLinetype {get; set;}
		//치수선 선폭 사용 여부 얻기/설정
		public abstract bool UseProjectionLineLinewidth {get; set;}
		//치수선 선폭 얻기/설정
		public abstract LinewidthItem ProjectionLineLinewidth {get; set;}
		
		//치수선 색상 번호 얻기/설정
		public abstract int ProjectionLineColorNumber {get; set;}
		//치수선 선종 번호 얻기/설정
		public abstract int ProjectionLineLinetypeNumber {get; set;}
		//치수선 선폭 번호 얻기/설정
		public abstract int ProjectionLineLinewidthNumber {get; set;}
	}
}
