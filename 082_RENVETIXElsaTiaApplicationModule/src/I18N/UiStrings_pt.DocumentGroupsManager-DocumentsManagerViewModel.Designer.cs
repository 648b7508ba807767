namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
  internal partial class UiStrings_pt {
    
    internal static string DocumentGroupsManager__ExcelExport_Execute__key2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__ExcelExport_Execute__key4 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key4", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__ExcelExport_Execute__report__ctor_GroupExcelReport {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__report__ctor_GroupExcelReport", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__get_NotDeletedGroupReason {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__get_NotDeletedGroupReason", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__get_NotDeletedGroupsReason {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetExcelExportMetaData__meta_Title {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
      get {
        return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__CompleteDocumentGroupsExportParameters__saveParameters__DialogTitle {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__CompleteDocumentGroupsExportParameters__saveParameters__Dia" +
                "logTitle", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_cancelMessage {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_cancelMessage", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_caption {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_caption", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_errorMessage {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_errorMessage", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_successMessage {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_successMessage", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__FileFilter {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__FileFilter", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_cancelMessage {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_cancelMessage", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_caption {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_caption", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_errorMessage {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_errorMessage", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_savingChangesText {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_savingChangesText", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_successMessage {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_successMessage", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_undoTitle {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_undoTitle", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_caption {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_caption", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_text {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Inform_text", resourceCulture);
      }
    }
    
    internal static string DocumentGroupsTransferHelper__QueryDocumentGroupsImportParameters__parameters__DialogTitle {
      get {
        return ResourceManager.GetString("DocumentGroupsTransferHelper__QueryDocumentGroupsImportParameters__parameters__DialogTitl" +
                "e", resourceCulture);
      }
    }
    
    internal static string DocumentMediaLocationConverter__Convert {
      get {
        return ResourceManager.GetString("DocumentMediaLocationConverter__Convert", resourceCulture);
      }
    }
    
    internal static string DocumentMediaLocationConverter__Location {
      get {
        return ResourceManager.GetString("DocumentMediaLocationConverter__Location", resourceCulture);
      }
    }
    
    internal static string DocumentMediaLocationConverter__Location2 {
      get {
        return ResourceManager.GetString("DocumentMediaLocationConverter__Location2", resourceCulture);
      }
    }
    
    internal static string DocumentMediaLocationConverter__MediumLocation {
      get {
        return ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation", resourceCulture);
      }
    }
    
    internal static string DocumentMediaLocationConverter__MediumLocation2 {
      get {
        return ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation2", resourceCulture);
      }
    }
    
    internal static string DocumentMediaLocationConverter__MediumLocation3 {
      get {
        return ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation3", resourceCulture);
      }
    }
    
    internal static string DocumentMediaTypeConverter__GetMediumType__media_type {
      get {
        return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type", resourceCulture);
      }
    }
    
    internal static string DocumentMediaTypeConverter__GetMediumType__media_type2 {
      get {
        return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type2", resourceCulture);
      }
    }
    
    internal static string DocumentMediaTypeConverter__GetMediumType__media_type3 {
      get {
        return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type3", resourceCulture);
      }
    }
    
    internal static string DocumentMediaTypeConverter__GetMediumType__media_type4 {
      get {
        return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type4", resourceCulture);
      }
    }
    
    internal static string DocumentMediaTypeConverter__GetMediumType__media_type5 {
      get {
        return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type5", resourceCulture);
      }
    }
    
    internal static string DocumentMediaTypeConverter__GetMediumType__media_type6 {
      get {
        return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type6", resourceCulture);
      }
    }
    
    internal static string DocumentMediaTypeConverter__GetMediumType__media_type7 {
      get {
        return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type7", resourceCulture);
      }
    }
    
    internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
      get {
        return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
      }
    }
    
    internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
      get {
        return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
      }
    }
    
    internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success {
      get {
        return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
      }
    }
    
    internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
      get {
        return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
      }
    }
    
    internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
      get {
        return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
      }
    }
    
    internal static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
      get {
        return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
      }
    }
    
    internal static string DocumentsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
      get {
        return ResourceManager.GetString("DocumentsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair {
      get {
        return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title {
      get {
        return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg {
      get {
        return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2 {
      get {
        return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3 {
      get {
        return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder {
      get {
        return ResourceManager.GetString("DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2 {
      get {
        return ResourceManager.GetString("DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__get_NotDeletedGroupReason {
      get {
        return ResourceManager.GetString("DocumentsManager__get_NotDeletedGroupReason", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__get_NotDeletedGroupsReason {
      get {
        return ResourceManager.GetString("DocumentsManager__get_NotDeletedGroupsReason", resourceCulture);
      }
    }
    
    internal static string DocumentsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ {
      get {
        return ResourceManager.GetString("DocumentsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_cancelMessage {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_cancelMessage", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_savingChangesText {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_savingChangesText", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_successMessage {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_successMessage", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_undoTitle {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_undoTitle", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGISDocument_Execute {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGISDocument_Execute2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGISDocument_Execute3 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute3", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGISDocument_Execute4 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute4", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGroupingList {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGroupingList2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGroupingList3 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList3", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGroupingList4 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList4", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGroupingList5 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList5", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGroupingList6 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList6", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateGroupingList7 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList7", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateHitListTitle {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateHitListTitle2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateHitListTitle3 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle3", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateTextDocument_Execute {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateTextDocument_Execute2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateTextDocument_Execute3 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute3", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__CreateTextDocument_Execute4 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute4", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__DeleteCodingsCommand_Execute__Execute_undoTitle {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__DeleteCodingsCommand_Execute__Execute_undoTitle", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_caption {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_caption", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_successMessage {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_successMessage", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_undoTitle {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_undoTitle", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExcelExport_Execute__key {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExcelExport_Execute__key2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExcelExport_Execute__key4 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key4", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExcelExport_Execute__result {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExportDocument_Error__message {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocument_Error__message", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExportDocument_Error__title {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocument_Error__title", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExportDocumentContent__wu_AsyncClient_StatusText__Execute_caption {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocumentContent__wu_AsyncClient_StatusText__Execute_capt" +
                "ion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__ExportDocumentsContent__wu_AsyncClient_StatusText__Execute_caption {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocumentsContent__wu_AsyncClient_StatusText__Execute_cap" +
                "tion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__get_SingleGroupFilterHeading {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByU" +
                "serCriterion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByU" +
                "serCriterion2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThi" +
                "sWeekCriterion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThi" +
                "sWeekCriterion2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTod" +
                "ayCriterion", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTod" +
                "ayCriterion2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                "efinition", resourceCulture);
      }
    }
    
    internal static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
      get {
        return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnD" +
                "efinition2", resourceCulture);
      }
    }
  }
}
