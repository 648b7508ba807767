/*
 * Exposes localized UI text as static read-only string properties, each of which looks up exactly
 * one resource entry by passing a fixed key and resourceCulture to ResourceManager.GetString. The
 * properties keep no state of their own, so every read does a fresh lookup and returns text for
 * whatever resourceCulture holds at that moment. The key passed by each getter is the same literal
 * as the property's own name, so renaming a property leaves its lookup unchanged, while editing
 * the quoted string alone points it at a different entry. Entries are grouped by the type and
 * method names that prefix each key, from LibraryLocationControl down to MainRibbon.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_ts {
        
        /// <summary>
        /// The base entry for the ExecuteAction group; the entries with __term, __term2, __term3
        /// and the one ending in 2 are separate keys with their own text, not fallbacks for this
        /// one.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads the entry keyed "LibraryLocationControl__ExecuteAction__term"; only the exact
        /// string matches, so a key differing by a single character compiles but finds a different
        /// entry or none.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term", resourceCulture);
            }
        }
        
        /// <summary>
        /// The trailing digit is part of the key, so "...__term2" and "...__term" are looked up
        /// independently, and changing one entry's text leaves the other untouched.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__ExecuteAction__term3 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reads "LibraryLocationControl__ExecuteAction2", a different key from
        /// "LibraryLocationControl__ExecuteAction" because of the trailing 2, even though both
        /// share the ExecuteAction prefix.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys containing "__this_" name a member of the prefixed type after the method part; this
        /// entry and the one ending in 2 are two distinct lookups.
        /// </summary>
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six numbered displayTerm entries follow under the same
        /// LibraryLocationValidator__CloudTypeTerm prefix; each getter reads only its own key, so
        /// the order of these properties has no effect on the text returned.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with its neighbours, the digit 4 is part of the key string, and the text returned
        /// depends only on that key and on resourceCulture at the time of the read.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm4", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm5", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eight numbered definition entries and one term entry make up the ErrorDefinition group;
        /// the unnumbered key is its own entry, separate from the ones numbered 2 to 8.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition3", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition4", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other ErrorDefinition getters, this reads its entry on every access, so a
        /// change to resourceCulture between two reads can yield text in two different cultures.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition6", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition7 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition7", resourceCulture);
            }
        }
        
        internal static string LibraryLocationValidator__ErrorDefinition__definition8 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The term entry uses "__term" as its last key part instead of "__definition", so it is a
        /// distinct key from all eight definition entries above.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__term {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__term", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two entries under the LineStyleItem__this_DashType prefix, distinguished only by the
        /// trailing 2 in the second key.
        /// </summary>
        internal static string LineStyleItem__this_DashType {
            get {
                return ResourceManager.GetString("LineStyleItem__this_DashType", resourceCulture);
            }
        }
        
        internal static string LineStyleItem__this_DashType2 {
            get {
                return ResourceManager.GetString("LineStyleItem__this_DashType2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three LineStyleNameConverter__Convert entries follow; each property passes its own
        /// literal key, so the three are not combined or chosen between here.
        /// </summary>
        internal static string LineStyleNameConverter__Convert {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert", resourceCulture);
            }
        }
        
        internal static string LineStyleNameConverter__Convert2 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string LineStyleNameConverter__Convert3 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys of the SetValues__this_LineType group follow the type, method and member pattern,
        /// with the digit suffixes 2 and 3 marking further separate entries.
        /// </summary>
        internal static string LineTypeItem__SetValues__this_LineType {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType", resourceCulture);
            }
        }
        
        internal static string LineTypeItem__SetValues__this_LineType2 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType2", resourceCulture);
            }
        }
        
        internal static string LineTypeItem__SetValues__this_LineType3 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType3", resourceCulture);
            }
        }
        
        /// <summary>
        /// LinkManager entries keyed for the PopupChangeRelationType method, one ending in
        /// item_Header and one in menu_Title; the two getters read unrelated keys.
        /// </summary>
        internal static string LinkManager__PopupChangeRelationType__item_Header {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__item_Header", resourceCulture);
            }
        }
        
        internal static string LinkManager__PopupChangeRelationType__menu_Title {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Start of seven numbered LinkManagerViewModel__CreateGroupingList entries; the first has
        /// no digit, so its key is exactly the prefix, and numbering resumes at 2 on the next one.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last of the CreateGroupingList entries, read by its full key ending in 7 just like
        /// the others, with no link between the numbered getters.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single entry for the CreateRelationTypeSubMenu method, its key ending in item_Header
        /// like the LinkManager popup entry but with a different prefix, so the two keys are
        /// distinct.
        /// </summary>
        internal static string LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key parts containing "__ctor_" add a type name after the method name; here the type part
        /// itself contains underscores and ends with one, and the whole string, trailing underscore
        /// included, must match for the lookup to find this entry.
        /// </summary>
        internal static string LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same "__ctor_" key pattern as the entry above, but under CreateSearchForItemsCriterion
        /// with LinkNameCriterion as the type part.
        /// </summary>
        internal static string LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two dialogTitle and two reportTitle entries come under the ExcelExport_Execute prefix;
        /// each of the four keys is looked up on its own.
        /// </summary>
        internal static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__ExcelExport_Execute__reportTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__ExcelExport_Execute__reportTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single entry for the FlipLinks_Execute method, with no numbered siblings in this
        /// group.
        /// </summary>
        internal static string LinkManagerViewModel__FlipLinks_Execute {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__FlipLinks_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three column-definition entries for code-to-code link exports, numbered like the others,
        /// and separate from the five hyperlink export entries further down, whose keys carry a
        /// different method name.
        /// </summary>
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eight GetCriterionForManagerFilter entries follow in pairs, one unnumbered and one
        /// ending in 2 for each criterion type; LocationTableViewModel has a parallel set under its
        /// own prefix, so the two sets never share a key.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Today criterion pair mirrors the ThisWeek pair above; only the type part of the key
        /// differs between them.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six GetDeleteItemsExecuteWorkInfo entries in three pairs (caption, success, undoText);
        /// each pair is an unnumbered key plus one ending in 2.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The undoText pair ends the delete group, read through the same per-key lookup as caption
        /// and success, with no shared value between the pair.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two meta_Title entries for the GetExcelExportMetaData method, separate from the
        /// dialogTitle and reportTitle entries of the ExcelExport_Execute group.
        /// </summary>
        internal static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five column-definition entries for hyperlink exports follow, running from the unnumbered
        /// key through the one ending in 5.
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// One entry whose key ends in "__Caption" with a capital C, under
        /// OpenRelationTypeManager_Execute; the case of every character in the key matters to the
        /// lookup.
        /// </summary>
        internal static string LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys in this block have a single underscore after LinkManagerViewModel, followed by a
        /// nested criterion name and "__this_"; the IntersectionHeading and UnionHeading entries
        /// are two separate lookups.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-item counterpart to the quotation multiple-items headings above, keyed with
        /// Heading alone as its last part.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// The tag criterion entries repeat the quotation pattern: an intersection heading, a union
        /// heading and then a single-item heading, each under its own key.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// The only entry under LinkRelationTypeVmCriterion, keyed for its GenerateText method with
        /// heading as the last part.
        /// </summary>
        internal static string LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Entries for LocationTablePreview begin here; this one has only a method name after the
        /// type, with no local part after it.
        /// </summary>
        internal static string LocationTablePreview__CreateDocumentName {
            get {
                return ResourceManager.GetString("LocationTablePreview__CreateDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        /// SetDocumentNames has two entries, one ending in __left and one in __rigth; each getter
        /// reads only its own key.
        /// </summary>
        internal static string LocationTablePreview__SetDocumentNames__left {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__left", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is spelled "__rigth" and is passed exactly as written, so it reads only the
        /// entry stored under that spelling.
        /// </summary>
        internal static string LocationTablePreview__SetDocumentNames__rigth {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__rigth", resourceCulture);
            }
        }
        
        /// <summary>
        /// LocationTableViewModel entries begin with a search-criterion key built like the
        /// LinkManagerViewModel one, including the trailing underscore after the type name.
        /// </summary>
        internal static string LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_LocationTableItemViewModel_ {
            get {
                return ResourceManager.GetString("LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_LocationTableItemViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys with "__get_" name a property getter as the method part; the three heading entries
        /// that follow are intersection, union and single-group texts, each read by its own key.
        /// </summary>
        internal static string LocationTableViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Eight GetCriterionForManagerFilter entries in four pairs, the same layout as the
        /// LinkManagerViewModel set but reached through keys with the LocationTableViewModel
        /// prefix.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six GetDeleteItemsExecuteWorkInfo entries in caption, success and undoText pairs,
        /// separate from the LinkManagerViewModel delete texts because the prefixes differ.
        /// </summary>
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// A single entry for the GetDocumentLabel method, ending the LocationTableViewModel group.
        /// </summary>
        internal static string LocationTableViewModel__GetDocumentLabel {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDocumentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// MainRibbon entries start with four CreateGISDocument_Execute keys, the first unnumbered
        /// and the rest ending in 2, 3 and 4.
        /// </summary>
        internal static string MainRibbon__CreateGISDocument_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute", resourceCulture);
            }
        }
        
        internal static string MainRibbon__CreateGISDocument_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__CreateGISDocument_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__CreateGISDocument_Execute4 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute4", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExportCode_Error has a caption and a text entry; the key parts after the method are
        /// Error_caption and Error_text, joined by a single underscore.
        /// </summary>
        internal static string MainRibbon__ExportCode_Error__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCode_Error__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCode_Error__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCode_Error__Error_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three ExportCodes_Executed entries for cancel, success and undo-title text; they differ
        /// only in the last key part after "__Execute_".
        /// </summary>
        internal static string MainRibbon__ExportCodes_Executed__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCodes_Executed__Execute_successMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two disable-reason entries under ExportDocumentGroups_CanExecute; one ends in
        /// disableReason and the other in this_ExportGroupsDisabledReason, so they are unrelated
        /// keys.
        /// </summary>
        internal static string MainRibbon__ExportDocumentGroups_CanExecute__disableReason {
            get {
                return ResourceManager.GetString("MainRibbon__ExportDocumentGroups_CanExecute__disableReason", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason {
            get {
                return ResourceManager.GetString("MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportCode_Error uses the same caption and text layout as ExportCode_Error, but under
        /// its own method prefix.
        /// </summary>
        internal static string MainRibbon__ImportCode_Error__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCode_Error__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCode_Error__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCode_Error__Error_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportCodebook_Execute has an Error_caption entry and an errorText entry; the two last
        /// parts differ in case and shape, and each is matched exactly.
        /// </summary>
        internal static string MainRibbon__ImportCodebook_Execute__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodebook_Execute__errorText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six ImportCodes_Executed entries: two error captions (the second ending in 2), an error
        /// text, and three Execute_ entries for caption, saving-changes text and undo title.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Error_caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_text", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read like every other getter, so the saving-changes text follows resourceCulture as it
        /// stands at the moment of each read.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two OpenAutoCoding_Executed entries, with Inform_caption and Inform_text as their last
        /// key parts.
        /// </summary>
        internal static string MainRibbon__OpenAutoCoding_Executed__Inform_caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenAutoCoding_Executed__Inform_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenAutoCoding_Executed__Inform_text {
            get {
                return ResourceManager.GetString("MainRibbon__OpenAutoCoding_Executed__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells "Coooccurence" with three o's and is passed exactly as written, so only
        /// an entry stored under that same spelling is found.
        /// </summary>
        internal static string MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The rest of the file is one "__Caption" entry for each Open...Manager_Executed method,
        /// each keyed by its own manager name.
        /// </summary>
        internal static string MainRibbon__OpenCodeForestManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeForestManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenDocumentGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenDocumentsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenLinkManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLinkManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenLocationTableManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLocationTableManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The memo-groups manager caption ends this block; like every getter above, it reads one
        /// fixed key through ResourceManager with resourceCulture and returns the result directly.
        /// </summary>
        internal static string MainRibbon__OpenMemoGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemoGroupsManager_Executed__Caption", resourceCulture);
            }
        }
    }
}
