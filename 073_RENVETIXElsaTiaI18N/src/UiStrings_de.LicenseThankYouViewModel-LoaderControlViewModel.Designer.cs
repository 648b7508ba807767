namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_de {

        public static string LicenseThankYouViewModel__Your_License {
            get {
                return ResourceManager.GetString("LicenseThankYouViewModel__Your_License", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineControl__If_you_cannot_get_access_to_the_internet_on {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineControl__If_you_cannot_get_access_to_the_internet_on", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineControl__Open_Response_File〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineControl__Open_Response_File〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineControl__Save_Request_File〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineControl__Save_Request_File〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineControl__Step_1〳Colon〵_Validation_Request {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineControl__Step_1〳Colon〵_Validation_Request", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineControl__Step_2〳Colon〵_Validation_Response {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineControl__Step_2〳Colon〵_Validation_Response", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineControl__Validate_License {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineControl__Validate_License", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineControl__When_you_have_downloaded_the_response_file_on_another {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineControl__When_you_have_downloaded_the_response_file_on_another", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineViewModel__ATLASti_License_Request {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineViewModel__ATLASti_License_Request", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineViewModel__License_Request_Files_〳Asterisk〵〳Period〵html_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineViewModel__License_Request_Files_Filter", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineViewModel__License_Response_Files_〳Asterisk〵〳Period〵txt_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineViewModel__License_Response_Files_Filter", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineViewModel__Open_Offline_Response_File {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineViewModel__Open_Offline_Response_File", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineViewModel__Save_Offline_License_Request {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineViewModel__Save_Offline_License_Request", resourceCulture);
            }
        }
        
        public static string LicenseValidateOfflineViewModel__You_have_created_an_offline_license_request〳Period〵〳Newline〵〳Newline〵Copy_the_file {
            get {
                return ResourceManager.GetString("LicenseValidateOfflineViewModel__You_have_created_an_offline_license_request_Period_Newline_Newline_Copy_the_file", resourceCulture);
            }
        }
        
        public static string LicenseViewModel__Could_not_detect_your_standard_web_browser〳Newline〵〳Newline〵The_required_internet {
            get {
                return ResourceManager.GetString("LicenseViewModel__Could_not_detect_your_standard_web_browser_Newline_Newline_The_required_internet", resourceCulture);
            }
        }
        
        public static string LicenseViewModel__Failed_to_open_web_browser {
            get {
                return ResourceManager.GetString("LicenseViewModel__Failed_to_open_web_browser", resourceCulture);
            }
        }
        
        public static string LicenseWarningControl__〳BracketOpen〵Purchase〳BracketClose〵_a_new_license_or_〳BracketOpen〵register_for_a_free {
            get {
                return ResourceManager.GetString("LicenseWarningControl__BracketOpen_Purchase_BracketClose_a_new_license_or_BracketOpen_register_for_a_free", resourceCulture);
            }
        }
        
        public static string LicenseWarningControl__〳BracketOpen〵Purchase〳BracketClose〵_a_new_license〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseWarningControl__BracketOpen_Purchase_BracketClose_a_new_license_Period", resourceCulture);
            }
        }
        
        public static string LicenseWarningControl__〳BracketOpen〵Redeem〳BracketClose〵_a_license_using_license_key〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseWarningControl__BracketOpen_Redeem_BracketClose_a_license_using_license_key_Period", resourceCulture);
            }
        }
        
        public static string LicenseWelcomeControl__〳BracketOpen〵Purchase_a_license〳BracketClose〵_or_〳BracketOpen〵register_for_a_free_trial〳Exclamation〵〳BracketClose〵 {
            get {
                return ResourceManager.GetString("LicenseWelcomeControl__BracketOpen_Purchase_a_license_BracketClose_or_BracketOpen_register_for_a_free_trial_Exclamation_BracketClose", resourceCulture);
            }
        }
        
        public static string LicenseWelcomeControl__Go_to_Login {
            get {
                return ResourceManager.GetString("LicenseWelcomeControl__Go_to_Login", resourceCulture);
            }
        }
        
        public static string LicenseWelcomeControl__The_Professional〳SglQuotClose〵s_Choice_for_Qualitative_Data_Analysis {
            get {
                return ResourceManager.GetString("LicenseWelcomeControl__The_Professional〳SglQuotClose〵s_Choice_for_Qualitative_Data_Analysis", resourceCulture);
            }
        }
        
        public static string LicenseWelcomeViewModel__Welcome_to_ATLASti〳Exclamation〵 {
            get {
                return ResourceManager.GetString("LicenseWelcomeViewModel__Welcome_to_ATLASti〳Exclamation〵", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__An_error_occurred_while_trying_to_access_your_organization〳SglQuotClose〵s {
            get {
                return ResourceManager.GetString("LicensingUserInterface__An_error_occurred_while_trying_to_access_your_organization〳SglQuotClose〵s", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__ATLASti_Login {
            get {
                return ResourceManager.GetString("LicensingUserInterface__ATLASti_Login", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__ATLASti_login_failed〳Period〵 {
            get {
                return ResourceManager.GetString("LicensingUserInterface__ATLASti_login_failed〳Period〵", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Could_not_save_support_information〳Period〵 {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Could_not_save_support_information〳Period〵", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__No_license_matching_your_email_and_password_was_found〳Period〵 {
            get {
                return ResourceManager.GetString("LicensingUserInterface__No_license_matching_your_email_and_password_was_found〳Period〵", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Note〳Colon〵_You_can_reserve_seats_by_clicking_the_〳QuotOpen〵Reserve {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Note_Colon_You_can_reserve_seats_by_clicking_the_QuotOpen_Reserve_4x_seats_QuotClose_link_displayed_above_the_QuotOpen_Redeem_license_code_QuotClose_field_Period", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Save_Support_Information {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Save_Support_Information", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Success {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Success", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Support_information_saved〳Period〵 {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Support_information_saved〳Period〵", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__The_license_invite_key_set_by_your_administrator_has {
            get {
                return ResourceManager.GetString("LicensingUserInterface__The_license_invite_key_set_by_your_administrator_has", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__The_license_invite_key_set_by_your_administrator_is {
            get {
                return ResourceManager.GetString("LicensingUserInterface__The_license_invite_key_set_by_your_administrator_is", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__There_was_a_technical_problem_on_the_license_server〳Period〵 {
            get {
                return ResourceManager.GetString("LicensingUserInterface__There_was_a_technical_problem_on_the_license_server〳Period〵", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__You_do_not_have_access_to_the_license_system〳Period〵 {
            get {
                return ResourceManager.GetString("LicensingUserInterface__You_do_not_have_access_to_the_license_system〳Period〵", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__You_have_been_blocked_by_your_organization〳SglQuotClose〵s_administrator_from {
            get {
                return ResourceManager.GetString("LicensingUserInterface__You_have_been_blocked_by_your_organization〳SglQuotClose〵s_administrator_from", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Your_license_could_not_be_validated〳Period〵_Please_check_your {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Your_license_could_not_be_validated〳Period〵_Please_check_your", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Your_license_has_expired〳Period〵_A_valid_license_is_required {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Your_license_has_expired〳Period〵_A_valid_license_is_required", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Your_license_is_in_use_on_other_devices_and {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Your_license_is_in_use_on_other_devices_and", resourceCulture);
            }
        }
        
        public static string LicensingUserInterface__Your_license_was_removed〳Period〵_A_valid_license_is_required {
            get {
                return ResourceManager.GetString("LicensingUserInterface__Your_license_was_removed〳Period〵_A_valid_license_is_required", resourceCulture);
            }
        }
        
        public static string LinkAction__Link_〳0〵_items_to_〳1〵 {
            get {
                return ResourceManager.GetString("LinkAction__Link_0_items_to_1", resourceCulture);
            }
        }
        
        public static string LinkCodesAndQuotationsStep__Linking_Codes_to_Quotations〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LinkCodesAndQuotationsStep__Linking_Codes_to_Quotations〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Choose_subcode_for {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Choose_subcode_for", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__into_〳0〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__into_〳0〵", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__into_〳0〵_and_expand_boundaries {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__into_〳0〵_and_expand_boundaries", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Link_〳0〵_codes_to_〳1〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Link_0_codes_to_1", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Link_code_〳0〵_to_〳1〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Link_code_0_to_1", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Link_Codes {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Link_Codes", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Merge_〳0〵_codes_into_〳1〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Merge_0_codes_into_1", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Merge_〳0〵_quotations {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Merge_〳0〵_quotations", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Merge_code_〳0〵_into_〳1〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Merge_code_0_into_1", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Merge_quotation_〳0〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Merge_quotation_〳0〵", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Move_〳0〵_codes_under_〳1〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Move_0_codes_under_1", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector__Move_code_〳0〵_under_〳1〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector__Move_code_0_under_1", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector_CommentHolder__Link_〳0〵_codes {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector_CommentHolder__Link_〳0〵_codes", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector_CommentHolder__Link_〳0〵_quotations {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector_CommentHolder__Link_〳0〵_quotations", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector_CommentHolder__Link_code〳Colon〵_〳0〵〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector_CommentHolder__Link_code_Colon_0_Ellipsis", resourceCulture);
            }
        }
        
        public static string LinkingHelper_ValidationCollector_CommentHolder__Link_quotation〳Colon〵_〳0〵〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LinkingHelper_ValidationCollector_CommentHolder__Link_quotation_Colon_0_Ellipsis", resourceCulture);
            }
        }
        
        public static string LinkManager__〳0〵_filtered_links {
            get {
                return ResourceManager.GetString("LinkManager__〳0〵_filtered_links", resourceCulture);
            }
        }
        
        public static string LinkManager__〳0〵_links {
            get {
                return ResourceManager.GetString("LinkManager__〳0〵_links", resourceCulture);
            }
        }
        
        public static string LinkManager__Change {
            get {
                return ResourceManager.GetString("LinkManager__Change", resourceCulture);
            }
        }
        
        public static string LinkManager__Filtered_Links {
            get {
                return ResourceManager.GetString("LinkManager__Filtered_Links", resourceCulture);
            }
        }
        
        public static string LinkManager__Learn_more_about_links {
            get {
                return ResourceManager.GetString("LinkManager__Learn_more_about_links", resourceCulture);
            }
        }
        
        public static string LinkManager__No_link {
            get {
                return ResourceManager.GetString("LinkManager__No_link", resourceCulture);
            }
        }
        
        public static string LinkManager__Number_of_Links {
            get {
                return ResourceManager.GetString("LinkManager__Number_of_Links", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__Delete_Link {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__Delete_Link", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__Delete_Links {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__Delete_Links", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__Deleting_Link {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__Deleting_Link", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__Deleting_Links {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__Deleting_Links", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__Link_Deleted {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__Link_Deleted", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__Links_Deleted {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__Links_Deleted", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel__Select_a_link_to_show_its_comment {
            get {
                return ResourceManager.GetString("LinkManagerViewModel__Select_a_link_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_created_or_modified_by_LessThan_Item_GreaterThan", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_created_or_modified_today {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_modified_this_week {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_modified_this_week", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_created_or_modified_by_LessThan_Item_GreaterThan", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_modified_this_week {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_with_comments {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_with_comments", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_with_relation_type_〳LessThan〵ItemList〳GreaterThan〵_or_〳LessThan〵_ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_with_relation_type_LessThan_ItemList_GreaterThan_or_LessThan__ItemList_GreaterThan", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_without_comments {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion__Show_links_without_comments", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion__Showing_links_whose_source_or_target_is_in_code {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion__Showing_links_whose_source_or_target_is_in_code" +
                        "", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_LessThan_Operator_GreaterThan_all_LessThan_ItemList_GreaterThan_of_codes_QuotOpen_LessThan_ItemList_GreaterThan_QuotClose", resourceCulture);
            }
        }
        
        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵 {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_LessThan_Operator_GreaterThan_any_LessThan_ItemList_GreaterThan_of_codes_QuotOpen_LessThan_ItemList_GreaterThan_QuotClose" +
                        "", resourceCulture);
            }
        }

        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Code〳EnDash〵Code_Link_Manager {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Code〳EnDash〵Code_Link_Manager", resourceCulture);
            }
        }

        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Code〳Hyphen〵Code_Links_Report {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Code〳Hyphen〵Code_Links_Report", resourceCulture);
            }
        }

        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Hyperlink_Manager {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Hyperlink_Manager", resourceCulture);
            }
        }

        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Hyperlinks_Report {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Hyperlinks_Report", resourceCulture);
            }
        }

        public static string LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Showing_links_whose_source_or_target_is_coded_with {
            get {
                return ResourceManager.GetString("LinkManagerViewModel_LinkRelationTypeVmCriterion_GlobalTagSingleItemCriterion_GlobalTagMultipleItemsCriterion_GlobalQuotationSingleItemCriterion_GlobalQuotationMultipleItemsCriterion__Showing_links_whose_source_or_target_is_coded_with", resourceCulture);
            }
        }
        
        public static string LinkNotReversibleError__The_link_cannot_be_reversed〳Period〵 {
            get {
                return ResourceManager.GetString("LinkNotReversibleError__The_link_cannot_be_reversed〳Period〵", resourceCulture);
            }
        }
        
        public static string LoaderControl__Depending_on_the_workload〳Comma〵_OpenAI_may_experience_strong_performance {
            get {
                return ResourceManager.GetString("LoaderControl__Depending_on_the_workload〳Comma〵_OpenAI_may_experience_strong_performance", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Account_not_authorized_for_AI {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Account_not_authorized_for_AI", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__AI_Coding_Failed {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__AI_Coding_Failed", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__AI_coding_in_progress {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__AI_coding_in_progress", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__AI_functionality_is_currently_experiencing_high_load〳Period〵_Please_wait {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__AI_functionality_is_currently_experiencing_high_load〳Period〵_Please_wait", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__AI_Summarization_Failed {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__AI_Summarization_Failed", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__AI_Summarization_in_progress {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__AI_Summarization_in_progress", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__An_error_occurred_during_AI_coding〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__An_error_occurred_during_AI_coding_Colon_QuotOpen_LessThan_ErrorMessage_GreaterThan_QuotClose", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__An_error_occurred_during_AI_coding〳Period〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__An_error_occurred_during_AI_coding〳Period〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__An_error_occurred_during_AI_summarization〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__An_error_occurred_during_AI_summarization_Colon_QuotOpen_LessThan_ErrorMessage_GreaterThan_QuotClose", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__An_error_occurred_during_AI_summarization〳Period〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__An_error_occurred_during_AI_summarization〳Period〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__An_error_occurred_while_processing_the_AI_coding_results〳Period〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__An_error_occurred_while_processing_the_AI_coding_results〳Period〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__An_error_occurred_while_processing_the_AI_summarization_results〳Period〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__An_error_occurred_while_processing_the_AI_summarization_results〳Period〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current_AI {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current_AI", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current_AI_operation〳Question〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Are_you_sure_you_want_to_cancel_the_current_AI_operation〳Question〵", resourceCulture);
            }
        }

        public static string LoaderControlViewModel__Cancel_AI_coding {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Cancel_AI_coding", resourceCulture);
            }
        }

        public static string LoaderControlViewModel__Cancel_AI_Summarization {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Cancel_AI_Summarization", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Coding〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Coding〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Creating_the_last_few_memos〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Creating_the_last_few_memos〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Error_occurred {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Error_occurred", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Internal_server_error {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Internal_server_error", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Malformed_request {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Malformed_request", resourceCulture);
            }
        }
    }
}
