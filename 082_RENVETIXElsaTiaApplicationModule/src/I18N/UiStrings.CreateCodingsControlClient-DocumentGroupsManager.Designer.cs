namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings {
        
        internal static string CreateCodingsControlClient__CreateCodings__success2 {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__success2", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateCodings__success3 {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__success3", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateCodings__title {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__title", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateCodings__title2 {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__title2", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateCodings__title3 {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateCodings__title3", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateDialogHeaderToolTip {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateDialogHeaderToolTip", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateFilterModel__this_NameCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateFilterModel__this_NameCriterion__ctor_EntityNameCriterion" +
                        "", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateHeader {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateHeader", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateHeader2 {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateHeader2", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateHeader3 {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateHeader3", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__CreateSubHeader {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__CreateSubHeader", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__DeleteCoding_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__DeleteCoding_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__DeleteCoding_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__DeleteCoding_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string CreateCodingsControlClient__DeleteCoding_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CreateCodingsControlClient__DeleteCoding_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string CreateDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string CreateDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string CreateDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string CreateDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string CreateFreeCodesDialog__HintText {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__HintText", resourceCulture);
            }
        }
        
        internal static string CreateListCodesDialog__SetupFilter__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("CreateListCodesDialog__SetupFilter__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_" +
                        "TagViewModel_", resourceCulture);
            }
        }
        
        internal static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        internal static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        internal static string CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        internal static string CreateMemoDialogClient__this_CreateAction {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_CreateAction", resourceCulture);
            }
        }
        
        internal static string CreateMemoDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateMemoDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateMemoDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateMemoDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate", resourceCulture);
            }
        }
        
        internal static string CreateMemoDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate2", resourceCulture);
            }
        }
        
        internal static string CreateMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string CreateMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string CreateMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string CreateMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string CreateMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewDialogClient__this_Action {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Action", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string CreateNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string CreateNormalDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateNormalDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateNormalDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateNormalDocumentGroupDialogClient__this_Watermark {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Watermark", resourceCulture);
            }
        }
        
        internal static string CreateNormalMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateNormalMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateNormalMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateNormalNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateNormalNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateNormalNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateNormalTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateNormalTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateNormalTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        internal static string CreateRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        internal static string CreateSmartCodeDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateSmartCodeDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate", resourceCulture);
            }
        }
        
        internal static string CreateSmartCodeDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate2", resourceCulture);
            }
        }
        
        internal static string CreateSmartDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateSmartDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateSmartMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateSmartMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateSmartNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateSmartNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateSmartTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        internal static string CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string CreateSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateSmartTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateTagGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string CreateTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string CreateTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string CreateTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string CreateTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction", resourceCulture);
            }
        }
        
        internal static string CreateUserDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string CreateUserDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string CreateUserDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate", resourceCulture);
            }
        }
        
        internal static string CreateUserDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate2", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NameChanged__this_ErrorTerm {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm", resourceCulture);
            }
        }
        
        internal static string CreateWordListDialog__NameChanged__this_ErrorTerm2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm2", resourceCulture);
            }
        }
        
        internal static string DefaultDropHelper__CreateMenuTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle", resourceCulture);
            }
        }
        
        internal static string DefaultDropHelper__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle2", resourceCulture);
            }
        }
        
        internal static string DefaultDropHelper__Execute__item_Header {
            get {
                return ResourceManager.GetString("DefaultDropHelper__Execute__item_Header", resourceCulture);
            }
        }
        
        internal static string DefaultDropHelper__PerformActionsDirect__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__PerformActionsDirect__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DeleteProjectDialog__DeleteButton_Click {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click", resourceCulture);
            }
        }
        
        internal static string DeleteProjectDialog__DeleteButton_Click__successMessage {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__successMessage", resourceCulture);
            }
        }
        
        internal static string DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string DeleteProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        internal static string DeleteTagHelper__AskUser__message {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message", resourceCulture);
            }
        }
        
        internal static string DeleteTagHelper__AskUser__message2 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message2", resourceCulture);
            }
        }
        
        internal static string DeleteTagHelper__AskUser__message3 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message3", resourceCulture);
            }
        }
        
        internal static string DeleteTagHelper__AskUser__result__Ask_caption {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__result__Ask_caption", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog__CreateButton_Click {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog__CreateButton_Click", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog__CreateButton_Click__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog__CreateButton_Click__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationCreateForDialog_DocumentViewModel__ToString {
            get {
                return ResourceManager.GetString("DocumentAssociationCreateForDialog_DocumentViewModel__ToString", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor__OpenFloating {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor__OpenFloating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Table.
        /// </summary>
        internal static string DocumentAssociationsEditor__Select_Table {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor__Select_Table", resourceCulture);
            }
        }
        
        internal static string DocumentGroupErrorDialog__PrintErrors {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__PrintErrors", resourceCulture);
            }
        }
        
        internal static string DocumentGroupErrorDialog__this_ErrorReason {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason", resourceCulture);
            }
        }
        
        internal static string DocumentGroupErrorDialog__this_ErrorReason2 {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu10 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu10", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu11", resourceCulture);
            }
        }

        internal static string DocumentGroupModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu15 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu15", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateMultiSelectionContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu__menu_Title", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateWordListMultiSelectTitle {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateWordListMultiSelectTitle", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__CreateWordListSingleSelectTitle {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateWordListSingleSelectTitle", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__GetDeleteItemsExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("DocumentGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        internal static string DocumentGroupResultViewModel__this_ErrorText {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__this_ErrorText", resourceCulture);
            }
        }
        
        internal static string DocumentGroupResultViewModel__this_ErrorText2 {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__this_ErrorText2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupResultViewModel__this_ErrorText3 {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__this_ErrorText3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__AutoCodingCommand_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__AutoCodingCommand_Execute__Inform_caption", resourceCulture);
            }
        }
    }
}
