#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_id {
        
        /// <summary>
        /// Key LibraryLocationControl__ExecuteAction heads five LibraryLocationControl keys that
        /// share one prefix. They differ only by suffix, and the lookup uses the full literal, so
        /// the suffix alone decides which entry a caller gets.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction {
            get {
                // The culture is passed on every call and not fixed when the class is first used.
                // The text returned therefore follows whatever resourceCulture holds when this
                // getter runs, and a change to it shows up on the next read.
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unnumbered __term key pairs with __term2 and __term3. There is no __term1, so code
        /// that builds keys by appending 1, 2, 3 would miss this entry and name one that does not
        /// exist.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second of the three __term keys. It is reached only through this property or through the
        /// exact literal below.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third __term key. Adding a fourth entry means adding both a resource entry and a
        /// property whose literal matches it character for character.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction__term3 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction__term3", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExecuteAction2 differs from ExecuteAction only by its trailing digit and is not part of
        /// the __term series, so it is a separate entry.
        /// </summary>
        internal static string LibraryLocationControl__ExecuteAction2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ExecuteAction2", resourceCulture);
            }
        }
        
        /// <summary>
        /// One of two SetProperties keys for this_LibraryLocation. The pair is told apart only by
        /// the trailing 2 on the next key.
        /// </summary>
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second this_LibraryLocation key. If the resource data lacks it, a standard
        /// System.Resources.ResourceManager falls back through parent cultures to the neutral
        /// resources, and it returns null only when no level has the key.
        /// </summary>
        internal static string LibraryLocationControl__SetProperties__this_LibraryLocation2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__SetProperties__this_LibraryLocation2", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of six displayTerm keys: displayTerm, then displayTerm2 through displayTerm6. That
        /// makes six entries in all, with the first having no number.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm", resourceCulture);
            }
        }
        
        /// <summary>
        /// displayTerm2. Like its neighbours it is a separate entry, and no shared text is built
        /// here from a base key.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        /// displayTerm3. The numeric suffix is part of the key literal, so renumbering the
        /// properties without renaming the resource entries would break the match.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        /// displayTerm4. Its getter matches the other five, and only the literal differs.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm4", resourceCulture);
            }
        }
        
        /// <summary>
        /// displayTerm5. Reads of this property and of displayTerm6 hit the resource lookup
        /// independently each time.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm5", resourceCulture);
            }
        }
        
        /// <summary>
        /// displayTerm6 is the last of the displayTerm series. No seventh key is defined in this
        /// class.
        /// </summary>
        internal static string LibraryLocationValidator__CloudTypeTerm__displayTerm6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__CloudTypeTerm__displayTerm6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the ErrorDefinition series of eight definition keys, one unnumbered plus
        /// definition2 through definition8. The __term key of the same method comes after them.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition", resourceCulture);
            }
        }
        
        /// <summary>
        /// definition2. The getter returns whatever string the lookup yields without checking it,
        /// so any null or empty check belongs to the caller.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition2 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// definition3. The key text after the double underscore follows the same naming scheme as
        /// the other keys in this class.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition3 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// definition4. Callers choose it by property name, and no index lookup is provided in this
        /// class.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition4 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// definition5. Its lookup depends on no other property.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition5 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// definition6. Reading it has no side effect beyond the resource lookup.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition6 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition6", resourceCulture);
            }
        }
        
        /// <summary>
        /// definition7. It is the second to last of the eight definition keys.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition7 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition7", resourceCulture);
            }
        }
        
        /// <summary>
        /// definition8 is the highest-numbered definition key here.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__definition8 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__definition8", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ErrorDefinition __term key stands apart from the definition series. It has no
        /// numbered siblings, so it is the only term entry for this prefix.
        /// </summary>
        internal static string LibraryLocationValidator__ErrorDefinition__term {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__ErrorDefinition__term", resourceCulture);
            }
        }
        
        /// <summary>
        /// LineStyleItem this_DashType pair. The two keys differ by the trailing 2 only.
        /// </summary>
        internal static string LineStyleItem__this_DashType {
            get {
                return ResourceManager.GetString("LineStyleItem__this_DashType", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second DashType key, looked up under the same resourceCulture as the first.
        /// </summary>
        internal static string LineStyleItem__this_DashType2 {
            get {
                return ResourceManager.GetString("LineStyleItem__this_DashType2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Three LineStyleNameConverter__Convert keys: one unnumbered, then Convert2 and Convert3.
        /// A converter that picks among them must name the property that matches each case.
        /// </summary>
        internal static string LineStyleNameConverter__Convert {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        /// Convert2. Like every getter in this class it performs one GetString call and returns its
        /// result unchanged.
        /// </summary>
        internal static string LineStyleNameConverter__Convert2 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Convert3 is the last of the converter keys.
        /// </summary>
        internal static string LineStyleNameConverter__Convert3 {
            get {
                return ResourceManager.GetString("LineStyleNameConverter__Convert3", resourceCulture);
            }
        }
        
        /// <summary>
        /// LineTypeItem SetValues series for this_LineType: unnumbered, 2 and 3. That makes three
        /// entries.
        /// </summary>
        internal static string LineTypeItem__SetValues__this_LineType {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType", resourceCulture);
            }
        }
        
        /// <summary>
        /// this_LineType2. It is a separate resource entry from its neighbours.
        /// </summary>
        internal static string LineTypeItem__SetValues__this_LineType2 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType2", resourceCulture);
            }
        }
        
        /// <summary>
        /// this_LineType3 closes the LineTypeItem series.
        /// </summary>
        internal static string LineTypeItem__SetValues__this_LineType3 {
            get {
                return ResourceManager.GetString("LineTypeItem__SetValues__this_LineType3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys with the LinkManager__ prefix belong to the popup for changing relation types.
        /// LinkManagerViewModel__ is a different prefix, so text moved between the two groups needs
        /// a new key, not just a new property.
        /// </summary>
        internal static string LinkManager__PopupChangeRelationType__item_Header {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// menu_Title key for the same popup. It is separate from the item_Header key above.
        /// </summary>
        internal static string LinkManager__PopupChangeRelationType__menu_Title {
            get {
                return ResourceManager.GetString("LinkManager__PopupChangeRelationType__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateGroupingList series of seven keys: unnumbered plus 2 through 7. This is the
        /// longest LinkManagerViewModel series in this class.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateGroupingList2. Each grouping entry is fetched on its own, with no list or array of
        /// them kept here.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateGroupingList3. A fresh lookup runs every time a caller reads it.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateGroupingList4. Its getter follows the same pattern as the rest.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateGroupingList5. Any change to the key literal must be matched in the resource data.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateGroupingList6. It is the second to last grouping key.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        /// <summary>
        /// CreateGroupingList7 is the highest-numbered grouping key here.
        /// </summary>
        internal static string LinkManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        /// <summary>
        /// item_Header key for the relation-type submenu. It is distinct from
        /// LinkManager__PopupChangeRelationType__item_Header, which has a different prefix.
        /// </summary>
        internal static string LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal below is split across two lines, but adjacent string literals joined
        /// with + are a compile-time constant. Worked out, "..._GenericSimpleTextCriterion_Relati"
        /// + "onTypeViewModel_" becomes the full property name, trailing underscore included, with
        /// no concatenation cost at run time.
        /// </summary>
        internal static string LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_ {
            get {
                // The join point falls inside the word RelationTypeViewModel. When editing, both
                // halves must still combine to the exact key.
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_Relati" +
                        "onTypeViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key for the LinkNameCriterion constructor fits on one line and is not split.
        /// </summary>
        internal static string LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// dialogTitle pair for ExcelExport_Execute. The reportTitle pair after it uses a different
        /// key stem, so the dialog text and the report text can differ.
        /// </summary>
        internal static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second dialogTitle key, selected only by its trailing 2.
        /// </summary>
        internal static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        /// First reportTitle key. It has no link to the dialogTitle keys.
        /// </summary>
        internal static string LinkManagerViewModel__ExcelExport_Execute__reportTitle {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second reportTitle key.
        /// </summary>
        internal static string LinkManagerViewModel__ExcelExport_Execute__reportTitle2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__ExcelExport_Execute__reportTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        /// FlipLinks_Execute has a single key with no numbered siblings.
        /// </summary>
        internal static string LinkManagerViewModel__FlipLinks_Execute {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__FlipLinks_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of three code-code link column definitions. The literal breaks after
        /// "ExcelExportCol" and continues with "umnDefinition", which joins at compile time to the
        /// same text as the property name.
        /// </summary>
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportCol" +
                        "umnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second column definition. Its split point is the same, with the 2 carried on the second
        /// half.
        /// </summary>
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportCol" +
                        "umnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third column definition. The split follows the same pattern, with the 3 on the second
        /// fragment.
        /// </summary>
        internal static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportCol" +
                        "umnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetCriterionForManagerFilter keys come in unnumbered/2 pairs for each criterion type.
        /// LocationTableViewModel has a parallel set under its own prefix, so editing one set
        /// leaves the other's text unchanged.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second IsEntityCommentedCriterion key.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the literal fits on one line, while the matching key 2 below is split. The split is
        /// only source layout, and both keys are plain constants.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Split after "...ByUserCriter" plus "ion2", which joins to ...ByUserCriterion2.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriter" +
                        "ion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ThisWeek criterion key, split as "...ThisWeekCrit" plus "erion".
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCrit" +
                        "erion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second ThisWeek key. Its fragments join to ...ThisWeekCriterion2.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCrit" +
                        "erion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Today criterion key, split as "...TodayCriter" plus "ion".
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriter" +
                        "ion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second Today key, the last of the LinkManagerViewModel filter pairs.
        /// </summary>
        internal static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriter" +
                        "ion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GetDeleteItemsExecuteWorkInfo keys form three pairs: caption, success and undoText,
        /// each unnumbered and then 2. LocationTableViewModel has the same set of six under its own
        /// prefix.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// caption2. It is selected separately from caption.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        /// success key of the delete work info.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        /// success2.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoText key. The undo text is a separate entry from the caption and success text.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoText2 ends the LinkManagerViewModel delete set.
        /// </summary>
        internal static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// meta_Title pair for GetExcelExportMetaData. These keys are separate from the dialogTitle
        /// and reportTitle keys above.
        /// </summary>
        internal static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second meta_Title key.
        /// </summary>
        internal static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetExcelExportMetaData__meta_Title2", resourceCulture);
            }
        }
        
        /// <summary>
        /// First of five hyperlink column definitions. The literal breaks after "ExcelExportColu",
        /// one character later than in the code-code link keys, and still joins to the property
        /// name.
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColu" +
                        "mnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second hyperlink column key.
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColu" +
                        "mnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third hyperlink column key.
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColu" +
                        "mnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fourth hyperlink column key.
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColu" +
                        "mnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fifth hyperlink column key, the most columns of any definition series in this class.
        /// </summary>
        internal static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColu" +
                        "mnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption key for OpenRelationTypeManager_Execute. It sits under the
        /// LinkManagerViewModel__ prefix, not the MainRibbon__ prefix that holds the other manager
        /// captions.
        /// </summary>
        internal static string LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// These keys use a single underscore after LinkManagerViewModel, then the nested criterion
        /// name. That spelling is part of the key and sets them apart from the double-underscore
        /// LinkManagerViewModel__ keys.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// UnionHeading counterpart to the IntersectionHeading key above.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-item heading for the quotation criterion.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tag criterion IntersectionHeading. It mirrors the quotation criterion keys with Tag in
        /// place of Quotation.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Tag criterion UnionHeading.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-item heading for the tag criterion.
        /// </summary>
        internal static string LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// heading key used by GenerateText of LinkRelationTypeVmCriterion.
        /// </summary>
        internal static string LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading", resourceCulture);
            }
        }
        
        /// <summary>
        /// LocationTablePreview__CreateDocumentName has a single key.
        /// </summary>
        internal static string LocationTablePreview__CreateDocumentName {
            get {
                return ResourceManager.GetString("LocationTablePreview__CreateDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        /// left key for SetDocumentNames. It is paired with the rigth key below.
        /// </summary>
        internal static string LocationTablePreview__SetDocumentNames__left {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__left", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key literal is spelled rigth, and it is matched character for character against the
        /// resource entry. Renaming the property alone would leave the lookup unchanged, but
        /// changing the literal requires the resource entry to change with it.
        /// </summary>
        internal static string LocationTablePreview__SetDocumentNames__rigth {
            get {
                return ResourceManager.GetString("LocationTablePreview__SetDocumentNames__rigth", resourceCulture);
            }
        }
        
        /// <summary>
        /// Split literal again: "...GenericSimpleTextCriterion_Loca" + "tionTableItemViewModel_"
        /// joins to the full name, trailing underscore included.
        /// </summary>
        internal static string LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_LocationTableItemViewModel_ {
            get {
                return ResourceManager.GetString("LocationTableViewModel__CreateSearchForItemsCriterion__ctor_GenericSimpleTextCriterion_Loca" +
                        "tionTableItemViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lowercase get_ inside this key is literal text. Lookups by the name with Get_ or
        /// without get_ would not find this entry under ordinal matching.
        /// </summary>
        internal static string LocationTableViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Union counterpart to the multiple-groups intersection heading.
        /// </summary>
        internal static string LocationTableViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// Single-group filter heading. This completes the three group-filter headings for
        /// LocationTableViewModel.
        /// </summary>
        internal static string LocationTableViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("LocationTableViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// LocationTableViewModel version of the manager-filter pairs. The suffixes and criterion
        /// names match the LinkManagerViewModel set, but these are separate entries.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second commented-criterion key for the location table.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ByUser key, split after "...ByUserCrit", a different break point from the
        /// LinkManagerViewModel version with no effect on the key.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCrit" +
                        "erion", resourceCulture);
            }
        }
        
        /// <summary>
        /// ByUser key 2, joining "...ByUserCrit" and "erion2".
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCrit" +
                        "erion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ThisWeek key, split as "...ThisWeekC" plus "riterion".
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekC" +
                        "riterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// ThisWeek key 2.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekC" +
                        "riterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Today key, split as "...TodayCrit" plus "erion".
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCrit" +
                        "erion", resourceCulture);
            }
        }
        
        /// <summary>
        /// Today key 2, the last location-table filter key.
        /// </summary>
        internal static string LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCrit" +
                        "erion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Delete work info caption for the location table. Its caption/success/undoText pairs
        /// parallel those of the link manager.
        /// </summary>
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// caption2 for the location table delete.
        /// </summary>
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        /// success key for the location table delete.
        /// </summary>
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        /// success2.
        /// </summary>
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoText key for the location table delete.
        /// </summary>
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoText2 ends the location table delete set.
        /// </summary>
        internal static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// GetDocumentLabel has a single key with no numbered siblings.
        /// </summary>
        internal static string LocationTableViewModel__GetDocumentLabel {
            get {
                return ResourceManager.GetString("LocationTableViewModel__GetDocumentLabel", resourceCulture);
            }
        }
        
        /// <summary>
        /// Four MainRibbon__CreateGISDocument_Execute keys: unnumbered, then 2, 3 and 4.
        /// </summary>
        internal static string MainRibbon__CreateGISDocument_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second CreateGISDocument key.
        /// </summary>
        internal static string MainRibbon__CreateGISDocument_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Third CreateGISDocument key.
        /// </summary>
        internal static string MainRibbon__CreateGISDocument_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fourth and last CreateGISDocument key.
        /// </summary>
        internal static string MainRibbon__CreateGISDocument_Execute4 {
            get {
                return ResourceManager.GetString("MainRibbon__CreateGISDocument_Execute4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Error_caption and Error_text pair for ExportCode_Error. The caption and the body text
        /// are separate entries.
        /// </summary>
        internal static string MainRibbon__ExportCode_Error__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCode_Error__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text key for the export error.
        /// </summary>
        internal static string MainRibbon__ExportCode_Error__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCode_Error__Error_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// cancelMessage, successMessage and undoTitle for ExportCodes_Executed are three distinct
        /// entries under one stem.
        /// </summary>
        internal static string MainRibbon__ExportCodes_Executed__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// successMessage key. It is separate from the cancel text above.
        /// </summary>
        internal static string MainRibbon__ExportCodes_Executed__Execute_successMessage {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoTitle key for exporting codes.
        /// </summary>
        internal static string MainRibbon__ExportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ExportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Two disable-reason keys for ExportDocumentGroups_CanExecute, one ending disableReason
        /// and one ending this_ExportGroupsDisabledReason. They are distinct entries.
        /// </summary>
        internal static string MainRibbon__ExportDocumentGroups_CanExecute__disableReason {
            get {
                return ResourceManager.GetString("MainRibbon__ExportDocumentGroups_CanExecute__disableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second disable-reason key. Its name carries the this_ prefix as part of the key.
        /// </summary>
        internal static string MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason {
            get {
                return ResourceManager.GetString("MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportCode_Error caption/text pair, parallel to the ExportCode_Error keys.
        /// </summary>
        internal static string MainRibbon__ImportCode_Error__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCode_Error__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Body text for the import error.
        /// </summary>
        internal static string MainRibbon__ImportCode_Error__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCode_Error__Error_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportCodebook_Execute uses Error_caption but errorText in lower camel case. Both
        /// spellings are exact key text.
        /// </summary>
        internal static string MainRibbon__ImportCodebook_Execute__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// errorText key. Its casing must match the resource entry under ordinal lookup.
        /// </summary>
        internal static string MainRibbon__ImportCodebook_Execute__errorText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        /// ImportCodes_Executed has Error_caption and Error_caption2 plus one Error_text, so it has
        /// two caption entries but only one body text.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Second error caption for importing codes.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Error_caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Error_text for importing codes.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// Execute_caption, Execute_savingChangesText and Execute_undoTitle make up the non-error
        /// text of ImportCodes_Executed.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// savingChangesText key.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoTitle key for importing codes. It is separate from the export undoTitle.
        /// </summary>
        internal static string MainRibbon__ImportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Inform_caption and Inform_text for OpenAutoCoding_Executed form a caption/body pair.
        /// </summary>
        internal static string MainRibbon__OpenAutoCoding_Executed__Inform_caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenAutoCoding_Executed__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Inform_text key.
        /// </summary>
        internal static string MainRibbon__OpenAutoCoding_Executed__Inform_text {
            get {
                return ResourceManager.GetString("MainRibbon__OpenAutoCoding_Executed__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains Coooccurence exactly as written, and lookups must use that spelling.
        /// </summary>
        internal static string MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption key for OpenCodeForestManager_Executed.
        /// </summary>
        internal static string MainRibbon__OpenCodeForestManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeForestManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption key for OpenDocumentGroupsManager_Executed.
        /// </summary>
        internal static string MainRibbon__OpenDocumentGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption key for OpenDocumentsManager_Executed.
        /// </summary>
        internal static string MainRibbon__OpenDocumentsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption key for OpenLinkManager_Executed. It is separate from
        /// LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption.
        /// </summary>
        internal static string MainRibbon__OpenLinkManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLinkManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption key for OpenLocationTableManager_Executed.
        /// </summary>
        internal static string MainRibbon__OpenLocationTableManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLocationTableManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// OpenMemoGroupsManager_Executed caption is the last key in this class. Like the others,
        /// it is read fresh under resourceCulture on each access.
        /// </summary>
        internal static string MainRibbon__OpenMemoGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemoGroupsManager_Executed__Caption", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
