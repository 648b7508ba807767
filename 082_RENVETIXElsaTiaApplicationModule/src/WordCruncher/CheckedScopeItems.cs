/*
 * Holds a list of checked scope list items; the constructor stores the caller's list itself, not a
 * copy.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	internal class CheckedScopeItems
	{
		internal List<ScopeListItem> Checked;

		public CheckedScopeItems(List<ScopeListItem> checkedItems)
		{
			this.Checked = checkedItems;
		}
	}
}
