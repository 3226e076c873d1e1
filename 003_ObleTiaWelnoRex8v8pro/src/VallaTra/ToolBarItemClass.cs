/*
 * Wraps native toolbar buttons as separator, combo box or plain button items. GetToolBarItemType
 * picks the kind from a button's style bit and runtime class. Each of the four wrapper classes
 * holds the owning ToolBarClass and the button pointer. Every wrapper's EnsureObject goes through
 * the shared EnsureButton, which treats the item as disposed when the toolbar is missing or no
 * longer lists the button.
 */
using ObleTia.WelnoRex.UI;
using System;
namespace VallaTra
{
	/// <summary>
	/// General wrapper; the three typed classes below hold the same two fields.
	/// </summary>
	internal unsafe class ToolBarItemClass : ToolBarItem, IToolBarItemClassAdaptor
	{
		protected ToolBarClass toolbar;

		protected CBCGPToolbarButton* button;

		public CBCGPToolbarButton* GetNativeToolbarButton()
		{
			return this.button;
		}
		public void EnsureObject()
		{
			ToolBarItemClass.EnsureButton(this.toolbar, this.button);
		}
		public ToolBarItemClass(ToolBarClass toolbar, CBCGPToolbarButton* button)
		{
			this.toolbar = toolbar;
			this.button = button;
		}

      public static ToolBarItemType GetToolBarItemType(CBCGPToolbarButton* button)
      {
         // The style bit is tested first, so a button with bit 1 set is a separator whatever its
         // runtime class.
         if ((Module1.GetToolBarButtonStyle(button) & 1) != 0)
         {
            return ToolBarItemType.Separator;
         }
         // A non-null result from ashv for the combo box runtime class makes the item a combo box;
         // anything else is a plain button.
         if (Module1.ashv(Module1.GetToolbarComboBoxButtonRuntimeClass(), (CObject*)button) != null)
         {
            return ToolBarItemType.ComboBox;
         }
         return ToolBarItemType.Button;
      }

      public static void EnsureButton(ToolBarClass toolbar, CBCGPToolbarButton* button)
      {
         if (toolbar == null)
         {
            throw new ObjectDisposedException("");
         }
         toolbar.EnsureObject();
         // An index of -1 means the toolbar no longer has this button, so a stale pointer is
         // reported as disposed instead of being used.
         if (Module1.GetToolBarButtonIndex(toolbar.GetNativeToolBar(), button) == -1)
         {
            throw new ObjectDisposedException("");
         }
      }
	}

	internal unsafe class ToolBarButtonItemClass : ToolBarButtonItem, IToolBarItemClassAdaptor
	{
		protected ToolBarClass toolbar;

		protected CBCGPToolbarButton* button;

		public CBCGPToolbarButton* GetNativeToolbarButton()
		{
			return this.button;
		}
		public void EnsureObject()
		{
			ToolBarItemClass.EnsureButton(this.toolbar, this.button);
		}
		public ToolBarButtonItemClass(ToolBarClass toolbar, CBCGPToolbarButton* button)
		{
			this.toolbar = toolbar;
			this.button = button;
		}
	}

	internal unsafe class ToolBarComboBoxItemClass : ToolBarComboBoxItem, IToolBarItemClassAdaptor
	{
		protected ToolBarClass toolbar;

		protected CBCGPToolbarButton* button;

		public CBCGPToolbarButton* GetNativeToolbarButton()
		{
			return this.button;
		}
		public void EnsureObject()
		{
			ToolBarItemClass.EnsureButton(this.toolbar, this.button);
		}
		public ToolBarComboBoxItemClass(ToolBarClass toolbar, CBCGPToolbarButton* button)
		{
			this.toolbar = toolbar;
			this.button = button;
		}
	}

	internal unsafe class ToolBarSeparatorItemClass : ToolBarSeparatorItem, IToolBarItemClassAdaptor
	{
		protected ToolBarClass toolbar;

		protected CBCGPToolbarButton* button;

		public CBCGPToolbarButton* GetNativeToolbarButton()
		{
			return this.button;
		}
		public void EnsureObject()
		{
			ToolBarItemClass.EnsureButton(this.toolbar, this.button);
		}
		public ToolBarSeparatorItemClass(ToolBarClass toolbar, CBCGPToolbarButton* button)
		{
			this.toolbar = toolbar;
			this.button = button;
		}
	}

}
