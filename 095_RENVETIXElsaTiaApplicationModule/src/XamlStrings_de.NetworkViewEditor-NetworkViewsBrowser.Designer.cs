namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {
        
        public static string NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedContentControl_Header__Border__Border_ToolTip__StackPanel2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__H" +
                        "eaderedContentControl_Header__Border__Border_ToolTip__StackPanel2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__HeaderedContentControl_Header__Border__Border_ToolTip__StackPanel3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__Grid__HeaderedContentControl__H" +
                        "eaderedContentControl_Header__Border__Border_ToolTip__StackPanel3", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Resources__ResourceDictionary__ContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Resources" +
                        "__ResourceDictionary__ContextMenu", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup10 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup10", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup12 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup12", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup3", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup4 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup4", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup5 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup5", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup6 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup6", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup7 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup7", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup8 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup8", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab__RibbonGroup9 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab__RibbonGroup9", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab3", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTabs__RibbonTab4 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Tabs__RibbonTab4", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__Button", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button__Button_ToolTip {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__Button__Button_ToolTip", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button__Button_ToolTip2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__Button__Button_ToolTip2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__Button2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__Button3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__Button3", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__ComboBox", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__ComboBox__ComboBox_ItemTemplate__DataTemplate__Grid3", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__ComboBox2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__ComboBox2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton__MenuItem3", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton__MenuItem4", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton__MenuItem5", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton16 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton16", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton21 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton21", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate__SplitButton7 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate__SplitButton7", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_RibbonTemplates__ControlTemplate26 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__PrimaryContentUserControl__PrimaryContentUserControl_Ribbon" +
                        "Templates__ControlTemplate26", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewGroupList_GenericListView_GenericListView_SingleColumnViewColumn_Co" +
                        "lumnDefinition", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_Custom" +
                        "ContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_Custom" +
                        "ContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_GroupItems__NetworkViewGroupList_Custom" +
                        "ContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonContextualTabGroup__NetworkViewGr" +
                        "oupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Analyze", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTabs__NetworkViewGroups__Explore", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__But" +
                        "ton", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__Spli" +
                        "tButton__MenuItem", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__Spli" +
                        "tButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupMa" +
                        "nager_Duplicate_Group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroup" +
                        "List_NetworkViewGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroup" +
                        "List_NetworkViewGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroup" +
                        "List_NetworkViewGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroup" +
                        "List_NetworkViewGroupList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_GroupItems_NetworkViewGroup" +
                        "List_NetworkViewGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_Ribbon" +
                        "Group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_Ribbon" +
                        "Group2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_Ribbon" +
                        "Group3", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTempl" +
                        "ate_SplitButton", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBar" +
                        "Item", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBar" +
                        "Item_StackPanel", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBar" +
                        "Item_StackPanel2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBar" +
                        "Item2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBar" +
                        "Item3", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBar" +
                        "Item4", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBar" +
                        "Item5", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartNetworkViewGroup__Button {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartN" +
                        "etworkViewGroup__Button", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("NetworkViewList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
        
        public static string NetworkViewModelList__CheckableListView {
            get {
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView", resourceCulture);
            }
        }
        
        public static string NetworkViewModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        public static string NetworkViewModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        public static string NetworkViewNodeList_GenericListView {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView", resourceCulture);
            }
        }
        
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        public static string NetworkViewNodeList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("NetworkViewNodeList_GenericListView_GenericListView_SingleColumnViewColumn_Colu" +
                        "mnDefinition", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems" +
                        "__Array__MenuItem3", resourceCulture);
            }
        }
    }
}
