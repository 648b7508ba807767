/*
 * Exposes a run of culture-specific UI text entries as static read-only string properties, each of
 * which fetches one resource entry through the shared ResourceManager and the class-wide
 * resourceCulture. Every getter passes a key literal that matches its own property name letter for
 * letter, including odd spellings, single or double underscores and trailing underscores. Nothing
 * is cached or changed here: each read makes a new lookup and returns the result unchanged. A
 * change to resourceCulture between two reads therefore shows up in the later read. Because the
 * keys are literals rather than nameof expressions, a property and its key only stay matched when
 * both are edited by hand.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_de {
        
        /// <summary>
        /// The definition5 through definition8 properties share one key prefix and differ only by
        /// their number. Each number is a separate resource entry looked up on its own, so the four
        /// can hold different text and can be edited one at a time.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition5 {
            // This is a get-only accessor with no setter, so callers can read the text but cannot
            // assign it. An assignment to the property does not compile.
            get {
                // The first argument is a fixed literal, not built from the property name, so
                // renaming the property leaves this lookup untouched. The second argument is the
                // shared resourceCulture, read anew on each call, so whichever culture it holds
                // when the property is read decides the text returned.
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition5", resourceCulture);
            }
        }
        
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
        /// The term entry sits under the same LibraryLocationValidator__ErrorDefinition prefix as
        /// the numbered definition entries above. It is still a key of its own, and nothing in this
        /// getter links it to them.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__term {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__term", resourceCulture);
            }
        }
        
        /// <summary>
        /// DashType and DashType2 share a base name. The trailing 2 is part of the key text, so
        /// each property reads a distinct entry rather than a variant of the same one.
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
        /// The Convert keys follow the sibling pattern used throughout this class. The first has no
        /// number, and the later ones append 2 and 3. No entry ends in 1, so code that builds these
        /// names by counting from 1 would not match the first key.
        /// </summary>
        internal static string LineStyleNameConverter__Convert {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property only looks up the key with the 2 suffix. Which of the three Convert texts
        /// a caller needs is decided at the call site, not here.
        /// </summary>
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
        /// Three SetValues keys follow here, with the same unnumbered-then-2-then-3 pattern as the
        /// Convert group. Each getter is independent, so removing one entry from the resource data
        /// only affects the property that names it.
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
        /// This key and the menu_Title key below share the LinkManager__PopupChangeRelationType
        /// prefix but end in different suffixes. They are looked up separately and carry no shared
        /// value.
        /// </summary>
        internal static string LinkManager__PopupChangeRelationType__item_Header {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key begins with LinkManager, not LinkManagerViewModel. It is therefore a different
        /// entry from any of the LinkManagerViewModel keys that follow, even where the rest of the
        /// name looks alike.
        /// </summary>
        internal static string LinkManager__PopupChangeRelationType__menu_Title {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the first of seven CreateGroupingList keys, the later six numbered 2 through 7.
        /// Adding an eighth text means adding both a property with the 8 suffix and a resource
        /// entry whose key matches it exactly.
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
        
        internal static string LinkManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        /// <summary>
        /// This item_Header key is separate from the
        /// LinkManager__PopupChangeRelationType__item_Header key earlier in the class. The two can
        /// hold different text because their prefixes differ.
        /// </summary>
        internal static string LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in a trailing underscore, and that underscore is part of the literal.
        /// Trimming it from either the key or the resource entry would make the lookup target a
        /// name that no entry carries.
        /// </summary>
        internal static string LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ctor_LinkNameCriterion segment is plain key text here. The lookup does not refer to
        /// that type in code, so renaming such a type elsewhere would not affect this key.
        /// </summary>
        internal static string LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dialogTitle and reportTitle keys each come in an unnumbered and a 2 form, making
        /// four separate lookups under the same ExcelExport_Execute prefix.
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
        /// The FlipLinks_Execute key has no numbered siblings, so this single entry is the only
        /// text this class offers under that name.
        /// </summary>
        internal static string LinkManagerViewModel__FlipLinks_Execute {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__FlipLinks_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long keys are split with + into two literals. C# joins constant strings at compile time,
        /// so GetString receives one literal equal to the property name. The split falls mid-word,
        /// with "ExcelExportCo" joined to "lumnDefinition". When editing, the two halves must join
        /// with no space or line break inside the quotes, or the key changes.
        /// </summary>
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportCo" +
                        "lumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// The numeric suffix sits at the end of the second literal. The first half is identical
        /// across the three CodeCodeLinks keys, so only the continuation line tells them apart.
        /// </summary>
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportCo" +
                        "lumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the third column-definition key in the CodeCodeLinks group. Its text is separate
        /// from the five HyperLinks column keys further down, even though the suffix patterns
        /// match.
        /// </summary>
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportCo" +
                        "lumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GetCriterionForManagerFilter keys come in pairs, an unnumbered and a 2 form for each
        /// criterion name. This gives eight separate LinkManagerViewModel entries across the
        /// commented, by-user, this-week and today criteria.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key fits on one line, while some later keys in the same group are split across two
        /// literals. The split only depends on the length of the key, and both forms produce a
        /// single constant key.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split here lands inside "Criterion", with "Crit" joined to "erion". Any search for
        /// the full key text in this file has to allow for that break.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCrit" +
                        "erion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCrit" +
                        "erion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ThisWeek keys break after "Cri", a different point from the ByUser keys above. Each
        /// split position is fixed only by where that line was wrapped, and the joined key is what
        /// matters.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCri" +
                        "terion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCri" +
                        "terion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Today pair splits after "Criter". Together with the keys above, this completes the
        /// four criterion names that each have an unnumbered and a 2 form.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriter" +
                        "ion", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriter" +
                        "ion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GetDeleteItemsExecuteWorkInfo group holds three pairs, caption, success and
        /// undoText, each with a 2 sibling, for six keys in total. A parallel
        /// LocationTableViewModel group further down uses the same suffixes under a different
        /// prefix, so the texts are stored separately.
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
        
        /// <summary>
        /// The success key is independent of the caption and undoText keys. A caller combining them
        /// must read each property in turn, and every read is its own lookup against the current
        /// resourceCulture.
        /// </summary>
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
        /// The undoText key and its 2 sibling close out the delete work-info keys for
        /// LinkManagerViewModel.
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
        /// The meta_Title pair under GetExcelExportMetaData is separate from the reportTitle and
        /// dialogTitle keys above, even though all of them concern the same export feature by name.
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
        /// There are five HyperLinks column-definition keys, the unnumbered one and 2 through 5.
        /// Each splits after "ExcelExportColumn" and continues with "Definition" plus its suffix.
        /// The CodeCodeLinks keys earlier split at a different point.
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumn" +
                        "Definition", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumn" +
                        "Definition2", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumn" +
                        "Definition3", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumn" +
                        "Definition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last HyperLinks key, with the 5 suffix on the continuation literal. A sixth
        /// column text would need a new property and a key ending in "Definition6".
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumn" +
                        "Definition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Caption segment here starts with a capital letter, unlike the lower-case caption
        /// keys above. Resource keys are compared as written in this literal, so the casing must be
        /// kept as it stands.
        /// </summary>
        internal static string LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key joins LinkManagerViewModel to the next segment with a single underscore, not
        /// the double underscore used elsewhere. The literal copies that exactly, so changing it to
        /// a double underscore would point the lookup at a different name.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// The IntersectionHeading and UnionHeading keys form a pair for the quotation multi-item
        /// criterion. The single-item heading below is a third, separate entry.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Tag criterion keys mirror the Quotation criterion keys, with intersection, union and
        /// single-item headings. The Tag segment makes each of them a distinct entry.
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
        /// This is the only GenerateText heading key in this part of the class, and it uses the
        /// same single-underscore join after LinkManagerViewModel as the criterion headings above.
        /// </summary>
        internal static string LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LocationTablePreview keys start here, with a CreateDocumentName entry followed by a
        /// left and a rigth entry under SetDocumentNames.
        /// </summary>
        internal static string LocationTablePreview__CreateDocumentName {
            get {
                return ResourceManager.GetString("LocationTablePreview__CreateDocumentName", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview__SetDocumentNames__left {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__left", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name and the key both use the spelling rigth. Renaming the property is
        /// checked by the compiler at each call site. Changing only the key literal, however, would
        /// stop it matching the resource entry without any build error.
        /// </summary>
        internal static string LocationTablePreview__SetDocumentNames__rigth {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__rigth", resourceCulture);
            }
        }
        
        /// <summary>
        /// The split falls inside "Location", with "Locat" joined to "ionTableItemViewModel_". The
        /// trailing underscore on the continuation belongs to the key.
        /// </summary>
        internal static string LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_LocationTableItemViewModel_ {
            get {
                return ResourceManager.GetString("LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_Locat" +
                        "ionTableItemViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        /// These three heading keys carry a get_ segment, unlike the other headings above. The
        /// literal reproduces that segment as it stands.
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
        /// The LocationTableViewModel criterion keys mirror the LinkManagerViewModel set, with four
        /// criterion names, each with an unnumbered and a 2 form. Because the prefixes differ, the
        /// two sets are independent entries, and editing one set's text leaves the other unchanged.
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
        
        /// <summary>
        /// These split after "Cr", which is earlier than the matching LinkManagerViewModel keys
        /// because this prefix is longer. The joined key is again the full property name.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCr" +
                        "iterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCr" +
                        "iterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ThisWeek pair here splits after "ThisWeekC". The joined key differs from the
        /// LinkManagerViewModel ThisWeek key only in its prefix.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekC" +
                        "riterion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekC" +
                        "riterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Today pair breaks after "Cri" and ends the LocationTableViewModel criterion keys.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCri" +
                        "terion", resourceCulture);
            }
        }
        
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCri" +
                        "terion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the LocationTableViewModel counterpart of the delete work-info group, again with
        /// caption, success and undoText, each with a 2 sibling. Each property reads its own entry.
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
        
        /// <summary>
        /// The undoText key and its 2 sibling end the LocationTableViewModel delete work-info keys.
        /// </summary>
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
        /// GetDocumentLabel is a single entry with no numbered siblings under the
        /// LocationTableViewModel prefix.
        /// </summary>
        internal static string LocationTableViewModel__GetDocumentLabel {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDocumentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are four CreateGISDocument_Execute keys, the unnumbered one and 2 through 4. Each
        /// is a separate entry, and the order of use is set by the calling code.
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
        /// The ExportCode_Error keys pair an Error_caption and an Error_text. Like the import error
        /// pair below, each is its own entry, so changing the caption does not change the text.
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
        /// The ExportCodes_Executed keys add an s to ExportCode and use an Executed segment. They
        /// are therefore separate from the ExportCode_Error keys above, and here they cover cancel,
        /// success and undo-title texts.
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
        /// The import keys are spread over several prefixes: ImportCode_Error,
        /// ImportCodebook_Execute and ImportCodes_Executed. Each prefix forms its own set of
        /// entries, and none shares text with another.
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
        
        internal static string MainRibbon__ImportCodebook_Execute__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends in errorText, with a lower-case start and no underscore inside, unlike the
        /// Error_text keys nearby. The literal must keep that form to match.
        /// </summary>
        internal static string MainRibbon__ImportCodebook_Execute__errorText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__errorText", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ImportCodes_Executed__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key adds a 2 to Error_caption in the ImportCodes_Executed group. No Error_text2
        /// follows, so the two captions share a single Error_text key.
        /// </summary>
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
        
        /// <summary>
        /// The Execute_caption, Execute_savingChangesText and Execute_undoTitle keys make up the
        /// non-error texts of the ImportCodes_Executed group.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_caption", resourceCulture);
            }
        }
        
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
        /// The OpenAutoCoding_Executed keys pair an Inform_caption with an Inform_text, read
        /// separately like the error caption and text pairs above.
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
        /// The key keeps the spelling CoooccurenceManager, with three o's. The key and the property
        /// name match in this spelling, so changing it on one side only would split them.
        /// </summary>
        internal static string MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on, each Open…Manager_Executed key ends in __Caption and has no numbered
        /// siblings. Each manager's caption is a single entry read through its own property.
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
        
        /// <summary>
        /// This MainRibbon caption is a different key from
        /// LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption above. It differs in both
        /// its prefix and its Executed segment.
        /// </summary>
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
        
        internal static string MainRibbon__OpenMemoGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemoGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenMemosManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemosManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenNetworkViewsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenObjectExplorerManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenObjectExplorerManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenQuotationManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenQuotationManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The RelationTypeEditor caption is separate from the OpenRelationTypeManager caption
        /// under LinkManagerViewModel.
        /// </summary>
        internal static string MainRibbon__OpenRelationTypeEditor_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenRelationTypeEditor_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenTagGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenTagsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Quick_Undo_MenuItemClick keys place an underscore between Quick and Undo, while
        /// QuickRedo_Executed and QuickUndo_Executed below do not. The literals keep each form
        /// exactly.
        /// </summary>
        internal static string MainRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        internal static string MainRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The QuickRedo and QuickUndo executed keys are single entries with no numbered siblings.
        /// </summary>
        internal static string MainRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        internal static string MainRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ReportProblem_Click keys mix a numbered series, the unnumbered one and 2 through 4,
        /// with a separate __ok entry. The __ok key is not part of the numbering.
        /// </summary>
        internal static string MainRibbon__ReportProblem_Click {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click", resourceCulture);
            }
        }
        
        /// <summary>
        /// The __ok suffix is joined with a double underscore to the Click name, and the key
        /// literal keeps it that way.
        /// </summary>
        internal static string MainRibbon__ReportProblem_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click__ok", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__ReportProblem_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click4", resourceCulture);
            }
        }
        
        /// <summary>
        /// SendSuggestion_Click follows the ReportProblem layout, with an unnumbered key, an __ok
        /// key and a 2 key, but has no 3 or 4 sibling.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click", resourceCulture);
            }
        }
        
        internal static string MainRibbon__SendSuggestion_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click__ok", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last property in this part of the class. Like the others, it performs a
        /// fresh lookup under the current resourceCulture each time it is read.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click2", resourceCulture);
            }
        }
    }
}
