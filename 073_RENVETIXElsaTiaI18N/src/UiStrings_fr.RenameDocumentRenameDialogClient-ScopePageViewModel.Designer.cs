namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {

        public static string RenameDocumentRenameDialogClient__Document_name_cannot_be_used〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameDocumentRenameDialogClient__Document_name_cannot_be_used〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__Document_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameDocumentRenameDialogClient__Document_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__Renaming_Document {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameDocumentRenameDialogClient__Renaming_Document", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenameMemoGroupDialogClient__Memo_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameMemoGroupDialogClient__Memo_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameMemoGroupDialogClient__Renaming_Memo_Group {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameMemoGroupDialogClient__Renaming_Memo_Group", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenameMemoRenameDialogClient__Memo_must_have_a_name〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameMemoRenameDialogClient__Memo_must_have_a_name〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__Memo_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameMemoRenameDialogClient__Memo_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameMemoRenameDialogClient__Renaming_Memo {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameMemoRenameDialogClient__Renaming_Memo", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__Network_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameNetworkViewGroupDialogClient__Network_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameNetworkViewGroupDialogClient__Renaming_Network_Group {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameNetworkViewGroupDialogClient__Renaming_Network_Group", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Network_must_have_a_name〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Network_must_have_a_name〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Network_name_cannot_be_used〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Network_name_cannot_be_used〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Network_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Network_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameNetworkViewRenameDialogClient__Renaming_Network {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameNetworkViewRenameDialogClient__Renaming_Network", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenameProjectRenameDialogClient__Project_must_have_a_name〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameProjectRenameDialogClient__Project_must_have_a_name〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Project_name_cannot_be_used〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameProjectRenameDialogClient__Project_name_cannot_be_used〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__Renaming_Project {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameProjectRenameDialogClient__Renaming_Project", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameProjectRenameDialogClient__This_project_is_protected_by_a_password〳Period〵_Enter_the {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameProjectRenameDialogClient__This_project_is_protected_by_a_password〳Period〵_Enter_the", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenameQuotationRenameDialogClient__Quotation_must_have_a_name〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameQuotationRenameDialogClient__Quotation_must_have_a_name〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__Quotation_name_cannot_be_used〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameQuotationRenameDialogClient__Quotation_name_cannot_be_used〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__Quotation_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameQuotationRenameDialogClient__Quotation_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameQuotationRenameDialogClient__Renaming_Quotation {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameQuotationRenameDialogClient__Renaming_Quotation", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenameSemanticDomainDialog__Rename_Semantic_Domain {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameSemanticDomainDialog__Rename_Semantic_Domain", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenameTagGroupDialogClient__Code_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameTagGroupDialogClient__Code_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameTagGroupDialogClient__Renaming_Code_Group {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameTagGroupDialogClient__Renaming_Code_Group", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenameUserRenameDialogClient__Renaming_User {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameUserRenameDialogClient__Renaming_User", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__The_user_must_have_a_name〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameUserRenameDialogClient__The_user_must_have_a_name〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenameUserRenameDialogClient__User_renamed_to_〳0〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenameUserRenameDialogClient__User_renamed_to_〳0〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RenumberDocumentsDialog__Enter_start_number {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenumberDocumentsDialog__Enter_start_number", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RenumberDocumentsDialog__Enter_start_number_for_first_document {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RenumberDocumentsDialog__Enter_start_number_for_first_document", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RepairLinkedDocumentSourceInvalidParametersError__Invalid_parameters {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RepairLinkedDocumentSourceInvalidParametersError__Invalid_parameters", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RepairLinkedDocumentSourceTargetAbsentError__File_does_not_exist〳Colon〵〳Newline〵〳0〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RepairLinkedDocumentSourceTargetAbsentError__File_does_not_exist〳Colon〵〳Newline〵〳0" +
                        "〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RepairLinkedDocumentSourceTargetMismatchError__File_does_not_match_the_expected_file〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RepairLinkedDocumentSourceTargetMismatchError__File_does_not_match_the_expected_file〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RepairMissingDocumentContentService__Browse_Document_Content {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RepairMissingDocumentContentService__Browse_Document_Content", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReplaceRelationTypeParameters_ReplaceRelationTypeCommands__Changing_Relation_Type {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReplaceRelationTypeParameters_ReplaceRelationTypeCommands__Changing_Relation_Type", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReportGetSettingsService__Global_filters〳Colon〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportGetSettingsService__Global_filters〳Colon〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__Local_filters〳Colon〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportGetSettingsService__Local_filters〳Colon〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportGetSettingsService__Matches〳Colon〵_〳0〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportGetSettingsService__Matches〳Colon〵_〳0〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReportPresenterWindow__Access_failed〳Period〵_This_file_may_be_in_use_by {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportPresenterWindow__Access_failed〳Period〵_This_file_may_be_in_use_by", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__Generating_Report〳Newline〵Please_wait〳Ellipsis〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportPresenterWindow__Generating_Report〳Newline〵Please_wait〳Ellipsis〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf_Word_Documents_〳ParenOpen〵〳Asterisk〵〳Period〵doc〳ParenClose〵_〳Asterisk〵〳Period〵doc {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportPresenterWindow__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Peri" +
                        "od〵pdf_Word_Documents_〳ParenOpen〵〳Asterisk〵〳Period〵doc〳ParenClose〵_〳Asterisk〵〳Peri" +
                        "od〵doc", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__Saved {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportPresenterWindow__Saved", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__A_newer_version_of_ATLASti_is_available〳Colon〵_〳0〵_〳ParenOpen〵current {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__A_newer_version_of_ATLASti_is_available〳Colon〵_〳0〵_〳ParenOpen〵curren" +
                        "t", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__ATLASti_encountered_a_technical_error_while_sending_the_support {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__ATLASti_encountered_a_technical_error_while_sending_the_support", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__ATLASti_encountered_a_technical_error_while_sending_the_system {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__ATLASti_encountered_a_technical_error_while_sending_the_system", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Project_Repair_Request_Sent {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Project_Repair_Request_Sent", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Sending_support_request_for_project_repair {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Sending_support_request_for_project_repair", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Sending_system_report {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Sending_system_report", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Support_Request_for_Project_Repair {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Support_Request_for_Project_Repair", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Thank_you_for_requesting_support_for_your_project〳Period〵_n {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Thank_you_for_requesting_support_for_your_project〳Period〵_n", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Thank_you_for_submitting_your_system_report〳Period〵_n_nIf {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Thank_you_for_submitting_your_system_report〳Period〵_n_nIf", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__The_following_〳BracketOpen〵System_Information〳BracketClose〵〳ParenOpen〵ShowSystemReportCommand〳ParenClose〵_will_be_sent_to_ATLASti〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__The_following_〳BracketOpen〵System_Information〳BracketClose〵〳ParenOp" +
                        "en〵ShowSystemReportCommand〳ParenClose〵_will_be_sent_to_ATLASti〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Unable_to_send_support_request_for_project_repair {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Unable_to_send_support_request_for_project_repair", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Unable_to_send_system_report {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Unable_to_send_system_report", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__We_apologize_for_the_inconvenience〳Period〵_Please_try_again_in {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__We_apologize_for_the_inconvenience〳Period〵_Please_try_again_in", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__We_have_received_your_system_report {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__We_have_received_your_system_report", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__Your_project_is_in_good_hands〳Period〵_We_look_forward {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportProblemDialog__Your_project_is_in_good_hands〳Period〵_We_look_forward", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReportSettingsDialog__All_items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportSettingsDialog__All_items_〳ParenOpen〵〳0〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__Filtered_items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportSettingsDialog__Filtered_items_〳ParenOpen〵〳0〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__Selected_items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReportSettingsDialog__Selected_items_〳ParenOpen〵〳0〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReservedUsernameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_for_a_built〳Hyphen〵in_user〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReservedUsernameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_for_a_built〳Hyphen〵" +
                        "in_user〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ResizeImageControl__Height〳Colon〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResizeImageControl__Height〳Colon〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResizeImageControl__Maintain_aspect_ratio {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResizeImageControl__Maintain_aspect_ratio", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResizeImageControl__Width〳Colon〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResizeImageControl__Width〳Colon〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ResizeSession__Resize_Quotation {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResizeSession__Resize_Quotation", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ResolveEndnoteStep__Abstract {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResolveEndnoteStep__Abstract", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResolveEndnoteStep__The_record_does_not_refer_to_a_document_nor", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ResolveEvernoteStep__The_attachment_〳0〵_to_the_note_〳1〵_cannot_be {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResolveEvernoteStep__The_attachment_〳0〵_to_the_note_〳1〵_cannot_be", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResolveEvernoteStep__The_note_〳0〵_cannot_be_exported_from_Evernote〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResolveEvernoteStep__The_note_〳0〵_cannot_be_exported_from_Evernote〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Not_Accessible {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Not_Accessible" +
                        "", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Unable_to_access_the_documents_in_the_directory〳Period〵〳Newline〵You_may {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResolveItemsStep_ResolveItemsStepBase_ResolveFilesStep_ResolveFoldersStep__Unable_to_acce" +
                        "ss_the_documents_in_the_directory〳Period〵〳Newline〵You_may", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ResultPageView__Apply_All_Codes {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageView__Apply_All_Codes", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResultPageView__Change_preview_size {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageView__Change_preview_size", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResultPageView__New_Search {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageView__New_Search", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResultPageView__No_matches_found〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageView__No_matches_found〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResultPageView__Results_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageView__Results_〳ParenOpen〵〳0〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ResultPageViewModel__Create_quotations_from_search_results_and_code_them〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageViewModel__Create_quotations_from_search_results_and_code_them〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__Review_and_code_matching_quotations〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageViewModel__Review_and_code_matching_quotations〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__Review_codings_proposed_by_Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageViewModel__Review_codings_proposed_by_Named_Entity_Recognition_〳ParenOpen〵AI〳Par" +
                        "enClose〵〳Comma〵_and", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ResultPageViewModel__Review_codings_proposed_by_Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵〳Comma〵_and_add {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ResultPageViewModel__Review_codings_proposed_by_Sentiment_Analysis_〳ParenOpen〵AI〳ParenClo" +
                        "se〵〳Comma〵_and_add", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RetrievalContextViewModel__Exact_Matches {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RetrievalContextViewModel__Exact_Matches", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__Paragraphs {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RetrievalContextViewModel__Paragraphs", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string RetrievalContextViewModel__Sentences {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RetrievalContextViewModel__Sentences", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReviewCoding__〳〵〳0〵_codes_in_〳1〵_categories {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCoding__〳〵〳0〵_codes_in_〳1〵_categories", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewCoding__Apply {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCoding__Apply", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewCoding__ATLASti_has_found_〳0〵_quotations_to_code〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCoding__ATLASti_has_found_〳0〵_quotations_to_code〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReviewCoding__Number_of_categories {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCoding__Number_of_categories", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReviewCodingViewModel__An_error_occurred_while_clustering〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCodingViewModel__An_error_occurred_while_clustering〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose" +
                        "〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewCodingViewModel__An_error_occurred_while_clustering〳Period〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCodingViewModel__An_error_occurred_while_clustering〳Period〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewCodingViewModel__Cancel_Clustering {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCodingViewModel__Cancel_Clustering", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewCodingViewModel__Clustering_Failed {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewCodingViewModel__Clustering_Failed", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ReviewSummary__〳0〵_summary_memos_have_been_created_and_linked_to {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewSummary__〳0〵_summary_memos_have_been_created_and_linked_to", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewSummary__Memos_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewSummary__Memos_〳ParenOpen〵〳0〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewSummary__Summary {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewSummary__Summary", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ReviewSummaryViewModel__1_summary_memo_has_been_created_and_linked_to {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ReviewSummaryViewModel__1_summary_memo_has_been_created_and_linked_to", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RichTextTool__Code_all_references {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RichTextTool__Code_all_references", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string RootUserMismatchError__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_root_user〳Period〵_The_root {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("RootUserMismatchError__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_root_user〳Period〵_The_r" +
                        "oot", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string SameTermOperatorTypeWarning__Same_operator_type {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SameTermOperatorTypeWarning__Same_operator_type", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string SaveAsControl__Save_a_new_version_of_your_project_under_a {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveAsControl__Save_a_new_version_of_your_project_under_a", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string SaveBackupControl__Backup {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveBackupControl__Backup", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveBackupControl__Save_Backup {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveBackupControl__Save_Backup", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string SaveHelper__ATLASti_Library_Sharing_Violation {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__ATLASti_Library_Sharing_Violation", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__Close_without_saving〳Question〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__Close_without_saving〳Question〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__Do_you_want_to_save_changes_to_〳0〵〳Question〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__Do_you_want_to_save_changes_to_〳0〵〳Question〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__Don〳Apos〵t_save {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__Don〳Apos〵t_save", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__Last_saved〳Colon〵_〳0〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__Last_saved〳Colon〵_〳0〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__Project_changed {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__Project_changed", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__Project_Save_Successful {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__Project_Save_Successful", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__Saving_Project {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__Saving_Project", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__The_ATLASti_library_can_only_be_accessed_by_one {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__The_ATLASti_library_can_only_be_accessed_by_one", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__The_ATLASti_library_can_only_be_accessed_by_one_user {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__The_ATLASti_library_can_only_be_accessed_by_one_user", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__There_is_not_enough_free_space_on_your_hard {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__There_is_not_enough_free_space_on_your_hard", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string SaveHelper__You_have_unsaved_changes〳Comma〵_but_there_is_not_enough {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveHelper__You_have_unsaved_changes〳Comma〵_but_there_is_not_enough", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string SaveNetworkViewDialogClient__Save_Ad_Hoc_Network {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("SaveNetworkViewDialogClient__Save_Ad_Hoc_Network", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ScopeControlViewModel__Selected_Codes {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopeControlViewModel__Selected_Codes", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopeControlViewModel__Selected_Documents {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopeControlViewModel__Selected_Documents", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ScopeListControl__Copy_Content {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopeListControl__Copy_Content", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopeListControl__Show_Code〳Hyphen〵Document_Analysis {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopeListControl__Show_Code〳Hyphen〵Document_Analysis", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopeListControl__Show_Co〳Hyphen〵occurrences {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopeListControl__Show_Co〳Hyphen〵occurrences", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopeListControl__Show_Co〳Hyphen〵occurrences_Between_Selected_Codes {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopeListControl__Show_Co〳Hyphen〵occurrences_Between_Selected_Codes", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ScopePageView__Code_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopePageView__Code_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopePageView__Codes_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopePageView__Codes_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopePageView__Document_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopePageView__Document_Groups_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopePageView__Documents_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵 {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopePageView__Documents_〳ParenOpen〵〳0〵_〳1〵〳ParenClose〵", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopePageView__Select_text_documents_and_document_groups_to_search {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopePageView__Select_text_documents_and_document_groups_to_search", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }

        public static string ScopePageViewModel__Determine_Languages_for_Machine_Learning {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopePageViewModel__Determine_Languages_for_Machine_Learning", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
        
        public static string ScopePageViewModel__Select_codes_and_code_groups_to_search {
            get {
                return global::RENVETIX.ElsaTia.I18N.UiStrings_fr.ResourceManager.GetString("ScopePageViewModel__Select_codes_and_code_groups_to_search", global::RENVETIX.ElsaTia.I18N.UiStrings_fr.resourceCulture);
            }
        }
    }
}
