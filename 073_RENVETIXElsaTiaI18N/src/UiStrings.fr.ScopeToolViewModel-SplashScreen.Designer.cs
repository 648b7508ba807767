namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   Localized strings.
    /// </summary>
    public partial class UiStrings_fr {
        
        public static string ScopeToolViewModel__Add_Document_Groups_to_Query_Term_Scope {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__Add_Document_Groups_to_Query_Term_Scope", resourceCulture);
            }
        }

        public static string ScopeToolViewModel__Document_Added {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__Document_Added", resourceCulture);
            }
        }
        public static string ScopeToolViewModel__Document_Groups_Added {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__Document_Groups_Added", resourceCulture);
            }
        }
        public static string ScrollAndZoomManager__Fit_to_Height {
            get {
                return ResourceManager.GetString("ScrollAndZoomManager__Fit_to_Height", resourceCulture);
            }
        }
        public static string ScrollAndZoomManager__Fit_to_Width {
            get {
                return ResourceManager.GetString("ScrollAndZoomManager__Fit_to_Width", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_exact_matches {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_exact_matches", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_exact_matches_for {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_exact_matches_for", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_inflected_forms_of_exact_match {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_inflected_forms_of_exact_match", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_inflected_forms_of_words {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_inflected_forms_of_words", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_paragraphs_containing {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_paragraphs_containing", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_paragraphs_containing_all_inflected_forms_of {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_paragraphs_containing_all_inflected_forms_of", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_paragraphs_containing_named_entity_types {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_paragraphs_containing_named_entity_types", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_paragraphs_containing_sentiments {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_paragraphs_containing_sentiments", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_paragraphs_matching {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_paragraphs_matching", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_quotations_containing {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_quotations_containing", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_quotations_containing_all_inflected_forms_of {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_quotations_containing_all_inflected_forms_of", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_quotations_containing_named_entity_types {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_quotations_containing_named_entity_types", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_quotations_containing_sentiments {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_quotations_containing_sentiments", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_quotations_matching {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_quotations_matching", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_sentences_containing {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_sentences_containing", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_sentences_containing_all_inflected_forms_of {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_sentences_containing_all_inflected_forms_of", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_sentences_containing_named_entity_types {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_sentences_containing_named_entity_types", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_sentences_containing_sentiments {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_sentences_containing_sentiments", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_sentences_matching {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_sentences_matching", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_words {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_words", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳0〵_words_matching {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳0〵_words_matching", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳ParenOpen〵1_synonym〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳ParenOpen〵1_synonym〳ParenClose〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__〳ParenOpen〵〳0〵_synonyms〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__〳ParenOpen〵〳0〵_synonyms〳ParenClose〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_exact_match〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_exact_match〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_paragraphs_that_contain〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_paragraphs_that_contain〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_paragraphs_that_contains_all_inflected_forms_of〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_paragraphs_that_contains_all_inflected_forms_of〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_quotations_that_contain_all_inflected_forms_of〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_quotations_that_contain_all_inflected_forms_of〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_quotations_that_contain_the_following〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_quotations_that_contain_the_following〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_sentences_that_contain〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_sentences_that_contain〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_sentences_that_contains_all_inflected_forms_of〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_sentences_that_contains_all_inflected_forms_of〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Find_words〳Colon〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Find_words〳Colon〵", resourceCulture);
            }
        }
        public static string SearchDescriptionBuilder__Nothing_entered_yet〳Period〵 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__Nothing_entered_yet〳Period〵", resourceCulture);
            }
        }
        public static string SelectDocuments__Learn_more_about_AI_Coding {
            get {
                return ResourceManager.GetString("SelectDocuments__Learn_more_about_AI_Coding", resourceCulture);
            }
        }
        public static string SelectDocuments__Select_Documents {
            get {
                return ResourceManager.GetString("SelectDocuments__Select_Documents", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__CODING_For_best_results_during_the_trial_period〳Comma〵_we {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__CODING_For_best_results_during_the_trial_period〳Comma〵_we", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__Learn_more_about_AI_Summarization {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__Learn_more_about_AI_Summarization", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__Please_try_again_with_fewer_codes〳Period〵 {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__Please_try_again_with_fewer_codes〳Period〵", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__Please_try_again_with_fewer_or_smaller_documents〳Period〵 {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__Please_try_again_with_fewer_or_smaller_documents〳Period〵", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__Reading_Contents {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__Reading_Contents", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__Selected_documents {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__Selected_documents", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__Selected_items {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__Selected_items", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__SUMMARIZATION_For_best_results_during_the_trial_period〳Comma〵_we {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__SUMMARIZATION_For_best_results_during_the_trial_period〳Comma〵_we", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__Summarize {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__Summarize", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__The_AI_request_is_too_large {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__The_AI_request_is_too_large", resourceCulture);
            }
        }
        public static string SelectDocumentsViewModel__To_enable_AI_features_without_restrictions〳Comma〵_please_visit_our {
            get {
                return ResourceManager.GetString("SelectDocumentsViewModel__To_enable_AI_features_without_restrictions〳Comma〵_please_visit_our", resourceCulture);
            }
        }
        public static string SelectEntityPageView__〳0〵_Entities〳Comma〵_〳1〵_Selected {
            get {
                return ResourceManager.GetString("SelectEntityPageView__〳0〵_Entities〳Comma〵_〳1〵_Selected", resourceCulture);
            }
        }
        public static string SelectEntityPageView__Category_only {
            get {
                return ResourceManager.GetString("SelectEntityPageView__Category_only", resourceCulture);
            }
        }
        public static string SelectEntityPageView__Category〳Colon〵_Entity {
            get {
                return ResourceManager.GetString("SelectEntityPageView__Category〳Colon〵_Entity", resourceCulture);
            }
        }
        public static string SelectEntityPageView__Choose_the_results_you_want_to_use_for_coding {
            get {
                return ResourceManager.GetString("SelectEntityPageView__Choose_the_results_you_want_to_use_for_coding", resourceCulture);
            }
        }
        public static string SelectEntityPageView__Create_Code_Groups_from_Categories {
            get {
                return ResourceManager.GetString("SelectEntityPageView__Create_Code_Groups_from_Categories", resourceCulture);
            }
        }
        public static string SelectEntityPageView__Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("SelectEntityPageView__Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        public static string SelectEntityPageView__Select_Results {
            get {
                return ResourceManager.GetString("SelectEntityPageView__Select_Results", resourceCulture);
            }
        }
        public static string SelectEntityPageView__Show_Categories〳Colon〵 {
            get {
                return ResourceManager.GetString("SelectEntityPageView__Show_Categories〳Colon〵", resourceCulture);
            }
        }
        public static string SelectionToQuotationConverter__Failed_to_convert_text_location_for〳Colon〵〳Newline〵〳0〵〳Newline〵〳Newline〵〳1〵 {
            get {
                return ResourceManager.GetString("SelectionToQuotationConverter__Failed_to_convert_text_location_for〳Colon〵〳Newline〵〳0〵〳Newline〵〳Newline〵〳1〵", resourceCulture);
            }
        }
        public static string SelectionToQuotationConverter__quotation_〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵on_document_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("SelectionToQuotationConverter__quotation_〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵on_document_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        public static string SelectMergeCodeTargetDialog__Select_the_code_into_which_other_codes_will_be {
            get {
                return ResourceManager.GetString("SelectMergeCodeTargetDialog__Select_the_code_into_which_other_codes_will_be", resourceCulture);
            }
        }
        public static string SemanticDomainCalculation__Add_a_code_to_the_semantic_domain {
            get {
                return ResourceManager.GetString("SemanticDomainCalculation__Add_a_code_to_the_semantic_domain", resourceCulture);
            }
        }
        public static string SendFeedbackFormDialog__If_you_would_like_to_report_a_bug_or {
            get {
                return ResourceManager.GetString("SendFeedbackFormDialog__If_you_would_like_to_report_a_bug_or", resourceCulture);
            }
        }
        public static string SendFeedbackFormDialog__Is_there_anything_else_you_would_like_to_tell {
            get {
                return ResourceManager.GetString("SendFeedbackFormDialog__Is_there_anything_else_you_would_like_to_tell", resourceCulture);
            }
        }
        public static string SendFeedbackFormDialog__Please_let_us_know_what_we_can_improve〳Colon〵 {
            get {
                return ResourceManager.GetString("SendFeedbackFormDialog__Please_let_us_know_what_we_can_improve〳Colon〵", resourceCulture);
            }
        }
        public static string SendFeedbackFormDialog__Tell_us_your_opinion {
            get {
                return ResourceManager.GetString("SendFeedbackFormDialog__Tell_us_your_opinion", resourceCulture);
            }
        }
        public static string SentimentAnalysisPageView__Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("SentimentAnalysisPageView__Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        public static string SessionCreatedEventArgs_DocumentTranscriptSupportAvailableEventArgs_TranscriptNavigator__Synchronization_is_disabled_as_long_as_the_document_is {
            get {
                return ResourceManager.GetString("SessionCreatedEventArgs_DocumentTranscriptSupportAvailableEventArgs_TranscriptNavigator__Synchronization_is_disabled_as_long_as_the_document_is", resourceCulture);
            }
        }
        public static string SetDocumentFilterAction__Filter_quotations_from_documents_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__Filter_quotations_from_documents_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the", resourceCulture);
            }
        }
        public static string SetDocumentFilterAction__Filter_quotations_from_documents_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__Filter_quotations_from_documents_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the", resourceCulture);
            }
        }
        public static string SetDocumentFilterAction__Filter_quotations_from_documents_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetDocumentFilterAction__Filter_quotations_from_documents_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetDocumentFolderFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_document_folders_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetDocumentFolderFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_document_folders_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetDocumentFolderFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_document_folders_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetDocumentFolderFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_document_folders_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetDocumentFolderFilterAction__Filter_quotations_in_document_folder_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetDocumentFolderFilterAction__Filter_quotations_in_document_folder_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetDocumentQuotationFilterAction__Filter_quotations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_documents_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetDocumentQuotationFilterAction__Filter_quotations_in_document_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetDocumentQuotationFilterAction__Filter_quotations_in_document_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetMemoTypeDialog__Memo_type〳Colon〵 {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__Memo_type〳Colon〵", resourceCulture);
            }
        }
        public static string SetMemoTypeDialog__Select_or_enter_memo_type {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__Select_or_enter_memo_type", resourceCulture);
            }
        }
        public static string SetNetworkViewFilterAction__Filter_networks_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__Filter_networks_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetNetworkViewFilterAction__Filter_networks_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__Filter_networks_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        public static string SetNetworkViewFilterAction__Filter_networks_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("SetNetworkViewFilterAction__Filter_networks_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        public static string ShowQuotationURLActionService__The_document_could_not_be_found〳Period〵 {
            get {
                return ResourceManager.GetString("ShowQuotationURLActionService__The_document_could_not_be_found〳Period〵", resourceCulture);
            }
        }
        public static string ShowQuotationURLActionService__The_link_is_not_valid〳Period〵 {
            get {
                return ResourceManager.GetString("ShowQuotationURLActionService__The_link_is_not_valid〳Period〵", resourceCulture);
            }
        }
        public static string ShowQuotationURLActionService__The_project_could_not_be_found〳Period〵 {
            get {
                return ResourceManager.GetString("ShowQuotationURLActionService__The_project_could_not_be_found〳Period〵", resourceCulture);
            }
        }
        public static string ShowQuotationURLActionService__The_quotation_could_not_be_found〳Period〵 {
            get {
                return ResourceManager.GetString("ShowQuotationURLActionService__The_quotation_could_not_be_found〳Period〵", resourceCulture);
            }
        }
        public static string ShowQuotationURLActionService__Unable_to_Open_Link {
            get {
                return ResourceManager.GetString("ShowQuotationURLActionService__Unable_to_Open_Link", resourceCulture);
            }
        }
        public static string SmartGroupEditorViewModel__Add_AND_Operator_to_Smart_Group_Query {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Add_AND_Operator_to_Smart_Group_Query", resourceCulture);
            }
        }
        public static string SmartGroupEditorViewModel__Add_Group_to_Smart_Group_Query {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Add_Group_to_Smart_Group_Query", resourceCulture);
            }
        }
        public static string SmartGroupEditorViewModel__Add_Groups_to_Smart_Group_Term {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Add_Groups_to_Smart_Group_Term", resourceCulture);
            }
        }
        public static string SmartGroupEditorViewModel__Add_NOT_Operator_to_Smart_Group_Query {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Add_NOT_Operator_to_Smart_Group_Query", resourceCulture);
            }
        }
        public static string SmartGroupEditorViewModel__Add_ONE_OF_Operator_to_Smart_Group_Query {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Add_ONE_OF_Operator_to_Smart_Group_Query", resourceCulture);
            }
        }
        public static string SmartGroupEditorViewModel__Add_OR_Operator_to_Smart_Group_Query {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Add_OR_Operator_to_Smart_Group_Query", resourceCulture);
            }
        }
        public static string SmartGroupEditorViewModel__Groups_Added {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Groups_Added", resourceCulture);
            }
        }
        public static string SnapshotSmartDocumentGroupDialogClient__Create_a_snapshot_of_document_group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__Create_a_snapshot_of_document_group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        public static string SnapshotSmartDocumentGroupDialogClient__Create_Document_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__Create_Document_Group_Snapshot", resourceCulture);
            }
        }
        public static string SnapshotSmartDocumentGroupDialogClient__Document_Group_Snapshot_Created {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__Document_Group_Snapshot_Created", resourceCulture);
            }
        }
        public static string SnapshotSmartDocumentGroupDialogClient__Taking_Document_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__Taking_Document_Group_Snapshot", resourceCulture);
            }
        }
        public static string SnapshotSmartMemoGroupDialogClient__Create_a_snapshot_of_memo_group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__Create_a_snapshot_of_memo_group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        public static string SnapshotSmartMemoGroupDialogClient__Create_Memo_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__Create_Memo_Group_Snapshot", resourceCulture);
            }
        }
        public static string SnapshotSmartMemoGroupDialogClient__Memo_Group_Snapshot_Created {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__Memo_Group_Snapshot_Created", resourceCulture);
            }
        }
        public static string SnapshotSmartMemoGroupDialogClient__Taking_Memo_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__Taking_Memo_Group_Snapshot", resourceCulture);
            }
        }
        public static string SnapshotSmartNetworkViewGroupDialogClient__Create_a_snapshot_of_network_group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__Create_a_snapshot_of_network_group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        public static string SnapshotSmartNetworkViewGroupDialogClient__Create_Network_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__Create_Network_Group_Snapshot", resourceCulture);
            }
        }
        public static string SnapshotSmartNetworkViewGroupDialogClient__Network_Group_Snapshot_Created {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__Network_Group_Snapshot_Created", resourceCulture);
            }
        }
        public static string SnapshotSmartNetworkViewGroupDialogClient__Taking_Network_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__Taking_Network_Group_Snapshot", resourceCulture);
            }
        }
        public static string SnapshotSmartTagGroupDialogClient__Code_Group_Snapshot_Created {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__Code_Group_Snapshot_Created", resourceCulture);
            }
        }
        public static string SnapshotSmartTagGroupDialogClient__Create_a_snapshot_of_code_group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__Create_a_snapshot_of_code_group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        public static string SnapshotSmartTagGroupDialogClient__Create_Code_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__Create_Code_Group_Snapshot", resourceCulture);
            }
        }
        public static string SnapshotSmartTagGroupDialogClient__Taking_Code_Group_Snapshot {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__Taking_Code_Group_Snapshot", resourceCulture);
            }
        }
        public static string SplashScreen__AI_Summaries_seamlessly_integrate_into_memos〳Comma〵_enabling_versatile_linking〳Comma〵 {
            get {
                return ResourceManager.GetString("SplashScreen__AI_Summaries_seamlessly_integrate_into_memos〳Comma〵_enabling_versatile_linking〳Comma〵", resourceCulture);
            }
        }
        public static string SplashScreen__Beta {
            get {
                return ResourceManager.GetString("SplashScreen__Beta", resourceCulture);
            }
        }
        public static string SplashScreen__Condense_complex_documents_and_codes_into_concise_summaries〳Comma〵_maximizing {
            get {
                return ResourceManager.GetString("SplashScreen__Condense_complex_documents_and_codes_into_concise_summaries〳Comma〵_maximizing", resourceCulture);
            }
        }
        public static string SplashScreen__Don〳SglQuotClose〵t_show_again {
            get {
                return ResourceManager.GetString("SplashScreen__Don〳SglQuotClose〵t_show_again", resourceCulture);
            }
        }
        public static string SplashScreen__Memo_Integration {
            get {
                return ResourceManager.GetString("SplashScreen__Memo_Integration", resourceCulture);
            }
        }
        public static string SplashScreen__Powered_by_OpenAI {
            get {
                return ResourceManager.GetString("SplashScreen__Powered_by_OpenAI", resourceCulture);
            }
        }
    }
}
