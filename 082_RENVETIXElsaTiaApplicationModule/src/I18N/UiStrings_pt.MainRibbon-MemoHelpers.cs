/*
 * Exposes a batch of user-interface text entries as read-only static string properties. Each one
 * is fetched by name through the class's ResourceManager member, using the shared resourceCulture
 * value. Every getter passes a literal key that repeats its own property name exactly, so a caller
 * gets whatever entry is stored under that same text. Nothing here writes state or caches a
 * result, and each read performs a fresh lookup against the two shared members, so the properties
 * can be read in any order and any number of times.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_pt {
        
        /// <summary>
        /// The quoted literal, not the property name, decides which entry comes back, so keep the
        /// two identical when adding a member. A literal that differs by even one character, such
        /// as a dropped digit suffix, looks up a different entry, and the compiler cannot detect
        /// it. Being internal static, the property can be read from anywhere in the assembly
        /// without an instance.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click3 {
            get {
                // The getter returns GetString's result unchanged, with no fallback text, trimming
                // or formatting, so whatever the lookup yields for this key and culture is exactly
                // what callers show or pass on. resourceCulture is read at the moment of the call
                // rather than captured, so a later change to it affects the next read of this
                // property.
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Numeric suffixes make separate keys that have no relationship to each other.
        /// MainRibbon__SendSuggestion_Click4 is looked up on its own and is not derived from Click3
        /// plus one. Which numbered variant to show is decided entirely by the calling code.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Renaming this property only means updating its callers. Changing the quoted key also
        /// needs a resource entry under the new name; otherwise the lookup no longer reaches the
        /// text that the old key found.
        /// </summary>
        internal static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key differs from the one above only in its final segment, caption against text.
        /// Swapping the two literals would swap the texts the getters return, with no compile-time
        /// warning.
        /// </summary>
        internal static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed key names an entry of its own. Reading MainRibbon__TextSearch_Execute
        /// calls GetString("MainRibbon__TextSearch_Execute", resourceCulture). It is not an alias
        /// for an entry ending in 1, and the Execute2 and Execute3 members below fetch two further,
        /// independent entries.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TextSearch_Execute__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TextSearch_Execute__Caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Members are listed in a text order in which an underscore sorts before a digit. That is
        /// why every MainRibbon__TextSearch_Execute__ variant comes before
        /// MainRibbon__TextSearch_Execute2. The order has no effect on lookups; it only shows a
        /// maintainer where a new member fits.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Inform_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TextSearch_Execute__message {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        /// Traced for this getter: the property name and the literal are both
        /// MainRibbon__TextSearch_Execute2. A read therefore becomes
        /// GetString("MainRibbon__TextSearch_Execute2", resourceCulture) and returns that entry's
        /// text for the culture in effect at the moment of the read.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TextSearch_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute3", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the one below differ only by the letter s in Group versus Groups. A
        /// one-character slip while copying a literal selects the other entry, and the code still
        /// compiles and runs.
        /// </summary>
        internal static string Manager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        internal static string Manager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// The title and title2 keys are independent entries. The getters give no hint which one a
        /// caller needs, and nothing in this class checks that both entries exist.
        /// </summary>
        internal static string Manager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        
        internal static string Manager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Double underscores are ordinary characters inside the literal. The whole string goes to
        /// GetString as one key and is not split into parts, so every underscore must be kept when
        /// copying it.
        /// </summary>
        internal static string ManagerHelper__OpenUserManager__parameters__Caption {
            get {
                return ResourceManager.GetString("ManagerHelper__OpenUserManager__parameters__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nine title keys follow, the unsuffixed one and title2 through title9, each a separate
        /// lookup. No member here maps a number to a key, so code that needs a particular title
        /// must name that property directly.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__CreateHitListTitle__title2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title2", resourceCulture);
            }
        }
        
        /// <summary>
        /// All of these getters run the same two-argument lookup, and only the quoted key changes.
        /// Copying a neighbour to add another numbered title therefore means editing both the
        /// property name and the literal.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title3", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__CreateHitListTitle__title4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title4", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__CreateHitListTitle__title5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title5", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__CreateHitListTitle__title6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title6", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__CreateHitListTitle__title7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title7", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__CreateHitListTitle__title8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title8", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__CreateHitListTitle__title9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title9", resourceCulture);
            }
        }
        
        /// <summary>
        /// Thirteen term keys follow, the unsuffixed one and term2 through term13. term10 to term13
        /// are listed ahead of term2 because the listing compares text character by character.
        /// Lookups use the exact key, so this placement changes nothing at run time.
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term10 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term10", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term11 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term11", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term12 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term12", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term13 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term13", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Traced for this getter: a read of ManagerViewModel__GetScopeTerm__term3 calls GetString
        /// with the identical text and the current resourceCulture. It returns only that entry and
        /// has no link to the term2 or term4 entries around it.
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term3", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term4", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term5", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term6", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term7", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term8", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__GetScopeTerm__term9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term9", resourceCulture);
            }
        }
        
        /// <summary>
        /// This group shares its TextSearch_Execute segment with the MainRibbon keys above but
        /// starts with a different first segment. The two sets are unrelated entries even where
        /// their suffixes match, so editing one leaves the other's text as it is.
        /// </summary>
        internal static string ManagerViewModel__TextSearch_Execute {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__TextSearch_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__Inform_caption", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__TextSearch_Execute__message {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        /// This literal has a single underscore between parameters and Caption, unlike the double
        /// underscores elsewhere. The key must keep that exact form, or the lookup names a
        /// different entry.
        /// </summary>
        internal static string ManagerViewModel__TextSearch_Execute__parameters_Caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__parameters_Caption", resourceCulture);
            }
        }
        
        internal static string ManagerViewModel__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Long keys are still one string passed whole to GetString. The ctor_ and Criterion parts
        /// are plain characters, so when editing, compare the literal against the property name
        /// from end to end.
        /// </summary>
        internal static string ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// The export error message and title are fetched separately. A caller that shows both
        /// makes two lookups, because no result is kept between reads.
        /// </summary>
        internal static string ManagerViewModelBase__Export_Error__message {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export_Error__message", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__Export_Error__title {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export_Error__title", resourceCulture);
            }
        }
        
        /// <summary>
        /// As everywhere in this class, the key literal repeats the property name. Reading this
        /// member during an export yields the entry for the culture current at that instant;
        /// reading it again later can give different text if resourceCulture has changed.
        /// </summary>
        internal static string ManagerViewModelBase__ExportExcel__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__ExportExcel__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three filter heading keys here appear as MultipleGroupsIntersection,
        /// MultipleGroupsUnion and SingleGroup, following the same text order as the rest of the
        /// class. Apart from the shared lookup call they have no code in common.
        /// </summary>
        internal static string ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the four GetCommonExcelExportDefinitions keys below are independent
        /// entries. The numbered suffixes on the later four are part of each key, not column
        /// positions computed here.
        /// </summary>
        internal static string ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The filter criterion keys come in pairs, each plain key followed by one ending in 2. The
        /// pairs are independent entries, and a caller that wants both texts of a pair must read
        /// both properties.
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Traced for this pair: the plain getter passes the key without a suffix and the next
        /// getter passes the same text with 2 appended. Two calls, two separate entries, and no
        /// shared result between them.
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three tag criterion pairs that follow differ only in their Abstract, Free or Smart
        /// segment. Copying one pair to make another means changing that segment in both property
        /// names and both literals.
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion", resourceCulture);
            }
        }
        
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Five matchName keys follow, the unsuffixed one and matchName2 through matchName5. Each
        /// property returns only its own entry, so a caller choosing one by position has to branch
        /// on that position itself.
        /// </summary>
        internal static string MatchConverter__Convert__matchName {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName", resourceCulture);
            }
        }
        
        internal static string MatchConverter__Convert__matchName2 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName2", resourceCulture);
            }
        }
        
        internal static string MatchConverter__Convert__matchName3 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName3", resourceCulture);
            }
        }
        
        internal static string MatchConverter__Convert__matchName4 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName4", resourceCulture);
            }
        }
        
        internal static string MatchConverter__Convert__matchName5 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName5", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next share only their first segment, MemoContentsControl. After that
        /// they diverge, and each getter looks up just the entry that its literal names.
        /// </summary>
        internal static string MemoContentsControl__SaveContentsWorker {
            get {
                return ResourceManager.GetString("MemoContentsControl__SaveContentsWorker", resourceCulture);
            }
        }
        
        internal static string MemoContentsControl__this_DescriptionTitle {
            get {
                return ResourceManager.GetString("MemoContentsControl__this_DescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The this__Name key contains the word this as plain text. It is not a C# reference here,
        /// only characters of the string passed to GetString.
        /// </summary>
        internal static string MemoGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("MemoGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// The caption, successMessage and undoTitle keys for duplicating a group are three
        /// independent lookups under the same shared resourceCulture. If one operation reads them
        /// one after another, all three texts come from the same culture only if resourceCulture is
        /// not changed in between.
        /// </summary>
        internal static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The defaults key is a single entry returned as a plain string. Any splitting or parsing
        /// of its text is left to the caller, since this getter only passes it through.
        /// </summary>
        internal static string MemoGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("MemoGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same shape as the Manager__get_NotDeletedGroupReason pair near the top, but with a
        /// different first segment, so these are separate entries. Editing the text of one pair
        /// leaves the other pair unchanged.
        /// </summary>
        internal static string MemoGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// Six keys follow: caption, success and undoText, each with a 2 variant. Every one is its
        /// own lookup, and nothing in this class pairs a plain key with its 2 variant.
        /// </summary>
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed key and its 2 and 3 variants are three independent entries. Which one
        /// applies is not decided here, since each getter returns only the text stored under its
        /// own literal.
        /// </summary>
        internal static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The meta_Title key is fetched like every other entry: one GetString call per read with
        /// the current resourceCulture. Repeated reads during a long export repeat the lookup.
        /// </summary>
        internal static string MemoGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the two below are spelled GetExelExportDefinitions, while the key above is
        /// spelled GetExcelExportMetaData. These are separate texts, and changing either spelling
        /// in one place without the matching resource entry changes which entry the lookup finds.
        /// </summary>
        internal static string MemoGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        /// These six keys mirror the GetAddItemsToGroupExecuteWorkInfo set above in shape, caption,
        /// success and undoText, each with a 2 variant. They have their own first segment, so they
        /// are read independently.
        /// </summary>
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The CreateContextMenu keys are listed in text order: the unsuffixed key, then the
        /// __item_Header and __menu_Title variants, then the 10 and 11 keys, then the single-digit
        /// ones. Find a member by its full name rather than by where it sits.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Traced for this getter: a read calls
        /// GetString("MemoGroupViewModel__CreateContextMenu10", resourceCulture). Despite appearing
        /// right after the __menu_Title key, it has no connection to it beyond sharing the same
        /// prefix.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        /// <summary>
        /// The two CreateExpandMenu keys are independent entries, and this getter adds nothing to
        /// the text it retrieves.
        /// </summary>
        internal static string MemoGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The multi-selection keys follow the same layout as the CreateContextMenu set: the
        /// unsuffixed key, three item headers, a menu title and a 2 variant, each fetched
        /// separately by its exact name.
        /// </summary>
        internal static string MemoGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        /// These six delete keys share their GetDeleteItemsExecuteWorkInfo segment with the three
        /// MemoGroupsManager keys above but have a different first segment. Their caption, success
        /// and undoText entries are therefore unrelated to those.
        /// </summary>
        internal static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The last pair ends this part of the class. ConverterParameter and ConverterParameter2
        /// are two separate entries returned as plain strings, and the getter applies no conversion
        /// of its own before a caller uses the text.
        /// </summary>
        internal static string MemoHelpers__EditMemo__binding_ConverterParameter {
            get {
                return ResourceManager.GetString("MemoHelpers__EditMemo__binding_ConverterParameter", resourceCulture);
            }
        }
        
        internal static string MemoHelpers__EditMemo__binding_ConverterParameter2 {
            get {
                return ResourceManager.GetString("MemoHelpers__EditMemo__binding_ConverterParameter2", resourceCulture);
            }
        }
    }
}
