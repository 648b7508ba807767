namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_id {
        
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
        
        internal static string MainRibbon__ReportProblem_Click {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click", resourceCulture);
            }
        }
        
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
        
        internal static string MainRibbon__SendSuggestion_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__SendSuggestion_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__SendSuggestion_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click4", resourceCulture);
            }
        }
        
        internal static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text", resourceCulture);
            }
        }
        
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
        
        internal static string ManagerHelper__OpenUserManager__parameters__Caption {
            get {
                return ResourceManager.GetString("ManagerHelper__OpenUserManager__parameters__Caption", resourceCulture);
            }
        }
        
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
        
        internal static string ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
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
        
        internal static string MemoGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("MemoGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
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
        
        internal static string MemoGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("MemoGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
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
        
        internal static string MemoGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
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
    }
}
