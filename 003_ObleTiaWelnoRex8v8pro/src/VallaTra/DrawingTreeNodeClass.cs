/*
 * Holds a drawing-bar selection as a drawing and an optional layout. Every read checks the bar and
 * whichever of the two objects is present again, so the checks run when the node is read, not when
 * it is built.
 */
using ObleTia.WelnoRex;
using ObleTia.WelnoRex.UI;
namespace VallaTra
{
	internal class DrawingTreeNodeClass : DrawingTreeNode
	{
		protected DrawingBarClass drawingBar;

		protected Drawing drawing;

		protected Layout layout;


		public override Drawing Drawing
		{
			get
			{
				this.EnsureObject();
				return this.drawing;
			}
		}

		public override Layout Layout
		{
			get
			{
				this.EnsureObject();
				return this.layout;
			}
		}
		public void EnsureObject()
		{
			this.drawingBar.EnsureObject();
         Drawing drawing = this.drawing;
         // Drawing and layout may each be null, because the bar can report a drawing with no
         // layout. The drawing is checked through IDrawingClassAdaptor, so any drawing class that
         // implements it is accepted.
         if(drawing != null)
         {
            ((IDrawingClassAdaptor)drawing).EnsureObject();
         }
         Layout layout = this.layout;
         if(layout != null)
         {
            ((LayoutClass)layout).EnsureObject();
         }
		}
		public DrawingTreeNodeClass(DrawingBarClass drawingBar, Drawing drawing, Layout layout)
		{
			this.drawingBar = drawingBar;
			this.drawing = drawing;
			this.layout = layout;
		}
	}

}
