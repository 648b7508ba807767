namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    public partial class XamlStrings_ts {
        
        public static string TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTabs__Codes__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Codes__Analyze", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTabs__Tools__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools__Analyze", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTabs__Tools2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__CodeTree__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CodeTree__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__DeleteCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DeleteCodes__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__DuplicateCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DuplicateCode__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__MergeCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodes__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__MergeCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodings__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__SplitCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SplitCode__Button", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItem" +
                        "s_Array", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItem" +
                        "s_Array_MenuItem", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItem" +
                        "s_Array_MenuItem2", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItem" +
                        "s_Array3", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItem" +
                        "s_Array5", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItem" +
                        "s_Array6", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup22 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup22", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup23 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup23", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup24 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup24", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup25 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup25", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7", resourceCulture);
            }
        }
        
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8", resourceCulture);
            }
        }
        
        public static string TagsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTag__EditButton {
            get {
                return ResourceManager.GetString("TagsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTag__EditButton", resourceCulture);
            }
        }
        
        public static string TargetMovePageView__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        public static string TargetMovePageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }
        
        public static string TargetMovePageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }
        
        public static string TargetMovePageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string TargetMovePageView__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string TargetMovePageView__UserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string TargetNewPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetNewPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string TargetOpenPageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }
        
        public static string TargetOpenPageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }
        
        public static string TargetOpenPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__Button {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__Button", resourceCulture);
            }
        }
        
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__Button2 {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__Button2", resourceCulture);
            }
        }
        
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string TempFolderAntiVirusDialog_Window {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog_Window", resourceCulture);
            }
        }
        
        public static string TempFolderAntiVirusDialog_Window_Grid_Border_Button2 {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog_Window_Grid_Border_Button2", resourceCulture);
            }
        }
        
        public static string TempFolderFullDialog_Window {
            get {
                return ResourceManager.GetString("TempFolderFullDialog_Window", resourceCulture);
            }
        }
        
        public static string TempFolderFullDialog_Window_Grid_Border_Button {
            get {
                return ResourceManager.GetString("TempFolderFullDialog_Window_Grid_Border_Button", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border10 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border10", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border11 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border11", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border12 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border12", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border13 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border13", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border14 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border14", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border15 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border15", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border2 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border2", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border3 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border3", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border4 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border4", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border5 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border5", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border6 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border6", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border7 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border7", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border8 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border8", resourceCulture);
            }
        }
        
        public static string Templates__ResourceDictionary__DataTemplate__Border9 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border9", resourceCulture);
            }
        }
        
        public static string TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button", resourceCulture);
            }
        }
        
        public static string TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordCounter__Button {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordCounter__Button", resourceCulture);
            }
        }
        
        public static string TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordList__Button {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordList__Button", resourceCulture);
            }
        }
        
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button__Hea" +
                        "der", resourceCulture);
            }
        }
        
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolT" +
                        "ip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolT" +
                        "ip__ScreenTip__Title", resourceCulture);
            }
        }
    }
}
