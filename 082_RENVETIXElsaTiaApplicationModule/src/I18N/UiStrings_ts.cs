/*
 * Exposes localized user-interface text as read-only static properties. Each one looks up one
 * named entry through the class's ResourceManager, passing resourceCulture, and returns the result
 * unchanged. No property keeps state of its own, so every read does a new lookup, and the value of
 * resourceCulture at the moment of that read decides which localized text comes back. The key
 * passed to each lookup is a string literal identical to the property name, so these properties
 * are the only link between calling code and the resource entries.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_ts {
        
        /// <summary>
        /// Every property has the same shape: a get-only accessor with no backing field, so nothing
        /// is stored and callers can't assign a value. The literal key equals the property name
        /// exactly. A rename of the property that leaves the literal alone still compiles, but
        /// afterwards the property and the entry it reads no longer share a name, so keep the two
        /// edited together.
        /// </summary>
        internal static string BaseTagTreeViewModel__CreateWordListMultiSelectTitle {
            get {
                // The culture argument is the shared resourceCulture member, so every property in
                // the class follows one setting. A change to it affects all of them from their
                // next read, with no cached text to refresh.
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The single-select title is a separate key from the multi-select one above. The property
        /// a caller reads decides the text, since nothing here chooses between the two from a
        /// selection count.
        /// </summary>
        internal static string BaseTagTreeViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The delete-work strings come in plain and numbered pairs: caption and caption2, success
        /// and success2, undoText and undoText2. The suffix is part of the key, so each is an
        /// independent entry, and nothing in this class derives one from the other.
        /// </summary>
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// caption2 is looked up under its own name only. This getter never retries with caption,
        /// so callers get whatever the lookup yields for exactly this name.
        /// </summary>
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
        
        /// <summary>
        /// The double-click caption for the tag tree is returned exactly as looked up. Any
        /// formatting the entry's text needs is left to the caller.
        /// </summary>
        internal static string BaseTagTreeViewModel__PerformDoubleClickAction__Caption {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__PerformDoubleClickAction__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Browser group begins here. Grouping labels, export error texts and export column
        /// headers all read through the same shared lookup and differ only in key. Because
        /// groupByLabel and reportLabel are separate keys, translating one never alters the other.
        /// </summary>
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
        
        /// <summary>
        /// The error message and the title are separate entries behind separate properties, so a
        /// caller showing both makes two lookups. Each lookup runs anew on every read; no result is
        /// memoized.
        /// </summary>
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
        
        /// <summary>
        /// The cancel, caption and success strings for the spreadsheet export are each fetched on
        /// demand. If resourceCulture changes while an export runs, a string read afterwards
        /// reflects the new culture and one read earlier does not.
        /// </summary>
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
        
        /// <summary>
        /// Four common column-definition keys share one stem and differ only by suffix: none, 2, 3
        /// and 4. Callers pick a header by property name alone, so the numbers carry no ordering
        /// that this code enforces.
        /// </summary>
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

        /// <summary>
        /// The per-browser column headers run from no suffix through 8, eight keys in all. Their
        /// stem differs from the four common ones above, so editing one set leaves the other
        /// untouched.
        /// </summary>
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
        
        /// <summary>
        /// The dialog title is followed by two report-title keys, exporter_ReportTitle and
        /// reportTitle. They are separate lookups, so they can hold different text and neither
        /// stands in for the other.
        /// </summary>
        internal static string Browser__UseExportAsExcelCommand_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("Browser__UseExportAsExcelCommand_Execute__dialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The underscore-joined segment exporter_ReportTitle is just part of one name. The literal
        /// is matched whole, so the underscores and double underscores are ordinary characters to
        /// the lookup.
        /// </summary>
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
        
        /// <summary>
        /// Browser-opening captions have one key per browser kind, eight in total from the code
        /// forest through quotations. Each returns the text for its own kind only.
        /// </summary>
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
        
        /// <summary>
        /// The context-menu header keys keep the stem spelling exactly as written. The literal, not
        /// the name a caller types, is what the lookup uses, so both must stay in step. Headers run
        /// plain, 2, 3 and 4, and a separate menuItem key follows them.
        /// </summary>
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
        
        /// <summary>
        /// There are five classification-name keys, plain through 5. A converter reading them gets
        /// one whole string per key, because this class does no composition.
        /// </summary>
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
        
        /// <summary>
        /// This key has nothing after the method stem, yet it is an ordinary entry like the rest.
        /// The lookup treats the whole literal as one opaque name, so the double underscores carry
        /// no meaning to it.
        /// </summary>
        internal static string CloudTypeConverter__Convert {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six display-term keys, plain through 6, are each looked up independently on every read.
        /// </summary>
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
        
        /// <summary>
        /// The file-filter text is returned as stored. Whatever syntax a file dialog expects must
        /// already be in the resource entry, since this getter does no formatting.
        /// </summary>
        internal static string CodebookHelper__CodebookFileFilter {
            get {
                return ResourceManager.GetString("CodebookHelper__CodebookFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        /// The save-parameters dialog title for codebook export is kept apart from the
        /// import-parameters title further down, so each dialog's heading has its own entry.
        /// </summary>
        internal static string CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The error keys here spell the stem ExportCodeBook, while the Execute keys below spell it
        /// ExportCodebook. Each getter passes its own literal exactly as written, so keep each
        /// spelling in step with its property when editing.
        /// </summary>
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
        
        /// <summary>
        /// The Execute strings for codebook export are four separate keys: cancel, caption, error
        /// and success messages.
        /// </summary>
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
        
        /// <summary>
        /// This Execute error message is a different key from the export error title and message
        /// above, so the Execute path and the error path can show different texts.
        /// </summary>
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
        
        /// <summary>
        /// Import mirrors export with its own error title and message keys. They share no key with
        /// the export entries, so the two flows can be translated separately.
        /// </summary>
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
        
        /// <summary>
        /// The import Execute strings cover a caption, a success message, an undo title and an
        /// inform text, and each is a separate lookup.
        /// </summary>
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
        
        /// <summary>
        /// The undo title is returned as a plain string. Strings are immutable, so an undo record a
        /// caller builds from it keeps this text even after resourceCulture later changes.
        /// </summary>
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
        
        /// <summary>
        /// The code-list export dialog has its own filter key, separate from the codebook filter
        /// above, so changing one file-type list leaves the other as it is.
        /// </summary>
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
        
        /// <summary>
        /// The codes browser repeats the tag tree's delete-work pattern: caption, success and
        /// undoText, each in a plain and a 2 variant, six keys in all. They sit under their own
        /// stem, so neither set affects the other.
        /// </summary>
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
        
        /// <summary>
        /// This is the text for a name criterion used when filters are set up. The getter returns
        /// only the label string and builds no criterion itself.
        /// </summary>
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
        
        /// <summary>
        /// The template strings are the plain key, a WelcomeWindowItem key, then 2 through 6. The
        /// named key sits between the plain key and 2, so position in this list is not the
        /// numbering; go by the property name.
        /// </summary>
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
        
        /// <summary>
        /// The in-vivo coding command has a plain key plus two saving-changes texts, plain and 2.
        /// Each getter in the coding commands below reads one entry only, named by stem plus
        /// suffix.
        /// </summary>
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
        
        /// <summary>
        /// List coding has three stem keys, plain, 2 and 3, and one saving-changes text.
        /// </summary>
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
        
        /// <summary>
        /// Open coding adds two codeNames keys beside its stem keys. A caller needing both a
        /// code-name text and a caption reads two different properties and gets two independent
        /// lookups.
        /// </summary>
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
        
        /// <summary>
        /// OpenCoding2 and OpenCoding3 are listed after the codeNames and saving-changes keys, yet
        /// they share the bare OpenCoding stem with the first key; the number is the only thing
        /// telling them apart.
        /// </summary>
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
        
        /// <summary>
        /// Quick coding has just one stem key and one saving-changes key.
        /// </summary>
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
        
        /// <summary>
        /// There are four undo titles, one per context-menu command: free quotation, link source,
        /// link target and cut links. Each key ends in Execute_undoTitle after its command stem.
        /// </summary>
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
        
        /// <summary>
        /// This key is the type stem alone, with no member segment, and the lookup treats it like
        /// any other name.
        /// </summary>
        internal static string CooccurrenceDocumentsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The context-menu keys for the documents tree are plain, a menu_Title key, then 2 and 3.
        /// </summary>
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
        
        /// <summary>
        /// The expand-menu keys number plain, 2 and 3, independently of the context-menu numbers
        /// above, because the stems differ.
        /// </summary>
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
        
        /// <summary>
        /// Singular document trees have their own expand-menu keys: one for the document-tag tree,
        /// and two (plain and 2) for the document tree.
        /// </summary>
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
        
        /// <summary>
        /// The tag-quotation context menu uses plain, menu_Title, 2 to 5 and 8 to 11, the listed
        /// numbers jumping from 5 to 8. Because 10 and 11 appear before 2, go by each name's
        /// number, not its position, to find a given entry.
        /// </summary>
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
        
        /// <summary>
        /// The numbered keys continue from 2 to 5 under the same stem. Each resolves to its own
        /// entry, so two numbers never share text unless their resource entries do.
        /// </summary>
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
        
        /// <summary>
        /// This is a single expand-menu key for the tag-quotation tree.
        /// </summary>
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tags tree mirrors the documents tree: a stem-only key, then context-menu keys
        /// (plain, menu_Title, 2, 3) and expand-menu keys (plain, 2, 3).
        /// </summary>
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
        
        /// <summary>
        /// The tags-tree context-menu numbers stop at 3, while the tag-quotation menu above reaches
        /// 11; the counts are independent for each stem.
        /// </summary>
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
        
        /// <summary>
        /// The tag-to-tag expand-menu keys are plain and 2.
        /// </summary>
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
        
        /// <summary>
        /// This is the success text for the codings client. Like every property here, it does one
        /// lookup per read and hands the result back unchanged.
        /// </summary>
        internal static string CreateCodingsControlClient__CreateCodings__success {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__success", resourceCulture);
            }
        }
    }
}
