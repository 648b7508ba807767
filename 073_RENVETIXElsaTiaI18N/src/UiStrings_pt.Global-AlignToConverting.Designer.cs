namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_pt {
        
        public static string Global__Align_selected_nodes_to_the_bottom_boundary_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_to_the_bottom_boundary_of_the", resourceCulture);
            }
        }
        
        public static string Global__Align_selected_nodes_to_the_left_boundary_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_to_the_left_boundary_of_the", resourceCulture);
            }
        }
        
        public static string Global__Align_selected_nodes_to_the_right_boundary_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_to_the_right_boundary_of_the", resourceCulture);
            }
        }
        
        public static string Global__Align_selected_nodes_to_the_top_boundary_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_to_the_top_boundary_of_the", resourceCulture);
            }
        }
        
        public static string Global__Align_selected_nodes_vertically_to_the_center_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_vertically_to_the_center_of_the", resourceCulture);
            }
        }
        
        public static string Global__Align_your_content_with_the_left_margin_of_your {
            get {
                return ResourceManager.GetString("Global__Align_your_content_with_the_left_margin_of_your", resourceCulture);
            }
        }
        
        public static string Global__Align_your_content_with_the_right_margin〳Period〵〳Newline〵〳Newline〵Right_alignment_is {
            get {
                return ResourceManager.GetString("Global__Align_your_content_with_the_right_margin〳Period〵〳Newline〵〳Newline〵Right_alignment_is", resourceCulture);
            }
        }
        
        public static string Global__all {
            get {
                return ResourceManager.GetString("Global__all", resourceCulture);
            }
        }
        
        public static string Global__All_1 {
            get {
                return ResourceManager.GetString("Global__All_1", resourceCulture);
            }
        }
        
        public static string Global__All_available_codes_are_already_included {
            get {
                return ResourceManager.GetString("Global__All_available_codes_are_already_included", resourceCulture);
            }
        }
        
        public static string Global__All_coders_are_already_included {
            get {
                return ResourceManager.GetString("Global__All_coders_are_already_included", resourceCulture);
            }
        }
        
        public static string Global__All_Codes {
            get {
                return ResourceManager.GetString("Global__All_Codes", resourceCulture);
            }
        }
        
        public static string Global__All_Documents {
            get {
                return ResourceManager.GetString("Global__All_Documents", resourceCulture);
            }
        }
        
        public static string Global__All_documents_coded_by_the_selected_coders_have_been {
            get {
                return ResourceManager.GetString("Global__All_documents_coded_by_the_selected_coders_have_been", resourceCulture);
            }
        }
        
        public static string Global__All_from_Folder {
            get {
                return ResourceManager.GetString("Global__All_from_Folder", resourceCulture);
            }
        }
        
        public static string Global__All_Projects {
            get {
                return ResourceManager.GetString("Global__All_Projects", resourceCulture);
            }
        }
        
        public static string Global__All_Quotations {
            get {
                return ResourceManager.GetString("Global__All_Quotations", resourceCulture);
            }
        }
        
        public static string Global__All_Semantic_Domains {
            get {
                return ResourceManager.GetString("Global__All_Semantic_Domains", resourceCulture);
            }
        }
        
        public static string Global__All_Semantic_Domains_〳ParenOpen〵Agreement〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__All_Semantic_Domains_〳ParenOpen〵Agreement〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string Global__Almost_done〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Almost_done〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Amazon_Cloud_Drive {
            get {
                return ResourceManager.GetString("Global__Amazon_Cloud_Drive", resourceCulture);
            }
        }
        
        public static string Global__An_error_occurred_while_printing_the_document〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__An_error_occurred_while_printing_the_document〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Analyze {
            get {
                return ResourceManager.GetString("Global__Analyze", resourceCulture);
            }
        }
        
        public static string Global__AND {
            get {
                return ResourceManager.GetString("Global__AND", resourceCulture);
            }
        }
        
        public static string Global__Applied〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Global__Applied〳Asterisk〵", resourceCulture);
            }
        }
        
        public static string Global__Apply_Codes {
            get {
                return ResourceManager.GetString("Global__Apply_Codes", resourceCulture);
            }
        }
        
        public static string Global__Apply_Proposed_Codes {
            get {
                return ResourceManager.GetString("Global__Apply_Proposed_Codes", resourceCulture);
            }
        }
        
        public static string Global__Asymmetric {
            get {
                return ResourceManager.GetString("Global__Asymmetric", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia {
            get {
                return ResourceManager.GetString("Global__ElsaTia", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_22 {
            get {
                return ResourceManager.GetString("Global__ElsaTia_22", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_could_not_find_any_document_files_that_could {
            get {
                return ResourceManager.GetString("Global__ElsaTia_could_not_find_any_document_files_that_could", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_could_not_open_the_multimedia_document〳Period〵_〳Newline〵〳Newline〵If_you {
            get {
                return ResourceManager.GetString("Global__ElsaTia_could_not_open_the_multimedia_document〳Period〵_〳Newline〵〳Newline〵If_you", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_could_not_open_the_multimedia_document〳Period〵_〳Newline〵〳Newline〵This_document {
            get {
                return ResourceManager.GetString("Global__ElsaTia_could_not_open_the_multimedia_document〳Period〵_〳Newline〵〳Newline〵This_document", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_encountered_some_non〳Hyphen〵critical_problems_while_adding_the_documents〳Period〵 {
            get {
                return ResourceManager.GetString("Global__ElsaTia_encountered_some_non〳Hyphen〵critical_problems_while_adding_the_documents〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_found_library_data_that_can_be_safely_deleted〳Period〵 {
            get {
                return ResourceManager.GetString("Global__ElsaTia_found_library_data_that_can_be_safely_deleted〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_has_detected_a_library_which_was_created_by {
            get {
                return ResourceManager.GetString("Global__ElsaTia_has_detected_a_library_which_was_created_by", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_Help {
            get {
                return ResourceManager.GetString("Global__ElsaTia_Help", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_Library_Location {
            get {
                return ResourceManager.GetString("Global__ElsaTia_Library_Location", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_Project_Cloud_allows_you_to_share_this_project {
            get {
                return ResourceManager.GetString("Global__ElsaTia_Project_Cloud_allows_you_to_share_this_project", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_Trial_License {
            get {
                return ResourceManager.GetString("Global__ElsaTia_Trial_License", resourceCulture);
            }
        }
        
        public static string Global__ElsaTia_Web {
            get {
                return ResourceManager.GetString("Global__ElsaTia_Web", resourceCulture);
            }
        }
        
        public static string Global__Audio {
            get {
                return ResourceManager.GetString("Global__Audio", resourceCulture);
            }
        }
        
        public static string Global__Author {
            get {
                return ResourceManager.GetString("Global__Author", resourceCulture);
            }
        }
        
        public static string Global__Auto_Layout {
            get {
                return ResourceManager.GetString("Global__Auto_Layout", resourceCulture);
            }
        }
        
        public static string Global__Automatically_activate_contextual_ribbon_for_selection {
            get {
                return ResourceManager.GetString("Global__Automatically_activate_contextual_ribbon_for_selection", resourceCulture);
            }
        }
        
        public static string Global__Autosize_Columns {
            get {
                return ResourceManager.GetString("Global__Autosize_Columns", resourceCulture);
            }
        }
        
        public static string Global__Back {
            get {
                return ResourceManager.GetString("Global__Back", resourceCulture);
            }
        }
        
        public static string Global__Background_Color {
            get {
                return ResourceManager.GetString("Global__Background_Color", resourceCulture);
            }
        }
        
        public static string Global__Backup_Failed {
            get {
                return ResourceManager.GetString("Global__Backup_Failed", resourceCulture);
            }
        }
        
        public static string Global__Bar_Chart {
            get {
                return ResourceManager.GetString("Global__Bar_Chart", resourceCulture);
            }
        }
        
        public static string Global__Binarize {
            get {
                return ResourceManager.GetString("Global__Binarize", resourceCulture);
            }
        }
        
        public static string Global__Bold {
            get {
                return ResourceManager.GetString("Global__Bold", resourceCulture);
            }
        }
        
        public static string Global__Box {
            get {
                return ResourceManager.GetString("Global__Box", resourceCulture);
            }
        }
        
        public static string Global__Browse_Geo_Location {
            get {
                return ResourceManager.GetString("Global__Browse_Geo_Location", resourceCulture);
            }
        }
        
        public static string Global__Bullets {
            get {
                return ResourceManager.GetString("Global__Bullets", resourceCulture);
            }
        }
        
        public static string Global__Calculate_Agreement {
            get {
                return ResourceManager.GetString("Global__Calculate_Agreement", resourceCulture);
            }
        }
        
        public static string Global__Calculating_Agreement {
            get {
                return ResourceManager.GetString("Global__Calculating_Agreement", resourceCulture);
            }
        }
        
        public static string Global__Cancel {
            get {
                return ResourceManager.GetString("Global__Cancel", resourceCulture);
            }
        }
        
        public static string Global__Cannot_Delete_Project {
            get {
                return ResourceManager.GetString("Global__Cannot_Delete_Project", resourceCulture);
            }
        }
        
        public static string Global__Cannot_Open_Multimedia_File {
            get {
                return ResourceManager.GetString("Global__Cannot_Open_Multimedia_File", resourceCulture);
            }
        }
        
        public static string Global__Cannot_Save {
            get {
                return ResourceManager.GetString("Global__Cannot_Save", resourceCulture);
            }
        }
        
        public static string Global__Cannot_Save_without_a_Valid_License {
            get {
                return ResourceManager.GetString("Global__Cannot_Save_without_a_Valid_License", resourceCulture);
            }
        }
        
        public static string Global__Can〳SglQuotClose〵t_redo_as_there_was_no_undo_action〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Can〳SglQuotClose〵t_redo_as_there_was_no_undo_action〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Can〳SglQuotClose〵t_undo_as_no_actions_have_been_taken_in {
            get {
                return ResourceManager.GetString("Global__Can〳SglQuotClose〵t_undo_as_no_actions_have_been_taken_in", resourceCulture);
            }
        }
        
        public static string Global__Case〳Hyphen〵Sensitive {
            get {
                return ResourceManager.GetString("Global__Case〳Hyphen〵Sensitive", resourceCulture);
            }
        }
        
        public static string Global__Categories_cannot_be_merged_with_codes_that_have_codings {
            get {
                return ResourceManager.GetString("Global__Categories_cannot_be_merged_with_codes_that_have_codings", resourceCulture);
            }
        }
        
        public static string Global__Categories_cannot_be_merged_with_subcodes {
            get {
                return ResourceManager.GetString("Global__Categories_cannot_be_merged_with_subcodes", resourceCulture);
            }
        }
        
        public static string Global__Category {
            get {
                return ResourceManager.GetString("Global__Category", resourceCulture);
            }
        }
        
        public static string Global__Center {
            get {
                return ResourceManager.GetString("Global__Center", resourceCulture);
            }
        }
        
        public static string Global__Center_content_on_the_page〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Center_content_on_the_page〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Change_Color {
            get {
                return ResourceManager.GetString("Global__Change_Color", resourceCulture);
            }
        }
        
        public static string Global__Change_Connection_Settings {
            get {
                return ResourceManager.GetString("Global__Change_Connection_Settings", resourceCulture);
            }
        }
        
        public static string Global__Change_Operator {
            get {
                return ResourceManager.GetString("Global__Change_Operator", resourceCulture);
            }
        }
        
        public static string Global__Change_Relation {
            get {
                return ResourceManager.GetString("Global__Change_Relation", resourceCulture);
            }
        }
        
        public static string Global__Change_the_color_of_your_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Change_the_color_of_your_text〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Change_the_font_for_the_selected_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Change_the_font_for_the_selected_text〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Change_the_size_of_the_selected_text〳Period〵_If_no {
            get {
                return ResourceManager.GetString("Global__Change_the_size_of_the_selected_text〳Period〵_If_no", resourceCulture);
            }
        }
        
        public static string Global__Change_Word_Text {
            get {
                return ResourceManager.GetString("Global__Change_Word_Text", resourceCulture);
            }
        }
        
        public static string Global__Check_All {
            get {
                return ResourceManager.GetString("Global__Check_All", resourceCulture);
            }
        }
        
        public static string Global__Check_for_ElsaTia_Updates {
            get {
                return ResourceManager.GetString("Global__Check_for_ElsaTia_Updates", resourceCulture);
            }
        }
        
        public static string Global__Check_for_Updated_License {
            get {
                return ResourceManager.GetString("Global__Check_for_Updated_License", resourceCulture);
            }
        }
        
        public static string Global__Check_for_Updates {
            get {
                return ResourceManager.GetString("Global__Check_for_Updates", resourceCulture);
            }
        }
        
        public static string Global__Chinese {
            get {
                return ResourceManager.GetString("Global__Chinese", resourceCulture);
            }
        }
        
        public static string Global__Choose_a_location_for_the_library〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Choose_a_location_for_the_library〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Choose_Library_Location {
            get {
                return ResourceManager.GetString("Global__Choose_Library_Location", resourceCulture);
            }
        }
        
        public static string Global__Choose_Multimedia_File〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Choose_Multimedia_File〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Code_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Code_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Document_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Document_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Filter {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Filter", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Memo_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Memo_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Network_Filter_Canceled {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Network_Filter_Canceled", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Network_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Network_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Quotation_Filter {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Quotation_Filter", resourceCulture);
            }
        }
        
        public static string Global__Clear_Global_Quotation_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Clear_Global_Quotation_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Click_on_a_table_cell〳Comma〵_or_on_a_node {
            get {
                return ResourceManager.GetString("Global__Click_on_a_table_cell〳Comma〵_or_on_a_node", resourceCulture);
            }
        }
        
        public static string Global__Click_to_edit_comment {
            get {
                return ResourceManager.GetString("Global__Click_to_edit_comment", resourceCulture);
            }
        }
        
        public static string Global__Close {
            get {
                return ResourceManager.GetString("Global__Close", resourceCulture);
            }
        }
        
        public static string Global__Close_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__Close_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__Close_All {
            get {
                return ResourceManager.GetString("Global__Close_All", resourceCulture);
            }
        }
        
        public static string Global__Close_All_but_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__Close_All_but_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__Cloud {
            get {
                return ResourceManager.GetString("Global__Cloud", resourceCulture);
            }
        }
        
        public static string Global__Cluster_Quotations {
            get {
                return ResourceManager.GetString("Global__Cluster_Quotations", resourceCulture);
            }
        }
        
        public static string Global__Code {
            get {
                return ResourceManager.GetString("Global__Code", resourceCulture);
            }
        }
        
        public static string Global__Code_Color_Change {
            get {
                return ResourceManager.GetString("Global__Code_Color_Change", resourceCulture);
            }
        }
        
        public static string Global__Code_Co〳Hyphen〵Occurrence {
            get {
                return ResourceManager.GetString("Global__Code_Co〳Hyphen〵Occurrence", resourceCulture);
            }
        }
        
        public static string Global__Code_Co〳Hyphen〵occurrence_Column_Quotation_Report {
            get {
                return ResourceManager.GetString("Global__Code_Co〳Hyphen〵occurrence_Column_Quotation_Report", resourceCulture);
            }
        }
        
        public static string Global__Code_Co〳Hyphen〵Occurrence_Explorer {
            get {
                return ResourceManager.GetString("Global__Code_Co〳Hyphen〵Occurrence_Explorer", resourceCulture);
            }
        }
        
        public static string Global__Code_Deleted {
            get {
                return ResourceManager.GetString("Global__Code_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Code_Document_Quotation_Report {
            get {
                return ResourceManager.GetString("Global__Code_Document_Quotation_Report", resourceCulture);
            }
        }
        
        public static string Global__Code_Group {
            get {
                return ResourceManager.GetString("Global__Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Code_group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("Global__Code_group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        public static string Global__Code_Group_Deleted {
            get {
                return ResourceManager.GetString("Global__Code_Group_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Code_Group_Level {
            get {
                return ResourceManager.GetString("Global__Code_Group_Level", resourceCulture);
            }
        }
        
        public static string Global__Code_Group_Manager {
            get {
                return ResourceManager.GetString("Global__Code_Group_Manager", resourceCulture);
            }
        }
        
        public static string Global__Code_group_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Code_group_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Code_group_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Code_group_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Code_Group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Code_Group〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Code_Groups {
            get {
                return ResourceManager.GetString("Global__Code_Groups", resourceCulture);
            }
        }
        
        public static string Global__Code_Groups_Deleted {
            get {
                return ResourceManager.GetString("Global__Code_Groups_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Code_in_Vivo {
            get {
                return ResourceManager.GetString("Global__Code_in_Vivo", resourceCulture);
            }
        }
        
        public static string Global__Code_In_Vivo_1 {
            get {
                return ResourceManager.GetString("Global__Code_In_Vivo_1", resourceCulture);
            }
        }
        
        public static string Global__Code_Level {
            get {
                return ResourceManager.GetString("Global__Code_Level", resourceCulture);
            }
        }
        
        public static string Global__Code_Links {
            get {
                return ResourceManager.GetString("Global__Code_Links", resourceCulture);
            }
        }
        
        public static string Global__Code_Manager {
            get {
                return ResourceManager.GetString("Global__Code_Manager", resourceCulture);
            }
        }
        
        public static string Global__Code_Moved {
            get {
                return ResourceManager.GetString("Global__Code_Moved", resourceCulture);
            }
        }
        
        public static string Global__Code_Name {
            get {
                return ResourceManager.GetString("Global__Code_Name", resourceCulture);
            }
        }
        
        public static string Global__Code_Removed_from_Code_Group {
            get {
                return ResourceManager.GetString("Global__Code_Removed_from_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Code_Report {
            get {
                return ResourceManager.GetString("Global__Code_Report", resourceCulture);
            }
        }
        
        public static string Global__Code_selected_text_or_quotation_with_your_most_recently {
            get {
                return ResourceManager.GetString("Global__Code_selected_text_or_quotation_with_your_most_recently", resourceCulture);
            }
        }
        
        public static string Global__Codebook {
            get {
                return ResourceManager.GetString("Global__Codebook", resourceCulture);
            }
        }
        
        public static string Global__Codebook_Export {
            get {
                return ResourceManager.GetString("Global__Codebook_Export", resourceCulture);
            }
        }
        
        public static string Global__Codebook_export_in_Excel_format_does_not_support_folders〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Codebook_export_in_Excel_format_does_not_support_folders〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Codebook_Import_failed {
            get {
                return ResourceManager.GetString("Global__Codebook_Import_failed", resourceCulture);
            }
        }
        
        public static string Global__Coded_Matter {
            get {
                return ResourceManager.GetString("Global__Coded_Matter", resourceCulture);
            }
        }
        
        public static string Global__Code〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Code〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Code〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Code〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Code〳EnDash〵Code_Link {
            get {
                return ResourceManager.GetString("Global__Code〳EnDash〵Code_Link", resourceCulture);
            }
        }
        
        public static string Global__Code〳EnDash〵Code_Links_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Code〳EnDash〵Code_Links_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Code〳Hyphen〵Code_Links {
            get {
                return ResourceManager.GetString("Global__Code〳Hyphen〵Code_Links", resourceCulture);
            }
        }
        
        public static string Global__Code〳Hyphen〵Code_Relations_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Code〳Hyphen〵Code_Relations_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Coder {
            get {
                return ResourceManager.GetString("Global__Coder", resourceCulture);
            }
        }
        
        public static string Global__Coders {
            get {
                return ResourceManager.GetString("Global__Coders", resourceCulture);
            }
        }
        
        public static string Global__Coders〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Coders〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Codes {
            get {
                return ResourceManager.GetString("Global__Codes", resourceCulture);
            }
        }
        
        public static string Global__Codes_Added {
            get {
                return ResourceManager.GetString("Global__Codes_Added", resourceCulture);
            }
        }
        
        public static string Global__Codes_and_Groups {
            get {
                return ResourceManager.GetString("Global__Codes_and_Groups", resourceCulture);
            }
        }
        
        public static string Global__Codes_Deleted {
            get {
                return ResourceManager.GetString("Global__Codes_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Codes_Export {
            get {
                return ResourceManager.GetString("Global__Codes_Export", resourceCulture);
            }
        }
        
        public static string Global__Codes_Export_Cancelled {
            get {
                return ResourceManager.GetString("Global__Codes_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string Global__Codes_Export_Completed {
            get {
                return ResourceManager.GetString("Global__Codes_Export_Completed", resourceCulture);
            }
        }
        
        public static string Global__Codes_Export_Failed {
            get {
                return ResourceManager.GetString("Global__Codes_Export_Failed", resourceCulture);
            }
        }
        
        public static string Global__Codes_List {
            get {
                return ResourceManager.GetString("Global__Codes_List", resourceCulture);
            }
        }
        
        public static string Global__Codes_Removed_from_Code_Group {
            get {
                return ResourceManager.GetString("Global__Codes_Removed_from_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Codes〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Codes〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Codes〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Codes〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Coding {
            get {
                return ResourceManager.GetString("Global__Coding", resourceCulture);
            }
        }
        
        public static string Global__Coding_〳ParenOpen〵Agreement〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Coding_〳ParenOpen〵Agreement〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string Global__Coding_Complete {
            get {
                return ResourceManager.GetString("Global__Coding_Complete", resourceCulture);
            }
        }
        
        public static string Global__Coding_with_proposed_codes {
            get {
                return ResourceManager.GetString("Global__Coding_with_proposed_codes", resourceCulture);
            }
        }
        
        public static string Global__Codings {
            get {
                return ResourceManager.GetString("Global__Codings", resourceCulture);
            }
        }
        
        public static string Global__Collect_Merge_Conflicts {
            get {
                return ResourceManager.GetString("Global__Collect_Merge_Conflicts", resourceCulture);
            }
        }
        
        public static string Global__Collecting_Redundant_Codings {
            get {
                return ResourceManager.GetString("Global__Collecting_Redundant_Codings", resourceCulture);
            }
        }
        
        public static string Global__Color {
            get {
                return ResourceManager.GetString("Global__Color", resourceCulture);
            }
        }
        
        public static string Global__Color_Definition {
            get {
                return ResourceManager.GetString("Global__Color_Definition", resourceCulture);
            }
        }
        
        public static string Global__Color_definitions {
            get {
                return ResourceManager.GetString("Global__Color_definitions", resourceCulture);
            }
        }
        
        public static string Global__Colors {
            get {
                return ResourceManager.GetString("Global__Colors", resourceCulture);
            }
        }
        
        public static string Global__Column〳Hyphen〵relative {
            get {
                return ResourceManager.GetString("Global__Column〳Hyphen〵relative", resourceCulture);
            }
        }
        
        public static string Global__Coming_soon〳Exclamation〵 {
            get {
                return ResourceManager.GetString("Global__Coming_soon〳Exclamation〵", resourceCulture);
            }
        }
        
        public static string Global__Comment {
            get {
                return ResourceManager.GetString("Global__Comment", resourceCulture);
            }
        }
        
        public static string Global__Comment_of_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Comment_of_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Comments {
            get {
                return ResourceManager.GetString("Global__Comments", resourceCulture);
            }
        }
        
        public static string Global__Comment〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Comment〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Comment〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Comment〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Concept {
            get {
                return ResourceManager.GetString("Global__Concept", resourceCulture);
            }
        }
        
        public static string Global__Confirm_Cleanup {
            get {
                return ResourceManager.GetString("Global__Confirm_Cleanup", resourceCulture);
            }
        }
        
        public static string Global__Confirm_Library_Cleanup {
            get {
                return ResourceManager.GetString("Global__Confirm_Library_Cleanup", resourceCulture);
            }
        }
        
        public static string Global__Confirm_Login {
            get {
                return ResourceManager.GetString("Global__Confirm_Login", resourceCulture);
            }
        }
        
        public static string Global__Confirm_the_library_location〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Confirm_the_library_location〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Conflict {
            get {
                return ResourceManager.GetString("Global__Conflict", resourceCulture);
            }
        }
        
        public static string Global__Content {
            get {
                return ResourceManager.GetString("Global__Content", resourceCulture);
            }
        }
        
        public static string Global__Continue {
            get {
                return ResourceManager.GetString("Global__Continue", resourceCulture);
            }
        }
        
        public static string Global__contradicts {
            get {
                return ResourceManager.GetString("Global__contradicts", resourceCulture);
            }
        }
        
        public static string Global__Conversational_AI {
            get {
                return ResourceManager.GetString("Global__Conversational_AI", resourceCulture);
            }
        }
        
        public static string Global__Conversational_AI_Error {
            get {
                return ResourceManager.GetString("Global__Conversational_AI_Error", resourceCulture);
            }
        }
        
        public static string Global__Conversational_AI_is_currently_only_available_in_the_US {
            get {
                return ResourceManager.GetString("Global__Conversational_AI_is_currently_only_available_in_the_US", resourceCulture);
            }
        }
        
        public static string Global__Convert_Code_to_Category {
            get {
                return ResourceManager.GetString("Global__Convert_Code_to_Category", resourceCulture);
            }
        }
        
        public static string Global__Convert_to_Document {
            get {
                return ResourceManager.GetString("Global__Convert_to_Document", resourceCulture);
            }
        }
        
        public static string Global__Converting_Documents {
            get {
                return ResourceManager.GetString("Global__Converting_Documents", resourceCulture);
            }
        }
        
        public static string Global__Converting_Quotation_Locations {
            get {
                return ResourceManager.GetString("Global__Converting_Quotation_Locations", resourceCulture);
            }
        }
        
        public static string Global__Converting_to_Transcript〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Converting_to_Transcript〳Ellipsis〵", resourceCulture);
            }
        }
    }
}
