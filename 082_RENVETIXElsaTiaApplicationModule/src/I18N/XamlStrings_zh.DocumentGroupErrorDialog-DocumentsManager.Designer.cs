namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_zh {
        
        internal static string DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__AutoCoding__GroupManager_Auto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__AutoCoding__GroupManager_Auto_Coding", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager6", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Documents__Analyze {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Documents__Analyze", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Tools__ImportExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools__ImportExport", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__DocumentManager_Auto_Coding {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__DocumentManager_Auto_Coding", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents", resourceCulture);
            }
        }
    }
}
