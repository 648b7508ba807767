namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {

        public static string ApplicationPreferences__Saves_the_ElsaTia_MCP_bundle_〳ParenOpen〵〳Period〵mcpb〳ParenClose〵_so_you_can {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Saves_the_ElsaTia_MCP_bundle_〳ParenOpen〵〳Period〵mcpb〳ParenClose〵_so_you_can", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Select_a_new_directory_where_ElsaTia_stores_data_for {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Select_a_new_directory_where_ElsaTia_stores_data_for", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Select_your_language_preference_〳ParenOpen〵requires_restart〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Select_your_language_preference_〳ParenOpen〵requires_restart〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Send_a_system_report_if_requested_by_support〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_a_system_report_if_requested_by_support〳Period〵", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Send_anonymous_usage_data_to_ElsaTia_to_help_improving {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_anonymous_usage_data_to_ElsaTia_to_help_improving", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Send_Feedback {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_Feedback", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Send_System_Report {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_System_Report", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Send_us_your_feedback〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_us_your_feedback〳Period〵", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Server_Region {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Server_Region", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds_while {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds_while", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Specify_whether_Concepts_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or_floating〳Comma〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_Concepts_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or_floating〳Comma〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Specify_whether_Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵Occurence_Explorer_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵Occurence_Explorer_should_be_docked", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵occurrence_Analysis_window_should_be {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵occurrence_Analysis_window_should_be", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Code_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code_Manager_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Code〳Hyphen〵Document_Analysis_window_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code〳Hyphen〵Document_Analysis_window_should_be_docked", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Codes_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Codes_List_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Document_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Document_Manager_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Inter_Coder_Agreement_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Inter_Coder_Agreement_should_be_docked", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Link_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Link_Manager_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Memo_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Memo_Manager_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Memos_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Memos_List_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Network_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Network_Manager_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Networks_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Networks_List_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Quotation_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Quotation_Manager_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Quotations_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Quotations_List_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Redundant_Codings_Analyzer_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Redundant_Codings_Analyzer_should_be_docked", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_the_Word_Frequencies_window_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Word_Frequencies_window_should_be_docked", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Specify_whether_to_create_a_new_quotation_automatically_when {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_to_create_a_new_quotation_automatically_when", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Support_and_Info {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Support_and_Info", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Text_Analysis_Directory〳Colon〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Text_Analysis_Directory〳Colon〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__The_〳QuotOpen〵Worldwide〳QuotClose〵_option_offers_the_best_performance〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__The_〳QuotOpen〵Worldwide〳QuotClose〵_option_offers_the_best_performance〳Period〵", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__The_directory_where_ElsaTia_stores_Machine_Learning_Models_and {
            get {
                return ResourceManager.GetString("ApplicationPreferences__The_directory_where_ElsaTia_stores_Machine_Learning_Models_and", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__The_new_display_language_will_not_take_effect_until {
            get {
                return ResourceManager.GetString("ApplicationPreferences__The_new_display_language_will_not_take_effect_until", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__This_is_the_location_where_ElsaTia_stores_data_like {
            get {
                return ResourceManager.GetString("ApplicationPreferences__This_is_the_location_where_ElsaTia_stores_data_like", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Use_system_setting {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Use_system_setting", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__View_ElsaTia_Version〳Comma〵_License_Agreement_and_Copyright {
            get {
                return ResourceManager.GetString("ApplicationPreferences__View_ElsaTia_Version〳Comma〵_License_Agreement_and_Copyright", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__View_the_ElsaTia_Privacy_Policy_Online {
            get {
                return ResourceManager.GetString("ApplicationPreferences__View_the_ElsaTia_Privacy_Policy_Online", resourceCulture);
            }
        }

        public static string ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_managers〳Colon〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_managers〳Colon〵", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_navigation_area {
            get {
                return ResourceManager.GetString("ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_navigation_area", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences__Word_Frequencies {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Word_Frequencies", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_Language__Automatic {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__Automatic", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_Language__Do_you_want_to_restart_ElsaTia〳Question〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__Do_you_want_to_restart_ElsaTia〳Question〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences_Language__https〳Colon〵_elsatia〳Period〵com_privacy {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__https〳Colon〵_elsatia〳Period〵com_privacy", resourceCulture);
            }
        }
        
        public static string ApplicationPreferences_Language__Reset_Options_and_Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__Reset_Options_and_Preferences", resourceCulture);
            }
        }

        public static string ApplicationPreferences_ZoomLevel__Automatic_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ZoomLevel__Automatic_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ApplicationUiSessionImplementation__Error_Opening_Project {
            get {
                return ResourceManager.GetString("ApplicationUiSessionImplementation__Error_Opening_Project", resourceCulture);
            }
        }
        
        public static string ApplicationUiSessionImplementation__License_Expired_〳Hyphen〵_Restriction_Limits_Exceeded {
            get {
                return ResourceManager.GetString("ApplicationUiSessionImplementation__License_Expired_〳Hyphen〵_Restriction_Limits_Exceeded", resourceCulture);
            }
        }
        
        public static string ApplicationUiSessionImplementation__Opening_Project {
            get {
                return ResourceManager.GetString("ApplicationUiSessionImplementation__Opening_Project", resourceCulture);
            }
        }
        
        public static string AsposeReportSettings__Report_Options {
            get {
                return ResourceManager.GetString("AsposeReportSettings__Report_Options", resourceCulture);
            }
        }

        public static string AsposeWordsReportGenerator__〳0〵_Grouped_by〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__〳0〵_Grouped_by〳Colon〵_〳1〵", resourceCulture);
            }
        }

        public static string AsposeWordsReportGenerator__〳0〵〳Comma〵_〳1〵_quotations {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__〳0〵〳Comma〵_〳1〵_quotations", resourceCulture);
            }
        }

        public static string AsposeWordsReportGenerator__Active〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Active〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Audio_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Audio_document", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Audio_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Audio_quotation", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__by_〳0〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__by_〳0〵", resourceCulture);
            }
        }

        public static string AsposeWordsReportGenerator__by_〳0〵_on_〳1〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__by_〳0〵_on_〳1〵", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Codeless {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Codeless", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Documentless {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Documentless", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Geo_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Geo_document", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Geo_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Geo_quotation", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Graphic_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Graphic_document", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Graphic_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Graphic_quotation", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Groupless {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Groupless", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__modified {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__modified", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Normal_Codes {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Normal_Codes", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__PDF_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__PDF_document", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__PDF_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__PDF_quotation", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Text_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Text_document", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Text_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Text_quotation", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Video_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Video_document", resourceCulture);
            }
        }
        
        public static string AsposeWordsReportGenerator__Video_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Video_quotation", resourceCulture);
            }
        }
        
        public static string ATextTwitterConverter_TweetLocation_DocumentGenerator__〳0〵_retweeted {
            get {
                return ResourceManager.GetString("ATextTwitterConverter_TweetLocation_DocumentGenerator__〳0〵_retweeted", resourceCulture);
            }
        }

        public static string ATextTwitterConverter_TweetLocation_DocumentGenerator__Retweets〳Colon〵_〳0〵_Likes〳Colon〵_〳1〵_〳2〵〳Comma〵_〳3〵 {
            get {
                return ResourceManager.GetString("ATextTwitterConverter_TweetLocation_DocumentGenerator__Retweets〳Colon〵_〳0〵_Likes〳Colon〵_〳1〵_〳2〵〳Comma〵_〳3〵", resourceCulture);
            }
        }
        
        public static string AtlasRunningView__ElsaTia_Is_Running {
            get {
                return ResourceManager.GetString("AtlasRunningView__ElsaTia_Is_Running", resourceCulture);
            }
        }

        public static string AtlasRunningView__ElsaTia_is_running_and_using_the_ElsaTia_project_library〳Period〵〳Newline〵〳Newline〵Please {
            get {
                return ResourceManager.GetString("AtlasRunningView__ElsaTia_is_running_and_using_the_ElsaTia_project_library〳Period〵〳Newline〵〳Newline〵Please", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Dock {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Dock", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Down {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Down", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Left {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Left", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Right {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Right", resourceCulture);
            }
        }
        
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Up {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Up", resourceCulture);
            }
        }
        
        public static string BackupControl__Create_a_snapshot_of_the_current_project〳Period〵 {
            get {
                return ResourceManager.GetString("BackupControl__Create_a_snapshot_of_the_current_project〳Period〵", resourceCulture);
            }
        }
        
        public static string BackupControl__Enter_a_name_for_the_snapshot_of_your_project〳Period〵 {
            get {
                return ResourceManager.GetString("BackupControl__Enter_a_name_for_the_snapshot_of_your_project〳Period〵", resourceCulture);
            }
        }

        public static string BaseDirectoryDoesNotExistError__The_base_library_path_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_exist〳Period〵 {
            get {
                return ResourceManager.GetString("BaseDirectoryDoesNotExistError__The_base_library_path_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_exist〳Period〵", resourceCulture);
            }
        }

        public static string BasePageViewModel__Improve_your_results_by_using_more_comprehensive_machine_learning {
            get {
                return ResourceManager.GetString("BasePageViewModel__Improve_your_results_by_using_more_comprehensive_machine_learning", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__No_supported_languages_detected〳Period〵 {
            get {
                return ResourceManager.GetString("BasePageViewModel__No_supported_languages_detected〳Period〵", resourceCulture);
            }
        }
        
        public static string BasePageViewModel__You_are_using_the_most_comprehensive_machine_learning_models〳Period〵 {
            get {
                return ResourceManager.GetString("BasePageViewModel__You_are_using_the_most_comprehensive_machine_learning_models〳Period〵", resourceCulture);
            }
        }
        
        public static string BaseQuotationTreeViewModel__Unknown_Quotation {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__Unknown_Quotation", resourceCulture);
            }
        }
        
        public static string Browser__Quotation_Browser_Report {
            get {
                return ResourceManager.GetString("Browser__Quotation_Browser_Report", resourceCulture);
            }
        }

        public static string BuiltInUserCurrentUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_become_the {
            get {
                return ResourceManager.GetString("BuiltInUserCurrentUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_become_the", resourceCulture);
            }
        }

        public static string BuiltInUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_be_changed〳Period〵 {
            get {
                return ResourceManager.GetString("BuiltInUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_be_changed〳Period〵", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Consolidating_Project {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Consolidating_Project", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Preparing_Project {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Preparing_Project", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Processing_Cases {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Cases", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Processing_Graphs {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Graphs", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Processing_Notes {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Notes", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Processing_Sets {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Sets", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Processing_Sources {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Sources", resourceCulture);
            }
        }
        
        public static string BundleModelProcessor__Processing_Variables {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Variables", resourceCulture);
            }
        }
        
        public static string CannotCodeWithCategoryError__Cannot_code_with_a_category〳Period〵_Please_choose_one_of {
            get {
                return ResourceManager.GetString("CannotCodeWithCategoryError__Cannot_code_with_a_category〳Period〵_Please_choose_one_of", resourceCulture);
            }
        }
        
        public static string CannotCodeWithFolderError__Cannot_code_with_a_folder〳Period〵 {
            get {
                return ResourceManager.GetString("CannotCodeWithFolderError__Cannot_code_with_a_folder〳Period〵", resourceCulture);
            }
        }

        public static string CannotConvertIndependentCodeWithCodingsToCategoryError__Cannot_add_subcodes_to_code_〳Apos〵〳0〵〳Apos〵_because_it_is {
            get {
                return ResourceManager.GetString("CannotConvertIndependentCodeWithCodingsToCategoryError__Cannot_add_subcodes_to_code_〳Apos〵〳0〵〳Apos〵_because_it_is", resourceCulture);
            }
        }
        
        public static string CannotCreateVariableOrVariableValueError__Cannot_create_a_variable_or_variable_value_for_a {
            get {
                return ResourceManager.GetString("CannotCreateVariableOrVariableValueError__Cannot_create_a_variable_or_variable_value_for_a", resourceCulture);
            }
        }
        
        public static string CannotDeleteOpenProjectError__ElsaTia_cannot_delete_the_project_because_it_is_currently {
            get {
                return ResourceManager.GetString("CannotDeleteOpenProjectError__ElsaTia_cannot_delete_the_project_because_it_is_currently", resourceCulture);
            }
        }
        
        public static string CannotGetOrCreateTagError__Cannot_get_an_existing_code_or_create_a_new {
            get {
                return ResourceManager.GetString("CannotGetOrCreateTagError__Cannot_get_an_existing_code_or_create_a_new", resourceCulture);
            }
        }
        
        public static string CannotMergeCategoriesError__Cannot_merge_categories〳Period〵 {
            get {
                return ResourceManager.GetString("CannotMergeCategoriesError__Cannot_merge_categories〳Period〵", resourceCulture);
            }
        }
        
        public static string CannotMergeFoldersError__Cannot_merge_folders〳Period〵 {
            get {
                return ResourceManager.GetString("CannotMergeFoldersError__Cannot_merge_folders〳Period〵", resourceCulture);
            }
        }
        
        public static string CannotMergeUserIntoItselfError__Cannot_merge_a_user_into_itself {
            get {
                return ResourceManager.GetString("CannotMergeUserIntoItselfError__Cannot_merge_a_user_into_itself", resourceCulture);
            }
        }

        public static string CannotOpenDocumentService__ElsaTia_cannot_open_document_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__ElsaTia_cannot_open_document_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string CannotOpenDocumentService__Unable_to_open_document {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__Unable_to_open_document", resourceCulture);
            }
        }
        
        public static string CannotSaveRegularNetworkViewError__This_is_not_an_ad_hoc_network〳Period〵 {
            get {
                return ResourceManager.GetString("CannotSaveRegularNetworkViewError__This_is_not_an_ad_hoc_network〳Period〵", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog__Confirm_Password〳Colon〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__Confirm_Password〳Colon〵", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog__New_Password〳Colon〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__New_Password〳Colon〵", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog__Old_Password〳Colon〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__Old_Password〳Colon〵", resourceCulture);
            }
        }
        
        public static string ChangePasswordDialog__The_passwords_you_entered_do_not_match〳Period〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__The_passwords_you_entered_do_not_match〳Period〵", resourceCulture);
            }
        }
        
        public static string CheckExistingStep__Checking_Existing_Documents {
            get {
                return ResourceManager.GetString("CheckExistingStep__Checking_Existing_Documents", resourceCulture);
            }
        }
        
        public static string CheckFileQualityStep__Checking_Document_Quality {
            get {
                return ResourceManager.GetString("CheckFileQualityStep__Checking_Document_Quality", resourceCulture);
            }
        }
        
        public static string CheckGrahicsFileQualityStep__This_file_does_not_contain_graphic_elements〳Period〵 {
            get {
                return ResourceManager.GetString("CheckGrahicsFileQualityStep__This_file_does_not_contain_graphic_elements〳Period〵", resourceCulture);
            }
        }
        
        public static string CheckLinkedVideoStep__This_file_cannot_be_imported_as_a_linked_file〳Period〵 {
            get {
                return ResourceManager.GetString("CheckLinkedVideoStep__This_file_cannot_be_imported_as_a_linked_file〳Period〵", resourceCulture);
            }
        }
        
        public static string CheckMultimediaFileQualityStep__This_is_not_a_multimedia_file_or_the_file {
            get {
                return ResourceManager.GetString("CheckMultimediaFileQualityStep__This_is_not_a_multimedia_file_or_the_file", resourceCulture);
            }
        }
        
        public static string CheckPDFFileQualitystep__This_is_not_a_PDF_file〳Period〵 {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__This_is_not_a_PDF_file〳Period〵", resourceCulture);
            }
        }

        public static string CheckPDFFileQualitystep__This_PDF_file_cannot_be_used〳Colon〵_〳Newline〵〳Hyphen〵_the_file {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__This_PDF_file_cannot_be_used〳Colon〵_〳Newline〵〳Hyphen〵_the_file", resourceCulture);
            }
        }
        
        public static string CheckTextFileQuality__This_file_does_not_contain_text〳Period〵 {
            get {
                return ResourceManager.GetString("CheckTextFileQuality__This_file_does_not_contain_text〳Period〵", resourceCulture);
            }
        }
        
        public static string ChooseAction__All_Files_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ChooseAction__All_Files_ParenOpenHyphen0HyphenParenClose", resourceCulture);
            }
        }
        
        public static string ChooseAction__ElsaTia_〳0〵_Library_Backups_〳ParenOpen〵〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ChooseAction__ElsaTia_0_Library_Backups_ParenOpenHyphen1HyphenParenClose", resourceCulture);
            }
        }
        
        public static string ChooseAction__ElsaTia_Library_Backup {
            get {
                return ResourceManager.GetString("ChooseAction__ElsaTia_Library_Backup", resourceCulture);
            }
        }
        
        public static string ChooseAction__Backup_ElsaTia_Library_to_File {
            get {
                return ResourceManager.GetString("ChooseAction__Backup_ElsaTia_Library_to_File", resourceCulture);
            }
        }
        
        public static string ChooseAction__Restore_ElsaTia_Library_from_File {
            get {
                return ResourceManager.GetString("ChooseAction__Restore_ElsaTia_Library_from_File", resourceCulture);
            }
        }
    }
}
