/*
 * Wraps the main frame's native drawing bar, fetched again from the main window on each access.
 * Its current selection becomes a tree node that holds a drawing of the active document and, when
 * there is one, a layout.
 */
using ObleTia.WelnoRex.UI;
using System;
namespace VallaTra
{
	internal class DrawingBarClass : DrawingBar
	{

      public DrawingBarClass()
      {
      }
		public unsafe void EnsureObject()
		{
			if (this.GetNativeBar() == null)
			{
				throw new ObjectDisposedException("");
			}
		}

      public override unsafe DrawingTreeNode SelectedNode
      {
         get
         {
            EnsureObject();
            int layoutId;
            int drawingId = Module1.GetDrawingBarSelection(this.GetNativeBar(), out layoutId);
            // A drawing ID of -1 counts as no selection and gives null. A layout ID of -1 leaves
            // the node's layout null, so the selection (5, -1) yields a node for drawing 5 with no
            // layout.
            if (drawingId == -1)
            {
               return null;
            }
            DocumentClass doc = GetDocument(GetActiveDocument());
            return new DrawingTreeNodeClass(this, doc.GetDrawingByID(drawingId), layoutId == -1 ? null : doc.GetLayoutByID(layoutId));
         }
      }

      public unsafe CDrawingBar* GetNativeBar()
      {
         return Module1.GetMainFrameDrawingBar(Module1.AfxGetMainWnd());
      }
	}

}
