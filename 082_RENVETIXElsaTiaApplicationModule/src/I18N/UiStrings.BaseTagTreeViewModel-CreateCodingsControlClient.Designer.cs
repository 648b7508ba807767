namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings {
        
        internal static string BaseTagTreeViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string BaseTagTreeViewModel__PerformDoubleClickAction__Caption {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__PerformDoubleClickAction__Caption", resourceCulture);
            }
        }
        
        internal static string Browser__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("Browser__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }
        
        internal static string Browser__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("Browser__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }
        
        internal static string Browser__Export_Error__message {
            get {
                return ResourceManager.GetString("Browser__Export_Error__message", resourceCulture);
            }
        }
        
        internal static string Browser__Export_Error__title {
            get {
                return ResourceManager.GetString("Browser__Export_Error__title", resourceCulture);
            }
        }
        
        internal static string Browser__ExportExcel__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("Browser__ExportExcel__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string Browser__ExportExcel__Execute_caption {
            get {
                return ResourceManager.GetString("Browser__ExportExcel__Execute_caption", resourceCulture);
            }
        }
        
        internal static string Browser__ExportExcel__Execute_successMessage {
            get {
                return ResourceManager.GetString("Browser__ExportExcel__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6 {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7 {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition7", resourceCulture);
            }
        }
        
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition8 {
            get {
                return ResourceManager.GetString("Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition8", resourceCulture);
            }
        }
        
        internal static string Browser__UseExportAsExcelCommand_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("Browser__UseExportAsExcelCommand_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string Browser__UseExportAsExcelCommand_Execute__exporter_ReportTitle {
            get {
                return ResourceManager.GetString("Browser__UseExportAsExcelCommand_Execute__exporter_ReportTitle", resourceCulture);
            }
        }
        
        internal static string Browser__UseExportAsExcelCommand_Execute__reportTitle {
            get {
                return ResourceManager.GetString("Browser__UseExportAsExcelCommand_Execute__reportTitle", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenCodeForestBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenCodeForestBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenCodesBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenCodesBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenCooccurrenceExplorerBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenCooccurrenceExplorerBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenDocumentsBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenDocumentsBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenMemosBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenMemosBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenNetworkViewsBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenNetworkViewsBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenObjectExplorerBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenObjectExplorerBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string BrowserHelper__OpenQuotationsBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenQuotationsBrowser__Caption", resourceCulture);
            }
        }
        
        internal static string CheckableListView__GetStandardContectMenuItems__Header {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header", resourceCulture);
            }
        }
        
        internal static string CheckableListView__GetStandardContectMenuItems__Header2 {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header2", resourceCulture);
            }
        }
        
        internal static string CheckableListView__GetStandardContectMenuItems__Header3 {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header3", resourceCulture);
            }
        }
        
        internal static string CheckableListView__GetStandardContectMenuItems__Header4 {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header4", resourceCulture);
            }
        }
        
        internal static string CheckableListView__GetStandardContectMenuItems__menuItem {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__menuItem", resourceCulture);
            }
        }
        
        internal static string ClassificationTypeConverter__Convert__classificationName {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName", resourceCulture);
            }
        }
        
        internal static string ClassificationTypeConverter__Convert__classificationName2 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName2", resourceCulture);
            }
        }
        
        internal static string ClassificationTypeConverter__Convert__classificationName3 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName3", resourceCulture);
            }
        }
        
        internal static string ClassificationTypeConverter__Convert__classificationName4 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName4", resourceCulture);
            }
        }
        
        internal static string ClassificationTypeConverter__Convert__classificationName5 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName5", resourceCulture);
            }
        }
        
        internal static string CloudTypeConverter__Convert {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert", resourceCulture);
            }
        }
        
        internal static string CloudTypeConverter__Convert__displayTerm {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm", resourceCulture);
            }
        }
        
        internal static string CloudTypeConverter__Convert__displayTerm2 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm2", resourceCulture);
            }
        }
        
        internal static string CloudTypeConverter__Convert__displayTerm3 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm3", resourceCulture);
            }
        }
        
        internal static string CloudTypeConverter__Convert__displayTerm4 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm4", resourceCulture);
            }
        }
        
        internal static string CloudTypeConverter__Convert__displayTerm5 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm5", resourceCulture);
            }
        }
        
        internal static string CloudTypeConverter__Convert__displayTerm6 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm6", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__CodebookFileFilter {
            get {
                return ResourceManager.GetString("CodebookHelper__CodebookFileFilter", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ExportCodeBook_Error__message {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodeBook_Error__message", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ExportCodeBook_Error__title {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodeBook_Error__title", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ExportCodebook_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ExportCodebook_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ExportCodebook_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ExportCodebook_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ImportCodeBook_Error__message {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodeBook_Error__message", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ImportCodeBook_Error__title {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodeBook_Error__title", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ImportCodebook_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ImportCodebook_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ImportCodebook_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__ImportCodebook_Execute__Inform_text {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Inform_text", resourceCulture);
            }
        }
        
        internal static string CodebookHelper__QueryCodebookImportParameters__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__QueryCodebookImportParameters__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string CodeListExportDialog__Select_ExportFile__filter {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Select_ExportFile__filter", resourceCulture);
            }
        }
        
        internal static string CodeListExportDialog__Select_ExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Select_ExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("CodesBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        internal static string CodesBrowser__TagList_ItemAction__Caption {
            get {
                return ResourceManager.GetString("CodesBrowser__TagList_ItemAction__Caption", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__GetTemplates {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__GetTemplates__ctor_WelcomeWindowItem {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates__ctor_WelcomeWindowItem", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__GetTemplates2 {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates2", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__GetTemplates3 {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates3", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__GetTemplates4 {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates4", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__GetTemplates5 {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates5", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__GetTemplates6 {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates6", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__ImportProject__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("CommonApplicationModule__ImportProject__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string CommonApplicationModule__OpenSampleProject {
            get {
                return ResourceManager.GetString("CommonApplicationModule__OpenSampleProject", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__CodeInVivo {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__CodeInVivo", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText2 {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText2", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__ListCoding {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__ListCoding", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__ListCoding__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__ListCoding__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__ListCoding2 {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__ListCoding2", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__ListCoding3 {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__ListCoding3", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__OpenCoding {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__OpenCoding", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__OpenCoding__codeNames {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__OpenCoding__codeNames", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__OpenCoding__codeNames2 {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__OpenCoding__codeNames2", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__OpenCoding__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__OpenCoding__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__OpenCoding2 {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__OpenCoding2", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__OpenCoding3 {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__OpenCoding3", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__QuickCoding {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__QuickCoding", resourceCulture);
            }
        }
        
        internal static string CommonCommandsImplementation__QuickCoding__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__QuickCoding__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string ContextMenuCommands__CreateFreeQuotation_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CreateFreeQuotation_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string ContextMenuCommands__CreateLinkSource_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CreateLinkSource_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string ContextMenuCommands__CreateLinkTarget_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CreateLinkTarget_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string ContextMenuCommands__CutLinksCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CutLinksCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentsTreeViewModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceDocumentTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagsTreeViewModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateCodings__success {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__success", resourceCulture);
            }
        }
    }
}
