/*
 * Exposes a tab view wrapper's native view and window handle.
 */
namespace VallaTra
{
	internal interface ITabViewClassAdaptor
	{
		unsafe CDJ2BaseView* GetNativeView();

		unsafe HWND__* GetNativeHWnd();

		void EnsureObject();
	}
}
