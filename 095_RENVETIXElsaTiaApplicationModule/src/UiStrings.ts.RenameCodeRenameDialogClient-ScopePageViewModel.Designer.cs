namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_ts {
        
        public static string RenameCodeRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Execute__dlg {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Execute__dlg2 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg2", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Execute__dlg3 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg3", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Execute__dlg4 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Execute__dlg4", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Validate {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Validate", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Validate2", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient2 {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityMustHaveNameErrorMessage", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__get_EntityNameIsInvalidErrorMessage", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__this_Title {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string RepairMissingDocumentContentService__InternalExecute__openParameters__DialogTitle {
            get {
                return ResourceManager.GetString("RepairMissingDocumentContentService__InternalExecute__openParameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string RepairMissingDocumentContentService__TryToRepairWithFile__Execute_undoTitle {
            get {
                return ResourceManager.GetString("RepairMissingDocumentContentService__TryToRepairWithFile__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ReplaceRelationTypeCommands__ReplaceRelationType_Execute {
            get {
                return ResourceManager.GetString("ReplaceRelationTypeCommands__ReplaceRelationType_Execute", resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__GetFilterDescriptionText {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__GetFilterDescriptionText", resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription", resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2 {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__UpdateItems__filterDescription__ctor_FilterDescription2", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__ExecuteSave__Inform_caption {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_caption", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__ExecuteSave__Inform_text {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Inform_text", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__ExecuteSave__Notify_text {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__Notify_text", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__ExecuteSave__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_FileName", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__ReportProblem__Inform_caption {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_caption", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__ReportProblem__Inform_text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_text", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__this_Header_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_Header_Text", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__this_SubHeader_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_SubHeader_Text", resourceCulture);
            }
        }
        
        public static string ResetCalculation__ResetMeasure__measure_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("ResetCalculation__ResetMeasure__measure_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        public static string ResultPageView__ApplyPurposedCodingsCommand_Executed {
            get {
                return ResourceManager.GetString("ResultPageView__ApplyPurposedCodingsCommand_Executed", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateCodeGroup__Execute_caption {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_caption", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateCodeGroup__Execute_caption2 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_caption2", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateCodeGroup__Execute_caption3 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_caption3", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateCodeGroup__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateCodeGroup__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_undoTitle2", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateCodeGroup__Execute_undoTitle3 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateCodeGroup__Execute_undoTitle3", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateSubTitle__subTitle {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateSubTitle__subTitle", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateSubTitle__subTitle2 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateSubTitle__subTitle2", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__CreateSubTitle__subTitle3 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__CreateSubTitle__subTitle3", resourceCulture);
            }
        }
        
        public static string RetrievalCategoryConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName", resourceCulture);
            }
        }
        
        public static string RetrievalCategoryConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        public static string RetrievalCategoryConverter__Convert__typeName3 {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName3", resourceCulture);
            }
        }
        
        public static string RetrievalCategoryConverter__Convert__typeName4 {
            get {
                return ResourceManager.GetString("RetrievalCategoryConverter__Convert__typeName4", resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__typeName {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName", resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__typeName2 {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName2", resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__typeName3 {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName3", resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__typeName4 {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__typeName4", resourceCulture);
            }
        }
        
        public static string RootViewModel_NameFilterCriterion__this_HintText {
            get {
                return ResourceManager.GetString("RootViewModel_NameFilterCriterion__this_HintText", resourceCulture);
            }
        }
        
        public static string SankeyControl__PrintDiagram_Executed {
            get {
                return ResourceManager.GetString("SankeyControl__PrintDiagram_Executed", resourceCulture);
            }
        }
        
        public static string SaveAsControl__SaveAs__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string SaveAsControl__SaveAs__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string SaveAsControl__SaveAs__Execute_successMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string SaveAsControl__SaveAs__Execute_undoTitle {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string SaveHelper__CheckLicenseOnClose__explanation {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicenseOnClose__explanation", resourceCulture);
            }
        }
        
        public static string SaveHelper__OnProjectSaved__message {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message", resourceCulture);
            }
        }
        
        public static string SaveHelper__OnProjectSaved__message2 {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message2", resourceCulture);
            }
        }
        
        public static string SaveHelper__OnProjectSaved__title {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__title", resourceCulture);
            }
        }
        
        public static string SaveHelper__Save__Error_caption {
            get {
                return ResourceManager.GetString("SaveHelper__Save__Error_caption", resourceCulture);
            }
        }
        
        public static string SaveHelper__Save__errorTerm {
            get {
                return ResourceManager.GetString("SaveHelper__Save__errorTerm", resourceCulture);
            }
        }
        
        public static string SaveHelper__Save__Warn_caption {
            get {
                return ResourceManager.GetString("SaveHelper__Save__Warn_caption", resourceCulture);
            }
        }
        
        public static string SaveHelper__SaveProject__caption {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__caption", resourceCulture);
            }
        }
        
        public static string SaveHelper__SaveProject__failed {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__failed", resourceCulture);
            }
        }
        
        public static string SaveHelper__SaveProject__success {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__success", resourceCulture);
            }
        }
        
        public static string SaveHelper__SessionClosing__Ask_caption {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__Ask_caption", resourceCulture);
            }
        }
        
        public static string SaveHelper__SessionClosing__errorText {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__errorText", resourceCulture);
            }
        }
        
        public static string SaveHelper__SessionClosing__result {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__result", resourceCulture);
            }
        }
        
        public static string SaveHelper__SessionClosing__result__Ask_caption {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string SaveNetworkViewDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SaveNetworkViewDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string SaveNetworkViewDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SaveNetworkViewDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string SaveNetworkViewDialogClient__this_Title {
            get {
                return ResourceManager.GetString("SaveNetworkViewDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term", resourceCulture);
            }
        }
        
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term2 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term2", resourceCulture);
            }
        }
        
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term3 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term3", resourceCulture);
            }
        }
        
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term4 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term4", resourceCulture);
            }
        }
        
        public static string ScopeListControlViewModel__GetSearchTypeTerm__term5 {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel__GetSearchTypeTerm__term5", resourceCulture);
            }
        }
        
        public static string ScopePageViewModel__Continue_Execute__Execute_caption2 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__Continue_Execute__Execute_caption2", resourceCulture);
            }
        }
        
        public static string ScopePageViewModel__get_SearchTypeName__term10 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term10", resourceCulture);
            }
        }
        
        public static string ScopePageViewModel__get_SearchTypeName__term6 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term6", resourceCulture);
            }
        }
    }
}
