/*
 * Provides read-only static string properties, each returning one localized text looked up by key
 * through the class's ResourceManager, with resourceCulture passed so the culture-specific entry
 * is chosen. Every getter here uses a key spelled exactly like its own property name, so a caller
 * that names the property gets the matching entry. The getters hold no state of their own and
 * cache nothing; each read performs a fresh lookup. The only precondition is that ResourceManager
 * and resourceCulture are usable whenever a property is read. Because the lookup is by string, a
 * key that differs from the stored entry name by even one character is not caught when the code is
 * built.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {

        /// <summary>
        /// Returns the text stored under the key
        /// "TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2". The
        /// trailing digit is part of the key text, not an index into an array, so the properties
        /// numbered 2 through 6 are five unrelated lookups.
        /// </summary>
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                // The two literals joined with + are constants, so the language fuses them into
                // one key string before the call. That key is exactly the property name, and
                // nothing is computed at run time beyond the lookup itself.
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup pattern as MenuItem2, with suffix 3. If this property is renamed, the quoted
        /// key must stay as it is, or the stored entry must be renamed to match. Otherwise the
        /// getter no longer finds its text.
        /// </summary>
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                // resourceCulture is read again on every access, so whatever culture it holds at
                // that moment decides which localized variant is returned.
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Suffix 4 of the same context-menu family. Callers that bind to it depend on this exact
        /// property name, and the lookup depends on this exact key spelling. The two must be kept
        /// in step by hand.
        /// </summary>
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Suffix 5 of the context-menu family. It is an independent entry: editing the text for
        /// MenuItem4 or MenuItem6 leaves this one unchanged.
        /// </summary>
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Suffix 6 of the context-menu family. Like MenuItem2, its key is split across a + join
        /// that adds nothing, so the lookup key is still the full property name.
        /// </summary>
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem6" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label text for the ribbon contextual tab group. The key path has segments joined by
        /// double underscores, and the key is looked up verbatim without any parsing of those
        /// segments.
        /// </summary>
        public static string TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonContextualTabGroup__TagsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key for the Codes/Analyze ribbon tab text. Its segment path differs from the
        /// Tools__Analyze key further down, so the two texts are stored and changed separately even
        /// though both end in Analyze.
        /// </summary>
        public static string TagsManager__Manager_RibbonTabs__Codes__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Codes__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// Search and Search2 below are distinct keys with their own stored entries. Changing the
        /// text behind one does not affect the other.
        /// </summary>
        public static string TagsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        /// <summary>
        /// The second Search entry. Its numeric suffix only makes the key unique; the getter does
        /// nothing different from the unsuffixed Search.
        /// </summary>
        public static string TagsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tools tab text. Tools, Tools__Analyze and Tools2 are three independent lookups that
        /// share a prefix only by spelling.
        /// </summary>
        public static string TagsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
        
        /// <summary>
        /// Analyze entry nested under Tools in the key path. The getter still does a single flat
        /// lookup on the whole string.
        /// </summary>
        public static string TagsManager__Manager_RibbonTabs__Tools__Analyze {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second Tools key. Like Search2, the suffix just separates it from Tools so that each has
        /// its own entry.
        /// </summary>
        public static string TagsManager__Manager_RibbonTabs__Tools2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTabs__Tools2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Button text for AnalyzeRedundantCodings. Its tooltip pieces (DisableReason, Text, Title)
        /// follow as separate properties, so the label and each tooltip line can be changed on
        /// their own.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip text meant for the disabled state of the same button. It is a separate key, so
        /// an empty or absent entry here does not affect the button label lookup.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_DisableReason {
            get {
                // The key is split in the middle of a word ("Disa" + "bleReason"). The two pieces
                // must still join into the exact entry name, so any edit has to keep the
                // concatenation identical, not just each half readable.
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Disa" +
                        "bleReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body text for AnalyzeRedundantCodings. The + join ends with a literal that adds
        /// no characters, so the key equals the property name.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Text" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for the same button. Title and Text are looked up separately, so a caller
        /// showing both makes two lookups.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__AnalyzeRedundantCodings__Button__ToolTip_Title" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Label for the ClearGlobalCodeFilter button, keyed with suffix 2. The suffix is part of
        /// the stored name and must be kept when the key is edited.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ClearGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// CodeTree button text, returned directly from a single lookup with no formatting applied.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__CodeTree__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CodeTree__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateFreeCode button text. Like every getter here, it passes resourceCulture rather
        /// than relying on the current thread culture.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateFreeCode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateSmartCodeSnapshot button text; a plain single-key lookup.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartCodeSnapshot__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Button text for CreateSmartGroupFromSelectedGroups. The property name and key are long
        /// but identical, which keeps a text search for either one leading to the other.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__CreateSmartGroupFromSelectedGroups__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// DeleteCodes button label; an independent entry from MergeCodes, SplitCode and
        /// DuplicateCode.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__DeleteCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DeleteCodes__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// DuplicateCode button label. Returned as stored; any placeholders in the text would be
        /// filled by the caller, not by this getter.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__DuplicateCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__DuplicateCode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header text of the ExportCodes drop-down. The drop-down's menu items and tooltips are
        /// separate keys below.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// First ExportCodes menu entry, keyed without a numeric suffix; the next entry uses suffix
        /// 2.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second ExportCodes menu entry. Its tooltip Text and Title follow as their own keys.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for ExportCodes MenuItem2. The key is split just before "_Text", so the
        /// joined string, not either half alone, has to match the stored entry.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip" +
                        "_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for ExportCodes MenuItem2, split the same way before "_Title".
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__MenuItem2__ToolTip" +
                        "_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for the ExportCodes drop-down itself, as opposed to the MenuItem2 tooltip
        /// above; both exist as separate entries.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for the ExportCodes drop-down. It is kept apart from the drop-down header
        /// text, so the two can differ.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ExportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header text of the ImportCodes drop-down, mirroring the ExportCodes set in key layout: a
        /// header, MenuItem, MenuItem2 with tooltip Text and Title, and drop-down tooltip Text and
        /// Title.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// First ImportCodes menu entry, unsuffixed like its export counterpart.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second ImportCodes menu entry, whose tooltip pieces follow.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for ImportCodes MenuItem2; the key is split before "_Text" and joined back
        /// into one constant.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip" +
                        "_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for ImportCodes MenuItem2, split before "_Title" in the same way.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__MenuItem2__ToolTip" +
                        "_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip body for the ImportCodes drop-down.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tooltip title for the ImportCodes drop-down.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ImportCodes__DropDownButton__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for ListOfCodes, keyed with suffix 2 on the final segment.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__ListOfCodes__TagManager_List_Of_Codes2", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeCodes button label. MergeCodes and MergeCodings below differ by one word in the key
        /// and are separate entries, so the two must not be confused when editing.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__MergeCodes__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodes__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// MergeCodings button label, independent of MergeCodes above.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__MergeCodings__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__MergeCodings__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenGroupManager button text.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenGroupManager__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenNetworkView button text.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// SetGlobalCodeFilter button label with suffix 2, paired by name with the
        /// ClearGlobalCodeFilter key above but looked up separately.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetGlobalCodeFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Menu item under SetLineColor; the key contains a lower-case "buttonLineColor" segment,
        /// and that casing must be kept because it is part of the key.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// SplitCode button label.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__SplitCode__Button {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__SplitCode__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExcelExport text under the tags-manager ribbon templates.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__TagManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        /// WordCloud entry whose last key segment begins with DocumentManager. The key is used as
        /// written, whatever area it appears to name.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        /// <summary>
        /// WordList entry, also with a DocumentManager segment in its key. It is separate from the
        /// WordCloud key above.
        /// </summary>
        public static string TagsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("TagsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        /// <summary>
        /// This set of keys switches to single underscores and a repeated "Manager" segment. The
        /// lookup is verbatim, so these differ from the double-underscore keys above even where the
        /// words look alike.
        /// </summary>
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                // The key is split after "CustomContextMenuIt", and the joined literal must match
                // the stored name exactly.
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuIt" +
                        "ems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed MenuItem under the group-list context menu, with the same split point in
        /// its key.
        /// </summary>
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuIt" +
                        "ems_Array_MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The group-list context menu's MenuItem2, split the same way as the preceding keys.
        /// </summary>
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuIt" +
                        "ems_Array_MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array3 of the group-list context menu. The suffixes in this family are not contiguous
        /// (Array, Array3, Array5, Array6), and each one names its own entry rather than a
        /// position.
        /// </summary>
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuIt" +
                        "ems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array5 of the group-list context menu; an independent lookup.
        /// </summary>
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuIt" +
                        "ems_Array5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array6 of the group-list context menu. It is distinct from the ItemsList Array6 key that
        /// follows, despite the shared suffix.
        /// </summary>
        public static string TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_GroupsList_TagGroupList_TagGroupList_CustomContextMenuIt" +
                        "ems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array6 of the item-list context menu. The trailing + join adds nothing, so the key is
        /// the property name.
        /// </summary>
        public static string TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array6" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array7 of the item-list context menu, with the same trailing join as Array6.
        /// </summary>
        public static string TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ItemsList_TagList_TagList_CustomContextMenuItems_Array7" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        /// Report text entry; the report-text keys use suffixes none, 2 and 4, each stored
        /// separately.
        /// </summary>
        public static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second report text entry.
        /// </summary>
        public static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Report text entry with suffix 4.
        /// </summary>
        public static string TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Text for a ribbon tab. The RibbonTab and RibbonGroup keys below use numeric suffixes
        /// only to make each key unique.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unsuffixed ribbon group text.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 12. Because the keys are compared as text, the suffix carries no
        /// numeric ordering in the lookup.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup12", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 13.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup13", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 22.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup22 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup22", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 23.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup23 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup23", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 24.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup24 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup24", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 25.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup25 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup25", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 4. It appears after 25 because the members are ordered by name as
        /// text, not by number.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 6.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ribbon group suffix 7.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second ribbon tab text.
        /// </summary>
        public static string TagsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item text. The status bar keys use suffixes none, 2, 3, 4, 7 and 8, each
        /// independent.
        /// </summary>
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item with suffix 2.
        /// </summary>
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item with suffix 3.
        /// </summary>
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item with suffix 4.
        /// </summary>
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item with suffix 7.
        /// </summary>
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Status bar item with suffix 8.
        /// </summary>
        public static string TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8 {
            get {
                return ResourceManager.GetString("TagsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem8", resourceCulture);
            }
        }
        
        /// <summary>
        /// EditSmartTag edit-button text. This key starts "TagsManagerRibbonTemplates" with no
        /// underscore after TagsManager, so it is a different prefix from the keys above.
        /// </summary>
        public static string TagsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTag__EditButton {
            get {
                return ResourceManager.GetString("TagsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTag__EditButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Checkbox text for TargetMovePageView. The TargetMove, TargetNew and TargetOpen keys are
        /// separate groups, each with its own entries.
        /// </summary>
        public static string TargetMovePageView__UserControl__Grid__CheckBox {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__CheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        /// First radio button text on TargetMovePageView.
        /// </summary>
        public static string TargetMovePageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second radio button text on TargetMovePageView.
        /// </summary>
        public static string TargetMovePageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }
        
        /// <summary>
        /// First TextBlock text on TargetMovePageView.
        /// </summary>
        public static string TargetMovePageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second TextBlock text on TargetMovePageView.
        /// </summary>
        public static string TargetMovePageView__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third TextBlock text on TargetMovePageView.
        /// </summary>
        public static string TargetMovePageView__UserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("TargetMovePageView__UserControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The single TextBlock text shown for TargetNewPageView.
        /// </summary>
        public static string TargetNewPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetNewPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// First radio button text on TargetOpenPageView, independent of the TargetMovePageView
        /// radio keys with the same ending.
        /// </summary>
        public static string TargetOpenPageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second radio button text on TargetOpenPageView.
        /// </summary>
        public static string TargetOpenPageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextBlock text on TargetOpenPageView.
        /// </summary>
        public static string TargetOpenPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TargetOpenPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// First button text of the TelemetryConsentControl dialog; Button and Button2 are separate
        /// entries, so each button's label can be changed alone.
        /// </summary>
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__Button {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second button text of the TelemetryConsentControl dialog.
        /// </summary>
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__Button2 {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// First text block of the TelemetryConsentControl dialog.
        /// </summary>
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second text block of the TelemetryConsentControl dialog.
        /// </summary>
        public static string TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Window-level text for TempFolderAntiVirusDialog, using single-underscore keys.
        /// </summary>
        public static string TempFolderAntiVirusDialog_Window {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog_Window", resourceCulture);
            }
        }
        
        /// <summary>
        /// Button text inside TempFolderAntiVirusDialog, keyed with suffix 2.
        /// </summary>
        public static string TempFolderAntiVirusDialog_Window_Grid_Border_Button2 {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog_Window_Grid_Border_Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Window-level text for TempFolderFullDialog.
        /// </summary>
        public static string TempFolderFullDialog_Window {
            get {
                return ResourceManager.GetString("TempFolderFullDialog_Window", resourceCulture);
            }
        }
        
        /// <summary>
        /// Button text inside TempFolderFullDialog.
        /// </summary>
        public static string TempFolderFullDialog_Window_Grid_Border_Button {
            get {
                return ResourceManager.GetString("TempFolderFullDialog_Window_Grid_Border_Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed Border text in the Templates resource dictionary. Borders 2 through 15
        /// follow, ordered as text, so 10 to 15 come before 2.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 10.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border10 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border10", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 11.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border11 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border11", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 12.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border12 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border12", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 13.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border13 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border13", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 14.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border14 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border14", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 15.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border15 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border15", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 2, placed after 15 by the textual ordering.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border2 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 3.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border3 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 4.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border4 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 5.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border5 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 6.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border6 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 7.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border7 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border7", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 8.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border8 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border8", resourceCulture);
            }
        }
        
        /// <summary>
        /// Border suffix 9.
        /// </summary>
        public static string Templates__ResourceDictionary__DataTemplate__Border9 {
            get {
                return ResourceManager.GetString("Templates__ResourceDictionary__DataTemplate__Border9", resourceCulture);
            }
        }
        
        /// <summary>
        /// SearchDocument button text for the text-document ribbon.
        /// </summary>
        public static string TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__SearchDocument__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextWordCounter button text.
        /// </summary>
        public static string TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordCounter__Button {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordCounter__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// TextWordList button text.
        /// </summary>
        public static string TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordList__Button {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__DocumentRibbonTemplatesBase__TextWordList__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenAudio button header for the text-document viewer ribbon. The key is split inside
        /// "Header" ("H" + "eader"), so the joined string must be kept intact.
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button__H" +
                        "eader", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenAudio screen-tip body, with the key split inside "ToolTip".
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_To" +
                        "olTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenAudio screen-tip title, split the same way.
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenAudio__Button_To" +
                        "olTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenVideo button header, split inside "Header" like OpenAudio.
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button__H" +
                        "eader", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenVideo screen-tip body.
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_To" +
                        "olTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenVideo screen-tip title.
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__OpenVideo__Button_To" +
                        "olTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header of the Synchronize toggle button. The key is split inside "ToggleButton".
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton__Header {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__To" +
                        "ggleButton__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Screen-tip body for the Synchronize toggle button, with the same split point. It is
        /// separate from the header entry above.
        /// </summary>
        public static string TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__ToggleButton_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerRibbonTemplates__DocumentRibbonTemplatesBase__SynchronizeButton__To" +
                        "ggleButton_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
    }
}
