/*
 * Generic queries for all, filtered or selected items, each limited to class types and taking a
 * sorted flag.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Controls.Lists;

public interface IReportSource
{
	IEnumerable<TItem> GetAllItems<TItem>(bool sorted) where TItem : class;
	IEnumerable<TItem> GetFilteredItems<TItem>(bool sorted) where TItem : class;
	IEnumerable<TItem> GetSelectedItems<TItem>(bool sorted) where TItem : class;
}
