namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings {
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title2", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title3", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title4", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title5", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title6 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title6", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header10 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header10", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header2", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header3", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header4", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header5", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header8 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header8", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header9 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header9", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu3", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu4", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__DeleteQuotationMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__DeleteQuotationMenuItem__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__EditCommentMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__EditCommentMenuItem__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__LinkSourceMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__LinkSourceMenu__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__LinkTargetMenu__relationItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__LinkTargetMenu__relationItem_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__ListQuotationMenuItem__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ListQuotationMenuItem__item_Header2", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__ListQuotations_Execute__Caption {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ListQuotations_Execute__Caption", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__OpenInNetworkViewMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenInNetworkViewMenuItem__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__OpenLinkContextMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenLinkContextMenu__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__OpenManagerMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenManagerMenuItem__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__OpenNetworkMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenNetworkMenuItem__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__RenameQuotationMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__RenameQuotationMenuItem__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__ShowLinksMenuItem__linkItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ShowLinksMenuItem__linkItem_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__ShowSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ShowSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        internal static string StandardDocumentBusinessLogic__UnlinkMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__UnlinkMenuItem__item_Header", resourceCulture);
            }
        }
        internal static string StopwordListCoordinator__NewStopwordListEditor__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("StopwordListCoordinator__NewStopwordListEditor__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        internal static string StopwordListEditor__AskForResolveConflict__content {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__content", resourceCulture);
            }
        }
        internal static string StopwordListEditor__AskForResolveConflict__main {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__main", resourceCulture);
            }
        }
        internal static string StopwordListEditor__AskForResolveConflict__option1 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option1", resourceCulture);
            }
        }
        internal static string StopwordListEditor__AskForResolveConflict__option2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__AskForResolveConflict__option3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option3", resourceCulture);
            }
        }
        internal static string StopwordListEditor__AskForResolveConflict__option4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option4", resourceCulture);
            }
        }
        internal static string StopwordListEditor__AskForResolveConflict__title {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__title", resourceCulture);
            }
        }
        internal static string StopwordListEditor__CreateNewWordList__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_caption", resourceCulture);
            }
        }
        internal static string StopwordListEditor__CreateNewWordList__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_savingChangesText", resourceCulture);
            }
        }
        internal static string StopwordListEditor__CreateNewWordList__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_undoTitle", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DeleteWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__caption", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DeleteWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__caption2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DeleteWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__success", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DeleteWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__success2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DeleteWords__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_caption", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DeleteWords__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_savingChangesText", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DeleteWords__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_undoTitle", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DuplicateWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__caption", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DuplicateWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__caption2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DuplicateWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__success", resourceCulture);
            }
        }
        internal static string StopwordListEditor__DuplicateWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__success2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__EnableDisableWords__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__caption", resourceCulture);
            }
        }
        internal static string StopwordListEditor__EnableDisableWords__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__caption2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__EnableDisableWords__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__success", resourceCulture);
            }
        }
        internal static string StopwordListEditor__EnableDisableWords__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__success2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ExportWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__caption", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ExportWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__caption2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ExportWordList__filter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__filter", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ExportWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__success", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ExportWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__success2", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ImportWordLists__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_caption", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ImportWordLists__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_savingChangesText", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ImportWordLists__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_undoTitle", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ImportWordLists__filter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__filter", resourceCulture);
            }
        }
        internal static string StopwordListEditor__ImportWordLists_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        internal static string SummaryMoveLibraryPageViewModel__get_ConfirmTerm {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_ConfirmTerm", resourceCulture);
            }
        }
        internal static string SummaryMoveLibraryPageViewModel__get_CopyOrMove {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_CopyOrMove", resourceCulture);
            }
        }
        internal static string SummaryMoveLibraryPageViewModel__get_CopyOrMove2 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_CopyOrMove2", resourceCulture);
            }
        }
        internal static string SummaryMoveLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        internal static string SummaryMoveLibraryPageViewModel__get_SourceLibraryLocation {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_SourceLibraryLocation", resourceCulture);
            }
        }
        internal static string SummaryMoveLibraryPageViewModel__get_TargetLibraryLocation {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_TargetLibraryLocation", resourceCulture);
            }
        }
        internal static string SummaryNewLibraryPageViewModel__get_LibraryLocation {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageViewModel__get_LibraryLocation", resourceCulture);
            }
        }
        internal static string SummaryNewLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        internal static string SummaryOpenLibraryPageViewModel__get_LibraryLocation {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageViewModel__get_LibraryLocation", resourceCulture);
            }
        }
        internal static string SummaryOpenLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        internal static string SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText", resourceCulture);
            }
        }
        internal static string SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText2 {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText2", resourceCulture);
            }
        }
        internal static string TagGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("TagGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        internal static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        internal static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        internal static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        internal static string TagGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("TagGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        internal static string TagGroupsManager__ExcelExport_Execute__defaults2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__ExcelExport_Execute__defaults2", resourceCulture);
            }
        }
        internal static string TagGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("TagGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        internal static string TagGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("TagGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetExelExportDefinitions {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetExelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        internal static string TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu10", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu11", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu12", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu13", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("TagGroupViewModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        internal static string TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        internal static string TagList__DefaultItemAction__Caption {
            get {
                return ResourceManager.GetString("TagList__DefaultItemAction__Caption", resourceCulture);
            }
        }
        internal static string TagModelList__DefaultItemAction__Caption {
            get {
                return ResourceManager.GetString("TagModelList__DefaultItemAction__Caption", resourceCulture);
            }
        }
        internal static string TagQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("TagQueryViewModel__this__Name", resourceCulture);
            }
        }
        internal static string TagsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("TagsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        internal static string TagsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("TagsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        internal static string TagsManager__ImportCodebook__Error_caption {
            get {
                return ResourceManager.GetString("TagsManager__ImportCodebook__Error_caption", resourceCulture);
            }
        }
        internal static string TagsManager__ImportCodebook__errorText {
            get {
                return ResourceManager.GetString("TagsManager__ImportCodebook__errorText", resourceCulture);
            }
        }
        internal static string TagsManager__OpenRedundantCodingsAnalyzer {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer", resourceCulture);
            }
        }
        internal static string TagsManager__OpenRedundantCodingsAnalyzer__Caption {
            get {
                return ResourceManager.GetString("TagsManager__OpenRedundantCodingsAnalyzer__Caption", resourceCulture);
            }
        }
    }
}
