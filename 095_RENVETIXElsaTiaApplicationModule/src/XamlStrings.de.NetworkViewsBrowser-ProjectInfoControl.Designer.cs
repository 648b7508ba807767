namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {
        
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem5", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem6", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem7", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem8", resourceCulture);
            }
        }
        
        public static string NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("NetworkViewsBrowser__Browser_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem9", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem4", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_GroupsList__NetworkViewGroupList_CustomContextMenuItems__Arra" +
                        "y__MenuItem5", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_ItemsList__NetworkViewList_CustomContextMenuItems__Array__Men" +
                        "uItem4", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonContextualTabGroup__NetworkViewsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonContextualTabGroup__NetworkViewsManager_ContextualGroup" +
                        "", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Analyze {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Analyze", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Explore {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__NetworkViews__Explore", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTabs__View__Layout__ShowGroupList {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTabs__View__Layout__ShowGroupList", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTemplates__ClearGlobalNetworkFilter__Button2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__ClearGlobalNetworkFilter__Button2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTemplates__CreateNetworkView__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__CreateNetworkView__Button", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTemplates__DuplicateNetworkViews__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__DuplicateNetworkViews__Button", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTemplates__NetworkViewManager_ExcelExport {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__NetworkViewManager_ExcelExport", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Manager_RibbonTemplates__SetGlobalNetworkFilter__Button2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Manager_RibbonTemplates__SetGlobalNetworkFilter__Button2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Text {
            get {
                return ResourceManager.GetString("NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Text", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Title {
            get {
                return ResourceManager.GetString("NetworkViewsManager__RibbonTemplates__DuplicateNetwork__Button_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_C" +
                        "ustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_C" +
                        "ustomContextMenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_C" +
                        "ustomContextMenuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_C" +
                        "ustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_GroupsList_NetworkViewGroupList_NetworkViewGroupList_C" +
                        "ustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_CustomContext" +
                        "MenuItems_Array3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_ItemsList_NetworkViewList_NetworkViewList_CustomContext" +
                        "MenuItems_Array4", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("NetworkViewsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        public static string NewProjectControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("NewProjectControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__EmbeddedDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("NewProjectDialog__EmbeddedDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__EmbeddedDialog__Grid__DockPanel__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("NewProjectDialog__EmbeddedDialog__Grid__DockPanel__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock", resourceCulture);
            }
        }
        
        public static string NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("NewProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonContextualTabGroup__ObjectExplorer_ObjectExplorer {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonContextualTabGroup__ObjectExplorer_O" +
                        "bjectExplorer", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__AutoCoding__MenuItem", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__CollapseNode__Button {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__CollapseNode__Button", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__WordCloud__WordCounter {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__WordCloud__WordCounter", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonT" +
                        "ab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonT" +
                        "ab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonT" +
                        "ab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_C" +
                        "ontrolTemplate_SplitButton", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_C" +
                        "ontrolTemplate3", resourceCulture);
            }
        }
        
        public static string OpenAllProjectsControl__TheOpenAllProjectControl__Grid__ShowAll {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__Grid__ShowAll", resourceCulture);
            }
        }
        
        public static string OpenAllProjectsControl__TheOpenAllProjectControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl__TheOpenAllProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string OpenAllProjectsControl_UserControl_Grid_Grid_CheckBox2 {
            get {
                return ResourceManager.GetString("OpenAllProjectsControl_UserControl_Grid_Grid_CheckBox2", resourceCulture);
            }
        }
        
        public static string OpenProjectControl__TheOpenExistingProjectControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("OpenProjectControl__TheOpenExistingProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        public static string OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("OpenProjectControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel", resourceCulture);
            }
        }
        
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel2 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel2", resourceCulture);
            }
        }
        
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel3 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel3", resourceCulture);
            }
        }
        
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel4 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel4", resourceCulture);
            }
        }
        
        public static string OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel5 {
            get {
                return ResourceManager.GetString("OpenRecentProjectControl_UserControl_Grid_Grid_ScrollViewer_StackPanel5", resourceCulture);
            }
        }
        
        public static string OwnerList_GenericListView {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView", resourceCulture);
            }
        }
        
        public static string OwnerList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string OwnerList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("OwnerList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton2", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__RadioButton3", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__UserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("PatternSelectionControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PDFWordCounter__Button {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PDFWordCounter__Button", resourceCulture);
            }
        }
        
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PFDWordList__Button {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__PFDWordList__Button", resourceCulture);
            }
        }
        
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button", resourceCulture);
            }
        }
        
        public static string PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__ShowPDFAnnotations__CheckBox {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__DocumentRibbonTemplatesBase__ShowPDFAnnotations__CheckBox", resourceCulture);
            }
        }
        
        public static string PDFStatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("PDFStatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        public static string PDFStatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("PDFStatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button2 {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_Button2", resourceCulture);
            }
        }
        
        public static string ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog_EmbeddedDialog_Grid_Border_Grid_CheckBox", resourceCulture);
            }
        }
        
        public static string ProjectControl_UserControl_Grid_DockPanel_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl {
            get {
                return ResourceManager.GetString("ProjectControl_UserControl_Grid_DockPanel_Ribbon_Ribbon_Menu_Backstage_BackstageTabControl", resourceCulture);
            }
        }
        
        public static string ProjectInfo__BooleanToStringConverter__Hidden__NO {
            get {
                return ResourceManager.GetString("ProjectInfo__BooleanToStringConverter__Hidden__NO", resourceCulture);
            }
        }
        
        public static string ProjectInfo__BooleanToStringConverter__Hidden__YES {
            get {
                return ResourceManager.GetString("ProjectInfo__BooleanToStringConverter__Hidden__YES", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_Grid_TextBlock3", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid10 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid10", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid11 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid11", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid12 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid12", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid13 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid13", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid14 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid14", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid15", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid16", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8 {
            get {
                return ResourceManager.GetString("ProjectInfoControl_UserControl_ScrollViewer_Grid_Grid8", resourceCulture);
            }
        }
    }
}
