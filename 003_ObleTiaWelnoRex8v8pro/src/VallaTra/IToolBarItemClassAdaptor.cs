/*
 * Exposes a toolbar item wrapper's native button and its validity check.
 */
namespace VallaTra
{
	internal interface IToolBarItemClassAdaptor
	{
		unsafe CBCGPToolbarButton* GetNativeToolbarButton();

		void EnsureObject();
	}
}
