namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {
        
        public static string TransferBundleChooserControl__Project_File〳Colon〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Project_File〳Colon〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__Relink_files_〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Relink_files_〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__Select_a_valid_ElsaTia_Project_Bundle〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Select_a_valid_ElsaTia_Project_Bundle〳Period〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__The_entered_project_name_is_not_valid〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_entered_project_name_is_not_valid〳Period〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__The_file_is_not_a_valid_ElsaTia_transfer_bundle {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_file_is_not_a_valid_ElsaTia_transfer_bundle", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__The_model_component_cannot_be_found〳Period〵_The_version_may {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_model_component_cannot_be_found〳Period〵_The_version_may", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__The_version_of_this_Mac_bundle_is_too_old {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_version_of_this_Mac_bundle_is_too_old", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__This_archive_appears_to_be_broken_or_corrupted〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_archive_appears_to_be_broken_or_corrupted〳Period〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__This_bundle_appears_to_be_broken_or_corrupted〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_bundle_appears_to_be_broken_or_corrupted〳Period〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__This_bundle_version_is_not_supported〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_bundle_version_is_not_supported〳Period〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__This_Mac_bundle_contains_unsupported_contents〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_Mac_bundle_contains_unsupported_contents〳Period〵", resourceCulture);
            }
        }
        
        public static string TransferBundleChooserControl__To_import_this_bundle〳Comma〵_you_will_need_to_update {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__To_import_this_bundle〳Comma〵_you_will_need_to_update", resourceCulture);
            }
        }
        
        public static string TransferBundleImportServiceImplementation__Importing_Project_Bundle {
            get {
                return ResourceManager.GetString("TransferBundleImportServiceImplementation__Importing_Project_Bundle", resourceCulture);
            }
        }
        
        public static string TransferBundleImportServiceImplementation__Project_Bundle_Imported {
            get {
                return ResourceManager.GetString("TransferBundleImportServiceImplementation__Project_Bundle_Imported", resourceCulture);
            }
        }
        
        public static string TransferBundleNamingRule__ElsaTia_Project_Bundle {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__ElsaTia_Project_Bundle", resourceCulture);
            }
        }
        
        public static string TransferBundleNamingRule__Export〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__Export〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string TransferBundleNamingRule__Import〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__Import〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Colors {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Colors", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Contents {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Contents", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Co〳Hyphen〵Authors {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Co〳Hyphen〵Authors", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Data_Sources {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Data_Sources", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Documents {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Documents", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Groups {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Groups", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Media {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Media", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Memo_Types {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Memo_Types", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Memos {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Memos", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Networks {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Networks", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Project {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Project", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Queries {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Queries", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Relations {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Relations", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Smart_Codes {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Smart_Codes", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Stop_and_Go_Lists {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Stop_and_Go_Lists", resourceCulture);
            }
        }
        
        public static string TransferBundleProjectProcessor__Processing_Synchronization {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Synchronization", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Account_Reset_Failed {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Account_Reset_Failed", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Account_Reset_Successful {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Account_Reset_Successful", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Connection_lost〳Period〵_Please_check_your_internet_connection_and_try {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Connection_lost〳Period〵_Please_check_your_internet_connection_and_try", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Excluded {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Excluded", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Import_canceled〳Period〵_Please_check_your_internet_connection_and_try {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Import_canceled〳Period〵_Please_check_your_internet_connection_and_try", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Please_check_your_Internet_connection_and_try_again〳Period〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Please_check_your_Internet_connection_and_try_again〳Period〵", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Sorry〳Comma〵_we_couldn〳SglQuotClose〵t_retrieve_any_tweets〳Exclamation〵_Please_try_another {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Sorry〳Comma〵_we_couldn〳SglQuotClose〵t_retrieve_any_tweets〳Exclamation〵_Please_try_another", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Tweets〳Colon〵_〳0〵_of_〳1〵_Retweets〳Colon〵_〳2〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Tweets〳Colon〵_〳0〵_of_〳1〵_Retweets〳Colon〵_〳2〵", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_Account_Reset_Failed {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Account_Reset_Failed", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_Authentication_Failed {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Authentication_Failed", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_Import {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳0〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳0〵", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Not_Connected {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Not_Connected", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Rate_Limit_Exceeded {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Rate_Limit_Exceeded", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_Import〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Twitter_queries_will_now_be_issued_for_〳QuotOpen〵_〳0〵〳QuotClose〵〳Newline〵Do {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_queries_will_now_be_issued_for_〳QuotOpen〵_〳0〵〳QuotClose〵〳Newline〵Do", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__Unable_to_reset_the_authenticated_Twitter_user〳Exclamation〵_Check_your {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Unable_to_reset_the_authenticated_Twitter_user〳Exclamation〵_Check_your", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes__You_have_reached_your_rate_limit〳Period〵_Please_wait_up {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__You_have_reached_your_rate_limit〳Period〵_Please_wait_up", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes_or__A_problem_occurred_while_fetching_and_processing_the_tweets〳Period〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes_or__A_problem_occurred_while_fetching_and_processing_the_tweets〳Period〵", resourceCulture);
            }
        }
        
        public static string TwitterMiner_PosTweetQuotCodes_or__Twitter_Import_Canceled_〳EnDash〵_Lost_Connection {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes_or__Twitter_Import_Canceled_〳EnDash〵_Lost_Connection", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Author〳EnDash〵Location {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Author〳EnDash〵Location", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Author〳EnDash〵Mentions {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Author〳EnDash〵Mentions", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Authors {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Authors", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Click_for_query_syntax_information〳Period〵 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Click_for_query_syntax_information〳Period〵", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Create_a_code_for_every_location_defined_by_an {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_a_code_for_every_location_defined_by_an", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Create_codes_only_from_hashtags_explicitly_mentioned_in_the {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_codes_only_from_hashtags_explicitly_mentioned_in_the", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Create_Codings_from {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_Codings_from", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Create_Links {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_Links", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Enter_Query〳Colon〵 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Enter_Query〳Colon〵", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__hashtag1_OR_hashtag2_from〳Colon〵userX_lang〳Colon〵en {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__hashtag1_OR_hashtag2_from〳Colon〵userX_lang〳Colon〵en", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Hashtags {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Hashtags", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Images {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Images", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Include {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Include", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Include_both_popular_and_real〳Hyphen〵time_results {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Include_both_popular_and_real〳Hyphen〵time_results", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Languages {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Languages", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Max_Tweets〳Colon〵 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Max_Tweets〳Colon〵", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Maximum_number_of_tweets_to_import {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Maximum_number_of_tweets_to_import", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Mixed {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Mixed", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Number_of_Tweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Number_of_Tweets", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Popular {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Popular", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Preferred_search_result_type {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Preferred_search_result_type", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Profile_Images {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Profile_Images", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Queries_left_before_15〳Hyphen〵minute_wait_or_different_Twitter_account {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Queries_left_before_15〳Hyphen〵minute_wait_or_different_Twitter_account", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Query_Hashtags_Only {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Query_Hashtags_Only", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Rate_〳Equals〵_0_〳EnDash〵〳GreaterThan〵_wait_15_minutes_or_login {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Rate_〳Equals〵_0_〳EnDash〵〳GreaterThan〵_wait_15_minutes_or_login", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Rate_Limit {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Rate_Limit", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Result_Type {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Result_Type", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Return_only_the_most_popular_results {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Return_only_the_most_popular_results", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Return_only_the_most_recent_results {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Return_only_the_most_recent_results", resourceCulture);
            }
        }
        
        public static string TwitterQueryDialog__Tweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Tweets", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Access_Rights_Error {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Access_Rights_Error", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_access_〳0〵_〳Period〵_Please_check_the_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_access_〳0〵_〳Period〵_Please_check_the_access", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_access_〳0〵_〳Period〵_Please_check_the_access_rights {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_access_〳0〵_〳Period〵_Please_check_the_access_rights", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_write_into_〳0〵〳Period〵_Please_check_the_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_write_into_〳0〵〳Period〵_Please_check_the_access", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_write_to_〳0〵〳Period〵_Please_check_the_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ElsaTia_cannot_write_to_〳0〵〳Period〵_Please_check_the_access", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Choose_Folder {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Choose_Folder", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Error〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Error〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Path_in_System_Directory {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Path_in_System_Directory", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Path_in_Windows_Directory {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Path_in_Windows_Directory", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_a_system_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_a_system_directory〳Period〵", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_the_Windows_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_the_Windows_directory〳Period〵", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_chosen_file_path_is_too_long〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_file_path_is_too_long〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_a_system_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_a_system_directory〳Period〵", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_the_Windows_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_the_Windows_directory〳Period〵", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_read〳Period〵_Maybe_it_is {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_read〳Period〵_Maybe_it_is", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_written〳Period〵_Maybe_it_is {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_written〳Period〵_Maybe_it_is", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_no_longer_accessible〳Period〵_Please_restore_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_no_longer_accessible〳Period〵_Please_restore_access", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__The_folder_〳0〵_is_no_longer_accessible〳Period〵_Please_restore {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_folder_〳0〵_is_no_longer_accessible〳Period〵_Please_restore", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵_ElsaTia_needs {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵_ElsaTia_needs", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵〳Newline〵The_chosen_path〳Newline〵〳0〵〳Newline〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵〳Newline〵The_chosen_path〳Newline〵〳0〵〳Newline〵", resourceCulture);
            }
        }
        
        public static string UiServiceImplementation_Win32WindowWrapper__Write_File_Error {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Write_File_Error", resourceCulture);
            }
        }
        
        public static string UndoToolTipConverter__Can〳SglQuotClose〵t_Undo {
            get {
                return ResourceManager.GetString("UndoToolTipConverter__Can〳SglQuotClose〵t_Undo", resourceCulture);
            }
        }
        
        public static string UnspecifiedLinkedDocumentsFolder__Target_folder_for_linked_documents_not_specified〳Period〵 {
            get {
                return ResourceManager.GetString("UnspecifiedLinkedDocumentsFolder__Target_folder_for_linked_documents_not_specified〳Period〵", resourceCulture);
            }
        }
        
        public static string UpdateChecker__https〳Colon〵_elsatia〳Period〵com_updates {
            get {
                return ResourceManager.GetString("UpdateChecker__https〳Colon〵_elsatia〳Period〵com_updates", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__An_update_from_the_current_version_of_ElsaTia_〳0〵 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__An_update_from_the_current_version_of_ElsaTia_〳0〵", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__ElsaTia_Update_Available {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__ElsaTia_Update_Available", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__Could_not_start_the_ElsaTia_Updater {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Could_not_start_the_ElsaTia_Updater", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__Remind_me_later〳Period〵〳Newline〵ElsaTia_will_offer_to_install_available_updates {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Remind_me_later〳Period〵〳Newline〵ElsaTia_will_offer_to_install_available_updates", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__Update_Failed {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Update_Failed", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__Update_to_ElsaTia_〳0〵_〳ParenOpen〵recommended〳ParenClose〵〳Newline〵ElsaTia_will_close_and_start {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Update_to_ElsaTia_〳0〵_〳ParenOpen〵recommended〳ParenClose〵〳Newline〵ElsaTia_will_close_and_start", resourceCulture);
            }
        }
        
        public static string UpdateCheckHelper__Update_to_ElsaTia_〳0〵_Available {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Update_to_ElsaTia_〳0〵_Available", resourceCulture);
            }
        }
        
        public static string UpdateInfo_ComponentInfo__Current〳Colon〵_〳0〵〳Comma〵_Latest〳Colon〵_〳1〵〳Comma〵_Minimum〳Colon〵_〳2〵〳Comma〵_Download〳Colon〵_〳3〵 {
            get {
                return ResourceManager.GetString("UpdateInfo_ComponentInfo__Current〳Colon〵_〳0〵〳Comma〵_Latest〳Colon〵_〳1〵〳Comma〵_Minimum〳Colon〵_〳2〵〳Comma〵_Download〳Colon〵_〳3〵", resourceCulture);
            }
        }
        
        public static string UpdaterViewModel_Command__Current_speed〳Colon〵_〳0〵_Mbps {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Current_speed〳Colon〵_〳0〵_Mbps", resourceCulture);
            }
        }
        
        public static string UpdaterViewModel_Command__Expected_time_left〳Colon〵_〳0〵_seconds {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Expected_time_left〳Colon〵_〳0〵_seconds", resourceCulture);
            }
        }
        
        public static string UpdaterViewModel_Command__Received〳Colon〵_〳0〵_MB {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Received〳Colon〵_〳0〵_MB", resourceCulture);
            }
        }
        
        public static string UpdaterViewModel_Command__Total_size〳Colon〵_〳0〵_MB {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Total_size〳Colon〵_〳0〵_MB", resourceCulture);
            }
        }
        
        public static string UpdateTwitterDefaultsAction__Bright_Blue {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Bright_Blue", resourceCulture);
            }
        }
        
        public static string UpdateTwitterDefaultsAction__Grass_Green {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Grass_Green", resourceCulture);
            }
        }
        
        public static string UpdateTwitterDefaultsAction__Located {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Located", resourceCulture);
            }
        }
        
        public static string UpdateTwitterDefaultsAction__M {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__M", resourceCulture);
            }
        }
    }
}
