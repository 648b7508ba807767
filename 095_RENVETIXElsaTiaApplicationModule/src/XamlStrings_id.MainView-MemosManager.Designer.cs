namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings_id {
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__Scre" +
                        "enTip_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTi" +
                        "p_DisableReason", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTi" +
                        "p_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTi" +
                        "p_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip" +
                        "_Text", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip" +
                        "_Title", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        public static string MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock", resourceCulture);
            }
        }
        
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
        
        public static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSeparatorMenuItem {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__Grou" +
                        "pSeparatorMenuItem", resourceCulture);
            }
        }
        
        public static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__Grou" +
                        "pSeparatorMenuItem2", resourceCulture);
            }
        }
        
        public static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__Menu" +
                        "Item", resourceCulture);
            }
        }
        
        public static string Managers__ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations {
            get {
                return ResourceManager.GetString("Managers__ApplicationPreferences__GlobalProjectPreferences__WindowPositionsAndLocations", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string MemoGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemoGroupModelList__CheckableListView {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView", resourceCulture);
            }
        }
        
        public static string MemoGroupModelList__CheckableListView_DetailsViewColumns__MemoCount {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_DetailsViewColumns__MemoCount", resourceCulture);
            }
        }
        
        public static string MemoGroupModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        public static string MemoGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array" +
                        "__MenuItem", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array" +
                        "__MenuItem2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array" +
                        "__MenuItem3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonContextualTabGroup__MemoGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonContextualTabGroup__MemoGroupsManager_ContextualG" +
                        "roup", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Explore2 {
            get {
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
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_" +
                        "Group", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__GroupManager_RibbonTemplates__MemoGroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__MemoGroupManager_ExcelExport", resourceCulture);
            }
        }
        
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
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_Custo" +
                        "mContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_Custo" +
                        "mContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_Custo" +
                        "mContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_Custo" +
                        "mContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_Custo" +
                        "mContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("MemoGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartMemoGroup__Button", resourceCulture);
            }
        }
        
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
        
        public static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        public static string MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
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
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuIte" +
                        "ms_Array", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuIte" +
                        "ms_Array_MenuItem", resourceCulture);
            }
        }
        
        public static string MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager_Manager_Manager_GroupsList_MemoGroupList_MemoGroupList_CustomContextMenuIte" +
                        "ms_Array_MenuItem2", resourceCulture);
            }
        }
    }
}
