/*
 * Event data that hands a list of checked entity view models to handlers; the constructor stores
 * the list reference it is given.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public class CheckedItemsEventArgs : EventArgs
    {
        public List<IEntityViewModel> CkeckedItems { get; set; }

        public CheckedItemsEventArgs(List<IEntityViewModel> ckeckedItems)
        {
            CkeckedItems = ckeckedItems;
        }
    }
}
