namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///</summary>
    internal partial class XamlStrings_pt {
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7 => ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts => ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2 => ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4 => ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab2 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8 => ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 => ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button => ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab => ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup => ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeControl__UserControl__Grid__TextBlock => ResourceManager.GetString("MergeControl__UserControl__Grid__TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel => ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 => ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton2 => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl__TheMergeControl__Grid__CheckBox => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__CheckBox", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl__TheMergeControl__Grid__ShowAll => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ShowAll", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock => ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock => ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2 => ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl_UserControl_Grid_CheckBox => ResourceManager.GetString("MergeProjectControl_UserControl_Grid_CheckBox", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeProjectControl_UserControl_Grid_TextBlock => ResourceManager.GetString("MergeProjectControl_UserControl_Grid_TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2 => ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton2 => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeTransferBundleControl__UserControl__Grid__CheckBox => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__CheckBox", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock => ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string MergeTransferBundleControl_UserControl_Grid_TextBlock => ResourceManager.GetString("MergeTransferBundleControl_UserControl_Grid_TextBlock", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkGroupModelList__CheckableListView => ResourceManager.GetString("NetworkGroupModelList__CheckableListView", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name => ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount {
            get => ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition => ResourceManager.GetString("NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView => ResourceManager.GetString("NetworkViewGroupList_GenericListView", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2 => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition => ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport => ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason => ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text => ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title => ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2 {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3 {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array5 {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array5", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6 {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewGroupsManager_GroupManager2 {
            get => ResourceManager.GetString("NetworkViewGroupsManager_GroupManager2", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView {
            get => ResourceManager.GetString("NetworkViewList_GenericListView", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns {
            get => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
        }
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2 => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
        
        /// <summary>
        ///   Looks up a localized string.
        ///</summary>
        internal static string NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn => ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
    }
}
