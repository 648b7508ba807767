namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    using System;
    
    
    internal partial class UiStrings_id {
        
        /// <summary>
        ///   Looks up a localized string similar to Bad luck. We do not know what happened. Please report this to us..
        /// </summary>
        internal static string RenameRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name must not be empty.
        /// </summary>
        internal static string RenameRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Code-by-List
        /// </summary>
        internal static string RenameTagGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully renamed code-by-list.
        /// </summary>
        internal static string RenameTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rename code-by-list.
        /// </summary>
        internal static string RenameTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully undid rename operation for code-by-list.
        /// </summary>
        internal static string RenameTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New name.
        /// </summary>
        internal static string RenameTagGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type the new name of the code-by-list.
        /// </summary>
        internal static string RenameTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename code-by-list.
        /// </summary>
        internal static string RenameTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string RenameTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The team member mustby only whitespace.
        /// </summary>
        internal static string RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The team member name must fit filename requirements.
        /// </summary>
        internal static string RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Team member successfully renamed..
        /// </summary>
        internal static string RenameUserRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rename team member.
        /// </summary>
        internal static string RenameUserRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully undid rename of team member.
        /// </summary>
        internal static string RenameUserRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New name.
        /// </summary>
        internal static string RenameUserRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type the new name of the team member.
        /// </summary>
        internal static string RenameUserRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename team member.
        /// </summary>
        internal static string RenameUserRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replace relations type.
        /// </summary>
        internal static string ReplaceRelationTypeCommands__ReplaceRelationType_Execute {
            get {
                return ResourceManager.GetString("ReplaceRelationTypeCommands__ReplaceRelationType_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter: .
        /// </summary>
        internal static string ReportGetSettingsService__GetFilterDescriptionText {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__GetFilterDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter:.
        /// </summary>
        internal static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FilterDescription.
        /// </summary>
        internal static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2 {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save report.
        /// </summary>
        internal static string ReportPresenterWindow__ExecuteSave__Inform_caption {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report saved successfully..
        /// </summary>
        internal static string ReportPresenterWindow__ExecuteSave__Inform_text {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Report.
        /// </summary>
        internal static string ReportPresenterWindow__ExecuteSave__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__parameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Report.
        /// </summary>
        internal static string ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF Files (*.pdf)|*.pdf.
        /// </summary>
        internal static string ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending a problem report.
        /// </summary>
        internal static string ReportProblemDialog__ReportProblem__Inform_caption {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully sent the problem report.
        ///
        ///Please note that we will not be able to answer problem reports personally. If there is a problem with your account, please send an E-mail from your account..
        /// </summary>
        internal static string ReportProblemDialog__ReportProblem__Inform_text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report A Problem.
        /// </summary>
        internal static string ReportProblemDialog__this_Header_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_Header_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a description of the problem and make it simple to reproduce with other people, please.
        /// </summary>
        internal static string ReportProblemDialog__this_SubHeader_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_SubHeader_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by name.
        /// </summary>
        internal static string RootViewModel_NameFilterCriterion__this_HintText {
            get {
                return ResourceManager.GetString("RootViewModel_NameFilterCriterion__this_HintText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There were unsaved changes in the existing project. Do you want to save these changes into the existing project before switching, or discard the changes?.
        /// </summary>
        internal static string SaveAsControl__SaveAs__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving changes to existing project.
        /// </summary>
        internal static string SaveAsControl__SaveAs__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully saved as a new project. The project will be saved under the chosen location a bit later.
        /// </summary>
        internal static string SaveAsControl__SaveAs__Execute_successMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as.
        /// </summary>
        internal static string SaveAsControl__SaveAs__Execute_undoTitle {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to save the project because your license has been deactivated..
        /// </summary>
        internal static string SaveHelper__CheckLicense {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem saving the library. It is not possible to save the library because your license has been deactivated..
        /// </summary>
        internal static string SaveHelper__CheckLicenseOnClose {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicenseOnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note: In case you wish to save the library to a location that is not synchronized automatically, the name of the library needs to be identical to the name of the previous file..
        /// </summary>
        internal static string SaveHelper__CheckLicenseOnClose__explanation {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicenseOnClose__explanation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both the computer and the internet connection need to be online in order to save cloud projects during runtime..
        /// </summary>
        internal static string SaveHelper__OnProjectSaved__message {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As a consequence, the content of this project will not be updated on ATLAS.ti Cloud..
        /// </summary>
        internal static string SaveHelper__OnProjectSaved__message2 {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cloud Projects.
        /// </summary>
        internal static string SaveHelper__OnProjectSaved__title {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was a problem saving the library.
        /// </summary>
        internal static string SaveHelper__SaveProject__caption {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unfortunately, but the library was not saved.
        /// </summary>
        internal static string SaveHelper__SaveProject__failed {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully saved library.
        /// </summary>
        internal static string SaveHelper__SaveProject__success {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Library was not saved. Do you want to cancel closing the session?.
        /// </summary>
        internal static string SaveHelper__SessionClosing__result {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by name.
        /// </summary>
        internal static string ScopeListControlViewModel_NameFilterCriterion__this_HintText {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel_NameFilterCriterion__this_HintText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents.
        /// </summary>
        internal static string SearchTypeConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotations.
        /// </summary>
        internal static string SearchTypeConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot quotations.
        /// </summary>
        internal static string SearchTypeConverter__Convert__typeName3 {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memos.
        /// </summary>
        internal static string SearchTypeConverter__Convert__typeName4 {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change memo type.
        /// </summary>
        internal static string SetMemoTypeDialog__SetMemoType {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__SetMemoType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a memo type.
        /// </summary>
        internal static string SetMemoTypeDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__ValidateWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show memo.
        /// </summary>
        internal static string ShowQuotationsMemoActionService__InternalExecute__Caption {
            get {
                return ResourceManager.GetString("ShowQuotationsMemoActionService__InternalExecute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Views.
        /// </summary>
        internal static string SnapshotSmartDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully snapshot the view.
        /// </summary>
        internal static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart View.
        /// </summary>
        internal static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully undid snapshotting view.
        /// </summary>
        internal static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string SnapshotSmartDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A snapshot fixes the content of a Smart View. Type the name of the snapshot you want to create.
        /// </summary>
        internal static string SnapshotSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart View.
        /// </summary>
        internal static string SnapshotSmartDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot of {0}.
        /// </summary>
        internal static string SnapshotSmartGroupDialogClient__SnapshotNamePrototype {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__SnapshotNamePrototype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Open.
        /// </summary>
        internal static string SnapshotSmartGroupDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created snapshot.
        /// </summary>
        internal static string SnapshotSmartGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart Memogroup.
        /// </summary>
        internal static string SnapshotSmartMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully snapshot the smart memogroup.
        /// </summary>
        internal static string SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to snapshot smart memogroup.
        /// </summary>
        internal static string SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully undid snapshotting smart memogroup.
        /// </summary>
        internal static string SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string SnapshotSmartMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A snapshot fixes the content of a Smart Filter. Type the name of the snapshot you want to create.
        /// </summary>
        internal static string SnapshotSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart Memogroup.
        /// </summary>
        internal static string SnapshotSmartMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart Networkview.
        /// </summary>
        internal static string SnapshotSmartNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully snapshot the smart networkview.
        /// </summary>
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart Networkview.
        /// </summary>
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully undid snapshotting smart networkview.
        /// </summary>
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A snapshot fixes the content of a Smart View. Type the name of the snapshot you want to create.
        /// </summary>
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart NetworkView.
        /// </summary>
        internal static string SnapshotSmartNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart Code-by-List.
        /// </summary>
        internal static string SnapshotSmartTagGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully snapshot the smart code-by-list.
        /// </summary>
        internal static string SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart CodebyList.
        /// </summary>
        internal static string SnapshotSmartTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Successfully undid snapshotting smart code-by-list.
        /// </summary>
        internal static string SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string SnapshotSmartTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A snapshot fixes the content of a Smart CodebyList. Type the name of the snapshot you want to create.
        /// </summary>
        internal static string SnapshotSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Snapshot Smart CodebyList.
        /// </summary>
        internal static string SnapshotSmartTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes.
        /// </summary>
        internal static string SplitCodeItemViewModel__ConnectToTag__this_Tags {
            get {
                return ResourceManager.GetString("SplitCodeItemViewModel__ConnectToTag__this_Tags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes.
        /// </summary>
        internal static string SplitCodeItemViewModel__DisconnectFromTag__this_Tags {
            get {
                return ResourceManager.GetString("SplitCodeItemViewModel__DisconnectFromTag__this_Tags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Label {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Family {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name10 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Person {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name11 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name12 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name13 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name14 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name15 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relationless {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name16 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Definition {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name17 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abstract Concept {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name2 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific Concept {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name3 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Topic {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name4 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name5 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name6 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concept {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name7 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incident {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name8 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Context {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name9 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes {0}.
        /// </summary>
        internal static string SplitCodeQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A code with this name already exists..
        /// </summary>
        internal static string SplitCodesDialog__EntryRow_TextChanged__row_CodeName_ValidationError {
            get {
                return ResourceManager.GetString("SplitCodesDialog__EntryRow_TextChanged__row_CodeName_ValidationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When deleting code from new codes, keep quotations of code.
        /// </summary>
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If not checked, quotations will be removed from code..
        /// </summary>
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load quotations of &quot;code x&quot; into the new codes..
        /// </summary>
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip3 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If not checked, new codes will not contain any quotations..
        /// </summary>
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip4 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keep quotations of old code.
        /// </summary>
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preserve quotations of &quot;code x&quot;.
        /// </summary>
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SplitCodesDialog.KeepQuoatationsToolTipProperty.
        /// </summary>
        internal static string SplitCodesDialog__KeepQuoatationsToolTipProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuoatationsToolTipProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SplitCodesDialog.KeepQuotationName.
        /// </summary>
        internal static string SplitCodesDialog__KeepQuotationNameProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationNameProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When deleting code from new codes, delete quotations of code.
        /// </summary>
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If checked, quotations of old code will be preserved..
        /// </summary>
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load quotations of &quot;code x&quot; into the new codes..
        /// </summary>
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip3 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If not checked, new codes will not contain any quotations..
        /// </summary>
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip4 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-Coding.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_caption {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} quotations have been created..
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_text {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlight.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cut out.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross-Out.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Underline.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coding.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__codingMenuItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__codingMenuItem_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Annotation.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy sub-PDFmemos to clipboard.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show all sub-annotations.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide sub-annotations.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jump to code.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jump to sub-code.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy sub-codes to clipboard.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open HTML link.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open geolocation.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy sub-comments to clipboard.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy sub-documents to clipboard.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy all to clipboard.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit comment.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to code.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateMenuTitle {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New code.
        /// </summary>
        internal static string StandardDocumentBusinessLogic__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle2", resourceCulture);
            }
        }
    }
}
