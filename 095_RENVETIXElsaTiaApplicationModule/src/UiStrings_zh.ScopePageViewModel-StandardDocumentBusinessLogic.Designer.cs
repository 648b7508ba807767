namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_zh {
        
        public static string ScopePageViewModel__get_SearchTypeName__term8 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term8", resourceCulture);
            }
        }
        
        public static string ScopePageViewModel__get_SearchTypeName__term9 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term9", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__caption", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__caption2", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption2", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__HandleTagRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__HandleTagRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        public static string ScopeToolViewModel__InitalizeFilters__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__InitalizeFilters__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern2", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern2", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern3", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern4 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern4", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern2", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm2", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm3", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm2", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm3", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm4 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm4", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm5 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm5", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm6 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm6", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm7 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm7", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm8 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm8", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern2", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern3", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern4 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern4", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern5 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern5", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern6 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern6", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern7 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern7", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern8 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern8", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__CreateEmptyState__emptyState__ctor_TextBlockDefinition {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__CreateEmptyState__emptyState__ctor_TextBlockDefinition", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__CreateSynonymTerm {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__CreateSynonymTerm", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__CreateSynonymTerm2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__CreateSynonymTerm2", resourceCulture);
            }
        }
        
        public static string SelectEntityViewModel__ComputeSearchTermDescription {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription", resourceCulture);
            }
        }
        
        public static string SelectEntityViewModel__ComputeSearchTermDescription2 {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription2", resourceCulture);
            }
        }
        
        public static string SelectEntityViewModel__ComputeSearchTermDescription3 {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription3", resourceCulture);
            }
        }
        
        public static string SelectEntityViewModel__ComputeSearchTermDescription4 {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription4", resourceCulture);
            }
        }
        
        public static string SemanticDomainCalculation__Prepare__this_SemanticDomain_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("SemanticDomainCalculation__Prepare__this_SemanticDomain_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        public static string SemanticDomainDefinition__CreateSemanticDomainName {
            get {
                return ResourceManager.GetString("SemanticDomainDefinition__CreateSemanticDomainName", resourceCulture);
            }
        }
        
        public static string SemanticDomainDefinition__CreateSemanticDomainName__this_SemanticDomainName {
            get {
                return ResourceManager.GetString("SemanticDomainDefinition__CreateSemanticDomainName__this_SemanticDomainName", resourceCulture);
            }
        }
        
        public static string SemanticDomainIdentification_VirtualCode__get_Name {
            get {
                return ResourceManager.GetString("SemanticDomainIdentification_VirtualCode__get_Name", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__ExecuteQuery__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__ExecuteQuery__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__ExecuteQuery__Execute_caption {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__ExecuteQuery__Execute_caption", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2 {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Negative_ {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Negative_", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Neutral_ {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Neutral_", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Positive_ {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Positive_", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_NegativeCodePrefix {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_NegativeCodePrefix", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_NeutralCodePrefix {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_NeutralCodePrefix", resourceCulture);
            }
        }
        
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_PositiveCodePrefix {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_PositiveCodePrefix", resourceCulture);
            }
        }
        
        public static string SetMemoTypeDialog__SetMemoType {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__SetMemoType", resourceCulture);
            }
        }
        
        public static string SetMemoTypeDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__ValidateWorker", resourceCulture);
            }
        }
        
        public static string SimpleListReportViewModel__Save_Execute__Error_caption {
            get {
                return ResourceManager.GetString("SimpleListReportViewModel__Save_Execute__Error_caption", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__AddArgument_Execute__caption {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__caption", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__AddArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__caption2", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__AddArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__AddArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_caption {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_caption", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_text {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_text", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__Intersection_Execute {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Intersection_Execute", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__SymmetricalDifference_Execute {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__SymmetricalDifference_Execute", resourceCulture);
            }
        }
        
        public static string SmartGroupEditorViewModel__Union_Execute {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Union_Execute", resourceCulture);
            }
        }
        
        public static string SnapshotSmartDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        public static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string SnapshotSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string SnapshotSmartGroupDialogClient__SnapshotNamePrototype {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__SnapshotNamePrototype", resourceCulture);
            }
        }
        
        public static string SnapshotSmartGroupDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        public static string SnapshotSmartGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        public static string SnapshotSmartMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient", resourceCulture);
            }
        }
        
        public static string SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string SnapshotSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string SnapshotSmartNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string SnapshotSmartTagGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient", resourceCulture);
            }
        }
        
        public static string SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        public static string SnapshotSmartTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        public static string SnapshotSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        public static string SnapshotSmartTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient2", resourceCulture);
            }
        }
        
        public static string SplitCodeViewModel__SetupHeader__ctor_QuotationColumnViewModel2 {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__SetupHeader__ctor_QuotationColumnViewModel2", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Select_ExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Select_ExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Select_ExportFile__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Select_ExportFile__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        public static string RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo2 {
            get {
                return ResourceManager.GetString("RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo2", resourceCulture);
            }
        }
        
        public static string RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo4 {
            get {
                return ResourceManager.GetString("RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo4", resourceCulture);
            }
        }
        
        public static string RENVETIXTwitterConverterUsingGenerator__AppendTweet {
            get {
                return ResourceManager.GetString("RENVETIXTwitterConverterUsingGenerator__AppendTweet", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header2", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header4", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header5", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header7 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header7", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
    }
}
