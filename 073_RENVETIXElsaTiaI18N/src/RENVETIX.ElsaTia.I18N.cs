namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    public partial class UiStrings_fr {
        
        /// <summary>
        ///   Looks up a localized string similar to Rapid Insights.
        /// </summary>
        public static string SplashScreen__Rapid_Insights {
            get {
                return ResourceManager.GetString("SplashScreen__Rapid_Insights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simplify your qualitative analysis and extract crucial information swiftly..
        /// </summary>
        public static string SplashScreen__Simplify_your_qualitative_analysis_and_extract_crucial_information_swiftly {
            get {
                return ResourceManager.GetString("SplashScreen__Simplify_your_qualitative_analysis_and_extract_crucial_information_swiftly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Streamlined Efficiency.
        /// </summary>
        public static string SplashScreen__Streamlined_Efficiency {
            get {
                return ResourceManager.GetString("SplashScreen__Streamlined_Efficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn your research data into eye–opening summaries with the Smart Summary co–pilot that works in concert with ATLAS.ti analysis..
        /// </summary>
        public static string SplashScreen__Turn_your_research_data_into_eye〳Hyphen〵opening_summaries_with_the {
            get {
                return ResourceManager.GetString("SplashScreen__Turn_your_research_data_into_eye〳Hyphen〵opening_summaries_with_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy comments.
        /// </summary>
        public static string SplitCodeControl__Copy_comments {
            get {
                return ResourceManager.GetString("SplitCodeControl__Copy_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy links.
        /// </summary>
        public static string SplitCodeControl__Copy_Links {
            get {
                return ResourceManager.GetString("SplitCodeControl__Copy_Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mutually exclusive.
        /// </summary>
        public static string SplitCodeControl__Mutually_exclusive {
            get {
                return ResourceManager.GetString("SplitCodeControl__Mutually_exclusive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select one quotation to display a preview..
        /// </summary>
        public static string SplitCodeControl__Select_one_quotation_to_display_a_preview〳Period〵 {
            get {
                return ResourceManager.GetString("SplitCodeControl__Select_one_quotation_to_display_a_preview〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The name &quot;〳0〵&quot; is reserved and cannot be used.
        /// </summary>
        public static string SplitCodeNewCodesValidationService_InvalidSplitCodeTagNameError_DuplicateSplitCodeTagNameError_UndecidedSplitCodeTagNameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_and_cannot_be_used {
            get {
                return ResourceManager.GetString("SplitCodeNewCodesValidationService_InvalidSplitCodeTagNameError_DuplicateSplitCodeTag" +
                        "NameError_UndecidedSplitCodeTagNameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_an" +
                        "d_cannot_be_used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 quotations have no remaining codings. Would you like to delete them?.
        /// </summary>
        public static string SplitCodeServiceImplementation__〳0〵_quotations_have_no_remaining_codings〳Period〵_Would_you_like {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__〳0〵_quotations_have_no_remaining_codings〳Period〵_Would_" +
                        "you_like", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Split.
        /// </summary>
        public static string SplitCodeServiceImplementation__Code_Split {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Code_Split", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Original Code.
        /// </summary>
        public static string SplitCodeServiceImplementation__Delete_Original_Code {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Delete_Original_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotation 〳0〵 has no remaining codings. Would you like to delete it?.
        /// </summary>
        public static string SplitCodeServiceImplementation__Quotation_〳0〵_has_no_remaining_codings〳Period〵_Would_you_like {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Quotation_〳0〵_has_no_remaining_codings〳Period〵_Would_y" +
                        "ou_like", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The original code is no longer assigned to any quotations. Would you like to delete it?.
        /// </summary>
        public static string SplitCodeServiceImplementation__The_original_code_is_no_longer_assigned_to_any {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__The_original_code_is_no_longer_assigned_to_any", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Press the space key to toggle whether the selected quotation provides positive or negative evidence for the current code..
        /// </summary>
        public static string SplitCodeViewModel__Press_the_space_key_to_toggle_whether_the_selected {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Press_the_space_key_to_toggle_whether_the_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split codes by copying or moving codes to one (or more) mutually exclusive subcodes..
        /// </summary>
        public static string SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_one {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_one", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split codes by copying or moving codes to subcodes..
        /// </summary>
        public static string SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_subcodes〳Period〵 {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_subcodes〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undecided.
        /// </summary>
        public static string SplitCodeViewModel__Undecided {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Undecided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check the above option to store your data in a size-optimized binary .sav file..
        /// </summary>
        public static string SPSSExportDialog__Check_the_above_option_to_store_data_in_a {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Check_the_above_option_to_store_data_in_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check this option if any data („quotations, codes, codings”) contains values that should not be processed in SPSS. The source data for these values will be trimmed at the beginning of the vn_value column..
        /// </summary>
        public static string SPSSExportDialog__Check_this_option_if_any_data_〳ParenOpen〵quotations〳Comma〵_codes〳Comma〵_codings〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Check_this_option_if_any_data_〳ParenOpen〵quotations〳Comma〵_codes〳Comma〵_codings〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create &quot;SAVE OUTFILE&quot; instruction. Use the SPSS job file to counteract automatic optimization of data types..
        /// </summary>
        public static string SPSSExportDialog__Create_〳QuotOpen〵SAVE_OUTFILE〳QuotClose〵_instruction〳Period〵_Use_the_SPSS_job_file {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_〳QuotOpen〵SAVE_OUTFILE〳QuotClose〵_instruction〳Period〵_Use_t" +
                        "he_SPSS_job_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fresh data file.
        /// </summary>
        public static string SPSSExportDialog__Create_a_fresh_data_file_during_next_run {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_a_fresh_data_file_during_next_run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create task section (&quot;SELECT IF&quot; and &quot;DESCRIPTIVES&quot;).
        /// </summary>
        public static string SPSSExportDialog__Create_task_section_〳ParenOpen〵〳QuotOpen〵SELECT_IF〳QuotClose〵_and_〳QuotOpen〵DESCRIPTIVES〳QuotClose〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_task_section_〳ParenOpen〵〳QuotOpen〵SELECT_IF〳QuotClose〵_and_〳" +
                        "QuotOpen〵DESCRIPTIVES〳QuotClose〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export target.
        /// </summary>
        public static string SPSSExportDialog__Export_target〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Export_target〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string SPSSExportDialog__File〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__File〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include quotation author.
        /// </summary>
        public static string SPSSExportDialog__Include_quotation_author {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Include_quotation_author", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPSS Job File (*.sps)|*.sps|All files (*.*)|*.*.
        /// </summary>
        public static string SPSSExportDialog__SPSS_Job_File_〳ParenOpen〵〳Asterisk〵〳Period〵sps〳ParenClose〵_〳Asterisk〵〳Period〵sps_All_files_〳ParenOpen〵〳Asterisk〵〳Period〵〳Asterisk〵〳ParenClose〵_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__SPSS_Job_File_〳ParenOpen〵〳Asterisk〵〳Period〵sps〳ParenClose〵_〳Asterisk〵〳" +
                        "Period〵sps_All_files_〳ParenOpen〵〳Asterisk〵〳Period〵〳Asterisk〵〳ParenClose〵_〳Asterisk〵〳Period〵〳A" +
                        "sterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPSS Export Output Files.
        /// </summary>
        public static string SPSSExportDialog__SPSS_Output_File_Name {
            get {
                return ResourceManager.GetString("SPSSExportDialog__SPSS_Output_File_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value separator is a (single) character used to distinguish elements of an array..
        /// </summary>
        public static string SPSSExportDialog__The_value_separator_is_a_〳ParenOpen〵single〳ParenClose〵_character_used_to {
            get {
                return ResourceManager.GetString("SPSSExportDialog__The_value_separator_is_a_〳ParenOpen〵single〳ParenClose〵_character_used_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use separate data file.
        /// </summary>
        public static string SPSSExportDialog__Use_separate_data_file {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Use_separate_data_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value separator.
        /// </summary>
        public static string SPSSExportDialog__Value_separator〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Value_separator〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Matrix.
        /// </summary>
        public static string SPSSExportGenerator__Write_Data_Matrix {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__Write_Data_Matrix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variables.
        /// </summary>
        public static string SPSSExportGenerator__Write_Variables {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__Write_Variables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Link Source.
        /// </summary>
        public static string StandardDocumentBusinessLogic__Create_Link_Source {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Create_Link_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Link Target.
        /// </summary>
        public static string StandardDocumentBusinessLogic__Create_Link_Target {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Create_Link_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotation marked as Source.
        /// </summary>
        public static string StandardDocumentBusinessLogic__Quotation_marked_as_Source {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Quotation_marked_as_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti experienced an error during startup..
        /// </summary>
        public static string StartupErrorsDialog__ElsaTia_experienced_an_error_during_startup〳Period〵 {
            get {
                return ResourceManager.GetString("StartupErrorsDialog__ElsaTia_experienced_an_error_during_startup〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Out and Exit.
        /// </summary>
        public static string StartupLicensingUserInterface__Log_Out_and_Exit {
            get {
                return ResourceManager.GetString("StartupLicensingUserInterface__Log_Out_and_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Limited Mode.
        /// </summary>
        public static string StartupLicensingUserInterface__Start_Limited_Mode {
            get {
                return ResourceManager.GetString("StartupLicensingUserInterface__Start_Limited_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add with new name.
        /// </summary>
        public static string StopwordListEditor__Add_with_new_name {
            get {
                return ResourceManager.GetString("StopwordListEditor__Add_with_new_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New List.
        /// </summary>
        public static string StopwordListEditor__Create_New_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Create_New_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Go List.
        /// </summary>
        public static string StopwordListEditor__Delete_Go_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete List.
        /// </summary>
        public static string StopwordListEditor__Delete_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Stop List.
        /// </summary>
        public static string StopwordListEditor__Delete_Stop_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Stop_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Word.
        /// </summary>
        public static string StopwordListEditor__Delete_Word {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable All.
        /// </summary>
        public static string StopwordListEditor__Disable_All {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Selected.
        /// </summary>
        public static string StopwordListEditor__Disable_Selected {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_Selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Words.
        /// </summary>
        public static string StopwordListEditor__Disable_Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Lists to Import.
        /// </summary>
        public static string StopwordListEditor__Do_not_import_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Do_not_import_lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Go List.
        /// </summary>
        public static string StopwordListEditor__Duplicate_Go_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate List.
        /// </summary>
        public static string StopwordListEditor__Duplicate_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Stop List.
        /// </summary>
        public static string StopwordListEditor__Duplicate_Stop_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_Stop_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable All.
        /// </summary>
        public static string StopwordListEditor__Enable_All {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Selected.
        /// </summary>
        public static string StopwordListEditor__Enable_Selected {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_Selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Words.
        /// </summary>
        public static string StopwordListEditor__Enable_Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export List.
        /// </summary>
        public static string StopwordListEditor__Export_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Export_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go List Deleted.
        /// </summary>
        public static string StopwordListEditor__Go_List_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go List Duplicated.
        /// </summary>
        public static string StopwordListEditor__Go_List_Duplicated {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Go List.
        /// </summary>
        public static string StopwordListEditor__Go_List_Export {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go List Export Completed.
        /// </summary>
        public static string StopwordListEditor__Go_List_Export_Completed {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Lists.
        /// </summary>
        public static string StopwordListEditor__Import_Lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Import_Lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge list contents.
        /// </summary>
        public static string StopwordListEditor__Merge_list_contents {
            get {
                return ResourceManager.GetString("StopwordListEditor__Merge_list_contents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New List.
        /// </summary>
        public static string StopwordListEditor__New_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Stop or Go List Created.
        /// </summary>
        public static string StopwordListEditor__New_Stop_or_Go_List_Created {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_Stop_or_Go_List_Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Word.
        /// </summary>
        public static string StopwordListEditor__New_Word {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_Word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Override existing lists.
        /// </summary>
        public static string StopwordListEditor__Override_existing_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Override_existing_lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regex.
        /// </summary>
        public static string StopwordListEditor__Regex {
            get {
                return ResourceManager.GetString("StopwordListEditor__Regex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Words Deleted.
        /// </summary>
        public static string StopwordListEditor__Selected_Words_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Selected_Words_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specify operations for the imported stop or go lists:.
        /// </summary>
        public static string StopwordListEditor__Specify_operations_for_the_stop_or_go_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Specify_operations_for_the_stop_or_go_lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Stop and Go Lists.
        /// </summary>
        public static string StopwordListEditor__Stop_and_Go_Lists_Import {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_and_Go_Lists_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop and Go Lists Imported.
        /// </summary>
        public static string StopwordListEditor__Stop_and_Go_Lists_Imported {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_and_Go_Lists_Imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop/Go List Cannot Be Imported.
        /// </summary>
        public static string StopwordListEditor__Stop_Go_List_cannot_be_imported {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_Go_List_cannot_be_imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop List Deleted.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop List Duplicated.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Duplicated {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Stop List.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Export {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop List Export Completed.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Export_Completed {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop or Go List Already Exists.
        /// </summary>
        public static string StopwordListEditor__Stop_or_go_list_already_exists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_or_go_list_already_exists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text file with stop list (*.txt)|*.txt.
        /// </summary>
        public static string StopwordListEditor__Text_file_with_stop_list {
            get {
                return ResourceManager.GetString("StopwordListEditor__Text_file_with_stop_list", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file &quot;〳0〵&quot; cannot be imported as it does not contain any valid words. The file contains the following words: {〳1〵}.
        /// </summary>
        public static string StopwordListEditor__The_file_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_imported_as_it_does {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_file_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_imported_as_it_does", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following files cannot be imported as they do not contain any valid words:
        ///{0}.
        /// </summary>
        public static string StopwordListEditor__The_following_files_cannot_be_imported_as_they_do {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_following_files_cannot_be_imported_as_they_do", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The stop or go list:(Newline)〳0〵(Newline)(Newline)already exists in the project. Would you like to replace that list with the one being imported? The resulting list will contain the new words plus any ones that are not duplicated..
        /// </summary>
        public static string StopwordListEditor__The_stop_or_go_list〳Colon〵〳Newline〵〳0〵〳Newline〵already_exists_in_the_project {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_stop_or_go_list〳Colon〵〳Newline〵〳0〵〳Newline〵already_exists_in_the_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Words Disabled.
        /// </summary>
        public static string StopwordListEditor__Words_Disabled {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Words Enabled.
        /// </summary>
        public static string StopwordListEditor__Words_Enabled {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words_Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Words.
        /// </summary>
        public static string StopwordListEditor__Words〳Colon〵 {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 coding(s) created..
        /// </summary>
        public static string SummaryControl__〳0〵_coding〳ParenOpen〵s〳ParenClose〵_created〳Period〵 {
            get {
                return ResourceManager.GetString("SummaryControl__〳0〵_coding〳ParenOpen〵s〳ParenClose〵_created〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codings Successfully Created.
        /// </summary>
        public static string SummaryControl__Codings_successfully_created {
            get {
                return ResourceManager.GetString("SummaryControl__Codings_successfully_created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All (〳0〵).
        /// </summary>
        public static string SummaryMatchesViewModel__All_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SummaryMatchesViewModel__All_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to to:.
        /// </summary>
        public static string SummaryMoveLibraryPageView__to〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageView__to〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy current library from:.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__Copy_current_library_from〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__Copy_current_library_from〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move current library from:.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__Move_current_library_from〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__Move_current_library_from〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new empty library:.
        /// </summary>
        public static string SummaryNewLibraryPageView__Create_new_empty_library〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__Create_new_empty_library〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch to library:.
        /// </summary>
        public static string SummaryOpenLibraryPageView__Switch_to_library〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__Switch_to_library〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to contains.
        /// </summary>
        public static string SurveyAnswerOperator__contains {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__contains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to does not contain.
        /// </summary>
        public static string SurveyAnswerOperator__does_not_contain {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__does_not_contain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is.
        /// </summary>
        public static string SurveyAnswerOperator__is {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is empty.
        /// </summary>
        public static string SurveyAnswerOperator__is_empty {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is not.
        /// </summary>
        public static string SurveyAnswerOperator__is_not {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is not empty.
        /// </summary>
        public static string SurveyAnswerOperator__is_not_empty {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is not same date.
        /// </summary>
        public static string SurveyAnswerOperator__is_not_same_date {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not_same_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is same date.
        /// </summary>
        public static string SurveyAnswerOperator__is_same_date {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_same_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Answer filter: Conditions hidden but still applied to the answers filter, click to view conditions.
        /// </summary>
        public static string SurveyAnswersRegion__Answer_filter〳Colon〵_Conditions_hidden_but_still_applied_to_the {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__Answer_filter〳Colon〵_Conditions_hidden_but_still_applied_to_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Answer filter: Pick a question to test an answer..
        /// </summary>
        public static string SurveyAnswersRegion__Answer_filter〳Colon〵_Pick_a_question_to_test_an_answer {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__Answer_filter〳Colon〵_Pick_a_question_to_test_an_answer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to participants.
        /// </summary>
        public static string SurveyAnswersRegion__participants {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes for Cases and Closed Questions.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Codes_for_Cases_and_Closed_Questions {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Codes_for_Cases_and_Closed_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes for Open–Ended Questions.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Codes_for_Open〳Hyphen〵Ended_Questions {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Codes_for_Open〳Hyphen〵Ended_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single Participant.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Single_Participant {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Single_Participant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transpose.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Transpose {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Transpose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Filter.
        /// </summary>
        public static string SurveyFilterControl__Reset_Filter {
            get {
                return ResourceManager.GetString("SurveyFilterControl__Reset_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3/3 Codes from Survey.
        /// </summary>
        public static string SurveyImportAction__Codes_from_Survey {
            get {
                return ResourceManager.GetString("SurveyImportAction__Codes_from_Survey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3/3 Process Cases.
        /// </summary>
        public static string SurveyImportAction__Process_Cases {
            get {
                return ResourceManager.GetString("SurveyImportAction__Process_Cases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3/3 Saving Cases.
        /// </summary>
        public static string SurveyImportAction__Saving_Cases {
            get {
                return ResourceManager.GetString("SurveyImportAction__Saving_Cases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2/3 Survey Questions.
        /// </summary>
        public static string SurveyImportAction__Survey_questions {
            get {
                return ResourceManager.GetString("SurveyImportAction__Survey_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Answer Separator:.
        /// </summary>
        public static string SurveyImportDialog__Answer_Separator〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Answer_Separator〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body.
        /// </summary>
        public static string SurveyImportDialog__Body {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Row:.
        /// </summary>
        public static string SurveyImportDialog__Body_Row〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Body_Row〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column Types.
        /// </summary>
        public static string SurveyImportDialog__Column_Types {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Column_Types", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header.
        /// </summary>
        public static string SurveyImportDialog__Header {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header Rows:.
        /// </summary>
        public static string SurveyImportDialog__Header_Rows〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Header_Rows〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survey answer is imported as linked documents and will be displayed in the Data explorer..
        /// </summary>
        public static string SurveyImportDialogViewModel__CODED_DOCUMENT_CONTENT {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__CODED_DOCUMENT_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survey answer is imported as document attribute and can be accessed from the Documents explorer..
        /// </summary>
        public static string SurveyImportDialogViewModel__DOCUMENT_ATTRIBUTES {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__DOCUMENT_ATTRIBUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Survey answer is imported to a document group with properties and an inspector view..
        /// </summary>
        public static string SurveyImportDialogViewModel__DOCUMENT_GROUPS {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__DOCUMENT_GROUPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a field delimiter to separate values..
        /// </summary>
        public static string SurveyIportCSVDialog__Choose_a_field_delimiter_to_separate_values〳Period〵 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__Choose_a_field_delimiter_to_separate_values〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recommended by analyzing input file: semicolon (;).
        /// </summary>
        public static string SurveyIportCSVDialog__Recommended_by_analyzing_input_file〳Colon〵_semicolon_〳ParenOpen〵_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__Recommended_by_analyzing_input_file〳Colon〵_semicolon_〳ParenOpen〵_〳" +
                        "ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 of 〳1〵.
        /// </summary>
        public static string SurveyParticipantFilter__〳0〵_of_〳1〵 {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__〳0〵_of_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Participants.
        /// </summary>
        public static string SurveyParticipantFilter__No_Participants {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__No_Participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Participants (〳0〵 of 〳1〵).
        /// </summary>
        public static string SurveyParticipantFilter__Participants_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__Participants_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Participants.
        /// </summary>
        public static string SurveyParticipantsRegion__All_Participants {
            get {
                return ResourceManager.GetString("SurveyParticipantsRegion__All_Participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Questions.
        /// </summary>
        public static string SurveyQuestionFilter__No_Questions {
            get {
                return ResourceManager.GetString("SurveyQuestionFilter__No_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Questions (〳0〵 of 〳1〵).
        /// </summary>
        public static string SurveyQuestionFilter__Questions_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyQuestionFilter__Questions_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Questions.
        /// </summary>
        public static string SurveyQuestionsRegion__All_Questions {
            get {
                return ResourceManager.GetString("SurveyQuestionsRegion__All_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show closed questions.
        /// </summary>
        public static string SurveyQuestionsRegion__Show_closed_questions {
            get {
                return ResourceManager.GetString("SurveyQuestionsRegion__Show_closed_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot determine the date. Please use the currently set date format of {0} or enter one of the available constants..
        /// </summary>
        public static string SurveyQuestionTest__Cannot_determine_the_date〳Period〵_Please_use_the_currently_set {
            get {
                return ResourceManager.GetString("SurveyQuestionTest__Cannot_determine_the_date〳Period〵_Please_use_the_currently_set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot determine the number. Please use the currently set number format of {0} or enter one of the available constants..
        /// </summary>
        public static string SurveyQuestionTest__Cannot_determine_the_number〳Period〵_Please_use_the_currently_set {
            get {
                return ResourceManager.GetString("SurveyQuestionTest__Cannot_determine_the_number〳Period〵_Please_use_the_currently_set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No user selected. Please select a user..
        /// </summary>
        public static string SwitchCurrentUserDialogClient__No_user_selected〳Period〵_Please_select_a_user〳Period〵 {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__No_user_selected〳Period〵_Please_select_a_user〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The &apos;root&apos; user is a special system user. It cannot be used since it does not appear in the collaboration section..
        /// </summary>
        public static string SwitchCurrentUserDialogClient__The_root_user_is_a_special_system_user〳Period〵_It {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__The_root_user_is_a_special_system_user〳Period〵_It", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set the author to be listed for subsequent changes recorded in your open project:.
        /// </summary>
        public static string SwitchUserDialog__Set_the_author_to_be_listed_for_subsequent_changes {
            get {
                return ResourceManager.GetString("SwitchUserDialog__Set_the_author_to_be_listed_for_subsequent_changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symmetric links are immune to reversing..
        /// </summary>
        public static string SymmetricLinkPointlessReverseWarning__Symmetric_links_are_immune_to_reversing〳Period〵 {
            get {
                return ResourceManager.GetString("SymmetricLinkPointlessReverseWarning__Symmetric_links_are_immune_to_reversing〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The smart code &quot;〳0〵&quot; depends on the code &quot;〳1〵&quot;. This dependency has not been taken into account..
        /// </summary>
        public static string TagContextMenu__The_smart_code_〳0〵_depends_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("TagContextMenu__The_smart_code_〳0〵_depends_on_the_code_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The smart codes &quot;〳0〵&quot; depend on the code &quot;〳1〵&quot;. These dependencies have not been taken into account..
        /// </summary>
        public static string TagContextMenu__The_smart_codes_〳0〵_depend_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("TagContextMenu__The_smart_codes_〳0〵_depend_on_the_code_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Absolute Frequencies.
        /// </summary>
        public static string TagDocumentTable__Absolute_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Absolute_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Binary.
        /// </summary>
        public static string TagDocumentTable__Binary {
            get {
                return ResourceManager.GetString("TagDocumentTable__Binary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose codes or code groups in combination with documents..
        /// </summary>
        public static string TagDocumentTable__Choose_codes_or_code_groups_in_combination_with_documents {
            get {
                return ResourceManager.GetString("TagDocumentTable__Choose_codes_or_code_groups_in_combination_with_documents", resourceCulture);
            }
        }
    }
}
