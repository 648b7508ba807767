namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_zh {
        
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock5 {
            get {
                return ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTem" +
                        "plate__StackPanel_ContextMenu__MenuItem_Header__TextBlock5", resourceCulture);
            }
        }
        
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock6 {
            get {
                return ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTem" +
                        "plate__StackPanel_ContextMenu__MenuItem_Header__TextBlock6", resourceCulture);
            }
        }
        
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock7 {
            get {
                return ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTem" +
                        "plate__StackPanel_ContextMenu__MenuItem_Header__TextBlock7", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl_UserControl_Grid_Button {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_Button", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string LibraryLocationControl_UserControl_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock", resourceCulture);
            }
        }
        
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock2", resourceCulture);
            }
        }
        
        public static string LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition11 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition11", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition12 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition12", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition14 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition14", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition15 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition15", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition16 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition16", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string LinkList_GenericListView2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView2", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonContextualTabGroup__LinksManager_ContextualGroup {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonContextualTabGroup__LinksManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTabs__Links__Explore {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Explore", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTabs__Links__Report {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Report", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__Scree" +
                        "nTip", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__Scree" +
                        "nTip2", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTemplates__FlipLink__Button {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__FlipLink__Button", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton", resourceCulture);
            }
        }
        
        public static string LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array_Me" +
                        "nuItem", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        public static string MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__Header {
            get {
                return ResourceManager.GetString("MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__Header", resourceCulture);
            }
        }
        
        public static string MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__Import__ExportGroup__ExportStatisticalDataButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__Import__ExportGroup__Header {
            get {
                return ResourceManager.GetString("MainRibbon__Import__ExportGroup__Header", resourceCulture);
            }
        }
        
        public static string MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue {
            get {
                return ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue", resourceCulture);
            }
        }
        
        public static string MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue {
            get {
                return ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue", resourceCulture);
            }
        }
        
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__Button {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__Button", resourceCulture);
            }
        }
        
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton", resourceCulture);
            }
        }
        
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton2 {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton2", resourceCulture);
            }
        }
        
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton3 {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox__SplitButton3", resourceCulture);
            }
        }
        
        public static string MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox2 {
            get {
                return ResourceManager.GetString("MainRibbon__Ribbon__RibbonTabItem__RibbonGroupBox2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Analyze__CrossTab__CodesDocumentsTable {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Analyze__CrossTab__CodesDocumentsTable", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocumentGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocumentGroupsManagerMI" +
                        "", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelationTypeEditorMI2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelationTypeEditorMI2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroupsManagerMI", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNetworkViewGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNetworkViewGroupsMan" +
                        "agerMI", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem3", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsManagerMI", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Button {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Button", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__NavCodes {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavCodes", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__NavDocuments {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavDocuments", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem3", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem4", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem5", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem6", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem7", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem8", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem3", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem4", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__New__AddDocuments__MenuItem5", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__Button__Header {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__Header", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Import__ExportGroup__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__Button__Header {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__Header", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__ImportGroup__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        public static string MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_Managers__Quick_ManagerButton__Men" +
                        "uItem2", resourceCulture);
            }
        }
    }
}
