namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings {
        
        public static string MemoViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("MemoViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables4", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables5", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateADocsAssociationsTables6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateADocsAssociationsTables6", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateEditedDocumentTable {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateEditedDocumentTable", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateEditedDocumentTable__title {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateEditedDocumentTable__title", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateEditedDocumentTable__title2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateEditedDocumentTable__title2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateEditedDocumentTable2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateEditedDocumentTable2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateEditedDocumentTable3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateEditedDocumentTable3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateHeader {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateHeader2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateHeader3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateHeader4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateHeader4", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateLinksTables {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateLinksTables2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateLinksTables3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateLinksTables4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables4", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateLinksTables5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables5", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateLinksTables6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateLinksTables6", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables4", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables5", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables6", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables7 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables7", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateNetworkViewTables8 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateNetworkViewTables8", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateQuotationTables {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateQuotationTables2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateQuotationTables3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateQuotationTables4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables4", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateQuotationTables5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables5", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateQuotationTables6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables6", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateQuotationTables7 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables7", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateTable {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateTable2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__CreateTable3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport10 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport10", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport11 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport11", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport12 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport12", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport13 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport13", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport14 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport14", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport15 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport15", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport16 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport16", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport17 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport17", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport18 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport18", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport19 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport19", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport2", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport20 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport20", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport21 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport21", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport22 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport22", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport23 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport23", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport24 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport24", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport25 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport25", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport3", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport4", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport5", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport6", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport7 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport7", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport8 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport8", resourceCulture);
            }
        }
        
        public static string MergeConflictHTMLGenerator__GreateReport9 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport9", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__MergeConflictResultControl_Closing__message {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__MergeConflictResultControl_Closing__message", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__MergeConflictResultControl_Closing__result__Warn_caption {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__MergeConflictResultControl_Closing__result__Warn_caption" +
                        "", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__SaveReportCommand_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__SaveReportCommand_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_FileName {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_FileName", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Execute_successMessage {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_undoTitle2", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Warn_caption {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_caption", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Warn_text {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_text", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Warn_text2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_text2", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge__Warn_text3 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_text3", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__StartMerge2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge2", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__WarnAddedDocuments__message {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__WarnAddedDocuments__message", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__WarnAddedDocuments__message2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__WarnAddedDocuments__message2", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__WarnAddedDocuments__title {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__WarnAddedDocuments__title", resourceCulture);
            }
        }
        
        public static string MergeConflictResultControl__WarnAddedDocuments__title2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__WarnAddedDocuments__title2", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__CheckPassword__dlg {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__CheckPassword__dlg2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg2", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__CheckPassword__dlg3 {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg3", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__CheckPassword__dlg4 {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg4", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__MergeProjectCommand_Execute {
            get {
                return ResourceManager.GetString("MergeProjectControl__MergeProjectCommand_Execute", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__MergeProjectCommand_Execute2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__MergeProjectCommand_Execute2", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__OpenResultWindows__Caption {
            get {
                return ResourceManager.GetString("MergeProjectControl__OpenResultWindows__Caption", resourceCulture);
            }
        }
        
        public static string MergeProjectControl__OpenResultWindows__duplicateAction_NewProjectName {
            get {
                return ResourceManager.GetString("MergeProjectControl__OpenResultWindows__duplicateAction_NewProjectName", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__this_Title {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__this_Title2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title2", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__this_Title3 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title3", resourceCulture);
            }
        }
        
        public static string MergeQuotationOptionDialog__this_Title4 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection10 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection10", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection11 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection11", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection12 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection12", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection13 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection13", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection14 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection14", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection15 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection15", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection16 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection16", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection17 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection17", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection18 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection18", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection19 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection19", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection20 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection20", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection21 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection21", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection22 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection22", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection23 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection23", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection24 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection24", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection25 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection25", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection26 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection26", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection27 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection27", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection28 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection28", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection29 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection29", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection3", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection30 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection30", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection31 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection31", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection32 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection32", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection33 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection33", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection34 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection34", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection35 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection35", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection36 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection36", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection37 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection37", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection4", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection5", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection6", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection7 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection7", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection8 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection8", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddedSection9 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection9", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddLinkSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddLinkSection__term {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection__term", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddLinkSection__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection__title", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddLinkSection__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection__title2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddQuotationSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddQuotationSection", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddQuotationSection__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddQuotationSection__title", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddQuotationSection__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddQuotationSection__title2", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateAddSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddSection", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__CreateChangedSecion10 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion10", resourceCulture);
            }
        }
    }
}
