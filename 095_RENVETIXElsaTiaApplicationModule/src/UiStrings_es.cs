/*
 * Exposes localized UI text as static read-only properties, each of which looks up one resource
 * entry by key through ResourceManager.GetString and returns the result unchanged. Every accessor
 * passes a string literal identical to its own property name as the key, together with
 * resourceCulture. Which language comes back therefore depends on the value resourceCulture holds
 * when the property is read, not on the class name. The getters keep no state and cache nothing,
 * so callers may read them in any order and as often as they like, and each read performs a fresh
 * lookup.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N;

public partial class UiStrings_es
{
    /// <summary>
    /// The lookup uses the literal in the getter, not the property name. Both currently read
    /// LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed. Renaming only one of
    /// them would leave the property pointing at a different entry or at none.
    /// </summary>
    public static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed
    {
        // Whatever GetString returns is handed straight back, with no null check, trimming or
        // fallback text. A key absent from the resources reaches the caller exactly as GetString
        // reports it.
        get => ResourceManager.GetString( "LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed", resourceCulture );
    }

    /// <summary>
    /// The trailing 2 is part of the key. This getter looks up its own entry and never falls back
    /// to, or derives text from, the unnumbered key above.
    /// </summary>
    public static string LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2
    {
        get => ResourceManager.GetString( "LibraryLocationControl__ChangeLocation_Click__this_Session_Disposed2", resourceCulture );
    }

    /// <summary>
    /// Reading this property twice performs two lookups. If resourceCulture changes between the
    /// reads, the two results can come from different cultures.
    /// </summary>
    public static string LibraryLocationControl__CreateNewLibraryProgressText
    {
        get => ResourceManager.GetString( "LibraryLocationControl__CreateNewLibraryProgressText", resourceCulture );
    }

    public static string LibraryLocationControl__CreateNewLibraryProgressText2
    {
        get => ResourceManager.GetString( "LibraryLocationControl__CreateNewLibraryProgressText2", resourceCulture );
    }

    /// <summary>
    /// ExecuteAction, its __term, __term2 and __term3 siblings and ExecuteAction2 are five
    /// independent keys. The shared prefix only groups the names and creates no link between the
    /// lookups.
    /// </summary>
    public static string LibraryLocationControl__ExecuteAction
    {
        get => ResourceManager.GetString( "LibraryLocationControl__ExecuteAction", resourceCulture );
    }

    /// <summary>
    /// The double underscore before term belongs to the key, which must match the resource entry
    /// character for character. A single underscore would name a different entry.
    /// </summary>
    public static string LibraryLocationControl__ExecuteAction__term
    {
        get => ResourceManager.GetString( "LibraryLocationControl__ExecuteAction__term", resourceCulture );
    }

    public static string LibraryLocationControl__ExecuteAction__term2
    {
        get => ResourceManager.GetString( "LibraryLocationControl__ExecuteAction__term2", resourceCulture );
    }

    public static string LibraryLocationControl__ExecuteAction__term3
    {
        get => ResourceManager.GetString( "LibraryLocationControl__ExecuteAction__term3", resourceCulture );
    }

    /// <summary>
    /// This static getter has no backing field, so the property cannot be assigned. Changing the
    /// text means changing the resource entry for this key, not this code.
    /// </summary>
    public static string LibraryLocationControl__ExecuteAction2
    {
        get => ResourceManager.GetString( "LibraryLocationControl__ExecuteAction2", resourceCulture );
    }

    /// <summary>
    /// The two SetProperties accessors differ only by the numeral suffix. A caller that needs both
    /// must read both, because neither getter combines or formats the text it returns.
    /// </summary>
    public static string LibraryLocationControl__SetProperties__this_LibraryLocation
    {
        get => ResourceManager.GetString( "LibraryLocationControl__SetProperties__this_LibraryLocation", resourceCulture );
    }

    public static string LibraryLocationControl__SetProperties__this_LibraryLocation2
    {
        get => ResourceManager.GetString( "LibraryLocationControl__SetProperties__this_LibraryLocation2", resourceCulture );
    }

    /// <summary>
    /// The CloudTypeTerm display-term accessors run from the unsuffixed key up to displayTerm6, and
    /// each maps to exactly one entry. Adding another needs both a resource entry and a getter
    /// whose literal matches it.
    /// </summary>
    public static string LibraryLocationValidator__CloudTypeTerm__displayTerm
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__CloudTypeTerm__displayTerm", resourceCulture );
    }

    public static string LibraryLocationValidator__CloudTypeTerm__displayTerm2
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__CloudTypeTerm__displayTerm2", resourceCulture );
    }

    public static string LibraryLocationValidator__CloudTypeTerm__displayTerm3
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__CloudTypeTerm__displayTerm3", resourceCulture );
    }

    public static string LibraryLocationValidator__CloudTypeTerm__displayTerm4
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__CloudTypeTerm__displayTerm4", resourceCulture );
    }

    public static string LibraryLocationValidator__CloudTypeTerm__displayTerm5
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__CloudTypeTerm__displayTerm5", resourceCulture );
    }

    public static string LibraryLocationValidator__CloudTypeTerm__displayTerm6
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__CloudTypeTerm__displayTerm6", resourceCulture );
    }

    /// <summary>
    /// ErrorDefinition__definition through definition9 are nine separate lookups. No formatting is
    /// applied here, so the stored text is returned as it stands and anything to be filled into it
    /// is the caller's job.
    /// </summary>
    public static string LibraryLocationValidator__ErrorDefinition__definition
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition2
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition2", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition3
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition3", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition4
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition4", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition5
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition5", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition6
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition6", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition7
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition7", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition8
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition8", resourceCulture );
    }

    public static string LibraryLocationValidator__ErrorDefinition__definition9
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__definition9", resourceCulture );
    }

    /// <summary>
    /// This key has no numbered companions in this class, unlike the definition keys just before
    /// it. It is looked up on its own in the same way.
    /// </summary>
    public static string LibraryLocationValidator__ErrorDefinition__term
    {
        get => ResourceManager.GetString( "LibraryLocationValidator__ErrorDefinition__term", resourceCulture );
    }

    /// <summary>
    /// Convert, Convert2 and Convert3 are read as plain strings, resolved against resourceCulture
    /// at call time. A caller that stores the result keeps whatever culture was in effect when it
    /// read it.
    /// </summary>
    public static string LineStyleNameConverter__Convert
    {
        get => ResourceManager.GetString( "LineStyleNameConverter__Convert", resourceCulture );
    }

    public static string LineStyleNameConverter__Convert2
    {
        get => ResourceManager.GetString( "LineStyleNameConverter__Convert2", resourceCulture );
    }

    public static string LineStyleNameConverter__Convert3
    {
        get => ResourceManager.GetString( "LineStyleNameConverter__Convert3", resourceCulture );
    }

    /// <summary>
    /// The LineTypeItem__SetValues__this_LineType keys follow the same pattern: an unsuffixed key,
    /// then 2, then 3. The getters do not check that the three texts exist or differ.
    /// </summary>
    public static string LineTypeItem__SetValues__this_LineType
    {
        get => ResourceManager.GetString( "LineTypeItem__SetValues__this_LineType", resourceCulture );
    }

    public static string LineTypeItem__SetValues__this_LineType2
    {
        get => ResourceManager.GetString( "LineTypeItem__SetValues__this_LineType2", resourceCulture );
    }

    public static string LineTypeItem__SetValues__this_LineType3
    {
        get => ResourceManager.GetString( "LineTypeItem__SetValues__this_LineType3", resourceCulture );
    }

    /// <summary>
    /// These two LinkManager keys have a different prefix from the LinkManagerViewModel keys below.
    /// The two groups never collide, even where their trailing parts look alike.
    /// </summary>
    public static string LinkManager__PopupChangeRelationType__item_Header
    {
        get => ResourceManager.GetString( "LinkManager__PopupChangeRelationType__item_Header", resourceCulture );
    }

    public static string LinkManager__PopupChangeRelationType__menu_Title
    {
        get => ResourceManager.GetString( "LinkManager__PopupChangeRelationType__menu_Title", resourceCulture );
    }

    /// <summary>
    /// CreateGroupingList runs from the unsuffixed key to CreateGroupingList7, seven lookups in
    /// all. Each getter is independent, so reading CreateGroupingList4, for example, does not touch
    /// any of the others through this code.
    /// </summary>
    public static string LinkManagerViewModel__CreateGroupingList
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateGroupingList", resourceCulture );
    }

    public static string LinkManagerViewModel__CreateGroupingList2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateGroupingList2", resourceCulture );
    }

    public static string LinkManagerViewModel__CreateGroupingList3
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateGroupingList3", resourceCulture );
    }

    public static string LinkManagerViewModel__CreateGroupingList4
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateGroupingList4", resourceCulture );
    }

    public static string LinkManagerViewModel__CreateGroupingList5
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateGroupingList5", resourceCulture );
    }

    public static string LinkManagerViewModel__CreateGroupingList6
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateGroupingList6", resourceCulture );
    }

    public static string LinkManagerViewModel__CreateGroupingList7
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateGroupingList7", resourceCulture );
    }

    /// <summary>
    /// Reading this property calls
    /// GetString("LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header", resourceCulture)
    /// and returns that entry's text for the current culture value.
    /// </summary>
    public static string LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateRelationTypeSubMenu__item_Header", resourceCulture );
    }

    /// <summary>
    /// The trailing underscore after RelationTypeViewModel belongs to the key. Dropping it from
    /// either the literal or the resource entry would make the lookup miss.
    /// </summary>
    public static string LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateSearchForGroupsCriterion__ctor_GenericSimpleTextCriterion_RelationTypeViewModel_", resourceCulture );
    }

    public static string LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__CreateSearchForItemsCriterion__ctor_LinkNameCriterion", resourceCulture );
    }

    /// <summary>
    /// dialogTitle and reportTitle each come in an unsuffixed and a 2 form, four keys in total
    /// under ExcelExport_Execute. These getters do not choose between the forms; the caller does.
    /// </summary>
    public static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture );
    }

    public static string LinkManagerViewModel__ExcelExport_Execute__dialogTitle2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__ExcelExport_Execute__dialogTitle2", resourceCulture );
    }

    public static string LinkManagerViewModel__ExcelExport_Execute__reportTitle
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__ExcelExport_Execute__reportTitle", resourceCulture );
    }

    public static string LinkManagerViewModel__ExcelExport_Execute__reportTitle2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__ExcelExport_Execute__reportTitle2", resourceCulture );
    }

    /// <summary>
    /// This key has no numbered variants. Like the rest, it is resolved on each read of the
    /// property, not once when the class is first used.
    /// </summary>
    public static string LinkManagerViewModel__FlipLinks_Execute
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__FlipLinks_Execute", resourceCulture );
    }

    /// <summary>
    /// Three column-definition keys for code-code links appear here, and five for hyperlinks follow
    /// further down. Declaration order has no effect, because lookup is by exact key only.
    /// </summary>
    public static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCodeCodeLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture );
    }

    /// <summary>
    /// Each of the four GetCriterionForManagerFilter criterion names has an unsuffixed and a 2 key,
    /// eight lookups in all. This code treats each pair as unrelated.
    /// </summary>
    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture );
    }

    public static string LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture );
    }

    /// <summary>
    /// GetDeleteItemsExecuteWorkInfo supplies caption, success and undoText keys, each in
    /// unsuffixed and 2 forms. The same six names appear under LocationTableViewModel. Because the
    /// prefixes differ, the two sets resolve to separate entries that can hold different text.
    /// </summary>
    public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture );
    }

    public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture );
    }

    public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture );
    }

    public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture );
    }

    public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture );
    }

    public static string LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture );
    }

    /// <summary>
    /// meta_Title and meta_Title2 are separate entries. Neither getter trims, joins or otherwise
    /// alters what it returns.
    /// </summary>
    public static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture );
    }

    public static string LinkManagerViewModel__GetExcelExportMetaData__meta_Title2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetExcelExportMetaData__meta_Title2", resourceCulture );
    }

    /// <summary>
    /// The hyperlink column-definition keys run from the unsuffixed name to the 5 suffix, five
    /// lookups that share nothing but their prefix.
    /// </summary>
    public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture );
    }

    public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture );
    }

    public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture );
    }

    public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture );
    }

    public static string LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__GetHyperLinksExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition5", resourceCulture );
    }

    /// <summary>
    /// The capital C in Caption is part of the literal. Keep the casing exactly as written, since
    /// the literal is the key matched against the resource entry.
    /// </summary>
    public static string LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption
    {
        get => ResourceManager.GetString( "LinkManagerViewModel__OpenRelationTypeManager_Execute__Caption", resourceCulture );
    }

    /// <summary>
    /// The Global...Criterion keys have a single underscore after LinkManagerViewModel and a double
    /// one before this_. The literal as written is the key, so this spacing must be preserved.
    /// </summary>
    public static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading
    {
        get => ResourceManager.GetString( "LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_IntersectionHeading", resourceCulture );
    }

    public static string LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading
    {
        get => ResourceManager.GetString( "LinkManagerViewModel_GlobalQuotationMultipleItemsCriterion__this_UnionHeading", resourceCulture );
    }

    public static string LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading
    {
        get => ResourceManager.GetString( "LinkManagerViewModel_GlobalQuotationSingleItemCriterion__this_Heading", resourceCulture );
    }

    /// <summary>
    /// The Tag criterion keys mirror the Quotation ones above, with Intersection and Union headings
    /// plus one single-item heading. The Tag and Quotation keys are separate entries.
    /// </summary>
    public static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading
    {
        get => ResourceManager.GetString( "LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture );
    }

    public static string LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading
    {
        get => ResourceManager.GetString( "LinkManagerViewModel_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture );
    }

    public static string LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading
    {
        get => ResourceManager.GetString( "LinkManagerViewModel_GlobalTagSingleItemCriterion__this_Heading", resourceCulture );
    }

    /// <summary>
    /// This key has a single underscore before LinkRelationTypeVmCriterion and a double one before
    /// GenerateText. Both must match the resource entry exactly.
    /// </summary>
    public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading
    {
        get => ResourceManager.GetString( "LinkManagerViewModel_LinkRelationTypeVmCriterion__GenerateText__heading", resourceCulture );
    }

    /// <summary>
    /// UpdateExtent__newExtent through newExtent4 are four independent keys. Each is read fresh for
    /// the culture in effect at the moment of access.
    /// </summary>
    public static string LocationContextViewModel__UpdateExtent__newExtent
    {
        get => ResourceManager.GetString( "LocationContextViewModel__UpdateExtent__newExtent", resourceCulture );
    }

    public static string LocationContextViewModel__UpdateExtent__newExtent2
    {
        get => ResourceManager.GetString( "LocationContextViewModel__UpdateExtent__newExtent2", resourceCulture );
    }

    public static string LocationContextViewModel__UpdateExtent__newExtent3
    {
        get => ResourceManager.GetString( "LocationContextViewModel__UpdateExtent__newExtent3", resourceCulture );
    }

    public static string LocationContextViewModel__UpdateExtent__newExtent4
    {
        get => ResourceManager.GetString( "LocationContextViewModel__UpdateExtent__newExtent4", resourceCulture );
    }

    /// <summary>
    /// These are the six LocationTableViewModel delete keys. If one of them is missing, only that
    /// getter's result is affected, not its neighbours'.
    /// </summary>
    public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption
    {
        get => ResourceManager.GetString( "LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture );
    }

    public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2
    {
        get => ResourceManager.GetString( "LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture );
    }

    public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success
    {
        get => ResourceManager.GetString( "LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture );
    }

    public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2
    {
        get => ResourceManager.GetString( "LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture );
    }

    public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText
    {
        get => ResourceManager.GetString( "LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture );
    }

    public static string LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2
    {
        get => ResourceManager.GetString( "LocationTableViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture );
    }

    /// <summary>
    /// The Main__ group begins here. Its keys embed fragments such as Execute_caption with a single
    /// underscore, copied verbatim into each literal.
    /// </summary>
    public static string Main__AddDocuments__Execute_caption
    {
        get => ResourceManager.GetString( "Main__AddDocuments__Execute_caption", resourceCulture );
    }

    public static string Main__CalculateAgreement__Execute_caption
    {
        get => ResourceManager.GetString( "Main__CalculateAgreement__Execute_caption", resourceCulture );
    }

    /// <summary>
    /// The numeral is simply part of each name. Nothing derives a key from a count, so each
    /// CreateMethodTerm getter looks up only the exact literal it holds.
    /// </summary>
    public static string Main__CreateMethodTerm__term
    {
        get => ResourceManager.GetString( "Main__CreateMethodTerm__term", resourceCulture );
    }

    public static string Main__CreateMethodTerm__term2
    {
        get => ResourceManager.GetString( "Main__CreateMethodTerm__term2", resourceCulture );
    }

    public static string Main__CreateMethodTerm__term3
    {
        get => ResourceManager.GetString( "Main__CreateMethodTerm__term3", resourceCulture );
    }

    public static string Main__CreateMethodTerm__term4
    {
        get => ResourceManager.GetString( "Main__CreateMethodTerm__term4", resourceCulture );
    }

    public static string Main__CreateMethodTerm__term5
    {
        get => ResourceManager.GetString( "Main__CreateMethodTerm__term5", resourceCulture );
    }

    /// <summary>
    /// term7 looks up the key term7 and nothing else. It is independent of the term keys declared
    /// before it.
    /// </summary>
    public static string Main__CreateMethodTerm__term7
    {
        get => ResourceManager.GetString( "Main__CreateMethodTerm__term7", resourceCulture );
    }

    /// <summary>
    /// These six Main__ExportToExcel_Execute keys are distinct from the similarly named
    /// MainRibbon__ExportToExcel_Execute keys further down, because the prefix is part of each key.
    /// </summary>
    public static string Main__ExportToExcel_Execute__documentMethod
    {
        get => ResourceManager.GetString( "Main__ExportToExcel_Execute__documentMethod", resourceCulture );
    }

    public static string Main__ExportToExcel_Execute__message
    {
        get => ResourceManager.GetString( "Main__ExportToExcel_Execute__message", resourceCulture );
    }

    /// <summary>
    /// The filter and title text are returned exactly as stored. Any structure a dialog expects
    /// must already be in the resource entry, since nothing here builds or checks it.
    /// </summary>
    public static string Main__ExportToExcel_Execute__saveFileDialog_Filter
    {
        get => ResourceManager.GetString( "Main__ExportToExcel_Execute__saveFileDialog_Filter", resourceCulture );
    }

    public static string Main__ExportToExcel_Execute__saveFileDialog_Title
    {
        get => ResourceManager.GetString( "Main__ExportToExcel_Execute__saveFileDialog_Title", resourceCulture );
    }

    public static string Main__ExportToExcel_Execute__title
    {
        get => ResourceManager.GetString( "Main__ExportToExcel_Execute__title", resourceCulture );
    }

    public static string Main__ExportToExcel_Execute__titleMethod
    {
        get => ResourceManager.GetString( "Main__ExportToExcel_Execute__titleMethod", resourceCulture );
    }

    public static string Main__FullRefresh_Execute__Execute_caption
    {
        get => ResourceManager.GetString( "Main__FullRefresh_Execute__Execute_caption", resourceCulture );
    }

    /// <summary>
    /// The MainRibbon__ group begins here. The second AskForSurveyFile key contains a double
    /// underscore after parameters, which is part of the key.
    /// </summary>
    public static string MainRibbon__AskForSurveyFile__fileDialog_Title
    {
        get => ResourceManager.GetString( "MainRibbon__AskForSurveyFile__fileDialog_Title", resourceCulture );
    }

    public static string MainRibbon__AskForSurveyFile__parameters__FileTypeFilter
    {
        get => ResourceManager.GetString( "MainRibbon__AskForSurveyFile__parameters__FileTypeFilter", resourceCulture );
    }

    /// <summary>
    /// CreateGISDocument_Execute and its 2, 3 and 4 forms are four independent lookups that share
    /// only a prefix.
    /// </summary>
    public static string MainRibbon__CreateGISDocument_Execute
    {
        get => ResourceManager.GetString( "MainRibbon__CreateGISDocument_Execute", resourceCulture );
    }

    public static string MainRibbon__CreateGISDocument_Execute2
    {
        get => ResourceManager.GetString( "MainRibbon__CreateGISDocument_Execute2", resourceCulture );
    }

    public static string MainRibbon__CreateGISDocument_Execute3
    {
        get => ResourceManager.GetString( "MainRibbon__CreateGISDocument_Execute3", resourceCulture );
    }

    public static string MainRibbon__CreateGISDocument_Execute4
    {
        get => ResourceManager.GetString( "MainRibbon__CreateGISDocument_Execute4", resourceCulture );
    }

    /// <summary>
    /// Execute_undoTitle is the last segment of this key. Other undoTitle keys below carry
    /// different prefixes and resolve to their own entries.
    /// </summary>
    public static string MainRibbon__CreateTextDocument_Execute__Execute_undoTitle
    {
        get => ResourceManager.GetString( "MainRibbon__CreateTextDocument_Execute__Execute_undoTitle", resourceCulture );
    }

    public static string MainRibbon__Export_Error__message
    {
        get => ResourceManager.GetString( "MainRibbon__Export_Error__message", resourceCulture );
    }

    public static string MainRibbon__Export_Error__title
    {
        get => ResourceManager.GetString( "MainRibbon__Export_Error__title", resourceCulture );
    }

    /// <summary>
    /// These keys contain ExportCodes_Executed as written. Cancel, success and undo texts are three
    /// separate entries read on demand.
    /// </summary>
    public static string MainRibbon__ExportCodes_Executed__Execute_cancelMessage
    {
        get => ResourceManager.GetString( "MainRibbon__ExportCodes_Executed__Execute_cancelMessage", resourceCulture );
    }

    public static string MainRibbon__ExportCodes_Executed__Execute_successMessage
    {
        get => ResourceManager.GetString( "MainRibbon__ExportCodes_Executed__Execute_successMessage", resourceCulture );
    }

    public static string MainRibbon__ExportCodes_Executed__Execute_undoTitle
    {
        get => ResourceManager.GetString( "MainRibbon__ExportCodes_Executed__Execute_undoTitle", resourceCulture );
    }

    /// <summary>
    /// The two ExportDocumentGroups_CanExecute keys differ in their last segment, disableReason
    /// versus this_ExportGroupsDisabledReason, so they are separate lookups.
    /// </summary>
    public static string MainRibbon__ExportDocumentGroups_CanExecute__disableReason
    {
        get => ResourceManager.GetString( "MainRibbon__ExportDocumentGroups_CanExecute__disableReason", resourceCulture );
    }

    public static string MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason
    {
        get => ResourceManager.GetString( "MainRibbon__ExportDocumentGroups_CanExecute__this_ExportGroupsDisabledReason", resourceCulture );
    }

    /// <summary>
    /// ExportSPSS keys and the ExportToSPSS keys further down use different prefixes. Each literal
    /// selects its own entry.
    /// </summary>
    public static string MainRibbon__ExportSPSS__client_StatusText
    {
        get => ResourceManager.GetString( "MainRibbon__ExportSPSS__client_StatusText", resourceCulture );
    }

    public static string MainRibbon__ExportSPSS_Error__message
    {
        get => ResourceManager.GetString( "MainRibbon__ExportSPSS_Error__message", resourceCulture );
    }

    public static string MainRibbon__ExportSPSS_Error__message2
    {
        get => ResourceManager.GetString( "MainRibbon__ExportSPSS_Error__message2", resourceCulture );
    }

    public static string MainRibbon__ExportSPSS_Error__title
    {
        get => ResourceManager.GetString( "MainRibbon__ExportSPSS_Error__title", resourceCulture );
    }

    /// <summary>
    /// MainRibbon__ExportToExcel_Execute has seven keys: cancel, caption, success, message, two
    /// parameters__ entries and a result__Ask_caption entry, each fetched independently.
    /// </summary>
    public static string MainRibbon__ExportToExcel_Execute__Execute_cancelMessage
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToExcel_Execute__Execute_cancelMessage", resourceCulture );
    }

    public static string MainRibbon__ExportToExcel_Execute__Execute_caption
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToExcel_Execute__Execute_caption", resourceCulture );
    }

    public static string MainRibbon__ExportToExcel_Execute__Execute_successMessage
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToExcel_Execute__Execute_successMessage", resourceCulture );
    }

    public static string MainRibbon__ExportToExcel_Execute__message
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToExcel_Execute__message", resourceCulture );
    }

    public static string MainRibbon__ExportToExcel_Execute__parameters__DialogTitle
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToExcel_Execute__parameters__DialogTitle", resourceCulture );
    }

    public static string MainRibbon__ExportToExcel_Execute__parameters__FileTypeFilter
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToExcel_Execute__parameters__FileTypeFilter", resourceCulture );
    }

    /// <summary>
    /// result__Ask_caption has a double underscore after result and a single one before caption.
    /// Both must be kept as written for the lookup to find its entry.
    /// </summary>
    public static string MainRibbon__ExportToExcel_Execute__result__Ask_caption
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToExcel_Execute__result__Ask_caption", resourceCulture );
    }

    public static string MainRibbon__ExportToSPSS_Execute__Execute_savingChangesText
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToSPSS_Execute__Execute_savingChangesText", resourceCulture );
    }

    public static string MainRibbon__ExportToSPSS_Execute__Execute_undoTitle
    {
        get => ResourceManager.GetString( "MainRibbon__ExportToSPSS_Execute__Execute_undoTitle", resourceCulture );
    }

    /// <summary>
    /// This key nests action_Name between GetOrCreateCodeGroup and Execute_undoTitle. The whole
    /// string is one key, not a path resolved in parts.
    /// </summary>
    public static string MainRibbon__GetOrCreateCodeGroup__action_Name__Execute_undoTitle
    {
        get => ResourceManager.GetString( "MainRibbon__GetOrCreateCodeGroup__action_Name__Execute_undoTitle", resourceCulture );
    }

    /// <summary>
    /// The key is the literal as written, including its ImpoerSurvey segment. The message and title
    /// entries must match these literals character for character.
    /// </summary>
    public static string MainRibbon__ImpoerSurvey_Error__message
    {
        get => ResourceManager.GetString( "MainRibbon__ImpoerSurvey_Error__message", resourceCulture );
    }

    public static string MainRibbon__ImpoerSurvey_Error__title
    {
        get => ResourceManager.GetString( "MainRibbon__ImpoerSurvey_Error__title", resourceCulture );
    }

    /// <summary>
    /// ImportCode_Error has an Error_caption key and an Error_text key, each a separate entry
    /// returned unaltered.
    /// </summary>
    public static string MainRibbon__ImportCode_Error__Error_caption
    {
        get => ResourceManager.GetString( "MainRibbon__ImportCode_Error__Error_caption", resourceCulture );
    }

    /// <summary>
    /// This last accessor works like all the others: it returns the string looked up for its own
    /// name and depends on ResourceManager and resourceCulture being usable whenever it is read.
    /// </summary>
    public static string MainRibbon__ImportCode_Error__Error_text
    {
        get => ResourceManager.GetString( "MainRibbon__ImportCode_Error__Error_text", resourceCulture );
    }
}
