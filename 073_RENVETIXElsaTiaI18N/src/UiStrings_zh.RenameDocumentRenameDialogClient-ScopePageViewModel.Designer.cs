namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_zh {
        
        public static string RenameDocumentRenameDialogClient__Document_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__Document_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__Document_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__Document_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__Renaming_Document {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__Renaming_Document", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__Memo_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__Memo_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__Renaming_Memo_Group {
            get {
                return ResourceManager.GetString("RenameMemoGroupDialogClient__Renaming_Memo_Group", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__Memo_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__Memo_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__Memo_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__Memo_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__Renaming_Memo {
            get {
                return ResourceManager.GetString("RenameMemoRenameDialogClient__Renaming_Memo", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__Network_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__Network_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__Renaming_Network_Group {
            get {
                return ResourceManager.GetString("RenameNetworkViewGroupDialogClient__Renaming_Network_Group", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Network_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Network_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Network_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Network_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Network_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Network_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Renaming_Network {
            get {
                return ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Renaming_Network", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Project_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Project_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Project_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Project_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Renaming_Project {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__Renaming_Project", resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__This_project_is_protected_by_a_password〳Period〵_Enter_the {
            get {
                return ResourceManager.GetString("RenameProjectRenameDialogClient__This_project_is_protected_by_a_password〳Period〵_Enter_the", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__Quotation_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__Quotation_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__Quotation_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__Quotation_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__Quotation_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__Quotation_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__Renaming_Quotation {
            get {
                return ResourceManager.GetString("RenameQuotationRenameDialogClient__Renaming_Quotation", resourceCulture);
            }
        }
        
        public static string RenameSemanticDomainDialog__Rename_Semantic_Domain {
            get {
                return ResourceManager.GetString("RenameSemanticDomainDialog__Rename_Semantic_Domain", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__Code_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__Code_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__Renaming_Code_Group {
            get {
                return ResourceManager.GetString("RenameTagGroupDialogClient__Renaming_Code_Group", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__Renaming_User {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__Renaming_User", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__The_user_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__The_user_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__User_renamed_to_〳0〵 {
            get {
                return ResourceManager.GetString("RenameUserRenameDialogClient__User_renamed_to_〳0〵", resourceCulture);
            }
        }
        
        public static string RenumberDocumentsDialog__Enter_start_number {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog__Enter_start_number", resourceCulture);
            }
        }
        
        public static string RenumberDocumentsDialog__Enter_start_number_for_first_document {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog__Enter_start_number_for_first_document", resourceCulture);
            }
        }
        
        public static string RepairLinkedDocumentSourceInvalidParametersError__Invalid_parameters {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceInvalidParametersError__Invalid_parameters", resourceCulture);
            }
        }
        
        public static string RepairLinkedDocumentSourceTargetAbsentError__File_does_not_exist〳Colon〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceTargetAbsentError__File_does_not_exist〳Colon〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        public static string RepairLinkedDocumentSourceTargetMismatchError__File_does_not_match_the_expected_file〳Period〵 {
            get {
                return ResourceManager.GetString("RepairLinkedDocumentSourceTargetMismatchError__File_does_not_match_the_expected_file〳Period〵", resourceCulture);
            }
        }
        
        public static string RepairMissingDocumentContentService__Browse_Document_Content {
            get {
                return ResourceManager.GetString("RepairMissingDocumentContentService__Browse_Document_Content", resourceCulture);
            }
        }
        
        public static string ReplaceRelationTypeParameters_ReplaceRelationTypeCommands__Changing_Relation_Type {
            get {
                return ResourceManager.GetString("ReplaceRelationTypeParameters_ReplaceRelationTypeCommands__Changing_Relation_Type", resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__Global_filters〳Colon〵 {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__Global_filters〳Colon〵", resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__Local_filters〳Colon〵 {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__Local_filters〳Colon〵", resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__Matches〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ReportGetSettingsService__Matches〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__Access_failed〳Period〵_This_file_may_be_in_use_by {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__Access_failed〳Period〵_This_file_may_be_in_use_by", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__Generating_Report〳Newline〵Please_wait〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__Generating_Report〳Newline〵Please_wait〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf_Word_Documents_〳ParenOpen〵〳Asterisk〵〳Period〵doc〳ParenClose〵_〳Asterisk〵〳Period〵doc {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf_Word_Documents_〳ParenOpen〵〳Asterisk〵〳Period〵doc〳ParenClose〵_〳Asterisk〵〳Period〵doc", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__Saved {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__Saved", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__A_newer_version_of_ElsaTia_is_available〳Colon〵_〳0〵_〳ParenOpen〵current {
            get {
                return ResourceManager.GetString("ReportProblemDialog__A_newer_version_of_ElsaTia_is_available〳Colon〵_〳0〵_〳ParenOpen〵current", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__ElsaTia_encountered_a_technical_error_while_sending_the_support {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ElsaTia_encountered_a_technical_error_while_sending_the_support", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__ElsaTia_encountered_a_technical_error_while_sending_the_system {
            get {
                return ResourceManager.GetString("ReportProblemDialog__ElsaTia_encountered_a_technical_error_while_sending_the_system", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Project_Repair_Request_Sent {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Project_Repair_Request_Sent", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Sending_support_request_for_project_repair {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Sending_support_request_for_project_repair", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Sending_system_report {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Sending_system_report", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Support_Request_for_Project_Repair {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Support_Request_for_Project_Repair", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Thank_you_for_requesting_support_for_your_project〳Period〵_n {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Thank_you_for_requesting_support_for_your_project〳Period〵_n", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Thank_you_for_submitting_your_system_report〳Period〵_n_nIf {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Thank_you_for_submitting_your_system_report〳Period〵_n_nIf", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__The_following_〳BracketOpen〵System_Information〳BracketClose〵〳ParenOpen〵ShowSystemReportCommand〳ParenClose〵_will_be_sent_to_ElsaTia〳Period〵 {
            get {
                return ResourceManager.GetString("ReportProblemDialog__The_following_〳BracketOpen〵System_Information〳BracketClose〵〳ParenOpen〵ShowSystemReportCommand〳ParenClose〵_will_be_sent_to_ElsaTia〳Period〵", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Unable_to_send_support_request_for_project_repair {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Unable_to_send_support_request_for_project_repair", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Unable_to_send_system_report {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Unable_to_send_system_report", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__We_apologize_for_the_inconvenience〳Period〵_Please_try_again_in {
            get {
                return ResourceManager.GetString("ReportProblemDialog__We_apologize_for_the_inconvenience〳Period〵_Please_try_again_in", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__We_have_received_your_system_report {
            get {
                return ResourceManager.GetString("ReportProblemDialog__We_have_received_your_system_report", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Your_project_is_in_good_hands〳Period〵_We_look_forward {
            get {
                return ResourceManager.GetString("ReportProblemDialog__Your_project_is_in_good_hands〳Period〵_We_look_forward", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__All_items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__All_items_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__Filtered_items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__Filtered_items_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__Selected_items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__Selected_items_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ReservedUsernameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_for_a_built〳Hyphen〵in_user〳Period〵 {
            get {
                return ResourceManager.GetString("ReservedUsernameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_for_a_built〳Hyphen〵in_user〳Period〵", resourceCulture);
            }
        }
        
        public static string ResizeImageControl__Height〳Colon〵 {
            get {
                return ResourceManager.GetString("ResizeImageControl__Height〳Colon〵", resourceCulture);
            }
        }
        
        public static string ResizeImageControl__Maintain_aspect_ratio {
            get {
                return ResourceManager.GetString("ResizeImageControl__Maintain_aspect_ratio", resourceCulture);
            }
        }
        
        public static string ResizeImageControl__Width〳Colon〵 {
            get {
                return ResourceManager.GetString("ResizeImageControl__Width〳Colon〵", resourceCulture);
            }
        }
        
        public static string ResizeSession__Resize_Quotation {
            get {
                return ResourceManager.GetString("ResizeSession__Resize_Quotation", resourceCulture);
            }
        }
        
        public static string ResolveEndnoteStep__Abstract {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__Abstract", resourceCulture);
            }
        }
        
        public static string ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor {
            get {
                return ResourceManager.GetString("ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor", resourceCulture);
            }
        }
        
        public static string ResolveEvernoteStep__The_attachment_〳0〵_to_the_note_〳1〵_cannot_be {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__The_attachment_〳0〵_to_the_note_〳1〵_cannot_be", resourceCulture);
            }
        }
        
        public static string ResolveEvernoteStep__The_note_〳0〵_cannot_be_exported_from_Evernote〳Period〵 {
            get {
                return ResourceManager.GetString("ResolveEvernoteStep__The_note_〳0〵_cannot_be_exported_from_Evernote〳Period〵", resourceCulture);
            }
        }
        
        public static string ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Not_Accessible {
            get {
                return ResourceManager.GetString("ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Not_Accessible", resourceCulture);
            }
        }
        
        public static string ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Unable_to_access_the_documents_in_the_directory〳Period〵〳Newline〵You_may {
            get {
                return ResourceManager.GetString("ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Unable_to_access_the_documents_in_the_directory〳Period〵〳Newline〵You_may", resourceCulture);
            }
        }
        
        public static string ResultPageView__Apply_All_Codes {
            get {
                return ResourceManager.GetString("ResultPageView__Apply_All_Codes", resourceCulture);
            }
        }
        
        public static string ResultPageView__Change_preview_size {
            get {
                return ResourceManager.GetString("ResultPageView__Change_preview_size", resourceCulture);
            }
        }
        
        public static string ResultPageView__New_Search {
            get {
                return ResourceManager.GetString("ResultPageView__New_Search", resourceCulture);
            }
        }
        
        public static string ResultPageView__No_matches_found〳Period〵 {
            get {
                return ResourceManager.GetString("ResultPageView__No_matches_found〳Period〵", resourceCulture);
            }
        }
        
        public static string ResultPageView__Results_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ResultPageView__Results_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__Create_quotations_from_search_results_and_code_them〳Period〵 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__Create_quotations_from_search_results_and_code_them〳Period〵", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__Review_and_code_matching_quotations〳Period〵 {
            get {
                return ResourceManager.GetString("ResultPageViewModel__Review_and_code_matching_quotations〳Period〵", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__Review_codings_proposed_by_Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and {
            get {
                return ResourceManager.GetString("ResultPageViewModel__Review_codings_proposed_by_Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and", resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__Review_codings_proposed_by_Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and_add {
            get {
                return ResourceManager.GetString("ResultPageViewModel__Review_codings_proposed_by_Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and_add", resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__Exact_Matches {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__Exact_Matches", resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__Paragraphs {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__Paragraphs", resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__Sentences {
            get {
                return ResourceManager.GetString("RetrievalContextViewModel__Sentences", resourceCulture);
            }
        }
        
        public static string ReviewCoding__〳〵〳0〵_codes_in_〳1〵_categories {
            get {
                return ResourceManager.GetString("ReviewCoding__〳〵〳0〵_codes_in_〳1〵_categories", resourceCulture);
            }
        }
        
        public static string ReviewCoding__Apply {
            get {
                return ResourceManager.GetString("ReviewCoding__Apply", resourceCulture);
            }
        }
        
        public static string ReviewCoding__ElsaTia_has_found_〳0〵_quotations_to_code〳Period〵 {
            get {
                return ResourceManager.GetString("ReviewCoding__ElsaTia_has_found_〳0〵_quotations_to_code〳Period〵", resourceCulture);
            }
        }
        
        public static string ReviewCoding__Number_of_categories {
            get {
                return ResourceManager.GetString("ReviewCoding__Number_of_categories", resourceCulture);
            }
        }
        
        public static string ReviewCodingViewModel__An_error_occurred_while_clustering〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("ReviewCodingViewModel__An_error_occurred_while_clustering〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string ReviewCodingViewModel__An_error_occurred_while_clustering〳Period〵 {
            get {
                return ResourceManager.GetString("ReviewCodingViewModel__An_error_occurred_while_clustering〳Period〵", resourceCulture);
            }
        }
        
        public static string ReviewCodingViewModel__Cancel_Clustering {
            get {
                return ResourceManager.GetString("ReviewCodingViewModel__Cancel_Clustering", resourceCulture);
            }
        }
        
        public static string ReviewCodingViewModel__Clustering_Failed {
            get {
                return ResourceManager.GetString("ReviewCodingViewModel__Clustering_Failed", resourceCulture);
            }
        }
        
        public static string ReviewSummary__〳0〵_summary_memos_have_been_created_and_linked_to {
            get {
                return ResourceManager.GetString("ReviewSummary__〳0〵_summary_memos_have_been_created_and_linked_to", resourceCulture);
            }
        }
        
        public static string ReviewSummary__Memos_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ReviewSummary__Memos_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ReviewSummary__Summary {
            get {
                return ResourceManager.GetString("ReviewSummary__Summary", resourceCulture);
            }
        }
        
        public static string ReviewSummaryViewModel__1_summary_memo_has_been_created_and_linked_to {
            get {
                return ResourceManager.GetString("ReviewSummaryViewModel__1_summary_memo_has_been_created_and_linked_to", resourceCulture);
            }
        }
        
        public static string RichTextTool__Code_all_references {
            get {
                return ResourceManager.GetString("RichTextTool__Code_all_references", resourceCulture);
            }
        }
        
        public static string RootUserMismatchError__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_root_user〳Period〵_The_root {
            get {
                return ResourceManager.GetString("RootUserMismatchError__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_root_user〳Period〵_The_root", resourceCulture);
            }
        }
        
        public static string SameTermOperatorTypeWarning__Same_operator_type {
            get {
                return ResourceManager.GetString("SameTermOperatorTypeWarning__Same_operator_type", resourceCulture);
            }
        }
        
        public static string SaveAsControl__Save_a_new_version_of_your_project_under_a {
            get {
                return ResourceManager.GetString("SaveAsControl__Save_a_new_version_of_your_project_under_a", resourceCulture);
            }
        }
        
        public static string SaveBackupControl__Backup {
            get {
                return ResourceManager.GetString("SaveBackupControl__Backup", resourceCulture);
            }
        }
        
        public static string SaveBackupControl__Save_Backup {
            get {
                return ResourceManager.GetString("SaveBackupControl__Save_Backup", resourceCulture);
            }
        }
        
        public static string SaveHelper__ElsaTia_Library_Sharing_Violation {
            get {
                return ResourceManager.GetString("SaveHelper__ElsaTia_Library_Sharing_Violation", resourceCulture);
            }
        }
        
        public static string SaveHelper__Close_without_saving〳Question〵 {
            get {
                return ResourceManager.GetString("SaveHelper__Close_without_saving〳Question〵", resourceCulture);
            }
        }
        
        public static string SaveHelper__Do_you_want_to_save_changes_to_〳0〵〳Question〵 {
            get {
                return ResourceManager.GetString("SaveHelper__Do_you_want_to_save_changes_to_〳0〵〳Question〵", resourceCulture);
            }
        }
        
        public static string SaveHelper__Don〳Apos〵t_save {
            get {
                return ResourceManager.GetString("SaveHelper__Don〳Apos〵t_save", resourceCulture);
            }
        }
        
        public static string SaveHelper__Last_saved〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("SaveHelper__Last_saved〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string SaveHelper__Project_changed {
            get {
                return ResourceManager.GetString("SaveHelper__Project_changed", resourceCulture);
            }
        }
        
        public static string SaveHelper__Project_Save_Successful {
            get {
                return ResourceManager.GetString("SaveHelper__Project_Save_Successful", resourceCulture);
            }
        }
        
        public static string SaveHelper__Saving_Project {
            get {
                return ResourceManager.GetString("SaveHelper__Saving_Project", resourceCulture);
            }
        }
        
        public static string SaveHelper__The_ElsaTia_library_can_only_be_accessed_by_one {
            get {
                return ResourceManager.GetString("SaveHelper__The_ElsaTia_library_can_only_be_accessed_by_one", resourceCulture);
            }
        }
        
        public static string SaveHelper__The_ElsaTia_library_can_only_be_accessed_by_one_user {
            get {
                return ResourceManager.GetString("SaveHelper__The_ElsaTia_library_can_only_be_accessed_by_one_user", resourceCulture);
            }
        }
        
        public static string SaveHelper__There_is_not_enough_free_space_on_your_hard {
            get {
                return ResourceManager.GetString("SaveHelper__There_is_not_enough_free_space_on_your_hard", resourceCulture);
            }
        }
        
        public static string SaveHelper__You_have_unsaved_changes〳Comma〵_but_there_is_not_enough {
            get {
                return ResourceManager.GetString("SaveHelper__You_have_unsaved_changes〳Comma〵_but_there_is_not_enough", resourceCulture);
            }
        }
        
        public static string SaveNetworkViewDialogClient__Save_Ad_Hoc_Network {
            get {
                return ResourceManager.GetString("SaveNetworkViewDialogClient__Save_Ad_Hoc_Network", resourceCulture);
            }
        }
        
        public static string ScopeControlViewModel__Selected_Codes {
            get {
                return ResourceManager.GetString("ScopeControlViewModel__Selected_Codes", resourceCulture);
            }
        }
        
        public static string ScopeControlViewModel__Selected_Documents {
            get {
                return ResourceManager.GetString("ScopeControlViewModel__Selected_Documents", resourceCulture);
            }
        }
        
        public static string ScopeListControl__Copy_Content {
            get {
                return ResourceManager.GetString("ScopeListControl__Copy_Content", resourceCulture);
            }
        }
        
        public static string ScopeListControl__Show_Code〳Hyphen〵Document_Analysis {
            get {
                return ResourceManager.GetString("ScopeListControl__Show_Code〳Hyphen〵Document_Analysis", resourceCulture);
            }
        }
        
        public static string ScopeListControl__Show_Co〳Hyphen〵occurrences {
            get {
                return ResourceManager.GetString("ScopeListControl__Show_Co〳Hyphen〵occurrences", resourceCulture);
            }
        }
        
        public static string ScopeListControl__Show_Co〳Hyphen〵occurrences_Between_Selected_Codes {
            get {
                return ResourceManager.GetString("ScopeListControl__Show_Co〳Hyphen〵occurrences_Between_Selected_Codes", resourceCulture);
            }
        }
        
        public static string ScopePageView__Code_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ScopePageView__Code_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ScopePageView__Codes_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ScopePageView__Codes_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ScopePageView__Document_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ScopePageView__Document_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ScopePageView__Documents_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ScopePageView__Documents_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ScopePageView__Select_text_documents_and_document_groups_to_search {
            get {
                return ResourceManager.GetString("ScopePageView__Select_text_documents_and_document_groups_to_search", resourceCulture);
            }
        }
        
        public static string ScopePageViewModel__Determine_Languages_for_Machine_Learning {
            get {
                return ResourceManager.GetString("ScopePageViewModel__Determine_Languages_for_Machine_Learning", resourceCulture);
            }
        }
        
        public static string ScopePageViewModel__Select_codes_and_code_groups_to_search {
            get {
                return ResourceManager.GetString("ScopePageViewModel__Select_codes_and_code_groups_to_search", resourceCulture);
            }
        }
    }
}
