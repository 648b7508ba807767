namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_id {
        
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables3", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables4", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables5", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables6", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables7 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables7", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__CreateTable {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__CreateTable2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable2", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__CreateTable3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable3", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport10 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport10", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport11 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport11", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport12 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport12", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport13 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport13", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport14 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport14", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport15 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport15", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport16 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport16", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport17 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport17", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport18 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport18", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport19 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport19", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport2", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport20 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport20", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport21 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport21", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport22 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport22", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport23 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport23", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport24 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport24", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport25 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport25", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport3", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport4 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport4", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport5", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport6", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport7 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport7", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport8 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport8", resourceCulture);
            }
        }
        
        internal static string MergeConflictHTMLGenerator__GreateReport9 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport9", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__MergeConflictResultControl_Closing__message {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__MergeConflictResultControl_Closing__message", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__MergeConflictResultControl_Closing__result__Warn_caption {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__MergeConflictResultControl_Closing__result__Warn_caption", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__SaveReportCommand_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__SaveReportCommand_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_FileName {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_FileName", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Execute_successMessage {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Execute_undoTitle2", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Warn_caption {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_caption", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Warn_text {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_text", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Warn_text2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_text2", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge__Warn_text3 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge__Warn_text3", resourceCulture);
            }
        }
        
        internal static string MergeConflictResultControl__StartMerge2 {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge2", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__CheckPassword__dlg {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__CheckPassword__dlg2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg2", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__CheckPassword__dlg3 {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg3", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__CheckPassword__dlg4 {
            get {
                return ResourceManager.GetString("MergeProjectControl__CheckPassword__dlg4", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__MergeProjectCommand_Execute {
            get {
                return ResourceManager.GetString("MergeProjectControl__MergeProjectCommand_Execute", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__MergeProjectCommand_Execute2 {
            get {
                return ResourceManager.GetString("MergeProjectControl__MergeProjectCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__OpenResultWindows__Caption {
            get {
                return ResourceManager.GetString("MergeProjectControl__OpenResultWindows__Caption", resourceCulture);
            }
        }
        
        internal static string MergeProjectControl__OpenResultWindows__duplicateAction_NewProjectName {
            get {
                return ResourceManager.GetString("MergeProjectControl__OpenResultWindows__duplicateAction_NewProjectName", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__this_Title {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__this_Title2 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title2", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__this_Title3 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title3", resourceCulture);
            }
        }
        
        internal static string MergeQuotationOptionDialog__this_Title4 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__this_Title4", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection10 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection10", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection11 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection11", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection12 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection12", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection13 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection13", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection14 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection14", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection15 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection15", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection16 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection16", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection17 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection17", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection18 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection18", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection19 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection19", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection20 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection20", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection21 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection21", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection22 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection22", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection23 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection23", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection24 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection24", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection25 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection25", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection26 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection26", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection27 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection27", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection28 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection28", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection29 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection29", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection3", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection30 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection30", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection31 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection31", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection32 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection32", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection33 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection33", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection34 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection34", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection35 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection35", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection4", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection5", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection6", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection7 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection7", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection8 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection8", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddedSection9 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection9", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddLinkSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddLinkSection__term {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection__term", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddLinkSection__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection__title", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddLinkSection__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection__title2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddQuotationSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddQuotationSection", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddQuotationSection__title {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddQuotationSection__title", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddQuotationSection__title2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddQuotationSection__title2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateAddSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddSection", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion10 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion10", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion11 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion11", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion12 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion12", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion13 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion13", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion14 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion14", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion15 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion15", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion16 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion16", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion17 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion17", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion18 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion18", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion19 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion19", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion20 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion20", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion21 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion21", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion22 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion22", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion23 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion23", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion24 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion24", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion25 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion25", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion26 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion26", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion27 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion27", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion28 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion28", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion29 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion29", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion3", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion30 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion30", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion31 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion31", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion4", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion5", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion6", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion7 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion7", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion8 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion8", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangedSecion9 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangedSecion9", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangeTable {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangeTable2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangeTable3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable3", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateChangeTable4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateChangeTable4", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateHeader {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateHeader", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateHeader2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateHeader2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende10 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende10", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende11 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende11", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende12 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende12", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende2 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende2", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende3 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende3", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende4 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende4", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende5 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende5", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende6 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende6", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende7 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende7", resourceCulture);
            }
        }
        
        internal static string MergeResultHTMLGenerator__CreateLegende8 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende8", resourceCulture);
            }
        }
    }
}
