namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    using System;
    
    
    internal partial class UiStrings_ts {
        
        /// <summary>
        ///   Looks up a localized string similar to Memos.
        /// </summary>
        internal static string MainRibbon__OpenMemosManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemosManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Groups.
        /// </summary>
        internal static string MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Views.
        /// </summary>
        internal static string MainRibbon__OpenNetworkViewsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Explorer.
        /// </summary>
        internal static string MainRibbon__OpenObjectExplorerManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenObjectExplorerManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotations.
        /// </summary>
        internal static string MainRibbon__OpenQuotationManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenQuotationManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relations.
        /// </summary>
        internal static string MainRibbon__OpenRelationTypeEditor_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenRelationTypeEditor_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag Groups.
        /// </summary>
        internal static string MainRibbon__OpenTagGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes.
        /// </summary>
        internal static string MainRibbon__OpenTagsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you would like to undo your previous unsaved changes?.
        /// </summary>
        internal static string MainRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo.
        /// </summary>
        internal static string MainRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redo.
        /// </summary>
        internal static string MainRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo.
        /// </summary>
        internal static string MainRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Problem.
        /// </summary>
        internal static string MainRibbon__ReportProblem_Click {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for reporting the problem. We will fix it as soon as possible.
        /// </summary>
        internal static string MainRibbon__ReportProblem_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click__ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How to Report a Problem.
        /// </summary>
        internal static string MainRibbon__ReportProblem_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to data/ReportProblem.
        /// </summary>
        internal static string MainRibbon__ReportProblem_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Problem....
        /// </summary>
        internal static string MainRibbon__ReportProblem_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for the suggestion. We will review it as soon as possible.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click__ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How to Submit a Suggestion.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to data/Suggestion.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot open the default e-mail programm. Please send your suggestion manually to: contact.
        /// </summary>
        internal static string MainRibbon__SendSuggestion_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Support.
        /// </summary>
        internal static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot open the Remote Support website. Please go to the Remote Support website manually..
        /// </summary>
        internal static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Argument can&apos;t be null. (search term).
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Manager.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No manager opened.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute__Caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inform.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please open an Explorer that supports this feature first..
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute__message {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search for Items.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string MainRibbon__TextSearch_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected group has one or more dependencies. Therefore, this group will not be deleted..
        /// </summary>
        internal static string Manager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} group(s) have one or more dependencies. Therefore, these groups were not deleted..
        /// </summary>
        internal static string Manager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Deleted.
        /// </summary>
        internal static string Manager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Deleted.
        /// </summary>
        internal static string Manager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Administration.
        /// </summary>
        internal static string ManagerHelper__OpenUserManager__parameters__Caption {
            get {
                return ResourceManager.GetString("ManagerHelper__OpenUserManager__parameters__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network View Groups Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Views Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Explorer.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Primary Document Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotations Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relation Types Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag Groups Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags Manager.
        /// </summary>
        internal static string ManagerViewModel__CreateHitListTitle__title9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The network view owns a group..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The quotation is alone or owns a child..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term10 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The relation is of the selected type..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term11 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tag is alone, is relevance or reason..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term12 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tag group owns a group..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term13 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo doesn’t own a group..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The network view owns no group..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The object is alone or owns a child..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The primary document doesn’t own a quotation..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The quotation owns no group..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The relation is codelink..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tag group owns no group..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The tag is a Category..
        /// </summary>
        internal static string ManagerViewModel__GetScopeTerm__term9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Argument can&apos;t be null. (search term).
        /// </summary>
        internal static string ManagerViewModel__TextSearch_Execute {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inform.
        /// </summary>
        internal static string ManagerViewModel__TextSearch_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please open a Manager that supports this feature first..
        /// </summary>
        internal static string ManagerViewModel__TextSearch_Execute__message {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search for Items.
        /// </summary>
        internal static string ManagerViewModel__TextSearch_Execute__parameters_Caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__parameters_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NameDefinition &apos;{0}&apos;.
        /// </summary>
        internal static string ManagerViewModel__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NameDefinition.
        /// </summary>
        internal static string ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string ManagerViewModelBase__Export_Error__message {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export_Error__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Failed.
        /// </summary>
        internal static string ManagerViewModelBase__Export_Error__title {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export_Error__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti is saving the changes..
        /// </summary>
        internal static string ManagerViewModelBase__ExportExcel__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Export.
        /// </summary>
        internal static string ManagerViewModelBase__ExportExcel__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags that are at least coded once....
        /// </summary>
        internal static string ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags with a specific group owner....
        /// </summary>
        internal static string ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags with specific group owner(s)....
        /// </summary>
        internal static string ManagerViewModelBase__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GetCommentDefinition.
        /// </summary>
        internal static string ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creation Date.
        /// </summary>
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creator.
        /// </summary>
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Modification Date.
        /// </summary>
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modifier.
        /// </summary>
        internal static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items with hyperlinks to loaded quotations are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items without quotation hyperlinks are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items with user-defined background colors are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items without user-defined background colors are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commented items are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncommented items are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items created or modified by: .
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items not created or modified by: .
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items created or modified this week are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items not created or modified this week are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items created or modified today are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items not created or modified today are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only codes are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes are not included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only free codes are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes are not included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only smart codes are included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes are not included..
        /// </summary>
        internal static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear search for &apos;{0}&apos;.
        /// </summary>
        internal static string MatchConverter__Convert__matchName {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to explanatory text encountered.
        /// </summary>
        internal static string MatchConverter__Convert__matchName2 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} date match.
        /// </summary>
        internal static string MatchConverter__Convert__matchName3 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to name match.
        /// </summary>
        internal static string MatchConverter__Convert__matchName4 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to text match.
        /// </summary>
        internal static string MatchConverter__Convert__matchName5 {
            get {
                return ResourceManager.GetString("MatchConverter__Convert__matchName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo contents have been saved..
        /// </summary>
        internal static string MemoContentsControl__SaveContentsWorker {
            get {
                return ResourceManager.GetString("MemoContentsControl__SaveContentsWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Memo Contents.
        /// </summary>
        internal static string MemoContentsControl__this_DescriptionTitle {
            get {
                return ResourceManager.GetString("MemoContentsControl__this_DescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        internal static string MemoGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("MemoGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Memo Group.
        /// </summary>
        internal static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo group has been duplicated..
        /// </summary>
        internal static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Group.
        /// </summary>
        internal static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo memo group export.
        /// </summary>
        internal static string MemoGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("MemoGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo group has one or more members. Therefore, this group will not be deleted..
        /// </summary>
        internal static string MemoGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} group(s) have one or more members. Therefore, these groups were not deleted..
        /// </summary>
        internal static string MemoGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected memo was added to the group..
        /// </summary>
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected memos were added to the group..
        /// </summary>
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Memo to Group.
        /// </summary>
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Memos to Group.
        /// </summary>
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Memo to Group.
        /// </summary>
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Memos to Group.
        /// </summary>
        internal static string MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected memo was removed from your Project..
        /// </summary>
        internal static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected memos were removed from your Project..
        /// </summary>
        internal static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Memo.
        /// </summary>
        internal static string MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo Group Manager.
        /// </summary>
        internal static string MemoGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GetExcelExportDefinitions.
        /// </summary>
        internal static string MemoGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Id.
        /// </summary>
        internal static string MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memos in Group.
        /// </summary>
        internal static string MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memo was removed from the group..
        /// </summary>
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The memos were removed from the group..
        /// </summary>
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Memo from Group.
        /// </summary>
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Memos from Group.
        /// </summary>
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Memo from Group.
        /// </summary>
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Memos from Group.
        /// </summary>
        internal static string MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contents....
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename....
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name, Comments, ....
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu__item_Header3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__item_Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Quotations to Group Memo.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Quotations from Group Memo.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Codings.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Codings.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Groundings.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Groundings.
        /// </summary>
        internal static string MemoGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("MemoGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
    }
}
