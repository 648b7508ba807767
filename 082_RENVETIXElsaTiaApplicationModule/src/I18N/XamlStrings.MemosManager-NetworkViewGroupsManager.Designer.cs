#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings {
        
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuIt" +
                        "em3", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuIt" +
                        "em4", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonContextualTabGroup__MemosManager_ContextualGroup", resourceCulture);
            }
        }
        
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
        
        internal static string MemosManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_RibbonTemplates__ClearGlobalMemoFilter__Button2", resourceCulture);
            }
        }
        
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
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenu" +
                        "Items_Array", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenu" +
                        "Items_Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenu" +
                        "Items_Array_MenuItem2", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenu" +
                        "Items_Array3", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenu" +
                        "Items_Array5", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenu" +
                        "Items_Array6", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__Rad" +
                        "ioButton", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__" +
                        "RadioButton", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__B" +
                        "utton", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Bu" +
                        "tton", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__But" +
                        "ton", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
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
        
        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__" +
                        "StackPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__" +
                        "StackPanel__Grid__TextBlock2", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion3", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion4", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefi" +
                        "nition", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenu" +
                        "Items__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenu" +
                        "Items__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenu" +
                        "Items__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManag" +
                        "er_ContextualGroup", resourceCulture);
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
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton_" +
                        "_MenuItem", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton_" +
                        "_MenuItem2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_D" +
                        "uplicate_Group", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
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
        
        internal static string NetworkViewGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_Net" +
                        "workViewGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_Net" +
                        "workViewGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
