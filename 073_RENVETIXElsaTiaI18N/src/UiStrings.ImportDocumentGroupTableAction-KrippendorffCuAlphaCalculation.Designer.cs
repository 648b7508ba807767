namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject__〳0〵_documents_were_not_found_in_the_project〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableC" +
                        "ontainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesV" +
                        "alidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumen" +
                        "tGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_" +
                        "SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject__" +
                        "〳0〵_documents_were_not_found_in_the_project〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject_NotAllProjectDocumentsAreSpecified__〳0〵_project_documents_have_not_been_specified〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableC" +
                        "ontainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesV" +
                        "alidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumen" +
                        "tGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_" +
                        "SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject_N" +
                        "otAllProjectDocumentsAreSpecified__〳0〵_project_documents_have_not_been_specified〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Completing_Evernote_authentication〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Completing_Evernote_authentication〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Connecting_to_Evernote〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Connecting_to_Evernote〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Could_not_connect_to_Evernote〳Period〵_Please_check_your_internet {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Could_not_connect_to_Evernote〳Period〵_Please_check_your_internet", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Evernote_Import {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Evernote_Import", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Evernote_import_failed {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Evernote_import_failed", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Evernote_Login_Failed {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Evernote_Login_Failed", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Group_notes_and_attachments_into_a_document_group {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Group_notes_and_attachments_into_a_document_group", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__If_you_tried_to_log_in_using_a_Google {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__If_you_tried_to_log_in_using_a_Google", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__Load_Evernote_Notebooks {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Load_Evernote_Notebooks", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__All_Mobile_Projects_〳Asterisk〵〳Period〵hprx_〳Asterisk〵〳Period〵hprm_iPad_Projects_〳Asterisk〵〳Period〵hprx_Android {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__All_Mobile_Projects_0__hprx_0__hprm_iPad_Projec" +
                        "ts_0__hprx_Android", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__Choose_a_valid_ElsaTia_Mobile_Bundle_or_a_project {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Choose_a_valid_ElsaTia_Mobile_Bundle_or_a_proje" +
                        "ct", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__Choose_an_ElsaTia_Mobile_Bundle_or_a_project_file〳Period〵 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Choose_an_ElsaTia_Mobile_Bundle_or_a_project_file〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__Import_Mobile_Project {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Import_Mobile_Project", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__Mobile_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Mobile_Project〳Colon〵", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__another_QDA_application_〳ParenOpen〵QDPX〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__another_QDA_application_0_QDPX_0", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__ElsaTia_7_〳ParenOpen〵Transfer_Bundle〳Comma〵_Copy_Bundle_or_Hermeneutic_Unit〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__ElsaTia_7_0_Transfer_Bundle_Copy_Bundle_or_Hermeneut" +
                        "ic_Unit_0", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__ElsaTia_Desktop_〳ParenOpen〵version_8_or_higher〳Comma〵_Windows_or_Mac〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__ElsaTia_Desktop_0_version_8_or_higher_Windows_or_Ma" +
                        "c_0", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__ElsaTia_Mobile_〳ParenOpen〵iPad_or_Android〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__ElsaTia_Mobile_0_iPad_or_Android_0", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__Import_a_project_file_that_was_exported_from〳Colon〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__Import_a_project_file_that_was_exported_from〳Colon〵", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__A_project_with_this_name_already_exists〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__A_project_with_this_name_already_exists〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__Import_project_in_QDA〳Hyphen〵XML_exchange_standard_format {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Import_project_in_QDA〳Hyphen〵XML_exchange_standard_format", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__Please_choose_a_content_folder〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Please_choose_a_content_folder〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__Please_close_this_project_before_importing_it_again〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Please_close_this_project_before_importing_it_again〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__Project_import_finished〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Project_import_finished〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__Project_name_is_empty_or_not_usable〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Project_name_is_empty_or_not_usable〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__Rename〳Colon〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Rename〳Colon〵", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__The_chosen_project_already_exists_and_has_been_opened〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_chosen_project_already_exists_and_has_been_opened〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__The_project_is_referencing_external_contents〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_project_is_referencing_external_contents〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__The_project_was_imported_successfully〳Period〵_Due_to_the_limitations {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_project_was_imported_successfully〳Period〵_Due_to_the_limitations", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__The_selected_project_is_not_a_valid_ElsaTia_project {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_selected_project_is_not_a_valid_ElsaTia_proje" +
                        "ct", resourceCulture);
            }
        }
        
        public static string ImportTranscript__Choose_Multimedia_Document {
            get {
                return ResourceManager.GetString("ImportTranscript__Choose_Multimedia_Document", resourceCulture);
            }
        }
        
        public static string ImportTranscript__Choose_Transcript_File {
            get {
                return ResourceManager.GetString("ImportTranscript__Choose_Transcript_File", resourceCulture);
            }
        }
        
        public static string ImportTranscript__Code_content_with_speakers_if_tagged_in_transcript_〳ParenOpen〵〳Period〵vtt {
            get {
                return ResourceManager.GetString("ImportTranscript__Code_content_with_speakers_if_tagged_in_transcript_0__v" +
                        "tt", resourceCulture);
            }
        }
        
        public static string ImportTranscript__Reference_as_external_file_〳ParenOpen〵do_not_copy_into_library〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportTranscript__Reference_as_external_file_0_do_not_copy_into_library_0", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__Please_close_this_project_in_order_to_import_it {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__Please_close_this_project_in_order_to_import_" +
                        "it", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__You_selected_an_existing_project_that_is_currently_open〳Period〵 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__You_selected_an_existing_project_that_is_currently_open〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__Choose_Path_for_〳0〵 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Choose_Path_for_〳0〵", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__Import_Legacy_Project_〳ParenOpen〵〳QuotOpen〵Hermeneutic_Unit〳QuotClose〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Import_Legacy_Project_0_Hermeneutic_Unit_0", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__Important〳Colon〵_Lost_or_forgotten_passwords_cannot_be_recovered〳Period〵_〳Newline〵Remember {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Important_Lost_or_forgotten_passwords_cannot_" +
                        "be_recovered_0_Newline_0Remember_to_be_discrete_with_the_password_", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__This_project_is_password〳Hyphen〵protected〳Period〵_Please_enter_the_password_to {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__This_project_is_password_protected_Please_en" +
                        "ter_the_password_to_open_it_", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__Validating_Project {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Validating_Project", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__Validation_Error {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Validation_Error", resourceCulture);
            }
        }
        
        public static string ImportViewModel__〳0〵_QDPX_Import_Report {
            get {
                return ResourceManager.GetString("ImportViewModel__〳0〵_QDPX_Import_Report", resourceCulture);
            }
        }
        
        public static string ImportViewModel__Choose_Content_Folder {
            get {
                return ResourceManager.GetString("ImportViewModel__Choose_Content_Folder", resourceCulture);
            }
        }
        
        public static string ImportViewModel__Import_Report {
            get {
                return ResourceManager.GetString("ImportViewModel__Import_Report", resourceCulture);
            }
        }
        
        public static string ImportViewModel__Project_import_cancelled {
            get {
                return ResourceManager.GetString("ImportViewModel__Project_import_cancelled", resourceCulture);
            }
        }
        
        public static string ImportViewModel__Project_import_failed {
            get {
                return ResourceManager.GetString("ImportViewModel__Project_import_failed", resourceCulture);
            }
        }
        
        public static string ImportViewModel__Project_successfully_imported {
            get {
                return ResourceManager.GetString("ImportViewModel__Project_successfully_imported", resourceCulture);
            }
        }
        
        public static string InAppLicensingUserInterface__Checking_for_Updated_License {
            get {
                return ResourceManager.GetString("InAppLicensingUserInterface__Checking_for_Updated_License", resourceCulture);
            }
        }
        
        public static string InAppLicensingUserInterface__Continue_Limited_Mode {
            get {
                return ResourceManager.GetString("InAppLicensingUserInterface__Continue_Limited_Mode", resourceCulture);
            }
        }
        
        public static string InAppLicensingUserInterface__Save_Work_and_Quit {
            get {
                return ResourceManager.GetString("InAppLicensingUserInterface__Save_Work_and_Quit", resourceCulture);
            }
        }
        
        public static string IncompatibleLocalLibraryVersionError__The_local_library_is_incompatible_with_the_program_version〳Period〵 {
            get {
                return ResourceManager.GetString("IncompatibleLocalLibraryVersionError__The_local_library_is_incompatible_with_the_program_version〳Period〵", resourceCulture);
            }
        }
        
        public static string IncompatibleProjectLibraryVersionError__The_project_library_is_incompatible_with_the_program_version〳Period〵 {
            get {
                return ResourceManager.GetString("IncompatibleProjectLibraryVersionError__The_project_library_is_incompatible_with_the_program_version〳Period〵", resourceCulture);
            }
        }
        
        public static string IncompleteAuthentificationDataError__Parameter_〳QuotOpen〵〳0〵〳QuotClose〵_is_missing {
            get {
                return ResourceManager.GetString("IncompleteAuthentificationDataError__Parameter_0_0_is_missing", resourceCulture);
            }
        }
        
        public static string InformOfflineViewModel__Failed_to_open_connection_settings〳Period〵 {
            get {
                return ResourceManager.GetString("InformOfflineViewModel__Failed_to_open_connection_settings〳Period〵", resourceCulture);
            }
        }
        
        public static string InformOfflineViewModel__No_Internet_Connection {
            get {
                return ResourceManager.GetString("InformOfflineViewModel__No_Internet_Connection", resourceCulture);
            }
        }
        
        public static string InsertQuotationsControl__No_results {
            get {
                return ResourceManager.GetString("InsertQuotationsControl__No_results", resourceCulture);
            }
        }
        
        public static string InsertQuotationsControlViewModel__No_quotations_found_for_the_selected_entities {
            get {
                return ResourceManager.GetString("InsertQuotationsControlViewModel__No_quotations_found_for_the_selected_e" +
                        "ntities", resourceCulture);
            }
        }
        
        public static string InsertQuotationsControlViewModel__Please_select_some_entities {
            get {
                return ResourceManager.GetString("InsertQuotationsControlViewModel__Please_select_some_entities", resourceCulture);
            }
        }
        
        public static string InsertQuotationServiceImplementation__Insert_Quotations {
            get {
                return ResourceManager.GetString("InsertQuotationServiceImplementation__Insert_Quotations", resourceCulture);
            }
        }
        
        public static string IntentionalCodingIntent__Enter_intention_here_or_pick_one_from_the_list {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Enter_intention_here_or_pick_one_from_the_list", resourceCulture);
            }
        }
        
        public static string IntentionalCodingIntent__Input_your_intention_and_let_AI_generate_questions_and {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Input_your_intention_and_let_AI_generate_questio" +
                        "ns_and", resourceCulture);
            }
        }
        
        public static string IntentionalCodingIntent__Intention {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Intention", resourceCulture);
            }
        }
        
        public static string IntentionalCodingIntent__Learn_more_about_Intentional_AI_Coding {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Learn_more_about_Intentional_AI_Coding", resourceCulture);
            }
        }
        
        public static string IntentionalCodingIntentViewModel__An_error_occurred_while_generating_intentional_coding_questions〳Period〵 {
            get {
                return ResourceManager.GetString("IntentionalCodingIntentViewModel__An_error_occurred_while_generating_intentional_coding_questions〳Period〵", resourceCulture);
            }
        }
        
        public static string IntentionalCodingIntentViewModel__Extracting_questions〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("IntentionalCodingIntentViewModel__Extracting_questions〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string IntentionalCodingQuestionsList__Add_Question {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Add_Question", resourceCulture);
            }
        }
        
        public static string IntentionalCodingQuestionsList__Code_Category {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Code_Category", resourceCulture);
            }
        }
        
        public static string IntentionalCodingQuestionsList__Question {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Question", resourceCulture);
            }
        }
        
        public static string IntentionalCodingQuestionsList__Questions_and_Code_Categories {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Questions_and_Code_Categories", resourceCulture);
            }
        }
        
        public static string IntentionalCodingQuestionsList__Start_Coding {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Start_Coding", resourceCulture);
            }
        }
        
        public static string IntentionalCodingQuestionsViewModel__ElsaTia_has_created_〳0〵_questions_based_on_your_intention〳Period〵 {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsViewModel__ElsaTia_has_created_0_questions_based" +
                        "_on_your_intention_", resourceCulture);
            }
        }
        
        public static string IntentionalCodingQuestionsViewModel__Error_getting_estimate {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsViewModel__Error_getting_estimate", resourceCulture);
            }
        }
        
        public static string InteractionProvider_UserInterfaceInteractionProvider_RENVETIXLayoutExecutor__GraphML_Files_〳Asterisk〵〳Period〵graphml {
            get {
                return ResourceManager.GetString("InteractionProvider_UserInterfaceInteractionProvider_RENVETIXLayoutExecutor__G" +
                        "raphML_Files__0__graphml", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_already_exists_in_a_different_case_〳ParenOpen〵〳QuotOpen〵〳1〵〳QuotClose〵〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_already_exists_in_a_different_case_〳ParenOpen〵〳QuotOpen〵〳1〵〳QuotClose〵〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_a_smart_code〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_a_smart_code〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_linked_to_the_quotation〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_linked_to_the_quotation〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Code_name_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_name_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Invalid_code_name〳Period〵_A_code_with_this_name_is {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Invalid_code_name〳Period〵_A_code_with_this_name_is", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Invalid_code_name〳Period〵_Code_already_exists_in_a_different {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Invalid_code_name〳Period〵_Code_already_exists_in_a_different", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Invalid_code_name〳Period〵_Either_the_code_name_is_not {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Invalid_code_name〳Period〵_Either_the_code_name_is_not", resourceCulture);
            }
        }
        
        public static string InvalidCodeNameError__Invalid_code_name〳Period〵_The_code_name_is_the_name {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Invalid_code_name〳Period〵_The_code_name_is_the_name", resourceCulture);
            }
        }
        
        public static string InvalidLibraryDirectoryStructureError__The_library_directory_structure_is_corrupt〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidLibraryDirectoryStructureError__The_library_directory_structure_is_corrupt〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidLocalLibraryError__The_local_library_is_invalid〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidLocalLibraryError__The_local_library_is_invalid〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidNameError__The_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidNameError__The_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string InValidPasswordError__The_password_is_incorrect〳Period〵 {
            get {
                return ResourceManager.GetString("InValidPasswordError__The_password_is_incorrect〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidPathError__The_path_〳QuotOpen〵〳0〵〳QuotClose〵_is_not_valid〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidPathError__The_path_0_0_is_not_valid_", resourceCulture);
            }
        }
        
        public static string InvalidProjectFileError__The_project_is_not_a_valid_ElsaTia_project〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidProjectFileError__The_project_is_not_a_valid_ElsaTia_project〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidProjectImportServiceImplementation__Invalid_Project_File {
            get {
                return ResourceManager.GetString("InvalidProjectImportServiceImplementation__Invalid_Project_File", resourceCulture);
            }
        }
        
        public static string InvalidProjectImportServiceImplementation__The_selected_file_is_not_a_valid_ElsaTia_project {
            get {
                return ResourceManager.GetString("InvalidProjectImportServiceImplementation__The_selected_file_is_not_a_va" +
                        "lid_ElsaTia_project", resourceCulture);
            }
        }
        
        public static string InvalidSetupValidationError__Missing_parameters_for_validating_or_executing_the_transactions〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidSetupValidationError__Missing_parameters_for_validating_or_executing_the_transactions〳Period〵", resourceCulture);
            }
        }
        
        public static string InvalidTagParentError__Cannot_move_code_under_this_parent〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidTagParentError__Cannot_move_code_under_this_parent〳Period〵", resourceCulture);
            }
        }
        
        public static string InviteMemberToCloudProjectDialog__Copy_Invitation_Link {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Copy_Invitation_Link", resourceCulture);
            }
        }
        
        public static string InviteMemberToCloudProjectDialog__Generate_Link {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Generate_Link", resourceCulture);
            }
        }
        
        public static string InviteMemberToCloudProjectDialog__Invitation_failed {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Invitation_failed", resourceCulture);
            }
        }
        
        public static string InviteMemberToCloudProjectDialog__Please_enter_the_other_user〳SglQuotClose〵s_email_address〳Colon〵 {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Please_enter_the_other_user_s_email_add" +
                        "ress_", resourceCulture);
            }
        }
        
        public static string InviteMemberToCloudProjectDialog__Send_project_to_another_ElsaTia_user {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Send_project_to_another_ElsaTia_user", resourceCulture);
            }
        }
        
        public static string InviteMemberToCloudProjectDialog__Use_the_Copy_button_below_to_copy_the_invitation {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Use_the_Copy_button_below_to_copy_the_invitation", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__〳Percent〵_Expected_Agreements_Disagreements {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__〳Percent〵_Expected_Agreements_Disagreements", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__〳Percent〵_Observed_Agreements_Disagreements {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__〳Percent〵_Observed_Agreements_Disagreements", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__〳Percent〵_Perfect_Agreements {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__〳Percent〵_Perfect_Agreements", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__The_matrix_of_expected_agreements_disagreements_shows_the_hypothetical {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__The_matrix_of_expected_agreements_disagreem" +
                        "ents_shows_the_hypothetical", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__The_matrix_of_observed_agreements_disagreements_shows_how_coders {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__The_matrix_of_observed_agreements_disagreem" +
                        "ents_shows_how_coders", resourceCulture);
            }
        }
        
        public static string KrippendorffAlphaCalculation__The_matrix_of_perfect_agreements_shows_how_coders_should {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__The_matrix_of_perfect_agreements_shows_how" +
                        "_coders_should", resourceCulture);
            }
        }
        
        public static string KrippendorffCAlphaBinaryCalculation__Krippendorff〳SglQuotClose〵s_c〳Hyphen〵Alpha〳Hyphen〵binary_cannot_be_calculated_because_there_is_not {
            get {
                return ResourceManager.GetString("KrippendorffCAlphaBinaryCalculation__Krippendorff_s_c_Alpha_binary_cannot" +
                        "_be_calculated_because_there_is_not", resourceCulture);
            }
        }
        
        public static string KrippendorffCuAlphaCalculation_DocumentCalculation__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵Alpha_cannot_be_calculated_because_there_is_not {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_DocumentCalculation__Krippendorff_s_Cu_Alp" +
                        "ha_cannot_be_calculated_because_there_is_not", resourceCulture);
            }
        }
        
        public static string KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculation__Krippendorff〳SglQuotClose〵s_cu〳Hyphen〵Alpha_cannot_be_calculated_because_the_same_user {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculati" +
                        "on__Krippendorff_s_cu_Alpha_cannot_be_calculated_because_the_same_user", resourceCulture);
            }
        }
    }
}
