namespace RENVETIX.ElsaTia.UI.I18N.I18N {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der Option /str erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiStrings_de {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_de() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.UI.I18N.I18N.UiStrings.de", typeof(UiStrings_de).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_ {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_Dro" +
                        "pDownPreference_Option_ToolAutoOpenOptions_", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_Dro" +
                        "pDownPreference_Option_ToolAutoOpenOptions_2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_DropDownPreference_Option_ToolAutoOpenOptions_3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadAutoOpenOptions__this_AutoOpenOptions__ctor_Dro" +
                        "pDownPreference_Option_ToolAutoOpenOptions_3", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_ {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor" +
                        "_DropDownPreference_Option_WindowOpenOption_", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_2 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor" +
                        "_DropDownPreference_Option_WindowOpenOption_2", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor_DropDownPreference_Option_WindowOpenOption_3 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__LoadWindowOpenOptions__this_WindowOpenOptions__ctor" +
                        "_DropDownPreference_Option_WindowOpenOption_3", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__binding_ConverterParameter {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__binding_ConverterPar" +
                        "ameter", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__binding_StringFormat {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__binding_StringForma" +
                        "t", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_Dock__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_Dock__ctor_UiCo" +
                        "mmand", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_Float__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_Float__ctor_Ui" +
                        "Command", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_Merge__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_Merge__ctor_Ui" +
                        "Command", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveLeftArea__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveLeftArea__c" +
                        "tor_UiCommand", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveLowerLocation__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveLowerLocati" +
                        "on__ctor_UiCommand", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveRightArea__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveRightArea__" +
                        "ctor_UiCommand", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveUpperLocation__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_MoveUpperLocati" +
                        "on__ctor_UiCommand", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__this_Split__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__this_Split__ctor_Ui" +
                        "Command", resourceCulture);
            }
        }
        
        public static string AuxiliaryContentLocation_CommandsImplementation__this_CloseAll__ctor_UiCommand {
            get {
                return ResourceManager.GetString("AuxiliaryContentLocation_CommandsImplementation__this_CloseAll__ctor_UiCommand" +
                        "", resourceCulture);
            }
        }
        
        public static string CannotOpenDocumentService__InternalExecute__Error_caption {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__InternalExecute__Error_caption", resourceCulture);
            }
        }
        
        public static string CannotOpenDocumentService__InternalExecute__txt {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__InternalExecute__txt", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog__OnNewPasswordChanged__this_NewPasswordValidationErrorText_Text {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__OnNewPasswordChanged__this_NewPasswordValidationError" +
                        "Text_Text", resourceCulture);
            }
        }
        
        public static string CloudViewControlToolTip__set_WordCount__this_Count_Content {
            get {
                return ResourceManager.GetString("CloudViewControlToolTip__set_WordCount__this_Count_Content", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption__binding_Converter {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption__binding_Converter", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption10 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption10", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption11 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption11", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption12 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption12", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption13 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption13", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption14 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption14", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption15 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption15", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption2 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption2", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption3 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption3", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption4 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption4", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption5 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption5", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption6 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption6", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption7 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption7", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption8 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption8", resourceCulture);
            }
        }
        
        public static string CommentaryControl__GetEditCaption9 {
            get {
                return ResourceManager.GetString("CommentaryControl__GetEditCaption9", resourceCulture);
            }
        }
        
        public static string CommentaryControl__OpenFullEditor__parameters_RibbonContextualTabGroupHeading {
            get {
                return ResourceManager.GetString("CommentaryControl__OpenFullEditor__parameters_RibbonContextualTabGroupHeadi" +
                        "ng", resourceCulture);
            }
        }
        
        public static string CommentaryControl__RequestSaveFullEditorContents__result__Ask_caption {
            get {
                return ResourceManager.GetString("CommentaryControl__RequestSaveFullEditorContents__result__Ask_caption", resourceCulture);
            }
        }
        
        public static string CommentaryControl__RequestSaveFullEditorContents__result__Ask_text {
            get {
                return ResourceManager.GetString("CommentaryControl__RequestSaveFullEditorContents__result__Ask_text", resourceCulture);
            }
        }
        
        public static string CommentaryControl__SaveContentsWorker__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CommentaryControl__SaveContentsWorker__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string CommentaryControl__this_DescriptionTitle {
            get {
                return ResourceManager.GetString("CommentaryControl__this_DescriptionTitle", resourceCulture);
            }
        }
        
        public static string CreateDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("CreateDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        public static string CreateDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string CreateDialogClient__this_Watermark {
            get {
                return ResourceManager.GetString("CreateDialogClient__this_Watermark", resourceCulture);
            }
        }
        
        public static string DefaultOpenNetworkViewService__OpenAdHocNetwork__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DefaultOpenNetworkViewService__OpenAdHocNetwork__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DirectoryPathPreference__ChooseNewPathCommand_Execute__message {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ChooseNewPathCommand_Execute__message", resourceCulture);
            }
        }
        
        public static string DirectoryPathPreference__ChooseNewPathCommand_Execute__message2 {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ChooseNewPathCommand_Execute__message2", resourceCulture);
            }
        }
        
        public static string DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText" +
                        "", resourceCulture);
            }
        }
        
        public static string DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText2 {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__ResetHelpTextChanged__this_ResetAndDisableHelpText" +
                        "2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__CodeInVivo_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeInVivo_Executed__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__CodeInVivo_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeInVivo_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__CodeInVivo_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CodeInVivo_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CreateHyperlinkQuotationDropActions__undoTitle2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__CreateQuotation_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__CreateQuotation_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteLinks_Executed__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteLinks_Executed__success {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__success", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteLinks_Executed__undoText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__undoText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteLinks_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteLinks_Executed__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteQuotation_Executed__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteQuotation_Executed__caption2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__caption2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteQuotation_Executed__success {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__success", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteQuotation_Executed__success2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__success2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteQuotation_Executed__undoText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__undoText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteQuotation_Executed__undoText2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__undoText2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeleteQuotation_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeleteQuotation_Executed__wu_AsyncClient_StatusText" +
                        "", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeterminUndoCaption__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeterminUndoCaption__caption2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__caption2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeterminUndoCaption__parameter {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__parameter", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeterminUndoCaption__parameter2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__parameter2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DeterminUndoCaption__parameter3 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DeterminUndoCaption__parameter3", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DoubleClicked_Memo__ActionButtonHeading {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_Memo__ActionButtonHeading", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DoubleClicked_MemoGroup {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_MemoGroup", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DoubleClicked_NetworkView {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_NetworkView", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DoubleClicked_Tag {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_Tag", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DoubleClicked_Tag__showQuotations__Caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_Tag__showQuotations__Caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__DoubleClicked_TagGroup {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__DoubleClicked_TagGroup", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformCodingLinkQuotationDrop__undoTitle2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformEntityQuotationDrop__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformEntityQuotationDrop__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformHyperlinkQuotationDrop__undoTitle2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle3 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle3", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle4 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformLinkLinkDrop__undoTitle4", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformSelectionDrop__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformSelectionDrop__Execute_caption2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_caption2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformSelectionDrop__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformSelectionDrop__Execute_savingChangesText2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_savingChangesText2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformSelectionDrop__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__PerformSelectionDrop__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__PerformSelectionDrop__Execute_undoTitle2", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__QuickCodingCommand_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__RenumberQuotationsCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__ReverseLinks_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__ReverseLinks_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__ReverseLinks_Executed__Notify_text {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__Notify_text", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__ReverseLinks_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__ReverseLinks_Executed__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__caption {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__caption", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__success {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__success", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__undoText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__undoText", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic__UnlinkAllFromQuotation_Executed__wu_AsyncClient_Stat" +
                        "usText", resourceCulture);
            }
        }
        
        public static string DocumentMargin__Layout {
            get {
                return ResourceManager.GetString("DocumentMargin__Layout", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_caption {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_caption", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates__SelectedRelationTypeChanged__Notify_text {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__Notify_text", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates__SelectedRelationTypeChanged__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__SelectedRelationTypeChanged__wu_AsyncClient_Status" +
                        "Text", resourceCulture);
            }
        }
        
        public static string DuplicateSplitCodeTagNameError__get_DefaultErrorText__message {
            get {
                return ResourceManager.GetString("DuplicateSplitCodeTagNameError__get_DefaultErrorText__message", resourceCulture);
            }
        }
        
        public static string EditMemoDefaultMemoActionService__InternalExecute__binding_ConverterParameter {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService__InternalExecute__binding_ConverterParamet" +
                        "er", resourceCulture);
            }
        }
        
        public static string EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_caption {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_caption" +
                        "", resourceCulture);
            }
        }
        
        public static string EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_text {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService__OnRequestSaveHelper__result__Ask_text", resourceCulture);
            }
        }
        
        public static string EditMemoDefaultMemoActionService_SaveHelper__SaveFunction__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EditMemoDefaultMemoActionService_SaveHelper__SaveFunction__Execute_undoTitle" +
                        "", resourceCulture);
            }
        }
        
        public static string EditMemoService__CreateEditTextServiceParameters__parameters_RibbonContextualTabGroupHeading {
            get {
                return ResourceManager.GetString("EditMemoService__CreateEditTextServiceParameters__parameters_RibbonContextua" +
                        "lTabGroupHeading", resourceCulture);
            }
        }
        
        public static string FallbackDocumentPreviewProviderService_FallbackDocumentPreviewProvider__Display____TextBlock_visual__Text {
            get {
                return ResourceManager.GetString("FallbackDocumentPreviewProviderService_FallbackDocumentPreviewProvider__Dis" +
                        "play____TextBlock_visual__Text", resourceCulture);
            }
        }
        
        public static string FileDialogHelper__BrowseFolderForAddDocumentsFromFolder__title {
            get {
                return ResourceManager.GetString("FileDialogHelper__BrowseFolderForAddDocumentsFromFolder__title", resourceCulture);
            }
        }
        
        public static string FileDialogHelper__BrowseLinkedMediaContentFolder {
            get {
                return ResourceManager.GetString("FileDialogHelper__BrowseLinkedMediaContentFolder", resourceCulture);
            }
        }
        
        public static string FileDialogHelper__BrowseMissingMediaContentFolder {
            get {
                return ResourceManager.GetString("FileDialogHelper__BrowseMissingMediaContentFolder", resourceCulture);
            }
        }
        
        public static string FileDialogHelper__BrowseMissingMediaFile {
            get {
                return ResourceManager.GetString("FileDialogHelper__BrowseMissingMediaFile", resourceCulture);
            }
        }
        
        public static string FloatingPrimaryWindow__CustomizeSystemMenu {
            get {
                return ResourceManager.GetString("FloatingPrimaryWindow__CustomizeSystemMenu", resourceCulture);
            }
        }
        
        public static string FloatingPrimaryWindow__UpdateAlwaysOnTopMenu {
            get {
                return ResourceManager.GetString("FloatingPrimaryWindow__UpdateAlwaysOnTopMenu", resourceCulture);
            }
        }
        
        public static string FloatingWindow__CreateRedoButton__button_Header {
            get {
                return ResourceManager.GetString("FloatingWindow__CreateRedoButton__button_Header", resourceCulture);
            }
        }
        
        public static string FloatingWindow__CreateRedoToolTipBinding__binding_FallbackValue {
            get {
                return ResourceManager.GetString("FloatingWindow__CreateRedoToolTipBinding__binding_FallbackValue", resourceCulture);
            }
        }
        
        public static string FloatingWindow__CreateUndoButton__button_Header {
            get {
                return ResourceManager.GetString("FloatingWindow__CreateUndoButton__button_Header", resourceCulture);
            }
        }
        
        public static string FloatingWindow__CreateUndoToolTipBinding__binding_FallbackValue {
            get {
                return ResourceManager.GetString("FloatingWindow__CreateUndoToolTipBinding__binding_FallbackValue", resourceCulture);
            }
        }
        
        public static string FloatingWindow__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("FloatingWindow__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        public static string FloatingWindow__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("FloatingWindow__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        public static string FloatingWindow__Redo_Execute {
            get {
                return ResourceManager.GetString("FloatingWindow__Redo_Execute", resourceCulture);
            }
        }
        
        public static string FloatingWindow__Undo_Execute {
            get {
                return ResourceManager.GetString("FloatingWindow__Undo_Execute", resourceCulture);
            }
        }
        
        public static string FlowDocumentDestination__SetToolTip__ctor_Run {
            get {
                return ResourceManager.GetString("FlowDocumentDestination__SetToolTip__ctor_Run", resourceCulture);
            }
        }
        
        public static string GenericDialogClient__this_ExecuteWaitText {
            get {
                return ResourceManager.GetString("GenericDialogClient__this_ExecuteWaitText", resourceCulture);
            }
        }
        
        public static string GenericListView__CreateListViewHeaderContextMenuItems__item_Header {
            get {
                return ResourceManager.GetString("GenericListView__CreateListViewHeaderContextMenuItems__item_Header", resourceCulture);
            }
        }
        
        public static string GenericListView__GetStandardContectMenuItems__copy__Header {
            get {
                return ResourceManager.GetString("GenericListView__GetStandardContectMenuItems__copy__Header", resourceCulture);
            }
        }
        
        public static string GenericListView__GetStandardContectMenuItems__InvertSelectionItem__Header {
            get {
                return ResourceManager.GetString("GenericListView__GetStandardContectMenuItems__InvertSelectionItem__Header", resourceCulture);
            }
        }
        
        public static string GenericListView__GetStandardContectMenuItems__SelectAllItem__Header {
            get {
                return ResourceManager.GetString("GenericListView__GetStandardContectMenuItems__SelectAllItem__Header", resourceCulture);
            }
        }
        
        public static string GenericListView__GetStandardContectMenuItems__UnselectAllItem__Header {
            get {
                return ResourceManager.GetString("GenericListView__GetStandardContectMenuItems__UnselectAllItem__Header", resourceCulture);
            }
        }
        
        public static string GenericListView__SetContextMenu__InvertSelectionItem__Header {
            get {
                return ResourceManager.GetString("GenericListView__SetContextMenu__InvertSelectionItem__Header", resourceCulture);
            }
        }
        
        public static string GenericListView__SetContextMenu__SelectAllItem__Header {
            get {
                return ResourceManager.GetString("GenericListView__SetContextMenu__SelectAllItem__Header", resourceCulture);
            }
        }
        
        public static string GenericListView__SetContextMenu__UnselectAllItem__Header {
            get {
                return ResourceManager.GetString("GenericListView__SetContextMenu__UnselectAllItem__Header", resourceCulture);
            }
        }
        
        public static string GenericListView__SimpleSearchHintTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("GenericListView__SimpleSearchHintTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string GetOpenFileNameService__SetDefaults__parameters_DialogTitle {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_DialogTitle", resourceCulture);
            }
        }
        
        public static string GetOpenFileNameService__SetDefaults__parameters_FileTypeFilter {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_FileTypeFilter", resourceCulture);
            }
        }
        
        public static string GetOpenFileNameService__SetDefaults__parameters_PathTooLongErrorMessage {
            get {
                return ResourceManager.GetString("GetOpenFileNameService__SetDefaults__parameters_PathTooLongErrorMessage", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type2 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type2", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type3 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type3", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type4 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type4", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type5 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type5", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type6 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type6", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type7 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type7", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type8 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type8", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__MediaType__media_type9 {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__MediaType__media_type9", resourceCulture);
            }
        }
        
        public static string IconSizePicker__ExtraLargeSizeTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("IconSizePicker__ExtraLargeSizeTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string IconSizePicker__GodzillaSizeTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("IconSizePicker__GodzillaSizeTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string IconSizePicker__JumboSizeTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("IconSizePicker__JumboSizeTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string IconSizePicker__LargeSizeTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("IconSizePicker__LargeSizeTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string IconSizePicker__StandardSizeTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("IconSizePicker__StandardSizeTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string InvalidSplitCodeTagNameError__get_DefaultErrorText__message {
            get {
                return ResourceManager.GetString("InvalidSplitCodeTagNameError__get_DefaultErrorText__message", resourceCulture);
            }
        }
        
        public static string LinkCommands__CreateLinks_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("LinkCommands__CreateLinks_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string LinkCommands__OpenRelationManager_Executed__Caption {
            get {
                return ResourceManager.GetString("LinkCommands__OpenRelationManager_Executed__Caption", resourceCulture);
            }
        }
        
        public static string MoveSession__get_QuotationActionMessage {
            get {
                return ResourceManager.GetString("MoveSession__get_QuotationActionMessage", resourceCulture);
            }
        }
        
        public static string OpenDocumentService__GetRibbonContextualTabGroup__group_Header {
            get {
                return ResourceManager.GetString("OpenDocumentService__GetRibbonContextualTabGroup__group_Header", resourceCulture);
            }
        }
        
        public static string OpenDocumentService_PrimaryItemTitleConverter__Convert {
            get {
                return ResourceManager.GetString("OpenDocumentService_PrimaryItemTitleConverter__Convert", resourceCulture);
            }
        }
        
        public static string PrimaryZoomClientBase__GetZoomMenu__item_Header {
            get {
                return ResourceManager.GetString("PrimaryZoomClientBase__GetZoomMenu__item_Header", resourceCulture);
            }
        }
        
        public static string QueryProjectImportFormatServiceResult__GetMainFilter {
            get {
                return ResourceManager.GetString("QueryProjectImportFormatServiceResult__GetMainFilter", resourceCulture);
            }
        }
        
        public static string QuickCodingHelpTextConverter__Convert__baseTerm {
            get {
                return ResourceManager.GetString("QuickCodingHelpTextConverter__Convert__baseTerm", resourceCulture);
            }
        }
        
        public static string RemoveActionHelper__PerformDrop__heading {
            get {
                return ResourceManager.GetString("RemoveActionHelper__PerformDrop__heading", resourceCulture);
            }
        }
        
        public static string RenameDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("RenameDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        public static string RenameDialogClient__this_NewNameHeading {
            get {
                return ResourceManager.GetString("RenameDialogClient__this_NewNameHeading", resourceCulture);
            }
        }
        
        public static string ResizeSession__get_QuotationActionMessage {
            get {
                return ResourceManager.GetString("ResizeSession__get_QuotationActionMessage", resourceCulture);
            }
        }
        
        public static string RetrievalToolService__CreateWindowsTitle__title {
            get {
                return ResourceManager.GetString("RetrievalToolService__CreateWindowsTitle__title", resourceCulture);
            }
        }
        
        public static string RetrievalToolService__CreateWindowsTitle__title2 {
            get {
                return ResourceManager.GetString("RetrievalToolService__CreateWindowsTitle__title2", resourceCulture);
            }
        }
        
        public static string RetrievalToolService__CreateWindowsTitle__title3 {
            get {
                return ResourceManager.GetString("RetrievalToolService__CreateWindowsTitle__title3", resourceCulture);
            }
        }
        
        public static string RetrievalToolService__CreateWindowsTitle__title4 {
            get {
                return ResourceManager.GetString("RetrievalToolService__CreateWindowsTitle__title4", resourceCulture);
            }
        }
        
        public static string RetrievalToolService__CreateWindowsTitle__title5 {
            get {
                return ResourceManager.GetString("RetrievalToolService__CreateWindowsTitle__title5", resourceCulture);
            }
        }
        
        public static string SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__newLabel {
            get {
                return ResourceManager.GetString("SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__newLabel", resourceCulture);
            }
        }
        
        public static string SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix {
            get {
                return ResourceManager.GetString("SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix", resourceCulture);
            }
        }
        
        public static string SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix2 {
            get {
                return ResourceManager.GetString("SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix2", resourceCulture);
            }
        }
        
        public static string SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix3 {
            get {
                return ResourceManager.GetString("SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix3", resourceCulture);
            }
        }
        
        public static string SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix4 {
            get {
                return ResourceManager.GetString("SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix4", resourceCulture);
            }
        }
        
        public static string SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix5 {
            get {
                return ResourceManager.GetString("SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix5", resourceCulture);
            }
        }
        
        public static string SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix6 {
            get {
                return ResourceManager.GetString("SubAnnotationContextMenuTitleConverter__GetMarginEntityLabel__prefix6", resourceCulture);
            }
        }
        
        public static string TextEditorCommentContent__GetTitle {
            get {
                return ResourceManager.GetString("TextEditorCommentContent__GetTitle", resourceCulture);
            }
        }
        
        public static string TextEditorContent__GetSubtitle {
            get {
                return ResourceManager.GetString("TextEditorContent__GetSubtitle", resourceCulture);
            }
        }
        
        public static string TextEditorContent__GetSubtitle2 {
            get {
                return ResourceManager.GetString("TextEditorContent__GetSubtitle2", resourceCulture);
            }
        }
        
        public static string TextEditorMemoContent__GetTitle {
            get {
                return ResourceManager.GetString("TextEditorMemoContent__GetTitle", resourceCulture);
            }
        }
        
        public static string TextEditorViewModel__InsertImage_Execute {
            get {
                return ResourceManager.GetString("TextEditorViewModel__InsertImage_Execute", resourceCulture);
            }
        }
        
        public static string TextEditorViewModel__InsertImage_Execute__parameters_DialogTitle {
            get {
                return ResourceManager.GetString("TextEditorViewModel__InsertImage_Execute__parameters_DialogTitle", resourceCulture);
            }
        }
        
        public static string TextEditorViewModel__InsertImage_Execute__parameters_FileTypeFilter {
            get {
                return ResourceManager.GetString("TextEditorViewModel__InsertImage_Execute__parameters_FileTypeFilter", resourceCulture);
            }
        }
        
        public static string TimestampListViewModel__Delete__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TimestampListViewModel__Delete__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string TranscriptNavigator__UpdateSuspendedReason__session_SuspendedReason {
            get {
                return ResourceManager.GetString("TranscriptNavigator__UpdateSuspendedReason__session_SuspendedReason", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForDirectoryName__Error_caption {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForDirectoryName__Error_caption", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForDirectoryName__Error_caption3 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForDirectoryName__Error_caption3", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForDirectoryName__Error_caption4 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForDirectoryName__Error_caption4", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForDirectoryName__message {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForDirectoryName__message", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForDirectoryName__message3 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForDirectoryName__message3", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForDirectoryName__message4 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForDirectoryName__message4", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForDirectoryName__title {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForDirectoryName__title", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__AskForSaveFileName__title {
            get {
                return ResourceManager.GetString("UiServiceImplementation__AskForSaveFileName__title", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__ExecuteWork__errorMessage {
            get {
                return ResourceManager.GetString("UiServiceImplementation__ExecuteWork__errorMessage", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__ExecuteWork__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("UiServiceImplementation__ExecuteWork__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__Error_caption {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__Error_caption", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__Error_caption2 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__Error_caption2", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message10 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message10", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message11 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message11", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message12 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message12", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message2 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message2", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message3 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message3", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message4 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message4", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message5 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message5", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message6 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message6", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message7 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message7", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message8 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message8", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__HandleIOExceptions__message9 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__HandleIOExceptions__message9", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__VaildateSystemFolders__Error_caption {
            get {
                return ResourceManager.GetString("UiServiceImplementation__VaildateSystemFolders__Error_caption", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__VaildateSystemFolders__Error_caption2 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__VaildateSystemFolders__Error_caption2", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__VaildateSystemFolders__message {
            get {
                return ResourceManager.GetString("UiServiceImplementation__VaildateSystemFolders__message", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__VaildateSystemFolders__message2 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__VaildateSystemFolders__message2", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__VaildateSystemFolders__message3 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__VaildateSystemFolders__message3", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__VaildateSystemFolders__message4 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__VaildateSystemFolders__message4", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__ValidateChosenFileName__Error_caption {
            get {
                return ResourceManager.GetString("UiServiceImplementation__ValidateChosenFileName__Error_caption", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__ValidateChosenFileName__Error_caption2 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__ValidateChosenFileName__Error_caption2", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__ValidateChosenFileName__message {
            get {
                return ResourceManager.GetString("UiServiceImplementation__ValidateChosenFileName__message", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation__ValidateChosenFileName__message2 {
            get {
                return ResourceManager.GetString("UiServiceImplementation__ValidateChosenFileName__message2", resourceCulture);
            }
        }
        
        public static string UndoConverter__Convert__tag {
            get {
                return ResourceManager.GetString("UndoConverter__Convert__tag", resourceCulture);
            }
        }
        
        public static string UndoConverter__Convert__tag2 {
            get {
                return ResourceManager.GetString("UndoConverter__Convert__tag2", resourceCulture);
            }
        }
        
        public static string UndoConverter__Convert__tag3 {
            get {
                return ResourceManager.GetString("UndoConverter__Convert__tag3", resourceCulture);
            }
        }
        
        public static string ZoomManager__AppendToZoomMenu {
            get {
                return ResourceManager.GetString("ZoomManager__AppendToZoomMenu", resourceCulture);
            }
        }
        
        public static string ZoomManager__AppendToZoomMenu2 {
            get {
                return ResourceManager.GetString("ZoomManager__AppendToZoomMenu2", resourceCulture);
            }
        }
        
        public static string ZoomManager__AppendToZoomMenu3 {
            get {
                return ResourceManager.GetString("ZoomManager__AppendToZoomMenu3", resourceCulture);
            }
        }
    }
}
