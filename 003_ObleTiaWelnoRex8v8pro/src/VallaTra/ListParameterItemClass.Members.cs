/*
 * Adds the list contents and the selected index to a list parameter item. Both are read and
 * written through Module1 on the native item, and the command window is refreshed after each
 * change.
 */
using System;
using ObleTia.WelnoRex.Command;
namespace VallaTra {

    internal partial class ListParameterItemClass {
        public override unsafe string[] Items {
            get {
                EnsureObject();
                return Module1.GetParameterItemListItems(GetNativeParameterItem());
            }
            set {
                EnsureObject();
                if (value == null) {
                    throw new ArgumentNullException();
                }
                Module1.SetParameterItemListItems(GetNativeParameterItem(), value);
                UpdateCommandWindow();
            }
        }

        public override unsafe int SelectedIndex {
            get {
                EnsureObject();
                return Module1.GetParameterItemListIndex(GetNativeParameterItem());
            }
            set {
                EnsureObject();
                // A zero return means the index was rejected. The window is refreshed only after a
                // successful change.
                if (Module1.SetParameterItemListIndex(GetNativeParameterItem(), value) == 0) {
                    throw new ArgumentOutOfRangeException();
                }
                UpdateCommandWindow();
            }
        }
    }
}
