namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{


    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    internal partial class XamlStrings_de
    {

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup14", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup15", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTabs_RibbonTab2
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate7", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_RibbonTemplates_ControlTemplate8", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }

        internal static string MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6
        {
            get
            {
                return ResourceManager.GetString("MemosManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTabs__MergeResult__Report", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeKeep__RadioButton", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__MergeOverride__RadioButton", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__PrintReport__Button", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__SaveReport__Button", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }

        internal static string MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup
        {
            get
            {
                return ResourceManager.GetString("MergeConflictResultControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string MergeControl__UserControl__Grid__TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel
        {
            get
            {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }

        internal static string MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2
        {
            get
            {
                return ResourceManager.GetString("MergeControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }

        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton", resourceCulture);
            }
        }

        internal static string MergeProjectControl__TheMergeControl__Grid__ActionButton2
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ActionButton2", resourceCulture);
            }
        }

        internal static string MergeProjectControl__TheMergeControl__Grid__CheckBox
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__CheckBox", resourceCulture);
            }
        }

        internal static string MergeProjectControl__TheMergeControl__Grid__ShowAll
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__ShowAll", resourceCulture);
            }
        }

        internal static string MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }

        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl__TheMergeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string MergeProjectControl_UserControl_Grid_CheckBox
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_CheckBox", resourceCulture);
            }
        }

        internal static string MergeProjectControl_UserControl_Grid_TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeProjectControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2
        {
            get
            {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3
        {
            get
            {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock3", resourceCulture);
            }
        }

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4
        {
            get
            {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__Button__Grid__TextBlock4", resourceCulture);
            }
        }

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2
        {
            get
            {
                return ResourceManager.GetString("MergeQuotationOptionDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton
        {
            get
            {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }

        internal static string MergeTransferBundleControl__UserControl__Grid__ActionButton2
        {
            get
            {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }

        internal static string MergeTransferBundleControl__UserControl__Grid__CheckBox
        {
            get
            {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__CheckBox", resourceCulture);
            }
        }

        internal static string MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeTransferBundleControl__UserControl__Grid__WrapPanel__TextBlock", resourceCulture);
            }
        }

        internal static string MergeTransferBundleControl_UserControl_Grid_TextBlock
        {
            get
            {
                return ResourceManager.GetString("MergeTransferBundleControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }

        internal static string NetworkGroupModelList__CheckableListView
        {
            get
            {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView", resourceCulture);
            }
        }

        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name
        {
            get
            {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }

        internal static string NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount
        {
            get
            {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_DetailsViewColumns__NetworkViewCount", resourceCulture);
            }
        }

        internal static string NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition
        {
            get
            {
                return ResourceManager.GetString("NetworkGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array5
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }

        internal static string NetworkViewGroupsManager_GroupManager2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager2", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }

        internal static string NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn
        {
            get
            {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
    }
}
