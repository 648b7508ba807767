namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_es {

        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateMenuTitle {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle2", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateRenameMarginEntityMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateRenameMarginEntityMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title2", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title3", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title4", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title5", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title6 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title6", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header10 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header10", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header3", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header4", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header5", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header8 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header8", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header9 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header9", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu3", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu4", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__DeleteQuotationMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__DeleteQuotationMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__EditCommentMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__EditCommentMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__LinkSourceMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__LinkSourceMenu__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__LinkTargetMenu__relationItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__LinkTargetMenu__relationItem_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__ListQuotationMenuItem__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ListQuotationMenuItem__item_Header2", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__OpenInNetworkViewMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenInNetworkViewMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__OpenLinkContextMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenLinkContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__OpenManagerMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenManagerMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__OpenNetworkMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenNetworkMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__RenameQuotationMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__RenameQuotationMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__ShowLinksMenuItem__linkItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ShowLinksMenuItem__linkItem_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__ShowSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ShowSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__UnlinkMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__UnlinkMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StopwordListCoordinator__NewStopwordListEditor__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("StopwordListCoordinator__NewStopwordListEditor__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__AskForResolveConflict__content {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__content", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__AskForResolveConflict__main {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__main", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__AskForResolveConflict__option1 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option1", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__AskForResolveConflict__option2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__AskForResolveConflict__option3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option3", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__AskForResolveConflict__option4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option4", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__AskForResolveConflict__title {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__title", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__CreateNewWordList__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_caption", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__CreateNewWordList__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__CreateNewWordList__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DeleteWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__caption", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DeleteWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__caption2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DeleteWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__success", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DeleteWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__success2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DeleteWords__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_caption", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DeleteWords__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DeleteWords__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DuplicateWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__caption", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DuplicateWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__caption2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DuplicateWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__success", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__DuplicateWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__success2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__EnableDisableWords__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__caption", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__EnableDisableWords__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__caption2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__EnableDisableWords__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__success", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__EnableDisableWords__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__success2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ExportWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__caption", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ExportWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__caption2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ExportWordList__filter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__filter", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ExportWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__success", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ExportWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__success2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ImportWordLists__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_caption", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ImportWordLists__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ImportWordLists__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ImportWordLists__filter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__filter", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ImportWordLists_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ImportWordLists_Execute__parameters__FileTypeFilter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists_Execute__parameters__FileTypeFilter", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ReportNotImportedFiles {
            get {
                return ResourceManager.GetString("StopwordListEditor__ReportNotImportedFiles", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ReportNotImportedFiles__message {
            get {
                return ResourceManager.GetString("StopwordListEditor__ReportNotImportedFiles__message", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__ReportNotImportedFiles__title {
            get {
                return ResourceManager.GetString("StopwordListEditor__ReportNotImportedFiles__title", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__get_ConfirmTerm {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_ConfirmTerm", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__get_CopyOrMove {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_CopyOrMove", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__get_CopyOrMove2 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_CopyOrMove2", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__get_SourceLibraryLocation {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_SourceLibraryLocation", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__get_TargetLibraryLocation {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_TargetLibraryLocation", resourceCulture);
            }
        }
        
        public static string SummaryNewLibraryPageViewModel__get_LibraryLocation {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageViewModel__get_LibraryLocation", resourceCulture);
            }
        }
        
        public static string SummaryNewLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        public static string SummaryOpenLibraryPageViewModel__get_LibraryLocation {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageViewModel__get_LibraryLocation", resourceCulture);
            }
        }
        
        public static string SummaryOpenLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        public static string SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText", resourceCulture);
            }
        }
        
        public static string SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText2 {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText2", resourceCulture);
            }
        }
        
        public static string TableExporter__ExportCooccurrenceTableToExcel__worksheet {
            get {
                return ResourceManager.GetString("TableExporter__ExportCooccurrenceTableToExcel__worksheet", resourceCulture);
            }
        }
        
        public static string TableExporter__ExportFilterToExcel__worksheet_Cells_k__1__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportFilterToExcel__worksheet_Cells_k__1__Value", resourceCulture);
            }
        }
        
        public static string TableExporter__ExportTagDocumentHeader__worksheet_Cells_k__2__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentHeader__worksheet_Cells_k__2__Value", resourceCulture);
            }
        }
        
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value", resourceCulture);
            }
        }
        
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value2 {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value2", resourceCulture);
            }
        }
        
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value3 {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value3", resourceCulture);
            }
        }
        
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex__Value", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__ExportToExcel__message {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__message", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__ExportToExcel__meta_Binarized {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Binarized", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__ExportToExcel__meta_GroundednessText {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_GroundednessText", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__ExportToExcel__meta_GroupSizeText {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_GroupSizeText", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__ExportToExcel__meta_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Title", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__ExportToExcel__meta_Values {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Values", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__ExportToExcel__title {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__title", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__CreateViewModels__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__CreateViewModels__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__CreateViewModels__documentFiltercriterion__ctor_UI_Filters_GenericSimpleTextCriterion_DocumentViewModel_ {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__CreateViewModels__documentFiltercriterion__ctor_UI_Filters_GenericSimpleTextCriterion_DocumentViewModel_", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__Refresh__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Refresh__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__Refresh__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Refresh__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentName {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentName", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader2 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader2", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader3 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader3", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagName {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagName", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader2 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader2", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader3 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader3", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTitle {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTitle", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_ReportTitle {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_ReportTitle", resourceCulture);
            }
        }
        
        public static string TagGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("TagGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("TagGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__ExcelExport_Execute__defaults2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__ExcelExport_Execute__defaults2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("TagGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("TagGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
    }
}
