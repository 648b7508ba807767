namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings {
        
        internal static string DocumentGroupsManager__AutoCodingCommand_Execute__Inform_text => ResourceManager.GetString("DocumentGroupsManager__AutoCodingCommand_Execute__Inform_text", resourceCulture);

        internal static string DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_caption => ResourceManager.GetString("DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);

        internal static string DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage => ResourceManager.GetString("DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);

        internal static string DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle => ResourceManager.GetString("DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
        
        internal static string DocumentGroupsManager__ExcelExport_Execute__defaults => ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__defaults", resourceCulture);

        internal static string DocumentGroupsManager__ExcelExport_Execute__key => ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key", resourceCulture);

        internal static string DocumentGroupsManager__ExcelExport_Execute__key2 => ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key2", resourceCulture);

        internal static string DocumentGroupsManager__ExcelExport_Execute__key4 => ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key4", resourceCulture);

        internal static string DocumentGroupsManager__ExcelExport_Execute__report__ctor_GroupExcelReport => ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__report__ctor_GroupExcelReport", resourceCulture);
        
        internal static string DocumentGroupsManager__get_NotDeletedGroupReason => ResourceManager.GetString("DocumentGroupsManager__get_NotDeletedGroupReason", resourceCulture);

        internal static string DocumentGroupsManager__get_NotDeletedGroupsReason => ResourceManager.GetString("DocumentGroupsManager__get_NotDeletedGroupsReason", resourceCulture);

        internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption => ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);

        internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 => ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);

        internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success => ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);

        internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 => ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);

        internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText => ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);

        internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 => ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);

        internal static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo => ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);

        internal static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo2 => ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);

        internal static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo3 => ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
        
        internal static string DocumentGroupsManager__GetExcelExportMetaData__meta_Title => ResourceManager.GetString("DocumentGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);

        internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption => ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);

        internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 => ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);

        internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success => ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);

        internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 => ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);

        internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText => ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);

        internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 => ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
        
        internal static string DocumentGroupsTransferHelper__CompleteDocumentGroupsExportParameters__saveParameters__DialogTitle => ResourceManager.GetString("DocumentGroupsTransferHelper__CompleteDocumentGroupsExportParameters__saveParameters__DialogTitle", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_cancelMessage => ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_cancelMessage", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_caption => ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_caption", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_errorMessage => ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_errorMessage", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_successMessage => ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_successMessage", resourceCulture);

        internal static string DocumentGroupsTransferHelper__FileFilter => ResourceManager.GetString("DocumentGroupsTransferHelper__FileFilter", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_cancelMessage => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_cancelMessage", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_caption => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_caption", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_errorMessage => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_errorMessage", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_savingChangesText => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_savingChangesText", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_successMessage => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_successMessage", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_undoTitle => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_undoTitle", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_caption => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_caption", resourceCulture);

        internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_text => ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_text", resourceCulture);

        internal static string DocumentGroupsTransferHelper__QueryDocumentGroupsImportParameters__parameters__DialogTitle => ResourceManager.GetString("DocumentGroupsTransferHelper__QueryDocumentGroupsImportParameters__parameters__DialogTitle", resourceCulture);
        
        internal static string DocumentMediaLocationConverter__Convert => ResourceManager.GetString("DocumentMediaLocationConverter__Convert", resourceCulture);

        internal static string DocumentMediaLocationConverter__Location => ResourceManager.GetString("DocumentMediaLocationConverter__Location", resourceCulture);

        internal static string DocumentMediaLocationConverter__Location2 => ResourceManager.GetString("DocumentMediaLocationConverter__Location2", resourceCulture);

        internal static string DocumentMediaLocationConverter__MediumLocation => ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation", resourceCulture);

        internal static string DocumentMediaLocationConverter__MediumLocation2 => ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation2", resourceCulture);

        internal static string DocumentMediaLocationConverter__MediumLocation3 => ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation3", resourceCulture);
        
        internal static string DocumentMediaTypeConverter__GetMediumType__media_type => ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type", resourceCulture);

        internal static string DocumentMediaTypeConverter__GetMediumType__media_type2 => ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type2", resourceCulture);

        internal static string DocumentMediaTypeConverter__GetMediumType__media_type3 => ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type3", resourceCulture);

        internal static string DocumentMediaTypeConverter__GetMediumType__media_type4 => ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type4", resourceCulture);

        internal static string DocumentMediaTypeConverter__GetMediumType__media_type5 => ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type5", resourceCulture);

        internal static string DocumentMediaTypeConverter__GetMediumType__media_type6 => ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type6", resourceCulture);

        internal static string DocumentMediaTypeConverter__GetMediumType__media_type7 => ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type7", resourceCulture);
        
        internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption => ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);

        internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 => ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);

        internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success => ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);

        internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success2 => ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);

        internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText => ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);

        internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 => ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
        
        internal static string DocumentsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion => ResourceManager.GetString("DocumentsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
        
        internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair => ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair", resourceCulture);

        internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title => ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title", resourceCulture);

        internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg => ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg", resourceCulture);

        internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2 => ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2", resourceCulture);

        internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3 => ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3", resourceCulture);

        internal static string DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder => ResourceManager.GetString("DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder", resourceCulture);

        internal static string DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2 => ResourceManager.GetString("DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2", resourceCulture);

        internal static string DocumentsManager__get_NotDeletedGroupReason => ResourceManager.GetString("DocumentsManager__get_NotDeletedGroupReason", resourceCulture);

        internal static string DocumentsManager__get_NotDeletedGroupsReason => ResourceManager.GetString("DocumentsManager__get_NotDeletedGroupsReason", resourceCulture);

        internal static string DocumentsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ => ResourceManager.GetString("DocumentsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
        
        internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_cancelMessage => ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_cancelMessage", resourceCulture);

        internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_savingChangesText => ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_savingChangesText", resourceCulture);

        internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_successMessage => ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_successMessage", resourceCulture);

        internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_undoTitle => ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_undoTitle", resourceCulture);
        
        internal static string DocumentsManagerViewModel__CreateGISDocument_Execute => ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGISDocument_Execute2 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute2", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGISDocument_Execute3 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute3", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGISDocument_Execute4 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute4", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGroupingList => ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGroupingList2 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList2", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGroupingList3 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList3", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGroupingList4 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList4", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGroupingList5 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList5", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGroupingList6 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList6", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateGroupingList7 => ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList7", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateHitListTitle => ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateHitListTitle2 => ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle2", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateHitListTitle3 => ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle3", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion => ResourceManager.GetString("DocumentsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion => ResourceManager.GetString("DocumentsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateTextDocument_Execute => ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateTextDocument_Execute2 => ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute2", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateTextDocument_Execute3 => ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute3", resourceCulture);

        internal static string DocumentsManagerViewModel__CreateTextDocument_Execute4 => ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute4", resourceCulture);
        
        internal static string DocumentsManagerViewModel__DeleteCodingsCommand_Execute__Execute_undoTitle => ResourceManager.GetString("DocumentsManagerViewModel__DeleteCodingsCommand_Execute__Execute_undoTitle", resourceCulture);

        internal static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_caption => ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_caption", resourceCulture);

        internal static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_successMessage => ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_successMessage", resourceCulture);

        internal static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_undoTitle => ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_undoTitle", resourceCulture);

        internal static string DocumentsManagerViewModel__ExcelExport_Execute__key => ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key", resourceCulture);

        internal static string DocumentsManagerViewModel__ExcelExport_Execute__key2 => ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key2", resourceCulture);

        internal static string DocumentsManagerViewModel__ExcelExport_Execute__key4 => ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key4", resourceCulture);

        internal static string DocumentsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport => ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);

        internal static string DocumentsManagerViewModel__ExcelExport_Execute__result => ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__result", resourceCulture);

        internal static string DocumentsManagerViewModel__ExportDocument_Error__message => ResourceManager.GetString("DocumentsManagerViewModel__ExportDocument_Error__message", resourceCulture);

        internal static string DocumentsManagerViewModel__ExportDocument_Error__title => ResourceManager.GetString("DocumentsManagerViewModel__ExportDocument_Error__title", resourceCulture);

        internal static string DocumentsManagerViewModel__ExportDocumentContent__wu_AsyncClient_StatusText__Execute_caption => ResourceManager.GetString("DocumentsManagerViewModel__ExportDocumentContent__wu_AsyncClient_StatusText__Execute_caption", resourceCulture);

        internal static string DocumentsManagerViewModel__ExportDocumentsContent__wu_AsyncClient_StatusText__Execute_caption => ResourceManager.GetString("DocumentsManagerViewModel__ExportDocumentsContent__wu_AsyncClient_StatusText__Execute_caption", resourceCulture);

        internal static string DocumentsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading => ResourceManager.GetString("DocumentsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);

        internal static string DocumentsManagerViewModel__get_MultipleGroupsUnionFilterHeading => ResourceManager.GetString("DocumentsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);

        internal static string DocumentsManagerViewModel__get_SingleGroupFilterHeading => ResourceManager.GetString("DocumentsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);

        internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 => ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);

        internal static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption => ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);

        internal static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success => ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);

        internal static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText => ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);

        internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption => ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);

        internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 => ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);

        internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success => ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);

        internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 => ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
    }
}
