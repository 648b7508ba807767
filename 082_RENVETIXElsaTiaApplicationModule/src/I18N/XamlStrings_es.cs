/*
 * Exposes read-only static string properties whose getters look up localized text by key through
 * ResourceManager.GetString, passing resourceCulture as the culture. Each getter here passes its
 * own property name, verbatim, as the lookup key, so the property name and the key literal must
 * stay identical if either is edited. The names chain a view, an element path and a role or index
 * with single or double underscores, which groups entries by screen: tag group lists, the group
 * manager, tag lists, the tags manager ribbon and a few dialogs. No value is cached here, so every
 * read performs a fresh lookup, and a culture change is picked up on the next read.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_es {
        
        /// <summary>
        /// A fresh ResourceManager lookup runs on every read of this getter. Callers that read it
        /// in a loop get the same string each time unless resourceCulture or the thread's UI
        /// culture changes in between.
        /// </summary>
        internal static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2 {
            get {
                // The key literal is what actually selects the resource. Renaming the property
                // only breaks its callers, but editing this literal alone makes the getter look up
                // a different entry, or none, while the property name still looks correct.
                return ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name segments follow the element path, here a create button's text block inside an
        /// embedded dialog grid. This lets a reader find the owning view by name when checking
        /// where a string is used.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Entries differ only by a trailing number, as in this one and the next. The number just
        /// keeps each key unique within the same element path. It carries no ordering that the
        /// lookup relies on.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the key is missing from every culture in the fallback chain, GetString returns null
        /// rather than throwing. A binding or caller that does not expect null may show nothing.
        /// </summary>
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tag group list keys start here. The bare prefix key and its longer column keys are
        /// separate entries, so changing one does not change the others.
        /// </summary>
        internal static string TagGroupList_GenericListView {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView", resourceCulture);
            }
        }
        
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// Column definition keys are numbered sequentially by suffix (none, 2, 3, 4). Adding a
        /// column means adding both a new property and a matching resource entry with the same
        /// name.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// A numbered suffix on the container segment itself, DetailsViewColumns2, sits beside the
        /// unnumbered DetailsViewColumns key. The two are unrelated lookups that happen to share a
        /// prefix.
        /// </summary>
        internal static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three keys share the Duplicate_Group button path and differ by their final segment:
        /// DisableReason, Text and Title. Each resolves independently, so one can be missing while
        /// the others still return text.
        /// </summary>
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason", resourceCulture);
            }
        }
        
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text", resourceCulture);
            }
        }
        
        internal static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The checkable list view keys mirror the generic list view naming but use their own
        /// prefix. Strings are therefore not shared between the two list kinds even where column
        /// roles coincide.
        /// </summary>
        internal static string TagGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        internal static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// These three context menu keys use the double-underscore path form. Lines further down
        /// hold similar-looking menu keys for the same area in the single-underscore form, and the
        /// two spellings are distinct keys.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// A contextual tab group caption key. Like every getter here, it returns whatever
        /// ResourceManager resolves for resourceCulture, falling back through parent cultures to
        /// the neutral resources when the specific culture lacks the entry.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report", resourceCulture);
            }
        }
        
        /// <summary>
        /// The create-group ribbon keys split into a plain button and a split button with numbered
        /// menu items. A new menu item needs its own numbered property and key.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }
        
        /// <summary>
        /// An export action key for the group manager ribbon. The tags manager ribbon further down
        /// has its own export key, so the two can be translated separately.
        /// </summary>
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// TagGroupsManager_GroupManager and TagGroupsManager_GroupManager2 further down are
        /// separate keys under the same view prefix. The numeric suffix only disambiguates them.
        /// </summary>
        internal static string TagGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array suffixes in this run go 1, 2, 3, 5, 6 with no 4 property here. Code that expects a
        /// property for every index in that range will not find Array4 in this class.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon tab and ribbon group keys under the group manager. The group keys are numbered so
        /// that each group caption on the tab has its own entry.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item keys, with nested StackPanel variants. The nesting segments only shape
        /// the key text; the lookup treats the whole name as one flat string.
        /// </summary>
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property twice does not return a cached instance from this class. Each read
        /// calls GetString again, and caching, if any, is inside ResourceManager.
        /// </summary>
        internal static string TagGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tag list keys start here and follow the same column-definition pattern as the tag
        /// group list above, under a TagList prefix.
        /// </summary>
        internal static string TagList_GenericListView {
            get {
                return ResourceManager.GetString("TagList_GenericListView", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// This run is numbered 1 through 6 after an unnumbered first entry, unlike the tag group
        /// list, which starts its suffixes at 2. Matching a property to a column therefore depends
        /// on the exact suffix, not the position.
        /// </summary>
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The checkable tag model list has two numbered detail column keys and one single-column
        /// key. It has no bare DetailsViewColumns key, unlike the tag group model list above.
        /// </summary>
        internal static string TagModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView", resourceCulture);
            }
        }
        
        internal static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tags manager context menu keys for the groups pane are numbered up to 4. Those for
        /// the items pane are numbered separately, up to 6, so the two panes can be translated
        /// independently.
        /// </summary>
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each caption for the contextual tab group and ribbon tabs is a distinct key. Search and
        /// Search2, and Tools and Tools2, are separate entries despite sharing a stem.
        /// </summary>
        internal static string TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTabs__Codes__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Codes__Analyze", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTabs__Tools__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools__Analyze", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTabs__Tools2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The AnalyzeRedundantCodings button has a caption key plus three tooltip keys for disable
        /// reason, text and title. Any of them may resolve to null independently if its entry is
        /// absent.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClearGlobalCodeFilter and SetGlobalCodeFilter, further down, are both only present with
        /// a 2 suffix. The unsuffixed names are not properties of this class.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__CodeTree__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CodeTree__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__DeleteCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DeleteCodes__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__DuplicateCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DuplicateCode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The export drop-down uses one key for its caption, keys per menu item and tooltip keys
        /// at both the button and menu item level. Each tooltip title and text pair must be kept in
        /// step by name.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The import drop-down keys mirror the export drop-down structure exactly, but under
        /// ImportCodes. A change to one menu's resource layout does not carry over to the other.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeCodes and MergeCodings are two distinct keys that differ by only a few letters.
        /// Swapping them in the key literal would silently show the other button's text.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__MergeCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodes__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__MergeCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodings__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// A menu item key nested under a set-line-color button. The lower-case buttonLineColor
        /// segment is part of the key verbatim, so the resource entry must match that casing unless
        /// the resource manager ignores case.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__SplitCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SplitCode__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// The final key in this class uses the tags manager ribbon prefix but ends with a segment
        /// naming another manager. The getter still resolves it by the exact literal, like every
        /// other property here.
        /// </summary>
        internal static string TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
    }
}
