namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    public partial class UiStrings_pt {

        /// <summary>
        ///   Looks up a localized string similar to Backup ATLAS.ti Project Library.
        /// </summary>
        public static string ChooseActionView__Backup_ATLASti_Project_Library {
            get {
                return ResourceManager.GetString("ChooseActionView__Backup_ATLASti_Project_Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include auto‑recovery versions.
        ///ATLAS.ti copies project files whenever a project is saved automatically.
        /// </summary>
        public static string ChooseActionView__Include_auto〳Hyphen〵recovery_versions〳Period〵〳Newline〵ATLASti_copies_project_files_whenever_a_project {
            get {
                return ResourceManager.GetString("ChooseActionView__Include_auto〳Hyphen〵recovery_versions〳Period〵〳Newline〵ATLASti_copies_project_files_whenever_a_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore ATLAS.ti Project Library.
        /// </summary>
        public static string ChooseActionView__Restore_ATLASti_Project_Library {
            get {
                return ResourceManager.GetString("ChooseActionView__Restore_ATLASti_Project_Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore your ATLAS.ti projects from an ATLAS.ti project library..
        /// </summary>
        public static string ChooseActionView__Restore_your_ATLASti_projects_from_an_ATLASti_project_library {
            get {
                return ResourceManager.GetString("ChooseActionView__Restore_your_ATLASti_projects_from_an_ATLASti_project_library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ATLAS.ti project library backup copies your ATLAS.ti projects to a backup location for safe storage..
        /// </summary>
        public static string ChooseActionView__The_ATLASti_project_library_backup_copies_your_ATLASti_projects {
            get {
                return ResourceManager.GetString("ChooseActionView__The_ATLASti_project_library_backup_copies_your_ATLASti_projects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deselect all.
        /// </summary>
        public static string ChooseCodingControl__Deselect_all {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Deselect_all", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Match.
        /// </summary>
        public static string ChooseCodingControl__Match {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Match", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select matches to be coded.
        ///The suggested codes can be edited and a new code can be entered by hitting enter..
        /// </summary>
        public static string ChooseCodingControl__Select_matches_to_be_coded〳Period〵_The_suggested_codes_can {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Select_matches_to_be_coded〳Period〵_The_suggested_codes_can", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ({0} Tokens).
        /// </summary>
        public static string CloudViewControlToolTip__〳0〵_Tokens {
            get {
                return ResourceManager.GetString("CloudViewControlToolTip__〳0〵_Tokens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token.
        /// </summary>
        public static string CloudViewControlToolTip__Token {
            get {
                return ResourceManager.GetString("CloudViewControlToolTip__Token", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook cannot be exported to file &lt;{0}&gt;..
        /// </summary>
        public static string CodebookHelper__Codebook_cannot_be_exported_to_file_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_cannot_be_exported_to_file_〳0〵_〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook Export Cancelled.
        /// </summary>
        public static string CodebookHelper__Codebook_Export_Cancelled {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook Export Completed.
        /// </summary>
        public static string CodebookHelper__Codebook_Export_Completed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook Export Failed.
        /// </summary>
        public static string CodebookHelper__Codebook_Export_Failed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook File.
        /// </summary>
        public static string CodebookHelper__Codebook_File {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook Import.
        /// </summary>
        public static string CodebookHelper__Codebook_Import {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook Import Cancelled.
        /// </summary>
        public static string CodebookHelper__Codebook_Import_Cancelled {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook Import Completed.
        /// </summary>
        public static string CodebookHelper__Codebook_Import_Completed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codebook Import Failed.
        /// </summary>
        public static string CodebookHelper__Codebook_Import_Failed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to import Codebook, first conflict:
        ///{0}.
        /// </summary>
        public static string CodebookHelper__Failed_to_import_Codebook_first_conflict〳Colon〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("CodebookHelper__Failed_to_import_Codebook_first_conflict〳Colon〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Code to Code.
        /// </summary>
        public static string CodeCodeLinkRule__Link_Code_to_Code {
            get {
                return ResourceManager.GetString("CodeCodeLinkRule__Link_Code_to_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose row and column codes..
        /// </summary>
        public static string CodeCooccurrenceTable__Choose_row_and_column_codes〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Choose_row_and_column_codes〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Co‑Occurrence Report.
        /// </summary>
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵Occurrence_Report {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵Occurrence_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Co‑ocurrence Bar Chart.
        /// </summary>
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Bar_Chart {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Bar_Chart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Co‑ocurrence Sankey Diagram.
        /// </summary>
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes in Rows.
        /// </summary>
        public static string CodeCooccurrenceTable__Codes_in_Rows {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Codes_in_Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about the Code Co‑occurrence Analysis.
        /// </summary>
        public static string CodeCooccurrenceTable__Learn_more_about_the_Code_Co〳Hyphen〵occurrence_Analysis {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Learn_more_about_the_Code_Co〳Hyphen〵occurrence_Analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Empty.
        /// </summary>
        public static string CodeCooccurrenceTable__Remove_Empty {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Remove_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row/column quotation ratio exceeded..
        /// </summary>
        public static string CodeCooccurrenceTable__Row_column_quotation_ratio_exceeded〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Row_column_quotation_ratio_exceeded〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Image.
        /// </summary>
        public static string CodeCooccurrenceTable__Save_Image {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Save_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string CodeCooccurrenceTable__Settings {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Co‑occurrence Coefficient.
        /// </summary>
        public static string CodeCooccurrenceTable__Show_Coefficient {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Show_Coefficient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Co‑occurrences.
        /// </summary>
        public static string CodeCooccurrenceTable__Show_Count {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Show_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to export the code co‑occurrence analysis results to.
        /// </summary>
        public static string CodeCooccurrenceTable__Unable_to_export_the_code_co〳Hyphen〵occurrence_analysis_results_to {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Unable_to_export_the_code_co〳Hyphen〵occurrence_analysis_results_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Quotations with ALL Codes.
        /// </summary>
        public static string CodeCooccurrenceTable__Use_AND_operator {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Use_AND_operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculated Cell ({0}/{1}).
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Calculated_Cell_〳QuotOpen〵〳0〵〳QuotClose〵_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Calculated_Cell_〳QuotOpen〵〳0〵〳QuotClose〵_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Co-Occurrence Calculation.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Co〳Hyphen〵Occurrence_Calculation {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Co〳Hyphen〵Occurrence_Calculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Co-occurrences of &apos;{0}&apos; and &apos;{1}&apos;.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Co〳Hyphen〵occurrences_of_〳0〵_and_〳1〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Co〳Hyphen〵occurrences_of_〳0〵_and_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counts embedded quotations as only one hit..
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Counts_embedded_quotations_as_only_one_hit〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Counts_embedded_quotations_as_only_one_hit〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graph.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graph Export.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graph Export Cancelled.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Cancelled {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graph Export Completed.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Completed {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graph Export Failed.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Failed {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Co‑occurrence Graph.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Save_Co〳Hyphen〵occurrence_Graph {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Save_Co〳Hyphen〵occurrence_Graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Column Quotations.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Search_Column_Quotations {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Search_Column_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Row Quotations.
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Search_Row_Quotations {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Search_Row_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} and {1} frequencies.
        /// </summary>
        public static string CodeDocumentHeaderInformation__〳0〵_and_〳1〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵_and_〳1〵_frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}, {1} and {2} frequencies.
        /// </summary>
        public static string CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵_and_〳2〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵_and_〳2〵_frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}, {1}, {2} and {3} frequencies.
        /// </summary>
        public static string CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵〳Comma〵_〳2〵_and_〳3〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵〳Comma〵_〳2〵_and_〳3〵_frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Absolute frequency.
        /// </summary>
        public static string CodeDocumentHeaderInformation__Absolute_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Absolute_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column-relative frequency.
        /// </summary>
        public static string CodeDocumentHeaderInformation__Column〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Column〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row-relative frequency.
        /// </summary>
        public static string CodeDocumentHeaderInformation__Row〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Row〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table-relative frequency.
        /// </summary>
        public static string CodeDocumentHeaderInformation__Table〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Table〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include headers.
        /// </summary>
        public static string CodeListExportDialog__Include_headers {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Include_headers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open code list in Excel..
        /// </summary>
        public static string CodeListExportDialog__Open_code_list_in_Excel〳Period〵 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Open_code_list_in_Excel〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more codes are smart codes. Merge is not allowed.
        ///To create the intersection of smart codes, use the query tool..
        /// </summary>
        public static string CodesIncludeSmartCodesError__One_or_more_codes_are_smart_codes〳Period〵_Merge_is {
            get {
                return ResourceManager.GetString("CodesIncludeSmartCodesError__One_or_more_codes_are_smart_codes〳Period〵_Merge_is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analyzed Documents.
        /// </summary>
        public static string CodingSummary__Analyzed_documents {
            get {
                return ResourceManager.GetString("CodingSummary__Analyzed_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discover Your Results.
        /// </summary>
        public static string CodingSummary__Discover_your_results {
            get {
                return ResourceManager.GetString("CodingSummary__Discover_your_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Newly Coded Quotations.
        /// </summary>
        public static string CodingSummary__Newly_coded_quotations {
            get {
                return ResourceManager.GetString("CodingSummary__Newly_coded_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Newly Created Codes.
        /// </summary>
        public static string CodingSummary__Newly_created_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Newly_created_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Applied Codes.
        /// </summary>
        public static string CodingSummary__Top_applied_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Top_applied_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Coded Documents.
        /// </summary>
        public static string CodingSummary__Top_coded_documents {
            get {
                return ResourceManager.GetString("CodingSummary__Top_coded_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top Co-Occurring Codes.
        /// </summary>
        public static string CodingSummary__Top_co〳Hyphen〵occurring_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Top_co〳Hyphen〵occurring_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to applied.
        /// </summary>
        public static string CodingToolControl__Applied {
            get {
                return ResourceManager.GetString("CodingToolControl__Applied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code all selected quotations with the entered code name..
        /// </summary>
        public static string CodingToolControl__Code_all_selected_quotations_with_the_entered_code_name〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolControl__Code_all_selected_quotations_with_the_entered_code_name〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suggested (AI).
        /// </summary>
        public static string CodingToolControl__Suggested_〳ParenOpen〵AI〳ParenClose〵 {
            get {
                return ResourceManager.GetString("CodingToolControl__Suggested_〳ParenOpen〵AI〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text contents and existing codes  will be uploaded to provide ChatGPT context and deliver more accurate results..
        /// </summary>
        public static string CodingToolControl__Text_contents_and_existing_codes_will_be_uploaded_to {
            get {
                return ResourceManager.GetString("CodingToolControl__Text_contents_and_existing_codes_will_be_uploaded_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply codes to {0} quotations.
        /// </summary>
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_quotations {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply codes to {0} segments.
        /// </summary>
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_segments {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_segments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply codes to {0} segment(s) and {1} quotation(s).
        /// </summary>
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_segment〳ParenOpen〵s〳ParenClose〵_and_〳1〵_quotation〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_segment〳ParenOpen〵s〳ParenClose〵_and_〳1〵_quotation〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No result from OpenAI..
        /// </summary>
        public static string CodingToolViewModel__No_result_from_OpenAI {
            get {
                return ResourceManager.GetString("CodingToolViewModel__No_result_from_OpenAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No text content.
        /// </summary>
        public static string CodingToolViewModel__No_text_content {
            get {
                return ResourceManager.GetString("CodingToolViewModel__No_text_content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a code name..
        /// </summary>
        public static string CodingToolViewModel__Please_enter_a_code_name〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Please_enter_a_code_name〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart codes cannot be used for coding..
        /// </summary>
        public static string CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change color.
        /// </summary>
        public static string ColorMenuItem__Change_color {
            get {
                return ResourceManager.GetString("ColorMenuItem__Change_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} match for {1}.
        /// </summary>
        public static string Commands_TextSearchDialog__〳0〵_match_for_〳1〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__〳0〵_match_for_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No match for &apos;{0}&apos;.
        /// </summary>
        public static string Commands_TextSearchDialog__No_match_for_〳0〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__No_match_for_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One match for &apos;{0}&apos;.
        /// </summary>
        public static string Commands_TextSearchDialog__One_match_for_〳0〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__One_match_for_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show {0} of {1}.
        /// </summary>
        public static string Commands_TextSearchDialog__Show_〳0〵_of_〳1〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__Show_〳0〵_of_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Color_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Color_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document &quot;D_{0}: {1}&quot;.
        /// </summary>
        public static string CommentaryControl__Document_〳QuotOpen〵D_〳0〵〳Colon〵_〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Document_〳QuotOpen〵D_〳0〵〳Colon〵_〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link &apos;{0} &lt;{1}&gt; {2}&apos;.
        /// </summary>
        public static string CommentaryControl__Link_〳QuotOpen〵〳0〵_〳LessThan〵〳1〵〳GreaterThan〵_〳2〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Link_〳QuotOpen〵〳0〵_〳LessThan〵〳1〵〳GreaterThan〵_〳2〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Memo_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Memo_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo Type &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Memo_Type_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Memo_Type_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Network_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Network_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Project_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Project_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Query_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Query_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotation &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Quotation_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Quotation_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relation &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__Relation_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Relation_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User &apos;{0}&apos;.
        /// </summary>
        public static string CommentaryControl__User_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__User_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments will be merged as plain text..
        /// </summary>
        public static string CommentsWillBeMergedAsPlainTextWarning__Comments_will_be_merged_as_plain_text〳Period〵 {
            get {
                return ResourceManager.GetString("CommentsWillBeMergedAsPlainTextWarning__Comments_will_be_merged_as_plain_text〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Folder.
        /// </summary>
        public static string CommonCommands__Delete_Folder {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Folders.
        /// </summary>
        public static string CommonCommands__Delete_Folders {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Users.
        /// </summary>
        public static string CommonCommands__Delete_Users {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Folder.
        /// </summary>
        public static string CommonCommands__Deleting_Folder {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Folders.
        /// </summary>
        public static string CommonCommands__Deleting_Folders {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting the selected folders will leave {0} orphaned quotations..
        /// </summary>
        public static string CommonCommands__Deleting_the_selected_folders_will_leave_〳0〵_orphaned_quotations〳Period〵 {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_the_selected_folders_will_leave_〳0〵_orphaned_quotations〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting User.
        /// </summary>
        public static string CommonCommands__Deleting_User {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Users.
        /// </summary>
        public static string CommonCommands__Deleting_Users {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder Deleted.
        /// </summary>
        public static string CommonCommands__Folder_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Folder_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folders Deleted.
        /// </summary>
        public static string CommonCommands__Folders_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Folders_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Deleted.
        /// </summary>
        public static string CommonCommands__User_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__User_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users Deleted.
        /// </summary>
        public static string CommonCommands__Users_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Users_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Absolute：.
        /// </summary>
        public static string CompleteCellTooltip__Absolute〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Absolute〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column‑Relative Frequency：.
        /// </summary>
        public static string CompleteCellTooltip__Column〳Hyphen〵Relative_Frequency〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Column〳Hyphen〵Relative_Frequency〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequencies.
        /// </summary>
        public static string CompleteCellTooltip__Frequencies {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row‑Relative Frequency：.
        /// </summary>
        public static string CompleteCellTooltip__Row〳Hyphen〵Relative_Frequency〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Row〳Hyphen〵Relative_Frequency〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table‑Relative：.
        /// </summary>
        public static string CompleteCellTooltip__Table〳Hyphen〵Relative〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Table〳Hyphen〵Relative〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts：{0}.
        /// </summary>
        public static string ConceptsControl__Concepts〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ConceptsControl__Concepts〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export List to Excel.
        /// </summary>
        public static string ConceptsControl__Export_List_to_Excel {
            get {
                return ResourceManager.GetString("ConceptsControl__Export_List_to_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide Concept.
        /// </summary>
        public static string ConceptsControl__Hide_Concept {
            get {
                return ResourceManager.GetString("ConceptsControl__Hide_Concept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Articles.
        /// </summary>
        public static string ConceptsControl__Include_Articles {
            get {
                return ResourceManager.GetString("ConceptsControl__Include_Articles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Models.
        /// </summary>
        public static string ConceptsControl__Models {
            get {
                return ResourceManager.GetString("ConceptsControl__Models", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No matches found.
        /// </summary>
        public static string ConceptsControl__No_matches_found {
            get {
                return ResourceManager.GetString("ConceptsControl__No_matches_found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nouns Only.
        /// </summary>
        public static string ConceptsControl__Nouns_Only {
            get {
                return ResourceManager.GetString("ConceptsControl__Nouns_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phrase Count.
        /// </summary>
        public static string ConceptsControl__Phrase_Count {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrase_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phrases.
        /// </summary>
        public static string ConceptsControl__Phrases {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phrases：{0}.
        /// </summary>
        public static string ConceptsControl__Phrases〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrases〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a concept to view matching phrases.
        /// </summary>
        public static string ConceptsControl__Please_select_a_concept_to_view_matching_phrases {
            get {
                return ResourceManager.GetString("ConceptsControl__Please_select_a_concept_to_view_matching_phrases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pronouns Only.
        /// </summary>
        public static string ConceptsControl__Pronouns_Only {
            get {
                return ResourceManager.GetString("ConceptsControl__Pronouns_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Base Forms.
        /// </summary>
        public static string ConceptsControl__Show_Base_Forms {
            get {
                return ResourceManager.GetString("ConceptsControl__Show_Base_Forms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Literals.
        /// </summary>
        public static string ConceptsControl__Show_Literals {
            get {
                return ResourceManager.GetString("ConceptsControl__Show_Literals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canceled.
        /// </summary>
        public static string ConceptsControlViewModel__Canceled {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts Cloud.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Cloud {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts Export.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Export {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts exported to Excel successfully..
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Export_Completed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts List.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_List {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts Treemap.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts Treemap Export.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts Export Cancelled.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Cancelled {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts Export Completed.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Completed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepts Export Failed.
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Failed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo Created.
        /// </summary>
        public static string ConceptsControlViewModel__Memo_Created {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Memo_Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No concepts could be identified..
        /// </summary>
        public static string ConceptsControlViewModel__No_concepts_could_be_identified〳Period〵 {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__No_concepts_could_be_identified〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Concepts Cloud.
        /// </summary>
        public static string ConceptsControlViewModel__Save_Concepts_Cloud {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Save_Concepts_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Concepts Treemap.
        /// </summary>
        public static string ConceptsControlViewModel__Save_Concepts_Treemap {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Save_Concepts_Treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read Content.
        /// </summary>
        public static string ConceptsProcessor__Read_Content {
            get {
                return ResourceManager.GetString("ConceptsProcessor__Read_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I have read and agree to the &lt;ellipse /&gt; [Terms and Conditions] .
        /// </summary>
        public static string ConfirmDialog__I_have_read_and_agree_to_the_〳BracketOpen〵Terms_and {
            get {
                return ResourceManager.GetString("ConfirmDialog__I_have_read_and_agree_to_the_〳BracketOpen〵Terms_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The text contents of the selected documents will be uploaded to OpenAI for analysis. They will be attached to each documents API message. Conversation takes place between user messages only and is not considered training. Data will be stored for 30 days for monitoring purposes.
        ///Another API message does provide context to the ChatGPT API.
        ///OpenAI considers content provided by customers via the API as Customer Content.
        ///Please, refer to the &lt;ellipse /&gt; [Terms and Conditions] &lt;ellipse /&gt; .
        /// </summary>
        public static string ConfirmDialog__The_text_contents_of_the_selected_documents_will_be {
            get {
                return ResourceManager.GetString("ConfirmDialog__The_text_contents_of_the_selected_documents_will_be", resourceCulture);
            }
        }
    }
}
