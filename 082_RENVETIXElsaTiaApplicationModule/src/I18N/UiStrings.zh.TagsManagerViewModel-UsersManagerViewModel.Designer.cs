namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_zh {
        
        internal static string TagsManagerViewModel__CreateHitListTitle2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__CreateHitListTitle3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateHitListTitle3", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateSearchForGroupsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__CreateSmartCodeSnapshot_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__CreateSmartCodeSnapshot_Execute", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__DeleteCodesCommand_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DeleteCodesCommand_Execute", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__DeleteCodesCommand_Execute2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DeleteCodesCommand_Execute2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__DuplicateCode_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__DuplicateCode_Execute", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExcelExport_Execute__report__ctor_EntityExcelReport", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ExcelExport_Execute__result {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExcelExport_Execute__result", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ExportCode_Error__message {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCode_Error__message", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ExportCode_Error__title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCode_Error__title", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ExportCodes_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ExportCodes_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ExportCodes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ExportCodes_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCri" +
                        "terion", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCri" +
                        "terion2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCr" +
                        "iterion", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCr" +
                        "iterion2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCrit" +
                        "erion", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCrit" +
                        "erion2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetExcelExportDefinitions__definition {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinitio" +
                        "n2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinitio" +
                        "n3", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCode_Error__message {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCode_Error__message", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCode_Error__title {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCode_Error__title", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCodes_Execute__Error_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_caption", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCodes_Execute__Error_caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_caption2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCodes_Execute__Error_text {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Error_text", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCodes_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCodes_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ImportCodes_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ImportCodes_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__MergeCodes_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__MergeCodes_Execute", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__MergeCodings_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__MergeCodings_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__RemoveTagColor {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__RemoveTagColor", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ShowValidationErrors {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ShowValidationErrors", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ShowValidationErrors__term {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ShowValidationErrors__term", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__ShowValidationErrors__term2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ShowValidationErrors__term2", resourceCulture);
            }
        }
        
        internal static string TagsManagerViewModel__SplitCode_Execute {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode_Execute", resourceCulture);
            }
        }
        
        internal static string TargetMovePageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("TargetMovePageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        internal static string TargetMovePageViewModel__NewLocation_Execute__folderName {
            get {
                return ResourceManager.GetString("TargetMovePageViewModel__NewLocation_Execute__folderName", resourceCulture);
            }
        }
        
        internal static string TargetNewPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("TargetNewPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        internal static string TargetNewPageViewModel__NewLocation_Execute__folderName {
            get {
                return ResourceManager.GetString("TargetNewPageViewModel__NewLocation_Execute__folderName", resourceCulture);
            }
        }
        
        internal static string TargetOpenPageViewModel__ExistingLocation_Execute__folderName {
            get {
                return ResourceManager.GetString("TargetOpenPageViewModel__ExistingLocation_Execute__folderName", resourceCulture);
            }
        }
        
        internal static string TargetOpenPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("TargetOpenPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        internal static string TempFolderFullDialog__DiskCleanup_Execute {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__DiskCleanup_Execute", resourceCulture);
            }
        }
        
        internal static string TempFolderFullDialog__SearchInternet_Execute {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__SearchInternet_Execute", resourceCulture);
            }
        }
        
        internal static string TextSearchDialog__PerformSearch__this_StatusText {
            get {
                return ResourceManager.GetString("TextSearchDialog__PerformSearch__this_StatusText", resourceCulture);
            }
        }
        
        internal static string TextSearchDialog__PerformSearch__this_StatusText2 {
            get {
                return ResourceManager.GetString("TextSearchDialog__PerformSearch__this_StatusText2", resourceCulture);
            }
        }
        
        internal static string TextSearchDialog__PerformSearch__this_StatusText3 {
            get {
                return ResourceManager.GetString("TextSearchDialog__PerformSearch__this_StatusText3", resourceCulture);
            }
        }
        
        internal static string TextSearchDialog__ShowCurrentHit__this_StatusText {
            get {
                return ResourceManager.GetString("TextSearchDialog__ShowCurrentHit__this_StatusText", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string TranscriptViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText2 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText2", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText3 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText3", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText4 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText4", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText5 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText5", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText6 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText6", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText7 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText7", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text2 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text" +
                        "2", resourceCulture);
            }
        }
        
        internal static string TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text3 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text" +
                        "3", resourceCulture);
            }
        }
        
        internal static string UndoToolTipConverter__Convert {
            get {
                return ResourceManager.GetString("UndoToolTipConverter__Convert", resourceCulture);
            }
        }
        
        internal static string UndoToolTipConverter__Convert2 {
            get {
                return ResourceManager.GetString("UndoToolTipConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__CheckForUpdates__Error_caption {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_caption", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__CheckForUpdates__Error_caption2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_caption2", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__CheckForUpdates__Error_text {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_text", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__CheckForUpdates__Error_text2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_text2", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__CheckForUpdates__Execute_undoTitle {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__CheckForUpdates__Inform_caption {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Inform_caption", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__CheckForUpdates__Inform_text {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Inform_text", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailable__result {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailable__result", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailable2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailable2", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailable3 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailable3", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker", resourceCulture);
            }
        }
        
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
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__releaseNotesHyperLink {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__releaseNotesHyperLink", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__result {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__result", resourceCulture);
            }
        }
        
        internal static string UpdateCheckHelper__DisplayUpdateAvailableWorker__result__options_FooterText {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__result__options_FooterText", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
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
        
        internal static string UsersManagerViewModel__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCr" +
                        "iterion", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCr" +
                        "iterion2", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeek" +
                        "Criterion", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeek" +
                        "Criterion2", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCri" +
                        "terion", resourceCulture);
            }
        }
        
        internal static string UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCri" +
                        "terion2", resourceCulture);
            }
        }
    }
}
