/*
 * Exposes localized text entries as static read-only string properties. Each getter asks
 * ResourceManager for the entry whose key is spelled the same as the property, and passes
 * resourceCulture as the culture. No property stores a result, so every read goes back to
 * ResourceManager. The only state the properties share is ResourceManager and resourceCulture, so
 * a change to resourceCulture affects every later read. The properties can be read in any order
 * and any number of times. When the resource data lack an entry for a key, GetString returns null,
 * so a caller can receive null text.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_zh {
        
        /// <summary>
        /// The getter reaches its entry only through the string literal, never through the property
        /// name. Renaming this property leaves the lookup intact, but editing the literal points it
        /// at a different entry, or at none.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_DisableReason {
            get {
                // Concatenating two string constants is itself a constant expression. So
                // "...CheckBo" + "x__ToolTip_DisableReason" is the single key
                // "...CheckBox__ToolTip_DisableReason", and nothing is joined when the getter
                // runs.
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBo" +
                        "x__ToolTip_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// This shares its prefix with the DisableReason and Title entries beside it, but each one
        /// is fetched by its own full key. Reading one does not supply the others, and an absent
        /// sibling has no effect on this lookup.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Text {
            get {
                // The break falls inside "CheckBox", as in the getter above. Rejoining
                // "...CheckBo" and "x__ToolTip_Text" gives exactly the property name, so the split
                // never changes which entry is read.
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBo" +
                        "x__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Together with the Text and DisableReason properties above, this forms a set of three
        /// keys that differ only in their last segment. Each of the three must exist separately in
        /// the resource data.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Title {
            get {
                // resourceCulture is read on every call. The culture in force when this getter
                // runs, not when the class was first used, decides which translation comes back.
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBo" +
                        "x__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is also the start of the two tooltip keys that follow. A search-and-replace on
        /// this exact text in the resource data would therefore rewrite those entries too.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton {
            get {
                // The second literal is empty, and appending "" adds nothing. The key is
                // "...ShowQuotations__ToggleButton", identical to the property name.
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a distinct entry from the toggle-button label above, even though its key starts
        /// with the whole of that key. The two can be translated and changed independently.
        /// </summary>
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Text {
            get {
                // The tooltip suffix is joined to the "...ToggleButton" prefix as a constant. The
                // lookup key is "...ShowQuotations__ToggleButton__ToolTip_Text".
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton" +
                        "__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Title {
            get {
                // This follows the same split as its Text sibling, with "__ToolTip_Title" as the
                // second literal; only that tail tells the two keys apart.
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton" +
                        "__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem, StatusBarItem2, StatusBarItem3 and StatusBarItem4 are four separate keys.
        /// The digit is part of each name, not an index, so the values cannot be reached by
        /// counting and each needs its own property.
        /// </summary>
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem {
            get {
                // The key is short enough to stay a single literal, and it equals the property
                // name character for character.
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResourceManager searches resourceCulture first, then its parent cultures, then the
        /// neutral resources. A culture that lacks this entry therefore falls back to a more
        /// general text. Null comes back only when no culture in that chain has the key.
        /// </summary>
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock and TextBlock2 differ only by the trailing digit. Exact matching keeps them
        /// apart, so swapping their literals would swap the two texts without any error.
        /// </summary>
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock2", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Matching is by exact name. ResourceManager compares case-sensitively unless its
        /// IgnoreCase flag is set, so an entry stored as "...statusbaritem3" would not be found by
        /// this key.
        /// </summary>
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem3 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem3", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem4 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the single underscore in "MainView_ICR" and the double underscores after
        /// it. Every separator counts when the key is matched, so normalizing them in either place
        /// breaks the lookup.
        /// </summary>
        public static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSeparatorMenuItem {
            get {
                // The split cuts "DropDownButton" into "...DropDownBut" and
                // "ton__GroupSeparatorMenuItem". Joined, they give the full key with no gap or
                // extra character.
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownBut" +
                        "ton__GroupSeparatorMenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from the one above only by a final "2", so the two separator entries
        /// can hold different text under nearly identical names.
        /// </summary>
        public static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownBut" +
                        "ton__GroupSeparatorMenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This shares the "...MethodPicker__DropDownButton__" prefix with the two separator
        /// entries above and ends in "MenuItem". It is looked up on its own.
        /// </summary>
        public static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownBut" +
                        "ton__MenuItem", resourceCulture);
            }
        }
        
        public static string Managers__ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations {
            get {
                // "...WindowPositionsAndL" + "ocations" rejoins to
                // "...WindowPositionsAndLocations". This is the only key here that starts with
                // "Managers__".
                return ResourceManager.GetString("Managers__ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndL" +
                        "ocations", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is the leading part of several longer keys below. GetString matches whole names
        /// only, so it never returns those longer entries in place of this one.
        /// </summary>
        public static string MemoGroupList_GenericListView {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key adds "_GenericListView_DetailsViewColumns" after the base list-view name. The
        /// repeated "GenericListView" segment is part of the key and must be kept.
        /// </summary>
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                // "...ColumnDefinitio" + "n" gives "...ColumnDefinition", the first of four column
                // keys in this group.
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                // "...ColumnDefinitio" + "n2" gives "...ColumnDefinition2". The digit lands in the
                // second literal, which is harmless because the two literals form one constant.
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n2", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                // The same split applies here: "...ColumnDefinitio" joined with "n3" yields
                // "...ColumnDefinition3".
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n3", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                // The last key in this four-entry column group is "...ColumnDefinition4", rejoined
                // from "...ColumnDefinitio" and "n4".
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinitio" +
                        "n4", resourceCulture);
            }
        }
        
        /// <summary>
        /// "DetailsViewColumns2" is a sibling key of "DetailsViewColumns", not a child of it.
        /// Editing one text leaves the other unchanged.
        /// </summary>
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                // This literal is cut inside "ColumnDefinition":
                // "...SingleColumnViewColumn_ColumnDefi" + "nition".
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefi" +
                        "nition", resourceCulture);
            }
        }
        
        public static string MemoGroupModelList__CheckableListView {
            get {
                // The getter's return type is string. If the entry stored under this name were not
                // a string, GetString would throw InvalidOperationException rather than convert
                // the value.
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "__MemoCount" suffix marks this as a separate column entry, looked up independently
        /// of the list-view key above.
        /// </summary>
        public static string MemoGroupModelList__CheckableListView_DetailsViewColumns__MemoCount {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_DetailsViewColumns__MemoCount", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the last segment separates this key from the MemoCount key above, so the two differ
        /// in "Name" versus "MemoCount".
        /// </summary>
        public static string MemoGroupModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses double underscores around "SingleColumnViewColumn", unlike the
        /// single-underscore form in the GenericListView group above. The two families are distinct
        /// keys.
        /// </summary>
        public static string MemoGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                // "...CustomContextMenuItems__Arra" + "y__MenuItem" yields
                // "...CustomContextMenuItems__Array__MenuItem".
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                // The split matches the getter above. The trailing "2" from "y__MenuItem2" is the
                // only difference in the resulting key.
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                // "...Arra" + "y__MenuItem3" completes the three menu-item keys under this prefix.
                // Each is fetched separately.
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonContextualTabGroup__MemoGroupsManager_ContextualGroup {
            get {
                // "...MemoGroupsManager_Con" + "textualGroup" rejoins the word "ContextualGroup"
                // inside the key.
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonContextualTabGroup__MemoGroupsManager_Con" +
                        "textualGroup", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Explore2 {
            get {
                // The name is used as it stands, including the digit. The resource data must hold
                // an entry spelled exactly
                // "MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Explore2".
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Explore2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Report {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Report", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                // The break falls inside "Button": "...CreateNormalGroup__Butto" + "n". The final
                // "n" is what completes the key.
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Butto" +
                        "n", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                // "...CreateSmartGroup__SplitButt" + "on__MenuItem" rebuilds
                // "SplitButton__MenuItem" across the two literals.
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButt" +
                        "on__MenuItem", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                // This key equals the one above plus a final "2", so it names the second menu
                // entry under the same split button.
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButt" +
                        "on__MenuItem2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                // "...DuplicateGroup__GroupMana" + "ger_Duplicate_Group" is one key in which
                // "DuplicateGroup" and "Duplicate_Group" both appear. Both spellings must be kept.
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupMana" +
                        "ger_Duplicate_Group", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__MemoGroupManager_ExcelExport {
            get {
                // "...MemoGroupManager_ExcelExpor" + "t" rejoins to
                // "...MemoGroupManager_ExcelExport".
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__MemoGroupManager_ExcelExpor" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DisableReason, Text and Title keys under
        /// "MemoGroupsManager__RibbonTab__Duplicate_Group_" form one set, each read on its own.
        /// </summary>
        public static string MemoGroupsManager__RibbonTab__Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__RibbonTab__Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("MemoGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__RibbonTab__Duplicate_Group_Title {
            get {
                return ResourceManager.GetString("MemoGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This single-underscore family starts with
        /// "MemoGroupsManager_GroupManager_GroupManager_". Its keys are distinct from the
        /// double-underscore "MemoGroupsManager__GroupManager_GroupItems__..." keys above, even
        /// where the trailing parts look alike.
        /// </summary>
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array {
            get {
                // "...MemoGroupList_MemoGroupLi" + "st_CustomContextMenuItems_Array" gives the
                // full key. The split falls inside the second "MemoGroupList".
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupLi" +
                        "st_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array2 {
            get {
                // The same split, with "st_CustomContextMenuItems_Array2" as the tail, yields the
                // "Array2" key.
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupLi" +
                        "st_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupLi" +
                        "st_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                // The suffix "Array5" belongs to the name and is matched literally. It is not a
                // position in any collection.
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupLi" +
                        "st_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupLi" +
                        "st_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                // This is the shortest key of the RibbonTabs group and the leading part of the
                // RibbonGroup keys below. Exact matching keeps each one separate.
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                // "...RibbonTab_RibbonGro" + "up" yields "...RibbonTab_RibbonGroup". The next two
                // getters split at the same point.
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGro" +
                        "up", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGro" +
                        "up2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGro" +
                        "up3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                // The split leaves a single "S" at the end of the first literal:
                // "...ControlTemplate_S" + "plitButton".
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_S" +
                        "plitButton", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                // "...StatusBar_StatusBarIte" + "m" gives "...StatusBar_StatusBarItem". The
                // StackPanel and numbered variants below reuse the same break.
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarIte" +
                        "m", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                // Rejoined, this is "...StatusBarItem_StackPanel". It is a nested name under the
                // status-bar item key, yet it is still fetched as an independent entry.
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarIte" +
                        "m_StackPanel", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                // "StackPanel2" differs from "StackPanel" only by the digit at the very end of the
                // second literal.
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarIte" +
                        "m_StackPanel2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarIte" +
                        "m2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarIte" +
                        "m3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarIte" +
                        "m4", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                // This is the fifth numbered status-bar key here, built from "...StatusBarIte" and
                // "m5".
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarIte" +
                        "m5", resourceCulture);
            }
        }
        
        /// <summary>
        /// A short key whose trailing "2" is part of the name. It is unrelated to the long
        /// "MemoGroupsManager_GroupManager_GroupManager_..." keys that begin the same way.
        /// </summary>
        public static string MemoGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartMemoGroup__Button {
            get {
                // "...EditSmartMemoGr" + "oup__Button" rejoins to "...EditSmartMemoGroup__Button".
                // Note that this key has no separator between "MemoGroupsManager" and
                // "RibbonTemplates".
                return ResourceManager.GetString("MemoGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartMemoGr" +
                        "oup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here "MemoList__" takes a double underscore, unlike the single-underscore
        /// "MemoList_GenericListView" keys that follow. Both forms are exact and cannot be swapped.
        /// </summary>
        public static string MemoList__GenericListView_DetailsViewColumns__DensityFrequency {
            get {
                return ResourceManager.GetString("MemoList__GenericListView_DetailsViewColumns__DensityFrequency", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView {
            get {
                return ResourceManager.GetString("MemoList_GenericListView", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// The seven MemoList column keys run from "ColumnDefinition" to "ColumnDefinition7". Each
        /// is a single literal equal to its property name.
        /// </summary>
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        /// <summary>
        /// "ColumnDefinition7" is the last of these column keys. Adding an eighth needs both a new
        /// entry in the resource data and a new getter like this one.
        /// </summary>
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns2 through DetailsViewColumns4 are separate keys, like the numbered
        /// keys elsewhere in this class.
        /// </summary>
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        public static string MemoList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                // "...SingleColumnViewColumn_ColumnDefin" + "ition" gives the single-column
                // definition key for the memo list.
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefin" +
                        "ition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ToolTip_DisableReason, ToolTip_Text and ToolTip_Title entries for DuplicateMemo sit
        /// under "MemoManager__", without an "s". They are distinct from the
        /// "MemosManager__...DuplicateMemo__Button" key further down.
        /// </summary>
        public static string MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_DisableReason", resourceCulture);
            }
        }
        
        public static string MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MemoModelList__CheckableListView {
            get {
                return ResourceManager.GetString("MemoModelList__CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// "MemoModelList__CheckableListView_DetailsViewColumns__Name" parallels the memo-group
        /// "Name" key above, but the two are looked up independently.
        /// </summary>
        public static string MemoModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("MemoModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        public static string MemoModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem {
            get {
                // "...CustomContextMenuItems__Array__Menu" + "Item" gives "...Array__MenuItem".
                // The split keeps the word "MenuItem" in two pieces.
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item", resourceCulture);
            }
        }
        
        public static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item2", resourceCulture);
            }
        }
        
        public static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                // This key equals the MenuItem key above plus "3", assembled from "...Menu" and
                // "Item3".
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item3", resourceCulture);
            }
        }
        
        public static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item4", resourceCulture);
            }
        }
        
        public static string MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array4 {
            get {
                // "...CustomContextMenuItem" + "s_Array4" rejoins to
                // "...CustomContextMenuItems_Array4" in this single-underscore MemosBrowser
                // family.
                return ResourceManager.GetString("MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItem" +
                        "s_Array4", resourceCulture);
            }
        }
        
        public static string MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItem" +
                        "s_Array5", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                // The break cuts the double underscore itself: "...Array_" + "_MenuItem" becomes
                // "...Array__MenuItem". Trimming either piece's underscore changes the key.
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array_" +
                        "_MenuItem", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array_" +
                        "_MenuItem2", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array_" +
                        "_MenuItem3", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                // "...Array_" + "_MenuItem4" yields "...Array__MenuItem4", the fourth group-list
                // menu key under "MemosManager__Manager_GroupsList__".
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array_" +
                        "_MenuItem4", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem {
            get {
                // These ItemsList menu keys break between "Menu" and "Item", unlike the GroupsList
                // keys above, which break inside the double underscore. Both splits produce a full
                // constant key.
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item2", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item3", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__Menu" +
                        "Item4", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTabs__Memos__Analyze {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Memos__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Search" and "Search2" are separate entries. Reading one never falls back to the other
        /// when a translation is absent.
        /// </summary>
        public static string MemosManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ClearGlobalMemoFilter__Button2 and the SetGlobalMemoFilter__Button2 key below each carry
        /// their own digit and are matched exactly.
        /// </summary>
        public static string MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTemplates__ConvertToDocument__Convert_To_Document {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ConvertToDocument__Convert_To_Document", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTemplates__CreateFreeMemo__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__CreateFreeMemo__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This "MemosManager__Manager_RibbonTemplates__DuplicateMemo__Button" key is separate from
        /// the "MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_*" keys above. Changing
        /// one set leaves the other as it was.
        /// </summary>
        public static string MemosManager__Manager_RibbonTemplates__DuplicateMemo__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__DuplicateMemo__Button", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTemplates__ListOfMemos__TagManager_List_Of_Memos2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ListOfMemos__TagManager_List_Of_Memos2", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTemplates__MemoManager_ExcelExport {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__MemoManager_ExcelExport", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_RibbonTemplates__SetGlobalMemoFilter__Button2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__SetGlobalMemoFilter__Button2", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array {
            get {
                // "...MemoGroupList_CustomConte" + "xtMenuItems_Array" gives the key for this
                // single-underscore GroupsList family.
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomConte" +
                        "xtMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key adds "_MenuItem" with a single underscore, whereas the GroupsList keys under
        /// "MemosManager__Manager_GroupsList__" use "__Array__MenuItem". The two spellings point to
        /// different entries.
        /// </summary>
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomConte" +
                        "xtMenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomConte" +
                        "xtMenuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomConte" +
                        "xtMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                // This getter builds its key from "...CustomConte" and "xtMenuItems_Array5",
                // matching its property name like every other getter here.
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomConte" +
                        "xtMenuItems_Array5", resourceCulture);
            }
        }
    }
}
