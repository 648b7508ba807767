#pragma warning disable 1591

namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {
        
        public static string SplitCodeControl__Copy_comments {
            get {
                return ResourceManager.GetString("SplitCodeControl__Copy_comments", resourceCulture);
            }
        }
        
        public static string SplitCodeControl__Copy_Links {
            get {
                return ResourceManager.GetString("SplitCodeControl__Copy_Links", resourceCulture);
            }
        }
        
        public static string SplitCodeControl__Mutually_exclusive {
            get {
                return ResourceManager.GetString("SplitCodeControl__Mutually_exclusive", resourceCulture);
            }
        }
        
        public static string SplitCodeControl__Select_one_quotation_to_display_a_preview〳Period〵 {
            get {
                return ResourceManager.GetString("SplitCodeControl__Select_one_quotation_to_display_a_preview〳Period〵", resourceCulture);
            }
        }
        
        public static string SplitCodeNewCodesValidationService_InvalidSplitCodeTagNameError_DuplicateSplitCodeTagNameError_UndecidedSplitCodeTagNameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_and_cannot_be_used {
            get {
                return ResourceManager.GetString("SplitCodeNewCodesValidationService_InvalidSplitCodeTagNameError_DuplicateSplitCodeTagNam" +
                        "eError_UndecidedSplitCodeTagNameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_and_canno" +
                        "t_be_used", resourceCulture);
            }
        }
        
        public static string SplitCodeServiceImplementation__〳0〵_quotations_have_no_remaining_codings〳Period〵_Would_you_like {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__0_quotations_have_no_remaining_codings_Period_Would_yo" +
                        "u_like", resourceCulture);
            }
        }
        
        public static string SplitCodeServiceImplementation__Code_Split {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Code_Split", resourceCulture);
            }
        }
        
        public static string SplitCodeServiceImplementation__Delete_Original_Code {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Delete_Original_Code", resourceCulture);
            }
        }
        
        public static string SplitCodeServiceImplementation__Quotation_〳0〵_has_no_remaining_codings〳Period〵_Would_you_like {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Quotation_0_has_no_remaining_codings_Period_Would_you_l" +
                        "ike", resourceCulture);
            }
        }
        
        public static string SplitCodeServiceImplementation__The_original_code_is_no_longer_assigned_to_any {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__The_original_code_is_no_longer_assigned_to_any", resourceCulture);
            }
        }
        
        public static string SplitCodeViewModel__Press_the_space_key_to_toggle_whether_the_selected {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Press_the_space_key_to_toggle_whether_the_selected", resourceCulture);
            }
        }
        
        public static string SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_one {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_one", resourceCulture);
            }
        }
        
        public static string SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_subcodes〳Period〵 {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_subcodes〳Period〵", resourceCulture);
            }
        }
        
        public static string SplitCodeViewModel__Undecided {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Undecided", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Check_the_above_option_to_store_data_in_a {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Check_the_above_option_to_store_data_in_a", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Check_this_option_if_any_data_〳ParenOpen〵quotations〳Comma〵_codes〳Comma〵_codings〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Check_this_option_if_any_data_〳ParenOpen〵quotations〳Comma〵_codes〳Comma〵_c" +
                        "odings〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Create_〳QuotOpen〵SAVE_OUTFILE〳QuotClose〵_instruction〳Period〵_Use_the_SPSS_job_file {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_〳QuotOpen〵SAVE_OUTFILE〳QuotClose〵_instruction〳Period〵_Use_the_SPSS_" +
                        "job_file", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Create_a_fresh_data_file_during_next_run {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_a_fresh_data_file_during_next_run", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Create_task_section_〳ParenOpen〵〳QuotOpen〵SELECT_IF〳QuotClose〵_and_〳QuotOpen〵DESCRIPTIVES〳QuotClose〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_task_section_〳ParenOpen〵〳QuotOpen〵SELECT_IF〳QuotClose〵_and_〳QuotOpen〵DESCRIPTIVE" +
                        "S〳QuotClose〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Export_target〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Export_target〳Colon〵", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__File〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__File〳Colon〵", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Include_quotation_author {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Include_quotation_author", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__SPSS_Job_File_〳ParenOpen〵〳Asterisk〵〳Period〵sps〳ParenClose〵_〳Asterisk〵〳Period〵sps_All_files_〳ParenOpen〵〳Asterisk〵〳Period〵〳Asterisk〵〳ParenClose〵_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__SPSS_Job_File_〳ParenOpen〵〳Asterisk〵〳Period〵sps〳ParenClose〵_〳Asterisk〵〳Period〵sps_All_" +
                        "files_〳ParenOpen〵〳Asterisk〵〳Period〵〳Asterisk〵〳ParenClose〵_〳Asterisk〵〳Period〵〳Asterisk〵", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__SPSS_Output_File_Name {
            get {
                return ResourceManager.GetString("SPSSExportDialog__SPSS_Output_File_Name", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__The_value_separator_is_a_〳ParenOpen〵single〳ParenClose〵_character_used_to {
            get {
                return ResourceManager.GetString("SPSSExportDialog__The_value_separator_is_a_〳ParenOpen〵single〳ParenClose〵_character_used_to", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Use_separate_data_file {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Use_separate_data_file", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Value_separator〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Value_separator〳Colon〵", resourceCulture);
            }
        }
        
        public static string SPSSExportGenerator__Write_Data_Matrix {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__Write_Data_Matrix", resourceCulture);
            }
        }
        
        public static string SPSSExportGenerator__Write_Variables {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__Write_Variables", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__Create_Link_Source {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Create_Link_Source", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__Create_Link_Target {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Create_Link_Target", resourceCulture);
            }
        }
        
        public static string StandardDocumentBusinessLogic__Quotation_marked_as_Source {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Quotation_marked_as_Source", resourceCulture);
            }
        }
        
        public static string StartupErrorsDialog__ATLASti_experienced_an_error_during_startup〳Period〵 {
            get {
                return ResourceManager.GetString("StartupErrorsDialog__ATLASti_experienced_an_error_during_startup〳Period〵", resourceCulture);
            }
        }
        
        public static string StartupLicensingUserInterface__Log_Out_and_Exit {
            get {
                return ResourceManager.GetString("StartupLicensingUserInterface__Log_Out_and_Exit", resourceCulture);
            }
        }
        
        public static string StartupLicensingUserInterface__Start_Limited_Mode {
            get {
                return ResourceManager.GetString("StartupLicensingUserInterface__Start_Limited_Mode", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Add_with_new_name {
            get {
                return ResourceManager.GetString("StopwordListEditor__Add_with_new_name", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Create_New_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Create_New_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Delete_Go_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Go_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Delete_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Delete_Stop_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Stop_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Delete_Word {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Word", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Disable_All {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_All", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Disable_Selected {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_Selected", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Disable_Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_Words", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Do_not_import_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Do_not_import_lists", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Duplicate_Go_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_Go_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Duplicate_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Duplicate_Stop_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_Stop_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Enable_All {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_All", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Enable_Selected {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_Selected", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Enable_Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_Words", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Export_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Export_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Go_List_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Deleted", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Go_List_Duplicated {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Duplicated", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Go_List_Export {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Export", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Go_List_Export_Completed {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Export_Completed", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Import_Lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Import_Lists", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Merge_list_contents {
            get {
                return ResourceManager.GetString("StopwordListEditor__Merge_list_contents", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__New_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__New_Stop_or_Go_List_Created {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_Stop_or_Go_List_Created", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__New_Word {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_Word", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Override_existing_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Override_existing_lists", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Regex {
            get {
                return ResourceManager.GetString("StopwordListEditor__Regex", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Selected_Words_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Selected_Words_Deleted", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Specify_operations_for_the_stop_or_go_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Specify_operations_for_the_stop_or_go_lists", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_and_Go_Lists_Import {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_and_Go_Lists_Import", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_and_Go_Lists_Imported {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_and_Go_Lists_Imported", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_Go_List_cannot_be_imported {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_Go_List_cannot_be_imported", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_List_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Deleted", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_List_Duplicated {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Duplicated", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_List_Export {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Export", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_List_Export_Completed {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Export_Completed", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Stop_or_go_list_already_exists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_or_go_list_already_exists", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Text_file_with_stop_list {
            get {
                return ResourceManager.GetString("StopwordListEditor__Text_file_with_stop_list", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__The_file_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_imported_as_it_does {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_file_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_imported_as_it_does", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__The_following_files_cannot_be_imported_as_they_do {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_following_files_cannot_be_imported_as_they_do", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__The_stop_or_go_list〳Colon〵〳Newline〵〳0〵〳Newline〵already_exists_in_the_project {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_stop_or_go_list_Colon_Newline_0_Newline_already_exists_in_the_pr" +
                        "oject", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Words_Disabled {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words_Disabled", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Words_Enabled {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words_Enabled", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__Words〳Colon〵 {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words〳Colon〵", resourceCulture);
            }
        }
        
        public static string SummaryControl__〳0〵_coding〳ParenOpen〵s〳ParenClose〵_created〳Period〵 {
            get {
                return ResourceManager.GetString("SummaryControl__0_coding_ParenOpen_s_ParenClose_created_Period", resourceCulture);
            }
        }
        
        public static string SummaryControl__Codings_successfully_created {
            get {
                return ResourceManager.GetString("SummaryControl__Codings_successfully_created", resourceCulture);
            }
        }
        
        public static string SummaryMatchesViewModel__All_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SummaryMatchesViewModel__All_ParenOpen_0_ParenClose_", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageView__to〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageView__to〳Colon〵", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__Copy_current_library_from〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__Copy_current_library_from〳Colon〵", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageViewModel__Move_current_library_from〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__Move_current_library_from〳Colon〵", resourceCulture);
            }
        }
        
        public static string SummaryNewLibraryPageView__Create_new_empty_library〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__Create_new_empty_library〳Colon〵", resourceCulture);
            }
        }
        
        public static string SummaryOpenLibraryPageView__Switch_to_library〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__Switch_to_library〳Colon〵", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__contains {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__contains", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__does_not_contain {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__does_not_contain", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__is {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__is_empty {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_empty", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__is_not {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__is_not_empty {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not_empty", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__is_not_same_date {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not_same_date", resourceCulture);
            }
        }
        
        public static string SurveyAnswerOperator__is_same_date {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_same_date", resourceCulture);
            }
        }
        
        public static string SurveyAnswersRegion__Answer_filter〳Colon〵_Conditions_hidden_but_still_applied_to_the {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__Answer_filter〳Colon〵_Conditions_hidden_but_still_applied_to_the", resourceCulture);
            }
        }
        
        public static string SurveyAnswersRegion__Answer_filter〳Colon〵_Pick_a_question_to_test_an_answer {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__Answer_filter〳Colon〵_Pick_a_question_to_test_an_answer", resourceCulture);
            }
        }
        
        public static string SurveyAnswersRegion__participants {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__participants", resourceCulture);
            }
        }
        
        public static string SurveyDocumentToolbarTemplates__Codes_for_Cases_and_Closed_Questions {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Codes_for_Cases_and_Closed_Questions", resourceCulture);
            }
        }
        
        public static string SurveyDocumentToolbarTemplates__Codes_for_Open〳Hyphen〵Ended_Questions {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Codes_for_Open〳Hyphen〵Ended_Questions", resourceCulture);
            }
        }
        
        public static string SurveyDocumentToolbarTemplates__Single_Participant {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Single_Participant", resourceCulture);
            }
        }
        
        public static string SurveyDocumentToolbarTemplates__Transpose {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Transpose", resourceCulture);
            }
        }
        
        public static string SurveyFilterControl__Reset_Filter {
            get {
                return ResourceManager.GetString("SurveyFilterControl__Reset_Filter", resourceCulture);
            }
        }
        
        public static string SurveyImportAction__Codes_from_Survey {
            get {
                return ResourceManager.GetString("SurveyImportAction__Codes_from_Survey", resourceCulture);
            }
        }
        
        public static string SurveyImportAction__Process_Cases {
            get {
                return ResourceManager.GetString("SurveyImportAction__Process_Cases", resourceCulture);
            }
        }
        
        public static string SurveyImportAction__Saving_Cases {
            get {
                return ResourceManager.GetString("SurveyImportAction__Saving_Cases", resourceCulture);
            }
        }
        
        public static string SurveyImportAction__Survey_questions {
            get {
                return ResourceManager.GetString("SurveyImportAction__Survey_questions", resourceCulture);
            }
        }
        
        public static string SurveyImportDialog__Answer_Separator〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Answer_Separator〳Colon〵", resourceCulture);
            }
        }
        
        public static string SurveyImportDialog__Body {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Body", resourceCulture);
            }
        }
        
        public static string SurveyImportDialog__Body_Row〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Body_Row〳Colon〵", resourceCulture);
            }
        }
        
        public static string SurveyImportDialog__Column_Types {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Column_Types", resourceCulture);
            }
        }
        
        public static string SurveyImportDialog__Header {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Header", resourceCulture);
            }
        }
        
        public static string SurveyImportDialog__Header_Rows〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Header_Rows〳Colon〵", resourceCulture);
            }
        }
        
        public static string SurveyImportDialogViewModel__CODED_DOCUMENT_CONTENT {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__CODED_DOCUMENT_CONTENT", resourceCulture);
            }
        }
        
        public static string SurveyImportDialogViewModel__DOCUMENT_ATTRIBUTES {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__DOCUMENT_ATTRIBUTES", resourceCulture);
            }
        }
        
        public static string SurveyImportDialogViewModel__DOCUMENT_GROUPS {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__DOCUMENT_GROUPS", resourceCulture);
            }
        }
        
        public static string SurveyIportCSVDialog__Choose_a_field_delimiter_to_separate_values〳Period〵 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__Choose_a_field_delimiter_to_separate_values〳Period〵", resourceCulture);
            }
        }
        
        public static string SurveyIportCSVDialog__Recommended_by_analyzing_input_file〳Colon〵_semicolon_〳ParenOpen〵_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__Recommended_by_analyzing_input_file_Colon_semicolon_ParenOpen_Pare" +
                        "nClose_", resourceCulture);
            }
        }
        
        public static string SurveyParticipantFilter__〳0〵_of_〳1〵 {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__ParenOpen_0_of_1_ParenClose_", resourceCulture);
            }
        }
        
        public static string SurveyParticipantFilter__No_Participants {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__No_Participants", resourceCulture);
            }
        }
        
        public static string SurveyParticipantFilter__Participants_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__Participants_ParenOpen_0_of_1_ParenClose_", resourceCulture);
            }
        }
        
        public static string SurveyParticipantsRegion__All_Participants {
            get {
                return ResourceManager.GetString("SurveyParticipantsRegion__All_Participants", resourceCulture);
            }
        }
        
        public static string SurveyQuestionFilter__No_Questions {
            get {
                return ResourceManager.GetString("SurveyQuestionFilter__No_Questions", resourceCulture);
            }
        }
        
        public static string SurveyQuestionFilter__Questions_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyQuestionFilter__Questions_ParenOpen_0_of_1_ParenClose_", resourceCulture);
            }
        }
        
        public static string SurveyQuestionsRegion__All_Questions {
            get {
                return ResourceManager.GetString("SurveyQuestionsRegion__All_Questions", resourceCulture);
            }
        }
        
        public static string SurveyQuestionsRegion__Show_closed_questions {
            get {
                return ResourceManager.GetString("SurveyQuestionsRegion__Show_closed_questions", resourceCulture);
            }
        }
        
        public static string SurveyQuestionTest__Cannot_determine_the_date〳Period〵_Please_use_the_currently_set {
            get {
                return ResourceManager.GetString("SurveyQuestionTest__Cannot_determine_the_date〳Period〵_Please_use_the_currently_set", resourceCulture);
            }
        }
        
        public static string SurveyQuestionTest__Cannot_determine_the_number〳Period〵_Please_use_the_currently_set {
            get {
                return ResourceManager.GetString("SurveyQuestionTest__Cannot_determine_the_number〳Period〵_Please_use_the_currently_set", resourceCulture);
            }
        }
        
        public static string SwitchCurrentUserDialogClient__No_user_selected〳Period〵_Please_select_a_user〳Period〵 {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__No_user_selected_Period_Please_select_a_user_Period_", resourceCulture);
            }
        }
        
        public static string SwitchCurrentUserDialogClient__The_root_user_is_a_special_system_user〳Period〵_It {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__The_root_user_is_a_special_system_user〳Period〵_It", resourceCulture);
            }
        }
        
        public static string SwitchUserDialog__Set_the_author_to_be_listed_for_subsequent_changes {
            get {
                return ResourceManager.GetString("SwitchUserDialog__Set_the_author_to_be_listed_for_subsequent_changes", resourceCulture);
            }
        }
        
        public static string SymmetricLinkPointlessReverseWarning__Symmetric_links_are_immune_to_reversing〳Period〵 {
            get {
                return ResourceManager.GetString("SymmetricLinkPointlessReverseWarning__Symmetric_links_are_immune_to_reversing〳Period〵", resourceCulture);
            }
        }
        
        public static string TagContextMenu__The_smart_code_〳0〵_depends_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("TagContextMenu__The_smart_code_ParenOpen_0_ParenClose_depends_on_the_code_ParenOpen_1_P" +
                        "arenClose_", resourceCulture);
            }
        }
        
        public static string TagContextMenu__The_smart_codes_〳0〵_depend_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("TagContextMenu__The_smart_codes_ParenOpen_0_ParenClose_depend_on_the_code_ParenOpen_1_P" +
                        "arenClose_", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Absolute_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Absolute_Frequencies", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Binary {
            get {
                return ResourceManager.GetString("TagDocumentTable__Binary", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Choose_codes_or_code_groups_in_combination_with_documents {
            get {
                return ResourceManager.GetString("TagDocumentTable__Choose_codes_or_code_groups_in_combination_with_documents", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Click_a_cell_in_the_table_or_on_a {
            get {
                return ResourceManager.GetString("TagDocumentTable__Click_a_cell_in_the_table_or_on_a", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Code_Document_Report {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code_Document_Report", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Code〳Hyphen〵Document_Bar_Chart {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code〳Hyphen〵Document_Bar_Chart", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Column_Totals {
            get {
                return ResourceManager.GetString("TagDocumentTable__Column_Totals", resourceCulture);
            }
        }
    }
}
