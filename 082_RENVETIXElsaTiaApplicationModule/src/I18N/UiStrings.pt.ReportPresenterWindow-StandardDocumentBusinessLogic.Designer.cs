namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class UiStrings_pt {
        
        internal static string ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__ExecuteSave__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__ReportProblem__Inform_caption {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_caption", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__ReportProblem__Inform_text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ReportProblem__Inform_text", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__this_Header_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_Header_Text", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__this_SubHeader_Text {
            get {
                return ResourceManager.GetString("ReportProblemDialog__this_SubHeader_Text", resourceCulture);
            }
        }
        
        internal static string RootViewModel_NameFilterCriterion__this_HintText {
            get {
                return ResourceManager.GetString("RootViewModel_NameFilterCriterion__this_HintText", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__SaveAs__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__SaveAs__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__SaveAs__Execute_successMessage {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__SaveAs__Execute_undoTitle {
            get {
                return ResourceManager.GetString("SaveAsControl__SaveAs__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string SaveHelper__CheckLicense {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicense", resourceCulture);
            }
        }
        
        internal static string SaveHelper__CheckLicenseOnClose {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicenseOnClose", resourceCulture);
            }
        }
        
        internal static string SaveHelper__CheckLicenseOnClose__explanation {
            get {
                return ResourceManager.GetString("SaveHelper__CheckLicenseOnClose__explanation", resourceCulture);
            }
        }
        
        internal static string SaveHelper__OnProjectSaved__message {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message", resourceCulture);
            }
        }
        
        internal static string SaveHelper__OnProjectSaved__message2 {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__message2", resourceCulture);
            }
        }
        
        internal static string SaveHelper__OnProjectSaved__title {
            get {
                return ResourceManager.GetString("SaveHelper__OnProjectSaved__title", resourceCulture);
            }
        }
        
        internal static string SaveHelper__SaveProject__caption {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__caption", resourceCulture);
            }
        }
        
        internal static string SaveHelper__SaveProject__failed {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__failed", resourceCulture);
            }
        }
        
        internal static string SaveHelper__SaveProject__success {
            get {
                return ResourceManager.GetString("SaveHelper__SaveProject__success", resourceCulture);
            }
        }
        
        internal static string SaveHelper__SessionClosing__result {
            get {
                return ResourceManager.GetString("SaveHelper__SessionClosing__result", resourceCulture);
            }
        }
        
        internal static string ScopeListControlViewModel_NameFilterCriterion__this_HintText {
            get {
                return ResourceManager.GetString("ScopeListControlViewModel_NameFilterCriterion__this_HintText", resourceCulture);
            }
        }
        
        internal static string SearchTypeConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName", resourceCulture);
            }
        }
        
        internal static string SearchTypeConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        internal static string SearchTypeConverter__Convert__typeName3 {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName3", resourceCulture);
            }
        }
        
        internal static string SearchTypeConverter__Convert__typeName4 {
            get {
                return ResourceManager.GetString("SearchTypeConverter__Convert__typeName4", resourceCulture);
            }
        }
        
        internal static string SetMemoTypeDialog__SetMemoType {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__SetMemoType", resourceCulture);
            }
        }
        
        internal static string SetMemoTypeDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__ValidateWorker", resourceCulture);
            }
        }
        
        internal static string ShowQuotationsMemoActionService__InternalExecute__Caption {
            get {
                return ResourceManager.GetString("ShowQuotationsMemoActionService__InternalExecute__Caption", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartGroupDialogClient__SnapshotNamePrototype {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__SnapshotNamePrototype", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartGroupDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartTagGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        internal static string SnapshotSmartTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient2", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name10 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name10", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name11 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name11", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name12 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name12", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name13 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name13", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name14 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name14", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name15 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name15", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name16 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name16", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name17 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name17", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name2 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name2", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name3 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name3", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name4 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name4", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name5 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name5", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name6 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name6", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name7 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name7", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name8 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name8", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__GetIconAndName__this__Name9 {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__GetIconAndName__this__Name9", resourceCulture);
            }
        }
        
        internal static string SplitCodeQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("SplitCodeQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__EntryRow_TextChanged__row_CodeName_ValidationError {
            get {
                return ResourceManager.GetString("SplitCodesDialog__EntryRow_TextChanged__row_CodeName_ValidationError", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip2", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip3 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip3", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip4 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuoatationsToolTip4", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepCodeChecked__this_KeepQuotationName2", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepQuoatationsToolTipProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuoatationsToolTipProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepQuotationNameProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationNameProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip2", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip3 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip3", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip4 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__KeepQuotationsChecked__this_KeepQuoatationsToolTip4", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_caption {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_caption", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_text {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodeAutoCoding_Executed__Inform_text", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header2", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header3", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header4", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__codingMenuItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__codingMenuItem_Header", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header3", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateMenuTitle {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle2", resourceCulture);
            }
        }
        
        internal static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title", resourceCulture);
            }
        }
        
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
    }
}
