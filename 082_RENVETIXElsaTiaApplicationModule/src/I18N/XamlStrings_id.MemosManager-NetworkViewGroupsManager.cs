/*
 * Supplies localized interface texts as static string properties, one property per resource key.
 * Every getter does the same thing: it passes its own fixed key and the class's resourceCulture
 * value to ResourceManager.GetString and returns the result unchanged. The properties keep no
 * state of their own. The lookup object and the culture value are the only shared state, and both
 * are read at the moment a property is read, so the only required order is that those members are
 * ready before the first read. The keys fall into families by prefix: MemosManager, the Merge
 * controls and dialog, and the network group lists and NetworkViewGroupsManager.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
    using System.Resources;

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class XamlStrings_id
    {
        // Properties
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 => ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);

        /// <summary>
        /// This is an expression-bodied getter, so the lookup runs on every read and nothing is
        /// stored. Reading the property twice makes two GetString calls, and if resourceCulture
        /// changes between them, the second read reflects the new culture.
        /// </summary>
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem4 => ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);

        /// <summary>
        /// The string literal decides which entry is fetched, not the property name. The two are
        /// kept identical, so renaming only the property leaves the text unchanged. Editing only
        /// the literal points the property at a different entry, and the compiler cannot catch a
        /// mismatch.
        /// </summary>
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem => ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem", resourceCulture);

        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 => ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);

        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 => ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);

        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 => ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);

        internal static string MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup => ResourceManager.GetString("MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup", resourceCulture);

        internal static string MemosManager__Manager_RibbonTabs__Memos__Analyze => ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Memos__Analyze", resourceCulture);

        /// <summary>
        /// Search here and Search2 in the next property are two unrelated keys. The trailing 2 is
        /// part of the key text, not an index or fallback, so reading this property never consults
        /// the Search2 entry and vice versa.
        /// </summary>
        internal static string MemosManager__Manager_RibbonTabs__Search => ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Search", resourceCulture);

        internal static string MemosManager__Manager_RibbonTabs__Search2 => ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Search2", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2 => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__ConvertToDocument__Convert_To_Document => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ConvertToDocument__Convert_To_Document", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__CreateFreeMemo__Button => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__CreateFreeMemo__Button", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__DuplicateMemo__Button => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__DuplicateMemo__Button", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__ListOfMemos__TagManager_List_Of_Memos2 => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ListOfMemos__TagManager_List_Of_Memos2", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__MemoManager_ExcelExport => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__MemoManager_ExcelExport", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__OpenGroupManager__Button => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__OpenNetworkView__Button => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);

        internal static string MemosManager__Manager_RibbonTemplates__SetGlobalMemoFilter__Button2 => ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__SetGlobalMemoFilter__Button2", resourceCulture);

        /// <summary>
        /// From here the keys use a single-underscore spelling, MemosManager_Manager_Manager_,
        /// beside the double-underscore spelling above. The two spellings are separate keys. This
        /// key and those starting MemosManager__Manager_GroupsList__ fetch different entries even
        /// though both name a groups-list context menu.
        /// </summary>
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array => ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array", resourceCulture);

        /// <summary>
        /// This key is the previous one with _MenuItem appended, but it gets no share of that
        /// entry's text. Each key is passed whole to GetString, and this class never tries a
        /// shorter key when a longer one is read.
        /// </summary>
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem => ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem", resourceCulture);

        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2 => ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2", resourceCulture);

        /// <summary>
        /// The suffixes in this run (the unsuffixed Array, then Array3, Array5, Array6) carry no
        /// arithmetic meaning. Adding another numbered text needs only a new getter whose literal
        /// matches its entry name, and no existing property changes.
        /// </summary>
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 => ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3", resourceCulture);

        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 => ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5", resourceCulture);

        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 => ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6", resourceCulture);

        internal static string MemosManager_Manager_Manager_ItemPreview => ResourceManager.GetString("MemosManager_Manager_Manager_ItemPreview", resourceCulture);

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array", resourceCulture);

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2", resourceCulture);

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3", resourceCulture);

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6", resourceCulture);

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7", resourceCulture);

        /// <summary>
        /// The ReportTexts keys end in nothing, 2 and 4, and each getter is independent. A caller
        /// that assembles one report from several of them makes one lookup per text, each using the
        /// culture in force at that read.
        /// </summary>
        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts => ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);

        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2 => ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);

        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4 => ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);

        /// <summary>
        /// Where a property sits in the class plays no part in lookup. RibbonGroup12 to
        /// RibbonGroup15 come before RibbonGroup2 only because of text ordering of the names, and
        /// moving a property leaves its result the same.
        /// </summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);

        /// <summary>
        /// RibbonTab2 is a different key from the unsuffixed RibbonTab and from every
        /// RibbonTab_RibbonGroup key. None of them is derived from another, so editing one entry
        /// changes exactly one property.
        /// </summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab2 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7", resourceCulture);

        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8", resourceCulture);

        /// <summary>
        /// The status-bar run has six keys: StatusBarItem, then StatusBarItem2 to StatusBarItem6.
        /// The unsuffixed key is its own entry, and nothing in this class maps a number onto it.
        /// </summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);

        /// <summary>
        /// The MergeConflictResultControl keys use both spellings: the double-underscore ones start
        /// here, and two single-underscore ones follow. Code that needs a given text must use the
        /// exact property, because the spellings never resolve to one another.
        /// </summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report", resourceCulture);

        /// <summary>
        /// MergeKeep here and MergeOverride next are read independently. Showing both as a pair of
        /// options takes two lookups, and nothing here keeps them in the same culture if
        /// resourceCulture changes between the reads.
        /// </summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton", resourceCulture);

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton", resourceCulture);

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button", resourceCulture);

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button", resourceCulture);

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button", resourceCulture);

        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab => ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);

        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup => ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);

        /// <summary>
        /// This MergeControl key uses double underscores, and the two after it use single ones with
        /// the TabItem_TabItem_Header segment repeated. The literal must keep that repeated segment
        /// exactly for the entry of that name to be fetched.
        /// </summary>
        internal static string MergeControl__UserControl__Grid__TextBlock => ResourceManager.GetString("MergeControl__UserControl__Grid__TextBlock", resourceCulture);

        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel => ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);

        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 => ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);

        /// <summary>
        /// ActionButton and ActionButton2 share no text. The same pair pattern appears again under
        /// MergeTransferBundleControl, but every key carries its control name, so editing one
        /// family's entries leaves the other's untouched.
        /// </summary>
        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton", resourceCulture);

        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton2 => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton2", resourceCulture);

        internal static string MergeProjectControl__TheMergeControl__Grid__CheckBox => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__CheckBox", resourceCulture);

        internal static string MergeProjectControl__TheMergeControl__Grid__ShowAll => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ShowAll", resourceCulture);

        internal static string MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock", resourceCulture);

        /// <summary>
        /// A long key adds no logic: the whole literal, nested template segments included, goes to
        /// one GetString call with no splitting or parsing.
        /// </summary>
        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock => ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock", resourceCulture);

        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2 => ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2", resourceCulture);

        /// <summary>
        /// MergeProjectControl_UserControl_Grid_CheckBox and
        /// MergeProjectControl__TheMergeControl__Grid__CheckBox above are different keys. Choosing
        /// between these properties chooses between two entries, not two spellings of one entry.
        /// </summary>
        internal static string MergeProjectControl_UserControl_Grid_CheckBox => ResourceManager.GetString("MergeProjectControl_UserControl_Grid_CheckBox", resourceCulture);

        internal static string MergeProjectControl_UserControl_Grid_TextBlock => ResourceManager.GetString("MergeProjectControl_UserControl_Grid_TextBlock", resourceCulture);

        /// <summary>
        /// The four Button TextBlock texts of MergeQuotationOptionDialog and the two plain
        /// TextBlock texts after them are six separate lookups. Each returns the text for
        /// resourceCulture at the time of its own read.
        /// </summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock", resourceCulture);

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2", resourceCulture);

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3", resourceCulture);

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4", resourceCulture);

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);

        /// <summary>
        /// The MergeTransferBundleControl keys mix the double-underscore spelling with one
        /// single-underscore key at the end. As everywhere in this class, the spelling inside the
        /// literal is the spelling that must exist among the entries.
        /// </summary>
        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton", resourceCulture);

        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton2 => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton2", resourceCulture);

        internal static string MergeTransferBundleControl__UserControl__Grid__CheckBox => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__CheckBox", resourceCulture);

        internal static string MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock", resourceCulture);

        internal static string MergeTransferBundleControl_UserControl_Grid_TextBlock => ResourceManager.GetString("MergeTransferBundleControl_UserControl_Grid_TextBlock", resourceCulture);

        /// <summary>
        /// The NetworkGroupModelList keys here and the NetworkViewGroupList keys below are distinct
        /// families despite the similar names. Text edited under one prefix never appears under the
        /// other.
        /// </summary>
        internal static string NetworkGroupModelList__CheckableListView => ResourceManager.GetString("NetworkGroupModelList__CheckableListView", resourceCulture);

        /// <summary>
        /// The Name and NetworkViewCount column keys are read one at a time, so a header built from
        /// both calls this class twice.
        /// </summary>
        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name => ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);

        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount => ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount", resourceCulture);

        internal static string NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition => ResourceManager.GetString("NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);

        internal static string NetworkViewGroupList_GenericListView => ResourceManager.GetString("NetworkViewGroupList_GenericListView", resourceCulture);

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);

        /// <summary>
        /// ColumnDefinition to ColumnDefinition4 are four independent keys. DetailsViewColumns2 is
        /// a sibling entry, not a further column of DetailsViewColumns, and no property here
        /// combines them.
        /// </summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);

        internal static string NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);

        /// <summary>
        /// The three context-menu items here (MenuItem, MenuItem2, MenuItem3) use the
        /// double-underscore spelling. The single-underscore Array and Array2 keys at the end of
        /// the class are different entries with related names.
        /// </summary>
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore", resourceCulture);

        /// <summary>
        /// CreateNormalGroup and the two CreateSmartGroup split-button menu items are three keys.
        /// Each menu item's text is only as current as the last read of its own property.
        /// </summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);

        /// <summary>
        /// DisableReason, Text and Title share a prefix but are three lookups. When they are shown
        /// together, each read uses the culture current at that moment, so they match only if
        /// resourceCulture stays the same across all three reads.
        /// </summary>
        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason => ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);

        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text => ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);

        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title => ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);

        /// <summary>
        /// NetworkViewGroupsManager_GroupManager is the shortest key in its family and a prefix of
        /// the two that follow. Reading a longer key never falls back to it, because this class
        /// passes each key whole.
        /// </summary>
        internal static string NetworkViewGroupsManager_GroupManager => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager", resourceCulture);

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array", resourceCulture);

        /// <summary>
        /// This key differs from the one before it only in the trailing 2. As with every property
        /// here, the result comes from a fresh GetString call on each read, and this class adds no
        /// caching or substitution.
        /// </summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2 => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2", resourceCulture);
    }
}
