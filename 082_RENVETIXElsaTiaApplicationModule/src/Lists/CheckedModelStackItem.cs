/*
 * Holds one list of checked entity view models; the constructor keeps the list reference it is
 * given, and the public setter can swap it later.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists
{
    public class CheckedModelStackItem
    {
        public List<IEntityViewModel> CkeckedItems { get; set; }

        public CheckedModelStackItem(List<IEntityViewModel> ckeckedItems)
        {
            CkeckedItems = ckeckedItems;
        }
    }
}
