/*
 * Hands out one sub-item per parameter type for a multiple parameter. Each sub-item is created on
 * first request and cached, so later calls return the same instance.
 */
using System;
using System.Collections.Generic;
using ObleTia.WelnoRex.Command;
namespace VallaTra {

    internal partial class MultipleParameterItemClass {
        public override ParameterItem GetParameterItem(ParameterItemType type) {
            EnsureObject();
            if (paramItems == null) {
                paramItems = new Dictionary<ParameterItemType, ParameterItem>();
            }
            if (paramItems.ContainsKey(type)) {
                return paramItems[type];
            }
            // Multiple cannot be nested inside itself. A type the factory cannot build also ends
            // in ArgumentException.
            ParameterItem item = type != ParameterItemType.Multiple ? ParameterItemClass.CreateParameterItem(type) : null;
            if (item == null) {
                throw new ArgumentException();
            }
            ((IParameterItemClassAdaptor)item).SetMultipleParameterItem(command, paramID, ParameterItemClass.ConvertParameterItemType(type));
            paramItems.Add(type, item);
            return item;
        }
    }
}
