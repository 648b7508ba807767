namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_zh {
        
        public static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SetGlobalTagFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ShowValidationErrors {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ShowValidationErrors", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ShowValidationErrors__term {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ShowValidationErrors__term", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__ShowValidationErrors__term2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__ShowValidationErrors__term2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_caption2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_caption3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_caption3", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_savingChangesText2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_savingChangesText2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_savingChangesText3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_savingChangesText3", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_undoTitle2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__Execute_undoTitle3 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__Execute_undoTitle3", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__message {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__message", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__message2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__message2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__result__Ask_caption {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__result__Ask_caption2 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__result__Ask_caption2", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__SplitCode__result__Ask_text {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__SplitCode__result__Ask_text", resourceCulture);
            }
        }
        
        public static string TargetMovePageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("TargetMovePageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        public static string TargetMovePageViewModel__NewLocation_Execute__folderName {
            get {
                return ResourceManager.GetString("TargetMovePageViewModel__NewLocation_Execute__folderName", resourceCulture);
            }
        }
        
        public static string TargetNewPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("TargetNewPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        public static string TargetNewPageViewModel__NewLocation_Execute__folderName {
            get {
                return ResourceManager.GetString("TargetNewPageViewModel__NewLocation_Execute__folderName", resourceCulture);
            }
        }
        
        public static string TargetOpenPageViewModel__ExistingLocation_Execute__folderName {
            get {
                return ResourceManager.GetString("TargetOpenPageViewModel__ExistingLocation_Execute__folderName", resourceCulture);
            }
        }
        
        public static string TargetOpenPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("TargetOpenPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        public static string TempFolderFullDialog__DiskCleanup_Execute {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__DiskCleanup_Execute", resourceCulture);
            }
        }
        
        public static string TempFolderFullDialog__SearchInternet_Execute {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__SearchInternet_Execute", resourceCulture);
            }
        }
        
        public static string TextDocumentBusinessLogic__AddCopyToContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TextDocumentBusinessLogic__AddCopyToContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string TextDocumentPrinter__OnStartingToDrawPage__this_WorkClient_StatusText {
            get {
                return ResourceManager.GetString("TextDocumentPrinter__OnStartingToDrawPage__this_WorkClient_StatusText", resourceCulture);
            }
        }
        
        public static string TextDocumentPrinter__PrintDocument__Execute_caption {
            get {
                return ResourceManager.GetString("TextDocumentPrinter__PrintDocument__Execute_caption", resourceCulture);
            }
        }
        
        public static string TextDocumentRibbonTemplates__SearchDocumentCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__SearchDocumentCommand_Execute__Caption", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__EnsureDocumentSaved__workUnit__workUnitContext__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__EnsureDocumentSaved__workUnit__workUnitContext__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__EnsureDocumentSaved__workUnit__workUnitContext__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__EnsureDocumentSaved__workUnit__workUnitContext__Execute_undoTitle2", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__LoadDocumentWorker {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__LoadDocumentWorker", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__LoadDocumentWorker2 {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__LoadDocumentWorker2", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__SaveDocument__workUnit__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__SaveDocument__workUnit__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__SaveDocumentAsync__result__Ask_caption {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__SaveDocumentAsync__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__SaveDocumentAsync__result__Ask_text {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__SaveDocumentAsync__result__Ask_text", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__ShouldCancelUndoOrRedo__message {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__ShouldCancelUndoOrRedo__message", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3__ShouldCancelUndoOrRedo__result {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__ShouldCancelUndoOrRedo__result", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3_CommandsImplementation__RedoBarrier__msg {
            get {
                return ResourceManager.GetString("TextDocumentViewer3_CommandsImplementation__RedoBarrier__msg", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3_CommandsImplementation__RedoBarrier__msg2 {
            get {
                return ResourceManager.GetString("TextDocumentViewer3_CommandsImplementation__RedoBarrier__msg2", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3_CommandsImplementation__UndoBarrier__msg {
            get {
                return ResourceManager.GetString("TextDocumentViewer3_CommandsImplementation__UndoBarrier__msg", resourceCulture);
            }
        }
        
        public static string TextDocumentViewer3_CommandsImplementation__UndoBarrier__msg2 {
            get {
                return ResourceManager.GetString("TextDocumentViewer3_CommandsImplementation__UndoBarrier__msg2", resourceCulture);
            }
        }
        
        public static string TextDocumentViewerPlaceholder3__LoadDocument__this_DocumentName_Text {
            get {
                return ResourceManager.GetString("TextDocumentViewerPlaceholder3__LoadDocument__this_DocumentName_Text", resourceCulture);
            }
        }
        
        public static string TextHostExtensionViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeCommandDisableReason {
            get {
                return ResourceManager.GetString("TextHostExtensionViewModel__UpdateSynchronizeCommandDisableReason__this_SynchronizeComma" +
                        "ndDisableReason", resourceCulture);
            }
        }
        
        public static string TextSearchDialog__PerformSearch__this_StatusText {
            get {
                return ResourceManager.GetString("TextSearchDialog__PerformSearch__this_StatusText", resourceCulture);
            }
        }
        
        public static string TextSearchDialog__PerformSearch__this_StatusText2 {
            get {
                return ResourceManager.GetString("TextSearchDialog__PerformSearch__this_StatusText2", resourceCulture);
            }
        }
        
        public static string TextSearchDialog__PerformSearch__this_StatusText3 {
            get {
                return ResourceManager.GetString("TextSearchDialog__PerformSearch__this_StatusText3", resourceCulture);
            }
        }
        
        public static string TextSearchDialog__ShowCurrentHit__this_StatusText {
            get {
                return ResourceManager.GetString("TextSearchDialog__ShowCurrentHit__this_StatusText", resourceCulture);
            }
        }
        
        public static string TotalsDocument__Export__documentModel__ctor_ExportDocumentModel {
            get {
                return ResourceManager.GetString("TotalsDocument__Export__documentModel__ctor_ExportDocumentModel", resourceCulture);
            }
        }
        
        public static string TranscriptItemViewModel__NewClearTranscriptItem__Name {
            get {
                return ResourceManager.GetString("TranscriptItemViewModel__NewClearTranscriptItem__Name", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string TranscriptViewModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("TranscriptViewModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__BrowseMissingContent__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__BrowseMissingContent__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__Inform_caption {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__Inform_caption", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__message {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__message", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__message2 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__message2", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__message3 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__NotifyMissingEntriesHaveBeenSolved__message3", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__OnAmountOfUnresolvedContentIssuesChanged__this_UnresolvedContentIssueDescription {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__OnAmountOfUnresolvedContentIssuesChanged__this_Unresolv" +
                        "edContentIssueDescription", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__OnAmountOfUnresolvedContentIssuesChanged__this_UnresolvedContentIssueDescription2 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__OnAmountOfUnresolvedContentIssuesChanged__this_Unresolv" +
                        "edContentIssueDescription2", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__OnAmountOfUnresolvedContentIssuesChanged__this_UnresolvedContentIssueDescription3 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__OnAmountOfUnresolvedContentIssuesChanged__this_Unresolv" +
                        "edContentIssueDescription3", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText2 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText2", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText3 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText3", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText4 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText4", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText5 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText5", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText6 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText6", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__errorText7 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__errorText7", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Te" +
                        "xt", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text2 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Te" +
                        "xt2", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Text3 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__ValidateTransferBundleFilename__this_ValidationErrorText_Te" +
                        "xt3", resourceCulture);
            }
        }
        
        public static string TwitterMiner__AuthenticateAsync__failedMessage {
            get {
                return ResourceManager.GetString("TwitterMiner__AuthenticateAsync__failedMessage", resourceCulture);
            }
        }
        
        public static string TwitterMiner__AuthenticateAsync__failedTitle {
            get {
                return ResourceManager.GetString("TwitterMiner__AuthenticateAsync__failedTitle", resourceCulture);
            }
        }
        
        public static string TwitterMiner__AuthenticateAsync__Warn_text {
            get {
                return ResourceManager.GetString("TwitterMiner__AuthenticateAsync__Warn_text", resourceCulture);
            }
        }
        
        public static string TwitterMiner__CreateCodeForCreatorLocation__location {
            get {
                return ResourceManager.GetString("TwitterMiner__CreateCodeForCreatorLocation__location", resourceCulture);
            }
        }
        
        public static string TwitterMiner__CreateCodeForCreatorLocation__location2 {
            get {
                return ResourceManager.GetString("TwitterMiner__CreateCodeForCreatorLocation__location2", resourceCulture);
            }
        }
        
        public static string TwitterMiner__GetAndProcessTweets__Warn_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__GetAndProcessTweets__Warn_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__GetAndProcessTweets__Warn_text {
            get {
                return ResourceManager.GetString("TwitterMiner__GetAndProcessTweets__Warn_text", resourceCulture);
            }
        }
        
        public static string TwitterMiner__GetTweets__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TwitterMiner__GetTweets__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ImportFromTwitterAsync__Warn_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__ImportFromTwitterAsync__Warn_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ImportFromTwitterAsync__Warn_text {
            get {
                return ResourceManager.GetString("TwitterMiner__ImportFromTwitterAsync__Warn_text", resourceCulture);
            }
        }
        
        public static string TwitterMiner__NotConnectedWarning__Warn_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__NotConnectedWarning__Warn_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__NotConnectedWarning__Warn_text {
            get {
                return ResourceManager.GetString("TwitterMiner__NotConnectedWarning__Warn_text", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ProcessTweets__documentName__Execute_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__ProcessTweets__documentName__Execute_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ProcessTweets__Execute_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__ProcessTweets__Execute_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ProcessTweets__Execute_caption2 {
            get {
                return ResourceManager.GetString("TwitterMiner__ProcessTweets__Execute_caption2", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ProcessTweets__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TwitterMiner__ProcessTweets__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ProcessTweets__Warn_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__ProcessTweets__Warn_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ProcessTweets__Warn_text {
            get {
                return ResourceManager.GetString("TwitterMiner__ProcessTweets__Warn_text", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ResetAccountAsync__failedMessage {
            get {
                return ResourceManager.GetString("TwitterMiner__ResetAccountAsync__failedMessage", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ResetAccountAsync__failedTitle {
            get {
                return ResourceManager.GetString("TwitterMiner__ResetAccountAsync__failedTitle", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ResetAccountAsync__res__Ask_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__ResetAccountAsync__res__Ask_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ResetAccountAsync__res__Ask_text {
            get {
                return ResourceManager.GetString("TwitterMiner__ResetAccountAsync__res__Ask_text", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ResetAccountAsync__Warn_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__ResetAccountAsync__Warn_caption", resourceCulture);
            }
        }
        
        public static string TwitterMiner__ResetAccountAsync__Warn_text {
            get {
                return ResourceManager.GetString("TwitterMiner__ResetAccountAsync__Warn_text", resourceCulture);
            }
        }
        
        public static string TwitterMiner__StartListeningToRateLimits__TweetinviEvents_QueryBeforeExecute__Inform_caption {
            get {
                return ResourceManager.GetString("TwitterMiner__StartListeningToRateLimits__TweetinviEvents_QueryBeforeExecute__Inform_capt" +
                        "ion", resourceCulture);
            }
        }
        
        public static string TwitterMiner__StartListeningToRateLimits__TweetinviEvents_QueryBeforeExecute__Inform_text {
            get {
                return ResourceManager.GetString("TwitterMiner__StartListeningToRateLimits__TweetinviEvents_QueryBeforeExecute__Inform_text" +
                        "", resourceCulture);
            }
        }
        
        public static string UndoToolTipConverter__Convert {
            get {
                return ResourceManager.GetString("UndoToolTipConverter__Convert", resourceCulture);
            }
        }
        
        public static string UndoToolTipConverter__Convert2 {
            get {
                return ResourceManager.GetString("UndoToolTipConverter__Convert2", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__CheckForUpdates__Error_caption {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_caption", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__CheckForUpdates__Error_caption2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_caption2", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__CheckForUpdates__Error_text {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_text", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__CheckForUpdates__Error_text2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Error_text2", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__CheckForUpdates__Execute_undoTitle {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__CheckForUpdates__Inform_caption {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Inform_caption", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__CheckForUpdates__Inform_text {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__CheckForUpdates__Inform_text", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailable__result {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailable__result", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailable2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailable2", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailable3 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailable3", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailableWorker {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailableWorker__option1 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__option1", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailableWorker__option2 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__option2", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailableWorker__option3 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__option3", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailableWorker__releaseNotesHyperLink {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__releaseNotesHyperLink", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailableWorker__result {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__result", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__DisplayUpdateAvailableWorker__result__options_FooterText {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__DisplayUpdateAvailableWorker__result__options_FooterText", resourceCulture);
            }
        }
        
        public static string UserInterfaceAbstractionLayer__QuotationExportAsExcel__exporter_ReportTitle {
            get {
                return ResourceManager.GetString("UserInterfaceAbstractionLayer__QuotationExportAsExcel__exporter_ReportTitle", resourceCulture);
            }
        }
        
        public static string UserInterfaceInteractionProvider__ExportAsGraphML__dialog__Filter {
            get {
                return ResourceManager.GetString("UserInterfaceInteractionProvider__ExportAsGraphML__dialog__Filter", resourceCulture);
            }
        }
        
        public static string UserInterfaceInteractionProvider__ExportAsXPS__dialog__Filter {
            get {
                return ResourceManager.GetString("UserInterfaceInteractionProvider__ExportAsXPS__dialog__Filter", resourceCulture);
            }
        }
        
        public static string UserInterfaceInteractionProvider__ExportAsXPS__Error_caption {
            get {
                return ResourceManager.GetString("UserInterfaceInteractionProvider__ExportAsXPS__Error_caption", resourceCulture);
            }
        }
        
        public static string UserInterfaceInteractionProvider__ExportImage__Error_caption {
            get {
                return ResourceManager.GetString("UserInterfaceInteractionProvider__ExportImage__Error_caption", resourceCulture);
            }
        }
        
        public static string UserInterfaceInteractionProvider__ExportImage__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("UserInterfaceInteractionProvider__ExportImage__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string UserInterfaceInteractionProvider__LinkRelationtypeInteraction__item_Header {
            get {
                return ResourceManager.GetString("UserInterfaceInteractionProvider__LinkRelationtypeInteraction__item_Header", resourceCulture);
            }
        }
        
        public static string UserInterfaceInteractionProvider__SaveSpinOff__client__ctor_CreateNetworkViewDialogClient {
            get {
                return ResourceManager.GetString("UserInterfaceInteractionProvider__SaveSpinOff__client__ctor_CreateNetworkViewDialogClient" +
                        "", resourceCulture);
            }
        }
        
        public static string UserInterfaceServiceProvider__RequestTranscriptFile__fileDialog_Filter {
            get {
                return ResourceManager.GetString("UserInterfaceServiceProvider__RequestTranscriptFile__fileDialog_Filter", resourceCulture);
            }
        }
        
        public static string UserInterfaceServiceProvider__RequestTranscriptFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("UserInterfaceServiceProvider__RequestTranscriptFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__ExcelExport_Execute__dialogTitle {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__ExcelExport_Execute__dialogTitle", resourceCulture);
            }
        }
        
        public static string UsersManagerViewModel__ExcelExport_Execute__reportTitle {
            get {
                return ResourceManager.GetString("UsersManagerViewModel__ExcelExport_Execute__reportTitle", resourceCulture);
            }
        }
        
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
    }
}
