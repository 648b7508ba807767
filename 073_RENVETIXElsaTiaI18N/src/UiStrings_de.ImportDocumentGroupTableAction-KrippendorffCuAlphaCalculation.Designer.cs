namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_de {
        
        /// <summary>
        ///   Looks up a localized string similar to {0}  Documents were not found in the project..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject__〳0〵_documents_were_not_found_in_the_project〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject__0__documents_were_not_found_in_the_project_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} project documents have not been specified..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject_NotAllProjectDocumentsAreSpecified__〳0〵_project_documents_have_not_been_specified〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject_NotAllProjectDocumentsAreSpecified__0__project_documents_have_not_been_specified_", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Completing Evernote authentication….
        /// </summary>
        public static string ImportEvernoteDialog__Completing_Evernote_authentication〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Completing_Evernote_authentication〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to Evernote….
        /// </summary>
        public static string ImportEvernoteDialog__Connecting_to_Evernote〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Connecting_to_Evernote〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to Evernote. Please check your internet connection or retry connecting..
        /// </summary>
        public static string ImportEvernoteDialog__Could_not_connect_to_Evernote〳Period〵_Please_check_your_internet {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Could_not_connect_to_Evernote〳Period〵_Please_check_your_internet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evernote Import.
        /// </summary>
        public static string ImportEvernoteDialog__Evernote_Import {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Evernote_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evernote import failed.
        /// </summary>
        public static string ImportEvernoteDialog__Evernote_import_failed {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Evernote_import_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evernote Login Failed.
        /// </summary>
        public static string ImportEvernoteDialog__Evernote_Login_Failed {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Evernote_Login_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group notes and attachments into a document group.
        /// </summary>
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
        
        /// <summary>
        ///   Looks up a localized string similar to Load Evernote Notebooks.
        /// </summary>
        public static string ImportEvernoteDialog__Load_Evernote_Notebooks {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__Load_Evernote_Notebooks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Mobile Projects (*.hprx, *.hprm)|iPad Projects (*.hprx)|Android Projects (*.hprm)|All Files (*).
        /// </summary>
        public static string ImportMobileBundleDialog__All_Mobile_Projects_〳Asterisk〵〳Period〵hprx_〳Asterisk〵〳Period〵hprm_iPad_Projects_〳Asterisk〵〳Period〵hprx_Android {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__All_Mobile_Projects_Asterisk_Period_hprx_Asterisk_Period_hprm_iPad_Projects_Asterisk_Period_hprx_Android", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a valid ATLAS.ti Mobile Bundle or a project..
        /// </summary>
        public static string ImportMobileBundleDialog__Choose_a_valid_ATLASti_Mobile_Bundle_or_a_project {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Choose_a_valid_ATLASti_Mobile_Bundle_or_a_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose an ATLAS.ti Mobile Bundle or project file..
        /// </summary>
        public static string ImportMobileBundleDialog__Choose_an_ATLASti_Mobile_Bundle_or_a_project_file〳Period〵 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Choose_an_ATLASti_Mobile_Bundle_or_a_project_file〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Mobile Project.
        /// </summary>
        public static string ImportMobileBundleDialog__Import_Mobile_Project {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Import_Mobile_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Project:.
        /// </summary>
        public static string ImportMobileBundleDialog__Mobile_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__Mobile_Project〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to another QDA application.
        /// </summary>
        public static string ImportProjectControl__another_QDA_application_〳ParenOpen〵QDPX〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__another_QDA_application_ParenOpen_QDPX_ParenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti 7 (Transfer Bundle, Copy Bundle or Hermeneutic Unit).
        /// </summary>
        public static string ImportProjectControl__ATLASti_7_〳ParenOpen〵Transfer_Bundle〳Comma〵_Copy_Bundle_or_Hermeneutic_Unit〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__ATLASti_7_ParenOpen_Transfer_Bundle_Comma_Copy_Bundle_or_Hermeneutic_Unit_ParenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Desktop (version 8 or higher, Windows or Mac).
        /// </summary>
        public static string ImportProjectControl__ATLASti_Desktop_〳ParenOpen〵version_8_or_higher〳Comma〵_Windows_or_Mac〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__ATLASti_Desktop_ParenOpen_version_8_or_higher_Comma_Windows_or_Mac_ParenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Mobile (iPad or Android).
        /// </summary>
        public static string ImportProjectControl__ATLASti_Mobile_〳ParenOpen〵iPad_or_Android〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__ATLASti_Mobile_ParenOpen_iPad_or_Android_ParenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import a project file that was exported from:.
        /// </summary>
        public static string ImportProjectControl__Import_a_project_file_that_was_exported_from〳Colon〵 {
            get {
                return ResourceManager.GetString("ImportProjectControl__Import_a_project_file_that_was_exported_from〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A project with this name already exists. Please choose a different name for the new project..
        /// </summary>
        public static string ImportQDAProjectDialog__A_project_with_this_name_already_exists〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__A_project_with_this_name_already_exists〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import project in QDA‑XML exchange standard format.
        /// </summary>
        public static string ImportQDAProjectDialog__Import_project_in_QDA〳Hyphen〵XML_exchange_standard_format {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Import_project_in_QDA〳Hyphen〵XML_exchange_standard_format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose a content folder..
        /// </summary>
        public static string ImportQDAProjectDialog__Please_choose_a_content_folder〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Please_choose_a_content_folder〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please close this project before importing it again..
        /// </summary>
        public static string ImportQDAProjectDialog__Please_close_this_project_before_importing_it_again〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Please_close_this_project_before_importing_it_again〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project import finished..
        /// </summary>
        public static string ImportQDAProjectDialog__Project_import_finished〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Project_import_finished〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project name is empty or not usable. Please choose a different name for the new project..
        /// </summary>
        public static string ImportQDAProjectDialog__Project_name_is_empty_or_not_usable〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Project_name_is_empty_or_not_usable〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename:.
        /// </summary>
        public static string ImportQDAProjectDialog__Rename〳Colon〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__Rename〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen project already exists and has been opened..
        /// </summary>
        public static string ImportQDAProjectDialog__The_chosen_project_already_exists_and_has_been_opened〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_chosen_project_already_exists_and_has_been_opened〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project is referencing external contents.
        /// </summary>
        public static string ImportQDAProjectDialog__The_project_is_referencing_external_contents〳Period〵 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_project_is_referencing_external_contents〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project was imported successfully. Due to the limitations of the QDPX standard, please specify document locations so that video player will work correctly..
        /// </summary>
        public static string ImportQDAProjectDialog__The_project_was_imported_successfully〳Period〵_Due_to_the_limitations {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_project_was_imported_successfully〳Period〵_Due_to_the_limitations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}
        ///
        ///
        /// The selected project is not a valid ATLAS.ti project. Do you want to start a new ATLAS.ti project from the selected project?.
        /// </summary>
        public static string ImportQDAProjectDialog__The_selected_project_is_not_a_valid_ATLASti_project {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__The_selected_project_is_not_a_valid_ATLASti_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Multimedia Document.
        /// </summary>
        public static string ImportTranscript__Choose_Multimedia_Document {
            get {
                return ResourceManager.GetString("ImportTranscript__Choose_Multimedia_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Transcript File.
        /// </summary>
        public static string ImportTranscript__Choose_Transcript_File {
            get {
                return ResourceManager.GetString("ImportTranscript__Choose_Transcript_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code content with speakers if tagged in transcript (.vtt).
        /// </summary>
        public static string ImportTranscript__Code_content_with_speakers_if_tagged_in_transcript_〳ParenOpen〵〳Period〵vtt {
            get {
                return ResourceManager.GetString("ImportTranscript__Code_content_with_speakers_if_tagged_in_transcript_ParenOpen_Period_vtt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference as external file (do not copy into library).
        /// </summary>
        public static string ImportTranscript__Reference_as_external_file_〳ParenOpen〵do_not_copy_into_library〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportTranscript__Reference_as_external_file_ParenOpen_do_not_copy_into_library_ParenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please close this project in order to import it..
        /// </summary>
        public static string ImportTransferBundleDialog__Please_close_this_project_in_order_to_import_it {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__Please_close_this_project_in_order_to_import_it", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You selected an existing project that is currently open..
        /// </summary>
        public static string ImportTransferBundleDialog__You_selected_an_existing_project_that_is_currently_open〳Period〵 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__You_selected_an_existing_project_that_is_currently_open〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Path for {0}.
        /// </summary>
        public static string ImportVersion7ProjectDialog__Choose_Path_for_〳0〵 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Choose_Path_for_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Legacy Project (&quot;Hermeneutic Unit&quot;).
        /// </summary>
        public static string ImportVersion7ProjectDialog__Import_Legacy_Project_〳ParenOpen〵〳QuotOpen〵Hermeneutic_Unit〳QuotClose〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Import_Legacy_Project_ParenOpen_QuotOpen_Hermeneutic_Unit_QuotClose_ParenClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Important: Lost or forgotten passwords cannot be recovered. Remember copy protection does not apply to transfer bundles and copy bundles..
        /// </summary>
        public static string ImportVersion7ProjectDialog__Important〳Colon〵_Lost_or_forgotten_passwords_cannot_be_recovered〳Period〵_〳Newline〵Remember {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Important_Colon_Lost_or_forgotten_passwords_cannot_be_recovered_Period__Newline_Remember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This project is password-protected. Please enter the password to open the project:.
        /// </summary>
        public static string ImportVersion7ProjectDialog__This_project_is_password〳Hyphen〵protected〳Period〵_Please_enter_the_password_to {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__This_project_is_password_protected_Period_Please_enter_the_password_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating Project.
        /// </summary>
        public static string ImportVersion7ProjectDialog__Validating_Project {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Validating_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation Error.
        /// </summary>
        public static string ImportVersion7ProjectDialog__Validation_Error {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__Validation_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} QDPX Import Report.
        /// </summary>
        public static string ImportViewModel__〳0〵_QDPX_Import_Report {
            get {
                return ResourceManager.GetString("ImportViewModel__〳0〵_QDPX_Import_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Content Folder.
        /// </summary>
        public static string ImportViewModel__Choose_Content_Folder {
            get {
                return ResourceManager.GetString("ImportViewModel__Choose_Content_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Report.
        /// </summary>
        public static string ImportViewModel__Import_Report {
            get {
                return ResourceManager.GetString("ImportViewModel__Import_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project import cancelled.
        /// </summary>
        public static string ImportViewModel__Project_import_cancelled {
            get {
                return ResourceManager.GetString("ImportViewModel__Project_import_cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project import failed.
        /// </summary>
        public static string ImportViewModel__Project_import_failed {
            get {
                return ResourceManager.GetString("ImportViewModel__Project_import_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project successfully imported.
        /// </summary>
        public static string ImportViewModel__Project_successfully_imported {
            get {
                return ResourceManager.GetString("ImportViewModel__Project_successfully_imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking for Updated License.
        /// </summary>
        public static string InAppLicensingUserInterface__Checking_for_Updated_License {
            get {
                return ResourceManager.GetString("InAppLicensingUserInterface__Checking_for_Updated_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue Limited Mode.
        /// </summary>
        public static string InAppLicensingUserInterface__Continue_Limited_Mode {
            get {
                return ResourceManager.GetString("InAppLicensingUserInterface__Continue_Limited_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Work and Quit.
        /// </summary>
        public static string InAppLicensingUserInterface__Save_Work_and_Quit {
            get {
                return ResourceManager.GetString("InAppLicensingUserInterface__Save_Work_and_Quit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The local library is incompatible with the program version..
        /// </summary>
        public static string IncompatibleLocalLibraryVersionError__The_local_library_is_incompatible_with_the_program_version〳Period〵 {
            get {
                return ResourceManager.GetString("IncompatibleLocalLibraryVersionError__The_local_library_is_incompatible_with_the_program_version〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project library is incompatible with the program version..
        /// </summary>
        public static string IncompatibleProjectLibraryVersionError__The_project_library_is_incompatible_with_the_program_version〳Period〵 {
            get {
                return ResourceManager.GetString("IncompatibleProjectLibraryVersionError__The_project_library_is_incompatible_with_the_program_version〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameter &quot;{0}&quot; is missing.
        /// </summary>
        public static string IncompleteAuthentificationDataError__Parameter_〳QuotOpen〵〳0〵〳QuotClose〵_is_missing {
            get {
                return ResourceManager.GetString("IncompleteAuthentificationDataError__Parameter_QuotOpen_0_QuotClose_is_missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to open connection settings..
        /// </summary>
        public static string InformOfflineViewModel__Failed_to_open_connection_settings〳Period〵 {
            get {
                return ResourceManager.GetString("InformOfflineViewModel__Failed_to_open_connection_settings〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Internet Connection.
        /// </summary>
        public static string InformOfflineViewModel__No_Internet_Connection {
            get {
                return ResourceManager.GetString("InformOfflineViewModel__No_Internet_Connection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No results.
        /// </summary>
        public static string InsertQuotationsControl__No_results {
            get {
                return ResourceManager.GetString("InsertQuotationsControl__No_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No quotations found for the selected entities.
        /// </summary>
        public static string InsertQuotationsControlViewModel__No_quotations_found_for_the_selected_entities {
            get {
                return ResourceManager.GetString("InsertQuotationsControlViewModel__No_quotations_found_for_the_selected_entities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select some entities.
        /// </summary>
        public static string InsertQuotationsControlViewModel__Please_select_some_entities {
            get {
                return ResourceManager.GetString("InsertQuotationsControlViewModel__Please_select_some_entities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Quotations.
        /// </summary>
        public static string InsertQuotationServiceImplementation__Insert_Quotations {
            get {
                return ResourceManager.GetString("InsertQuotationServiceImplementation__Insert_Quotations", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter intention here or pick one from the list..
        /// </summary>
        public static string IntentionalCodingIntent__Enter_intention_here_or_pick_one_from_the_list {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Enter_intention_here_or_pick_one_from_the_list", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Input your intention and let AI generate questions and code categories to review Word, PDF, video, audio, text, or images..
        /// </summary>
        public static string IntentionalCodingIntent__Input_your_intention_and_let_AI_generate_questions_and {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Input_your_intention_and_let_AI_generate_questions_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intention.
        /// </summary>
        public static string IntentionalCodingIntent__Intention {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Intention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about Intentional AI Coding.
        /// </summary>
        public static string IntentionalCodingIntent__Learn_more_about_Intentional_AI_Coding {
            get {
                return ResourceManager.GetString("IntentionalCodingIntent__Learn_more_about_Intentional_AI_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while generating intentional coding questions..
        /// </summary>
        public static string IntentionalCodingIntentViewModel__An_error_occurred_while_generating_intentional_coding_questions〳Period〵 {
            get {
                return ResourceManager.GetString("IntentionalCodingIntentViewModel__An_error_occurred_while_generating_intentional_coding_questions〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extracting questions….
        /// </summary>
        public static string IntentionalCodingIntentViewModel__Extracting_questions〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("IntentionalCodingIntentViewModel__Extracting_questions〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Question.
        /// </summary>
        public static string IntentionalCodingQuestionsList__Add_Question {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Add_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Category.
        /// </summary>
        public static string IntentionalCodingQuestionsList__Code_Category {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Code_Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question.
        /// </summary>
        public static string IntentionalCodingQuestionsList__Question {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Questions and Code Categories.
        /// </summary>
        public static string IntentionalCodingQuestionsList__Questions_and_Code_Categories {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Questions_and_Code_Categories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Coding.
        /// </summary>
        public static string IntentionalCodingQuestionsList__Start_Coding {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsList__Start_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti has created {0} questions based on your intention..
        /// </summary>
        public static string IntentionalCodingQuestionsViewModel__ATLASti_has_created_〳0〵_questions_based_on_your_intention〳Period〵 {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsViewModel__ATLASti_has_created_0_questions_based_on_your_intention_Period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error getting estimate.
        /// </summary>
        public static string IntentionalCodingQuestionsViewModel__Error_getting_estimate {
            get {
                return ResourceManager.GetString("IntentionalCodingQuestionsViewModel__Error_getting_estimate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GraphML Files (*.graphml)|*.graphml.
        /// </summary>
        public static string InteractionProvider_UserInterfaceInteractionProvider_RENVETIXLayoutExecutor__GraphML_Files_〳Asterisk〵〳Period〵graphml {
            get {
                return ResourceManager.GetString("InteractionProvider_UserInterfaceInteractionProvider_RENVETIXLayoutExecutor__GraphML_Files_Asterisk_Period_graphml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code &quot;{0}&quot; already exists in a different case (&quot;{1}&quot;)..
        /// </summary>
        public static string InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_already_exists_in_a_different_case_〳ParenOpen〵〳QuotOpen〵〳1〵〳QuotClose〵〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_already_exists_in_a_different_case_〳ParenOpen〵〳QuotOpen〵〳1〵〳QuotClose〵〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code &quot;{0}&quot; is a smart code..
        /// </summary>
        public static string InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_a_smart_code〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_a_smart_code〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code &quot;{0}&quot; is already linked to the quotation..
        /// </summary>
        public static string InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_linked_to_the_quotation〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_linked_to_the_quotation〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code name &quot;{0}&quot; cannot be used..
        /// </summary>
        public static string InvalidCodeNameError__Code_name_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Code_name_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid code name. A code with this name is already active in this memo. Please choose a different name then..
        /// </summary>
        public static string InvalidCodeNameError__Invalid_code_name〳Period〵_A_code_with_this_name_is {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Invalid_code_name〳Period〵_A_code_with_this_name_is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid code name. Code already exists in a different case. Please choose a different name then..
        /// </summary>
        public static string InvalidCodeNameError__Invalid_code_name〳Period〵_Code_already_exists_in_a_different {
            get {
                return ResourceManager.GetString("InvalidCodeNameError__Invalid_code_name〳Period〵_Code_already_exists_in_a_different", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid code name. Either the code name is not allowed or a code with this name already exists. Please choose a different name then..
        /// </summary>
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
        
        /// <summary>
        ///   Looks up a localized string similar to The library directory structure is corrupt..
        /// </summary>
        public static string InvalidLibraryDirectoryStructureError__The_library_directory_structure_is_corrupt〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidLibraryDirectoryStructureError__The_library_directory_structure_is_corrupt〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The local library is invalid..
        /// </summary>
        public static string InvalidLocalLibraryError__The_local_library_is_invalid〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidLocalLibraryError__The_local_library_is_invalid〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name cannot be used..
        /// </summary>
        public static string InvalidNameError__The_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidNameError__The_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password is incorrect..
        /// </summary>
        public static string InValidPasswordError__The_password_is_incorrect〳Period〵 {
            get {
                return ResourceManager.GetString("InValidPasswordError__The_password_is_incorrect〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The path &quot;{0}&quot; is not valid..
        /// </summary>
        public static string InvalidPathError__The_path_〳QuotOpen〵〳0〵〳QuotClose〵_is_not_valid〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidPathError__The_path_QuotOpen_0_QuotClose_is_not_valid_Period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project is not a valid ATLAS.ti project..
        /// </summary>
        public static string InvalidProjectFileError__The_project_is_not_a_valid_ATLASti_project〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidProjectFileError__The_project_is_not_a_valid_ATLASti_project〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Project File.
        /// </summary>
        public static string InvalidProjectImportServiceImplementation__Invalid_Project_File {
            get {
                return ResourceManager.GetString("InvalidProjectImportServiceImplementation__Invalid_Project_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected file is not a valid ATLAS.ti project..
        /// </summary>
        public static string InvalidProjectImportServiceImplementation__The_selected_file_is_not_a_valid_ATLASti_project {
            get {
                return ResourceManager.GetString("InvalidProjectImportServiceImplementation__The_selected_file_is_not_a_valid_ATLASti_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing parameters for validating or executing the transactions..
        /// </summary>
        public static string InvalidSetupValidationError__Missing_parameters_for_validating_or_executing_the_transactions〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidSetupValidationError__Missing_parameters_for_validating_or_executing_the_transactions〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot move code under this parent..
        /// </summary>
        public static string InvalidTagParentError__Cannot_move_code_under_this_parent〳Period〵 {
            get {
                return ResourceManager.GetString("InvalidTagParentError__Cannot_move_code_under_this_parent〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Copy Invitation Link.
        /// </summary>
        public static string InviteMemberToCloudProjectDialog__Copy_Invitation_Link {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Copy_Invitation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate Link.
        /// </summary>
        public static string InviteMemberToCloudProjectDialog__Generate_Link {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Generate_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invitation failed.
        /// </summary>
        public static string InviteMemberToCloudProjectDialog__Invitation_failed {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Invitation_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter the other user&apos;s email address:.
        /// </summary>
        public static string InviteMemberToCloudProjectDialog__Please_enter_the_other_user〳SglQuotClose〵s_email_address〳Colon〵 {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Please_enter_the_other_user_SglQuotClose_s_email_address_Colon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send project to another ATLAS.ti user.
        /// </summary>
        public static string InviteMemberToCloudProjectDialog__Send_project_to_another_ATLASti_user {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Send_project_to_another_ATLASti_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use the Copy button below to copy the invitation link to the clipboard. You can send a message with the link to the other user so that they may accept the invitation..
        /// </summary>
        public static string InviteMemberToCloudProjectDialog__Use_the_Copy_button_below_to_copy_the_invitation {
            get {
                return ResourceManager.GetString("InviteMemberToCloudProjectDialog__Use_the_Copy_button_below_to_copy_the_invitation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &quot;%Expected Agreements Disagreements&quot;.
        /// </summary>
        public static string KrippendorffAlphaCalculation__〳Percent〵_Expected_Agreements_Disagreements {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__〳Percent〵_Expected_Agreements_Disagreements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;%Observed Agreements Disagreements&quot;.
        /// </summary>
        public static string KrippendorffAlphaCalculation__〳Percent〵_Observed_Agreements_Disagreements {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__〳Percent〵_Observed_Agreements_Disagreements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;%Perfect Agreements&quot;.
        /// </summary>
        public static string KrippendorffAlphaCalculation__〳Percent〵_Perfect_Agreements {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__〳Percent〵_Perfect_Agreements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The matrix of &quot;Expected Agreements/Disagreements&quot; shows the hypothetical agreement possibility of a randomly coded dataset..
        /// </summary>
        public static string KrippendorffAlphaCalculation__The_matrix_of_expected_agreements_disagreements_shows_the_hypothetical {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__The_matrix_of_expected_agreements_disagreements_shows_the_hypothetical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The matrix of &quot;Observed Agreements/Disagreements&quot; shows how coders agree or disagree..
        /// </summary>
        public static string KrippendorffAlphaCalculation__The_matrix_of_observed_agreements_disagreements_shows_how_coders {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__The_matrix_of_observed_agreements_disagreements_shows_how_coders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The matrix of &quot;Perfect Agreements&quot; shows how coders should agree perfectly..
        /// </summary>
        public static string KrippendorffAlphaCalculation__The_matrix_of_perfect_agreements_shows_how_coders_should {
            get {
                return ResourceManager.GetString("KrippendorffAlphaCalculation__The_matrix_of_perfect_agreements_shows_how_coders_should", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Krippendorff&apos;s &apos;c-Alpha-binary cannot be calculated because there is not enough data..
        /// </summary>
        public static string KrippendorffCAlphaBinaryCalculation__Krippendorff〳SglQuotClose〵s_c〳Hyphen〵Alpha〳Hyphen〵binary_cannot_be_calculated_because_there_is_not {
            get {
                return ResourceManager.GetString("KrippendorffCAlphaBinaryCalculation__Krippendorff_SglQuotClose_s_c_Hyphen_Alpha_Hyphen_binary_cannot_be_calculated_because_there_is_not", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Krippendorff&apos;s Cu-Alpha cannot be calculated because there&apos;s not enough data for coding agreements between documents..
        /// </summary>
        public static string KrippendorffCuAlphaCalculation_DocumentCalculation__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵Alpha_cannot_be_calculated_because_there_is_not {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_DocumentCalculation__Krippendorff_SglQuotClose_s_Cu_Hyphen_Alpha_cannot_be_calculated_because_there_is_not", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Krippendorff&apos;s cu-Alpha cannot be calculated because the same user has been with both tags..
        /// </summary>
        public static string KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculation__Krippendorff〳SglQuotClose〵s_cu〳Hyphen〵Alpha_cannot_be_calculated_because_the_same_user {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculation__Krippendorff_SglQuotClose_s_cu_Hyphen_Alpha_cannot_be_calculated_because_the_same_user", resourceCulture);
            }
        }
    }
}
