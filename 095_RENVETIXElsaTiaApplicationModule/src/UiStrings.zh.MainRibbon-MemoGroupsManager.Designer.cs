namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_zh {
        
        public static string MainRibbon__ImportCodebook_Execute__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__Error_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportCodebook_Execute__errorText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__errorText", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportCodes_Executed__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportCodes_Executed__Error_caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption2", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportCodes_Executed__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_text", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportCodes_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportCodes_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportEndnote_Error__message {
            get {
                return ResourceManager.GetString("MainRibbon__ImportEndnote_Error__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportEndnote_Error__title {
            get {
                return ResourceManager.GetString("MainRibbon__ImportEndnote_Error__title", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportFromEndnote_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportFromEndnote_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportFromEndnote_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportFromEndnote_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportSurveyFromExcel_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportSurveyFromExcel_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportSurveyFromExcel_Execute__message {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportSurveyFromExcel_Execute__Warn_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__Warn_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ImportSurveyFromExcel_Execute__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string MainRibbon__InterCoderAgreement_Click__parameters__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("MainRibbon__InterCoderAgreement_Click__parameters__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenCodeCooccurrenceTable_Executed__parameters_Title {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCooccurrenceTable_Executed__parameters_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenCodeForestManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeForestManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenDocumentGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenDocumentsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentsManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenLinkManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLinkManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenMemoGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemoGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenMemosManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemosManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenNetworkViewsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewsManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenObjectExplorerManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenObjectExplorerManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenQuotationManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenQuotationManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenRelationTypeEditor_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenRelationTypeEditor_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenTagGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenTagsDocumentsTable_Executed__parameters_Title {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsDocumentsTable_Executed__parameters_Title", resourceCulture);
            }
        }
        
        public static string MainRibbon__OpenTagsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        public static string MainRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        public static string MainRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        public static string MainRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        
        public static string MainRibbon__ReportProblem_Click {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click", resourceCulture);
            }
        }
        
        public static string MainRibbon__ReportProblem_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click__ok", resourceCulture);
            }
        }
        
        public static string MainRibbon__ReportProblem_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click2", resourceCulture);
            }
        }
        
        public static string MainRibbon__ReportProblem_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click3", resourceCulture);
            }
        }
        
        public static string MainRibbon__ReportProblem_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click4", resourceCulture);
            }
        }
        
        public static string MainRibbon__ReportResults__Warn_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ReportResults__Warn_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ReportResults__Warn_text {
            get {
                return ResourceManager.GetString("MainRibbon__ReportResults__Warn_text", resourceCulture);
            }
        }
        
        public static string MainRibbon__ResetEvernoteAccountCommand_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ResetEvernoteAccountCommand_Execute__Inform_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__ResetEvernoteAccountCommand_Execute__message {
            get {
                return ResourceManager.GetString("MainRibbon__ResetEvernoteAccountCommand_Execute__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__ResetEvernoteAccountCommand_Execute__message2 {
            get {
                return ResourceManager.GetString("MainRibbon__ResetEvernoteAccountCommand_Execute__message2", resourceCulture);
            }
        }
        
        public static string MainRibbon__SendSuggestion_Click {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click", resourceCulture);
            }
        }
        
        public static string MainRibbon__SendSuggestion_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click__ok", resourceCulture);
            }
        }
        
        public static string MainRibbon__SendSuggestion_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click2", resourceCulture);
            }
        }
        
        public static string MainRibbon__SendSuggestion_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click3", resourceCulture);
            }
        }
        
        public static string MainRibbon__SendSuggestion_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click4", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartImport__message {
            get {
                return ResourceManager.GetString("MainRibbon__StartImport__message", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartImport__parameters_UndoName {
            get {
                return ResourceManager.GetString("MainRibbon__StartImport__parameters_UndoName", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartPipeline__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartPipeline__Execute_errorMessage {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartPipeline__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartPipeline__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text", resourceCulture);
            }
        }
        
        public static string MainRibbon__TextSearch_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute", resourceCulture);
            }
        }
        
        public static string MainRibbon__TextSearch_Execute__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption", resourceCulture);
            }
        }
        
        public static string MainRibbon__TextSearch_Execute__Caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute2", resourceCulture);
            }
        }
        
        public static string MainRibbon__TextSearch_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute3", resourceCulture);
            }
        }
        
        public static string Manager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string Manager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string Manager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        
        public static string Manager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        
        public static string ManagerExportResult__ReportAsposeException__pattern {
            get {
                return ResourceManager.GetString("ManagerExportResult__ReportAsposeException__pattern", resourceCulture);
            }
        }
        
        public static string ManagerHelper__OpenUserManager__parameters__Caption {
            get {
                return ResourceManager.GetString("ManagerHelper__OpenUserManager__parameters__Caption", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title2", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title3", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title4", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title5", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title6", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title7", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title8", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__CreateHitListTitle__title9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title9", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term10 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term10", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term11 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term11", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term12 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term12", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term13 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term13", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term2", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term3", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term4", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term5", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term6", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term7", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term8", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__GetScopeTerm__term9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term9", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__TextSearch_Execute {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__TextSearch_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__Inform_caption", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__TextSearch_Execute__message {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__message", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__TextSearch_Execute__parameters_Caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__parameters_Caption", resourceCulture);
            }
        }
        
        public static string ManagerViewModel__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__Export__message {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export__message", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__Export__title {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export__title", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__ExportExcel__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__ExportExcel__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2", resourceCulture);
            }
        }
        
        public static string MarginViewModel__LinkTo__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MarginViewModel__LinkTo__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MarginViewModel__Unlink__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MarginViewModel__Unlink__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MarginViewModel__Unlink__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("MarginViewModel__Unlink__Execute_undoTitle2", resourceCulture);
            }
        }
        
        public static string MemoContentsControl__SaveContentsWorker {
            get {
                return ResourceManager.GetString("MemoContentsControl__SaveContentsWorker", resourceCulture);
            }
        }
        
        public static string MemoContentsControl__this_DescriptionTitle {
            get {
                return ResourceManager.GetString("MemoContentsControl__this_DescriptionTitle", resourceCulture);
            }
        }
        
        public static string MemoGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("MemoGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("MemoGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string MemoGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
    }
}
