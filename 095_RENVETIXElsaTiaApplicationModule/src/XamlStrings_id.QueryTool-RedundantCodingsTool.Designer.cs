namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_id {
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeUnion__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__ScopeUnion__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SiblingsTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SiblingsTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SwapArgumentsTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SwapArgumentsTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__SymmetricalDifference__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__SymmetricalDifference__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Union__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Union__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__UpTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__UpTemplate__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Within__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Within__Button", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_StatusBar__Scope {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__Scope", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_StatusBar__ScopeQuotations {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__ScopeQuotations", resourceCulture);
            }
        }
        
        public static string QueryTool__QueryEditorUserControl_StatusBar__TermQuotations {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__TermQuotations", resourceCulture);
            }
        }
        
        public static string QuotationList__GenericListView_DetailsViewColumns__TagList {
            get {
                return ResourceManager.GetString("QuotationList__GenericListView_DetailsViewColumns__TagList", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        public static string QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string QuotationModelList__CheckableListView {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView", resourceCulture);
            }
        }
        
        public static string QuotationModelList__CheckableListView_DetailsViewColumns__Id {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Id", resourceCulture);
            }
        }
        
        public static string QuotationModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        public static string QuotationModelList__CheckableListView_SingleColumnViewColumn__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_SingleColumnViewColumn__Name", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTabs__Quotations__Analyze {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Quotations__Analyze", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem4", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        public static string RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy {
            get {
                return ResourceManager.GetString("RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuotationsButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuotationsButton", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodingButton", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCodingButton", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCodingsTool_ContextualGroup {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCodingsTool_ContextualGroup", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__Actions {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__Actions", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__View {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__View", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Text", resourceCulture);
            }
        }
    }
}
