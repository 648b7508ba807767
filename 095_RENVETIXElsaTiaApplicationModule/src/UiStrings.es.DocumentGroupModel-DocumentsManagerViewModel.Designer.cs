namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_es {
        
        public static string DocumentGroupModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string DocumentGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("DocumentGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        public static string DocumentGroupResultViewModel__this_ErrorText {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__this_ErrorText", resourceCulture);
            }
        }
        
        public static string DocumentGroupResultViewModel__this_ErrorText2 {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__this_ErrorText2", resourceCulture);
            }
        }
        
        public static string DocumentGroupResultViewModel__this_ErrorText3 {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__this_ErrorText3", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__ExcelExport_Execute__key {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__ExcelExport_Execute__key2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__ExcelExport_Execute__key4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__key4", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__ExcelExport_Execute__report__ctor_GroupExcelReport {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__ExcelExport_Execute__report__ctor_GroupExcelReport", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__CompleteDocumentGroupsExportParameters__saveParameters__DialogTitle {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__CompleteDocumentGroupsExportParameters__saveParameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_errorMessage {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ExportDocumentGroups__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__FileFilter {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__FileFilter", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_errorMessage {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__ImportDocumentGroups__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__QueryDocumentGroupsImportParameters__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__QueryDocumentGroupsImportParameters__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__Convert {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__Convert", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__Location {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__Location", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__Location2 {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__Location2", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__MediumLocation {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__MediumLocation2 {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation2", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__MediumLocation3 {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation3", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__MediumLocation4 {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__MediumLocation4", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__GetMediumType__media_type {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__GetMediumType__media_type2 {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type2", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__GetMediumType__media_type3 {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type3", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__GetMediumType__media_type4 {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type4", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__GetMediumType__media_type5 {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type5", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__GetMediumType__media_type6 {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type6", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__GetMediumType__media_type7 {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__GetMediumType__media_type7", resourceCulture);
            }
        }
        
        public static string DocumentRelevance_VirtualCode__get_Name {
            get {
                return ResourceManager.GetString("DocumentRelevance_VirtualCode__get_Name", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("DocumentsBrowser__InitializeFilters__criterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair {
            get {
                return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair", resourceCulture);
            }
        }
        
        public static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title {
            get {
                return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__fileDialog_Title", resourceCulture);
            }
        }
        
        public static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg {
            get {
                return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair__msg", resourceCulture);
            }
        }
        
        public static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2 {
            get {
                return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3 {
            get {
                return ResourceManager.GetString("DocumentsManager__AskForDocumentSourceReplacementFileAndRepair3", resourceCulture);
            }
        }
        
        public static string DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder {
            get {
                return ResourceManager.GetString("DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder", resourceCulture);
            }
        }
        
        public static string DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2 {
            get {
                return ResourceManager.GetString("DocumentsManager__AskForExportDocumentsContentSavePath__choosenFolder2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("DocumentsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        public static string DocumentsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("DocumentsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        public static string DocumentsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___ {
            get {
                return ResourceManager.GetString("DocumentsManager__this_ReportTexts_ReportTitle_ReportType_SimpleList_ToString___", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ClearGlobalDocumentFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGISDocument_Execute {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGISDocument_Execute2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGISDocument_Execute3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute3", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGISDocument_Execute4 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGISDocument_Execute4", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGroupingList {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGroupingList2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGroupingList3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList3", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGroupingList4 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList4", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGroupingList5 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList5", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGroupingList6 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList6", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateGroupingList7 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateGroupingList7", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateHitListTitle {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__CreateTextDocument_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__CreateTextDocument_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__DeleteCodingsCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__DeleteCodingsCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__DuplicateDocument_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExcelExport_Execute__key {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExcelExport_Execute__key2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExcelExport_Execute__key4 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__key4", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExportDocument_Error__message {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocument_Error__message", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExportDocument_Error__title {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocument_Error__title", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExportDocumentContent__wu_AsyncClient_StatusText__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocumentContent__wu_AsyncClient_StatusText__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExportDocumentsContent__wu_AsyncClient_StatusText__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExportDocumentsContent__wu_AsyncClient_StatusText__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExtractValidDocuments__Warn_caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExtractValidDocuments__Warn_caption", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__ExtractValidDocuments__warningTextBuilder__ctor_StringBuilder {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__ExtractValidDocuments__warningTextBuilder__ctor_StringBuilder", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
    }
}
