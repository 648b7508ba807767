namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings {
        
        public static string ICRPrinter__CreateAgreementMetricGrid__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid__label__ctor_LabelControl", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAgreementMetricGrid2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAgreementMetricGrid3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid3", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAgreementMetricGrid4 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid4", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAgreementMetricGrid5 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid5", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAllSemanticDomainTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAllSemanticDomainTerm__text_Text", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAllSemanticDomainTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAllSemanticDomainTerm__text_Text2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateAllSemanticDomainTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAllSemanticDomainTerm__text_Text3", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCoderCodings__content {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCoderCodings__content2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCoderCodings__content3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content3", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCoderCodings__content4 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content4", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCodingTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCodingTerm__text_Text", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCodingTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCodingTerm__text_Text2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCodingTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCodingTerm__text_Text3", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateCoefficientTerm__text__ctor_Run {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoefficientTerm__text__ctor_Run", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateIdentificationTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateIdentificationTerm__text_Text", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateIdentificationTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateIdentificationTerm__text_Text2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateIdentificationTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateIdentificationTerm__text_Text3", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateRelevanveTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateRelevanveTerm__text_Text", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateRelevanveTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateRelevanveTerm__text_Text2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__CreateRelevanveTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateRelevanveTerm__text_Text3", resourceCulture);
            }
        }
        
        public static string ICRPrinter__FinishPage__title {
            get {
                return ResourceManager.GetString("ICRPrinter__FinishPage__title", resourceCulture);
            }
        }
        
        public static string ICRPrinter__GetMethodTerm__method {
            get {
                return ResourceManager.GetString("ICRPrinter__GetMethodTerm__method", resourceCulture);
            }
        }
        
        public static string ICRPrinter__GetMethodTerm__method2 {
            get {
                return ResourceManager.GetString("ICRPrinter__GetMethodTerm__method2", resourceCulture);
            }
        }
        
        public static string ICRPrinter__GetMethodTerm__method3 {
            get {
                return ResourceManager.GetString("ICRPrinter__GetMethodTerm__method3", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog__Select_ExportFile__filter {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Select_ExportFile__filter", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog__Select_ExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Select_ExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__GetImportWorkItems__Error_caption {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__GetImportWorkItems__Error_caption", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__GetImportWorkItems__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__GetImportWorkItems__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__GetImportWorkItems__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__GetImportWorkItems__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Filter {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Filter", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Title {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ButtonPickMobileBundle_Click__fileDialog_Title", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__ValidateMobileProjectFilename__this_ValidationErrorText_Text2", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__OpenImportReport__parameters_Description {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__OpenImportReport__parameters_Description", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__OpenImportReport__parameters_Title {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__OpenImportReport__parameters_Title", resourceCulture);
            }
        }
        
        public static string ImportTranscriptService__InternalExecute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string ImportTranscriptService__InternalExecute__Execute_caption {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_caption", resourceCulture);
            }
        }
        
        public static string ImportTranscriptService__InternalExecute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string ImportTranscriptService__InternalExecute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string ImportTranscriptService__InternalExecute__Execute_successMessage {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string ImportTranscriptService__InternalExecute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ImportTranscriptService__InternalExecute__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__ButtonImport_Click__Error_caption {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click__Error_caption", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__ButtonImport_Click__message3 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click__message3", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__CreateArchiveName__defaultName {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__CreateArchiveName__defaultName", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click__Error_caption {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Error_caption", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click2 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click2", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click3 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click3", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonImport_Click4 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonImport_Click4", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonPickProject_Click__fileDialog_Title {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__fileDialog_Title", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonPickProject_Click__filter {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__filter", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonPickProject_Click__filter2 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__filter2", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ButtonPickProject_Click__filter3 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ButtonPickProject_Click__filter3", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog2 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog2", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog3 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog3", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog4 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg__ctor_EnterPasswordDialog4", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg_ButtonText {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg_ButtonText", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Subtitle {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Subtitle", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Title {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangePasswordResource__dlg_Title", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ChangeSecialPathResource__title {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ChangeSecialPathResource__title", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ValidateNewProject__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ValidateNewProject__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__ValidateNewProject__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__ValidateNewProject__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ImportViewModel__ChoocseContentFolderCommand_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("ImportViewModel__ChoocseContentFolderCommand_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__Error_caption {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__Error_caption", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__Execute_caption {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__Execute_caption", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__Execute_errorMessage", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__Execute_successMessage {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__Execute_successMessage", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__message {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__message", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__reportFilename {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__reportFilename", resourceCulture);
            }
        }
        
        public static string ImportViewModel__StartImportCommandExecute__reportFilename2 {
            get {
                return ResourceManager.GetString("ImportViewModel__StartImportCommandExecute__reportFilename2", resourceCulture);
            }
        }
        
        public static string InvalidProjectImportServiceImplementation__InternalExecute__Error_caption {
            get {
                return ResourceManager.GetString("InvalidProjectImportServiceImplementation__InternalExecute__Error_caption", resourceCulture);
            }
        }
        
        public static string InvalidProjectImportServiceImplementation__InternalExecute__Error_text {
            get {
                return ResourceManager.GetString("InvalidProjectImportServiceImplementation__InternalExecute__Error_text", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__ExpectedDisagreementCaption {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ExpectedDisagreementCaption", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__ExpectedDisagreementDescription {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ExpectedDisagreementDescription", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__ObservedCoincidencesCaption {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ObservedCoincidencesCaption", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__ObservedCoincidencesDescription {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ObservedCoincidencesDescription", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__PerfectAgreementCaption {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__PerfectAgreementCaption", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__PerfectAgreementDescription {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__PerfectAgreementDescription", resourceCulture);
            }
        }
        
        public static string KrippendorffCAlphaBinaryCalculation__GetText__span_ToolTip {
            get {
                return ResourceManager.GetString("KrippendorffCAlphaBinaryCalculation__GetText__span_ToolTip", resourceCulture);
            }
        }
        
        public static string KrippendorffCuAlphaCalculation_DocumentCalculation__Complete__span_ToolTip {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_DocumentCalculation__Complete__span_ToolTip", resourceCulture);
            }
        }
        
        public static string KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip", resourceCulture);
            }
        }
        
        public static string KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip2 {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip2", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__GetBinaryIdentificationMatrix__columns__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryIdentificationMatrix__columns__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__GetBinaryIdentificationMatrix__rows__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryIdentificationMatrix__rows__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__GetBinaryRelevanceMatrix__columns__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryRelevanceMatrix__columns__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__GetBinaryRelevanceMatrix__columns__ctor_Views_PredefinedHeader2 {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryRelevanceMatrix__columns__ctor_Views_PredefinedHeader2", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__GetBinaryRelevanceMatrix__rows__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryRelevanceMatrix__rows__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__GetBinaryRelevanceMatrix__rows__ctor_Views_PredefinedHeader2 {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryRelevanceMatrix__rows__ctor_Views_PredefinedHeader2", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__this_ColumnHeaders__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__this_ColumnHeaders__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        public static string KrippendorffMatrix__this_RowHeaders__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__this_RowHeaders__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        public static string LabelControl__this_LabelText_Text {
            get {
                return ResourceManager.GetString("LabelControl__this_LabelText_Text", resourceCulture);
            }
        }
        
        public static string LayoutDirectionConverter__Convert__directionTerm {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm", resourceCulture);
            }
        }
        
        public static string LayoutDirectionConverter__Convert__directionTerm2 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm2", resourceCulture);
            }
        }
        
        public static string LayoutDirectionConverter__Convert__directionTerm3 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm3", resourceCulture);
            }
        }
        
        public static string LayoutDirectionConverter__Convert__directionTerm4 {
            get {
                return ResourceManager.GetString("LayoutDirectionConverter__Convert__directionTerm4", resourceCulture);
            }
        }
        
        public static string LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem {
            get {
                return ResourceManager.GetString("LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem", resourceCulture);
            }
        }
        
        public static string LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem2 {
            get {
                return ResourceManager.GetString("LegacyApplicationModule__GetTemplates__ctor_WelcomeWindowItem2", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr2", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr3", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr4 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr4", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr5 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__SpecialPathDescriptionFor__descr5", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__this_ButtonTipText {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_ButtonTipText", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__this_Description {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Description", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__this_Description2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Description2", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__this_Description3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Description3", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__this_Topic {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Topic", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__this_Topic2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__this_Topic2", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText2", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ButtonTipText3", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description2", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description3", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description4 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description4", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description5 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description5", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description6 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description6", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description7 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description7", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description8 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_Description8", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription2 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription2", resourceCulture);
            }
        }
        
        public static string LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription3 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__UpdateDynamicProperties__this_ExtendedDescription3", resourceCulture);
            }
        }
    }
}
