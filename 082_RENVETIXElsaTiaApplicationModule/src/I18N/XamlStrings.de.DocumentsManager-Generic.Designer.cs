namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class XamlStrings_de {
        
        internal static string DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Ren" +
                        "umber_Quotations", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array_MenuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array_MenuItem5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array_MenuItem6", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array11", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array12 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array12", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array13 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array13", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array14", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array15 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array15", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array16 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array16", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array18", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array19 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array19", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ItemPreview2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemPreview2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMen" +
                        "uItems_Array10", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMen" +
                        "uItems_Array11", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array12 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMen" +
                        "uItems_Array12", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMen" +
                        "uItems_Array14", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array15 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMen" +
                        "uItems_Array15", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMen" +
                        "uItems_Array9", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8", resourceCulture);
            }
        }
        
        internal static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__UserControl__Grid__StackPanel__NewProjectName {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__NewProjectName", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox", resourceCulture);
            }
        }
        
        internal static string DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock", resourceCulture);
            }
        }
        
        internal static string DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock", resourceCulture);
            }
        }
        
        internal static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock2", resourceCulture);
            }
        }
        
        internal static string DuplicateProject_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string EditStopOrGoLists__Button__ToolTip {
            get {
                return ResourceManager.GetString("EditStopOrGoLists__Button__ToolTip", resourceCulture);
            }
        }
        
        internal static string ExcelExcportColumnModelList__CheckableListView {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView", resourceCulture);
            }
        }
        
        internal static string ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__NormalDialog__Grid__Details {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__Details", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__NormalDialog__Grid__GroupBox {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__NormalDialog__Grid__GroupBox2 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox2", resourceCulture);
            }
        }
        
        internal static string ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock", resourceCulture);
            }
        }
        
        internal static string ExportControl_UserControl_Grid_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_StackPanel_TextBlock", resourceCulture);
            }
        }
        
        internal static string ExportControl_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_StackPanel_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ExportControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon__QuickAccessMenuItem__Quick_RedoButton__FallbackValue {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickAccessMenuItem__Quick_RedoButton__FallbackValue", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon__QuickAccessMenuItem__Quick_UndoButton__FallbackValue {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__QuickAccessMenuItem__Quick_UndoButton__FallbackValue", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon__TheRibbon__Ribbon_QuickAccessItems__Quick_RedoButton", resourceCulture);
            }
        }
        
        internal static string FloatingWindowRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton2 {
            get {
                return ResourceManager.GetString("FloatingWindowRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton2", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        internal static string FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingDialog__NormalDialog__Grid__StackPanel__TextBlock3", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__CommentaryControl {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__" +
                        "Grid__CommentaryControl", resourceCulture);
            }
        }
        
        internal static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__PART_Details__PART_Comments {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__" +
                        "Grid__PART_Details__PART_Comments", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Content_Style_Setter_Setter_Value_RibbonTemplateCollection" +
                        "_ControlTemplate_Grid2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton10 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton10", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton11 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton11", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton12 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton12", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton3", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton7 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton7", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton8 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton8", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_DropDownButton9 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_DropDownButton9", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_Grid2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_Grid3", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid4 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_Grid4", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid5 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_Grid5", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_Grid6 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_Grid6", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_SplitButton", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton2 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_SplitButton2", resourceCulture);
            }
        }
        
        internal static string Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_ControlTemplate_SplitButton3 {
            get {
                return ResourceManager.GetString("Generic_ResourceDictionary_Header_Style_Setter_Setter_Value_RibbonTemplateCollection_C" +
                        "ontrolTemplate_SplitButton3", resourceCulture);
            }
        }
    }
}
