namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_es {
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteGroupItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__RenumberDocumentsCommand_Execute {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberDocumentsCommand_Execute", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__RenumberDocumentsCommand_Execute2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberDocumentsCommand_Execute2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__RenumberDocumentsCommand_Execute3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberDocumentsCommand_Execute3", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__RenumberQuotationsCommand_Execute {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberQuotationsCommand_Execute", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__RenumberQuotationsCommand_Execute2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberQuotationsCommand_Execute2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__RenumberQuotationsCommand_Execute3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__RenumberQuotationsCommand_Execute3", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__SetGlobalDocumentFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__WordCruncherTitle__label {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__WordCruncherTitle__label2 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label2", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__WordCruncherTitle__label3 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label3", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__WordCruncherTitle__label4 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label4", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__WordCruncherTitle__label5 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__WordCruncherTitle__label5", resourceCulture);
            }
        }
        
        public static string DocumentViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("DocumentViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string DocumentViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("DocumentViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string DocumentVM__binding_StringFormat {
            get {
                return ResourceManager.GetString("DocumentVM__binding_StringFormat", resourceCulture);
            }
        }
        
        public static string DoNothingAuthenticationStrategy__Authenticate__Notify_text {
            get {
                return ResourceManager.GetString("DoNothingAuthenticationStrategy__Authenticate__Notify_text", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__message3 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__message3", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__message4 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__message4", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__pattern5 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__pattern5", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__pattern6 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__pattern6", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__pattern7 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__pattern7", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__pattern8 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__pattern8", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__title3 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__title3", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Client_DownloadFileCompleted__title4 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Client_DownloadFileCompleted__title4", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetLanguage__language10 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetLanguage__language10", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetLanguage__language11 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetLanguage__language11", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetLanguage__language12 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetLanguage__language12", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetLanguage__language7 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetLanguage__language7", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetLanguage__language8 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetLanguage__language8", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetLanguage__language9 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetLanguage__language9", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetModelTerm__modelType4 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetModelTerm__modelType4", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetModelTerm__modelType5 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetModelTerm__modelType5", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__GetModelTerm__modelType6 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__GetModelTerm__modelType6", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__InitializeProperties__pattern {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__InitializeProperties__pattern", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__InitializeProperties__pattern2 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__InitializeProperties__pattern2", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__InitializeProperties__pattern4 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__InitializeProperties__pattern4", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__InitializeProperties__pattern5 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__InitializeProperties__pattern5", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__InitializeProperties__pattern6 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__InitializeProperties__pattern6", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__UninstallModel_Execute__pattern {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__UninstallModel_Execute__pattern", resourceCulture);
            }
        }
        
        public static string DuplicateProject__SaveAs {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs", resourceCulture);
            }
        }
        
        public static string DuplicateProject__SaveAs2 {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs2", resourceCulture);
            }
        }
        
        public static string DuplicateProject__SaveAs3 {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs3", resourceCulture);
            }
        }
        
        public static string DuplicateProject__SaveAs4 {
            get {
                return ResourceManager.GetString("DuplicateProject__SaveAs4", resourceCulture);
            }
        }
        
        public static string DuplicateProject__SetPassword {
            get {
                return ResourceManager.GetString("DuplicateProject__SetPassword", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__changeRelationItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__changeRelationItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__coocItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__coocItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__copyItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__copyItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__cutLinkItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__cutLinkItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__deleteItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__deleteItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__editCommentItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__editCommentItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__editCommentItem__Header2 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__editCommentItem__Header2", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__flipLinkItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__flipLinkItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__groupItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__groupItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__Header3 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__Header3", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__Header4 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__Header4", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__Header5 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__Header5", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__Header6 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__Header6", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__Header7 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__Header7", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__Header8 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__Header8", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__importItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__importItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__openNetworkItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__openNetworkItem__Header", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__openNetworkItem__Header2 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__openNetworkItem__Header2", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__openNetworkItem__Header3 {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__openNetworkItem__Header3", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Mode_PopulateItemContextMenu__renameCommentItem__Header {
            get {
                return ResourceManager.GetString("EditorInputManager__Mode_PopulateItemContextMenu__renameCommentItem__Header", resourceCulture);
            }
        }
        
        public static string EditorVM__ChangeTagColor__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__ChangeTagColor__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__CreateAdHocNetworkView__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__CreateAdHocNetworkView__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__CreateCodeCodeLink__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__CreateCodeCodeLink__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__CreateCodeCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__CreateCodeCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__CreateGroupFromSelectedCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__CreateGroupFromSelectedCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__CreateHyperlink__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__CreateHyperlink__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__CreateMemoCommand_Execute__baseName {
            get {
                return ResourceManager.GetString("EditorVM__CreateMemoCommand_Execute__baseName", resourceCulture);
            }
        }
        
        public static string EditorVM__CreateMemoCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__CreateMemoCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__DuplicateTagsCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__DuplicateTagsCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__Flip__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__Flip__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportCooccurringCodes__caption {
            get {
                return ResourceManager.GetString("EditorVM__ImportCooccurringCodes__caption", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportCooccurringCodes__success {
            get {
                return ResourceManager.GetString("EditorVM__ImportCooccurringCodes__success", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportCooccurringCodes__undoText {
            get {
                return ResourceManager.GetString("EditorVM__ImportCooccurringCodes__undoText", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportEntities__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__ImportEntities__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__cancel {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__cancel", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__caption {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__caption", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__error {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__error", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__save {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__save", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__success {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__success", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__undoText {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__undoText", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string EditorVM__ImportNeighbors__wu_AsyncClient_StatusText2 {
            get {
                return ResourceManager.GetString("EditorVM__ImportNeighbors__wu_AsyncClient_StatusText2", resourceCulture);
            }
        }
        
        public static string EditorVM__MoveToBackCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__MoveToBackCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__MoveToFrontCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__MoveToFrontCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__OpenRelationTypeEditorCommand_Executed__Caption {
            get {
                return ResourceManager.GetString("EditorVM__OpenRelationTypeEditorCommand_Executed__Caption", resourceCulture);
            }
        }
        
        public static string EditorVM__PrintCommand_Execute__Error_caption {
            get {
                return ResourceManager.GetString("EditorVM__PrintCommand_Execute__Error_caption", resourceCulture);
            }
        }
        
        public static string EditorVM__PrintCommand_Execute__Error_text {
            get {
                return ResourceManager.GetString("EditorVM__PrintCommand_Execute__Error_text", resourceCulture);
            }
        }
        
        public static string EditorVM__RemoveFromView__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__RemoveFromView__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__RemoveTagColor__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditorVM__RemoveTagColor__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EditorVM__SaveModelBounds__undoText {
            get {
                return ResourceManager.GetString("EditorVM__SaveModelBounds__undoText", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__UpdateEmail {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmail", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__UpdateEmail2 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmail2", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__UpdateEmailLabel__label {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmailLabel__label", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__UpdateEmailLabel__label2 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateEmailLabel__label2", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__UpdateErrorField__this_ValidationErrorText_Text {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__UpdateErrorField__this_ValidationErrorText_Text", resourceCulture);
            }
        }
        
        public static string EnableIcrModeDialog__EnableIcr_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__EnableIcr_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__BuildDocumentFormatString__name {
            get {
                return ResourceManager.GetString("EndnoteImportControl__BuildDocumentFormatString__name", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__BuildDocumentFormatString__name2 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__BuildDocumentFormatString__name2", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__BuildDocumentFormatString__name3 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__BuildDocumentFormatString__name3", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Select_EndnoteExportFile__filter {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Select_EndnoteExportFile__filter", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Select_EndnoteExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Select_EndnoteExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__AddImportDocumentCommands__item_Header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__AddImportDocumentCommands__item_Header", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__AddImportDocumentCommands__item_Header2 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__AddImportDocumentCommands__item_Header2", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__AddImportDocumentCommands__item_Header3 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__AddImportDocumentCommands__item_Header3", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__AddImportDocumentCommands__item_Header4 {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__AddImportDocumentCommands__item_Header4", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__AddImportDocumentCommands__mainItem_Header {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__AddImportDocumentCommands__mainItem_Header", resourceCulture);
            }
        }
    }
}
