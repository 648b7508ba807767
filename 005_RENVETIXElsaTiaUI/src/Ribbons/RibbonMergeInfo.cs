/*
 * Describes which contextual tab groups, and which of their tabs, take part in a ribbon merge.
 * Tabs can be given as tab objects (Tabs) or as names (TabNames). Each constructor sets only one
 * of the two and leaves the other null. Every RibbonMergeInfo constructor ends in the params
 * constructor that stores the group infos. The single-group form sets SelectTab to true and passes
 * no SelectTabItem.
 */
using Fluent;

namespace RENVETIX.ElsaTia.UI.Ribbons {
	public class RibbonMergeInfo {
		public RibbonContextualTabGroupMergeInfo[] ContextualTabGroupMergeInfos { get; }

		/// <summary>
		/// The cast selects the RibbonTabItem[] overload, so Tabs stays null rather than becoming
		/// an empty array.
		/// </summary>
		public RibbonMergeInfo(RibbonContextualTabGroup tabGroup) : this(tabGroup, (RibbonTabItem[]) null) {}

		public RibbonMergeInfo(RibbonContextualTabGroup tabGroup, params RibbonTabItem[] tabs)
			: this(new[] {new RibbonContextualTabGroupMergeInfo(tabGroup, null, true, tabs)}) {}

		public RibbonMergeInfo(params RibbonContextualTabGroupMergeInfo[] infos) {
			this.ContextualTabGroupMergeInfos = infos;
		}
	}

	public class RibbonContextualTabGroupMergeInfo {
		public RibbonContextualTabGroup ContextualTabGroup {get; }
		public RibbonTabItem[] Tabs;
		public string[] TabNames;
		public bool SelectTab;
		public RibbonTabItem SelectTabItem;

		/// <summary>
		/// The null cast resolves the ambiguity between the tab-object and tab-name overloads;
		/// SelectTab is false here.
		/// </summary>
		public RibbonContextualTabGroupMergeInfo(RibbonContextualTabGroup tabGroup) : this(tabGroup, null, false, (RibbonTabItem[]) null) {}

		public RibbonContextualTabGroupMergeInfo(RibbonContextualTabGroup tabGroup, params RibbonTabItem[] tabs)
			: this(tabGroup, null, false, tabs) {}

		public RibbonContextualTabGroupMergeInfo(RibbonContextualTabGroup tabGroup, RibbonTabItem selectTabItem, bool selectTab, params RibbonTabItem[] tabs) {
			this.ContextualTabGroup = tabGroup;
			this.Tabs = tabs;
			this.SelectTab = selectTab;
			this.SelectTabItem = selectTabItem;
		}

		public RibbonContextualTabGroupMergeInfo(RibbonContextualTabGroup tabGroup, params string[] tabs)
			: this(tabGroup, null, false, tabs) {}

		/// <summary>
		/// Name-based form; Tabs stays null and TabNames holds the names.
		/// </summary>
		public RibbonContextualTabGroupMergeInfo(RibbonContextualTabGroup tabGroup, RibbonTabItem selectTabItem, bool selectTab, params string[] tabs) {
			this.ContextualTabGroup = tabGroup;
			this.TabNames = tabs;
			this.SelectTab = selectTab;
			this.SelectTabItem = selectTabItem;
		}
	}
}
