namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class UiStrings_zh {
        
        public static string ChooseActionView__Backup_ATLASti_Project_Library {
            get {
                return ResourceManager.GetString("ChooseActionView__Backup_ATLASti_Project_Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Include auto­-recovery versions.\n\nATLAS.ti copies project files whenever a project is saved or closed and a specified number of changes has been made since the previous backup&quot; 的本地化字符串。
        /// </summary>
        public static string ChooseActionView__Include_auto〳Hyphen〵recovery_versions〳Period〵〳Newline〵ATLASti_copies_project_files_whenever_a_project {
            get {
                return ResourceManager.GetString("ChooseActionView__Include_auto〳Hyphen〵recovery_versions〳Period〵〳Newline〵ATLASti_copies_project_files_whenever_a_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;ATLAS.ti will automatically restore all project files to the corresponding location of on your computer.&quot; 的本地化字符串。
        /// </summary>
        public static string ChooseActionView__Restore_ATLASti_Project_Library {
            get {
                return ResourceManager.GetString("ChooseActionView__Restore_ATLASti_Project_Library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Restore your ATLAS.ti projects from an ATLAS.ti project library&quot; 的本地化字符串。
        /// </summary>
        public static string ChooseActionView__Restore_your_ATLASti_projects_from_an_ATLASti_project_library {
            get {
                return ResourceManager.GetString("ChooseActionView__Restore_your_ATLASti_projects_from_an_ATLASti_project_library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;The ATLAS.ti project library backup copies your ATLAS.ti projects and all its related files to a single location.&quot; 的本地化字符串。
        /// </summary>
        public static string ChooseActionView__The_ATLASti_project_library_backup_copies_your_ATLASti_projects {
            get {
                return ResourceManager.GetString("ChooseActionView__The_ATLASti_project_library_backup_copies_your_ATLASti_projects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Deselect all&quot; 的本地化字符串。
        /// </summary>
        public static string ChooseCodingControl__Deselect_all {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Deselect_all", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Match&quot; 的本地化字符串。
        /// </summary>
        public static string ChooseCodingControl__Match {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Match", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Select matches to be coded.  The suggested codes can still be changed.&quot; 的本地化字符串。
        /// </summary>
        public static string ChooseCodingControl__Select_matches_to_be_coded〳Period〵_The_suggested_codes_can {
            get {
                return ResourceManager.GetString("ChooseCodingControl__Select_matches_to_be_coded〳Period〵_The_suggested_codes_can", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;{0} Tokens&quot; 的本地化字符串。
        /// </summary>
        public static string CloudViewControlToolTip__〳0〵_Tokens {
            get {
                return ResourceManager.GetString("CloudViewControlToolTip__〳0〵_Tokens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Token&quot; 的本地化字符串。
        /// </summary>
        public static string CloudViewControlToolTip__Token {
            get {
                return ResourceManager.GetString("CloudViewControlToolTip__Token", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook cannot be exported to file: {0}.&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_cannot_be_exported_to_file_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_cannot_be_exported_to_file_〳0〵_〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook Export Cancelled&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_Export_Cancelled {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook Export Completed&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_Export_Completed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook Export Failed&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_Export_Failed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook File&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_File {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook Import&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_Import {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook Import Cancelled&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_Import_Cancelled {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook Import Completed&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_Import_Completed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codebook Import Failed&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Codebook_Import_Failed {
            get {
                return ResourceManager.GetString("CodebookHelper__Codebook_Import_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Failed to import Codebook, first conflict:\n\n{0}.&quot; 的本地化字符串。
        /// </summary>
        public static string CodebookHelper__Failed_to_import_Codebook_first_conflict〳Colon〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("CodebookHelper__Failed_to_import_Codebook_first_conflict〳Colon〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Link Code to Code&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCodeLinkRule__Link_Code_to_Code {
            get {
                return ResourceManager.GetString("CodeCodeLinkRule__Link_Code_to_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Choose row and column codes.&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Choose_row_and_column_codes〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Choose_row_and_column_codes〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Code Co-Occurrence Report&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵Occurrence_Report {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵Occurrence_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Code Co-ocurrence Bar Chart&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Bar_Chart {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Bar_Chart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Code Co-ocurrence Sankey Diagram&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Code_Co〳Hyphen〵ocurrence_Sankey_Diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Codes in Rows&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Codes_in_Rows {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Codes_in_Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Learn more about the Code Co-occurrence Analysis&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Learn_more_about_the_Code_Co〳Hyphen〵occurrence_Analysis {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Learn_more_about_the_Code_Co〳Hyphen〵occurrence_Analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Remove Empty&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Remove_Empty {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Remove_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Row / column quotation ratio exceeded.&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Row_column_quotation_ratio_exceeded〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Row_column_quotation_ratio_exceeded〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Save Image&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Save_Image {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Save_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Settings&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Settings {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Show Coefficient&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Show_Coefficient {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Show_Coefficient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Show Count&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Show_Count {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Show_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Unable to export the code co-occurrence analysis results to {0}&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Unable_to_export_the_code_co〳Hyphen〵occurrence_analysis_results_to {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Unable_to_export_the_code_co〳Hyphen〵occurrence_analysis_results_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Use AND operator&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTable__Use_AND_operator {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Use_AND_operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Calculated Cell “{0}” “{1}”&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Calculated_Cell_〳QuotOpen〵〳0〵〳QuotClose〵_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Calculated_Cell_〳QuotOpen〵〳0〵〳QuotClose〵_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Co-Occurrence Calculation&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Co〳Hyphen〵Occurrence_Calculation {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Co〳Hyphen〵Occurrence_Calculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Co-occurrences of {0} and {1}&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Co〳Hyphen〵occurrences_of_〳0〵_and_〳1〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Co〳Hyphen〵occurrences_of_〳0〵_and_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Counts embedded quotations as only one hit.&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Counts_embedded_quotations_as_only_one_hit〳Period〵 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Counts_embedded_quotations_as_only_one_hit〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Graph&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Graph Export&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Graph Export Cancelled&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Cancelled {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Graph Export Completed&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Completed {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Graph Export Failed&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Graph_Export_Failed {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Graph_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Save Co-occurrence Graph&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Save_Co〳Hyphen〵occurrence_Graph {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Save_Co〳Hyphen〵occurrence_Graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Search Column Quotations&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Search_Column_Quotations {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Search_Column_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Search Row Quotations&quot; 的本地化字符串。
        /// </summary>
        public static string CodeCooccurrenceTableViewModel__Search_Row_Quotations {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTableViewModel__Search_Row_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;{0} and {1} frequencies&quot; 的本地化字符串。
        /// </summary>
        public static string CodeDocumentHeaderInformation__〳0〵_and_〳1〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵_and_〳1〵_frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;{0}, {1}, and {2} frequencies&quot; 的本地化字符串。
        /// </summary>
        public static string CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵_and_〳2〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵_and_〳2〵_frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;{0}, {1}, {2}, and {3} frequencies&quot; 的本地化字符串。
        /// </summary>
        public static string CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵〳Comma〵_〳2〵_and_〳3〵_frequencies {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__〳0〵〳Comma〵_〳1〵〳Comma〵_〳2〵_and_〳3〵_frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Absolute frequency&quot; 的本地化字符串。
        /// </summary>
        public static string CodeDocumentHeaderInformation__Absolute_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Absolute_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Column-relative frequency&quot; 的本地化字符串。
        /// </summary>
        public static string CodeDocumentHeaderInformation__Column〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Column〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Row-relative frequency&quot; 的本地化字符串。
        /// </summary>
        public static string CodeDocumentHeaderInformation__Row〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Row〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Table-relative frequency&quot; 的本地化字符串。
        /// </summary>
        public static string CodeDocumentHeaderInformation__Table〳Hyphen〵relative_frequency {
            get {
                return ResourceManager.GetString("CodeDocumentHeaderInformation__Table〳Hyphen〵relative_frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Include headers&quot; 的本地化字符串。
        /// </summary>
        public static string CodeListExportDialog__Include_headers {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Include_headers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Open code list in Excel.&quot; 的本地化字符串。
        /// </summary>
        public static string CodeListExportDialog__Open_code_list_in_Excel〳Period〵 {
            get {
                return ResourceManager.GetString("CodeListExportDialog__Open_code_list_in_Excel〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;One or more codes are smart codes.  Merge is not possible.&quot; 的本地化字符串。
        /// </summary>
        public static string CodesIncludeSmartCodesError__One_or_more_codes_are_smart_codes〳Period〵_Merge_is {
            get {
                return ResourceManager.GetString("CodesIncludeSmartCodesError__One_or_more_codes_are_smart_codes〳Period〵_Merge_is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Analyzed Documents&quot; 的本地化字符串。
        /// </summary>
        public static string CodingSummary__Analyzed_documents {
            get {
                return ResourceManager.GetString("CodingSummary__Analyzed_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Discover Your results&quot; 的本地化字符串。
        /// </summary>
        public static string CodingSummary__Discover_your_results {
            get {
                return ResourceManager.GetString("CodingSummary__Discover_your_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Newly Coded Quotations&quot; 的本地化字符串。
        /// </summary>
        public static string CodingSummary__Newly_coded_quotations {
            get {
                return ResourceManager.GetString("CodingSummary__Newly_coded_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Newly Created Codes&quot; 的本地化字符串。
        /// </summary>
        public static string CodingSummary__Newly_created_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Newly_created_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Top Applied Codes&quot; 的本地化字符串。
        /// </summary>
        public static string CodingSummary__Top_applied_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Top_applied_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Top Coded Documents&quot; 的本地化字符串。
        /// </summary>
        public static string CodingSummary__Top_coded_documents {
            get {
                return ResourceManager.GetString("CodingSummary__Top_coded_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Top Co-Occurring Codes&quot; 的本地化字符串。
        /// </summary>
        public static string CodingSummary__Top_co〳Hyphen〵occurring_codes {
            get {
                return ResourceManager.GetString("CodingSummary__Top_co〳Hyphen〵occurring_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Applied&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolControl__Applied {
            get {
                return ResourceManager.GetString("CodingToolControl__Applied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Code all selected quotations with the entered code name.&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolControl__Code_all_selected_quotations_with_the_entered_code_name〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolControl__Code_all_selected_quotations_with_the_entered_code_name〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Suggested (AI)&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolControl__Suggested_〳ParenOpen〵AI〳ParenClose〵 {
            get {
                return ResourceManager.GetString("CodingToolControl__Suggested_〳ParenOpen〵AI〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Text contents and existing codes will be uploaded to&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolControl__Text_contents_and_existing_codes_will_be_uploaded_to {
            get {
                return ResourceManager.GetString("CodingToolControl__Text_contents_and_existing_codes_will_be_uploaded_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Apply codes to {0} quotations&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_quotations {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Apply codes to {0} segments&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_segments {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_segments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Apply codes to {0} segment(s) and {1} quotation(s)&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolViewModel__Apply_codes_to_〳0〵_segment〳ParenOpen〵s〳ParenClose〵_and_〳1〵_quotation〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Apply_codes_to_〳0〵_segment〳ParenOpen〵s〳ParenClose〵_and_〳1〵_quotation〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;No result from OpenAI&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolViewModel__No_result_from_OpenAI {
            get {
                return ResourceManager.GetString("CodingToolViewModel__No_result_from_OpenAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;No text content&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolViewModel__No_text_content {
            get {
                return ResourceManager.GetString("CodingToolViewModel__No_text_content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Please enter a code name.&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolViewModel__Please_enter_a_code_name〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Please_enter_a_code_name〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Smart codes cannot be used for coding.&quot; 的本地化字符串。
        /// </summary>
        public static string CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵 {
            get {
                return ResourceManager.GetString("CodingToolViewModel__Smart_codes_cannot_be_used_for_coding〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Change color&quot; 的本地化字符串。
        /// </summary>
        public static string ColorMenuItem__Change_color {
            get {
                return ResourceManager.GetString("ColorMenuItem__Change_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;{0} match for {1}&quot; 的本地化字符串。
        /// </summary>
        public static string Commands_TextSearchDialog__〳0〵_match_for_〳1〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__〳0〵_match_for_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;No match for {0}&quot; 的本地化字符串。
        /// </summary>
        public static string Commands_TextSearchDialog__No_match_for_〳0〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__No_match_for_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;One match for {0}&quot; 的本地化字符串。
        /// </summary>
        public static string Commands_TextSearchDialog__One_match_for_〳0〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__One_match_for_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Show {0} of {1}&quot; 的本地化字符串。
        /// </summary>
        public static string Commands_TextSearchDialog__Show_〳0〵_of_〳1〵 {
            get {
                return ResourceManager.GetString("Commands_TextSearchDialog__Show_〳0〵_of_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Code “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Color “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Color_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Color_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Document “D_{0}: {1}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Document_〳QuotOpen〵D_〳0〵〳Colon〵_〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Document_〳QuotOpen〵D_〳0〵〳Colon〵_〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Group “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Link “{0} &lt;{1}&gt; {2}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Link_〳QuotOpen〵〳0〵_〳LessThan〵〳1〵〳GreaterThan〵_〳2〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Link_〳QuotOpen〵〳0〵_〳LessThan〵〳1〵〳GreaterThan〵_〳2〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Memo “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Memo_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Memo_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Memo Type “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Memo_Type_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Memo_Type_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Network “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Network_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Network_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Project “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Project_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Project_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Query “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Query_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Query_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Quotation “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Quotation_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Quotation_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Relation “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__Relation_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__Relation_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;User “{0}”&quot; 的本地化字符串。
        /// </summary>
        public static string CommentaryControl__User_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("CommentaryControl__User_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Comments will be merged as plain text.&quot; 的本地化字符串。
        /// </summary>
        public static string CommentsWillBeMergedAsPlainTextWarning__Comments_will_be_merged_as_plain_text〳Period〵 {
            get {
                return ResourceManager.GetString("CommentsWillBeMergedAsPlainTextWarning__Comments_will_be_merged_as_plain_text〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Delete Folder&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Delete_Folder {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Delete Folders&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Delete_Folders {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Delete Users&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Delete_Users {
            get {
                return ResourceManager.GetString("CommonCommands__Delete_Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Deleting Folder&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Deleting_Folder {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Deleting Folders&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Deleting_Folders {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Deleting the selected folders will leave {0} orphaned quotations.&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Deleting_the_selected_folders_will_leave_〳0〵_orphaned_quotations〳Period〵 {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_the_selected_folders_will_leave_〳0〵_orphaned_quotations〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Deleting User&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Deleting_User {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Deleting Users&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Deleting_Users {
            get {
                return ResourceManager.GetString("CommonCommands__Deleting_Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Folder Deleted&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Folder_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Folder_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Folders Deleted&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Folders_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Folders_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;User Deleted&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__User_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__User_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Users Deleted&quot; 的本地化字符串。
        /// </summary>
        public static string CommonCommands__Users_Deleted {
            get {
                return ResourceManager.GetString("CommonCommands__Users_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Absolute:&quot; 的本地化字符串。
        /// </summary>
        public static string CompleteCellTooltip__Absolute〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Absolute〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Column-Relative Frequency:&quot; 的本地化字符串。
        /// </summary>
        public static string CompleteCellTooltip__Column〳Hyphen〵Relative_Frequency〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Column〳Hyphen〵Relative_Frequency〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Frequencies&quot; 的本地化字符串。
        /// </summary>
        public static string CompleteCellTooltip__Frequencies {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Row-Relative Frequency:&quot; 的本地化字符串。
        /// </summary>
        public static string CompleteCellTooltip__Row〳Hyphen〵Relative_Frequency〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Row〳Hyphen〵Relative_Frequency〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Table-Relative:&quot; 的本地化字符串。
        /// </summary>
        public static string CompleteCellTooltip__Table〳Hyphen〵Relative〳Colon〵 {
            get {
                return ResourceManager.GetString("CompleteCellTooltip__Table〳Hyphen〵Relative〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts: {0}&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Concepts〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ConceptsControl__Concepts〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Export List to Excel&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Export_List_to_Excel {
            get {
                return ResourceManager.GetString("ConceptsControl__Export_List_to_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Hide Concept&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Hide_Concept {
            get {
                return ResourceManager.GetString("ConceptsControl__Hide_Concept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Include Articles&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Include_Articles {
            get {
                return ResourceManager.GetString("ConceptsControl__Include_Articles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Models&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Models {
            get {
                return ResourceManager.GetString("ConceptsControl__Models", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;No matches found&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__No_matches_found {
            get {
                return ResourceManager.GetString("ConceptsControl__No_matches_found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Nouns Only&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Nouns_Only {
            get {
                return ResourceManager.GetString("ConceptsControl__Nouns_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Phrase #&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Phrase_Count {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrase_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Phrases&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Phrases {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Phrases: {0}&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Phrases〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ConceptsControl__Phrases〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Please select a concept to view matching phrases&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Please_select_a_concept_to_view_matching_phrases {
            get {
                return ResourceManager.GetString("ConceptsControl__Please_select_a_concept_to_view_matching_phrases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Pronouns Only&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Pronouns_Only {
            get {
                return ResourceManager.GetString("ConceptsControl__Pronouns_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Show Base Forms&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Show_Base_Forms {
            get {
                return ResourceManager.GetString("ConceptsControl__Show_Base_Forms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Show Literals&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControl__Show_Literals {
            get {
                return ResourceManager.GetString("ConceptsControl__Show_Literals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Canceled&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Canceled {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Cloud&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Cloud {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Export&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Export {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Export Completed&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Export_Completed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts List&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_List {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Treemap&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Treemap Export&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Treemap Export Cancelled&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Cancelled {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Treemap Export Completed&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Completed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Concepts Treemap Export Failed&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Concepts_Treemap_Export_Failed {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Concepts_Treemap_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Memo Created&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Memo_Created {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Memo_Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;No concepts could be identified.&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__No_concepts_could_be_identified〳Period〵 {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__No_concepts_could_be_identified〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Save Concepts Cloud&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Save_Concepts_Cloud {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Save_Concepts_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Save Concepts Treemap&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsControlViewModel__Save_Concepts_Treemap {
            get {
                return ResourceManager.GetString("ConceptsControlViewModel__Save_Concepts_Treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;Read Content&quot; 的本地化字符串。
        /// </summary>
        public static string ConceptsProcessor__Read_Content {
            get {
                return ResourceManager.GetString("ConceptsProcessor__Read_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;I have read and agree to the&quot; 的本地化字符串。
        /// </summary>
        public static string ConfirmDialog__I_have_read_and_agree_to_the_〳BracketOpen〵Terms_and {
            get {
                return ResourceManager.GetString("ConfirmDialog__I_have_read_and_agree_to_the_〳BracketOpen〵Terms_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找 &quot;The text contents of the selected documents will be&quot; 的本地化字符串。
        /// </summary>
        public static string ConfirmDialog__The_text_contents_of_the_selected_documents_will_be {
            get {
                return ResourceManager.GetString("ConfirmDialog__The_text_contents_of_the_selected_documents_will_be", resourceCulture);
            }
        }
    }
}
