/*
 * Passes the class and object straight to ashv and returns its result unchanged.
 */
using ATL;

internal unsafe partial class Module1
{
	public static CObject* AfxDynamicDownCast(CRuntimeClass* pClass, CObject* pObject)
	{
		return ashv(pClass, pObject);
	}
}
