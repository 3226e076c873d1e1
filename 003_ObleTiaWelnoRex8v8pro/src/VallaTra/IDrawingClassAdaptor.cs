/*
 * Native access to a drawing wrapper; Paper and Drawing share value 0, so they compare equal.
 */
namespace VallaTra
{
	internal interface IDrawingClassAdaptor
	{
		enum DrawingClassType
		{
			Drawing = 0,
			Paper = Drawing,
			Part = 1,
			MasterDrawComponent = 2,
		}

		unsafe DrawingFeatureBase* GetNativeDrawingFeature();

		void EnsureObject();

		void ClearObject();
	}
}
