/*
 * Returns localized text for merge-conflict, merge-result and merge-dialog screens through
 * read-only static properties, each of which passes one fixed key and resourceCulture to
 * ResourceManager.GetString and returns the result unchanged. None of the getters caches its
 * value, so every read performs a new lookup and reflects whatever resourceCulture holds at that
 * moment. The key literal in each getter repeats the property's own name, and the two must be kept
 * identical by hand. Properties are ordered by the text of their names, not by the numeric value
 * of their suffixes.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings {
        
        /// <summary>
        /// The trailing 4 is plain key text: this getter asks for exactly this name and never falls
        /// back to a neighbouring number such as 5 when that entry is absent.
        /// </summary>
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables4 {
            get {
                // resourceCulture is read on each call, so if it is assigned between two reads of
                // this property, the second read resolves against the new culture. A string a
                // caller already holds does not change.
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like its siblings, this property has only a getter, so callers can read the text but
        /// cannot replace it at run time. Changing the wording means changing the resource entry
        /// named in the literal below.
        /// </summary>
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables5 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key literal are separate copies of the same text. Renaming the
        /// property with a refactoring tool leaves the literal as it is and the lookup keeps
        /// working. Editing only the literal points the getter at a different entry.
        /// </summary>
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables6 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Whatever GetString yields, including null, is returned untouched. A caller that formats
        /// or concatenates this value gets exactly what the lookup produced, because no default
        /// text is substituted here.
        /// </summary>
        internal static string MergeConflictHTMLGenerator__CreateQuotationTables7 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateQuotationTables7", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateTable, CreateTable2 and CreateTable3 are three distinct keys. The unsuffixed name
        /// has no implicit 1 appended, so a lookup for a key ending in CreateTable1 would not match
        /// this entry.
        /// </summary>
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
        
        /// <summary>
        /// Being static, these getters need no instance of UiStrings. All of them share the one
        /// ResourceManager and resourceCulture that every property in this class reads.
        /// </summary>
        internal static string MergeConflictHTMLGenerator__CreateTable3 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__CreateTable3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GreateReport family holds 25 properties: the unsuffixed name plus suffixes 2 to 25.
        /// Because names are ordered as text, 10 through 19 follow the unsuffixed entry, then come
        /// 2, 20 through 25, and finally 3 through 9. Look at the end of the group for a
        /// single-digit suffix.
        /// </summary>
        internal static string MergeConflictHTMLGenerator__GreateReport {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is compared as a whole string, so GreateReport10 is not read as GreateReport1
        /// followed by 0. It names its own entry, independent of GreateReport and GreateReport2.
        /// </summary>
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
        
        /// <summary>
        /// Every access repeats the lookup instead of returning a stored copy, so reading this
        /// property inside a loop costs one GetString call per iteration. A caller that wants one
        /// culture for a whole report can read the value once into a local.
        /// </summary>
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
        
        /// <summary>
        /// Suffix 2 sits after 19 only because its first digit sorts after 1. Position has no
        /// effect on lookup, since each getter names its key directly.
        /// </summary>
        internal static string MergeConflictHTMLGenerator__GreateReport2 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__GreateReport2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 25 is the highest suffix in this family. Adding a 26th entry takes both a resource entry
        /// and a getter whose literal matches it, because nothing here enumerates keys by number.
        /// </summary>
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
        
        /// <summary>
        /// Single-digit suffixes 3 through 9 close the GreateReport group for the same
        /// text-ordering reason. Each one is still an independent key.
        /// </summary>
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
        
        /// <summary>
        /// Keys in this block are built from the control name, a double underscore, the member, and
        /// further detail. The separators are ordinary characters of the key and GetString does not
        /// split on them, so this entry and the Warn_caption entry below are unrelated.
        /// </summary>
        internal static string MergeConflictResultControl__MergeConflictResultControl_Closing__message {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__MergeConflictResultControl_Closing__message", resourceCulture);
            }
        }
        
        /// <summary>
        /// The extra segments result and Warn_caption do not make this key a child of the message
        /// key above. If this entry is missing, it is not filled from that one.
        /// </summary>
        internal static string MergeConflictResultControl__MergeConflictResultControl_Closing__result__Warn_caption {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__MergeConflictResultControl_Closing__result__Warn_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// DialogTitle, FileName and Filter are fetched by three separate GetString calls. Reading
        /// all three costs three lookups, and each result depends on resourceCulture at its own
        /// moment of reading.
        /// </summary>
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
        
        /// <summary>
        /// The filter text is handed back verbatim. Any syntax a consumer expects inside it must be
        /// present in the resource entry for each culture, because this getter does no checking or
        /// escaping.
        /// </summary>
        internal static string MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__SaveReportCommand_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// StartMerge and StartMerge2 are separate keys. StartMerge2 appears after the StartMerge__
        /// entries in this listing, but it is looked up by its own full name and its position does
        /// not matter.
        /// </summary>
        internal static string MergeConflictResultControl__StartMerge {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__StartMerge", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five keys share the StartMerge__Execute_ prefix: cancelMessage, savingChangesText,
        /// successMessage, undoTitle and undoTitle2. The prefix is only text; no grouping object
        /// exists, and each entry must be present in the resources on its own.
        /// </summary>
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
        
        /// <summary>
        /// undoTitle2 differs from undoTitle only by its final character. An edit that dropped the
        /// 2 from this literal would quietly return the undoTitle text instead of failing.
        /// </summary>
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
        
        /// <summary>
        /// Warn_text, Warn_text2 and Warn_text3 are three independent entries, and Warn_caption is
        /// a fourth. None of them is built from another inside this class.
        /// </summary>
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
        
        /// <summary>
        /// The CheckPassword dialog text uses four keys: the unsuffixed dlg, then dlg2, dlg3 and
        /// dlg4. The lowercase dlg is part of the key as written, so the literal must keep that
        /// exact casing unless the lookup ignores case.
        /// </summary>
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
        
        /// <summary>
        /// MergeProjectCommand_Execute and MergeProjectCommand_Execute2 are distinct entries. The
        /// single underscore before Execute is as much a part of the key as the double underscore
        /// after the control name.
        /// </summary>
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
        
        /// <summary>
        /// If a caller passes this result to string.Format, the format items it expects must exist
        /// in each culture's entry, because this getter does no formatting of its own.
        /// </summary>
        internal static string MergeProjectControl__OpenResultWindows__duplicateAction_NewProjectName {
            get {
                return ResourceManager.GetString("MergeProjectControl__OpenResultWindows__duplicateAction_NewProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeQuotationOptionDialog__this_Title has siblings 2, 3 and 4 and no 1. The this_
        /// segment is plain key text with no link to the C# this keyword.
        /// </summary>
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
        
        /// <summary>
        /// This key is the prefix shared by the MergeResultHTMLGenerator__ keys that follow. Lookup
        /// is by exact name, so it returns its own entry and never one of the longer keys that
        /// begin with the same text.
        /// </summary>
        internal static string MergeResultHTMLGenerator {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateAddedSection family holds 35 properties: the unsuffixed name and suffixes 2 to
        /// 35. In text order they run unsuffixed, 10 to 19, 2, 20 to 29, 3, 30 to 35, then 4 to 9,
        /// so a suffix such as 7 is near the end of the group.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateAddedSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddedSection", resourceCulture);
            }
        }
        
        /// <summary>
        /// With 35 names built from one prefix, a wrong digit in a literal goes unnoticed at build
        /// time. Changing 10 to 11 here would make two properties return the same text.
        /// </summary>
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
        
        /// <summary>
        /// Suffix 2 follows 19 because its first digit sorts after 1. Its key is exactly the family
        /// prefix followed by 2.
        /// </summary>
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
        
        /// <summary>
        /// 30 through 35 sit between 3 and 4 because their text starts with 3. 35 is the highest
        /// suffix in this family.
        /// </summary>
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
        
        /// <summary>
        /// The single-digit suffixes 4 through 9 finish the CreateAddedSection group before the
        /// CreateAddLinkSection keys begin.
        /// </summary>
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
        
        /// <summary>
        /// CreateAddedSection and CreateAddLinkSection differ only in the middle of the name.
        /// Copying a literal between the two families would fetch the wrong text, so each getter
        /// must name its own family.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateAddLinkSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddLinkSection", resourceCulture);
            }
        }
        
        /// <summary>
        /// The __term, __title and __title2 keys relate to CreateAddLinkSection by name only. A
        /// missing __term entry is not filled from the unsuffixed CreateAddLinkSection key.
        /// </summary>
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
        
        /// <summary>
        /// CreateAddQuotationSection with __title and __title2 repeats the three-key shape of
        /// CreateAddLinkSection. The entries are still separate and can be translated
        /// independently.
        /// </summary>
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
        
        /// <summary>
        /// CreateAddSection lacks the ed of CreateAddedSection, so it is a different key from every
        /// member of that 35-property family.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateAddSection {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateAddSection", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateChangedSecion family holds 31 properties: the unsuffixed name and suffixes 2
        /// to 31, ordered unsuffixed, 10 to 19, 2, 20 to 29, 3, 30, 31, then 4 to 9. Secion is part
        /// of the key as written; changing it in the literal alone would break the lookup.
        /// </summary>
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
        
        /// <summary>
        /// Only 30 and 31 follow 3 here, so this family stops at 31. That is four fewer than the
        /// CreateAddedSection count, and nothing in this class pairs the two families index by
        /// index.
        /// </summary>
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
        
        /// <summary>
        /// CreateChangeTable comes after CreateChangedSecion31 because the names are compared
        /// ignoring case, and d sorts before T. Its four keys (unsuffixed, 2, 3, 4) are separate
        /// from that family.
        /// </summary>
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
        
        /// <summary>
        /// CreateHeader and CreateHeader2 are two separate lookups. A caller that needs both makes
        /// two GetString calls, each with the culture current at that moment.
        /// </summary>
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
        
        /// <summary>
        /// The CreateLegende family holds 12 properties: the unsuffixed name, then 10, 11 and 12,
        /// then 2 through 9, again in text order. Legende is part of the key as written.
        /// </summary>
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
        
        /// <summary>
        /// 12 is the highest suffix in this family. A 13th entry would sort between 12 and 2 in
        /// this listing and needs a getter whose literal matches its resource name.
        /// </summary>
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
        
        /// <summary>
        /// Like all the others, this getter has no setter and no cached backing field. This class
        /// therefore holds no state of its own beyond what ResourceManager and resourceCulture
        /// supply.
        /// </summary>
        internal static string MergeResultHTMLGenerator__CreateLegende9 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__CreateLegende9", resourceCulture);
            }
        }
    }
}
