namespace RENVETIX.ElsaTia.I18N
{
    public partial class UiStrings_es
    {
        public static string TagDocumentTable__Column〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Column〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Groundedness_of_codes_〳ParenOpen〵number_of_quotations_coded_by_a {
            get {
                return ResourceManager.GetString("TagDocumentTable__Groundedness_of_codes_〳ParenOpen〵number_of_quotations_coded_by_a", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Learn_more_about_the_Code〳Hyphen〵Document_Analysis {
            get {
                return ResourceManager.GetString("TagDocumentTable__Learn_more_about_the_Code〳Hyphen〵Document_Analysis", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Number_of_documents_in_a_document_group_or_number {
            get {
                return ResourceManager.GetString("TagDocumentTable__Number_of_documents_in_a_document_group_or_number", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Row_Totals {
            get {
                return ResourceManager.GetString("TagDocumentTable__Row_Totals", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Row〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Row〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Table_values_are_binary {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table_values_are_binary", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Table_values_are_normalized {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table_values_are_normalized", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Table〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Unable_to_export_the_code〳Hyphen〵document_analysis_results_to_Excel〳Period〵 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Unable_to_export_the_code〳Hyphen〵document_analysis_results_to_Excel" +
                        "〳Period〵", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__〳ParenOpen〵〳0〵_codes_〳Plus〵_〳1〵_code_groups〳ParenClose〵_x_〳ParenOpen〵〳2〵_documents {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__〳ParenOpen〵〳0〵_codes_〳Plus〵_〳1〵_code_groups〳ParenClose〵_x" +
                        "_〳ParenOpen〵〳2〵_documents", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__Calculate_Table {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Calculate_Table", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__Code_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Code_Group〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__Code_or_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Code_or_Group〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__Document_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Document_Group〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagDocumentTableViewModel__Document_or_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Document_or_Group〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagGroupCannotContainFolderError__Cannot_add_folder_〳Apos〵〳0〵〳Apos〵_to_code_group_〳Apos〵〳1〵〳Apos〵〳Period〵 {
            get {
                return ResourceManager.GetString("TagGroupCannotContainFolderError__Cannot_add_folder_〳Apos〵〳0〵〳Apos〵_to_code_group_〳Ap" +
                        "os〵〳1〵〳Apos〵〳Period〵", resourceCulture);
            }
        }
        
        public static string TagGroupContextMenu__Duplicate_Selected_Code_Groups {
            get {
                return ResourceManager.GetString("TagGroupContextMenu__Duplicate_Selected_Code_Groups", resourceCulture);
            }
        }
        
        public static string TagGroupContextMenu__Selected_Code_Groups_Duplicated {
            get {
                return ResourceManager.GetString("TagGroupContextMenu__Selected_Code_Groups_Duplicated", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__〳0〵_codes_in_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__〳0〵_codes_in_group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Add_Codes_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Add_Codes_to_Code_Group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Adding_Code_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Adding_Code_to_Code_Group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Adding_Codes_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Adding_Codes_to_Code_Group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Click_on_the_New_Group_button_in_the_Code {
            get {
                return ResourceManager.GetString("TagGroupsManager__Click_on_the_New_Group_button_in_the_Code", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Code_Added_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Added_to_Code_Group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Code_Group_Duplicated {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Group_Duplicated", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Code_Group_Report {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Group_Report", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Code_Groups_Excel_Export {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Groups_Excel_Export", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Codes_Added_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_Added_to_Code_Group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Codes_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_in_group〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Codes_not_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_not_in_group〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Learn_more_about_code_groups {
            get {
                return ResourceManager.GetString("TagGroupsManager__Learn_more_about_code_groups", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__No_codes_in_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__No_codes_in_group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__No_codes_outside_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__No_codes_outside_group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Number_of_Code_Groups {
            get {
                return ResourceManager.GetString("TagGroupsManager__Number_of_Code_Groups", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__Select_a_code_group_to_show_its_comment {
            get {
                return ResourceManager.GetString("TagGroupsManager__Select_a_code_group_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string TagGroupWordCountAction__〳0〵_Code_Groups〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__〳0〵_Code_Groups〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string TagHasNoCodingError__Cannot_split_code_because_it_is_not_assigned_to {
            get {
                return ResourceManager.GetString("TagHasNoCodingError__Cannot_split_code_because_it_is_not_assigned_to", resourceCulture);
            }
        }
        
        public static string TagHelper__Create_Subcode {
            get {
                return ResourceManager.GetString("TagHelper__Create_Subcode", resourceCulture);
            }
        }
        
        public static string TagNotDuplicatableError__The_code_〳Apos〵〳0〵〳Apos〵_cannot_be_duplicated〳Period〵 {
            get {
                return ResourceManager.GetString("TagNotDuplicatableError__The_code_〳Apos〵〳0〵〳Apos〵_cannot_be_duplicated〳Period〵", resourceCulture);
            }
        }
        
        public static string TagNotVariableError__〳LessThan〵unknown〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagNotVariableError__〳LessThan〵unknown〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string TagNotVariableError__Code_〳Apos〵〳0〵〳Apos〵_is_not_a_variable〳Period〵 {
            get {
                return ResourceManager.GetString("TagNotVariableError__Code_〳Apos〵〳0〵〳Apos〵_is_not_a_variable〳Period〵", resourceCulture);
            }
        }
        
        public static string TagsManager__〳0〵_filtered_codes {
            get {
                return ResourceManager.GetString("TagsManager__〳0〵_filtered_codes", resourceCulture);
            }
        }
        
        public static string TagsManager__〳ParenOpen〵〳0〵〳ParenClose〵_codes {
            get {
                return ResourceManager.GetString("TagsManager__〳ParenOpen〵〳0〵〳ParenClose〵_codes", resourceCulture);
            }
        }
        
        public static string TagsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_codes {
            get {
                return ResourceManager.GetString("TagsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_codes", resourceCulture);
            }
        }
        
        public static string TagsManager__Click_on_the_Free_Code〳ParenOpen〵s〳ParenClose〵_button_in_the_Codes {
            get {
                return ResourceManager.GetString("TagsManager__Click_on_the_Free_Code〳ParenOpen〵s〳ParenClose〵_button_in_the_Codes", resourceCulture);
            }
        }
        
        public static string TagsManager__Code_Distribution_by_Document {
            get {
                return ResourceManager.GetString("TagsManager__Code_Distribution_by_Document", resourceCulture);
            }
        }
        
        public static string TagsManager__Code_groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in {
            get {
                return ResourceManager.GetString("TagsManager__Code_groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in", resourceCulture);
            }
        }
        
        public static string TagsManager__Density〳Colon〵 {
            get {
                return ResourceManager.GetString("TagsManager__Density〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagsManager__Drag_codes_here_to_create_a_group {
            get {
                return ResourceManager.GetString("TagsManager__Drag_codes_here_to_create_a_group", resourceCulture);
            }
        }
        
        public static string TagsManager__Duplicate_Code {
            get {
                return ResourceManager.GetString("TagsManager__Duplicate_Code", resourceCulture);
            }
        }
        
        public static string TagsManager__Duplicate_Code〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("TagsManager__Duplicate_Code〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string TagsManager__Filtered_Codes {
            get {
                return ResourceManager.GetString("TagsManager__Filtered_Codes", resourceCulture);
            }
        }
        
        public static string TagsManager__Groundedness〳Colon〵 {
            get {
                return ResourceManager.GetString("TagsManager__Groundedness〳Colon〵", resourceCulture);
            }
        }
        
        public static string TagsManager__Select_a_code_or_folder_to_show_its_preview {
            get {
                return ResourceManager.GetString("TagsManager__Select_a_code_or_folder_to_show_its_preview", resourceCulture);
            }
        }
        
        public static string TagsManager__Selected_codes_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("TagsManager__Selected_codes_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Bar_Chart_〳EnDash〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Bar_Chart_〳EnDash〵_〳0〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Code_Cloud_〳EnDash〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Code_Cloud_〳EnDash〵_〳0〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Code_Color_Removed {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Code_Color_Removed", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Codes_Excel_Export {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Codes_Excel_Export", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Create_Smart_Code_Snapshot {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Create_Smart_Code_Snapshot", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Failed_to_Clear_Global_Filter {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Failed_to_Clear_Global_Filter", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Select_a_code_or_folder_to_show_its_comment {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Select_a_code_or_folder_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_created_or_modified_today {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Opera" +
                        "tor〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Opera" +
                        "tor〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_modified_this_week {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_modified_this_week", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_not_modified_this_week {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_with_comments {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_with_comments", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Show_codes_without_comments {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_without_comments", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support_if {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_s" +
                        "upport_if", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__The_number_of_codes_to_be_exported_as_an {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__The_number_of_codes_to_be_exported_as_an", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Too_many_codes_for_export {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Too_many_codes_for_export", resourceCulture);
            }
        }
        
        public static string TagsManagerViewModel__Treemap_〳Hyphen〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Treemap_〳Hyphen〵_〳0〵", resourceCulture);
            }
        }
        
        public static string TagUsedInQueryError__The_code_〳0〵_is_used_in_of_the_following {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__The_code_〳0〵_is_used_in_of_the_following", resourceCulture);
            }
        }
        
        public static string TagUsedInQueryError__The_code_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_smart_code {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__The_code_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_smart_code", resourceCulture);
            }
        }
        
        public static string TagWordCountAction__〳0〵_Codes〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("TagWordCountAction__〳0〵_Codes〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string TargetMovePageView__Keep_a_copy_of_the_library_in_the_current {
            get {
                return ResourceManager.GetString("TargetMovePageView__Keep_a_copy_of_the_library_in_the_current", resourceCulture);
            }
        }
        
        public static string TelemetryConsentControl__You_can_change_this_setting_at_any_time_under {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__You_can_change_this_setting_at_any_time_under", resourceCulture);
            }
        }
        
        public static string TEMP___0__hours {
            get {
                return ResourceManager.GetString("TEMP___0__hours", resourceCulture);
            }
        }
        
        public static string TEMP___0__hours___1__minutes {
            get {
                return ResourceManager.GetString("TEMP___0__hours___1__minutes", resourceCulture);
            }
        }
        
        public static string TEMP___0__hours__1_minute {
            get {
                return ResourceManager.GetString("TEMP___0__hours__1_minute", resourceCulture);
            }
        }
        
        public static string TEMP___0__memos_exported___1__memos_not_exported_ {
            get {
                return ResourceManager.GetString("TEMP___0__memos_exported___1__memos_not_exported_", resourceCulture);
            }
        }
        
        public static string TEMP___0__minutes {
            get {
                return ResourceManager.GetString("TEMP___0__minutes", resourceCulture);
            }
        }
        
        public static string TEMP___Please_attach_the_report_to_this_email_so_support_can_review_it__ {
            get {
                return ResourceManager.GetString("TEMP___Please_attach_the_report_to_this_email_so_support_can_review_it__", resourceCulture);
            }
        }
        
        public static string TEMP__0_0 {
            get {
                return ResourceManager.GetString("TEMP__0_0", resourceCulture);
            }
        }
        
        public static string TEMP__0_minutes {
            get {
                return ResourceManager.GetString("TEMP__0_minutes", resourceCulture);
            }
        }
        
        public static string TEMP__1_hour {
            get {
                return ResourceManager.GetString("TEMP__1_hour", resourceCulture);
            }
        }
        
        public static string TEMP__1_hour___0__minutes {
            get {
                return ResourceManager.GetString("TEMP__1_hour___0__minutes", resourceCulture);
            }
        }
        
        public static string TEMP__1_hour__1_minute {
            get {
                return ResourceManager.GetString("TEMP__1_hour__1_minute", resourceCulture);
            }
        }
        
        public static string TEMP__1_minute {
            get {
                return ResourceManager.GetString("TEMP__1_minute", resourceCulture);
            }
        }
        
        public static string TEMP__1_Quotation {
            get {
                return ResourceManager.GetString("TEMP__1_Quotation", resourceCulture);
            }
        }
        
        public static string TEMP__2_Quotations {
            get {
                return ResourceManager.GetString("TEMP__2_Quotations", resourceCulture);
            }
        }
        
        public static string TEMP__A_Quick_Question_ {
            get {
                return ResourceManager.GetString("TEMP__A_Quick_Question_", resourceCulture);
            }
        }
        
        public static string TEMP__Add_codings_for_detected_speakers_ {
            get {
                return ResourceManager.GetString("TEMP__Add_codings_for_detected_speakers_", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_bar_chart {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_bar_chart", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_codebook {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_codebook", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_codes {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_codes", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_concepts_cloud {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_concepts_cloud", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_concepts_treemap {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_concepts_treemap", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_document {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_document", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_graph {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_graph", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_network {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_network", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_report {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_report", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_Sankey_diagram {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_Sankey_diagram", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_word_cloud {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_word_cloud", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_exporting_the_word_treemap {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_word_treemap", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_importing_the_codebook {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_importing_the_codebook", resourceCulture);
            }
        }
        
        public static string TEMP__An_error_occurred_while_saving_the_report {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_saving_the_report", resourceCulture);
            }
        }
        
        public static string TEMP__Attach_the_report_bundle_ {
            get {
                return ResourceManager.GetString("TEMP__Attach_the_report_bundle_", resourceCulture);
            }
        }
        
        public static string TEMP__Auto_Detect {
            get {
                return ResourceManager.GetString("TEMP__Auto_Detect", resourceCulture);
            }
        }
        
        public static string TEMP__Auto_Transcription {
            get {
                return ResourceManager.GetString("TEMP__Auto_Transcription", resourceCulture);
            }
        }
        
        public static string TEMP__Auto_Transcription_failed {
            get {
                return ResourceManager.GetString("TEMP__Auto_Transcription_failed", resourceCulture);
            }
        }
        
        public static string TEMP__Both_Quotations {
            get {
                return ResourceManager.GetString("TEMP__Both_Quotations", resourceCulture);
            }
        }
        
        public static string TEMP__Click_here_to_copy_email_address {
            get {
                return ResourceManager.GetString("TEMP__Click_here_to_copy_email_address", resourceCulture);
            }
        }
        
        public static string TEMP__Click_here_to_open_in_File_Explorer {
            get {
                return ResourceManager.GetString("TEMP__Click_here_to_open_in_File_Explorer", resourceCulture);
            }
        }
        
        public static string TEMP__Click_to_open_your_email_application {
            get {
                return ResourceManager.GetString("TEMP__Click_to_open_your_email_application", resourceCulture);
            }
        }
        
        public static string TEMP__Code_Distribution_by_Source {
            get {
                return ResourceManager.GetString("TEMP__Code_Distribution_by_Source", resourceCulture);
            }
        }
        
        public static string TEMP__Code_Folder {
            get {
                return ResourceManager.GetString("TEMP__Code_Folder", resourceCulture);
            }
        }
        
        public static string TEMP__Code_Speakers {
            get {
                return ResourceManager.GetString("TEMP__Code_Speakers", resourceCulture);
            }
        }
        
        public static string TEMP__Color_Theme {
            get {
                return ResourceManager.GetString("TEMP__Color_Theme", resourceCulture);
            }
        }
        
        public static string TEMP__Create_Support_Email {
            get {
                return ResourceManager.GetString("TEMP__Create_Support_Email", resourceCulture);
            }
        }
        
        public static string TEMP__Critical {
            get {
                return ResourceManager.GetString("TEMP__Critical", resourceCulture);
            }
        }
        
        public static string TEMP__Dark {
            get {
                return ResourceManager.GetString("TEMP__Dark", resourceCulture);
            }
        }
        
        public static string TEMP__Defines_the_line_height_and_line_spacing_in_lists__for_example_in_managers__query_and_analysis_tools__and_the_project_explorer_ {
            get {
                return ResourceManager.GetString("TEMP__Defines_the_line_height_and_line_spacing_in_lists__for_example_in_managers__query_" +
                        "and_analysis_tools__and_the_project_explorer_", resourceCulture);
            }
        }
        
        public static string TEMP__Detect_different_speakers_in_the_audio_ {
            get {
                return ResourceManager.GetString("TEMP__Detect_different_speakers_in_the_audio_", resourceCulture);
            }
        }
        
        public static string TEMP__Determining_available_auto_transcription_time_ {
            get {
                return ResourceManager.GetString("TEMP__Determining_available_auto_transcription_time_", resourceCulture);
            }
        }
        
        public static string TEMP__Document_Folder {
            get {
                return ResourceManager.GetString("TEMP__Document_Folder", resourceCulture);
            }
        }
        
        public static string TEMP__Document_Folders {
            get {
                return ResourceManager.GetString("TEMP__Document_Folders", resourceCulture);
            }
        }
        
        public static string TEMP__Document_folders_were_not_exported__The_exchange_format_does_not_support_document_folders_ {
            get {
                return ResourceManager.GetString("TEMP__Document_folders_were_not_exported__The_exchange_format_does_not_support_document_" +
                        "folders_", resourceCulture);
            }
        }
        
        public static string TEMP__Document_Memo {
            get {
                return ResourceManager.GetString("TEMP__Document_Memo", resourceCulture);
            }
        }
        
        public static string TEMP__Documents_and_memos_will_be_added {
            get {
                return ResourceManager.GetString("TEMP__Documents_and_memos_will_be_added", resourceCulture);
            }
        }
        
        public static string TEMP__Edited_Memo {
            get {
                return ResourceManager.GetString("TEMP__Edited_Memo", resourceCulture);
            }
        }
        
        public static string TEMP__Edited_Memos {
            get {
                return ResourceManager.GetString("TEMP__Edited_Memos", resourceCulture);
            }
        }
        
        public static string TEMP__Export_Audio {
            get {
                return ResourceManager.GetString("TEMP__Export_Audio", resourceCulture);
            }
        }
        
        public static string TEMP__Export_Memo {
            get {
                return ResourceManager.GetString("TEMP__Export_Memo", resourceCulture);
            }
        }
        
        public static string TEMP__Export_Transcript {
            get {
                return ResourceManager.GetString("TEMP__Export_Transcript", resourceCulture);
            }
        }
        
        public static string TEMP__Export_Video {
            get {
                return ResourceManager.GetString("TEMP__Export_Video", resourceCulture);
            }
        }
        
        public static string TEMP__First_Quotation_Only {
            get {
                return ResourceManager.GetString("TEMP__First_Quotation_Only", resourceCulture);
            }
        }
        
        public static string TEMP__High_Contrast_Aquatic {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Aquatic", resourceCulture);
            }
        }
        
        public static string TEMP__High_Contrast_Desert {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Desert", resourceCulture);
            }
        }
        
        public static string TEMP__High_Contrast_Dusk {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Dusk", resourceCulture);
            }
        }
        
        public static string TEMP__High_Contrast_Night_Sky {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Night_Sky", resourceCulture);
            }
        }
        
        public static string TEMP__How_important_is_this_to_you_ {
            get {
                return ResourceManager.GetString("TEMP__How_important_is_this_to_you_", resourceCulture);
            }
        }
    }
}
