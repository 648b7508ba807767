namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erzeugen Ihr VS-Projekt erneut.
    public partial class UiStrings {
        
        public static string BaseTagTreeViewModel__CreateMultiSelectionContextMenu3 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateMultiSelectionContextMenu3", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string BaseTagTreeViewModel__PerformDoubleClickAction__Caption {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__PerformDoubleClickAction__Caption", resourceCulture);
            }
        }
        
        public static string BooleanConditionConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("BooleanConditionConverter__Convert__typeName", resourceCulture);
            }
        }
        
        public static string BooleanConditionConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("BooleanConditionConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        public static string Browser__UseExportAsExcelCommand_Execute__exporter_ReportTitle {
            get {
                return ResourceManager.GetString("Browser__UseExportAsExcelCommand_Execute__exporter_ReportTitle", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenCodeForestBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenCodeForestBrowser__Caption", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenCodesBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenCodesBrowser__Caption", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenCooccurrenceExplorerBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenCooccurrenceExplorerBrowser__Caption", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenDocumentsBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenDocumentsBrowser__Caption", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenMemosBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenMemosBrowser__Caption", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenNetworkViewsBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenNetworkViewsBrowser__Caption", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenObjectExplorerBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenObjectExplorerBrowser__Caption", resourceCulture);
            }
        }
        
        public static string BrowserHelper__OpenQuotationsBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenQuotationsBrowser__Caption", resourceCulture);
            }
        }
        
        public static string ChangeRelation__undoTitle {
            get {
                return ResourceManager.GetString("ChangeRelation__undoTitle", resourceCulture);
            }
        }
        
        public static string CheckableListView__GetStandardContectMenuItems__Header {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header", resourceCulture);
            }
        }
        
        public static string CheckableListView__GetStandardContectMenuItems__Header2 {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header2", resourceCulture);
            }
        }
        
        public static string CheckableListView__GetStandardContectMenuItems__Header3 {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header3", resourceCulture);
            }
        }
        
        public static string CheckableListView__GetStandardContectMenuItems__Header4 {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__Header4", resourceCulture);
            }
        }
        
        public static string CheckableListView__GetStandardContectMenuItems__menuItem {
            get {
                return ResourceManager.GetString("CheckableListView__GetStandardContectMenuItems__menuItem", resourceCulture);
            }
        }
        
        public static string ClassificationTypeConverter__Convert__classificationName {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName", resourceCulture);
            }
        }
        
        public static string ClassificationTypeConverter__Convert__classificationName2 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName2", resourceCulture);
            }
        }
        
        public static string ClassificationTypeConverter__Convert__classificationName3 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName3", resourceCulture);
            }
        }
        
        public static string ClassificationTypeConverter__Convert__classificationName4 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName4", resourceCulture);
            }
        }
        
        public static string ClassificationTypeConverter__Convert__classificationName5 {
            get {
                return ResourceManager.GetString("ClassificationTypeConverter__Convert__classificationName5", resourceCulture);
            }
        }
        
        public static string CloudTypeConverter__Convert {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert", resourceCulture);
            }
        }
        
        public static string CloudTypeConverter__Convert__displayTerm {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm", resourceCulture);
            }
        }
        
        public static string CloudTypeConverter__Convert__displayTerm2 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm2", resourceCulture);
            }
        }
        
        public static string CloudTypeConverter__Convert__displayTerm3 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm3", resourceCulture);
            }
        }
        
        public static string CloudTypeConverter__Convert__displayTerm4 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm4", resourceCulture);
            }
        }
        
        public static string CloudTypeConverter__Convert__displayTerm5 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm5", resourceCulture);
            }
        }
        
        public static string CloudTypeConverter__Convert__displayTerm6 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm6", resourceCulture);
            }
        }
        
        public static string CodebookHelper__CodebookFileFilter {
            get {
                return ResourceManager.GetString("CodebookHelper__CodebookFileFilter", resourceCulture);
            }
        }
        
        public static string CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ExportCodeBook_Error__message {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodeBook_Error__message", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ExportCodeBook_Error__title {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodeBook_Error__title", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ExportCodebook_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ExportCodebook_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ExportCodebook_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ExportCodebook_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ExportCodebook_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ImportCodeBook_Error__message {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodeBook_Error__message", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ImportCodeBook_Error__title {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodeBook_Error__title", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ImportCodebook_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ImportCodebook_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ImportCodebook_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string CodebookHelper__ImportCodebook_Execute__Inform_text {
            get {
                return ResourceManager.GetString("CodebookHelper__ImportCodebook_Execute__Inform_text", resourceCulture);
            }
        }
        
        public static string CodebookHelper__QueryCodebookImportParameters__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__QueryCodebookImportParameters__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__ExportToExcel__message {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__ExportToExcel__message", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__ExportToExcel__meta_GroundednessText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__ExportToExcel__meta_GroundednessText", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__ExportToExcel__meta_Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__ExportToExcel__meta_Title", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__ExportToExcel__title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__ExportToExcel__title", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__CreateExportInformation__information_Cluster {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__CreateExportInformation__information_Cluster", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchColumnNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchColumnNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchRowNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchRowNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__InitializeGlobalFilter__columnListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeGlobalFilter__columnListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__InitializeGlobalFilter__rowListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeGlobalFilter__rowListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_successMessage {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__RecreateDataTable__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__RefreshStatus__this_Status {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RefreshStatus__this_Status", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__UseColumnQuotationsExportAsExcelCommand_Execute__exporter_InfoTitle {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__UseColumnQuotationsExportAsExcelCommand_Execute__exporter_InfoTitle", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__UseColumnQuotationsExportAsExcelCommand_Execute__exporter_ReportTitle {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__UseColumnQuotationsExportAsExcelCommand_Execute__exporter_ReportTitle", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__UseRowQuotationsExportAsExcelCommand_Execute__exporter_InfoTitle {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__UseRowQuotationsExportAsExcelCommand_Execute__exporter_InfoTitle", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__UseRowQuotationsExportAsExcelCommand_Execute__exporter_ReportTitle {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__UseRowQuotationsExportAsExcelCommand_Execute__exporter_ReportTitle", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm__term {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm__term", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm__term2 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm__term2", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm__term3 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm__term3", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm10 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm10", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm11 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm11", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm12 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm12", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm13 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm13", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm6 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm6", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm7 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm7", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm8 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm8", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetExportValueTerm9 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm9", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetFrequencyCountTerm {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetFrequencyCountTerm", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__GetFrequencyCountTerm2 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetFrequencyCountTerm2", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__TextExportLabels {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__TextExportLabels2 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels2", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__TextExportLabels3 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels3", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__TextExportLabels4 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels4", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__TextExportLabels5 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels5", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__Select_ExportFile__filter {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Select_ExportFile__filter", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__Select_ExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Select_ExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string CodeNameConverter__Convert {
            get {
                return ResourceManager.GetString("CodeNameConverter__Convert", resourceCulture);
            }
        }
        
        public static string CodeNameConverter__Convert2 {
            get {
                return ResourceManager.GetString("CodeNameConverter__Convert2", resourceCulture);
            }
        }
        
        public static string CodesBrowser__CreateFreeCode__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CodesBrowser__CreateFreeCode__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("CodesBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string CodesBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("CodesBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__ApplyCodingAction__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CodingToolViewModel__ApplyCodingAction__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__Unlink__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Unlink__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__UpdateTitle__this_Title2 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__UpdateTitle__this_Title2", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__UpdateTitle__this_Title3 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__UpdateTitle__this_Title3", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__UpdateTitle__this_Title4 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__UpdateTitle__this_Title4", resourceCulture);
            }
        }
        
        public static string CoefficientCalculation__Prepare__this_Item_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("CoefficientCalculation__Prepare__this_Item_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        public static string CommonApplicationModule__GetTemplates {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates", resourceCulture);
            }
        }
        
        public static string CommonApplicationModule__GetTemplates__ctor_WelcomeWindowItem {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates__ctor_WelcomeWindowItem", resourceCulture);
            }
        }
        
        public static string CommonApplicationModule__GetTemplates2 {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates2", resourceCulture);
            }
        }
        
        public static string CommonApplicationModule__GetTemplates4 {
            get {
                return ResourceManager.GetString("CommonApplicationModule__GetTemplates4", resourceCulture);
            }
        }
        
        public static string CommonApplicationModule__ImportProject__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("CommonApplicationModule__ImportProject__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string CommonCommandsImplementation__CodeInVivo {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__CodeInVivo", resourceCulture);
            }
        }
        
        public static string CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText2 {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__CodeInVivo__Execute_savingChangesText2", resourceCulture);
            }
        }
        
        public static string CommonCommandsImplementation__QuickCoding {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__QuickCoding", resourceCulture);
            }
        }
        
        public static string CommonCommandsImplementation__QuickCoding__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CommonCommandsImplementation__QuickCoding__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string ContextMenuCommands__CreateFreeQuotation_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CreateFreeQuotation_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ContextMenuCommands__CreateLinkSource_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CreateLinkSource_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ContextMenuCommands__CreateLinkTarget_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CreateLinkTarget_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ContextMenuCommands__CutLinksCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ContextMenuCommands__CutLinksCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentsTreeViewModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceDocumentTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string CooccurrenceTableGeneration__GetResultTable__table_TableName {
            get {
                return ResourceManager.GetString("CooccurrenceTableGeneration__GetResultTable__table_TableName", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu11", resourceCulture);
            }
        }
    }
}
