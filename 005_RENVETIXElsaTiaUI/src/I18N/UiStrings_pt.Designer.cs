namespace RENVETIX.ElsaTia.UI.I18N {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UiStrings_pt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_pt() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.UI.I18N.UiStrings.pt", typeof(UiStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CannotOpenDocumentService__InternalExecute__Error_caption {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__InternalExecute__Error_caption", resourceCulture);
            }
        }
        
        internal static string CannotOpenDocumentService__InternalExecute__txt {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__InternalExecute__txt", resourceCulture);
            }
        }
        
        internal static string DefaultOpenNetworkViewService__OpenAdHocNetwork__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DefaultOpenNetworkViewService__OpenAdHocNetwork__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DirectoryPathPreference__ChooseNewPathCommand_Execute__message {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ChooseNewPathCommand_Execute__message", resourceCulture);
            }
        }
        
        internal static string DirectoryPathPreference__ChooseNewPathCommand_Execute__message2 {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ChooseNewPathCommand_Execute__message2", resourceCulture);
            }
        }
        
        internal static string DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText", resourceCulture);
            }
        }
        
        internal static string DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText2 {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeInVivo_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeInVivo_Executed__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeInVivo_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeInVivo_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeInVivo_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeInVivo_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeListCoding_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeListCoding_Executed__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeListCoding_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeListCoding_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeListCoding_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeListCoding_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeOpenCoding_Executed__codeNames {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeOpenCoding_Executed__codeNames", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeOpenCoding_Executed__codeNames2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeOpenCoding_Executed__codeNames2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeOpenCoding_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeOpenCoding_Executed__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeOpenCoding_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeOpenCoding_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CodeOpenCoding_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeOpenCoding_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__CreateQuotation_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CreateQuotation_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteLinks_Executed__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteLinks_Executed__success {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__success", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteLinks_Executed__undoText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__undoText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteLinks_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteQuotation_Executed__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteQuotation_Executed__caption2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__caption2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteQuotation_Executed__success {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__success", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteQuotation_Executed__success2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__success2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteQuotation_Executed__undoText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__undoText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteQuotation_Executed__undoText2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__undoText2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeleteQuotation_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeterminUndoCaption__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeterminUndoCaption__caption2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__caption2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeterminUndoCaption__parameter {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__parameter", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeterminUndoCaption__parameter2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__parameter2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DeterminUndoCaption__parameter3 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__parameter3", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DoubleClicked_Quotation {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_Quotation", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DoubleClicked_Tag {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_Tag", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__DoubleClicked_Tag__showQuotations__Caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_Tag__showQuotations__Caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformEntityQuotationDrop__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformEntityQuotationDrop__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle2", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle3 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle3", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle4 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle4", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformSelectionDrop__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformSelectionDrop__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__PerformSelectionDrop__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__ReverseLinks_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__ReverseLinks_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__ReverseLinks_Executed__Notify_text {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__Notify_text", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__ReverseLinks_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__caption", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__success {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__success", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__undoText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__undoText", resourceCulture);
            }
        }
        
        internal static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_caption", resourceCulture);
            }
        }
        
        internal static string DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentRibbonTemplates__SelectedRelationTypeChanged__Notify_text {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__Notify_text", resourceCulture);
            }
        }
        
        internal static string DocumentRibbonTemplates__SelectedRelationTypeChanged__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string DocumentViewerHost__set_RelevantAssociationsOrig__newViewStrings {
            get {
                return ResourceManager.GetString("DocumentViewerHost__set_RelevantAssociationsOrig__newViewStrings", resourceCulture);
            }
        }
        
        internal static string EditMemoDefaultMemoActionService__InternalExecute__binding_ConverterParameter {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService__InternalExecute__binding_ConverterParameter", resourceCulture);
            }
        }
        
        internal static string EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_caption {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_caption", resourceCulture);
            }
        }
        
        internal static string EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_text {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_text", resourceCulture);
            }
        }
        
        internal static string EditMemoDefaultMemoActionService_SaveHelper__SaveFunction__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService_SaveHelper__SaveFunction__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string FallbackDocumentPreviewProviderService_FallbackDocumentPreviewProvider__Display____TextBlock_visual__Text {
            get {
                return ResourceManager.GetString("FallbackDocumentPreviewProviderService_FallbackDocumentPreviewProvider__Display____TextBlock_visual" +
                        "__Text", resourceCulture);
            }
        }
        
        internal static string FileDialogHelper__BrowseFolderForAddDocumentsFromFolder__title {
            get {
                return ResourceManager.GetString("FileDialogHelper__BrowseFolderForAddDocumentsFromFolder__title", resourceCulture);
            }
        }
        
        internal static string FileDialogHelper__BrowseLinkedMediaContentFolder {
            get {
                return ResourceManager.GetString("FileDialogHelper__BrowseLinkedMediaContentFolder", resourceCulture);
            }
        }
        
        internal static string GetOpenFileNameService__SetDefaults__parameters_DialogTitle {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_DialogTitle", resourceCulture);
            }
        }
        
        internal static string GetOpenFileNameService__SetDefaults__parameters_FileTypeFilter {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_FileTypeFilter", resourceCulture);
            }
        }
        
        internal static string GetOpenFileNameService__SetDefaults__parameters_PathTooLongErrorMessage {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_PathTooLongErrorMessage", resourceCulture);
            }
        }
        
        internal static string LinkCommands__CreateLinks_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("LinkCommands__CreateLinks_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string LinkCommands__OpenRelationManager_Executed__Caption {
            get {
                return ResourceManager.GetString("LinkCommands__OpenRelationManager_Executed__Caption", resourceCulture);
            }
        }
        
        internal static string MoveSession__get_QuotationActionMessage {
            get {
                return ResourceManager.GetString("MoveSession__get_QuotationActionMessage", resourceCulture);
            }
        }
        
        internal static string OpenDocumentService__GetRibbonContextualTabGroup__group_Header {
            get {
                return ResourceManager.GetString("OpenDocumentService__GetRibbonContextualTabGroup__group_Header", resourceCulture);
            }
        }
        
        internal static string OpenDocumentService_PrimaryItemTitleConverter__Convert {
            get {
                return ResourceManager.GetString("OpenDocumentService_PrimaryItemTitleConverter__Convert", resourceCulture);
            }
        }
        
        internal static string PrimaryZoomClientBase__GetZoomMenu__item_Header {
            get {
                return ResourceManager.GetString("PrimaryZoomClientBase__GetZoomMenu__item_Header", resourceCulture);
            }
        }
        
        internal static string QuickCodingHelpTextConverter__Convert__baseTerm {
            get {
                return ResourceManager.GetString("QuickCodingHelpTextConverter__Convert__baseTerm", resourceCulture);
            }
        }
        
        internal static string ResizeSession__get_QuotationActionMessage {
            get {
                return ResourceManager.GetString("ResizeSession__get_QuotationActionMessage", resourceCulture);
            }
        }
        
        internal static string ZoomManager__AppendToZoomMenu {
            get {
                return ResourceManager.GetString("ZoomManager__AppendToZoomMenu", resourceCulture);
            }
        }
        
        internal static string ZoomManager__AppendToZoomMenu2 {
            get {
                return ResourceManager.GetString("ZoomManager__AppendToZoomMenu2", resourceCulture);
            }
        }
        
        internal static string ZoomManager__AppendToZoomMenu3 {
            get {
                return ResourceManager.GetString("ZoomManager__AppendToZoomMenu3", resourceCulture);
            }
        }
    }
}
