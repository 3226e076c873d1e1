/*
 * Finds this toolbar's native object on the main window by toolbarID.
 */
namespace VallaTra;

internal unsafe partial class ToolBarClass
{
    public CBCGPToolBar* GetNativeToolBar()
    {
        return Module1.GetToolBarByID(Module1.AfxGetMainWnd(), toolbarID);
    }
}
