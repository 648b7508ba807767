/*
 * Exposes localized user-interface text as read-only static string properties, one per resource
 * key, so callers get a label without handling keys themselves. Reading a property runs its
 * getter, which passes a fixed key literal and the class's shared resourceCulture to
 * ResourceManager.GetString and returns the result as is. Those two shared members are the only
 * state involved. The properties keep no fields or caches, so nothing has to be called first and
 * they can be read in any order. Each key literal is the property name copied exactly, and its
 * underscore-separated segments trace a path through nested UI elements.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings_ts {

        /// <summary>
        /// The text is looked up on every read rather than stored. If resourceCulture changes
        /// between two reads, the second read can return text for the new culture without anything
        /// being reset here.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTabs__Tools {
            get {
                // The key literal must match the resource entry's name character for character.
                // The compiler does not check string contents, so a mismatch still builds and only
                // shows up when the lookup runs.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }

        /// <summary>
        /// This key shares the "Tools" prefix with the property above but is a separate entry.
        /// Lookup compares whole strings, so neither key ever returns the other's text.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTabs__Tools__ImportExport {
            get {
                // Like every getter in this class, it returns the looked-up string directly, with
                // no trimming, formatting or default value added.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools__ImportExport", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a run of six keys that differ only in a trailing number: no suffix, then 2
        /// through 6. The digits are plain key text, and nothing here parses, orders or counts
        /// them.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem {
            get {
                // If the property name is renamed, this literal must be renamed too, and the other
                // way round. They are two separate strings, and the getter only works while the
                // literal matches the resource entry.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }

        /// <summary>
        /// There is no setter. The text can change only through the resource data or the culture
        /// the lookup uses, not by assigning to the property.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix 3 makes this a separate resource entry from MenuItem and MenuItem2. Each of
        /// the six SplitButton keys can hold completely different text.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3", resourceCulture);
            }
        }

        /// <summary>
        /// Because the property is static, callers read it from the type itself, and every caller
        /// shares the same ResourceManager and resourceCulture.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4", resourceCulture);
            }
        }

        /// <summary>
        /// Each read is an independent method call. Reading the same property twice in a row does
        /// two lookups rather than reusing the first result.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last key in the six-entry run. Adding a seventh entry would need a new
        /// property with its own literal, because the getters are written out one by one rather
        /// than generated from a number.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6", resourceCulture);
            }
        }

        /// <summary>
        /// The key has three segments after the RibbonTemplates prefix, ending in MenuItem. The
        /// getter itself neither knows nor cares about the UI element the segments describe; it
        /// only passes the string on.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem", resourceCulture);
            }
        }

        /// <summary>
        /// The name ends in Button2. The 2 belongs to the key and does not depend on any other key
        /// with a different suffix existing.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2 {
            get {
                // The culture comes from the shared resourceCulture rather than from a parameter,
                // so callers cannot ask this property for a different culture than the one
                // currently set.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a two-entry pair (no suffix, then 2) under the CreateNewDocuments split
        /// button. The two keys are looked up independently.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }

        /// <summary>
        /// Leaving out the suffix would point to the other entry of the pair, not to this one.
        /// Lookup is an exact string comparison, with no fallback to a shorter key.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2", resourceCulture);
            }
        }

        /// <summary>
        /// Like its neighbours, this property holds only a lookup. Any change to the displayed
        /// wording belongs in the resource data, not in this getter.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button", resourceCulture);
            }
        }

        /// <summary>
        /// The last segment joins two words with a single underscore
        /// (DocumentManager_BrowseGeoLocation), while the earlier segments are separated by double
        /// underscores. Both forms are part of the same literal and must be kept as they are.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the next one differ only by a trailing 2, so the two getters must not be
        /// swapped when editing. Swapping them would show one label's text in place of the other's.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second of the DocumentContentExport pair. It has its own entry and can hold
        /// different text from the unsuffixed key.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2", resourceCulture);
            }
        }

        /// <summary>
        /// Only the suffixed ExcelExport2 key is read here. The getter does not try the unsuffixed
        /// form if this entry is absent.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2", resourceCulture);
            }
        }

        /// <summary>
        /// This key follows the same RibbonTemplates pattern as the entries around it. Its segments
        /// are text inside one string, not a lookup through nested resource objects.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource", resourceCulture);
            }
        }

        /// <summary>
        /// The property's type is plain string, so the value reaches callers without any wrapper
        /// that could report whether the key was found.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button", resourceCulture);
            }
        }

        /// <summary>
        /// The key repeats the List_Of_Documents wording in its last segment and ends with a 2. The
        /// whole literal, repetition included, has to match the resource entry.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2", resourceCulture);
            }
        }

        /// <summary>
        /// This getter and the one after it each perform a single lookup. They share no
        /// intermediate value, so the order in which they are read does not matter.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }

        /// <summary>
        /// The key ends in Button, with no numeric suffix. Adding one later would make it a
        /// different resource entry.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }

        /// <summary>
        /// The key names the renumber action twice, once per segment. Both segments are part of one
        /// opaque string and are not split or checked anywhere in this class.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents", resourceCulture);
            }
        }

        /// <summary>
        /// This key mirrors the one above for quotations. It differs in more than a suffix, so the
        /// two entries are unrelated as far as lookup goes.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations", resourceCulture);
            }
        }

        /// <summary>
        /// This key is paired in name with the ClearGlobalDocFilter entry earlier in the class.
        /// Both end in Button2, and neither lookup affects the other.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2", resourceCulture);
            }
        }

        /// <summary>
        /// The key's segments mention both a word cloud and a word counter. The getter just returns
        /// whatever text that entry holds and does no counting of its own.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last key in the double-underscore RibbonTemplates block. The properties
        /// after it use a different segment layout.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }

        /// <summary>
        /// From here the keys separate every segment with a single underscore, unlike the
        /// double-underscore keys above. Since matching is exact, "A__B" and "A_B" would be two
        /// different entries.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                // Long literals like this are matched in full. A change anywhere in the string,
                // not just at its end, leads to a different entry.
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem4", resourceCulture);
            }
        }

        /// <summary>
        /// Its suffix, 5, is the only difference from the MenuItem4 and MenuItem6 keys beside it.
        /// Each of the three is looked up separately.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem5", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem6", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a set of GroupsList keys that end in Array followed by a number (11, 12, 13,
        /// 14, 16, 18, 19). The numbers are opaque key text with no ordering rule here.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array11", resourceCulture);
            }
        }

        /// <summary>
        /// As with its neighbours, the getter does not check the culture or key beforehand. Any
        /// handling of unknown keys is left entirely to ResourceManager.GetString.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array12 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array12", resourceCulture);
            }
        }

        /// <summary>
        /// Array13 and Array14 sit next to each other only in this source. Resource lookup ignores
        /// the order in which properties are declared.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array13 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array13", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array14", resourceCulture);
            }
        }

        /// <summary>
        /// Array16 is handled exactly like Array14 above. Nothing in this class treats one numbered
        /// key as following from another.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array16 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array16", resourceCulture);
            }
        }

        /// <summary>
        /// Array18 has its own entry in the resource data. Renaming this property alone would leave
        /// the literal, and so the lookup, unchanged.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array18", resourceCulture);
            }
        }

        /// <summary>
        /// Array19 is the last of the GroupsList context-menu keys. The keys after it move to the
        /// item preview and item list.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array19 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array19", resourceCulture);
            }
        }

        /// <summary>
        /// The key ItemPreview2 ends in 2. The lookup uses exactly that text, whatever other
        /// preview entries the resource data holds.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ItemPreview2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemPreview2", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the ItemsList context-menu keys (Array10, 11, 14, 15 and 9). Array9 is
        /// placed last because it is sorted as text, not as a number.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array10", resourceCulture);
            }
        }

        /// <summary>
        /// This key differs from the GroupsList key with the same Array11 suffix by its middle
        /// segments. So the two shared suffixes still name two separate resource entries.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array11", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array14", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array15 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array15", resourceCulture);
            }
        }

        /// <summary>
        /// Array9 sorts after Array15 because the entries are in text order, where the character
        /// "9" comes after "1". Its lookup is not affected by where it appears.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array9", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a report-text group with keys that have no suffix, 2 and 4. Each is fetched
        /// on its own, and nothing joins them into a single report string.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }

        /// <summary>
        /// Suffix 4 directly follows suffix 2 in this group. The getter does not depend on any
        /// other report-text entry being present.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a run of RibbonGroup keys numbered from 30 to 53, with some numbers not
        /// used. Each number appears only inside a key literal and is never computed.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonGroup34 follows 32 directly. The lookup does not derive this key from its
        /// neighbours, so each entry exists on its own terms.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonGroup39 follows 36 in this list. As with every key, only the exact literal decides
        /// which entry is read.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonGroup46 follows 39. The numbers here are just text inside the key literals.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonGroup52 has its own entry. Every property in the run has the same one-line getter
        /// and shares nothing beyond the class-level lookup members.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonTab5 and RibbonTab7 sort after the RibbonGroup keys because "RibbonTab_" comes
        /// before "RibbonTab5" in text order. Declaration order has no effect on lookup.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7", resourceCulture);
            }
        }

        /// <summary>
        /// This starts a pair of SplitButton control-template keys, numbered 11 and 18. Each is a
        /// standalone entry.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the status-bar keys. StatusBarItem10 comes before 5 through 9 because the
        /// entries are in text order, where "1" sorts before "5".
        /// </summary>
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }

        /// <summary>
        /// StatusBarItem6 is read with the same culture as the other status-bar keys, so all
        /// status-bar text switches together when resourceCulture changes.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7", resourceCulture);
            }
        }

        /// <summary>
        /// Each status-bar getter returns one fixed label. Any values shown next to that text on
        /// screen come from outside this class.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8", resourceCulture);
            }
        }

        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the DuplicateProject dialog keys. They again use double underscores between
        /// segments, matching the RibbonTemplates keys rather than the single-underscore ones just
        /// above.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton", resourceCulture);
            }
        }

        /// <summary>
        /// ActionButton2 is a separate entry from ActionButton, so the two buttons can carry
        /// different text in each culture.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }

        /// <summary>
        /// The key names an error text block. The property returns only the fixed text for that
        /// entry, and any extra details would have to be added by the caller.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock", resourceCulture);
            }
        }

        public static string DuplicateProject__UserControl__Grid__StackPanel__NewProjectName {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__NewProjectName", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the next one share the PassWDControl prefix, which is spelled exactly as
        /// the resource entry expects. The longer key is not looked up as a child of the shorter
        /// one.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl", resourceCulture);
            }
        }

        /// <summary>
        /// The last segment must stay spelled as it is here. Lookup is an exact string comparison
        /// and does no spelling or case correction.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox", resourceCulture);
            }
        }

        /// <summary>
        /// From here the DuplicateProject keys switch to single underscores. That makes them
        /// different entries from any double-underscore key with the same words.
        /// </summary>
        public static string DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock", resourceCulture);
            }
        }

        public static string DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock", resourceCulture);
            }
        }

        public static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// TextBlock2 differs from the TextBlock key just above only by its suffix. Each has its
        /// own entry in the resource data.
        /// </summary>
        public static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock2", resourceCulture);
            }
        }

        public static string DuplicateProject_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_TextBlock", resourceCulture);
            }
        }

        /// <summary>
        /// This key ends in ToolTip. The getter returns plain text, and how or when that text is
        /// shown is decided by the code that reads it.
        /// </summary>
        public static string EditStopOrGoLists__Button__ToolTip {
            get {
                return ResourceManager.GetString("EditStopOrGoLists__Button__ToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the EnableIcrModeDialog keys. Two of them, AtlasDialog2 and AtlasDialog3,
        /// come after the StackPanel keys because the entries are in text order.
        /// </summary>
        public static string EnableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }

        /// <summary>
        /// TextBlock3 is the last StackPanel entry in this dialog. Like its two siblings, it is
        /// read with no formatting arguments applied.
        /// </summary>
        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3", resourceCulture);
            }
        }

        public static string EnableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }

        /// <summary>
        /// AtlasDialog3 is the last key of the dialog group. It shares no state with the other
        /// dialog keys beyond the class-level lookup members.
        /// </summary>
        public static string EnableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the one at the end of the import group both end in RibbonGroupBox_Import.
        /// Their different leading segments keep them apart, so each import source has its own
        /// ribbon label.
        /// </summary>
        public static string EndnoteImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("EndnoteImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import", resourceCulture);
            }
        }

        /// <summary>
        /// This starts nine CheckBox__Content keys, numbered from none to 9. Each one is looked up
        /// by its full literal.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content3", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content4", resourceCulture);
            }
        }

        /// <summary>
        /// Content5 sits in the middle of the nine-key run. No part of its key is derived from the
        /// keys on either side.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content5", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content6 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content6", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content8 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content8", resourceCulture);
            }
        }

        /// <summary>
        /// Content9 is the last of the run. The CheckBox10 key that comes next differs in its
        /// segments, not just in its number.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content9 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content9", resourceCulture);
            }
        }

        /// <summary>
        /// CheckBox10 sorts before CheckBox3 because the entries are in text order, where "1" sorts
        /// before "3". Its lookup does not depend on that position.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox10 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox10", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox3", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox4", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox5", resourceCulture);
            }
        }

        /// <summary>
        /// CheckBox7 is the last of the plain CheckBox keys in this dialog.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox7", resourceCulture);
            }
        }

        /// <summary>
        /// The label for the import button is fetched fresh on each read, so a culture change takes
        /// effect the next time it is read.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__ImportButton", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }

        /// <summary>
        /// TextBlock4 follows TextBlock2 in this list. Every one of these keys is independent of
        /// the others.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }

        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock7", resourceCulture);
            }
        }

        /// <summary>
        /// The title key ends the dialog group. It is read with the same culture as the dialog's
        /// other labels, so they stay in one language.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__Title", resourceCulture);
            }
        }

        /// <summary>
        /// This key starts with a different importer prefix from the ribbon key earlier, so it
        /// reads a separate entry even though it ends in the same segment.
        /// </summary>
        public static string EvernoteImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("EvernoteImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the next start with the same list-view prefix as it stands. The longer key
        /// extends it with a columns segment and is looked up on its own.
        /// </summary>
        public static string ExcelExcportColumnModelList__CheckableListView {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView", resourceCulture);
            }
        }

        public static string ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the ExcelExportDialog keys. Each of them, including the two radio-button
        /// labels, is a separate entry.
        /// </summary>
        public static string ExcelExportDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }

        public static string ExcelExportDialog__NormalDialog__Grid__Details {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__Details", resourceCulture);
            }
        }

        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the next one share everything up to the RadioButton segment. Keeping the
        /// two literals apart lets each radio button show its own text.
        /// </summary>
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton", resourceCulture);
            }
        }

        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton", resourceCulture);
            }
        }

        /// <summary>
        /// GroupBox2 is separate from GroupBox above, so each group box's title can be translated
        /// on its own.
        /// </summary>
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox2 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox2", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last key, and it uses single underscores throughout. Like every getter here,
        /// it returns the text stored in the resource data for the current resourceCulture.
        /// </summary>
        public static string ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock", resourceCulture);
            }
        }
    }
}
