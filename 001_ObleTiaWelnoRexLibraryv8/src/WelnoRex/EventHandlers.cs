namespace ObleTia.WelnoRex
{
	/// <summary>
	/// DocumentEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している DocumentEventArgs</param>
	public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

	/// <summary>
	/// DocumentBeforeSaveEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している DocumentBeforeSaveEventArgs</param>
	public delegate void DocumentBeforeSaveEventHandler(object sender, DocumentBeforeSaveEventArgs e);

	/// <summary>
	/// DocumentPrintEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している DocumentPrintEventArgs</param>
	public delegate void DocumentPrintEventHandler(object sender, DocumentPrintEventArgs e);

	/// <summary>
	/// LayerEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LayerEventArgs</param>
	public delegate void LayerEventHandler(object sender, LayerEventArgs e);

	/// <summary>
	/// CurrentLayerChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している CurrentLayerChangedEventArgs</param>
	public delegate void CurrentLayerChangedEventHandler(object sender, CurrentLayerChangedEventArgs e);

	/// <summary>
	/// LayerChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LayerChangedEventArgs</param>
	public delegate void LayerChangedEventHandler(object sender, LayerChangedEventArgs e);

	/// <summary>
	/// LayerDeletingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LayerDeletingEventArgs</param>
	public delegate void LayerDeletingEventHandler(object sender, LayerDeletingEventArgs e);

	/// <summary>
	/// DrawingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している DrawingEventArgs</param>
	public delegate void DrawingEventHandler(object sender, DrawingEventArgs e);

	/// <summary>
	/// CurrentDrawingChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している CurrentDrawingChangedEventArgs</param>
	public delegate void CurrentDrawingChangedEventHandler(object sender, CurrentDrawingChangedEventArgs e);

	/// <summary>
	/// DrawingChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している DrawingChangedEventArgs</param>
	public delegate void DrawingChangedEventHandler(object sender, DrawingChangedEventArgs e);

	/// <summary>
	/// DrawingDeletingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している DrawingDeletingEventArgs</param>
	public delegate void DrawingDeletingEventHandler(object sender, DrawingDeletingEventArgs e);

	/// <summary>
	/// LayoutEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LayoutEventArgs</param>
	public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);

	/// <summary>
	/// LayoutChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LayoutChangedEventArgs</param>
	public delegate void LayoutChangedEventHandler(object sender, LayoutChangedEventArgs e);

	/// <summary>
	/// LayoutDeletingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LayoutDeletingEventArgs</param>
	public delegate void LayoutDeletingEventHandler(object sender, LayoutDeletingEventArgs e);

	/// <summary>
	/// ColorsChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している ColorsChangedEventArgs</param>
	public delegate void ColorsChangedEventHandler(object sender, ColorsChangedEventArgs e);

	/// <summary>
	/// ColorItemEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している ColorItemEventArgs</param>
	public delegate void ColorItemEventHandler(object sender, ColorItemEventArgs e);

	/// <summary>
	/// LinetypesChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LinetypesChangedEventArgs</param>
	public delegate void LinetypesChangedEventHandler(object sender, LinetypesChangedEventArgs e);

	/// <summary>
	/// LinetypeItemEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LinetypeItemEventArgs</param>
	public delegate void LinetypeItemEventHandler(object sender, LinetypeItemEventArgs e);

	/// <summary>
	/// LinetypeItemDeletingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LinetypeItemDeletingEventArgs</param>
	public delegate void LinetypeItemDeletingEventHandler(object sender, LinetypeItemDeletingEventArgs e);

	/// <summary>
	/// LinewidthsChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LinewidthsChangedEventArgs</param>
	public delegate void LinewidthsChangedEventHandler(object sender, LinewidthsChangedEventArgs e);

	/// <summary>
	/// LinewidthItemEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している LinewidthItemEventArgs</param>
	public delegate void LinewidthItemEventHandler(object sender, LinewidthItemEventArgs e);

	/// <summary>
	/// ShapeSettingsEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している ShapeSettingsEventArgs</param>
	public delegate void ShapeSettingsEventHandler(object sender, ShapeSettingsEventArgs e);

	/// <summary>
	/// ShapeSettingsStyleEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している ShapeSettingsStyleEventArgs</param>
	public delegate void ShapeSettingsStyleEventHandler(object sender, ShapeSettingsStyleEventArgs e);

	/// <summary>
	/// ShapeSettingsStyleDeletingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している ShapeSettingsStyleDeletingEventArgs</param>
	public delegate void ShapeSettingsStyleDeletingEventHandler(object sender, ShapeSettingsStyleDeletingEventArgs e);

	/// <summary>
	/// MasterDrawComponentEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している MasterDrawComponentEventArgs</param>
	public delegate void MasterDrawComponentEventHandler(object sender, MasterDrawComponentEventArgs e);

	/// <summary>
	/// MasterDrawComponentDeletingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している MasterDrawComponentDeletingEventArgs</param>
	public delegate void MasterDrawComponentDeletingEventHandler(object sender, MasterDrawComponentDeletingEventArgs e);

	/// <summary>
	/// ShapeEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している ShapeEventArgs</param>
	public delegate void ShapeEventHandler(object sender, ShapeEventArgs e);

	/// <summary>
	/// SelectionChangedEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している SelectionChangedEventArgs</param>
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	/// <summary>
	/// ShapePrintingEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している ShapePrintingEventArgs</param>
	public delegate void ShapePrintingEventHandler(object sender, ShapePrintingEventArgs e);
}
