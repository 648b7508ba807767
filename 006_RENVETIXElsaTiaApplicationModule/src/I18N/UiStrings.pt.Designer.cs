namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.I18N {
    /// <summary>
    ///   Uma classe de recurso de tipo orientado a força etc., para pesquisar cadeias de caracteres localizadas.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente com a
    // opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class UiStrings_pt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_pt() {
        }
        
        /// <summary>
        ///   Retorna a instância do ResourceManager armazenada em cache usada por esta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.Analysis.I18N.UiStrings.pt", typeof(UiStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam esta classe de recurso de tipo orientado a força etc.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddCode__get_AddCodeGroupToolTip {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeGroupToolTip", resourceCulture);
            }
        }
        
        internal static string AddCode__get_AddCodeGroupToolTip2 {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeGroupToolTip2", resourceCulture);
            }
        }
        
        internal static string AddCode__get_AddCodeToolTip {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeToolTip", resourceCulture);
            }
        }
        
        internal static string AddCode__get_AddCodeToolTip2 {
            get {
                return ResourceManager.GetString("AddCode__get_AddCodeToolTip2", resourceCulture);
            }
        }
        
        internal static string AddCoder__get_AddCoderToolTip {
            get {
                return ResourceManager.GetString("AddCoder__get_AddCoderToolTip", resourceCulture);
            }
        }
        
        internal static string AddCoder__get_AddCoderToolTip2 {
            get {
                return ResourceManager.GetString("AddCoder__get_AddCoderToolTip2", resourceCulture);
            }
        }
        
        internal static string AddDocument__get_AddDocumentToolTip {
            get {
                return ResourceManager.GetString("AddDocument__get_AddDocumentToolTip", resourceCulture);
            }
        }
        
        internal static string AddDocument__get_AddDocumentToolTip2 {
            get {
                return ResourceManager.GetString("AddDocument__get_AddDocumentToolTip2", resourceCulture);
            }
        }
        
        internal static string AddDocument__get_AddDocumentToolTip3 {
            get {
                return ResourceManager.GetString("AddDocument__get_AddDocumentToolTip3", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTable__ExportToExcel__message {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__ExportToExcel__message", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTable__ExportToExcel__meta_Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__ExportToExcel__meta_Title", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTable__ExportToExcel__title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__ExportToExcel__title", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__CreateExportInformation__information_Cluster {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__CreateExportInformation__information_Cluster", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchColumnNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchColumnNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchRowNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeFilter__this_SearchRowNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__InitializeGlobalFilter__columnListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeGlobalFilter__columnListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__InitializeGlobalFilter__rowListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__InitializeGlobalFilter__rowListCriterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_cancelMessage", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_savingChangesText", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_successMessage {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_undoTitle {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__RecreateDataTable__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RecreateDataTable__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        internal static string CodeCooccurrenceTableViewModel__RefreshStatus__this_Status {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__RefreshStatus__this_Status", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm__term {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm__term", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm__term2 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm__term2", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm__term3 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm__term3", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm10 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm10", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm11 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm11", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm12 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm12", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm13 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm13", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm6 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm6", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm7 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm7", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm8 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm8", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetExportValueTerm9 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetExportValueTerm9", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetFrequencyCountTerm {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetFrequencyCountTerm", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__GetFrequencyCountTerm2 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__GetFrequencyCountTerm2", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__TextExportLabels {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__TextExportLabels2 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels2", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__TextExportLabels3 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels3", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__TextExportLabels4 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels4", resourceCulture);
            }
        }
        
        internal static string CodeDocumentHeaderInformation__TextExportLabels5 {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__TextExportLabels5", resourceCulture);
            }
        }
        
        internal static string CodeNameConverter__Convert {
            get {
                return ResourceManager.GetString("CodeNameConverter__Convert", resourceCulture);
            }
        }
        
        internal static string CodeNameConverter__Convert2 {
            get {
                return ResourceManager.GetString("CodeNameConverter__Convert2", resourceCulture);
            }
        }
        
        internal static string CoefficientCalculation__Prepare__this_Item_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("CoefficientCalculation__Prepare__this_Item_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        internal static string CooccurrenceTableGeneration__GetResultTable__table_TableName {
            get {
                return ResourceManager.GetString("CooccurrenceTableGeneration__GetResultTable__table_TableName", resourceCulture);
            }
        }
        
        internal static string CooccurrenceValueToTextConverter__Convert {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert", resourceCulture);
            }
        }
        
        internal static string CooccurrenceValueToTextConverter__Convert__term {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term", resourceCulture);
            }
        }
        
        internal static string CooccurrenceValueToTextConverter__Convert__term2 {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term2", resourceCulture);
            }
        }
        
        internal static string CooccurrenceValueViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceValueViewModel", resourceCulture);
            }
        }
        
        internal static string CooccurrenceValueViewModel2 {
            get {
                return ResourceManager.GetString("CooccurrenceValueViewModel2", resourceCulture);
            }
        }
        
        internal static string CoocHeaderInformation__GetExportValueTerm {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm", resourceCulture);
            }
        }
        
        internal static string CoocHeaderInformation__GetExportValueTerm2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm2", resourceCulture);
            }
        }
        
        internal static string CoocHeaderInformation__GetExportValueTerm3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm3", resourceCulture);
            }
        }
        
        internal static string CoocHeaderInformation__TextExportLabels {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels", resourceCulture);
            }
        }
        
        internal static string CoocHeaderInformation__TextExportLabels2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels2", resourceCulture);
            }
        }
        
        internal static string CoocHeaderInformation__TextExportLabels3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels3", resourceCulture);
            }
        }
        
        internal static string DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string DocumentCalculation {
            get {
                return ResourceManager.GetString("DocumentCalculation", resourceCulture);
            }
        }
        
        internal static string DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        internal static string EnableIcrModeDialog__EnableIcr_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__EnableIcr_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string Extensions__CreateMethodTerm__term {
            get {
                return ResourceManager.GetString("Extensions__CreateMethodTerm__term", resourceCulture);
            }
        }
        
        internal static string Extensions__CreateMethodTerm__term2 {
            get {
                return ResourceManager.GetString("Extensions__CreateMethodTerm__term2", resourceCulture);
            }
        }
        
        internal static string HeaderInformation__ToString {
            get {
                return ResourceManager.GetString("HeaderInformation__ToString", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_EntityTypeDescription {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_EntityTypeDescription2 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription2", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_EntityTypeDescription3 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription3", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_EntityTypeDescription4 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription4", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_EntityTypeDescription5 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription5", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_EntityTypeDescription6 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription6", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_EntityTypeDescription7 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_EntityTypeDescription7", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_QuotationLinkName {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_QuotationLinkName", resourceCulture);
            }
        }
        
        internal static string HeaderViewModel__this_QuotationLinkName2 {
            get {
                return ResourceManager.GetString("HeaderViewModel__this_QuotationLinkName2", resourceCulture);
            }
        }
        
        internal static string HolstiCalculation__SetTexts__metric_CoefficientShortText {
            get {
                return ResourceManager.GetString("HolstiCalculation__SetTexts__metric_CoefficientShortText", resourceCulture);
            }
        }
        
        internal static string HolstiCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText {
            get {
                return ResourceManager.GetString("HolstiCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText", resourceCulture);
            }
        }
        
        internal static string ICRCoddingsPrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRCoddingsPrinter__PrintResult", resourceCulture);
            }
        }
        
        internal static string ICRCodePrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRCodePrinter__PrintResult", resourceCulture);
            }
        }
        
        internal static string ICRDomainPrinter__PrintResult {
            get {
                return ResourceManager.GetString("ICRDomainPrinter__PrintResult", resourceCulture);
            }
        }
        
        internal static string IcrModeToTextualValueConverter__Convert__values {
            get {
                return ResourceManager.GetString("IcrModeToTextualValueConverter__Convert__values", resourceCulture);
            }
        }
        
        internal static string IcrModeToTextualValueConverter__Convert__values2 {
            get {
                return ResourceManager.GetString("IcrModeToTextualValueConverter__Convert__values2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__AddGridToPage__control_ContinuationText_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__AddGridToPage__control_ContinuationText_Text", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__AddHeaderData__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__AddHeaderData__label__ctor_LabelControl", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__AddSemanticDomains__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__AddSemanticDomains__label__ctor_LabelControl", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAgreementMetricGrid {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAgreementMetricGrid__label__ctor_LabelControl {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid__label__ctor_LabelControl", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAgreementMetricGrid2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAgreementMetricGrid3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid3", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAgreementMetricGrid4 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid4", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAgreementMetricGrid5 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAgreementMetricGrid5", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAllSemanticDomainTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAllSemanticDomainTerm__text_Text", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAllSemanticDomainTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAllSemanticDomainTerm__text_Text2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateAllSemanticDomainTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateAllSemanticDomainTerm__text_Text3", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCoderCodings__content {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCoderCodings__content2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCoderCodings__content3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content3", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCoderCodings__content4 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoderCodings__content4", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCodingTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCodingTerm__text_Text", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCodingTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCodingTerm__text_Text2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCodingTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCodingTerm__text_Text3", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateCoefficientTerm__text__ctor_Run {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateCoefficientTerm__text__ctor_Run", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateIdentificationTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateIdentificationTerm__text_Text", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateIdentificationTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateIdentificationTerm__text_Text2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateIdentificationTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateIdentificationTerm__text_Text3", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateRelevanveTerm__text_Text {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateRelevanveTerm__text_Text", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateRelevanveTerm__text_Text2 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateRelevanveTerm__text_Text2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__CreateRelevanveTerm__text_Text3 {
            get {
                return ResourceManager.GetString("ICRPrinter__CreateRelevanveTerm__text_Text3", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__FinishPage__title {
            get {
                return ResourceManager.GetString("ICRPrinter__FinishPage__title", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__GetMethodTerm__method {
            get {
                return ResourceManager.GetString("ICRPrinter__GetMethodTerm__method", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__GetMethodTerm__method2 {
            get {
                return ResourceManager.GetString("ICRPrinter__GetMethodTerm__method2", resourceCulture);
            }
        }
        
        internal static string ICRPrinter__GetMethodTerm__method3 {
            get {
                return ResourceManager.GetString("ICRPrinter__GetMethodTerm__method3", resourceCulture);
            }
        }
        
        internal static string KrippendorffAlphaCalculation__ExpectedDisagreementCaption {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ExpectedDisagreementCaption", resourceCulture);
            }
        }
        
        internal static string KrippendorffAlphaCalculation__ExpectedDisagreementDescription {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ExpectedDisagreementDescription", resourceCulture);
            }
        }
        
        internal static string KrippendorffAlphaCalculation__ObservedCoincidencesCaption {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ObservedCoincidencesCaption", resourceCulture);
            }
        }
        
        internal static string KrippendorffAlphaCalculation__ObservedCoincidencesDescription {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__ObservedCoincidencesDescription", resourceCulture);
            }
        }
        
        internal static string KrippendorffAlphaCalculation__PerfectAgreementCaption {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__PerfectAgreementCaption", resourceCulture);
            }
        }
        
        internal static string KrippendorffAlphaCalculation__PerfectAgreementDescription {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__PerfectAgreementDescription", resourceCulture);
            }
        }
        
        internal static string KrippendorffCAlphaBinaryCalculation__GetText__span_ToolTip {
            get {
                return ResourceManager.GetString("KrippendorffCAlphaBinaryCalculation__GetText__span_ToolTip", resourceCulture);
            }
        }
        
        internal static string KrippendorffCuAlphaCalculation_DocumentCalculation__Complete__span_ToolTip {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_DocumentCalculation__Complete__span_ToolTip", resourceCulture);
            }
        }
        
        internal static string KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip", resourceCulture);
            }
        }
        
        internal static string KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip2 {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_SemanticDomainCalculation__Complete__span_ToolTip2", resourceCulture);
            }
        }
        
        internal static string KrippendorffMatrix__GetBinaryIdentificationMatrix__columns__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryIdentificationMatrix__columns__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        internal static string KrippendorffMatrix__GetBinaryIdentificationMatrix__rows__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__GetBinaryIdentificationMatrix__rows__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        internal static string KrippendorffMatrix__this_ColumnHeaders__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__this_ColumnHeaders__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        internal static string KrippendorffMatrix__this_RowHeaders__ctor_Views_PredefinedHeader {
            get {
                return ResourceManager.GetString("KrippendorffMatrix__this_RowHeaders__ctor_Views_PredefinedHeader", resourceCulture);
            }
        }
        
        internal static string LabelControl__this_LabelText_Text {
            get {
                return ResourceManager.GetString("LabelControl__this_LabelText_Text", resourceCulture);
            }
        }
        
        internal static string Main__AddDocuments__Execute_caption {
            get {
                return ResourceManager.GetString("Main__AddDocuments__Execute_caption", resourceCulture);
            }
        }
        
        internal static string Main__CalculateAgreement__Execute_caption {
            get {
                return ResourceManager.GetString("Main__CalculateAgreement__Execute_caption", resourceCulture);
            }
        }
        
        internal static string Main__CreateMethodTerm__term {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term", resourceCulture);
            }
        }
        
        internal static string Main__CreateMethodTerm__term2 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term2", resourceCulture);
            }
        }
        
        internal static string Main__CreateMethodTerm__term3 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term3", resourceCulture);
            }
        }
        
        internal static string Main__CreateMethodTerm__term4 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term4", resourceCulture);
            }
        }
        
        internal static string Main__CreateMethodTerm__term5 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term5", resourceCulture);
            }
        }
        
        internal static string Main__CreateMethodTerm__term7 {
            get {
                return ResourceManager.GetString("Main__CreateMethodTerm__term7", resourceCulture);
            }
        }
        
        internal static string Main__ExportToExcel_Execute__message {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__message", resourceCulture);
            }
        }
        
        internal static string Main__ExportToExcel_Execute__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        internal static string Main__ExportToExcel_Execute__saveFileDialog_Title {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__saveFileDialog_Title", resourceCulture);
            }
        }
        
        internal static string Main__ExportToExcel_Execute__title {
            get {
                return ResourceManager.GetString("Main__ExportToExcel_Execute__title", resourceCulture);
            }
        }
        
        internal static string Main__FullRefresh_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("Main__FullRefresh_Execute__Execute_caption", resourceCulture);
            }
        }
        
        internal static string MainRibbon__InterCoderAgreement_Click__parameters__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("MainRibbon__InterCoderAgreement_Click__parameters__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenCodeCooccurrenceTable_Executed__parameters_Title {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCooccurrenceTable_Executed__parameters_Title", resourceCulture);
            }
        }
        
        internal static string MainRibbon__OpenTagsDocumentsTable_Executed__parameters_Title {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsDocumentsTable_Executed__parameters_Title", resourceCulture);
            }
        }
        
        internal static string PercentAgreementCalculation__SetTexts__metric_CoefficientShortText {
            get {
                return ResourceManager.GetString("PercentAgreementCalculation__SetTexts__metric_CoefficientShortText", resourceCulture);
            }
        }
        
        internal static string PercentAgreementCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText {
            get {
                return ResourceManager.GetString("PercentAgreementCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText", resourceCulture);
            }
        }
        
        internal static string ResetCalculation__ResetMeasure__measure_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("ResetCalculation__ResetMeasure__measure_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        internal static string SemanticDomainCalculation__Prepare__this_SemanticDomain_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("SemanticDomainCalculation__Prepare__this_SemanticDomain_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        internal static string SemanticDomainDefinition__CreateSemanticDomainName {
            get {
                return ResourceManager.GetString("SemanticDomainDefinition__CreateSemanticDomainName", resourceCulture);
            }
        }
        
        internal static string SemanticDomainDefinition__CreateSemanticDomainName__this_SemanticDomainName {
            get {
                return ResourceManager.GetString("SemanticDomainDefinition__CreateSemanticDomainName__this_SemanticDomainName", resourceCulture);
            }
        }
        
        internal static string SemanticDomainIdentification_VirtualCode__get_Name {
            get {
                return ResourceManager.GetString("SemanticDomainIdentification_VirtualCode__get_Name", resourceCulture);
            }
        }
        
        internal static string TableExporter__ExportCooccurrenceTableToExcel__worksheet {
            get {
                return ResourceManager.GetString("TableExporter__ExportCooccurrenceTableToExcel__worksheet", resourceCulture);
            }
        }
        
        internal static string TableExporter__ExportFilterToExcel__worksheet_Cells_k__1__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportFilterToExcel__worksheet_Cells_k__1__Value", resourceCulture);
            }
        }
        
        internal static string TableExporter__ExportTagDocumentHeader__worksheet_Cells_k__2__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentHeader__worksheet_Cells_k__2__Value", resourceCulture);
            }
        }
        
        internal static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value", resourceCulture);
            }
        }
        
        internal static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value2 {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value2", resourceCulture);
            }
        }
        
        internal static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value3 {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value3", resourceCulture);
            }
        }
        
        internal static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex__Value", resourceCulture);
            }
        }
        
        internal static string TagDocumentTable__ExportToExcel__message {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__message", resourceCulture);
            }
        }
        
        internal static string TagDocumentTable__ExportToExcel__meta_Binarized {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Binarized", resourceCulture);
            }
        }
        
        internal static string TagDocumentTable__ExportToExcel__meta_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Title", resourceCulture);
            }
        }
        
        internal static string TagDocumentTable__ExportToExcel__meta_Values {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Values", resourceCulture);
            }
        }
        
        internal static string TagDocumentTable__ExportToExcel__title {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__title", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__CreateViewModels__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__CreateViewModels__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__CreateViewModels__documentFiltercriterion__ctor_UI_Filters_GenericSimpleTextCriterion_DocumentViewModel_ {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__CreateViewModels__documentFiltercriterion__ctor_UI_Filters_GenericSimpleTextCriterion_DocumentViewModel_", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__Refresh__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Refresh__Execute_successMessage", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__Refresh__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Refresh__Execute_undoTitle", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentName {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentName", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader3 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader3", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagName {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagName", resourceCulture);
            }
        }
        
        internal static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader3 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader3", resourceCulture);
            }
        }
        
        internal static string TagsDocumentsCalculation__AddRowTotals__rowTotalsColumn_Caption {
            get {
                return ResourceManager.GetString("TagsDocumentsCalculation__AddRowTotals__rowTotalsColumn_Caption", resourceCulture);
            }
        }
        
        internal static string TagsDocumentsCalculation__DisplayName {
            get {
                return ResourceManager.GetString("TagsDocumentsCalculation__DisplayName", resourceCulture);
            }
        }
        
        internal static string TotalsDocument__Export__documentModel__ctor_ExportDocumentModel {
            get {
                return ResourceManager.GetString("TotalsDocument__Export__documentModel__ctor_ExportDocumentModel", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_2", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_3", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_0_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_0_4", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_2", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_3", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_1_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_1_4", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_2", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_3", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_2_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_2_4", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_2", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_3", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__SetCellPattern__this_CellHeaders_3_4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__SetCellPattern__this_CellHeaders_3_4", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteAgreementMetric {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteAgreementMetric", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteAgreementMetrics__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteAgreementMetrics__sheet", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteAllSemanticDomainMetrics__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteAllSemanticDomainMetrics__sheet", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteDocumentLabel__content {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteDocumentLabel__content", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteDocumentLabel__content2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteDocumentLabel__content2", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteLegend {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteLegend", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteLegend__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteLegend__sheet", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteLegend2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteLegend2", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteMatrixHeader {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteMatrixHeader2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader2", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteMatrixHeader3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixHeader3", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteMatrixSummary__sumTerm {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteMatrixSummary__sumTerm", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteRelevanceMetrics__sheet {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteRelevanceMetrics__sheet", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteSemanticDomainMetrics {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics", resourceCulture);
            }
        }
        
        internal static string XMLReportGenerator__WriteSemanticDomainMetrics2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator__WriteSemanticDomainMetrics2", resourceCulture);
            }
        }
    }
}
