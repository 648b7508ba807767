namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings {
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMen" +
                        "u__MenuItem", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMen" +
                        "u__MenuItem2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTemplateColumn {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridT" +
                        "emplateColumn", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextColumn {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridT" +
                        "extColumn", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextColumn2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridT" +
                        "extColumn2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__Menu" +
                        "Item", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__Menu" +
                        "Item2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__Menu" +
                        "Item3", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__Menu" +
                        "Item4", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem5 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__Menu" +
                        "Item5", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonContextualTabGroup__StopGoList_StopGoList {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonContextualTabGroup__StopGoList_Sto" +
                        "pGoList", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__WordLists {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__WordLists", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__Words", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWord__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWord__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWordList__Button" +
                        "", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateWordList__Butt" +
                        "on", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ExportWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ExportWordList__Button" +
                        "", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ImportWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ImportWordList__Button" +
                        "", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWord__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWord__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWordList__Button", resourceCulture);
            }
        }
        
        internal static string SummaryControl__UserControl__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SummaryControl__UserControl__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SummaryControl__UserControl__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryControl__UserControl__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SummaryMoveLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock", resourceCulture);
            }
        }
        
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
        
        internal static string SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        internal static string TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefin" +
                        "ition", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__" +
                        "MenuItem", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__" +
                        "MenuItem2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__" +
                        "MenuItem3", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGrou" +
                        "p", resourceCulture);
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
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem" +
                        "", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem" +
                        "2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_G" +
                        "roup", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomCo" +
                        "ntextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomCo" +
                        "ntextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomCo" +
                        "ntextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomCo" +
                        "ntextMenuItems_Array5", resourceCulture);
            }
        }
        
        internal static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomCo" +
                        "ntextMenuItems_Array6", resourceCulture);
            }
        }
        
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
        
        internal static string TagGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition" +
                        "", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2" +
                        "", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3" +
                        "", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4" +
                        "", resourceCulture);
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
        
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button", resourceCulture);
            }
        }
        
        internal static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableR" +
                        "eason", resourceCulture);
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
    }
}
