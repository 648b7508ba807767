/*
 * Returns display strings by key through static read-only properties, each of which calls
 * ResourceManager.GetString with a fixed key and resourceCulture. Every key is spelled the same as
 * the property that reads it. The string literal, not the property name, decides which entry is
 * fetched. No getter caches its result, so every read repeats the lookup and uses whatever
 * resourceCulture holds at that moment. The properties share only ResourceManager and
 * resourceCulture and need no call order. A trailing digit is part of a key's text, so a name
 * ending in 2 or 5 is its own separate entry.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_ts {
        
        /// <summary>
        /// This is a static getter, so callers read it without an instance. Each read performs a
        /// fresh lookup rather than handing back text kept from an earlier call, so two reads can
        /// differ if resourceCulture changes between them.
        /// </summary>
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker {
            get {
                // The culture argument is evaluated on every call. The entry that GetString finds
                // comes back exactly as it is, with no trimming, formatting or default value added
                // here.
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker", resourceCulture);
            }
        }
        
        /// <summary>
        /// option1, option2 and option3 are three independent keys read by three separate lookups.
        /// Because the digit belongs to the key text, removing one of them leaves the names and
        /// results of the others unchanged.
        /// </summary>
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__option1 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__option1", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__option2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__option2", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__option3 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__option3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The returned text is passed through untouched. Any shaping needed before display happens
        /// wherever this property is read, not in this getter.
        /// </summary>
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__releaseNotesHyperLink {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__releaseNotesHyperLink", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key and property share one spelling, but only the literal selects the entry. Renaming
        /// just the property keeps the lookup working, while editing the literal points it at a
        /// different entry.
        /// </summary>
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__result {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__result", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key chains several segments joined by double underscores. The lookup treats the
        /// whole literal as one opaque name, so nothing here parses or depends on those segments.
        /// </summary>
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__result__options_FooterText {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__result__options_FooterText", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first of the UsersManagerViewModel keys, and like the others it is read
        /// fresh on each access. Callers that need a stable value across a long operation must keep
        /// their own copy.
        /// </summary>
        internal static string UsersManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        /// dialogTitle here and reportTitle below share the ExcelExport_Execute segment but are
        /// separate entries. Changing the text of one leaves the other as it is.
        /// </summary>
        internal static string UsersManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__ExcelExport_Execute__reportTitle {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__ExcelExport_Execute__reportTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The get_ segment is part of the key literal, written identically in the property name. A
        /// literal without it would name a different entry.
        /// </summary>
        internal static string UsersManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }

        internal static string UsersManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }

        /// <summary>
        /// The intersection, union and single-group headings are three distinct keys. Choosing
        /// which heading to show is left to the caller, since this class holds no selection logic.
        /// </summary>
        internal static string UsersManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }

        /// <summary>
        /// The commented, created-or-modified-by-user, this-week and today criterion keys each come
        /// as a plain form and a form ending in 2. That makes eight lookups in this group,
        /// identical in shape and differing only in the literal passed, and nothing here ties the
        /// text of a pair together.
        /// </summary>
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        /// caption, success and undoText are read by separate getters. Code that shows all three
        /// triggers three lookups, each under the culture current at its own read.
        /// </summary>
        internal static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }

        /// <summary>
        /// The entry is returned whole. This getter neither splits nor validates its content.
        /// </summary>
        internal static string UsersManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }

        /// <summary>
        /// The WelcomePageViewModel prefix appears only on this key in this file. It uses the same
        /// get_ segment pattern as the user-manager heading keys above.
        /// </summary>
        internal static string WelcomePageViewModel__get_CurrentLibraryLocation {
            get {
                return ResourceManager.GetString("WelcomePageViewModel__get_CurrentLibraryLocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ctor_AddPrimaryItemParameters segment is plain text inside the literal. It creates
        /// no link to any type during the lookup.
        /// </summary>
        internal static string WordCloudCoordinator__OpenWordCloud__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("WordCloudCoordinator__OpenWordCloud__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        /// <summary>
        /// The cancel, caption, error and success keys under WordCloudProcessor are independent
        /// entries. Each getter returns only its own text.
        /// </summary>
        internal static string WordCloudProcessor__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordCloudProcessor__Execute_caption {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordCloudProcessor__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string WordCloudProcessor__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// AddToStopList_Clicked and AddToStopWordList_Clicked differ in their middle segment, so
        /// these keys sit under two distinct names. Unifying the spelling would mean renaming the
        /// resource entries as well as the literals.
        /// </summary>
        internal static string WordCloudView__AddToStopList_Clicked__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordCloudView__AddToStopList_Clicked__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Warn caption and Warn text come as a pair read by two getters. Each is looked up on
        /// its own under the same resourceCulture.
        /// </summary>
        internal static string WordCloudView__AddToStopWordList_Clicked__Warn_caption {
            get {
                return ResourceManager.GetString("WordCloudView__AddToStopWordList_Clicked__Warn_caption", resourceCulture);
            }
        }
        
        internal static string WordCloudView__AddToStopWordList_Clicked__Warn_text {
            get {
                return ResourceManager.GetString("WordCloudView__AddToStopWordList_Clicked__Warn_text", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SaveWordCloud_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("WordCloudView__SaveWordCloud_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Filter entry is handed back unchanged, and no check of its content happens in this
        /// getter.
        /// </summary>
        internal static string WordCloudView__SaveWordCloud_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("WordCloudView__SaveWordCloud_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header, Header2, Header3 and ToolTip3 form this view's item texts. Only the third header
        /// has a tooltip key in this file, and main_Header below is a separate entry.
        /// </summary>
        internal static string WordCloudView__SetContextMenu__item_Header {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__item_ToolTip3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_ToolTip3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetContextMenu__main_Header {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__main_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// SetupStemmer through SetupStemmer6 are six keys under this view's prefix.
        /// WordListViewModel has keys with the same suffixes, but they carry their own prefix and
        /// resolve to their own entries.
        /// </summary>
        internal static string WordCloudView__SetupStemmer {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer2 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer2", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer3", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer4 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer4", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer5 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer5", resourceCulture);
            }
        }
        
        internal static string WordCloudView__SetupStemmer6 {
            get {
                return ResourceManager.GetString("WordCloudView__SetupStemmer6", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like get_ and ctor_ elsewhere, the this_ segment is just part of the literal. The lookup
        /// gives it no meaning.
        /// </summary>
        internal static string WordCloudView__this_SpecialCharacters {
            get {
                return ResourceManager.GetString("WordCloudView__this_SpecialCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        /// WordCloudViewModel__DetermineTitle and WordListViewModel2__DetermineTitle are separate
        /// keys. A title changed for one is not picked up by the other.
        /// </summary>
        internal static string WordCloudViewModel__DetermineTitle {
            get {
                return ResourceManager.GetString("WordCloudViewModel__DetermineTitle", resourceCulture);
            }
        }

        /// <summary>
        /// scope, scope2, scope3, scope4 and scope5 are five independent keys. The unsuffixed key
        /// acts as the first, and numbering starts at 2 for the next.
        /// </summary>
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope2 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope2", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope3 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope3", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope4 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope4", resourceCulture);
            }
        }
        
        internal static string WordCruncherViewModel__CreateScopeClassificationTerm__scope5 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope5", resourceCulture);
            }
        }
        
        /// <summary>
        /// These four keys mirror the cancel, caption, error and success Execute keys of
        /// WordCloudProcessor and WordListProcessor in shape. The ProcessFilter segment means none
        /// of them shares an entry with those.
        /// </summary>
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_caption {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string WordCrunchingProcessor__ProcessFilter__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordCrunchingProcessor__ProcessFilter__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// WriteRowTotal is a single key with no suffix. As with every getter in this file, its
        /// result goes straight to the caller.
        /// </summary>
        internal static string WordListExcelExport__WriteRowTotal {
            get {
                return ResourceManager.GetString("WordListExcelExport__WriteRowTotal", resourceCulture);
            }
        }
        
        internal static string WordListExcelExport__WriteScope__this_CurrentWorkSheet2 {
            get {
                return ResourceManager.GetString("WordListExcelExport__WriteScope__this_CurrentWorkSheet2", resourceCulture);
            }
        }
        
        /// <summary>
        /// Inform_caption and Inform_text are read by two getters. A caller showing both performs
        /// two lookups.
        /// </summary>
        internal static string WordListExport__ExportAndOpenExcel__Inform_caption {
            get {
                return ResourceManager.GetString("WordListExport__ExportAndOpenExcel__Inform_caption", resourceCulture);
            }
        }
        
        internal static string WordListExport__ExportAndOpenExcel__Inform_text {
            get {
                return ResourceManager.GetString("WordListExport__ExportAndOpenExcel__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is the bare prefix WordListProcessor with no double underscore. It therefore
        /// names an entry distinct from every WordListProcessor__ key that follows.
        /// </summary>
        internal static string WordListProcessor {
            get {
                return ResourceManager.GetString("WordListProcessor", resourceCulture);
            }
        }
        
        /// <summary>
        /// column_Caption, column_Caption2 and column_Caption3 are three keys ordered by suffix.
        /// The getter itself does not bind any of them to a column position.
        /// </summary>
        internal static string WordListProcessor__CreateDataTable__column_Caption {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__CreateDataTable__column_Caption2 {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption2", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__CreateDataTable__column_Caption3 {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption3", resourceCulture);
            }
        }
        
        /// <summary>
        /// The this_EntityTypeName keys run from the unsuffixed form to EntityTypeName5. That is
        /// five lookups, each returning its own entry.
        /// </summary>
        internal static string WordListProcessor__Execute__this_EntityTypeName {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName2 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName2", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName3 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName3", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName4 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName4", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute__this_EntityTypeName5 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName5", resourceCulture);
            }
        }
        
        /// <summary>
        /// These have the same four-key shape as the word-cloud Execute keys. Renaming the
        /// processor class would leave these literals untouched, so the lookups would keep working.
        /// </summary>
        internal static string WordListProcessor__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute_caption {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string WordListProcessor__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Convert, Convert2 and Convert3 are three keys under the converter's prefix. Which one a
        /// conversion uses is decided by whoever reads them, not here.
        /// </summary>
        internal static string WordListTypeConverter__Convert {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert", resourceCulture);
            }
        }
        
        internal static string WordListTypeConverter__Convert2 {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string WordListTypeConverter__Convert3 {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert3", resourceCulture);
            }
        }

        /// <summary>
        /// Like the word-cloud coordinator key, this one ends in ctor_AddPrimaryItemParameters. The
        /// NewOpenWordList segment makes it a separate entry.
        /// </summary>
        internal static string WordListViewCoordinator__NewOpenWordList__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("WordListViewCoordinator__NewOpenWordList__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        /// <summary>
        /// AddToGoList, AddToStopList, CommentChanged, ListTypeChanged and NameChanged each own an
        /// undo-title entry. Adding another such text needs both the resource entry and a getter
        /// with the identical literal.
        /// </summary>
        internal static string WordListViewModel__AddToGoList_Clicked__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__AddToGoList_Clicked__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__AddToStopList_Clicked__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__AddToStopList_Clicked__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__CommentChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__CommentChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// WordListViewModel and WordListViewModel2 each hold an ExportCode_Error message and
        /// title. The prefixes differ, so the two pairs are looked up and edited independently.
        /// </summary>
        internal static string WordListViewModel__ExportCode_Error__message {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportCode_Error__message", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportCode_Error__title {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportCode_Error__title", resourceCulture);
            }
        }
        
        /// <summary>
        /// Under this prefix the ExportWordList keys are cancel, caption and success. The
        /// WordListViewModel2 set adds a meta_Title key beside the same three.
        /// </summary>
        internal static string WordListViewModel__ExportWordList_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportWordList_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportWordList_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportWordList_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ExportWordList_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListViewModel__ExportWordList_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__ListTypeChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__ListTypeChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__NameChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__NameChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header through Header4 sit beside ToolTip and ToolTip2 under this prefix. Because the
        /// counts differ, no suffix by itself matches a header to a tooltip.
        /// </summary>
        internal static string WordListViewModel__SetContextMenu__item_Header {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_Header4 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header4", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_ToolTip {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_ToolTip", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__item_ToolTip2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_ToolTip2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetContextMenu__main_Header {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__main_Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// These use the same six SetupStemmer suffixes as WordCloudView. Editing one set leaves
        /// the other unchanged, so both need attention when stemmer texts change.
        /// </summary>
        internal static string WordListViewModel__SetupStemmer {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer3 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer3", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer4 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer4", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer5 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer5", resourceCulture);
            }
        }
        
        internal static string WordListViewModel__SetupStemmer6 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetupStemmer6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WordListViewModel2 keys repeat several suffixes used by WordListViewModel. The 2
        /// inside the prefix is what keeps these entries apart from those.
        /// </summary>
        internal static string WordListViewModel2__DetermineTitle {
            get {
                return ResourceManager.GetString("WordListViewModel2__DetermineTitle", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportCode_Error__message {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportCode_Error__message", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportCode_Error__title {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportCode_Error__title", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__ExportWordList_Execute__meta_Title {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The GetReportCountDescription keys run from title through title6, six in all, with the
        /// unsuffixed one first. Choosing among them happens outside this class.
        /// </summary>
        internal static string WordListViewModel2__GetReportCountDescription__title {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title2 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title2", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title3 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title3", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title4 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title4", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title5 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title5", resourceCulture);
            }
        }
        
        internal static string WordListViewModel2__GetReportCountDescription__title6 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title6", resourceCulture);
            }
        }
        
        /// <summary>
        /// The WordViewModel keys close the file. Each undo title, error term and warning caption
        /// maps to exactly one entry.
        /// </summary>
        internal static string WordViewModel__CommentChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__CommentChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordViewModel__IsEnabledChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__IsEnabledChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        /// IsRegularExpressionChanged has one errorTerm key and one undo title. TextChanged below
        /// has three error terms and two undo titles, all separate entries.
        /// </summary>
        internal static string WordViewModel__IsRegularExpressionChanged__errorTerm {
            get {
                return ResourceManager.GetString("WordViewModel__IsRegularExpressionChanged__errorTerm", resourceCulture);
            }
        }
        
        internal static string WordViewModel__IsRegularExpressionChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__IsRegularExpressionChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__errorTerm {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__errorTerm2 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm2", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__errorTerm3 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        /// undoTitle and undoTitle2 are two entries under the same TextChanged segment. The getter
        /// does not choose between them.
        /// </summary>
        internal static string WordViewModel__TextChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string WordViewModel__TextChanged__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Execute_undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the others, the result is whatever the lookup yields for the current
        /// resourceCulture. No copy is kept between reads.
        /// </summary>
        internal static string WordViewModel__TextChanged__Warn_caption {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Warn_caption", resourceCulture);
            }
        }
    }
}
