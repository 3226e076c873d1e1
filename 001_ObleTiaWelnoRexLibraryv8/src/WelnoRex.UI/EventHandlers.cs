namespace ObleTia.WelnoRex.UI
{
	/// <summary>
	/// TabViewEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している TabViewEventArgs</param>
	public delegate void TabViewEventHandler(object sender, TabViewEventArgs e);

	/// <summary>
	/// WindowEventArgs を引数にとるイベントを処理するメソッドを表します。
	/// </summary>
	/// <param name="sender">イベントのソース</param>
	/// <param name="e">イベントデータを格納している WindowEventArgs</param>
	public delegate void WindowEventHandler(object sender, WindowEventArgs e);
}
