namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_id {
        
        public static string UsersManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedT" +
                        "odayCriterion2", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }
        
        public static string ViewModel__ChangeSelectedTermOperator__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ViewModel__ChangeSelectedTermOperator__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ViewModel__DeleteCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("ViewModel__DeleteCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string ViewModel__DeleteCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ViewModel__DeleteCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ViewModel__Import_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ViewModel__ImportTranscriptDefaultHelpText {
            get {
                return ResourceManager.GetString("ViewModel__ImportTranscriptDefaultHelpText", resourceCulture);
            }
        }
        
        public static string ViewModel__ImportTranscriptDisabledReasonNoSelectionTemplate {
            get {
                return ResourceManager.GetString("ViewModel__ImportTranscriptDisabledReasonNoSelectionTemplate", resourceCulture);
            }
        }
        
        public static string ViewModel__ImportTranscriptHelpTextTemplate {
            get {
                return ResourceManager.GetString("ViewModel__ImportTranscriptHelpTextTemplate", resourceCulture);
            }
        }
        
        public static string ViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeCommandDisableReason {
            get {
                return ResourceManager.GetString("ViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeCommandDisableReason", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__Error_caption {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__Error_caption", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__Error_caption2 {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__Error_caption2", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__Error_text {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__Error_text", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__result__Ask_caption {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__successMessage {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__successMessage", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__text {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__text", resourceCulture);
            }
        }
        
        public static string WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendlyDialog__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("WelcomeControl__DeleteProjectByOnlyShowingAPrimitiveMessageBoxInsteadOfTheUserFriendl" +
                        "yDialog__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortConverter__Convert__sortTerm {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Convert__sortTerm", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortConverter__Convert__sortTerm2 {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Convert__sortTerm2", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortConverter__Convert__sortTerm3 {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Convert__sortTerm3", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortConverter__Convert__sortTerm4 {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Convert__sortTerm4", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortTypeConverter__Convert__sortTypeName {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Convert__sortTypeName", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortTypeConverter__Convert__sortTypeName2 {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Convert__sortTypeName2", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortTypeConverter__Convert__sortTypeName3 {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Convert__sortTypeName3", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortTypeConverter__Convert__sortTypeName4 {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Convert__sortTypeName4", resourceCulture);
            }
        }
        
        public static string WelcomePageViewModel__get_CurrentLibraryLocation {
            get {
                return ResourceManager.GetString("WelcomePageViewModel__get_CurrentLibraryLocation", resourceCulture);
            }
        }
        
        public static string WordCloudCoordinator__OpenWordCloud__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("WordCloudCoordinator__OpenWordCloud__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        public static string WordCloudProcessor__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string WordCloudProcessor__Execute_caption {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_caption", resourceCulture);
            }
        }
        
        public static string WordCloudProcessor__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string WordCloudProcessor__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string WordCloudView__SaveWordCloud_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("WordCloudView__SaveWordCloud_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string WordCloudView__SaveWordCloud_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("WordCloudView__SaveWordCloud_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        public static string WordCloudView__SetContextMenu__item_Header {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string WordCloudView__SetContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string WordCloudView__SetContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_Header3", resourceCulture);
            }
        }
        
        public static string WordCloudView__SetContextMenu__item_ToolTip3 {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__item_ToolTip3", resourceCulture);
            }
        }
        
        public static string WordCloudView__SetContextMenu__main_Header {
            get {
                return ResourceManager.GetString("WordCloudView__SetContextMenu__main_Header", resourceCulture);
            }
        }
        
        public static string WordCloudView__this_SpecialCharacters {
            get {
                return ResourceManager.GetString("WordCloudView__this_SpecialCharacters", resourceCulture);
            }
        }
        
        public static string WordCloudViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("WordCloudViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string WordCloudViewModel__DetermineTitle {
            get {
                return ResourceManager.GetString("WordCloudViewModel__DetermineTitle", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__CreateScopeClassificationTerm__scope {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__CreateScopeClassificationTerm__scope2 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope2", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__CreateScopeClassificationTerm__scope3 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope3", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__CreateScopeClassificationTerm__scope4 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope4", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__CreateScopeClassificationTerm__scope5 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__CreateScopeClassificationTerm__scope5", resourceCulture);
            }
        }
        
        public static string WordListExcelExport__WriteRowTotal {
            get {
                return ResourceManager.GetString("WordListExcelExport__WriteRowTotal", resourceCulture);
            }
        }
        
        public static string WordListExcelExport__WriteScope__this_CurrentWorkSheet2 {
            get {
                return ResourceManager.GetString("WordListExcelExport__WriteScope__this_CurrentWorkSheet2", resourceCulture);
            }
        }
        
        public static string WordListExport__ExportAndOpenExcel__Inform_caption {
            get {
                return ResourceManager.GetString("WordListExport__ExportAndOpenExcel__Inform_caption", resourceCulture);
            }
        }
        
        public static string WordListExport__ExportAndOpenExcel__Inform_text {
            get {
                return ResourceManager.GetString("WordListExport__ExportAndOpenExcel__Inform_text", resourceCulture);
            }
        }
        
        public static string WordListProcessor {
            get {
                return ResourceManager.GetString("WordListProcessor", resourceCulture);
            }
        }
        
        public static string WordListProcessor__CreateDataTable__column_Caption {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption", resourceCulture);
            }
        }
        
        public static string WordListProcessor__CreateDataTable__column_Caption2 {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption2", resourceCulture);
            }
        }
        
        public static string WordListProcessor__CreateDataTable__column_Caption3 {
            get {
                return ResourceManager.GetString("WordListProcessor__CreateDataTable__column_Caption3", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute__this_EntityTypeName {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute__this_EntityTypeName2 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName2", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute__this_EntityTypeName3 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName3", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute__this_EntityTypeName4 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName4", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute__this_EntityTypeName5 {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute__this_EntityTypeName5", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute_caption {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_caption", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute_errorMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListProcessor__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string WordListTypeConverter__Convert {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert", resourceCulture);
            }
        }
        
        public static string WordListTypeConverter__Convert2 {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert2", resourceCulture);
            }
        }
        
        public static string WordListTypeConverter__Convert3 {
            get {
                return ResourceManager.GetString("WordListTypeConverter__Convert3", resourceCulture);
            }
        }
        
        public static string WordListViewCoordinator__NewOpenWordList__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("WordListViewCoordinator__NewOpenWordList__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        public static string WordListViewModel__AddToStopList_Clicked__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__AddToStopList_Clicked__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordListViewModel__CommentChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__CommentChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordListViewModel__ListTypeChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__ListTypeChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordListViewModel__NameChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordListViewModel__NameChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordListViewModel__SetContextMenu__item_Header {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string WordListViewModel__SetContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string WordListViewModel__SetContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header3", resourceCulture);
            }
        }
        
        public static string WordListViewModel__SetContextMenu__item_Header4 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_Header4", resourceCulture);
            }
        }
        
        public static string WordListViewModel__SetContextMenu__item_ToolTip2 {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__item_ToolTip2", resourceCulture);
            }
        }
        
        public static string WordListViewModel__SetContextMenu__main_Header {
            get {
                return ResourceManager.GetString("WordListViewModel__SetContextMenu__main_Header", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__DetermineTitle {
            get {
                return ResourceManager.GetString("WordListViewModel2__DetermineTitle", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__ExportWordList_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__ExportWordList_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__ExportWordList_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__ExportWordList_Execute__meta_Title {
            get {
                return ResourceManager.GetString("WordListViewModel2__ExportWordList_Execute__meta_Title", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__GetReportCountDescription__title {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__GetReportCountDescription__title2 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title2", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__GetReportCountDescription__title3 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title3", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__GetReportCountDescription__title4 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title4", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__GetReportCountDescription__title5 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title5", resourceCulture);
            }
        }
        
        public static string WordListViewModel2__GetReportCountDescription__title6 {
            get {
                return ResourceManager.GetString("WordListViewModel2__GetReportCountDescription__title6", resourceCulture);
            }
        }
        
        public static string WordViewModel__CommentChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__CommentChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordViewModel__IsEnabledChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__IsEnabledChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordViewModel__IsRegularExpressionChanged__errorTerm {
            get {
                return ResourceManager.GetString("WordViewModel__IsRegularExpressionChanged__errorTerm", resourceCulture);
            }
        }
        
        public static string WordViewModel__IsRegularExpressionChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__IsRegularExpressionChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordViewModel__TextChanged__errorTerm {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm", resourceCulture);
            }
        }
        
        public static string WordViewModel__TextChanged__errorTerm2 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm2", resourceCulture);
            }
        }
        
        public static string WordViewModel__TextChanged__errorTerm3 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__errorTerm3", resourceCulture);
            }
        }
        
        public static string WordViewModel__TextChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string WordViewModel__TextChanged__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Execute_undoTitle2", resourceCulture);
            }
        }
        
        public static string WordViewModel__TextChanged__Warn_caption {
            get {
                return ResourceManager.GetString("WordViewModel__TextChanged__Warn_caption", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_4", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_4", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_4", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_3", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_4", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteAgreementMetric {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteAgreementMetric", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteAgreementMetrics__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteAgreementMetrics__sheet", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteAllSemanticDomainMetrics__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteAllSemanticDomainMetrics__sheet", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteDocumentLabel__content {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteDocumentLabel__content", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteDocumentLabel__content2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteDocumentLabel__content2", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteLegend {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteLegend", resourceCulture);
            }
        }
        
        public static string XMLReportGenerator__WriteLegend__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteLegend__sheet", resourceCulture);
            }
        }
    }
}
