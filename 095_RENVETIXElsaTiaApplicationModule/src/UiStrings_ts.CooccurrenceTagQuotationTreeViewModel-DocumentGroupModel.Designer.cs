namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_ts {
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string CooccurrenceValueToTextConverter__Convert {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert", resourceCulture);
            }
        }
        
        public static string CooccurrenceValueToTextConverter__Convert__term {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term", resourceCulture);
            }
        }
        
        public static string CooccurrenceValueToTextConverter__Convert__term2 {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term2", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__GetExportValueTerm {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__GetExportValueTerm2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm2", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__GetExportValueTerm3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm3", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__TextExportLabels {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__TextExportLabels2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels2", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__TextExportLabels3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels3", resourceCulture);
            }
        }
        
        public static string CreateDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        public static string CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string CreateDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string CreateDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string CreateDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__HintText {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__HintText", resourceCulture);
            }
        }
        
        public static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        public static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        public static string CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        public static string CreateMemoDialogClient__this_CreateAction {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_CreateAction", resourceCulture);
            }
        }
        
        public static string CreateMemoDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateMemoDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateMemoDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateMemoDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate", resourceCulture);
            }
        }
        
        public static string CreateMemoDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate2", resourceCulture);
            }
        }
        
        public static string CreateMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient", resourceCulture);
            }
        }
        
        public static string CreateMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string CreateMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string CreateMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string CreateMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewDialogClient__this_Action {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Action", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string CreateNewRelationService__InternalExecute__done {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__done", resourceCulture);
            }
        }
        
        public static string CreateNewRelationService__InternalExecute__namingRule_Name {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__namingRule_Name", resourceCulture);
            }
        }
        
        public static string CreateNewRelationService__InternalExecute__undo {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__undo", resourceCulture);
            }
        }
        
        public static string CreateNewRelationService__InternalExecute__undo2 {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__undo2", resourceCulture);
            }
        }
        
        public static string CreateNormalDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateNormalDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateNormalDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateNormalDocumentGroupDialogClient__this_Watermark {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Watermark", resourceCulture);
            }
        }
        
        public static string CreateNormalMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateNormalMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateNormalMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateNormalNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateNormalNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateNormalNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateNormalTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateNormalTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateNormalTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__this_ExecuteSavingChangesMessage {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ExecuteSavingChangesMessage", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate2", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Validate3 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate3", resourceCulture);
            }
        }
        
        public static string CreateSmartDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateSmartDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateSmartMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateSmartMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateSmartNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateSmartNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateSmartTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        public static string CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string CreateSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateSmartTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateTagGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient", resourceCulture);
            }
        }
        
        public static string CreateTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string CreateTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string CreateTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string CreateTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction", resourceCulture);
            }
        }
        
        public static string CreateUserDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string CreateUserDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string CreateUserDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate", resourceCulture);
            }
        }
        
        public static string CreateUserDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate2", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NameChanged__this_ErrorTerm {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NameChanged__this_ErrorTerm2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm2", resourceCulture);
            }
        }
        
        public static string CutLinks__caption {
            get {
                return ResourceManager.GetString("CutLinks__caption", resourceCulture);
            }
        }
        
        public static string CutLinks__success {
            get {
                return ResourceManager.GetString("CutLinks__success", resourceCulture);
            }
        }
        
        public static string CutLinks__undoText {
            get {
                return ResourceManager.GetString("CutLinks__undoText", resourceCulture);
            }
        }
        
        public static string CutLinks__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("CutLinks__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string DefaultDropHelper__CreateMenuTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle", resourceCulture);
            }
        }
        
        public static string DefaultDropHelper__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle2", resourceCulture);
            }
        }
        
        public static string DefaultDropHelper__OpenContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DefaultDropHelper__OpenContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string DefaultDropHelper__PerformActionsDirect__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__PerformActionsDirect__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog__DeleteButton_Click {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog__DeleteButton_Click__successMessage {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__successMessage", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        public static string DeleteTagHelper__AskUser__message {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message", resourceCulture);
            }
        }
        
        public static string DeleteTagHelper__AskUser__message2 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message2", resourceCulture);
            }
        }
        
        public static string DeleteTagHelper__AskUser__message3 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message3", resourceCulture);
            }
        }
        
        public static string DeleteTagHelper__AskUser__result__Ask_caption {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string DelimiterConverter__Convert__typeString {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString", resourceCulture);
            }
        }
        
        public static string DelimiterConverter__Convert__typeString2 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString2", resourceCulture);
            }
        }
        
        public static string DelimiterConverter__Convert__typeString3 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString3", resourceCulture);
            }
        }
        
        public static string DelimiterConverter__Convert__typeString4 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString4", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentCalculation {
            get {
                return ResourceManager.GetString("DocumentCalculation", resourceCulture);
            }
        }
        
        public static string DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        public static string DocumentGroupErrorDialog__PrintErrors {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__PrintErrors", resourceCulture);
            }
        }
        
        public static string DocumentGroupErrorDialog__this_ErrorReason {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason", resourceCulture);
            }
        }
        
        public static string DocumentGroupErrorDialog__this_ErrorReason2 {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason2", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu15 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu15", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        public static string DocumentGroupModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu", resourceCulture);
            }
        }
    }
}
