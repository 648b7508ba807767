/*
 * Builds a new list of tab copies, with the primary tabs first. The secondary tabs, groups and
 * items are then folded in level by level. A secondary entry is added only when no entry with the
 * same name exists at its level; unnamed entries never match and are always added. Every insertion
 * goes through Merge<TItem>, which places entries by MergeIndex.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	public class RibbonTabsCollection : List<RibbonTab> {
		public static RibbonTabsCollection Merge(RibbonTabsCollection primaryCollection,
			RibbonTabsCollection secondaryCollection) {
			Contract.RequiresNotNull(primaryCollection, "primaryCollection");

			var result = new RibbonTabsCollection();

			// Copies keep the input collections untouched, and primary tabs are also ordered by
			// MergeIndex.
			foreach (var tab in primaryCollection) Merge(result, tab.Copy());
			if (secondaryCollection == null) return result;
			foreach (var tab in secondaryCollection) {
				var resultTab = tab.Name == null ? null : result.FirstOrDefault(t => t.Name == tab.Name);
				if (resultTab == null) {
					Merge(result, tab.Copy());
					continue;
				}
				foreach (var group in tab.Groups) {
					var resultGroup = group.Name == null ? null : resultTab.Groups.FirstOrDefault(g => g.Name == group.Name);
					if (resultGroup == null) {
						Merge(resultTab.Groups, group.Copy());
						continue;
					}
					foreach (var item in group.Items) {
						var resultItem = item.Name == null ? null : resultGroup.Items.FirstOrDefault(i => i.Name == item.Name);
						// When names match, the primary item is kept and the secondary one is
						// dropped.
						if (resultItem == null) Merge(resultGroup.Items, item.Copy());
					}
				}
			}
			return result;
		}

		private static void Merge<TItem>(List<TItem> list, TItem item) where TItem : RibbonPlaceholder {
			// Only indexed entries take part in ordering; unindexed ones keep their list
			// positions.
			var sortedItems = list.Where(itm => itm.MergeIndex != null).OrderBy(itm => itm.MergeIndex.Value).ToArray();

			if (item.MergeIndex != null) {
				var targetIndex = item.MergeIndex.Value;
				// The new entry goes before the first entry with a strictly larger index. For
				// example, with existing indexes [1, 3], a new 2 is inserted before 3, while a new
				// 3 finds nothing larger and is appended.
				var target = sortedItems.FirstOrDefault(itm => itm.MergeIndex.Value > targetIndex);
				if (target == null) list.Add(item);
				else {
					var targetI = list.IndexOf(target);
					list.Insert(targetI, item);
				}
				return;
			}

			if (sortedItems.Length == 0) {
				list.Add(item);
				return;
			}

			// An unindexed entry goes right after the entry with the lowest MergeIndex. For
			// example, in [A(null), B(5), C(2)] it lands at index 3, after C.
			var i = list.IndexOf(sortedItems[0]) + 1;
			list.Insert(i, item);
		}
	}
}
