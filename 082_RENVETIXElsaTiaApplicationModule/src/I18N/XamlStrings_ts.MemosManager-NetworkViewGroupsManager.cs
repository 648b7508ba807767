/*
 * Publishes a set of culture-specific interface texts as static read-only string properties of the
 * XamlStrings_ts partial class. Each property hands one fixed key, together with the culture held
 * in resourceCulture, to ResourceManager.GetString and returns the result. Nothing is cached and
 * no property uses another, so they can be read in any order, and each read does a fresh lookup.
 * The keys fall into MemosManager, Merge and NetworkView families, and each key is spelled exactly
 * as its property's name. Some keys are written as two concatenated literals, which the compiler
 * joins into one constant.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_ts {
        
        /// <summary>
        /// Every property follows this shape: internal, static, getter only, no backing field. The
        /// getter reads resourceCulture at the moment of the call, so a culture set before a read
        /// decides which text comes back. Renaming the property changes only how callers refer to
        /// it. Editing the key literal changes which resource entry is read, and that entry has to
        /// exist under the new name.
        /// </summary>
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                // The two literals are compile-time constants, so the compiler folds "…Array__Me"
                // + "nuItem3" into the single key "…CustomContextMenuItems__Array__MenuItem3",
                // with no run-time concatenation. Any edit must treat both halves as one string: a
                // character dropped at the join gives a different key.
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__Me" +
                        "nuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem3 and MenuItem4 are separate keys, so each has its own resource entry. Changing
        /// the text of one leaves the other as it is.
        /// </summary>
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__Me" +
                        "nuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has no digit after MenuItem, unlike its three siblings below. The bare name is
        /// a key of its own, not the first of a numbered run.
        /// </summary>
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem {
            get {
                // The trailing + "" adds zero characters, so the folded key ends in
                // "…__Array__MenuItem". Removing the empty literal changes nothing. Appending "2"
                // would make this getter read the same entry as
                // MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2.
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// These ItemsList keys differ from the GroupsList keys above only in the segments naming
        /// the list. The two lists' context menus can therefore hold different texts for items with
        /// the same number.
        /// </summary>
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem" +
                        "2", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem" +
                        "3", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem" +
                        "4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The result of GetString is returned as is, with no check or fallback in this getter.
        /// Whatever the lookup yields for an absent entry or culture is what the caller receives.
        /// </summary>
        internal static string MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Memos__Analyze, Search and Search2 are three distinct entries under the same RibbonTabs
        /// prefix.
        /// </summary>
        internal static string MemosManager__Manager_RibbonTabs__Memos__Analyze {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Memos__Analyze", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        /// <summary>
        /// Search2 is not derived from Search. The suffix is part of the key text, and the two
        /// entries are maintained separately.
        /// </summary>
        internal static string MemosManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "Button2" here, and in SetGlobalMemoFilter__Button2 below, is literal key text. Dropping
        /// the digit would address a different entry, not the same one with a default.
        /// </summary>
        internal static string MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read performs a new lookup, so a caller that keeps the returned string holds the
        /// text of the culture that was current at that read. It sees another culture's text only
        /// after reading the property again.
        /// </summary>
        internal static string MemosManager__Manager_RibbonTemplates__ConvertToDocument__Convert_To_Document {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ConvertToDocument__Convert_To_Document", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonTemplates__CreateFreeMemo__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__CreateFreeMemo__Button", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonTemplates__DuplicateMemo__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__DuplicateMemo__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a TagManager segment even though it sits under the MemosManager prefix.
        /// It is still one plain key passed whole to the same ResourceManager as every other
        /// property, and the segment does not route the lookup anywhere else.
        /// </summary>
        internal static string MemosManager__Manager_RibbonTemplates__ListOfMemos__TagManager_List_Of_Memos2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ListOfMemos__TagManager_List_Of_Memos2", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonTemplates__MemoManager_ExcelExport {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__MemoManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenGroupManager__Button and OpenNetworkView__Button share the RibbonTemplates prefix
        /// but are independent keys, each with its own lookup.
        /// </summary>
        internal static string MemosManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonTemplates__SetGlobalMemoFilter__Button2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__SetGlobalMemoFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here the MemosManager keys use a second spelling: single underscores and a repeated
        /// Manager_Manager_Manager segment. These are different strings from the double-underscore
        /// keys above. For example, the key at the top of this class and
        /// MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem
        /// are two entries, and editing one never changes the other.
        /// </summary>
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextM" +
                        "enuItems_Array", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextM" +
                        "enuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextM" +
                        "enuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffixes 3, 5 and 6 are only key text. Nothing here treats them as an index or a
        /// sequence, so no entry is reached by counting.
        /// </summary>
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextM" +
                        "enuItems_Array3", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextM" +
                        "enuItems_Array5", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextM" +
                        "enuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        /// ItemPreview is a single short key with no container segments. Its lookup works the same
        /// way as the longer keys.
        /// </summary>
        internal static string MemosManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the GroupsList run, the folded key is "…CustomContextMenuItems_Array", split
        /// after "_Ar" with "ray" on the next line. The numbered variants below differ only in the
        /// final characters of the second literal.
        /// </summary>
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Ar" +
                        "ray", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Ar" +
                        "ray2", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Ar" +
                        "ray3", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Ar" +
                        "ray6", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Ar" +
                        "ray7", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReportTexts keys are read like any other entry: one GetString call per read with the
        /// current resourceCulture. The 2 and 4 suffixes select separate entries.
        /// </summary>
        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab is a leading part of RibbonTab_RibbonGroup and RibbonTab2, but each getter
        /// passes its own complete string to GetString. A shorter key does not stand in for a
        /// longer one.
        /// </summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The declarations run in ordinal string order, which is why RibbonGroup12 through
        /// RibbonGroup15 come before RibbonGroup2: "RibbonGroup1…" sorts ahead of "RibbonGroup2"
        /// because the character '1' precedes '2'. The order of these properties has no effect on
        /// behaviour.
        /// </summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ControlTemplate7 and ControlTemplate8 are two more independent keys under the
        /// RibbonTemplates segment of the single-underscore scheme.
        /// </summary>
        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The six StatusBarItem properties are separate entries. Reading all of them performs six
        /// lookups, one per getter, with nothing shared between them.
        /// </summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report {
            get {
                // "…MergeResult__Rep" + "ort" folds into the key
                // "…RibbonTabs__MergeResult__Report", matching the property name.
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Rep" +
                        "ort", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton {
            get {
                // The two radio-button keys are cut at different points: "MergeKeep__R" +
                // "adioButton" and, below, "MergeOverrid" + "e__RadioButton". Both rejoin to full
                // names ending in "__RadioButton".
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__R" +
                        "adioButton", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverrid" +
                        "e__RadioButton", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button {
            get {
                // The break falls between the two underscores of the separator: "PrintReport_" +
                // "_Button" joins to "PrintReport__Button". Trimming either side's underscore
                // would leave a single one and a different key.
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport_" +
                        "_Button", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__" +
                        "Button", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button {
            get {
                // "StartMerge__Bu" + "tton" joins to "StartMerge__Button".
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Bu" +
                        "tton", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses the single-underscore spelling with PrimaryContentUserControl repeated. It
        /// is distinct from the double-underscore MergeConflictResultControl keys above, even
        /// though both name a RibbonTabs segment.
        /// </summary>
        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_Ribbo" +
                        "nTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_Ribbo" +
                        "nTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeControl has keys in both spellings: "MergeControl__UserControl__Grid__TextBlock"
        /// and the single-underscore TabItem header keys below. Each is looked up on its own.
        /// </summary>
        internal static string MergeControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ActionButton, ActionButton2, CheckBox, ShowAll and WrapPanel__TextBlock under
        /// TheMergeControl are five separate entries.
        /// </summary>
        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__TheMergeControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__TheMergeControl__Grid__ShowAll {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ShowAll", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The long key is split inside a word, "ProjectListItemTemplat" +
        /// "e__StackPanel__Grid__TextBlock". The TextBlock2 variant below is split at the same
        /// place and differs only in its final digit.
        /// </summary>
        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplat" +
                        "e__StackPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplat" +
                        "e__StackPanel__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "MergeProjectControl_UserControl_Grid_CheckBox" and the double-underscore
        /// "MergeProjectControl__TheMergeControl__Grid__CheckBox" above both end in CheckBox but
        /// are different keys with independent texts.
        /// </summary>
        internal static string MergeProjectControl_UserControl_Grid_CheckBox {
            get {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_CheckBox", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four keys end in Button__Grid__TextBlock with suffixes none, 2, 3 and 4. Two more,
        /// below, end directly in Grid__TextBlock. All six are separate lookups.
        /// </summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys repeat the tail segments of the MergeProjectControl keys (ActionButton,
        /// ActionButton2, CheckBox, WrapPanel__TextBlock) under a different prefix. They are
        /// separate entries, so a text changed for one control does not carry over to the other.
        /// </summary>
        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string MergeTransferBundleControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// "NetworkGroupModelList__CheckableListView" is a key of its own, as are the column keys
        /// that extend it. The shared prefix creates no link between their values.
        /// </summary>
        internal static string NetworkGroupModelList__CheckableListView {
            get {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView", resourceCulture);
            }
        }
        
        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount {
            get {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount", resourceCulture);
            }
        }
        
        internal static string NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GenericListView key, the two DetailsViewColumns keys and the ColumnDefinition keys
        /// form a run of seven independent entries.
        /// </summary>
        internal static string NetworkViewGroupList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                // "ColumnDefin" + "ition" folds to "…DetailsViewColumns_ColumnDefinition". The
                // numbered variants below are split the same way and carry their digit in the
                // second literal.
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefin" +
                        "ition", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefin" +
                        "ition2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefin" +
                        "ition3", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefin" +
                        "ition4", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                // This split falls elsewhere in the word, "ColumnD" + "efinition", and still
                // yields "…SingleColumnViewColumn_ColumnDefinition".
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnD" +
                        "efinition", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                // "CustomConte" + "xtMenuItems__Array__MenuItem" joins to the full key. The
                // MenuItem2 and MenuItem3 variants below share the first literal unchanged.
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomConte" +
                        "xtMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomConte" +
                        "xtMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomConte" +
                        "xtMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup {
            get {
                // "NetworkViewGroupsM" + "anager_ContextualGroup" folds to
                // "…RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup".
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsM" +
                        "anager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                // "SplitButto" + "n__MenuItem" joins to
                // "…CreateSmartGroup__SplitButton__MenuItem". The MenuItem2 key differs only in
                // its trailing digit.
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButto" +
                        "n__MenuItem", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButto" +
                        "n__MenuItem2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                // The first literal ends in "GroupManager" with no underscore, and the second
                // starts with "_Duplicate_Group". Joined, they give
                // "…DuplicateGroup__GroupManager_Duplicate_Group", with exactly one underscore at
                // the seam.
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager" +
                        "_Duplicate_Group", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// DisableReason, Text and Title share the prefix
        /// "NetworkViewGroupsManager__RibbonTab__Duplicate_Group_" and differ only in the last
        /// segment. Each is fetched by its own getter.
        /// </summary>
        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This short key is a leading part of the two longer NetworkViewGroupsManager_GroupManager
        /// keys below. It is still looked up as its own complete string.
        /// </summary>
        internal static string NetworkViewGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array {
            get {
                // The break comes right after "NetworkViewGroupList_", with the underscore kept on
                // the first half. Joined, the key is
                // "…GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array",
                // with one underscore between the repeated segments.
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_" +
                        "NetworkViewGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2 {
            get {
                // Array2 uses the same first literal as the Array key above and adds "2" at the
                // end of the second, so the two resolve to separate entries.
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_" +
                        "NetworkViewGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
    }
}
