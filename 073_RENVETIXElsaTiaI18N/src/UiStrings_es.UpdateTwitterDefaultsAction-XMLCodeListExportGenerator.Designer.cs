namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_es {

        /// <summary>
        ///   Looks up a localized string similar to Sandy Brown.
        /// </summary>
        public static string UpdateTwitterDefaultsAction__Sandy_Brown {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Sandy_Brown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There is no library that can be upgraded..
        /// </summary>
        public static string UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary__There_is_no_library_that_can_be_upgraded〳Period〵 {
            get {
                return ResourceManager.GetString("UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary__There_is_no_library_that_can_be_upgraded〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The following error occurred: {0}.
        /// </summary>
        public static string UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError__The_following_error_occurred〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError__The_following_error_occurred____0_", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There is not enough space left on drive {0}..
        /// </summary>
        public static string UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError_NotEnoughValidationSpaceError__There_is_not_enough_space_left_on_drive_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("UpgradeLibraryAction_UpdateLibraryResult_OlderVersionRunningError_NoOlderVersionLibrary_IOFailureValidationError_NotEnoughValidationSpaceError__There_is_not_enough_space_left_on_drive__0____", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User &quot;{0}&quot; has edited the project..
        /// </summary>
        public static string UserAuthorshipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_has_edited_the_project〳Period〵 {
            get {
                return ResourceManager.GetString("UserAuthorshipError__User_QuotOpen0QuotClose_has_edited_the_project__", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user has canceled the operation..
        /// </summary>
        public static string UserCanceledError__The_user_has_canceled_the_operation〳Period〵 {
            get {
                return ResourceManager.GetString("UserCanceledError__The_user_has_canceled_the_operation〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti system user. Renaming or deletion not permitted..
        /// </summary>
        public static string UserList__ATLASti_system_user〳Period〵_Renaming_or_deletion_not_permitted〳Period〵 {
            get {
                return ResourceManager.GetString("UserList__ATLASti_system_user_Renaming_or_deletion_not_permitted__", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Built-in users mark content created by ATLAS.ti or by the authors.
        /// </summary>
        public static string UserList__Built〳Hyphen〵in_users_mark_content_created_by_ATLASti_or_by {
            get {
                return ResourceManager.GetString("UserList__Built〳Hyphen〵in_users_mark_content_created_by_ATLASti_or_by", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Search User.
        /// </summary>
        public static string UserList__Search_User {
            get {
                return ResourceManager.GetString("UserList__Search_User", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current User.
        /// </summary>
        public static string UserManager__Current_User {
            get {
                return ResourceManager.GetString("UserManager__Current_User", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New User.
        /// </summary>
        public static string UserManager__New_User {
            get {
                return ResourceManager.GetString("UserManager__New_User", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Number of Users.
        /// </summary>
        public static string UserManager__Number_of_Users {
            get {
                return ResourceManager.GetString("UserManager__Number_of_Users", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set Current User.
        /// </summary>
        public static string UserManager__Set_Current_User {
            get {
                return ResourceManager.GetString("UserManager__Set_Current_User", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The user has references. Please select a user to inherit..
        /// </summary>
        public static string UserManager__User_has_references〳Period〵_Please_select_a_user_to_inherit {
            get {
                return ResourceManager.GetString("UserManager__User_has_references〳Period〵_Please_select_a_user_to_inherit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Users: {0:D}.
        /// </summary>
        public static string UserManager__Users〳Colon〵_〳0〳Colon〵D〵 {
            get {
                return ResourceManager.GetString("UserManager__Users〳Colon〵_〳0〳Colon〵D〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User &quot;{0}&quot; is the owner of entities..
        /// </summary>
        public static string UserOwnershipError__User_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_owner_of_entities〳Period〵 {
            get {
                return ResourceManager.GetString("UserOwnershipError__User_QuotOpen0QuotClose_is_the_owner_of_entities__", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti has detected a problem with the integrity of the data in the project &quot;{0}&quot;. A repair of the project is required to continue..
        /// </summary>
        public static string Utilities__ATLASti_has_detected_a_problem_with_the_integrity_of {
            get {
                return ResourceManager.GetString("Utilities__ATLASti_has_detected_a_problem_with_the_integrity_of", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close dialog and continue working.
        /// </summary>
        public static string Utilities__Close_dialog_and_continue_working {
            get {
                return ResourceManager.GetString("Utilities__Close_dialog_and_continue_working", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to C&amp;ontinue without Repair.
        /// </summary>
        public static string Utilities__Continue_without_Repair {
            get {
                return ResourceManager.GetString("Utilities__Continue_without_Repair", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Open the &quot;Repair Project Support Request&quot; form.
        /// </summary>
        public static string Utilities__Open_the_Repair_Project_Support_Request_form {
            get {
                return ResourceManager.GetString("Utilities__Open_the_Repair_Project_Support_Request_form", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project Integrity Issue Detected.
        /// </summary>
        public static string Utilities__Project_Integrity_Issue_Detected {
            get {
                return ResourceManager.GetString("Utilities__Project_Integrity_Issue_Detected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &amp;Repair Project ....
        /// </summary>
        public static string Utilities__Repair_Project {
            get {
                return ResourceManager.GetString("Utilities__Repair_Project", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to the access document. It may be blocked..
        /// </summary>
        public static string ValidateAfterRejectStep__Unable_to_the_access_document_it_may_be_blocked {
            get {
                return ResourceManager.GetString("ValidateAfterRejectStep__Unable_to_the_access_document_it_may_be_blocked", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please enter value:.
        /// </summary>
        public static string VariableValueMultipleVariablesDialog__Please_enter_value〳Colon〵 {
            get {
                return ResourceManager.GetString("VariableValueMultipleVariablesDialog__Please_enter_value〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot delete a variable value..
        /// </summary>
        public static string VariableValueNotDeletableError__Cannot_delete_a_variable_value〳Period〵 {
            get {
                return ResourceManager.GetString("VariableValueNotDeletableError__Cannot_delete_a_variable_value〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot rename a variable value..
        /// </summary>
        public static string VariableValueNotRenamableError__Cannot_rename_a_variable_value〳Period〵 {
            get {
                return ResourceManager.GetString("VariableValueNotRenamableError__Cannot_rename_a_variable_value〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code &quot;{0}&quot; expects a subcode of type &quot;{1}&quot; but found &quot;{2}&quot;..
        /// </summary>
        public static string VariableValueTypeMismatchError__Code_〳Apos〵〳0〵〳Apos〵_expects_a_subcode_of_type_〳Apos〵〳1〵〳Apos〵_but {
            get {
                return ResourceManager.GetString("VariableValueTypeMismatchError__Code_Apos0Apos_expects_a_subcode_of_type_Apos1Apos_but", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import a transcript file and add it to documents..
        /// </summary>
        public static string ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵 {
            get {
                return ResourceManager.GetString("ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import a transcript file and add it to documents. The preferred way to select a format is by using “Auto detection”..
        /// </summary>
        public static string ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵_The {
            get {
                return ResourceManager.GetString("ViewModel__Import_a_transcript_file_and_add_it_to_documents〳Period〵_The", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a multimedia document to enable it..
        /// </summary>
        public static string ViewModel__Select_a_multimedia_document_to_enable_it〳Period〵 {
            get {
                return ResourceManager.GetString("ViewModel__Select_a_multimedia_document_to_enable_it〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete Term Component.
        /// </summary>
        public static string ViewModel_TermChangedEventArgs__Delete_Term_Component {
            get {
                return ResourceManager.GetString("ViewModel_TermChangedEventArgs__Delete_Term_Component", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operator added.
        /// </summary>
        public static string ViewModel_TermChangedEventArgs__Operator_Added {
            get {
                return ResourceManager.GetString("ViewModel_TermChangedEventArgs__Operator_Added", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Removing Term Component.
        /// </summary>
        public static string ViewModel_TermChangedEventArgs__Removing_Term_Component {
            get {
                return ResourceManager.GetString("ViewModel_TermChangedEventArgs__Removing_Term_Component", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Identifying Semantic Domain.
        /// </summary>
        public static string VirtualCode_DocumentRelevanceVirtualCode_DocumentAllDomainsVirtualCode_SemanticDomainIdentificationVirtualCode__Identifying_Semantic_Domain {
            get {
                return ResourceManager.GetString("VirtualCode_DocumentRelevanceVirtualCode_DocumentAllDomainsVirtualCode_SemanticDomainIdentificati" +
                        "onVirtualCode__Identifying_Semantic_Domain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Another user or computer is using the ATLAS.ti Library..
        /// </summary>
        public static string WelcomeControl__Another_user_or_computer_is_using_the_ATLASti_Library {
            get {
                return ResourceManager.GetString("WelcomeControl__Another_user_or_computer_is_using_the_ATLASti_Library", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti failed to start because it could not access it ATLAS.ti Library due to inadequate permissions at the specified location. You can either copy the ATLAS.ti Library from a cloud drive to a local drive or move it to a local folder where you have full access. Your current ATLAS.ti Library will be automatically moved to C:\Users\&quot;Current user&quot;\Documents\ATLAS.ti 9\ATLAS.ti Library, keeping all your projects intact..
        /// </summary>
        public static string WelcomeControl__ATLASti_failed_to_start_because_it_could_not_access {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_failed_to_start_because_it_could_not_access", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Library in Use.
        /// </summary>
        public static string WelcomeControl__ATLASti_Library_in_Use {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_Library_in_Use", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Library Location Invalid.
        /// </summary>
        public static string WelcomeControl__ATLASti_Library_Location_Invalid {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_Library_Location_Invalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Library Missing.
        /// </summary>
        public static string WelcomeControl__ATLASti_Library_Missing {
            get {
                return ResourceManager.GetString("WelcomeControl__ATLASti_Library_Missing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Location
        ///Create a new library or open an existing one..
        /// </summary>
        public static string WelcomeControl__Change_Location〳Newline〵Create_a_new_library_or_open_an_existing {
            get {
                return ResourceManager.GetString("WelcomeControl__Change_Location〳Newline〵Create_a_new_library_or_open_an_existing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Controlled Folder Access Active.
        /// </summary>
        public static string WelcomeControl__Controlled_Folder_Access_Active {
            get {
                return ResourceManager.GetString("WelcomeControl__Controlled_Folder_Access_Active", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Copy Library.
        /// </summary>
        public static string WelcomeControl__Copy_Library {
            get {
                return ResourceManager.GetString("WelcomeControl__Copy_Library", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Copying projects and their contents.
        /// </summary>
        public static string WelcomeControl__Copying_projects_and_their_contents {
            get {
                return ResourceManager.GetString("WelcomeControl__Copying_projects_and_their_contents", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exclusive library ownership required! ATLAS.ti is unable to start because another user or computer is currently using the ATLAS.ti Library..
        /// </summary>
        public static string WelcomeControl__Exclusive_library_ownership_required〳Exclamation〵_ATLASti_is_unable_to_start {
            get {
                return ResourceManager.GetString("WelcomeControl__Exclusive_library_ownership_required〳Exclamation〵_ATLASti_is_unable_to_start", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exit
        ///Close ATLAS.ti and try again when other users have finished using the ATLAS.ti Library..
        /// </summary>
        public static string WelcomeControl__Exit〳Newline〵Close_ATLASti_and_try_again_when_other_users_have {
            get {
                return ResourceManager.GetString("WelcomeControl__Exit〳Newline〵Close_ATLASti_and_try_again_when_other_users_have", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exit
        ///Close ATLAS.ti, resolve the issue, and try again..
        /// </summary>
        public static string WelcomeControl__Exit〳Newline〵Close_ATLASti〳Comma〵_resolve_the_issue〳Comma〵_and_try_again〳Period〵 {
            get {
                return ResourceManager.GetString("WelcomeControl__Exit_Newline_Close_ATLASti_resolve_the_issue_and_try_again", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Location &quot;{0}&quot; is not accessible..
        ///
        ///Library path error:
        ///{1}.
        /// </summary>
        public static string WelcomeControl__Location_〳QuotOpen〵〳0〵〳QuotClose〵_is_not_accessible〳Period〵〳Newline〵〳Newline〵Library_path_error〳Colon〵〳Newline〵〳1〵 {
            get {
                return ResourceManager.GetString("WelcomeControl__Location_QuotOpen0QuotClose_is_not_accessible_Newline_Newline_Library_path_err" +
                        "or_Colon_Newline_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locked by: {0}
        ///Computer: {1}
        ///Opened: {2}
        ///Last verified: {3}.
        /// </summary>
        public static string WelcomeControl__Locked_by〳Colon〵_〳0〵〳Newline〵Computer〳Colon〵_〳1〵〳Newline〵Opened〳Colon〵_〳2〵〳Newline〵Last_verified〳Colon〵_〳3〵 {
            get {
                return ResourceManager.GetString("WelcomeControl__Locked_by_Colon_0_Newline_Computer_Colon_1_Newline_Opened_Colon_2_Newline_Last_" +
                        "verified_Colon_3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to no information.
        /// </summary>
        public static string WelcomeControl__no_information {
            get {
                return ResourceManager.GetString("WelcomeControl__no_information", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        public static string WelcomeControl__Resources {
            get {
                return ResourceManager.GetString("WelcomeControl__Resources", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Take Ownership
        ///If you are 100% certain there is no other user having this ATLAS.ti Library open, you can take exclusive ownership of the ATLAS.ti Library..
        /// </summary>
        public static string WelcomeControl__Take_Ownership〳Newline〵If_you_are_100〳Percent〵_certain_there_is_no {
            get {
                return ResourceManager.GetString("WelcomeControl__Take_Ownership_Newline_If_you_are_100_Percent_certain_there_is_no", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Your Projects.
        /// </summary>
        public static string WelcomeControl__Your_Projects {
            get {
                return ResourceManager.GetString("WelcomeControl__Your_Projects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change ATLAS.ti Options and Preferences.
        /// </summary>
        public static string WelcomeControlInformationControl__Change_ATLASti_Options_and_Preferences {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Change_ATLASti_Options_and_Preferences", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create a new project.
        /// </summary>
        public static string WelcomeControlInformationControl__Create_a_new_project {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Create_a_new_project", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import project files that were exported from various sources.
        ///This can be one or multiple projects..
        /// </summary>
        public static string WelcomeControlInformationControl__Import_project_files_that_were_exported_from_various_sources〳Period〵〳Newline〵This {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Import_project_files_that_were_exported_from_various_sources_" +
                        "Newline_This", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reserve Seat.
        /// </summary>
        public static string WelcomeControlInformationControl__Reserve_Seat {
            get {
                return ResourceManager.GetString("WelcomeControlInformationControl__Reserve_Seat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti – Quick Tour.
        /// </summary>
        public static string WelcomeControlResourcesControl__ATLASti_〳EnDash〵_QuickTour {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__ATLASti_〳EnDash〵_QuickTour", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti – User Manual.
        /// </summary>
        public static string WelcomeControlResourcesControl__ATLASti_〳EnDash〵_User_Manual {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__ATLASti_〳EnDash〵_User_Manual", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Academy.
        /// </summary>
        public static string WelcomeControlResourcesControl__ATLASti_Academy {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__ATLASti_Academy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connect AI to Your Project.
        /// </summary>
        public static string WelcomeControlResourcesControl__Connect_AI_to_Your_Project {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Connect_AI_to_Your_Project", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Get Started with ATLAS.ti.
        /// </summary>
        public static string WelcomeControlResourcesControl__Get_Started_with_ATLASti {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Get_Started_with_ATLASti", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Get to know ATLAS.ti with sample projects.
        /// </summary>
        public static string WelcomeControlResourcesControl__Get_to_know_ATLASti_with_sample_projects {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Get_to_know_ATLASti_with_sample_projects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group training and individual sessions.
        /// </summary>
        public static string WelcomeControlResourcesControl__Group_training_and_individual_sessions {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Group_training_and_individual_sessions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Learn at your own pace.
        /// </summary>
        public static string WelcomeControlResourcesControl__Learn_at_your_own_pace {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Learn_at_your_own_pace", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Learn more about ATLAS.ti.
        /// </summary>
        public static string WelcomeControlResourcesControl__Learn_more_about_ATLASti {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Learn_more_about_ATLASti", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sample Projects.
        /// </summary>
        public static string WelcomeControlResourcesControl__Sample_Projects {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Sample_Projects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set up the MCP server and work in natural language with your project using AI..
        /// </summary>
        public static string WelcomeControlResourcesControl__Set_up_the_MCP_server_and_work_in_natural {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Set_up_the_MCP_server_and_work_in_natural", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The manual is currently only available in English..
        /// </summary>
        public static string WelcomeControlResourcesControl__The_manual_is_currently_only_available_in_English {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__The_manual_is_currently_only_available_in_English", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Video Tutorials.
        /// </summary>
        public static string WelcomeControlResourcesControl__Video_Tutorials {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Video_Tutorials", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Visit our website.
        /// </summary>
        public static string WelcomeControlResourcesControl__Visit_our_website {
            get {
                return ResourceManager.GetString("WelcomeControlResourcesControl__Visit_our_website", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last modified.
        /// </summary>
        public static string WelcomeControlSortConverter__Last_modified {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Last_modified", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last used.
        /// </summary>
        public static string WelcomeControlSortConverter__Last_used {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Last_used", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project name.
        /// </summary>
        public static string WelcomeControlSortConverter__Project_name {
            get {
                return ResourceManager.GetString("WelcomeControlSortConverter__Project_name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Creation Date.
        /// </summary>
        public static string WelcomeControlSortTypeConverter__Creation_Date {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Creation_Date", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Modified.
        /// </summary>
        public static string WelcomeControlSortTypeConverter__Last_Modified {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Last_Modified", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Used.
        /// </summary>
        public static string WelcomeControlSortTypeConverter__Last_Used {
            get {
                return ResourceManager.GetString("WelcomeControlSortTypeConverter__Last_Used", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current location:.
        /// </summary>
        public static string WelcomePageView__Current_location〳Colon〵 {
            get {
                return ResourceManager.GetString("WelcomePageView__Current_location〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The ATLAS.ti Library is the storage location for your projects. An improperly configured library or moving your library to a cloud drive may force ATLAS.ti to automatically move your library to a default location, even if your previously customized setting is still vali.
        /// </summary>
        public static string WelcomePageView__The_ATLASti_Library_is_the_storage_location_for_your {
            get {
                return ResourceManager.GetString("WelcomePageView__The_ATLASti_Library_is_the_storage_location_for_your", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You should only change your library location if the ATLAS.ti Library has been physically moved..
        /// </summary>
        public static string WelcomePageView__You_should_only_change_your_library_location_if_the {
            get {
                return ResourceManager.GetString("WelcomePageView__You_should_only_change_your_library_location_if_the", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No word cloud determined for the selected entites..
        /// </summary>
        public static string WordCloud__No_word_cloud_determined_for_the_selected_entites {
            get {
                return ResourceManager.GetString("WordCloud__No_word_cloud_determined_for_the_selected_entites", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Cloud Image.
        /// </summary>
        public static string WordCloud__Save_Cloud_Image {
            get {
                return ResourceManager.GetString("WordCloud__Save_Cloud_Image", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Determine Word Cloud.
        /// </summary>
        public static string WordCloudProcessor__Determine_Word_Cloud {
            get {
                return ResourceManager.GetString("WordCloudProcessor__Determine_Word_Cloud", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide from Word Cloud.
        /// </summary>
        public static string WordCloudViewModel__Hide_from_Word_Cloud {
            get {
                return ResourceManager.GetString("WordCloudViewModel__Hide_from_Word_Cloud", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Word Cloud.
        /// </summary>
        public static string WordCloudViewModel__Save_Word_Cloud {
            get {
                return ResourceManager.GetString("WordCloudViewModel__Save_Word_Cloud", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This command is disabled because no stop list is defined for the project.
        ///&lt;action id=&quot;Project_File_Properties&quot;&gt;Open project properties&lt;/action&gt; and define one..
        /// </summary>
        public static string WordCloudViewModel__This_command_is_disabled_because_no_stop_list_is {
            get {
                return ResourceManager.GetString("WordCloudViewModel__This_command_is_disabled_because_no_stop_list_is", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Words.
        /// </summary>
        public static string WordCruncherControl__All_Words {
            get {
                return ResourceManager.GetString("WordCruncherControl__All_Words", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exclude Numbers.
        /// </summary>
        public static string WordCruncherControl__Exclude_Numbers {
            get {
                return ResourceManager.GetString("WordCruncherControl__Exclude_Numbers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Only.
        /// </summary>
        public static string WordCruncherControl__Only {
            get {
                return ResourceManager.GetString("WordCruncherControl__Only", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generate Word Treemap.
        /// </summary>
        public static string WordCruncherControlViewModel__Generate_Word_Treemap {
            get {
                return ResourceManager.GetString("WordCruncherControlViewModel__Generate_Word_Treemap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This can happen when documents do not have a valid transcript. Go to the Documents, select the document. In the &quot;Related Tools&quot; tab select &quot;Edit Transcript&quot; to check whether a valid transcript available for regeneration. Or, in the &quot;Related Tools&quot; tab select &quot;Import Transcript&quot; and provide a new transcript to complete the action..
        /// </summary>
        public static string WordCruncherControlViewModel__This_can_happen_when_documents_do_not_have_a {
            get {
                return ResourceManager.GetString("WordCruncherControlViewModel__This_can_happen_when_documents_do_not_have_a", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word Treemap.
        /// </summary>
        public static string WordCruncherControlViewModel__Word_Treemap {
            get {
                return ResourceManager.GetString("WordCruncherControlViewModel__Word_Treemap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A separate column for each entity.
        /// Select entities in the &lt;action id=&quot;Navigate_Document_Manager&quot; /&gt;, &lt;action id=&quot;Navigate_Code_Manager&quot; /&gt; or Groups &gt; Family Manager..
        /// </summary>
        public static string WordCruncherDialog__A_separate_column_for_each_entity {
            get {
                return ResourceManager.GetString("WordCruncherDialog__A_separate_column_for_each_entity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Absolute Counts.
        /// </summary>
        public static string WordCruncherDialog__Absolute_Counts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Absolute_Counts", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Column Total.
        /// </summary>
        public static string WordCruncherDialog__Column_Total {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Column_Total", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Relative Counts.
        /// </summary>
        public static string WordCruncherDialog__Relative_Counts {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Relative_Counts", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Row Total.
        /// </summary>
        public static string WordCruncherDialog__Row_Total {
            get {
                return ResourceManager.GetString("WordCruncherDialog__Row_Total", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add Words to Stop List.
        /// </summary>
        public static string WordCruncherViewModel__Add_Words_to_Stop_List {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Add_Words_to_Stop_List", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adjective.
        /// </summary>
        public static string WordCruncherViewModel__Adjective {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Adjective", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adposition.
        /// </summary>
        public static string WordCruncherViewModel__Adposition {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Adposition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adverb.
        /// </summary>
        public static string WordCruncherViewModel__Adverb {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Adverb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Auxiliary.
        /// </summary>
        public static string WordCruncherViewModel__Auxiliary {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Auxiliary", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coordinating Conjunction.
        /// </summary>
        public static string WordCruncherViewModel__Coordinating_Conjunction {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Coordinating_Conjunction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Determiner.
        /// </summary>
        public static string WordCruncherViewModel__Determiner {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Determiner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Interjection.
        /// </summary>
        public static string WordCruncherViewModel__Interjection {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Interjection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Noun.
        /// </summary>
        public static string WordCruncherViewModel__Noun {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Noun", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Numeral.
        /// </summary>
        public static string WordCruncherViewModel__Numeral {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Numeral", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Particle.
        /// </summary>
        public static string WordCruncherViewModel__Particle {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Particle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Parts of Speech:.
        /// </summary>
        public static string WordCruncherViewModel__Parts_of_Speech〳Colon〵 {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Parts_of_Speech〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select some entities to determine word data for..
        /// </summary>
        public static string WordCruncherViewModel__Please_select_some_entities_to_determine_word_data_for {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Please_select_some_entities_to_determine_word_data_for", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please select text documents or PDF documents which contain valid text. Text is considered invalid if it is only the result of external encoding errors. The Home → Workbench → IPO Workbench gives you a hint of all documents that contain valid text..
        /// </summary>
        public static string WordCruncherViewModel__Please_select_text_documents_or_PDF_documents_which_contain {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Please_select_text_documents_or_PDF_documents_which_contain", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pronoun.
        /// </summary>
        public static string WordCruncherViewModel__Pronoun {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Pronoun", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Proper Noun.
        /// </summary>
        public static string WordCruncherViewModel__Proper_Noun {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Proper_Noun", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Punctuation.
        /// </summary>
        public static string WordCruncherViewModel__Punctuation {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Punctuation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Subordinating Conjunction.
        /// </summary>
        public static string WordCruncherViewModel__Subordinating_Conjunction {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Subordinating_Conjunction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verb.
        /// </summary>
        public static string WordCruncherViewModel__Verb {
            get {
                return ResourceManager.GetString("WordCruncherViewModel__Verb", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Determine Word List.
        /// </summary>
        public static string WordListProcessor__Determine_Word_List {
            get {
                return ResourceManager.GetString("WordListProcessor__Determine_Word_List", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Excel.
        /// </summary>
        public static string WordListView__Excel {
            get {
                return ResourceManager.GetString("WordListView__Excel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove before Count.
        /// </summary>
        public static string WordListView__Remove_before_Count {
            get {
                return ResourceManager.GetString("WordListView__Remove_before_Count", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Show Percent.
        /// </summary>
        public static string WordListView__Show_Percent {
            get {
                return ResourceManager.GetString("WordListView__Show_Percent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} elements.
        /// </summary>
        public static string WordListViewModel__〳0〵_elements {
            get {
                return ResourceManager.GetString("WordListViewModel__〳0〵_elements", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change List Comment.
        /// </summary>
        public static string WordListViewModel__Change_List_Comment {
            get {
                return ResourceManager.GetString("WordListViewModel__Change_List_Comment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change List Name.
        /// </summary>
        public static string WordListViewModel__Change_List_Name {
            get {
                return ResourceManager.GetString("WordListViewModel__Change_List_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change List Type.
        /// </summary>
        public static string WordListViewModel__Change_List_Type {
            get {
                return ResourceManager.GetString("WordListViewModel__Change_List_Type", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to open table in Excel.
        ///
        ///The file is located here:
        ///{0}.
        /// </summary>
        public static string WordListViewModel__Failed_to_open_table_in_Excel〳Period〵〳Newline〵The_file_is_located {
            get {
                return ResourceManager.GetString("WordListViewModel__Failed_to_open_table_in_Excel_Newline_The_file_is_located", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide from List.
        /// </summary>
        public static string WordListViewModel__Hide_from_List {
            get {
                return ResourceManager.GetString("WordListViewModel__Hide_from_List", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word List Export.
        /// </summary>
        public static string WordListViewModel__Word_List_Export {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word List Export Cancelled.
        /// </summary>
        public static string WordListViewModel__Word_List_Export_Cancelled {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export_Cancelled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word List Export Completed.
        /// </summary>
        public static string WordListViewModel__Word_List_Export_Completed {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export_Completed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word List Export Failed.
        /// </summary>
        public static string WordListViewModel__Word_List_Export_Failed {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Export_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word List Report.
        /// </summary>
        public static string WordListViewModel__Word_List_Report {
            get {
                return ResourceManager.GetString("WordListViewModel__Word_List_Report", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You cannot add words to a go list when Word Crunching has been performed on selected entites. Select entity types instead..
        /// </summary>
        public static string WordListViewModel__You_cannot_add_words_to_a_go_list_when {
            get {
                return ResourceManager.GetString("WordListViewModel__You_cannot_add_words_to_a_go_list_when", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hide from Treemap.
        /// </summary>
        public static string WordTreemapViewModel__Hide_from_Treemap {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Hide_from_Treemap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save Word Treemap.
        /// </summary>
        public static string WordTreemapViewModel__Save_Word_Treemap {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Save_Word_Treemap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word Treemap Export.
        /// </summary>
        public static string WordTreemapViewModel__Word_Treemap_Export {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word Treemap Export Cancelled.
        /// </summary>
        public static string WordTreemapViewModel__Word_Treemap_Export_Cancelled {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export_Cancelled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word Treemap Export Completed.
        /// </summary>
        public static string WordTreemapViewModel__Word_Treemap_Export_Completed {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export_Completed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word Treemap Export Failed.
        /// </summary>
        public static string WordTreemapViewModel__Word_Treemap_Export_Failed {
            get {
                return ResourceManager.GetString("WordTreemapViewModel__Word_Treemap_Export_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Word Comment.
        /// </summary>
        public static string WordViewModel__Change_Word_Comment {
            get {
                return ResourceManager.GetString("WordViewModel__Change_Word_Comment", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Word Name.
        /// </summary>
        public static string WordViewModel__Change_Word_Name {
            get {
                return ResourceManager.GetString("WordViewModel__Change_Word_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change Word Type.
        /// </summary>
        public static string WordViewModel__Change_Word_Type {
            get {
                return ResourceManager.GetString("WordViewModel__Change_Word_Type", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid word text.
        /// </summary>
        public static string WordViewModel__Invalid_word_text {
            get {
                return ResourceManager.GetString("WordViewModel__Invalid_word_text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There is already a word with the chosen characters..
        /// </summary>
        public static string WordViewModel__There_is_already_a_word_with_the_chosen_characters〳Period〵 {
            get {
                return ResourceManager.GetString("WordViewModel__There_is_already_a_word_with_the_chosen_characters〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Word contains invalid characters.
        /// </summary>
        public static string WordViewModel__Word_contains_invalid_characters {
            get {
                return ResourceManager.GetString("WordViewModel__Word_contains_invalid_characters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sheet.
        /// </summary>
        public static string WorkSheet__Sheet {
            get {
                return ResourceManager.GetString("WorkSheet__Sheet", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code Group {0}.
        /// </summary>
        public static string XMLCodeListExportGenerator__Code_Group_〳0〵 {
            get {
                return ResourceManager.GetString("XMLCodeListExportGenerator__Code_Group_〳0〵", resourceCulture);
            }
        }
    }
}
