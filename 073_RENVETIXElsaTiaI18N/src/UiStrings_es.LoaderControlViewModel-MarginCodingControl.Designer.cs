namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_es {
        public static string LoaderControlViewModel__Processing_Results〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Processing_Results〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Summarizing〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Summarizing〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__This_is_a_beta_feature〳Period〵_Please_try_again_later〳Period〵 {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__This_is_a_beta_feature〳Period〵_Please_try_again_later〳P" +
                        "eriod〵", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__Try_again_later {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__Try_again_later", resourceCulture);
            }
        }
        
        public static string LoaderControlViewModel__You_have_reached_the_trial_usage_limit〳Period〵_Please_visit {
            get {
                return ResourceManager.GetString("LoaderControlViewModel__You_have_reached_the_trial_usage_limit〳Period〵_Please_vi" +
                        "sit", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__Adding_your_project_documents〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__Adding_your_project_documents〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__AI_responses_can_be_inaccurate_or_misleading〳Period〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__AI_responses_can_be_inaccurate_or_misleading〳Period〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__An_error_occurred_in_Conversational_AI〳Period〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__An_error_occurred_in_Conversational_AI〳Period〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__Conversational_AI_could_not_be_loaded〳Period〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__Conversational_AI_could_not_be_loaded〳Period〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__Learn_more {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__Learn_more", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__The_Conversational_AI_view_could_not_be_initialized〳Period〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__The_Conversational_AI_view_could_not_be_initialized〳P" +
                        "eriod〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__What_do_you_want_to_know_about_the_documents〳Colon〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__What_do_you_want_to_know_about_the_documents〳Colon〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__What_do_you_want_to_know_about_your_documents〳Question〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__What_do_you_want_to_know_about_your_documents〳Questio" +
                        "n〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAi__You_are_interacting_with_an_AI_system〳Period〵_AI_responses {
            get {
                return ResourceManager.GetString("CydavioConversationalAi__You_are_interacting_with_an_AI_system〳Period〵_AI_resp" +
                        "onses", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAiViewModel__No_documents_are_available_for_Conversational_AI〳Period〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAiViewModel__No_documents_are_available_for_Conversationa" +
                        "l_AI〳Period〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAiViewModel__No_documents_could_be_prepared_for_Conversational_AI〳Period〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAiViewModel__No_documents_could_be_prepared_for_Conversatio" +
                        "nal_AI〳Period〵", resourceCulture);
            }
        }
        
        public static string CydavioConversationalAiViewModel__You_must_be_signed_in_to_use_Conversational_AI〳Period〵 {
            get {
                return ResourceManager.GetString("CydavioConversationalAiViewModel__You_must_be_signed_in_to_use_Conversational_AI" +
                        "〳Period〵", resourceCulture);
            }
        }
        
        public static string MachineLearningStartupErrorDialog__Please_make_the_directory_available_and_restart_ATLASti〳Comma〵_or {
            get {
                return ResourceManager.GetString("MachineLearningStartupErrorDialog__Please_make_the_directory_available_and_rest" +
                        "art_ATLASti〳Comma〵_or", resourceCulture);
            }
        }
        
        public static string MachineLearningStartupErrorDialog__The_directory_〳QuotOpen〵〳0〵〳QuotClose〵_for_advanced_Machine_Learning_models_is {
            get {
                return ResourceManager.GetString("MachineLearningStartupErrorDialog__The_directory_〳QuotOpen〵〳0〵〳QuotClose〵_for" +
                        "_advanced_Machine_Learning_models_is", resourceCulture);
            }
        }
        
        public static string MachineLearningStartupErrorDialog__The_directory_may_be_located_on_a_disconnected_drive〳Comma〵 {
            get {
                return ResourceManager.GetString("MachineLearningStartupErrorDialog__The_directory_may_be_located_on_a_disconnecte" +
                        "d_drive〳Comma〵", resourceCulture);
            }
        }
        
        public static string MachineLearningStartupErrorDialog__Without_advanced_models〳Comma〵_Named〳Hyphen〵Entity_Recognition_and_Sentiment_Analysis_might {
            get {
                return ResourceManager.GetString("MachineLearningStartupErrorDialog__Without_advanced_models〳Comma〵_Named〳Hyphen〵Entity_Recognition_and_Sentiment_Analysis_might", resourceCulture);
            }
        }
        
        public static string Main_CoderDropClientImplementation_DocumentDropClientImplementation__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵 {
            get {
                return ResourceManager.GetString("Main_CoderDropClientImplementation_DocumentDropClientImplementation__Krippendorff" +
                        "〳SglQuotClose〵s_Cu〳Hyphen〵", resourceCulture);
            }
        }
        
        public static string Main_CoderDropClientImplementation_DocumentDropClientImplementation__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵_cu〳Hyphen〵 {
            get {
                return ResourceManager.GetString("Main_CoderDropClientImplementation_DocumentDropClientImplementation__Krippendorff" +
                        "〳SglQuotClose〵s_Cu〳Hyphen〵_cu〳Hyphen〵", resourceCulture);
            }
        }
        
        public static string Main_CoderDropClientImplementation_DocumentDropClientImplementation_SemanticDomainDropClientImplementation_ContinuumAggregationHelper__Unable_to_export_intercoder_agreement_result_to_Excel〳Period〵 {
            get {
                return ResourceManager.GetString("Main_CoderDropClientImplementation_DocumentDropClientImplementation_SemanticDomai" +
                        "nDropClientImplementation_ContinuumAggregationHelper__Unable_to_export_intercoder_" +
                        "agreement_result_to_Excel〳Period〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Account_reset_failed〳Period〵_Please_manually_remove_the_file_〳0〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Account_reset_failed〳Period〵_Please_manually_remove_the_file_〳0〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Adding_EndNote_References {
            get {
                return ResourceManager.GetString("MainRibbon__Adding_EndNote_References", resourceCulture);
            }
        }
        
        public static string MainRibbon__AI_Coding {
            get {
                return ResourceManager.GetString("MainRibbon__AI_Coding", resourceCulture);
            }
        }
        
        public static string MainRibbon__AI_Summarization {
            get {
                return ResourceManager.GetString("MainRibbon__AI_Summarization", resourceCulture);
            }
        }
        
        public static string MainRibbon__ATLASti_did_not_detect_any_EndNote_references_to_be {
            get {
                return ResourceManager.GetString("MainRibbon__ATLASti_did_not_detect_any_EndNote_references_to_be", resourceCulture);
            }
        }
        
        public static string MainRibbon__ATLASti_Support_Center {
            get {
                return ResourceManager.GetString("MainRibbon__ATLASti_Support_Center", resourceCulture);
            }
        }
        
        public static string MainRibbon__Browser {
            get {
                return ResourceManager.GetString("MainRibbon__Browser", resourceCulture);
            }
        }
        
        public static string MainRibbon__Cannot_Export_Document_Groups {
            get {
                return ResourceManager.GetString("MainRibbon__Cannot_Export_Document_Groups", resourceCulture);
            }
        }
        
        public static string MainRibbon__Co〳Hyphen〵occurrence_Analysis {
            get {
                return ResourceManager.GetString("MainRibbon__Co〳Hyphen〵occurrence_Analysis", resourceCulture);
            }
        }
        
        public static string MainRibbon__Copy_the_selection_in_the_text_editor_to_the {
            get {
                return ResourceManager.GetString("MainRibbon__Copy_the_selection_in_the_text_editor_to_the", resourceCulture);
            }
        }
        
        public static string MainRibbon__Cut_the_selection_from_the_text_editor_and_place {
            get {
                return ResourceManager.GetString("MainRibbon__Cut_the_selection_from_the_text_editor_and_place", resourceCulture);
            }
        }
        
        public static string MainRibbon__Disable {
            get {
                return ResourceManager.GetString("MainRibbon__Disable", resourceCulture);
            }
        }
        
        public static string MainRibbon__Enable {
            get {
                return ResourceManager.GetString("MainRibbon__Enable", resourceCulture);
            }
        }
        
        public static string MainRibbon__Excel_Files_〳ParenOpen〵〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx〳ParenClose〵_〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx {
            get {
                return ResourceManager.GetString("MainRibbon__Excel_Files_〳ParenOpen〵〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx" +
                        "〳ParenClose〵_〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx", resourceCulture);
            }
        }
        
        public static string MainRibbon__Explorer {
            get {
                return ResourceManager.GetString("MainRibbon__Explorer", resourceCulture);
            }
        }
        
        public static string MainRibbon__Export_Codebook_〳ParenOpen〵QDC〳ParenClose〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Export_Codebook_〳ParenOpen〵QDC〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Export_Codebook_〳ParenOpen〵XLSX〳ParenClose〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Export_Codebook_〳ParenOpen〵XLSX〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Export_the_codebook_to_an_Excel_spreadsheet〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Export_the_codebook_to_an_Excel_spreadsheet〳Period〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Exported_to_〳0〵〳Period〵〳Newline〵Do_you_want_to_open_it_in {
            get {
                return ResourceManager.GetString("MainRibbon__Exported_to_〳0〵〳Period〵〳Newline〵Do_you_want_to_open_it_in", resourceCulture);
            }
        }
        
        public static string MainRibbon__Failed_to_create_SPSS_Job〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Failed_to_create_SPSS_Job〳Period〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__FAQ {
            get {
                return ResourceManager.GetString("MainRibbon__FAQ", resourceCulture);
            }
        }
        
        public static string MainRibbon__Find_Training {
            get {
                return ResourceManager.GetString("MainRibbon__Find_Training", resourceCulture);
            }
        }
        
        public static string MainRibbon__Import_Codebook_〳ParenOpen〵QDC〳ParenClose〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Import_Codebook_〳ParenOpen〵QDC〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Import_Codebook_〳ParenOpen〵XLSX〳ParenClose〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Import_Codebook_〳ParenOpen〵XLSX〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Import_Survey {
            get {
                return ResourceManager.GetString("MainRibbon__Import_Survey", resourceCulture);
            }
        }
        
        public static string MainRibbon__Importing_ExportComments〳Period〵com_File {
            get {
                return ResourceManager.GetString("MainRibbon__Importing_ExportComments〳Period〵com_File", resourceCulture);
            }
        }
        
        public static string MainRibbon__Intentional_AI_Coding {
            get {
                return ResourceManager.GetString("MainRibbon__Intentional_AI_Coding", resourceCulture);
            }
        }
        
        public static string MainRibbon__Live_Chat {
            get {
                return ResourceManager.GetString("MainRibbon__Live_Chat", resourceCulture);
            }
        }
        
        public static string MainRibbon__New_Entities {
            get {
                return ResourceManager.GetString("MainRibbon__New_Entities", resourceCulture);
            }
        }
        
        public static string MainRibbon__Online {
            get {
                return ResourceManager.GetString("MainRibbon__Online", resourceCulture);
            }
        }
        
        public static string MainRibbon__Open_Help {
            get {
                return ResourceManager.GetString("MainRibbon__Open_Help", resourceCulture);
            }
        }
        
        public static string MainRibbon__Paste_the_clipboard_contents_into_the_text_editor〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Paste_the_clipboard_contents_into_the_text_editor〳Period〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Please_complete_the_Evernote_account_reset_by_restarting_ATLASti〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Please_complete_the_Evernote_account_reset_by_restarting_ATLASti〳Per" +
                        "iod〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Process_line_〳0〵_of_〳1〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Process_line_〳0〵_of_〳1〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Project_Comment {
            get {
                return ResourceManager.GetString("MainRibbon__Project_Comment", resourceCulture);
            }
        }
        
        public static string MainRibbon__Reference_Manager_Data_Import {
            get {
                return ResourceManager.GetString("MainRibbon__Reference_Manager_Data_Import", resourceCulture);
            }
        }
        
        public static string MainRibbon__Reference_Manager_Data_Import_Cancelled {
            get {
                return ResourceManager.GetString("MainRibbon__Reference_Manager_Data_Import_Cancelled", resourceCulture);
            }
        }
        
        public static string MainRibbon__Reference_Manager_Data_Import_Completed {
            get {
                return ResourceManager.GetString("MainRibbon__Reference_Manager_Data_Import_Completed", resourceCulture);
            }
        }
        
        public static string MainRibbon__Reference_Manager_Data_Import_Failed {
            get {
                return ResourceManager.GetString("MainRibbon__Reference_Manager_Data_Import_Failed", resourceCulture);
            }
        }
        
        public static string MainRibbon__Reference_Manager_Import {
            get {
                return ResourceManager.GetString("MainRibbon__Reference_Manager_Import", resourceCulture);
            }
        }
        
        public static string MainRibbon__Reliability {
            get {
                return ResourceManager.GetString("MainRibbon__Reliability", resourceCulture);
            }
        }
        
        public static string MainRibbon__Social_Network_Comments {
            get {
                return ResourceManager.GetString("MainRibbon__Social_Network_Comments", resourceCulture);
            }
        }
        
        public static string MainRibbon__Social_Network_Comments_Import_Failed {
            get {
                return ResourceManager.GetString("MainRibbon__Social_Network_Comments_Import_Failed", resourceCulture);
            }
        }
        
        public static string MainRibbon__SPSS_Export {
            get {
                return ResourceManager.GetString("MainRibbon__SPSS_Export", resourceCulture);
            }
        }
        
        public static string MainRibbon__SPSS_Job {
            get {
                return ResourceManager.GetString("MainRibbon__SPSS_Job", resourceCulture);
            }
        }
        
        public static string MainRibbon__SPSS_Job_Export {
            get {
                return ResourceManager.GetString("MainRibbon__SPSS_Job_Export", resourceCulture);
            }
        }
        
        public static string MainRibbon__SPSS_Job_Export_Cancelled {
            get {
                return ResourceManager.GetString("MainRibbon__SPSS_Job_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string MainRibbon__SPSS_Job_Export_Completed {
            get {
                return ResourceManager.GetString("MainRibbon__SPSS_Job_Export_Completed", resourceCulture);
            }
        }
        
        public static string MainRibbon__SPSS_Job_Export_Failed {
            get {
                return ResourceManager.GetString("MainRibbon__SPSS_Job_Export_Failed", resourceCulture);
            }
        }
        
        public static string MainRibbon__SPSS_Job_Generation {
            get {
                return ResourceManager.GetString("MainRibbon__SPSS_Job_Generation", resourceCulture);
            }
        }
        
        public static string MainRibbon__Start_SPSS {
            get {
                return ResourceManager.GetString("MainRibbon__Start_SPSS", resourceCulture);
            }
        }
        
        public static string MainRibbon__Statistical_Data {
            get {
                return ResourceManager.GetString("MainRibbon__Statistical_Data", resourceCulture);
            }
        }
        
        public static string MainRibbon__Statistical_Data_Export {
            get {
                return ResourceManager.GetString("MainRibbon__Statistical_Data_Export", resourceCulture);
            }
        }
        
        public static string MainRibbon__Statistical_Data_Export_Cancelled {
            get {
                return ResourceManager.GetString("MainRibbon__Statistical_Data_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string MainRibbon__Statistical_Data_Export_Completed {
            get {
                return ResourceManager.GetString("MainRibbon__Statistical_Data_Export_Completed", resourceCulture);
            }
        }
        
        public static string MainRibbon__Statistical_Data_Export_Failed {
            get {
                return ResourceManager.GetString("MainRibbon__Statistical_Data_Export_Failed", resourceCulture);
            }
        }
        
        public static string MainRibbon__Successfully_imported_ExportComments〳Period〵com_file〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Successfully_imported_ExportComments〳Period〵com_file〳Period〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Survey {
            get {
                return ResourceManager.GetString("MainRibbon__Survey", resourceCulture);
            }
        }
        
        public static string MainRibbon__Survey_Files_〳ParenOpen〵〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx_〳Asterisk〵〳Period〵csv_〳Asterisk〵〳Period〵ods〳ParenClose〵_〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx_〳Asterisk〵〳Period〵csv {
            get {
                return ResourceManager.GetString("MainRibbon__Survey_Files_〳ParenOpen〵〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx" +
                        "_〳Asterisk〵〳Period〵csv_〳Asterisk〵〳Period〵ods〳ParenClose〵_〳Asterisk〵〳Period〵xls_〳Asterisk〵〳Period〵xlsx_〳Astersk〵〳Period〵csv", resourceCulture);
            }
        }
        
        public static string MainRibbon__Survey_Import_Cancelled {
            get {
                return ResourceManager.GetString("MainRibbon__Survey_Import_Cancelled", resourceCulture);
            }
        }
        
        public static string MainRibbon__Survey_Import_Completed {
            get {
                return ResourceManager.GetString("MainRibbon__Survey_Import_Completed", resourceCulture);
            }
        }
        
        public static string MainRibbon__Survey_Import_Failed {
            get {
                return ResourceManager.GetString("MainRibbon__Survey_Import_Failed", resourceCulture);
            }
        }
        
        public static string MainRibbon__Text_Analysis {
            get {
                return ResourceManager.GetString("MainRibbon__Text_Analysis", resourceCulture);
            }
        }
        
        public static string MainRibbon__The_document_groups_cannot_be_exported_because_the_project {
            get {
                return ResourceManager.GetString("MainRibbon__The_document_groups_cannot_be_exported_because_the_project", resourceCulture);
            }
        }
        
        public static string MainRibbon__The_file_〳0〵_cannot_be_imported〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__The_file_〳0〵_cannot_be_imported〳Period〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__The_project_does_not_contain_any_documents_or_document {
            get {
                return ResourceManager.GetString("MainRibbon__The_project_does_not_contain_any_documents_or_document", resourceCulture);
            }
        }
        
        public static string MainRibbon__The_survey_import_was_canceled〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__The_survey_import_was_canceled〳Period〵", resourceCulture);
            }
        }
        
        public static string MainRibbon__Update_History {
            get {
                return ResourceManager.GetString("MainRibbon__Update_History", resourceCulture);
            }
        }
        
        public static string MainRibbon__Warning {
            get {
                return ResourceManager.GetString("MainRibbon__Warning", resourceCulture);
            }
        }
        
        public static string MainRibbon__What〳SglQuotClose〵s_New {
            get {
                return ResourceManager.GetString("MainRibbon__What〳SglQuotClose〵s_New", resourceCulture);
            }
        }
        
        public static string MainRibbon__Writing_to_file_〳0〵_failed〳Period〵 {
            get {
                return ResourceManager.GetString("MainRibbon__Writing_to_file_〳0〵_failed〳Period〵", resourceCulture);
            }
        }
        
        public static string MainView__Measure {
            get {
                return ResourceManager.GetString("MainView__Measure", resourceCulture);
            }
        }
        
        public static string MainWindow__ATLASti_Update {
            get {
                return ResourceManager.GetString("MainWindow__ATLASti_Update", resourceCulture);
            }
        }
        
        public static string MainWindow__Backup_Cancelled {
            get {
                return ResourceManager.GetString("MainWindow__Backup_Cancelled", resourceCulture);
            }
        }
        
        public static string MainWindow__Backup_Completed {
            get {
                return ResourceManager.GetString("MainWindow__Backup_Completed", resourceCulture);
            }
        }
        
        public static string MainWindow__Backup_Failed_Due_to_an_Error {
            get {
                return ResourceManager.GetString("MainWindow__Backup_Failed_Due_to_an_Error", resourceCulture);
            }
        }
        
        public static string MainWindow__Backup_in_Progress {
            get {
                return ResourceManager.GetString("MainWindow__Backup_in_Progress", resourceCulture);
            }
        }
        
        public static string MainWindow__Backup_Successful {
            get {
                return ResourceManager.GetString("MainWindow__Backup_Successful", resourceCulture);
            }
        }
        
        public static string MainWindow__Cancel_Backup {
            get {
                return ResourceManager.GetString("MainWindow__Cancel_Backup", resourceCulture);
            }
        }
        
        public static string MainWindow__Cancel_Restore {
            get {
                return ResourceManager.GetString("MainWindow__Cancel_Restore", resourceCulture);
            }
        }
        
        public static string MainWindow__Checking_for_Updates {
            get {
                return ResourceManager.GetString("MainWindow__Checking_for_Updates", resourceCulture);
            }
        }
        
        public static string MainWindow__Download {
            get {
                return ResourceManager.GetString("MainWindow__Download", resourceCulture);
            }
        }
        
        public static string MainWindow__Downloading_Updates {
            get {
                return ResourceManager.GetString("MainWindow__Downloading_Updates", resourceCulture);
            }
        }
        
        public static string MainWindow__Exit_ATLASti_Backup_and_Restore {
            get {
                return ResourceManager.GetString("MainWindow__Exit_ATLASti_Backup_and_Restore", resourceCulture);
            }
        }
        
        public static string MainWindow__Install {
            get {
                return ResourceManager.GetString("MainWindow__Install", resourceCulture);
            }
        }
        
        public static string MainWindow__Install_Update {
            get {
                return ResourceManager.GetString("MainWindow__Install_Update", resourceCulture);
            }
        }
        
        public static string MainWindow__Installing_Update {
            get {
                return ResourceManager.GetString("MainWindow__Installing_Update", resourceCulture);
            }
        }
        
        public static string MainWindow__Open_ATLASti {
            get {
                return ResourceManager.GetString("MainWindow__Open_ATLASti", resourceCulture);
            }
        }
        
        public static string MainWindow__Please_wait_while_ATLASti_creates_a_backup_copy_of {
            get {
                return ResourceManager.GetString("MainWindow__Please_wait_while_ATLASti_creates_a_backup_copy_of", resourceCulture);
            }
        }
        
        public static string MainWindow__Please_wait_while_ATLASti_restores_your_project_library〳Period〵 {
            get {
                return ResourceManager.GetString("MainWindow__Please_wait_while_ATLASti_restores_your_project_library〳Period〵", resourceCulture);
            }
        }
        
        public static string MainWindow__Restore_Cancelled {
            get {
                return ResourceManager.GetString("MainWindow__Restore_Cancelled", resourceCulture);
            }
        }
        
        public static string MainWindow__Restore_Completed {
            get {
                return ResourceManager.GetString("MainWindow__Restore_Completed", resourceCulture);
            }
        }
        
        public static string MainWindow__Restore_Failed {
            get {
                return ResourceManager.GetString("MainWindow__Restore_Failed", resourceCulture);
            }
        }
        
        public static string MainWindow__Restore_Failed_Due_to_an_Error {
            get {
                return ResourceManager.GetString("MainWindow__Restore_Failed_Due_to_an_Error", resourceCulture);
            }
        }
        
        public static string MainWindow__Restore_in_Progress {
            get {
                return ResourceManager.GetString("MainWindow__Restore_in_Progress", resourceCulture);
            }
        }
        
        public static string MainWindow__Restore_Successful {
            get {
                return ResourceManager.GetString("MainWindow__Restore_Successful", resourceCulture);
            }
        }
        
        public static string MainWindow__The_backup_operation_was_cancelled〳Period〵 {
            get {
                return ResourceManager.GetString("MainWindow__The_backup_operation_was_cancelled〳Period〵", resourceCulture);
            }
        }
        
        public static string MainWindow__The_restore_operation_was_cancelled〳Period〵 {
            get {
                return ResourceManager.GetString("MainWindow__The_restore_operation_was_cancelled〳Period〵", resourceCulture);
            }
        }
        
        public static string MainWindow__Unable_to_check_for_updates {
            get {
                return ResourceManager.GetString("MainWindow__Unable_to_check_for_updates", resourceCulture);
            }
        }
        
        public static string MainWindow__Unable_to_download_update {
            get {
                return ResourceManager.GetString("MainWindow__Unable_to_download_update", resourceCulture);
            }
        }
        
        public static string MainWindow__Unable_to_install_update {
            get {
                return ResourceManager.GetString("MainWindow__Unable_to_install_update", resourceCulture);
            }
        }
        
        public static string MainWindow__Update_has_started〳Period〵_Closing_updater_in_〳0〵_seconds〳Period〵 {
            get {
                return ResourceManager.GetString("MainWindow__Update_has_started〳Period〵_Closing_updater_in_〳0〵_seconds〳Period〵", resourceCulture);
            }
        }
        
        public static string MainWindow__Update_to_ATLASti_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("MainWindow__Update_to_ATLASti_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string MainWindow__Updates_Found_for_ATLASti {
            get {
                return ResourceManager.GetString("MainWindow__Updates_Found_for_ATLASti", resourceCulture);
            }
        }
        
        public static string MainWindow__View_Backup_Files {
            get {
                return ResourceManager.GetString("MainWindow__View_Backup_Files", resourceCulture);
            }
        }
        
        public static string ManageCodeHelper__〳0〵〳Comma〵_merged_with {
            get {
                return ResourceManager.GetString("ManageCodeHelper__〳0〵〳Comma〵_merged_with", resourceCulture);
            }
        }
        
        public static string Manager__Group_〳0〵_cannot_be_deleted_as_it_is_used {
            get {
                return ResourceManager.GetString("Manager__Group_〳0〵_cannot_be_deleted_as_it_is_used", resourceCulture);
            }
        }
        
        public static string Manager__Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in_the {
            get {
                return ResourceManager.GetString("Manager__Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in_the", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__Show_entities_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Show_entities_in_〳LessThan〵Operator〳GreaterThan〵all〳Less" +
                        "Than〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__Show_entities_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Show_entities_in_〳LessThan〵Operator〳GreaterThan〵any〳Less" +
                        "Than〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__Show_entities_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Show_entities_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__Show_quotations_with_hyperlinks {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Show_quotations_with_hyperlinks", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__Show_quotations_without_hyperlinks {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Show_quotations_without_hyperlinks", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__The_smart_code_〳0〵〳Newline〵depends_on_the_code_〳1〵〳Newline〵selected_for {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__The_smart_code_〳0〵〳Newline〵depends_on_the_code_〳1〵〳Newlin" +
                        "e〵selected_for", resourceCulture);
            }
        }
        
        public static string ManagerViewModelBase__The_smart_codes_〳0〵〳Newline〵depend_on_the_code_〳1〵〳Newline〵selected_for {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__The_smart_codes_〳0〵〳Newline〵depend_on_the_code_〳1〵〳Newl" +
                        "ine〵sele", resourceCulture);
            }
        }
        
        public static string MarginCodingControl__Click_to_create_coding_with_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("MarginCodingControl__Click_to_create_coding_with_〳0〵〳Period〵", resourceCulture);
            }
        }
    }
}
