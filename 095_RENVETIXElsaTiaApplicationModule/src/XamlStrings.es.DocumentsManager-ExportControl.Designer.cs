namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Strongly-typed and parameterized string resources (es).
    /// </summary>
    public partial class XamlStrings_es {
        
        public static string DocumentsManager__Manager_RibbonTabs__Tools__ImportExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools__ImportExport", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array_MenuItem4", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array_MenuItem5", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array_MenuItem6", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array11", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array12 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array12", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array13 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array13", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array14", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array16 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array16", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array18", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array19 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomC" +
                        "ontextMenuItems_Array19", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemPreview2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemPreview2", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuI" +
                        "tems_Array10", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuI" +
                        "tems_Array11", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuI" +
                        "tems_Array14", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array15 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuI" +
                        "tems_Array15", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuI" +
                        "tems_Array9", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__StackPanel__NewProjectName {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__NewProjectName", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock2", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string EditStopOrGoLists__Button__ToolTip {
            get {
                return ResourceManager.GetString("EditStopOrGoLists__Button__ToolTip", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }

        public static string EndnoteImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("EndnoteImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content3", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content4", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content5", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content6 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content6", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content8 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content8", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content9 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content9", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox10 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox10", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox3", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox4", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox5", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox7", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__ImportButton", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock7", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        
        public static string EvernoteImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("EvernoteImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import", resourceCulture);
            }
        }
        
        public static string ExcelExcportColumnModelList__CheckableListView {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView", resourceCulture);
            }
        }
        
        public static string ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__Details {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__Details", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox2 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox2", resourceCulture);
            }
        }
        
        public static string ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock", resourceCulture);
            }
        }
        
        public static string ExportControl_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_StackPanel_TextBlock2", resourceCulture);
            }
        }
    }
}
