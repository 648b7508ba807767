namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {
        
        public static string UpdateTwitterDefaultsAction__Muddy_Blue {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Muddy_Blue", resourceCulture);
            }
        }
        
        public static string UpdateTwitterDefaultsAction__Muddy_Yellow {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Muddy_Yellow", resourceCulture);
            }
        }
        
        public static string UpdateTwitterDefaultsAction__Role {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Role", resourceCulture);
            }
        }
        
        public static string UpdateTwitterDefaultsAction__Sandy_Brown {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Sandy_Brown", resourceCulture);
            }
        }
        
        public static string UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary__There_is_no_library_that_can_be_upgraded〳Period〵 {
            get {
                return ResourceManager.GetString("UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary__There_is_no_library_that_can_be_upgraded〳Period〵", resourceCulture);
            }
        }
        
        public static string UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError__The_following_error_occurred〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError__The_following_error_occurred〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError_NotEnoughValidationSpaceError__There_is_not_enough_space_left_on_drive_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError_NotEnoughValidationSpaceError__There_is_not_enough_space_left_on_drive_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string UserAuthorshipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_has_edited_the_project〳Period〵 {
            get {
                return ResourceManager.GetString("UserAuthorshipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_has_edited_the_project〳Period〵", resourceCulture);
            }
        }
        
        public static string UserCanceledError__The_user_has_canceled_the_operation〳Period〵 {
            get {
                return ResourceManager.GetString("UserCanceledError__The_user_has_canceled_the_operation〳Period〵", resourceCulture);
            }
        }
        
        public static string UserList__ATLASti_system_user〳Period〵_Renaming_or_deletion_not_permitted〳Period〵 {
            get {
                return ResourceManager.GetString("UserList__ATLASti_system_user〳Period〵_Renaming_or_deletion_not_permitted〳Period〵", resourceCulture);
            }
        }
        
        public static string UserList__Built〳Hyphen〵in_users_mark_content_created_by_ATLASti_or_by {
            get {
                return ResourceManager.GetString("UserList__Built〳Hyphen〵in_users_mark_content_created_by_ATLASti_or_by", resourceCulture);
            }
        }
        
        public static string UserList__Search_User {
            get {
                return ResourceManager.GetString("UserList__Search_User", resourceCulture);
            }
        }
        
        public static string UserManager__Current_User {
            get {
                return ResourceManager.GetString("UserManager__Current_User", resourceCulture);
            }
        }
        
        public static string UserManager__New_User {
            get {
                return ResourceManager.GetString("UserManager__New_User", resourceCulture);
            }
        }
        
        public static string UserManager__Number_of_Users {
            get {
                return ResourceManager.GetString("UserManager__Number_of_Users", resourceCulture);
            }
        }
        
        public static string UserManager__Set_Current_User {
            get {
                return ResourceManager.GetString("UserManager__Set_Current_User", resourceCulture);
            }
        }
        
        public static string UserManager__User_has_references〳Period〵_Please_select_a_user_to_inherit {
            get {
                return ResourceManager.GetString("UserManager__User_has_references〳Period〵_Please_select_a_user_to_inherit", resourceCulture);
            }
        }
        
        public static string UserManager__Users〳Colon〵_〳0〳Colon〵D〵 {
            get {
                return ResourceManager.GetString("UserManager__Users〳Colon〵_〳0〳Colon〵D〵", resourceCulture);
            }
        }
        
        public static string UserOwnershipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_owner_of_entities〳Period〵 {
            get {
                return ResourceManager.GetString("UserOwnershipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_owner_of_entities〳Period〵", resourceCulture);
            }
        }
        
        public static string Utilities__ATLASti_has_detected_a_problem_with_the_integrity_of {
            get {
                return ResourceManager.GetString("Utilities__ATLASti_has_detected_a_problem_with_the_integrity_of", resourceCulture);
            }
        }
        
        public static string Utilities__Close_dialog_and_continue_working {
            get {
                return ResourceManager.GetString("Utilities__Close_dialog_and_continue_working", resourceCulture);
            }
        }
        
        public static string Utilities__Continue_without_Repair {
            get {
                return ResourceManager.GetString("Utilities__Continue_without_Repair", resourceCulture);
            }
        }
        
        public static string Utilities__Open_the_Repair_Project_Support_Request_form {
            get {
                return ResourceManager.GetString("Utilities__Open_the_Repair_Project_Support_Request_form", resourceCulture);
            }
        }
        
        public static string Utilities__Project_Integrity_Issue_Detected {
            get {
                return ResourceManager.GetString("Utilities__Project_Integrity_Issue_Detected", resourceCulture);
            }
        }
        
        public static string Utilities__Repair_Project {
            get {
                return ResourceManager.GetString("Utilities__Repair_Project", resourceCulture);
            }
        }
        
        public static string ValidateAfterRejectStep__Unable_to_the_access_document_it_may_be_blocked {
            get {
                return ResourceManager.GetString("ValidateAfterRejectStep__Unable_to_the_access_document_it_may_be_blocked", resourceCulture);
            }
        }
        
        public static string VariableValueMultipleVariablesDialog__Please_enter_value〳Colon〵 {
            get {
                return ResourceManager.GetString("VariableValueMultipleVariablesDialog__Please_enter_value〳Colon〵", resourceCulture);
            }
        }
        
        public static string VariableValueNotDeletableError__Cannot_delete_a_variable_value〳Period〵 {
            get {
                return ResourceManager.GetString("VariableValueNotDeletableError__Cannot_delete_a_variable_value〳Period〵", resourceCulture);
            }
        }
        
        public static string VariableValueNotRenamableError__Cannot_rename_a_variable_value〳Period〵 {
            get {
                return ResourceManager.GetString("VariableValueNotRenamableError__Cannot_rename_a_variable_value〳Period〵", resourceCulture);
            }
        }
        
        public static string VariableValueTypeMismatchError__Code_〳Apos〵〳0〵〳Apos〵_expects_a_subcode_of_type_〳Apos〵〳1〵〳Apos〵_but {
            get {
                return ResourceManager.GetString("VariableValueTypeMismatchError__Code_〳Apos〵〳0〵〳Apos〵_expects_a_subcode_of_type_〳Apos〵〳1〵〳Apos〵_but", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵 {
            get {
                return ResourceManager.GetString("ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵", resourceCulture);
            }
        }
        
        public static string ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵_The {
            get {
                return ResourceManager.GetString("ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵_The", resourceCulture);
            }
        }
        
        public static string ViewModel__Select_a_multimedia_document_to_enable_it〳Period〵 {
            get {
                return ResourceManager.GetString("ViewModel__Select_a_multimedia_document_to_enable_it〳Period〵", resourceCulture);
            }
        }
        
        public static string ViewModel_TermChangedEventArgs__Delete_Term_Component {
            get {
                return ResourceManager.GetString("ViewModel_TermChangedEventArgs__Delete_Term_Component", resourceCulture);
            }
        }
        
        public static string ViewModel_TermChangedEventArgs__Operator_Added {
            get {
                return ResourceManager.GetString("ViewModel_TermChangedEventArgs__Operator_Added", resourceCulture);
            }
        }
        
        public static string ViewModel_TermChangedEventArgs__Removing_Term_Component {
            get {
                return ResourceManager.GetString("ViewModel_TermChangedEventArgs__Removing_Term_Component", resourceCulture);
            }
        }
        
        public static string VirtualCode_DocumentRelevanceVirtualCode_DocumentAllDomainsVirtualCode_SemanticDomainIdentificationVirtualCode__Identifying_Semantic_Domain {
            get {
                return ResourceManager.GetString("VirtualCode_DocumentRelevanceVirtualCode_DocumentAllDomainsVirtualCode_SemanticDomainIdenti" +
                        "ficationVirtualCode__Identifying_Semantic_Domain", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Another_user_or_computer_is_using_the_ATLASti_Library {
            get {
                return ResourceManager.GetString("WelcomeControl__Another_user_or_computer_is_using_the_ATLASti_Library", resourceCulture);
            }
        }
        
        public static string WelcomeControl__ATLASti_failed_to_start_because_it_could_not_access {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_failed_to_start_because_it_could_not_access", resourceCulture);
            }
        }
        
        public static string WelcomeControl__ATLASti_Library_in_Use {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_Library_in_Use", resourceCulture);
            }
        }
        
        public static string WelcomeControl__ATLASti_Library_Location_Invalid {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_Library_Location_Invalid", resourceCulture);
            }
        }
        
        public static string WelcomeControl__ATLASti_Library_Missing {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_Library_Missing", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Change_Location〳Newline〵Create_a_new_library_or_open_an_existing {
            get {
                return ResourceManager.GetString("WelcomeControl__Change_Location〳Newline〵Create_a_new_library_or_open_an_existing", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Controlled_Folder_Access_Active {
            get {
                return ResourceManager.GetString("WelcomeControl__Controlled_Folder_Access_Active", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Copy_Library {
            get {
                return ResourceManager.GetString("WelcomeControl__Copy_Library", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Copying_projects_and_their_contents {
            get {
                return ResourceManager.GetString("WelcomeControl__Copying_projects_and_their_contents", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Exclusive_library_ownership_required〳Exclamation〵_ATLASti_is_unable_to_start {
            get {
                return ResourceManager.GetString("WelcomeControl__Exclusive_library_ownership_required〳Exclamation〵_ATLASti_is_unable_to_start", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Exit〳Newline〵Close_ATLASti_and_try_again_when_other_users_have {
            get {
                return ResourceManager.GetString("WelcomeControl__Exit〳Newline〵Close_ATLASti_and_try_again_when_other_users_have", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Exit〳Newline〵Close_ATLASti〳Comma〵_resolve_the_issue〳Comma〵_and_try_again〳Period〵 {
            get {
                return ResourceManager.GetString("WelcomeControl__Exit〳Newline〵Close_ATLASti_and_try_again_when_other_users_have_1", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Location_〳QuotOpen〵〳0〵〳QuotClose〵_is_not_accessible〳Period〵〳Newline〵〳Newline〵Library_path_error〳Colon〵〳Newline〵〳1〵 {
            get {
                return ResourceManager.GetString("WelcomeControl__Location_〳QuotOpen〵〳0〵〳QuotClose〵_is_not_accessible〳Period〵〳Newline〵〳Newline〵Library_path_error〳Colon〵〳Newline〵〳1〵", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Locked_by〳Colon〵_〳0〵〳Newline〵Computer〳Colon〵_〳1〵〳Newline〵Opened〳Colon〵_〳2〵〳Newline〵Last_verified〳Colon〵_〳3〵 {
            get {
                return ResourceManager.GetString("WelcomeControl__Locked_by〳Colon〵_〳0〵〳Newline〵Computer〳Colon〵_〳1〵〳Newline〵Opened〳Colon〵_〳2〵〳Newline" +
                        "〵Last_verified〳Colon〵_〳3〵", resourceCulture);
            }
        }
        
        public static string WelcomeControl__no_information {
            get {
                return ResourceManager.GetString("WelcomeControl__no_information", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Resources {
            get {
                return ResourceManager.GetString("WelcomeControl__Resources", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Take_Ownership〳Newline〵If_you_are_100〳Percent〵_certain_there_is_no {
            get {
                return ResourceManager.GetString("WelcomeControl__Take_Ownership〳Newline〵If_you_are_100〳Percent〵_certain_there_is_no", resourceCulture);
            }
        }
        
        public static string WelcomeControl__Your_Projects {
            get {
                return ResourceManager.GetString("WelcomeControl__Your_Projects", resourceCulture);
            }
        }
        
        public static string WelcomeControlInformationControl__Change_ATLASti_Options_and_Preferences {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Change_ATLASti_Options_and_Preferences", resourceCulture);
            }
        }
        
        public static string WelcomeControlInformationControl__Create_a_new_project {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Create_a_new_project", resourceCulture);
            }
        }
        
        public static string WelcomeControlInformationControl__Import_project_files_that_were_exported_from_various_sources〳Period〵〳Newline〵This {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Import_project_files_that_were_exported_from_various_sources〳Period〵〳Newline〵This", resourceCulture);
            }
        }
        
        public static string WelcomeControlInformationControl__Reserve_Seat {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Reserve_Seat", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__ATLASti_〳EnDash〵_QuickTour {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__ATLASti_〳EnDash〵_QuickTour", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__ATLASti_〳EnDash〵_User_Manual {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__ATLASti_〳EnDash〵_User_Manual", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__ATLASti_Academy {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__ATLASti_Academy", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Connect_AI_to_Your_Project {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Connect_AI_to_Your_Project", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Get_Started_with_ATLASti {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Get_Started_with_ATLASti", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Get_to_know_ATLASti_with_sample_projects {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Get_to_know_ATLASti_with_sample_projects", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Group_training_and_individual_sessions {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Group_training_and_individual_sessions", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Learn_at_your_own_pace {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Learn_at_your_own_pace", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Learn_more_about_ATLASti {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Learn_more_about_ATLASti", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Sample_Projects {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Sample_Projects", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Set_up_the_MCP_server_and_work_in_natural {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Set_up_the_MCP_server_and_work_in_natural", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__The_manual_is_currently_only_available_in_English {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__The_manual_is_currently_only_available_in_English", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Video_Tutorials {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Video_Tutorials", resourceCulture);
            }
        }
        
        public static string WelcomeControlResourcesControl__Visit_our_website {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Visit_our_website", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortConverter__Last_modified {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Last_modified", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortConverter__Last_used {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Last_used", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortConverter__Project_name {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Project_name", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortTypeConverter__Creation_Date {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Creation_Date", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortTypeConverter__Last_Modified {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Last_Modified", resourceCulture);
            }
        }
        
        public static string WelcomeControlSortTypeConverter__Last_Used {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Last_Used", resourceCulture);
            }
        }
        
        public static string WelcomePageView__Current_location〳Colon〵 {
            get {
                return ResourceManager.GetString("WelcomePageView__Current_location〳Colon〵", resourceCulture);
            }
        }
        
        public static string WelcomePageView__The_ATLASti_Library_is_the_storage_location_for_your {
            get {
                return ResourceManager.GetString("WelcomePageView__The_ATLASti_Library_is_the_storage_location_for_your", resourceCulture);
            }
        }
        
        public static string WelcomePageView__You_should_only_change_your_library_location_if_the {
            get {
                return ResourceManager.GetString("WelcomePageView__You_should_only_change_your_library_location_if_the", resourceCulture);
            }
        }
        
        public static string WordCloud__No_word_cloud_determined_for_the_selected_entites {
            get {
                return ResourceManager.GetString("WordCloud__No_word_cloud_determined_for_the_selected_entites", resourceCulture);
            }
        }
        
        public static string WordCloud__Save_Cloud_Image {
            get {
                return ResourceManager.GetString("WordCloud__Save_Cloud_Image", resourceCulture);
            }
        }
        
        public static string WordCloudProcessor__Determine_Word_Cloud {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Determine_Word_Cloud", resourceCulture);
            }
        }
        
        public static string WordCloudViewModel__Hide_from_Word_Cloud {
            get {
                return ResourceManager.GetString("WordCloudViewModel__Hide_from_Word_Cloud", resourceCulture);
            }
        }
        
        public static string WordCloudViewModel__Save_Word_Cloud {
            get {
                return ResourceManager.GetString("WordCloudViewModel__Save_Word_Cloud", resourceCulture);
            }
        }
        
        public static string WordCloudViewModel__This_command_is_disabled_because_no_stop_list_is {
            get {
                return ResourceManager.GetString("WordCloudViewModel__This_command_is_disabled_because_no_stop_list_is", resourceCulture);
            }
        }
        
        public static string WordCruncherControl__All_Words {
            get {
                return ResourceManager.GetString("WordCruncherControl__All_Words", resourceCulture);
            }
        }
        
        public static string WordCruncherControl__Exclude_Numbers {
            get {
                return ResourceManager.GetString("WordCruncherControl__Exclude_Numbers", resourceCulture);
            }
        }
        
        public static string WordCruncherControl__Only {
            get {
                return ResourceManager.GetString("WordCruncherControl__Only", resourceCulture);
            }
        }
        
        public static string WordCruncherControlViewModel__Generate_Word_Treemap {
            get {
                return ResourceManager.GetString("WordCruncherControlViewModel__Generate_Word_Treemap", resourceCulture);
            }
        }
        
        public static string WordCruncherControlViewModel__This_can_happen_when_documents_do_not_have_a {
            get {
                return ResourceManager.GetString("WordCruncherControlViewModel__This_can_happen_when_documents_do_not_have_a", resourceCulture);
            }
        }
        
        public static string WordCruncherControlViewModel__Word_Treemap {
            get {
                return ResourceManager.GetString("WordCruncherControlViewModel__Word_Treemap", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__A_separate_column_for_each_entity {
            get {
                return ResourceManager.GetString("WordCruncherDialog__A_separate_column_for_each_entity", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__Absolute_Counts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Absolute_Counts", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__Column_Total {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Column_Total", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__Relative_Counts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Relative_Counts", resourceCulture);
            }
        }
        
        public static string WordCruncherDialog__Row_Total {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Row_Total", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Add_Words_to_Stop_List {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Add_Words_to_Stop_List", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Adjective {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Adjective", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Adposition {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Adposition", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Adverb {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Adverb", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Auxiliary {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Auxiliary", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Coordinating_Conjunction {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Coordinating_Conjunction", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Determiner {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Determiner", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Interjection {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Interjection", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Noun {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Noun", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Numeral {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Numeral", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Particle {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Particle", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Parts_of_Speech〳Colon〵 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Parts_of_Speech〳Colon〵", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Please_select_some_entities_to_determine_word_data_for {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Please_select_some_entities_to_determine_word_data_for", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Please_select_text_documents_or_PDF_documents_which_contain {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Please_select_text_documents_or_PDF_documents_which_contain", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Pronoun {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Pronoun", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Proper_Noun {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Proper_Noun", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Punctuation {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Punctuation", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Subordinating_Conjunction {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Subordinating_Conjunction", resourceCulture);
            }
        }
        
        public static string WordCruncherViewModel__Verb {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Verb", resourceCulture);
            }
        }
        
        public static string WordListProcessor__Determine_Word_List {
            get {
                return ResourceManager.GetString("WordListProcessor__Determine_Word_List", resourceCulture);
            }
        }
        
        public static string WordListView__Excel {
            get {
                return ResourceManager.GetString("WordListView__Excel", resourceCulture);
            }
        }
        
        public static string WordListView__Remove_before_Count {
            get {
                return ResourceManager.GetString("WordListView__Remove_before_Count", resourceCulture);
            }
        }
        
        public static string WordListView__Show_Percent {
            get {
                return ResourceManager.GetString("WordListView__Show_Percent", resourceCulture);
            }
        }
        
        public static string WordListViewModel__〳0〵_elements {
            get {
                return ResourceManager.GetString("WordListViewModel__〳0〵_elements", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Change_List_Comment {
            get {
                return ResourceManager.GetString("WordListViewModel__Change_List_Comment", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Change_List_Name {
            get {
                return ResourceManager.GetString("WordListViewModel__Change_List_Name", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Change_List_Type {
            get {
                return ResourceManager.GetString("WordListViewModel__Change_List_Type", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Failed_to_open_table_in_Excel〳Period〵〳Newline〵The_file_is_located {
            get {
                return ResourceManager.GetString("WordListViewModel__Failed_to_open_table_in_Excel〳Period〵〳Newline〵The_file_is_located", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Hide_from_List {
            get {
                return ResourceManager.GetString("WordListViewModel__Hide_from_List", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Word_List_Export {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Word_List_Export_Cancelled {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Word_List_Export_Completed {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export_Completed", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Word_List_Export_Failed {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export_Failed", resourceCulture);
            }
        }
        
        public static string WordListViewModel__Word_List_Report {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Report", resourceCulture);
            }
        }
        
        public static string WordListViewModel__You_cannot_add_words_to_a_go_list_when {
            get {
                return ResourceManager.GetString("WordListViewModel__You_cannot_add_words_to_a_go_list_when", resourceCulture);
            }
        }
        
        public static string WordTreemapViewModel__Hide_from_Treemap {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Hide_from_Treemap", resourceCulture);
            }
        }
        
        public static string WordTreemapViewModel__Save_Word_Treemap {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Save_Word_Treemap", resourceCulture);
            }
        }
        
        public static string WordTreemapViewModel__Word_Treemap_Export {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export", resourceCulture);
            }
        }
        
        public static string WordTreemapViewModel__Word_Treemap_Export_Cancelled {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string WordTreemapViewModel__Word_Treemap_Export_Completed {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export_Completed", resourceCulture);
            }
        }
        
        public static string WordTreemapViewModel__Word_Treemap_Export_Failed {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export_Failed", resourceCulture);
            }
        }
        
        public static string WordViewModel__Change_Word_Comment {
            get {
                return ResourceManager.GetString("WordViewModel__Change_Word_Comment", resourceCulture);
            }
        }
        
        public static string WordViewModel__Change_Word_Name {
            get {
                return ResourceManager.GetString("WordViewModel__Change_Word_Name", resourceCulture);
            }
        }
        
        public static string WordViewModel__Change_Word_Type {
            get {
                return ResourceManager.GetString("WordViewModel__Change_Word_Type", resourceCulture);
            }
        }
        
        public static string WordViewModel__Invalid_word_text {
            get {
                return ResourceManager.GetString("WordViewModel__Invalid_word_text", resourceCulture);
            }
        }
        
        public static string WordViewModel__There_is_already_a_word_with_the_chosen_characters〳Period〵 {
            get {
                return ResourceManager.GetString("WordViewModel__There_is_already_a_word_with_the_chosen_characters〳Period〵", resourceCulture);
            }
        }
    }
}
