namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings {
        
        internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition3", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                        "efinition4", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__PerformAutoCoding__Inform_caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__PerformAutoCoding__Inform_caption", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__PerformAutoCoding__Inform_text {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__PerformAutoCoding__Inform_text", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__RenumberDocumentsCommand_Execute {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberDocumentsCommand_Execute", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__RenumberDocumentsCommand_Execute2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberDocumentsCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__RenumberDocumentsCommand_Execute3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberDocumentsCommand_Execute3", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__RenumberQuotationsCommand_Execute {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberQuotationsCommand_Execute", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__RenumberQuotationsCommand_Execute2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberQuotationsCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__RenumberQuotationsCommand_Execute3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberQuotationsCommand_Execute3", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__WordCruncherTitle__label {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__WordCruncherTitle__label2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label2", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__WordCruncherTitle__label3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label3", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__WordCruncherTitle__label4 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label4", resourceCulture);
            }
        }
        
        internal static string DocumentsManagerViewModel__WordCruncherTitle__label5 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label5", resourceCulture);
            }
        }
        
        internal static string DocumentViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("DocumentViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string DocumentViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("DocumentViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__SaveAs {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__SaveAs2 {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs2", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__SaveAs3 {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs3", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__SaveAs4 {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs4", resourceCulture);
            }
        }
        
        internal static string DuplicateProject__SetPassword {
            get {
                return ResourceManager.GetString("DuplicateProject__SetPassword", resourceCulture);
            }
        }
        
        internal static string EmailPrompterForSupportRequests__UpdateEmail {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmail", resourceCulture);
            }
        }
        
        internal static string EmailPrompterForSupportRequests__UpdateEmail2 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmail2", resourceCulture);
            }
        }
        
        internal static string EmailPrompterForSupportRequests__UpdateEmailLabel__label {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmailLabel__label", resourceCulture);
            }
        }
        
        internal static string EmailPrompterForSupportRequests__UpdateEmailLabel__label2 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmailLabel__label2", resourceCulture);
            }
        }
        
        internal static string EmailPrompterForSupportRequests__UpdateErrorField__this_ValidationErrorText_Text {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateErrorField__this_ValidationErrorText_Text", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items10 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items10", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items11 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items11", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items12 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items12", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items13 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items13", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items14 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items14", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items15 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items15", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items16 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items16", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items17 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items17", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items18 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items18", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items19 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items19", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items2", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items20 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items20", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items3", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items4", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items5 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items5", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items6 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items6", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items7 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items7", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items8 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items8", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateExpandMenu__items9 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateExpandMenu__items9", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title2", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title3", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__CreateWordListSingleSelectTitle__title4", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__get_FirstLevelHeader__header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__get_FirstLevelHeader__header", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__get_FirstLevelHeader__header2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__get_FirstLevelHeader__header2", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__get_SecondLevelHeader__header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__get_SecondLevelHeader__header", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header10 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header10", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header11 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header11", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header12 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header12", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header13 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header13", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header14 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header14", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header15 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header15", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header16 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header16", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header17 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header17", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header18 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header18", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header2", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header3", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header4", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header5 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header5", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header6 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header6", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header7 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header7", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header8 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header8", resourceCulture);
            }
        }
        
        internal static string EntitiesTreeViewModel__header9 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__header9", resourceCulture);
            }
        }
        
        internal static string EntityExcelReport__Export__this_CurrentWorkSheet {
            get {
                return ResourceManager.GetString("EntityExcelReport__Export__this_CurrentWorkSheet", resourceCulture);
            }
        }
        
        internal static string EntityExcelReport__Export__this_ErrorTerm {
            get {
                return ResourceManager.GetString("EntityExcelReport__Export__this_ErrorTerm", resourceCulture);
            }
        }
        
        internal static string EntityExcelReport__WriteData__status {
            get {
                return ResourceManager.GetString("EntityExcelReport__WriteData__status", resourceCulture);
            }
        }
        
        internal static string EntityHasCommentConverter__Convert {
            get {
                return ResourceManager.GetString("EntityHasCommentConverter__Convert", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__GetLinkName__nnString {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__GetLinkName__nnString", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchCodeLinks__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchCodeLinks__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchDocumentGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchDocumentGroups__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchDocuments__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchDocuments__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchHyperLinks__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchHyperLinks__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchMemoGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchMemoGroups__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchMemos__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchMemos__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchNetworkViewGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchNetworkViewGroups__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchNetworkViews__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchNetworkViews__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchQuotations__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchQuotations__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchQuotations__client_StatusText2 {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchQuotations__client_StatusText2", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchTagGroups__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchTagGroups__client_StatusText", resourceCulture);
            }
        }
        
        internal static string EntityTextSearchEngine__SearchTags__client_StatusText {
            get {
                return ResourceManager.GetString("EntityTextSearchEngine__SearchTags__client_StatusText", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__get_AllRadioButtonLabel {
            get {
                return ResourceManager.GetString("ExcelExportDialog__get_AllRadioButtonLabel", resourceCulture);
            }
        }
        
        internal static string ExcelExportDialog__get_AllRadioButtonLabel2 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__get_AllRadioButtonLabel2", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel__scope {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel__scope2 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope2", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel__scope3 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope3", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel__scope4 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope4", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel__scope5 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel__scope5", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel10 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel10", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel11 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel11", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel12 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel12", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel13 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel13", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel14 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel14", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel15 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel15", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel16 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel16", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel17 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel17", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel18 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel18", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel19 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel19", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel2 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel2", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel20 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel20", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel3 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel3", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel4 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel4", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel5 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel5", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel6 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel6", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel7 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel7", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel8 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel8", resourceCulture);
            }
        }
        
        internal static string ExcelExportMetaData__ExportToExcel9 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__ExportToExcel9", resourceCulture);
            }
        }
        
        internal static string ExcelReport__Export__client_StatusText2 {
            get {
                return ResourceManager.GetString("ExcelReport__Export__client_StatusText2", resourceCulture);
            }
        }
        
        internal static string ExcelWordListExportGenerator__WriteTableHeader {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader", resourceCulture);
            }
        }
        
        internal static string ExcelWordListExportGenerator__WriteTableHeader2 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader2", resourceCulture);
            }
        }
        
        internal static string ExcelWordListExportGenerator__WriteTableHeader3 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader3", resourceCulture);
            }
        }
        
        internal static string ExcelWordListExportGenerator__WriteTableHeader4 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader4", resourceCulture);
            }
        }
        
        internal static string ExcelWordListExportGenerator__WriteTableHeader5 {
            get {
                return ResourceManager.GetString("ExcelWordListExportGenerator__WriteTableHeader5", resourceCulture);
            }
        }
        
        internal static string ExecuteWorkInfo__Execute__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("ExecuteWorkInfo__Execute__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string ExpandConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("ExpandConverter__Convert__typeName", resourceCulture);
            }
        }
        
        internal static string ExpandConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("ExpandConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        internal static string ExpandConverter__Convert__typeName3 {
            get {
                return ResourceManager.GetString("ExpandConverter__Convert__typeName3", resourceCulture);
            }
        }
        
        internal static string ExpandConverter__Convert__typeName4 {
            get {
                return ResourceManager.GetString("ExpandConverter__Convert__typeName4", resourceCulture);
            }
        }
        
        internal static string ExpandConverter__Convert__typeName5 {
            get {
                return ResourceManager.GetString("ExpandConverter__Convert__typeName5", resourceCulture);
            }
        }
        
        internal static string ExpandConverter__Convert__typeName6 {
            get {
                return ResourceManager.GetString("ExpandConverter__Convert__typeName6", resourceCulture);
            }
        }
        
        internal static string ExportControl__CheckLicense {
            get {
                return ResourceManager.GetString("ExportControl__CheckLicense", resourceCulture);
            }
        }
        
        internal static string ExportControl__SaveCmdExecuted {
            get {
                return ResourceManager.GetString("ExportControl__SaveCmdExecuted", resourceCulture);
            }
        }
    }
}
