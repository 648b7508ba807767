namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class UiStrings_de {
        
        public static string ChooseActionView__Backup_ATLASti_Project_Library {
            get {
                return ResourceManager.GetString("ChooseActionView__Backup_ATLASti_Project_Library", resourceCulture);
            }
        }
        
        public static string ChooseActionView__Include_auto〳Hyphen〵recovery_versions〳Period〵〳Newline〵ATLASti_copies_project_files_whenever_a_project {
            get {
                return ResourceManager.GetString("ChooseActionView__Include_auto〳Hyphen〵recovery_versions〳Period〵_〳Newline〵ATLASti_copies_project_files_whenever_a_project", resourceCulture);
            }
        }
        
        public static string ChooseActionView__Restore_ATLASti_Project_Library {
            get {
                return ResourceManager.GetString("ChooseActionView__Restore_ATLASti_Project_Library", resourceCulture);
            }
        }
        
        public static string ChooseActionView__Restore_your_ATLASti_projects_from_an_ATLASti_project_library {
            get {
                return ResourceManager.GetString("ChooseActionView__Restore_your_ATLASti_projects_from_an_ATLASti_project_library", resourceCulture);
            }
        }
        
        public static string ChooseActionView__The_ATLASti_project_library_backup_copies_your_ATLASti_projects {
            get {
                return ResourceManager.GetString("ChooseActionView__The_ATLASti_project_library_backup_copies_your_ATLASti_projects", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__Deselect_all {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Deselect_all", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__Match {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Match", resourceCulture);
            }
        }
        
        public static string ChooseCodingControl__Select_matches_to_be_coded〳Period〵_The_suggested_codes_can {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Select_matches_to_be_coded〳Period〵_The_suggested_codes_can", resourceCulture);
            }
        }
        
        public static string CloudViewControlToolTip__〳0〵_Tokens {
            get {
                return ResourceManager.GetString("CloudViewControlToolTip__〳0〵_Tokens", resourceCulture);
            }
        }
        
        public static string CloudViewControlToolTip__Token {
            get {
                return ResourceManager.GetString("CloudViewControlToolTip__Token", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_cannot_be_exported_to_file_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_cannot_be_exported_to_file_〳0〵_〳Period〵", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_Export_Cancelled {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_Export_Completed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Completed", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_Export_Failed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Failed", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_File {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_File", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_Import {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_Import_Cancelled {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Cancelled", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_Import_Completed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Completed", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Codebook_Import_Failed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Failed", resourceCulture);
            }
        }
        
        public static string CodebookHelper__Failed_to_import_Codebook_first_conflict〳Colon〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("CodebookHelper__Failed_to_import_Codebook_first_conflict〳Colon〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        public static string CodeCodeLinkRule__Link_Code_to_Code {
            get {
                return ResourceManager.GetString("CodeCodeLinkRule__Link_Code_to_Code", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Choose_row_and_column_codes〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Choose_row_and_column_codes〳Period〵", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵Occurrence_Report {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵Occurrence_Report", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Bar_Chart {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Bar_Chart", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Codes_in_Rows {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Codes_in_Rows", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Learn_more_about_the_Code_Co〳Hyphen〵occurrence_Analysis {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Learn_more_about_the_Code_Co〳Hyphen〵occurrence_Analysis", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Remove_Empty {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Remove_Empty", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Row_column_quotation_ratio_exceeded〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Row_column_quotation_ratio_exceeded〳Period〵", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Save_Image {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Save_Image", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Settings {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Settings", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Show_Coefficient {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Show_Coefficient", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Show_Count {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Show_Count", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Unable_to_export_the_code_co〳Hyphen〵occurrence_analysis_results_to {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Unable_to_export_the_code_co〳Hyphen〵occurrence_analysis_results_to", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTable__Use_AND_operator {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Use_AND_operator", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Calculated_Cell_〳QuotOpen〵〳0〵〳QuotClose〵_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Calculated_Cell_〳QuotOpen〵〳0〵〳QuotClose〵_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Co〳Hyphen〵Occurrence_Calculation {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Co〳Hyphen〵Occurrence_Calculation", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Co〳Hyphen〵occurrences_of_〳0〵_and_〳1〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Co〳Hyphen〵occurrences_of_〳0〵_and_〳1〵", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Counts_embedded_quotations_as_only_one_hit〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Counts_embedded_quotations_as_only_one_hit〳Period〵", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Graph {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Graph_Export {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Cancelled {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Completed {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Completed", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Failed {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Failed", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Save_Co〳Hyphen〵occurrence_Graph {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Save_Co〳Hyphen〵occurrence_Graph", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Search_Column_Quotations {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Search_Column_Quotations", resourceCulture);
            }
        }
        
        public static string CodeCooccurrenceTableViewModel__Search_Row_Quotations {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Search_Row_Quotations", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__〳0〵_and_〳1〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵_and_〳1〵_frequencies", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵_and_〳2〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵_and_〳2〵_frequencies", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵〳Comma〵_〳2〵_and_〳3〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵〳Comma〵_〳2〵_and_〳3〵_frequencies", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__Absolute_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Absolute_frequency", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__Column〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Column〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__Row〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Row〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        public static string CodeDocumentHeaderInformation__Table〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Table〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__Include_headers {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Include_headers", resourceCulture);
            }
        }
        
        public static string CodeListExportDialog__Open_code_list_in_Excel〳Period〵 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Open_code_list_in_Excel〳Period〵", resourceCulture);
            }
        }
        
        public static string CodesIncludeSmartCodesError__One_or_more_codes_are_smart_codes〳Period〵_Merge_is {
            get {
                return ResourceManager.GetString("CodesIncludeSmartCodesError__One_or_more_codes_are_smart_codes〳Period〵_Merge_is", resourceCulture);
            }
        }
        
        public static string CodingSummary__Analyzed_documents {
            get {
                return ResourceManager.GetString("CodingSummary__Analyzed_documents", resourceCulture);
            }
        }
        
        public static string CodingSummary__Discover_your_results {
            get {
                return ResourceManager.GetString("CodingSummary__Discover_your_results", resourceCulture);
            }
        }
        
        public static string CodingSummary__Newly_coded_quotations {
            get {
                return ResourceManager.GetString("CodingSummary__Newly_coded_quotations", resourceCulture);
            }
        }
        
        public static string CodingSummary__Newly_created_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Newly_created_codes", resourceCulture);
            }
        }
        
        public static string CodingSummary__Top_applied_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Top_applied_codes", resourceCulture);
            }
        }
        
        public static string CodingSummary__Top_coded_documents {
            get {
                return ResourceManager.GetString("CodingSummary__Top_coded_documents", resourceCulture);
            }
        }
        
        public static string CodingSummary__Top_co〳Hyphen〵occurring_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Top_co〳Hyphen〵occurring_codes", resourceCulture);
            }
        }
        
        public static string CodingToolControl__Applied {
            get {
                return ResourceManager.GetString("CodingToolControl__Applied", resourceCulture);
            }
        }
        
        public static string CodingToolControl__Code_all_selected_quotations_with_the_entered_code_name〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolControl__Code_all_selected_quotations_with_the_entered_code_name〳Period〵", resourceCulture);
            }
        }
        
        public static string CodingToolControl__Suggested_〳ParenOpen〵AI〳ParenClose〵 {
            get {
                return ResourceManager.GetString("CodingToolControl__Suggested_〳ParenOpen〵AI〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string CodingToolControl__Text_contents_and_existing_codes_will_be_uploaded_to {
            get {
                return ResourceManager.GetString("CodingToolControl__Text_contents_and_existing_codes_will_be_uploaded_to", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_quotations {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_quotations", resourceCulture);
            }
        }

        public static string CodingToolViewModel__Apply_codes_to_〳0〵_segments {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_segments", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_segment〳ParenOpen〵s〳ParenClose〵_and_〳1〵_quotation〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_segment〳ParenOpen〵s〳ParenClose〵_and_〳1〵_quotation〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__No_result_from_OpenAI {
            get {
                return ResourceManager.GetString("CodingToolViewModel__No_result_from_OpenAI", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__No_text_content {
            get {
                return ResourceManager.GetString("CodingToolViewModel__No_text_content", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__Please_enter_a_code_name〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Please_enter_a_code_name〳Period〵", resourceCulture);
            }
        }
        
        public static string CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵", resourceCulture);
            }
        }
        
        public static string ColorMenuItem__Change_color {
            get {
                return ResourceManager.GetString("ColorMenuItem__Change_color", resourceCulture);
            }
        }
        
        public static string Commands_TextSearchDialog__〳0〵_match_for_〳1〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__〳0〵_match_for_〳1〵", resourceCulture);
            }
        }
        
        public static string Commands_TextSearchDialog__No_match_for_〳0〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__No_match_for_〳0〵", resourceCulture);
            }
        }
        
        public static string Commands_TextSearchDialog__One_match_for_〳0〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__One_match_for_〳0〵", resourceCulture);
            }
        }
        
        public static string Commands_TextSearchDialog__Show_〳0〵_of_〳1〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__Show_〳0〵_of_〳1〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Color_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Color_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Document_〳QuotOpen〵D_〳0〵〳Colon〵_〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Document_〳QuotOpen〵D_〳0〵〳Colon〵_〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Link_〳QuotOpen〵〳0〵_〳LessThan〵〳1〵〳GreaterThan〵_〳2〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Link_〳QuotOpen〵〳0〵_〳LessThan〵〳1〵〳GreaterThan〵_〳2〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Memo_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Memo_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Memo_Type_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Memo_Type_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Network_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Network_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Project_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Project_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Query_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Query_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Quotation_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Quotation_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__Relation_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Relation_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentaryControl__User_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__User_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string CommentsWillBeMergedAsPlainTextWarning__Comments_will_be_merged_as_plain_text〳Period〵 {
            get {
                return ResourceManager.GetString("CommentsWillBeMergedAsPlainTextWarning__Comments_will_be_merged_as_plain_text〳Period〵", resourceCulture);
            }
        }
        
        public static string CommonCommands__Delete_Folder {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Folder", resourceCulture);
            }
        }
        
        public static string CommonCommands__Delete_Folders {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Folders", resourceCulture);
            }
        }
        
        public static string CommonCommands__Delete_Users {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Users", resourceCulture);
            }
        }
        
        public static string CommonCommands__Deleting_Folder {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Folder", resourceCulture);
            }
        }
        
        public static string CommonCommands__Deleting_Folders {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Folders", resourceCulture);
            }
        }
        
        public static string CommonCommands__Deleting_the_selected_folders_will_leave_〳0〵_orphaned_quotations〳Period〵 {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_the_selected_folders_will_leave_〳0〵_orphaned_quotations〳Period〵", resourceCulture);
            }
        }
        
        public static string CommonCommands__Deleting_User {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_User", resourceCulture);
            }
        }
        
        public static string CommonCommands__Deleting_Users {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Users", resourceCulture);
            }
        }
        
        public static string CommonCommands__Folder_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Folder_Deleted", resourceCulture);
            }
        }
        
        public static string CommonCommands__Folders_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Folders_Deleted", resourceCulture);
            }
        }
        
        public static string CommonCommands__User_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__User_Deleted", resourceCulture);
            }
        }
        
        public static string CommonCommands__Users_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Users_Deleted", resourceCulture);
            }
        }
        
        public static string CompleteCellTooltip__Absolute〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Absolute〳Colon〵", resourceCulture);
            }
        }
        
        public static string CompleteCellTooltip__Column〳Hyphen〵Relative_Frequency〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Column〳Hyphen〵Relative_Frequency〳Colon〵", resourceCulture);
            }
        }
        
        public static string CompleteCellTooltip__Frequencies {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Frequencies", resourceCulture);
            }
        }
        
        public static string CompleteCellTooltip__Row〳Hyphen〵Relative_Frequency〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Row〳Hyphen〵Relative_Frequency〳Colon〵", resourceCulture);
            }
        }
        
        public static string CompleteCellTooltip__Table〳Hyphen〵Relative〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Table〳Hyphen〵Relative〳Colon〵", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Concepts〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ConceptsControl__Concepts〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Export_List_to_Excel {
            get {
                return ResourceManager.GetString("ConceptsControl__Export_List_to_Excel", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Hide_Concept {
            get {
                return ResourceManager.GetString("ConceptsControl__Hide_Concept", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Include_Articles {
            get {
                return ResourceManager.GetString("ConceptsControl__Include_Articles", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Models {
            get {
                return ResourceManager.GetString("ConceptsControl__Models", resourceCulture);
            }
        }
        
        public static string ConceptsControl__No_matches_found {
            get {
                return ResourceManager.GetString("ConceptsControl__No_matches_found", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Nouns_Only {
            get {
                return ResourceManager.GetString("ConceptsControl__Nouns_Only", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Phrase_Count {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrase_Count", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Phrases {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrases", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Phrases〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrases〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Please_select_a_concept_to_view_matching_phrases {
            get {
                return ResourceManager.GetString("ConceptsControl__Please_select_a_concept_to_view_matching_phrases", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Pronouns_Only {
            get {
                return ResourceManager.GetString("ConceptsControl__Pronouns_Only", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Show_Base_Forms {
            get {
                return ResourceManager.GetString("ConceptsControl__Show_Base_Forms", resourceCulture);
            }
        }
        
        public static string ConceptsControl__Show_Literals {
            get {
                return ResourceManager.GetString("ConceptsControl__Show_Literals", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Canceled {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Canceled", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Cloud {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Cloud", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Export {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Export", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Export_Completed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Export_Completed", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_List {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_List", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Treemap {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Treemap_Export {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Cancelled {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Completed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Completed", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Failed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Failed", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Memo_Created {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Memo_Created", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__No_concepts_could_be_identified〳Period〵 {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__No_concepts_could_be_identified〳Period〵", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Save_Concepts_Cloud {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Save_Concepts_Cloud", resourceCulture);
            }
        }
        
        public static string ConceptsControlViewModel__Save_Concepts_Treemap {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Save_Concepts_Treemap", resourceCulture);
            }
        }
        
        public static string ConceptsProcessor__Read_Content {
            get {
                return ResourceManager.GetString("ConceptsProcessor__Read_Content", resourceCulture);
            }
        }
        
        public static string ConfirmDialog__I_have_read_and_agree_to_the_〳BracketOpen〵Terms_and {
            get {
                return ResourceManager.GetString("ConfirmDialog__I_have_read_and_agree_to_the_〳BracketOpen〵Terms_and", resourceCulture);
            }
        }
        
        public static string ConfirmDialog__The_text_contents_of_the_selected_documents_will_be {
            get {
                return ResourceManager.GetString("ConfirmDialog__The_text_contents_of_the_selected_documents_will_be", resourceCulture);
            }
        }
    }
}
