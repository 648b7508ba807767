namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    using System;
    
    
    internal partial class XamlStrings {
        
        internal static string QuotationsManager__Manager_RibbonTemplates__NewCodingWithDialog__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__NewCodingWithDialog__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__OpenCoding__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__OpenCoding__Button", resourceCulture);
            }
        }

        internal static string QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        internal static string QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_" +
                        "Array", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_" +
                        "Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_" +
                        "Array_MenuItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_" +
                        "Array2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_" +
                        "Array4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_" +
                        "Array5", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContext" +
                        "MenuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextM" +
                        "enuItems_Array_MenuItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextM" +
                        "enuItems_Array_MenuItem3", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextM" +
                        "enuItems_Array_MenuItem4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextM" +
                        "enuItems_Array2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextM" +
                        "enuItems_Array3", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }

        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy {
            get {
                return ResourceManager.GetString("RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuotationsButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuo" +
                        "tationsButton", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodi" +
                        "ngButton", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCod" +
                        "ingButton", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCodingsTool_ContextualGroup {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCod" +
                        "ingsTool_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__Actions {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab" +
                        "__Actions", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__View {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab" +
                        "__View", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTempla" +
                        "te__Button", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTempla" +
                        "te__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTempla" +
                        "te__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Butt" +
                        "on", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Butt" +
                        "on__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Butt" +
                        "on__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTempla" +
                        "te__Button", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTempla" +
                        "te__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTempla" +
                        "te__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTempl" +
                        "ate__Button", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTempl" +
                        "ate__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTempl" +
                        "ate__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplat" +
                        "e__Button", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplat" +
                        "e__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplat" +
                        "e__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTempla" +
                        "te__Button", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTempla" +
                        "te__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTempla" +
                        "te__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string RelationCategoryList_GenericListView {
            get {
                return ResourceManager.GetString("RelationCategoryList_GenericListView", resourceCulture);
            }
        }
        
        internal static string RelationCategoryList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("RelationCategoryList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string RelationCategoryList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("RelationCategoryList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
        
        internal static string RelationTypeEditor__UserControl__RelationTypeInfo__Label {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label", resourceCulture);
            }
        }
        
        internal static string RelationTypeEditor__UserControl__RelationTypeInfo__Label2 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label2", resourceCulture);
            }
        }
        
        internal static string RelationTypeEditor__UserControl__RelationTypeInfo__Label3 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label3", resourceCulture);
            }
        }
        
        internal static string RelationTypeEditor__UserControl__RelationTypeInfo__Label4 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label4", resourceCulture);
            }
        }
        
        internal static string RelationTypeEditor__UserControl__RelationTypeInfo__Label5 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label5", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns5 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns5", resourceCulture);
            }
        }
        
        internal static string RelationTypeList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition" +
                        "", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager__Manager_RibbonTemplates__ControlTemplate__DropDownButton__Gallery__ListBox_ItemTemplate__DataTemplate__StackPanel__Label {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager__Manager_RibbonTemplates__ControlTemplate__DropDownButton" +
                        "__Gallery__ListBox_ItemTemplate__DataTemplate__StackPanel__Label", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array" +
                        "__MenuItem", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array" +
                        "__MenuItem2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array" +
                        "__MenuItem3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_RibbonContextualTabGroup__RelationTypeManager_ContextualGroup {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonContextualTabGroup__RelationTypeManager_Contextual" +
                        "Group", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__New2 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__New2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__Report {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__Report", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager3 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager4 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager4", resourceCulture);
            }
        }
    }
}
