/*
 * Exposes a fixed set of localized UI texts as static read-only string properties, each of which
 * looks up one resource key through the class's ResourceManager using resourceCulture. Nothing is
 * computed or cached here: every property read passes a literal key to ResourceManager.GetString
 * and returns whatever comes back, which can be null when no entry matches. The keys fall into
 * prefix groups such as BaseTagTreeViewModel, Browser, CodebookHelper,
 * CommonCommandsImplementation and the Cooccurrence tree view models. Within a group, keys differ
 * only by literal text, including numeric suffixes. Callers need no instance and no call order,
 * only a working resource manager at the moment a property is read.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_zh {
        
        /// <summary>
        /// Only the string literal passed to GetString decides which entry is found. The property
        /// name matching it is incidental, so renaming the property alone keeps the lookup working,
        /// while editing the literal alone changes or breaks it.
        /// </summary>
        internal static string BaseTagTreeViewModel__CreateWordListSingleSelectTitle {
            get {
                // Given a culture argument, GetString searches that culture, then its parent
                // cultures, then the neutral resources. When resourceCulture is null it uses the
                // current thread's UI culture instead.
                return ResourceManager.GetString("BaseTagTreeViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// caption and caption2 are two distinct keys, each looked up on its own. The digit is
        /// plain key text, so nothing here relates one to the other or chooses between them.
        /// </summary>
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                // When no resource set in the fallback chain holds this key, GetString returns
                // null rather than throwing. Any caller that concatenates or formats the result
                // must cope with null.
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Example: with resourceCulture set to a regional culture that lacks this key, the lookup
        /// tries the parent culture next, then the neutral resources, and returns the first match
        /// it finds.
        /// </summary>
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        /// success and success2 follow the same pattern as the caption pair: two separate entries,
        /// each fetched again on every property read.
        /// </summary>
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                // The getter stores nothing and calls GetString on every access. If
                // resourceCulture changes between two reads, the second read reflects the new
                // culture.
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the lookup happens at read time, a caller that keeps the returned string in a
        /// field will not see a later culture change until it reads the property again.
        /// </summary>
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoText and undoText2 come back exactly as stored. Any placeholders inside them are not
        /// filled here; whoever formats the returned string must supply the arguments.
        /// </summary>
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key matching is case-sensitive unless the ResourceManager's IgnoreCase property is set,
        /// so this literal must match the entry name's casing exactly.
        /// </summary>
        internal static string BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a single key with no numbered sibling. It is read the same way as every other
        /// property in this class and gets no special handling.
        /// </summary>
        internal static string BaseTagTreeViewModel__PerformDoubleClickAction__Caption {
            get {
                return ResourceManager.GetString("BaseTagTreeViewModel__PerformDoubleClickAction__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Browser group starts here. The double underscores in its keys mean nothing to
        /// ResourceManager, which matches the whole key string as one unit.
        /// </summary>
        internal static string Browser__CreateGroupingDefinition__groupByLabel {
            get {
                return ResourceManager.GetString("Browser__CreateGroupingDefinition__groupByLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// groupByLabel and reportLabel share a prefix but are separate entries, so a culture may
        /// translate one and fall back to neutral text for the other.
        /// </summary>
        internal static string Browser__CreateGroupingDefinition__reportLabel {
            get {
                return ResourceManager.GetString("Browser__CreateGroupingDefinition__reportLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The error message and title are separate lookups. Showing both costs two GetString
        /// calls, and either one may be null on its own if only one entry exists.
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
        /// cancelMessage, caption and successMessage are independent keys. This class does not tie
        /// any of them to an operation's outcome; that choice belongs to the caller.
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
        
        /// <summary>
        /// Like the other two keys in this trio, successMessage resolves against resourceCulture at
        /// the moment it is read, not when the class is first touched.
        /// </summary>
        internal static string Browser__ExportExcel__Execute_successMessage {
            get {
                return ResourceManager.GetString("Browser__ExportExcel__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered column-definition keys in this block run from the unsuffixed name through
        /// 4. Each index is its own entry, so adding a fifth needs both a new resource entry and a
        /// new property with the matching literal.
        /// </summary>
        internal static string Browser__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                // GetString throws MissingManifestResourceException when it finds no usable
                // resource set at all, not even the neutral one. That is different from a single
                // absent key, which yields null.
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
        /// This second block runs from the unsuffixed key through 8. It is a separate key set from
        /// the Common block above: the endings look alike, but the full literal strings differ.
        /// </summary>
        internal static string Browser__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                // The property is static and internal, so any code in the same assembly can read
                // it without an instance, and code outside the assembly cannot.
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
        
        /// <summary>
        /// Suffixes 5 through 8 exist only in this block and have no counterpart among the Common
        /// keys above, so the two blocks cannot be swapped index for index.
        /// </summary>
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
        /// dialogTitle and reportTitle are fetched separately. If a caller wants the same text for
        /// both, that sameness must live in the resource entries, because nothing here shares
        /// values between keys.
        /// </summary>
        internal static string Browser__UseExportAsExcelCommand_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("Browser__UseExportAsExcelCommand_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string Browser__UseExportAsExcelCommand_Execute__reportTitle {
            get {
                return ResourceManager.GetString("Browser__UseExportAsExcelCommand_Execute__reportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The BrowserHelper caption keys differ only in the name segment between OpenX and
        /// Browser. A typo in one literal yields null for that property alone and leaves the others
        /// unaffected.
        /// </summary>
        internal static string BrowserHelper__OpenCodeForestBrowser__Caption {
            get {
                // GetString throws InvalidOperationException if the entry under this key exists
                // but is not a string. Resource values for these keys must therefore be stored as
                // strings.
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
        
        /// <summary>
        /// This is the last of the eight BrowserHelper captions, whose name segments run from
        /// CodeForest through Quotations.
        /// </summary>
        internal static string BrowserHelper__OpenQuotationsBrowser__Caption {
            get {
                return ResourceManager.GetString("BrowserHelper__OpenQuotationsBrowser__Caption", resourceCulture);
            }
        }

        /// <summary>
        /// The five CheckableListView keys are Header through Header4 plus menuItem. Header without
        /// a digit is a separate entry from Header2, not a default for it.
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
        
        /// <summary>
        /// Header4 falls back through the culture chain on its own terms, so it can resolve from
        /// neutral resources while Header through Header3 resolve from a specific culture.
        /// </summary>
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
        /// classificationName through classificationName5 are five distinct entries. Nothing in
        /// this class maps a classification value to one of them; that mapping is left to whoever
        /// reads these properties.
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
        /// CloudTypeConverter__Convert is itself a complete key. The displayTerm keys below extend
        /// its text, but the resource lookup treats them as unrelated strings, so none can be
        /// derived from another.
        /// </summary>
        internal static string CloudTypeConverter__Convert {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are six displayTerm keys: the unsuffixed one and 2 through 6, each read
        /// independently.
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
        
        /// <summary>
        /// displayTerm6 ends this group. Extending it means adding both a resource entry and a
        /// property whose literal matches that entry exactly.
        /// </summary>
        internal static string CloudTypeConverter__Convert__displayTerm6 {
            get {
                return ResourceManager.GetString("CloudTypeConverter__Convert__displayTerm6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The file filter string is returned unchanged, so whatever syntax its consumer expects
        /// must already be in the stored text for each culture.
        /// </summary>
        internal static string CodebookHelper__CodebookFileFilter {
            get {
                return ResourceManager.GetString("CodebookHelper__CodebookFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long keys like this one are matched in full. Shortening the property name is harmless,
        /// but the literal passed to GetString must stay identical to the resource entry's name.
        /// </summary>
        internal static string CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__CompleteCodebookExportParameters__saveParameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Export and import each have an Error message and title pair. Their Error keys write
        /// CodeBook with a capital B, while their Execute keys write Codebook, so each literal must
        /// be copied exactly as shown.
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
        /// The four export Execute keys hold cancel, caption, error and success texts. Each
        /// property returns one entry, and nothing here selects among them.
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
        
        /// <summary>
        /// caption, successMessage and undoTitle sit under ImportCodebook_Execute__Execute_, while
        /// Inform_text sits under ImportCodebook_Execute__Inform_. All four are read the same way.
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
        /// undoTitle is an ordinary string entry like the rest. Its text has to come from the
        /// resource itself, because nothing here builds or combines it with other keys.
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
        
        /// <summary>
        /// The import and export DialogTitle keys are separate entries, so each can carry different
        /// text per culture.
        /// </summary>
        internal static string CodebookHelper__QueryCodebookImportParameters__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("CodebookHelper__QueryCodebookImportParameters__parameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// CodeListExportDialog has two keys, a filter and a dialog title. Both return null if no
        /// culture in the fallback chain has them.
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
        /// CodesBrowser repeats the caption, success and undoText pairs seen under
        /// BaseTagTreeViewModel, but under its own prefix. Translations for the two groups are kept
        /// separately even where the text matches.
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
        
        /// <summary>
        /// undoText here and undoText under BaseTagTreeViewModel are different keys. Changing one
        /// resource entry leaves the other property's result unchanged.
        /// </summary>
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
        /// This single filter criterion label key is looked up on each read, so it follows
        /// resourceCulture if that changes at run time.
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
        /// GetTemplates is the unsuffixed key. GetTemplates2 through GetTemplates6 and the
        /// __ctor_WelcomeWindowItem key are six more distinct entries, seven in all for this
        /// prefix.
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
        
        /// <summary>
        /// Numeric suffixes only distinguish entries. Removing GetTemplates5 from the resources
        /// would not shift GetTemplates6 into its place; the property for 5 would simply return
        /// null.
        /// </summary>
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
        
        /// <summary>
        /// ImportProject and OpenSampleProject each have just one key under the
        /// CommonApplicationModule prefix.
        /// </summary>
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
        /// Under CommonCommandsImplementation, each command name is a key of its own, and its
        /// savingChangesText keys are further entries. CodeInVivo, for example, has the bare key
        /// plus savingChangesText and savingChangesText2, three lookups in total.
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
        /// ListCoding has the bare key, one savingChangesText key, and ListCoding2 and ListCoding3:
        /// four entries fetched independently.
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
        /// OpenCoding has the most keys in this command group: the bare key, codeNames and
        /// codeNames2, one savingChangesText, and OpenCoding2 and OpenCoding3, six in total.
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
        /// OpenCoding2 is not a variant of the OpenCoding entry. A culture can translate it while
        /// OpenCoding itself resolves from neutral resources.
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
        /// QuickCoding has only the bare key and one savingChangesText key.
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
        /// The four ContextMenuCommands keys are undo titles, one per command segment in the
        /// literal. Renaming a command in code leaves its key valid as long as the literal stays
        /// untouched.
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
        /// CooccurrenceDocumentsTreeViewModel is a complete key with no method segment. It is still
        /// distinct from the CreateContextMenu keys that begin with the same text.
        /// </summary>
        internal static string CooccurrenceDocumentsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceDocumentsTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        /// The documents tree's context menu keys are the bare CreateContextMenu, menu_Title, and
        /// CreateContextMenu2 and 3. The expand menu has its own three keys below.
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
        /// CooccurrenceDocumentTagTreeViewModel and CooccurrenceDocumentTreeViewModel differ from
        /// the Documents prefix above by only a few letters. Each literal must match its own entry,
        /// so copying keys between these groups needs care.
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
        /// CooccurrenceTagQuotationTreeViewModel has the largest context menu set: the bare key,
        /// menu_Title, and numbered keys 2 through 5 and 8 through 11, each one separate.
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
        
        /// <summary>
        /// Suffixes 10 and 11 are text, not numbers, to the lookup. Their place ahead of 2 in this
        /// listing has no effect on which entry is found.
        /// </summary>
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
        
        /// <summary>
        /// This group has only one expand menu key, unlike the three each that the documents and
        /// tags trees use.
        /// </summary>
        internal static string CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        /// CooccurrenceTagsTreeViewModel follows the documents tree pattern: a bare key, context
        /// menu keys with a menu_Title, and three expand menu keys.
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
        /// CooccurrenceTagTagTreeViewModel has only two expand menu keys, the unsuffixed one and 2.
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
        /// success, success2 and success3 are three separate entries. Which one applies in a given
        /// case is decided by the caller, not here.
        /// </summary>
        internal static string CreateCodingsControlClient__CreateCodings__success {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__success", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateCodings__success2 {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__success2", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateCodings__success3 {
            get {
                // As everywhere in this class, an absent entry for success3 yields null and a
                // non-string entry makes GetString throw. Resources for these keys must stay
                // strings stored under these exact literal names.
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__success3", resourceCulture);
            }
        }
    }
}
