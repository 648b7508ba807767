/*
 * Exposes translated interface text as static string properties. Each getter passes a fixed key,
 * spelled exactly like the property name, together with resourceCulture to
 * ResourceManager.GetString and returns whatever that lookup yields. None of the getters stores
 * its result, so every read repeats the lookup against the current state of ResourceManager and
 * resourceCulture. Both of those must be ready before the first property is read. The keys are
 * grouped by view prefix, such as QueryTool, QuotationList, QuotationModelList, QuotationsBrowser,
 * QuotationsManager and RedundantCodingsTool, and a trailing digit makes a separate key, not a
 * variant of the unsuffixed one.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_pt {
        
        /// <summary>
        /// The key literal matches the property name character for character, and nothing but that
        /// spelling links them. Renaming the property leaves the key unchanged. Editing the literal
        /// changes which entry is read, and the compiler cannot notice the mismatch.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Union__Button {
            get {
                // resourceCulture is passed explicitly, so the text depends on that value. The
                // culture of the thread that happens to read the property at that moment does not
                // affect it.
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Union__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// UpTemplate sits under the same RibbonTemplates prefix as Union and Within. Each is its
        /// own entry, and a typo in any one of these literals only shows when that getter runs.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__UpTemplate__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__UpTemplate__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Within, Union and UpTemplate share everything up to the last segment. A lookup matches
        /// the whole key, so a shared prefix never makes one getter return another's text.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_RibbonTemplates__Within__Button {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_RibbonTemplates__Within__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Scope is the shortest of the three StatusBar keys. ScopeQuotations and TermQuotations
        /// are separate entries, not Scope with something appended at runtime.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_StatusBar__Scope {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__Scope", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from the key above only by the Quotations ending. The two strings are looked up
        /// independently and neither falls back to the other.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_StatusBar__ScopeQuotations {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__ScopeQuotations", resourceCulture);
            }
        }
        
        /// <summary>
        /// This TermQuotations key pairs with ScopeQuotations under the same StatusBar prefix.
        /// Changing one of the literals does not affect the other.
        /// </summary>
        public static string QueryTool__QueryEditorUserControl_StatusBar__TermQuotations {
            get {
                return ResourceManager.GetString("QueryTool__QueryEditorUserControl_StatusBar__TermQuotations", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has a double underscore after QuotationList, while the keys below use a single
        /// one. Both spellings have to stay exactly as written because the whole string is the key.
        /// </summary>
        public static string QuotationList__GenericListView_DetailsViewColumns__TagList {
            get {
                return ResourceManager.GetString("QuotationList__GenericListView_DetailsViewColumns__TagList", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuotationList_GenericListView is a complete key on its own and also the start of the
        /// longer keys that follow. Reading it returns only its own entry, never a combination of
        /// them.
        /// </summary>
        public static string QuotationList_GenericListView {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Doubles the GenericListView segment, as in GenericListView_GenericListView. The
        /// repetition belongs to the key and must be kept for the lookup to match.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        /// ColumnDefinition, then ColumnDefinition2 up to ColumnDefinition9, form eight distinct
        /// keys, ColumnDefinition itself and the suffixes 2 through 9. The trailing digit is part
        /// of each key, so these getters read different entries.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 suffix belongs to the key. Dropping it would make this getter read the unsuffixed
        /// ColumnDefinition entry above.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 3 continues the ColumnDefinition series and has its own resource entry.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 4 continues the same series. Each getter in it passes only its own literal.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 5 continues the series. The getter holds no shared state with its neighbours,
        /// so reading them in any order gives the same results.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 6 continues the ColumnDefinition series, spelled out in full like the others.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 7 continues the series, with the same lookup and culture as the rest.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 8 continues the series. Adding a new numbered entry needs both a resource
        /// entry and a new getter with the matching literal.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The suffix 9 is the highest ColumnDefinition number in this class, and it works no
        /// differently from the others.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9", resourceCulture);
            }
        }
        
        /// <summary>
        /// DetailsViewColumns2 is a sibling of the unsuffixed DetailsViewColumns key. It is not
        /// part of the ColumnDefinition series, even though it is listed after it.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The members are listed in text order, which is why DetailsViewColumns3 comes after all
        /// the DetailsViewColumns_ColumnDefinition keys. Order has no effect on the lookups.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key swaps DetailsViewColumns for SingleColumnViewColumn, so it is a different entry
        /// from every ColumnDefinition key above.
        /// </summary>
        public static string QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("QuotationList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// This starts the QuotationModelList prefix with CheckableListView. The Id and Name keys
        /// below extend it textually but are read separately.
        /// </summary>
        public static string QuotationModelList__CheckableListView {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        /// Id under DetailsViewColumns is an exact key. The getter returns only this entry.
        /// </summary>
        public static string QuotationModelList__CheckableListView_DetailsViewColumns__Id {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Id", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name under DetailsViewColumns is kept apart from the Name under SingleColumnViewColumn
        /// below.
        /// </summary>
        public static string QuotationModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Name appears under two column prefixes. Because the full keys differ, the two views can
        /// hold different text without affecting each other.
        /// </summary>
        public static string QuotationModelList__CheckableListView_SingleColumnViewColumn__Name {
            get {
                return ResourceManager.GetString("QuotationModelList__CheckableListView_SingleColumnViewColumn__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two adjacent string literals joined with + form one constant. Here
        /// "…ExportButton__MenuI" + "tem__Header" gives "…ExportButton__MenuItem__Header", the same
        /// as the property name. The break in the middle of a word costs nothing when the program
        /// runs.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuI" +
                        "tem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split at MenuI and tem. The 2 follows Header, so the joined key ends in
        /// MenuItem__Header2.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuI" +
                        "tem__Header2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split at MenuI and tem rejoins to MenuItem__ToolTip. This is a different key from
        /// the Header keys under the same MenuItem segment.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuI" +
                        "tem__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Joins to MenuItem__ToolTip2, which is a separate entry from the unsuffixed ToolTip key
        /// above.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__MenuI" +
                        "tem__ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip follows ExportButton directly here, with no MenuItem segment. The key is also
        /// written as a single literal, which gives the same kind of constant as a split one.
        /// </summary>
        public static string QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_AdditionalTopContent__DockPanel__StackPanel__ExportButton__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Array__MenuItem is the first of three context-menu keys for the QuotationsBrowser item
        /// list. The suffixes 2 and 3 below are separate entries.
        /// </summary>
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MenuItem2 suffix gives this getter its own entry under the same
        /// CustomContextMenuItems prefix.
        /// </summary>
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// MenuItem3 completes the numbered set for this prefix, and it is read independently like
        /// the others.
        /// </summary>
        public static string QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Browser_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single underscores and repeated Browser and QuotationList segments mark a different key
        /// family from the double-underscore keys above. "…CustomContextMenuIte" + "ms_Array3"
        /// joins to "…CustomContextMenuItems_Array3".
        /// </summary>
        public static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuIte" +
                        "ms_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split point, which joins to …CustomContextMenuItems_Array4. The suffix matches the
        /// property name exactly.
        /// </summary>
        public static string QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsBrowser_Browser_Browser_ItemsList_QuotationList_QuotationList_CustomContextMenuIte" +
                        "ms_Array4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key switches to the QuotationsManager prefix, with the GroupsList and TagList
        /// context-menu items.
        /// </summary>
        public static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MenuItem2 suffix separates this entry from the one above under the same TagList
        /// prefix.
        /// </summary>
        public static string QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_GroupsList__TagList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ItemsList with QuotationList is a separate branch from the GroupsList and TagList keys,
        /// even though both end in Array__MenuItem.
        /// </summary>
        public static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MenuItem2 suffix under the ItemsList branch. It is not interchangeable with the
        /// GroupsList MenuItem2 key.
        /// </summary>
        public static string QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_ItemsList__QuotationList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ContextualGroup key ends with its own QuotationsManager_ segment, so the prefix
        /// appears twice in one key.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonContextualTabGroup__QuotationsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Quotations__Analyze key sits under RibbonTabs. The double underscore between the two
        /// words is part of it.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__Quotations__Analyze {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Quotations__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        /// Search and Search2 are distinct entries, and each getter reads only its own.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 suffix gives a second Search entry. The two keys are looked up separately.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…ToolTip__Scr" + "eenTip" joins to "…ToolTip__ScreenTip", the same as the property
        /// name.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__Scr" +
                        "eenTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split, and the joined key ends in ScreenTip2.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__Scr" +
                        "eenTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key carries the 2 suffix, so it reads the ClearGlobalQuotationFilter__Button2 entry
        /// exactly.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ClearGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…Create_Smart" + "Code" joins to "…DocumentManager_Create_SmartCode".
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_SmartCode {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__CreateSmartCode__DocumentManager_Create_Smart" +
                        "Code", resourceCulture);
            }
        }
        
        /// <summary>
        /// The HyperLinkStart__Button key is one literal, read under resourceCulture like the rest.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__HyperLinkStart__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…List_Of_Quota" + "tions2" joins to "…QuotationManager_List_Of_Quotations2".
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quotations2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__ListOfQuotations__QuotationManager_List_Of_Quota" +
                        "tions2", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenNetworkView__Button is read the same way, one literal per call.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ExcelExport2 key keeps its 2 suffix as part of the name.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__QuotationManager_ExcelExport2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…Renumber_Qu" + "otations" joins to "…DocumentManager_Renumber_Quotations".
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__RenumberQuotations__DocumentManager_Renumber_Qu" +
                        "otations", resourceCulture);
            }
        }
        
        /// <summary>
        /// SetGlobalQuotationFilter__Button2 pairs by name with the ClearGlobalQuotationFilter key
        /// above, but its lookup is separate.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2 {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__SetGlobalQuotationFilter__Button2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The segments WordCloud and DocumentManager_Word_Counter both belong to the key and must
        /// match exactly.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordCloud__DocumentManager_Word_Counter", resourceCulture);
            }
        }
        
        /// <summary>
        /// WordList__DocumentManager_Word_List is its own entry under RibbonTemplates.
        /// </summary>
        public static string QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List {
            get {
                return ResourceManager.GetString("QuotationsManager__Manager_RibbonTemplates__WordList__DocumentManager_Word_List", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GroupsList TagList family here uses Array with the suffixes 2, 4 and 5, plus
        /// Array_MenuItem. Each suffix is a separate key.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…Array_M" + "enuItem" joins to "…CustomContextMenuItems_Array_MenuItem".
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_M" +
                        "enuItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split, and the joined key ends in Array_MenuItem2.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_MenuItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array_M" +
                        "enuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Array2 key is written as a single literal. It is distinct from Array_MenuItem2
        /// above.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Array4 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Array5 suffix has its own entry too. Gaps between the numbers do not affect any
        /// getter.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_GroupsList_TagList_TagList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        /// <summary>
        /// ItemPreview is a short key under the repeated Manager_Manager prefix.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemPreview {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemPreview", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…CustomContextMenuIt" + "ems_Array_MenuItem4" joins to
        /// "…CustomContextMenuItems_Array_MenuItem4".
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array_MenuItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuIt" +
                        "ems_Array_MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split, joining to …CustomContextMenuItems_Array2.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuIt" +
                        "ems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split, joining to …CustomContextMenuItems_Array3.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ItemsList_QuotationList_QuotationList_CustomContextMenuIt" +
                        "ems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReportTexts_AsposeReportTexts key is taken as written. The suffixed forms below are
        /// separate entries.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 suffix gives a separate report-text entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 4 suffix is read under the same culture as the others.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_ReportTexts_AsposeReportTexts4", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab heads the RibbonTab and RibbonGroup keys. The members are in text order, so
        /// RibbonGroup16 to 19 are listed before RibbonGroup2.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed RibbonGroup is a key of its own, apart from every numbered RibbonGroup.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 16 suffix belongs to the key, so RibbonGroup16 and RibbonGroup1 would be different
        /// entries.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup16", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 17 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup17", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 18 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup18", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 19 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup19", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonGroup2 comes after RibbonGroup19 only because of text ordering. Its lookup is
        /// unaffected.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 4 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 5 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 6 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 7 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 8 suffix has its own entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        /// <summary>
        /// RibbonTab2 is a second tab key. It is distinct from every RibbonGroup key that starts
        /// with RibbonTab.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ControlTemplate_Button is the base of the two ToolTip keys below, and it is looked up on
        /// its own.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Button_Button_ToolTip repeats Button. The repetition is part of the key.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 suffix is a separate tooltip entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_Button_Button_ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// DropDownButton is a distinct key from Button under the same ControlTemplate prefix.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// StatusBarItem, then StatusBarItem2 up to 6, are six separate entries under the
        /// StatusBar_StatusBar prefix.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 suffix has its own status-bar entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 3 suffix has its own status-bar entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 4 suffix has its own status-bar entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 5 suffix has its own status-bar entry.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 6 suffix is the last of the StatusBarItem keys here.
        /// </summary>
        public static string QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("QuotationsManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key starts the RedundantCodings prefixes, beginning with the Redundancy column of
        /// RedundantCodingsCodeList.
        /// </summary>
        public static string RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy {
            get {
                return ResourceManager.GetString("RedundantCodingsCodeList__GenericListView_DetailsViewColumns__Redundancy", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuotationPreviewOne and QuotationPreviewTwo are paired keys, each looked up separately.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewOne", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Two entry is kept apart from One, so each preview text can change independently.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__Border__QuotationPreviewTwo", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…InnerMergeQuotation" + "sButton" joins to "…InnerMergeQuotationsButton".
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuotationsButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__InnerMergeQuotation" +
                        "sButton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…RemoveLeftCodingBut" + "ton" joins to "…RemoveLeftCodingButton".
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveLeftCodingBut" +
                        "ton", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…RemoveRightCodingBu" + "tton" joins to "…RemoveRightCodingButton". It mirrors the left
        /// key but is a separate entry.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCodingButton {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__DockPanel__Grid__RemoveRightCodingBu" +
                        "tton", resourceCulture);
            }
        }
        
        /// <summary>
        /// Grid__TextBlock and TextBlock2 are two entries under the same Grid path.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 2 suffix has its own TextBlock entry.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…RedundantCodingsT" + "ool_ContextualGroup" joins to
        /// "…RedundantCodingsTool_ContextualGroup".
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCodingsTool_ContextualGroup {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonContextualTabGroup__RedundantCodingsT" +
                        "ool_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        /// RedundantCodingsToolMainTab is the base of the Actions and View keys below, and it is
        /// read on its own.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…MainTab__Ac" + "tions" joins to "…MainTab__Actions".
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__Actions {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__Ac" +
                        "tions", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…MainTab__Vi" + "ew" joins to "…MainTab__View".
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__View {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTabs__RedundantCodingsToolMainTab__Vi" +
                        "ew", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…MergeQuotationsTemplate__" + "Button" joins to "…MergeQuotationsTemplate__Button". The
        /// split here falls exactly between segments.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__" +
                        "Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip_Text and ToolTip_Title are separate entries under the same Button key.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__" +
                        "Button__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Title entry is kept apart from Text, so the two can differ.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__MergeQuotationsTemplate__" +
                        "Button__ToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// RefreshTemplate__Button is one literal, with its Text and Title keys below.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// This long key is a single literal rather than a split one. Either form gives the same
        /// constant key.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…Button__T" + "oolTip_Title" joins to "…Button__ToolTip_Title".
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RefreshTemplate__Button__T" +
                        "oolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// "…RemoveLeftCodingTemplate__" + "Button" joins to "…RemoveLeftCodingTemplate__Button".
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__" +
                        "Button", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same split, and the joined key ends in Button__ToolTip_Text. It follows the same Text
        /// pattern as the other templates.
        /// </summary>
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__" +
                        "Button__ToolTip_Text", resourceCulture);
            }
        }
    }
}
