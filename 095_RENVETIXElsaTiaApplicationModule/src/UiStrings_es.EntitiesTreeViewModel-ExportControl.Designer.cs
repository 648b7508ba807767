namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_es {
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header10 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header10", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header11 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header11", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header3", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header4", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header5 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header5", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header6 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header6", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header7 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header7", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header8 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header8", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu__item_Header9 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header9", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items10 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items10", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items11 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items11", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items12 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items12", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items13 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items13", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items14 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items14", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items15 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items15", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items16 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items16", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items17 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items17", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items18 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items18", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items19 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items19", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items2", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items20 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items20", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items3", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items4", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items5 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items5", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items6 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items6", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items7 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items7", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items8 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items8", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateExpandMenu__items9 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items9", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title2", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title3", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title4", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__get_FirstLevelHeader__header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__get_FirstLevelHeader__header", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__get_FirstLevelHeader__header2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__get_FirstLevelHeader__header2", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__get_SecondLevelHeader__header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__get_SecondLevelHeader__header", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header10 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header10", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header11 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header11", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header12 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header12", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header13 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header13", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header14 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header14", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header15 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header15", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header16 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header16", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header17 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header17", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header18 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header18", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header2", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header3", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header4", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header5 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header5", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header6 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header6", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header7 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header7", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header8 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header8", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__header9 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header9", resourceCulture);
            }
        }
        
        public static string EntityExcelReport__Export__this_CurrentWorkSheet {
            get {
                return ResourceManager.GetString("EntityExcelReport__Export__this_CurrentWorkSheet", resourceCulture);
            }
        }
        
        public static string EntityExcelReport__WriteData__status {
            get {
                return ResourceManager.GetString("EntityExcelReport__WriteData__status", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__ExecuteQuery__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__ExecuteQuery__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__ExecuteQuery__Execute_caption {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__ExecuteQuery__Execute_caption", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory10 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory10", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory11 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory11", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory12 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory12", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory2 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory2", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory3 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory3", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory4 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory4", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory5 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory5", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory6 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory6", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory7 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory7", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory8 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory8", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory9 {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__SetupCodePrefixes__category__ctor_EntityRecognitionCategory9", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__GetLinkName__nnString {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__GetLinkName__nnString", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchCodeLinks__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchCodeLinks__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchDocumentGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchDocumentGroups__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchDocuments__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchDocuments__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchHyperLinks__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchHyperLinks__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchMemoGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchMemoGroups__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchMemos__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchMemos__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchNetworkViewGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchNetworkViewGroups__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchNetworkViews__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchNetworkViews__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchQuotations__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchQuotations__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchQuotations__client_StatusText2 {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchQuotations__client_StatusText2", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchTagGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchTagGroups__client_StatusText", resourceCulture);
            }
        }
        
        public static string EntityTextSearchEngine__SearchTags__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchTags__client_StatusText", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__ReportResults__Notify_text {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__ReportResults__Notify_text", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__ReportResults__Warn_caption {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__ReportResults__Warn_caption", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__ReportResults__Warn_text {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__ReportResults__Warn_text", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__StartDocumentImport__Execute_caption {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__StartDocumentImport__Execute_caption", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__StartDocumentImport__Execute_errorMessage {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__StartDocumentImport__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__StartDocumentImport__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__StartDocumentImport__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__StartDocumentImport__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__StartDocumentImport__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EvernoteImportTreeViewModel__this_Name {
            get {
                return ResourceManager.GetString("EvernoteImportTreeViewModel__this_Name", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__get_AllRadioButtonLabel {
            get {
                return ResourceManager.GetString("ExcelExportDialog__get_AllRadioButtonLabel", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__get_AllRadioButtonLabel2 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__get_AllRadioButtonLabel2", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel__scope {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel__scope2 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope2", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel__scope3 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope3", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel__scope4 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope4", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel__scope5 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope5", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel10 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel10", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel11 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel11", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel12 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel12", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel13 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel13", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel14 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel14", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel15 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel15", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel16 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel16", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel17 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel17", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel18 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel18", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel19 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel19", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel2 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel2", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel20 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel20", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel3 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel3", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel4 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel4", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel5 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel5", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel6 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel6", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel7 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel7", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel8 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel8", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__ExportToExcel9 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel9", resourceCulture);
            }
        }
        
        public static string ExcelHelper__ReportError__message {
            get {
                return ResourceManager.GetString("ExcelHelper__ReportError__message", resourceCulture);
            }
        }
        
        public static string ExcelHelper__ReportError__pattern {
            get {
                return ResourceManager.GetString("ExcelHelper__ReportError__pattern", resourceCulture);
            }
        }
        
        public static string ExcelHelper__ReportError__pattern2 {
            get {
                return ResourceManager.GetString("ExcelHelper__ReportError__pattern2", resourceCulture);
            }
        }
        
        public static string ExcelHelper__ReportError__title {
            get {
                return ResourceManager.GetString("ExcelHelper__ReportError__title", resourceCulture);
            }
        }
        
        public static string ExcelReport__Export__client_StatusText2 {
            get {
                return ResourceManager.GetString("ExcelReport__Export__client_StatusText2", resourceCulture);
            }
        }
        
        public static string ExcelWordListExportGenerator__WriteTableHeader {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader", resourceCulture);
            }
        }
        
        public static string ExcelWordListExportGenerator__WriteTableHeader2 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader2", resourceCulture);
            }
        }
        
        public static string ExcelWordListExportGenerator__WriteTableHeader3 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader3", resourceCulture);
            }
        }
        
        public static string ExcelWordListExportGenerator__WriteTableHeader4 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader4", resourceCulture);
            }
        }
        
        public static string ExcelWordListExportGenerator__WriteTableHeader5 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader5", resourceCulture);
            }
        }
        
        public static string ExecuteWorkInfo__Execute__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("ExecuteWorkInfo__Execute__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string ExportControl__CheckLicense__Warn_caption {
            get {
                return ResourceManager.GetString("ExportControl__CheckLicense__Warn_caption", resourceCulture);
            }
        }
        
        public static string ExportControl__OpenExportReport__parameters_Description {
            get {
                return ResourceManager.GetString("ExportControl__OpenExportReport__parameters_Description", resourceCulture);
            }
        }
        
        public static string ExportControl__OpenExportReport__parameters_Title {
            get {
                return ResourceManager.GetString("ExportControl__OpenExportReport__parameters_Title", resourceCulture);
            }
        }
        
        public static string ExportControl__SaveCmdExecuted {
            get {
                return ResourceManager.GetString("ExportControl__SaveCmdExecuted", resourceCulture);
            }
        }
        
        public static string ExportControl__SaveCmdExecuted2 {
            get {
                return ResourceManager.GetString("ExportControl__SaveCmdExecuted2", resourceCulture);
            }
        }
        
        public static string ExportControl__SaveCmdExecuted3 {
            get {
                return ResourceManager.GetString("ExportControl__SaveCmdExecuted3", resourceCulture);
            }
        }
        
        public static string ExportControl__SaveCmdExecuted4 {
            get {
                return ResourceManager.GetString("ExportControl__SaveCmdExecuted4", resourceCulture);
            }
        }
        
        public static string ExportControl__SaveCmdExecuted5 {
            get {
                return ResourceManager.GetString("ExportControl__SaveCmdExecuted5", resourceCulture);
            }
        }
        
        public static string ExportControl__SaveCmdExecuted6 {
            get {
                return ResourceManager.GetString("ExportControl__SaveCmdExecuted6", resourceCulture);
            }
        }
        
        public static string ExportControl__SelectFilename__Warn_caption {
            get {
                return ResourceManager.GetString("ExportControl__SelectFilename__Warn_caption", resourceCulture);
            }
        }
        
        public static string ExportControl__SelectFilename__Warn_text {
            get {
                return ResourceManager.GetString("ExportControl__SelectFilename__Warn_text", resourceCulture);
            }
        }
        
        public static string ExportControl__SelectQDAFilename__fileDialog_Filter {
            get {
                return ResourceManager.GetString("ExportControl__SelectQDAFilename__fileDialog_Filter", resourceCulture);
            }
        }
        
        public static string ExportControl__SelectQDAFilename__fileDialog_Title {
            get {
                return ResourceManager.GetString("ExportControl__SelectQDAFilename__fileDialog_Title", resourceCulture);
            }
        }
        
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments", resourceCulture);
            }
        }
        
        public static string ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments2 {
            get {
                return ResourceManager.GetString("ExportControl__SetNumberOfExcludedDocuments__this_NumberOfExcludedDocuments2", resourceCulture);
            }
        }
    }
}
