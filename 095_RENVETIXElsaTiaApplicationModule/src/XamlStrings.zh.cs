/*
 * Exposes a fixed set of localized UI strings as static read-only properties, each returning the
 * text stored under one resource key. Every getter passes its own key and the shared
 * resourceCulture to ResourceManager.GetString, so all lookups follow the same path and no
 * property keeps state of its own. Nothing is cached here: each read runs a fresh lookup against
 * whatever culture resourceCulture holds at that moment. The properties need no particular call
 * order among themselves, and reading one never affects another.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_zh {
        
        /// <summary>
        /// The key literal matches the property name character for character. ResourceManager
        /// matches keys by exact name unless IgnoreCase is set, so renaming the property or the
        /// resource entry without the other makes the lookup miss at run time rather than fail at
        /// compile time.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem {
            get {
                // The culture argument is read on every call. If resourceCulture changes between
                // two reads of this property, the second read looks up the entry for the new
                // culture and may return different text.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digit is part of the key. MenuItem2 through MenuItem6 each read a separate
        /// entry and share nothing beyond ResourceManager and resourceCulture, so adding or
        /// removing one numbered sibling needs no change to the others.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2 {
            get {
                // If resourceCulture is null, GetString uses the current thread's UI culture. When
                // the chosen culture has no entry for this key, the lookup falls back through
                // parent cultures to the neutral resources before giving up.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3 {
            get {
                // GetString returns null when no resource set in the fallback chain holds this
                // key. A control bound to this property would then show nothing rather than raise
                // an error, so a missing entry is easy to overlook.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4 {
            get {
                // GetString throws InvalidOperationException if an entry with this key exists but
                // holds a non-string value. It throws MissingManifestResourceException when no
                // usable resources exist for the culture or its neutral fallback.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property is static and has only a getter. XAML bindings and code can read it without
        /// an instance but cannot assign it, so changing the displayed text means editing the
        /// resource entry, not this class.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads are independent of each other. Fetching this text before or after any other
        /// property gives the same result for the same resourceCulture, because no getter here
        /// writes any shared value.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "Button2" ending is taken literally as part of the key. Nothing in this code links
        /// it to an entry ending in plain "Button", so that entry may or may not exist without
        /// affecting this lookup.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateNewDocuments pair (MenuItem and MenuItem2) follows the same pattern as the
        /// AddFileDocuments group above. Each property maps to exactly one key, and the two keys
        /// differ only by the suffix.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter performs only the lookup. Any confirmation or action tied to the control that
        /// shows this text lives with that control, not in this property.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// In this key a double underscore precedes "DocumentManager" and a single underscore
        /// follows it. The separators are literal characters, so "__" and "_" are not
        /// interchangeable; normalizing them in either the property or the resource file would
        /// break the match.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentContentExport and DocumentContentExport2 are distinct keys. The number does not
        /// index into a list; each property fetches its own stored text.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport2" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_ExcelExport2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is passed back exactly as GetString yields it. No trimming, formatting
        /// or escaping is applied, so any markup-sensitive characters in the entry reach the
        /// consumer unchanged.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_RepairLinkedSource" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DuplicateDocuments__Button" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is given in two literals that the compiler joins into one constant. For example,
        /// "…ListOfDocuments__DocumentManager_List_Of_" followed by "Documents2" yields a key
        /// ending in "List_Of_Documents2", identical to the property name.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_Documents2 {
            get {
                // The split point inside a key string carries no meaning. Only the joined text is
                // looked up, so moving the break is harmless as long as no character is dropped or
                // duplicated at the seam.
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ListOfDocuments__DocumentManager_List_Of_" +
                        "Documents2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenGroupManager__Button" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__OpenNetworkView__Button" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The joined key traces as "…RenumberDocuments__DocumentManager_Renumb" + "er_Documents" =
        /// "…DocumentManager_Renumber_Documents". It again equals the property name.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumber_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberDocuments__DocumentManager_Renumb" +
                        "er_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key traces as "…DocumentManager_Renum" + "ber_Quotations" =
        /// "…DocumentManager_Renumber_Quotations". Editing either half changes the key the lookup
        /// uses.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renum" +
                        "ber_Quotations", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__SetGlobalDocFilter__Button2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name pairs a WordCloud part with a Word_Counter part. Both are simply
        /// characters of the key here; the getter does no processing of its own beyond the lookup.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key joins "…DocumentGroupList_Cus" with "tomContextMenuItems_Array_MenuItem4". The
        /// resulting segment "CustomContextMenuItems_Array_MenuItem4" differs in shape from the
        /// "…Array11"-style keys below, but both are plain keys to GetString.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array_MenuItem4", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array_MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem4, MenuItem5 and MenuItem6 under the group list are separate entries. Each
        /// getter reads only its own key, so a missing MenuItem5 entry would yield null for that
        /// property alone.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array_MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array_MenuItem6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix "Array11" is part of the key and not an array index. This property reads the
        /// entry with exactly that name and never indexes into any collection.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array11", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array12 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array12", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array13 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array13", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array14", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numbered group-list properties skip values, for example Array14 is followed by
        /// Array16. Each property still stands alone, so a number without a property simply has no
        /// accessor in this class.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array16 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array16", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array18", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array19 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_GroupsList_DocumentGroupList_DocumentGroupList_Cus" +
                        "tomContextMenuItems_Array19", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with every property here, the result depends on resourceCulture at the moment of the
        /// read. Checking this text under more than one culture means reading it again after the
        /// culture changes.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ItemPreview2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemPreview2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key joins "…DocumentList_CustomContextMe" with "nuItems_Array10" into
        /// "…DocumentList_CustomContextMenuItems_Array10". Only this document-list entry is read,
        /// not the similarly numbered group-list entries above.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMe" +
                        "nuItems_Array10", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMe" +
                        "nuItems_Array11", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array14 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMe" +
                        "nuItems_Array14", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array15 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMe" +
                        "nuItems_Array15", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array9 is declared after Array10 through Array15. Declaration order has no effect on
        /// lookup, because each property resolves its key independently at call time.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMenuItems_Array9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ItemsList_DocumentList_DocumentList_CustomContextMe" +
                        "nuItems_Array9", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text comes back exactly as stored, with no formatting applied. If an entry contains
        /// composite-format placeholders, the caller has to fill them itself.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts2" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_ReportTexts_AsposeReportTexts4" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RibbonGroup numbers (30 through 53, with gaps) are literal key text. A property
        /// reads only its own numbered entry and never falls back to a neighboring number.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup30" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup31" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup32" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup34" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup35" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup36" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup39" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetString looks the key up per culture in the fallback chain. A RibbonGroup46 entry
        /// present only in the neutral resources still returns text under a culture that lacks it.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup46" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup49" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup50" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup51" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup52" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup53" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab5 and RibbonTab7 follow the same one-key-per-property rule. The tab numbers are
        /// part of the keys and need not be consecutive.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab5" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTabs_RibbonTab7" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// SplitButton11 and SplitButton18 come from a ControlTemplate path, while the SplitButton
        /// entries above use a RibbonTemplates path. The full key, not the last segment, decides
        /// which entry is read.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton11" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_RibbonTemplates_ControlTemplate_SplitButton18" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem10 is declared before StatusBarItem5, but position in the class does not
        /// matter. StatusBarItem10 and StatusBarItem5 are unrelated keys that happen to share a
        /// prefix.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem10" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last of the StatusBarItem properties. Like the rest, it does no caching, so
        /// a status bar that rereads it after a culture change gets the text for the new culture.
        /// </summary>
        public static string DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9 {
            get {
                return ResourceManager.GetString("DocumentsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem9" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// ActionButton and ActionButton2 on this control resolve to two separate entries. Swapping
        /// their resource values would swap the texts shown, with no code change needed here.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton" +
                        "", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__ActionButton2" +
                        "", resourceCulture);
            }
        }
        
        public static string DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__ErrorTextBlock" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only label text is returned here. Validation or defaults for the value typed into the
        /// field are not part of this lookup.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__StackPanel__NewProjectName {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__NewProjectName" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key segment "PassWDControl" must appear in the resource file with this exact
        /// spelling and casing for the lookup to succeed.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in "PasWDCeckbox", spelled exactly as the property name. A resource entry
        /// spelled any other way would not match, and this getter would return null.
        /// </summary>
        public static string DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox {
            get {
                return ResourceManager.GetString("DuplicateProject__UserControl__Grid__StackPanel__PassWDControl__PasWDCeckbox" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property uses single underscores throughout, while nearby DuplicateProject
        /// properties use double ones. Both styles are valid keys; what matters is that each
        /// property name matches its key.
        /// </summary>
        public static string DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_CheckBox_TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_Grid_TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string DuplicateProject_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_StackPanel_TextBlock2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Grid_TextBlock key sits one level above the StackPanel_TextBlock keys in its path.
        /// These are different strings to GetString, so each returns its own entry.
        /// </summary>
        public static string DuplicateProject_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("DuplicateProject_UserControl_Grid_TextBlock" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned value can serve as tooltip text. Since it may be null when the entry is
        /// missing, the tooltip could then be empty rather than raise an error.
        /// </summary>
        public static string EditStopOrGoLists__Button__ToolTip {
            get {
                return ResourceManager.GetString("EditStopOrGoLists__Button__ToolTip" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// AtlasDialog, AtlasDialog2 and AtlasDialog3 are three independent keys. A numbered suffix
        /// never falls back to the unnumbered entry when its own entry is absent.
        /// </summary>
        public static string EnableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog" +
                        "", resourceCulture);
            }
        }
        
        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock, TextBlock2 and TextBlock3 under this dialog are fetched one by one. A dialog
        /// showing all three runs three separate GetString calls with the same culture value.
        /// </summary>
        public static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3" +
                        "", resourceCulture);
            }
        }
        
        public static string EnableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog2" +
                        "", resourceCulture);
            }
        }
        
        public static string EnableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog3" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key's final segment, "RibbonGroupBox_Import", ends the same way as the
        /// EvernoteImporter key further down. The differing prefixes keep them separate entries, so
        /// their texts can differ per culture.
        /// </summary>
        public static string EndnoteImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("EndnoteImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CheckBox__Content through CheckBox__Content9 properties each map to one entry. They
        /// are not built from a shared template string at run time; every key is a fixed literal.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content2" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content3" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content4" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content5" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content6 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content6" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content7" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content8 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content8" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox__Content9 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox__Content9" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// CheckBox10 lacks the "__Content" segment that the CheckBox__Content keys carry. It reads
        /// a different entry even though both sit under the same grid path.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox10 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox10" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox3" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox4" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox5" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__CheckBox7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__CheckBox7" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The button label comes purely from the resource entry. Changing the wording for one
        /// culture means editing that culture's entry, and other cultures keep their own text.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__ImportButton" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock2" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock4" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock5" +
                        "", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__NormalDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__TextBlock7" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title is read like any other property. Code that sets the dialog title from it receives
        /// whatever resourceCulture selects at that moment, so setting it before a culture switch
        /// keeps the earlier text.
        /// </summary>
        public static string EndnoteImportControl__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("EndnoteImportControl__NormalDialog__Grid__Title" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key begins "EvernoteImporter" rather than following the "EndnoteImport" pattern. The
        /// lookup uses the literal text as written, so the two families never collide.
        /// </summary>
        public static string EvernoteImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("EvernoteImporter__MainRibbon__RibbonTabItem__RibbonGroupBox_Import" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the exact segment "ExcelExcportColumnModelList". Any resource entry for
        /// this property must use the same spelling to be found.
        /// </summary>
        public static string ExcelExcportColumnModelList__CheckableListView {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The "CheckableListView_DetailsViewColumns__ColumnName" part mixes single and double
        /// underscores. The key is used verbatim, so both separators must be reproduced exactly in
        /// the resource file.
        /// </summary>
        public static string ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__CheckableListView_DetailsViewColumns__ColumnName" +
                        "", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__CreateButton" +
                        "", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__Details {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__Details" +
                        "", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// FilteredColumnsRadioButton and SelectedColumnsRadioButton below are sibling keys under
        /// the same GroupBox path. Each returns its own text and neither depends on the other being
        /// present.
        /// </summary>
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__FilteredColumnsRadioButton" +
                        "", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox__Grid__SelectedColumnsRadioButton" +
                        "", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__NormalDialog__Grid__GroupBox2 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__NormalDialog__Grid__GroupBox2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExportControl keys use single underscores with a nested ActionButton_StackPanel
        /// path. The whole path is one flat key string, not a hierarchy that GetString walks.
        /// </summary>
        public static string ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_ActionButton_StackPanel_TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string ExportControl_UserControl_Grid_StackPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_StackPanel_TextBlock2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// As in every getter in this class, a missing entry yields null and a non-string entry
        /// throws InvalidOperationException. Callers of this last property get the same contract as
        /// all the others.
        /// </summary>
        public static string ExportControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("ExportControl_UserControl_Grid_TextBlock" +
                        "", resourceCulture);
            }
        }
    }
}
