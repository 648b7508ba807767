namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {
        
        public static string Global__Search_Users {
            get {
                return ResourceManager.GetString("Global__Search_Users", resourceCulture);
            }
        }
        
        public static string Global__Second_Level {
            get {
                return ResourceManager.GetString("Global__Second_Level", resourceCulture);
            }
        }
        
        public static string Global__Select_a_code_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_code_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string Global__Select_a_document_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_document_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string Global__Select_a_folder {
            get {
                return ResourceManager.GetString("Global__Select_a_folder", resourceCulture);
            }
        }
        
        public static string Global__Select_a_memo_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_memo_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string Global__Select_a_network_view_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_network_view_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string Global__Select_a_quotation_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_quotation_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string Global__Select_All {
            get {
                return ResourceManager.GetString("Global__Select_All", resourceCulture);
            }
        }
        
        public static string Global__Select_all_1 {
            get {
                return ResourceManager.GetString("Global__Select_all_1", resourceCulture);
            }
        }
        
        public static string Global__Select_an_item_on_the_left〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Select_an_item_on_the_left〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Select_an_item_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_an_item_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string Global__Select_Merge_Target {
            get {
                return ResourceManager.GetString("Global__Select_Merge_Target", resourceCulture);
            }
        }
        
        public static string Global__Select_the_categories_you_want_the_algorithm_to_look {
            get {
                return ResourceManager.GetString("Global__Select_the_categories_you_want_the_algorithm_to_look", resourceCulture);
            }
        }
        
        public static string Global__Select_Transcript_File {
            get {
                return ResourceManager.GetString("Global__Select_Transcript_File", resourceCulture);
            }
        }
        
        public static string Global__Selected_Codes_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Codes_Duplicated", resourceCulture);
            }
        }
        
        public static string Global__Selected_Documents_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Documents_Duplicated", resourceCulture);
            }
        }
        
        public static string Global__Selected_Memos_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Memos_Duplicated", resourceCulture);
            }
        }
        
        public static string Global__Selected_Networks_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Networks_Duplicated", resourceCulture);
            }
        }
        
        public static string Global__Semantic_Domain {
            get {
                return ResourceManager.GetString("Global__Semantic_Domain", resourceCulture);
            }
        }
        
        public static string Global__Semantic_Domain_Identification {
            get {
                return ResourceManager.GetString("Global__Semantic_Domain_Identification", resourceCulture);
            }
        }
        
        public static string Global__Semantic_Domain〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Semantic_Domain〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Semantic_Domains {
            get {
                return ResourceManager.GetString("Global__Semantic_Domains", resourceCulture);
            }
        }
        
        public static string Global__Send {
            get {
                return ResourceManager.GetString("Global__Send", resourceCulture);
            }
        }
        
        public static string Global__Send_Anonymous_Usage_Data_to_ATLASti {
            get {
                return ResourceManager.GetString("Global__Send_Anonymous_Usage_Data_to_ATLASti", resourceCulture);
            }
        }
        
        public static string Global__Send_Usage_Data_to_ATLASti {
            get {
                return ResourceManager.GetString("Global__Send_Usage_Data_to_ATLASti", resourceCulture);
            }
        }
        
        public static string Global__Sentiment {
            get {
                return ResourceManager.GetString("Global__Sentiment", resourceCulture);
            }
        }
        
        public static string Global__Set_Code_Color〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Set_Code_Color〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Set_Column_Size {
            get {
                return ResourceManager.GetString("Global__Set_Column_Size", resourceCulture);
            }
        }
        
        public static string Global__Set_Comment〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Set_Comment〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Set_Global_Filter {
            get {
                return ResourceManager.GetString("Global__Set_Global_Filter", resourceCulture);
            }
        }
        
        public static string Global__Set_Memo_Type {
            get {
                return ResourceManager.GetString("Global__Set_Memo_Type", resourceCulture);
            }
        }
        
        public static string Global__Set_Password {
            get {
                return ResourceManager.GetString("Global__Set_Password", resourceCulture);
            }
        }
        
        public static string Global__Set_Project_Password {
            get {
                return ResourceManager.GetString("Global__Set_Project_Password", resourceCulture);
            }
        }
        
        public static string Global__Set_Type {
            get {
                return ResourceManager.GetString("Global__Set_Type", resourceCulture);
            }
        }
        
        public static string Global__Setting_Global_Document_Filter {
            get {
                return ResourceManager.GetString("Global__Setting_Global_Document_Filter", resourceCulture);
            }
        }
        
        public static string Global__Show_〳QuotOpen〵non〳Hyphen〵free〳QuotClose〵_codes {
            get {
                return ResourceManager.GetString("Global__Show_〳QuotOpen〵non〳Hyphen〵free〳QuotClose〵_codes", resourceCulture);
            }
        }
        
        public static string Global__Show_abstract_codes {
            get {
                return ResourceManager.GetString("Global__Show_abstract_codes", resourceCulture);
            }
        }
        
        public static string Global__Show_All {
            get {
                return ResourceManager.GetString("Global__Show_All", resourceCulture);
            }
        }
        
        public static string Global__Show_Annotations {
            get {
                return ResourceManager.GetString("Global__Show_Annotations", resourceCulture);
            }
        }
        
        public static string Global__Show_Code〳Hyphen〵Document_Connections {
            get {
                return ResourceManager.GetString("Global__Show_Code〳Hyphen〵Document_Connections", resourceCulture);
            }
        }
        
        public static string Global__Show_Codes {
            get {
                return ResourceManager.GetString("Global__Show_Codes", resourceCulture);
            }
        }
        
        public static string Global__Show_codes_in_〳0〵_of_the_groups〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Show_codes_in_〳0〵_of_the_groups〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Show_codes_of_the_group〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Show_codes_of_the_group〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Show_codes_with_a_defined_color {
            get {
                return ResourceManager.GetString("Global__Show_codes_with_a_defined_color", resourceCulture);
            }
        }
        
        public static string Global__Show_codes_without_a_defined_color {
            get {
                return ResourceManager.GetString("Global__Show_codes_without_a_defined_color", resourceCulture);
            }
        }
        
        public static string Global__Show_Coding_Statistics {
            get {
                return ResourceManager.GetString("Global__Show_Coding_Statistics", resourceCulture);
            }
        }
        
        public static string Global__Show_Comment {
            get {
                return ResourceManager.GetString("Global__Show_Comment", resourceCulture);
            }
        }
        
        public static string Global__Show_Details {
            get {
                return ResourceManager.GetString("Global__Show_Details", resourceCulture);
            }
        }
        
        public static string Global__Show_Document_Details {
            get {
                return ResourceManager.GetString("Global__Show_Document_Details", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_created_or_modified_by_Item {
            get {
                return ResourceManager.GetString("Global__Show_entities_created_or_modified_by_Item", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_created_or_modified_today {
            get {
                return ResourceManager.GetString("Global__Show_entities_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_modified_this_week {
            get {
                return ResourceManager.GetString("Global__Show_entities_modified_this_week", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_not_created_or_modified_by_Item {
            get {
                return ResourceManager.GetString("Global__Show_entities_not_created_or_modified_by_Item", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("Global__Show_entities_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_not_modified_this_week {
            get {
                return ResourceManager.GetString("Global__Show_entities_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_with_comments {
            get {
                return ResourceManager.GetString("Global__Show_entities_with_comments", resourceCulture);
            }
        }
        
        public static string Global__Show_entities_without_comments {
            get {
                return ResourceManager.GetString("Global__Show_entities_without_comments", resourceCulture);
            }
        }
        
        public static string Global__Show_free_codes {
            get {
                return ResourceManager.GetString("Global__Show_free_codes", resourceCulture);
            }
        }
        
        public static string Global__Show_Icons {
            get {
                return ResourceManager.GetString("Global__Show_Icons", resourceCulture);
            }
        }
        
        public static string Global__Show_in_Manager {
            get {
                return ResourceManager.GetString("Global__Show_in_Manager", resourceCulture);
            }
        }
        
        public static string Global__Show_in_Network {
            get {
                return ResourceManager.GetString("Global__Show_in_Network", resourceCulture);
            }
        }
        
        public static string Global__Show_Lists {
            get {
                return ResourceManager.GetString("Global__Show_Lists", resourceCulture);
            }
        }
        
        public static string Global__Show_Margin {
            get {
                return ResourceManager.GetString("Global__Show_Margin", resourceCulture);
            }
        }
        
        public static string Global__Show_non〳Hyphen〵abstract_codes {
            get {
                return ResourceManager.GetString("Global__Show_non〳Hyphen〵abstract_codes", resourceCulture);
            }
        }
        
        public static string Global__Show_non〳Hyphen〵smart_codes {
            get {
                return ResourceManager.GetString("Global__Show_non〳Hyphen〵smart_codes", resourceCulture);
            }
        }
        
        public static string Global__Show_Paragraph_Numbers {
            get {
                return ResourceManager.GetString("Global__Show_Paragraph_Numbers", resourceCulture);
            }
        }
        
        public static string Global__Show_Quotations {
            get {
                return ResourceManager.GetString("Global__Show_Quotations", resourceCulture);
            }
        }
        
        public static string Global__Show_Results {
            get {
                return ResourceManager.GetString("Global__Show_Results", resourceCulture);
            }
        }
        
        public static string Global__Show_smart_codes {
            get {
                return ResourceManager.GetString("Global__Show_smart_codes", resourceCulture);
            }
        }
        
        public static string Global__Show_User {
            get {
                return ResourceManager.GetString("Global__Show_User", resourceCulture);
            }
        }
        
        public static string Global__Show_Users〳SglQuotClose〵_Codings {
            get {
                return ResourceManager.GetString("Global__Show_Users〳SglQuotClose〵_Codings", resourceCulture);
            }
        }
        
        public static string Global__Simple_Percent_Agreement {
            get {
                return ResourceManager.GetString("Global__Simple_Percent_Agreement", resourceCulture);
            }
        }
        
        public static string Global__Single_Line {
            get {
                return ResourceManager.GetString("Global__Single_Line", resourceCulture);
            }
        }
        
        public static string Global__Single〳Hyphen〵Answer_Question {
            get {
                return ResourceManager.GetString("Global__Single〳Hyphen〵Answer_Question", resourceCulture);
            }
        }
        
        public static string Global__Single〳Hyphen〵Character_Words {
            get {
                return ResourceManager.GetString("Global__Single〳Hyphen〵Character_Words", resourceCulture);
            }
        }
        
        public static string Global__Size {
            get {
                return ResourceManager.GetString("Global__Size", resourceCulture);
            }
        }
        
        public static string Global__Skip_version_〳0〵_nWe_won〳SglQuotClose〵t_remind_you_again_until {
            get {
                return ResourceManager.GetString("Global__Skip_version_〳0〵_nWe_won〳SglQuotClose〵t_remind_you_again_until", resourceCulture);
            }
        }
        
        public static string Global__Small_Preview {
            get {
                return ResourceManager.GetString("Global__Small_Preview", resourceCulture);
            }
        }
        
        public static string Global__Smart_Codes {
            get {
                return ResourceManager.GetString("Global__Smart_Codes", resourceCulture);
            }
        }
        
        public static string Global__Smartness {
            get {
                return ResourceManager.GetString("Global__Smartness", resourceCulture);
            }
        }
        
        public static string Global__Snapshot {
            get {
                return ResourceManager.GetString("Global__Snapshot", resourceCulture);
            }
        }
        
        public static string Global__Social_Network_Comments_Import {
            get {
                return ResourceManager.GetString("Global__Social_Network_Comments_Import", resourceCulture);
            }
        }
        
        public static string Global__Solid {
            get {
                return ResourceManager.GetString("Global__Solid", resourceCulture);
            }
        }
        
        public static string Global__Source {
            get {
                return ResourceManager.GetString("Global__Source", resourceCulture);
            }
        }
        
        public static string Global__Spanish {
            get {
                return ResourceManager.GetString("Global__Spanish", resourceCulture);
            }
        }
        
        public static string Global__Specify_whether_the_Documents_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("Global__Specify_whether_the_Documents_List_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string Global__Specify_whether_the_Project_Explorer_should_be_docked_or {
            get {
                return ResourceManager.GetString("Global__Specify_whether_the_Project_Explorer_should_be_docked_or", resourceCulture);
            }
        }
        
        public static string Global__Specify_which_Word_List_elements_to_export〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Specify_which_Word_List_elements_to_export〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Split {
            get {
                return ResourceManager.GetString("Global__Split", resourceCulture);
            }
        }
        
        public static string Global__Split_Code {
            get {
                return ResourceManager.GetString("Global__Split_Code", resourceCulture);
            }
        }
        
        public static string Global__Split_Code_〳0〵_into_Subcodes {
            get {
                return ResourceManager.GetString("Global__Split_Code_〳0〵_into_Subcodes", resourceCulture);
            }
        }
        
        public static string Global__Split_Code〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Split_Code〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Split_codes_by_copying_or_moving_codes_to_one {
            get {
                return ResourceManager.GetString("Global__Split_codes_by_copying_or_moving_codes_to_one", resourceCulture);
            }
        }
        
        public static string Global__Split_into_Subcodes {
            get {
                return ResourceManager.GetString("Global__Split_into_Subcodes", resourceCulture);
            }
        }
        
        public static string Global__Start {
            get {
                return ResourceManager.GetString("Global__Start", resourceCulture);
            }
        }
        
        public static string Global__Start_ATLASti {
            get {
                return ResourceManager.GetString("Global__Start_ATLASti", resourceCulture);
            }
        }
        
        public static string Global__Start_Chat {
            get {
                return ResourceManager.GetString("Global__Start_Chat", resourceCulture);
            }
        }
        
        public static string Global__Startup_Problem {
            get {
                return ResourceManager.GetString("Global__Startup_Problem", resourceCulture);
            }
        }
        
        public static string Global__Startup_problem〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Startup_problem〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Stop {
            get {
                return ResourceManager.GetString("Global__Stop", resourceCulture);
            }
        }
        
        public static string Global__Stop_and_Go_List {
            get {
                return ResourceManager.GetString("Global__Stop_and_Go_List", resourceCulture);
            }
        }
        
        public static string Global__Stop_and_Go_Lists {
            get {
                return ResourceManager.GetString("Global__Stop_and_Go_Lists", resourceCulture);
            }
        }
        
        public static string Global__Stop_List {
            get {
                return ResourceManager.GetString("Global__Stop_List", resourceCulture);
            }
        }
        
        public static string Global__Stop_or_Go_List_File {
            get {
                return ResourceManager.GetString("Global__Stop_or_Go_List_File", resourceCulture);
            }
        }
        
        public static string Global__Strikethrough {
            get {
                return ResourceManager.GetString("Global__Strikethrough", resourceCulture);
            }
        }
        
        public static string Global__Style {
            get {
                return ResourceManager.GetString("Global__Style", resourceCulture);
            }
        }
        
        public static string Global__SubRip_Subtitle {
            get {
                return ResourceManager.GetString("Global__SubRip_Subtitle", resourceCulture);
            }
        }
        
        public static string Global__Subscript {
            get {
                return ResourceManager.GetString("Global__Subscript", resourceCulture);
            }
        }
        
        public static string Global__Superscript {
            get {
                return ResourceManager.GetString("Global__Superscript", resourceCulture);
            }
        }
        
        public static string Global__Support {
            get {
                return ResourceManager.GetString("Global__Support", resourceCulture);
            }
        }
        
        public static string Global__Survey_document_was_not_exported〳Period〵_The_exchange_format_does {
            get {
                return ResourceManager.GetString("Global__Survey_document_was_not_exported〳Period〵_The_exchange_format_does", resourceCulture);
            }
        }
        
        public static string Global__Survey_Documents {
            get {
                return ResourceManager.GetString("Global__Survey_Documents", resourceCulture);
            }
        }
        
        public static string Global__Survey_File_Import {
            get {
                return ResourceManager.GetString("Global__Survey_File_Import", resourceCulture);
            }
        }
        
        public static string Global__Survey_Import {
            get {
                return ResourceManager.GetString("Global__Survey_Import", resourceCulture);
            }
        }
        
        public static string Global__Switch_Current_User {
            get {
                return ResourceManager.GetString("Global__Switch_Current_User", resourceCulture);
            }
        }
        
        public static string Global__Switch_Library_Failed {
            get {
                return ResourceManager.GetString("Global__Switch_Library_Failed", resourceCulture);
            }
        }
        
        public static string Global__Switch_User {
            get {
                return ResourceManager.GetString("Global__Switch_User", resourceCulture);
            }
        }
        
        public static string Global__Symbol {
            get {
                return ResourceManager.GetString("Global__Symbol", resourceCulture);
            }
        }
        
        public static string Global__Symmetric {
            get {
                return ResourceManager.GetString("Global__Symmetric", resourceCulture);
            }
        }
        
        public static string Global__Table {
            get {
                return ResourceManager.GetString("Global__Table", resourceCulture);
            }
        }
        
        public static string Global__Table_Information {
            get {
                return ResourceManager.GetString("Global__Table_Information", resourceCulture);
            }
        }
        
        public static string Global__Table〳Hyphen〵relative {
            get {
                return ResourceManager.GetString("Global__Table〳Hyphen〵relative", resourceCulture);
            }
        }
        
        public static string Global__Target {
            get {
                return ResourceManager.GetString("Global__Target", resourceCulture);
            }
        }
        
        public static string Global__Text {
            get {
                return ResourceManager.GetString("Global__Text", resourceCulture);
            }
        }
        
        public static string Global__Text_Content {
            get {
                return ResourceManager.GetString("Global__Text_Content", resourceCulture);
            }
        }
        
        public static string Global__Text_Files {
            get {
                return ResourceManager.GetString("Global__Text_Files", resourceCulture);
            }
        }
        
        public static string Global__Text_Search {
            get {
                return ResourceManager.GetString("Global__Text_Search", resourceCulture);
            }
        }
        
        public static string Global__Text_Search_Result {
            get {
                return ResourceManager.GetString("Global__Text_Search_Result", resourceCulture);
            }
        }
        
        public static string Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_chosen_directory_is_a_network_share〳Period〵_ATLASti_may {
            get {
                return ResourceManager.GetString("Global__The_chosen_directory_is_a_network_share〳Period〵_ATLASti_may", resourceCulture);
            }
        }
        
        public static string Global__The_chosen_directory_is_accessible_to_other_users〳Period〵_You {
            get {
                return ResourceManager.GetString("Global__The_chosen_directory_is_accessible_to_other_users〳Period〵_You", resourceCulture);
            }
        }
        
        public static string Global__The_code_〳0〵_is_used_in_a_query_for {
            get {
                return ResourceManager.GetString("Global__The_code_〳0〵_is_used_in_a_query_for", resourceCulture);
            }
        }
        
        public static string Global__The_code_is_already_in_the_code_group〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_code_is_already_in_the_code_group〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_content_for_the_document_is_missing {
            get {
                return ResourceManager.GetString("Global__The_content_for_the_document_is_missing", resourceCulture);
            }
        }
        
        public static string Global__The_document_is_password_protected〳Period〵_This_is_not_currently {
            get {
                return ResourceManager.GetString("Global__The_document_is_password_protected〳Period〵_This_is_not_currently", resourceCulture);
            }
        }
        
        public static string Global__The_drive_with_the_directory_〳0〵_is_no_longer {
            get {
                return ResourceManager.GetString("Global__The_drive_with_the_directory_〳0〵_is_no_longer", resourceCulture);
            }
        }
        
        public static string Global__The_email_address_must_be_associated_with_the_valid {
            get {
                return ResourceManager.GetString("Global__The_email_address_must_be_associated_with_the_valid", resourceCulture);
            }
        }
        
        public static string Global__The_entered_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_entered_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_file_〳0〵_is_not_supported_by_ATLASti〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_〳0〵_is_not_supported_by_ATLASti〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_file_cannot_be_imported〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_cannot_be_imported〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_file_path_is_too_long_〳ParenOpen〵exceeds_260_characters〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_path_is_too_long_〳ParenOpen〵exceeds_260_characters〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_folder_〳QuotOpen〵〳0〵〳QuotClose〵_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_folder_〳QuotOpen〵〳0〵〳QuotClose〵_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_invitation_link_could_not_be_generated〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_invitation_link_could_not_be_generated〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_name_you_entered_is_invalid〳Period〵_Please_choose_another {
            get {
                return ResourceManager.GetString("Global__The_name_you_entered_is_invalid〳Period〵_Please_choose_another", resourceCulture);
            }
        }
        
        public static string Global__The_project_cannot_be_downloaded〳Period〵_The_version_of_the {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_downloaded〳Period〵_The_version_of_the", resourceCulture);
            }
        }
        
        public static string Global__The_project_cannot_be_duplicated_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_duplicated_because_it_is_in", resourceCulture);
            }
        }
        
        public static string Global__The_project_cannot_be_renamed_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_renamed_because_it_is_in", resourceCulture);
            }
        }
        
        public static string Global__The_project_cannot_be_shared_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_shared_because_it_is_in", resourceCulture);
            }
        }
        
        public static string Global__The_project_cannot_be_uploaded_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_uploaded_because_it_is_in", resourceCulture);
            }
        }
        
        public static string Global__The_project_cannot_be_uploaded_because_you_have_exceeded {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_uploaded_because_you_have_exceeded", resourceCulture);
            }
        }
        
        public static string Global__The_query_for_〳0〵_did_not_result_in_any {
            get {
                return ResourceManager.GetString("Global__The_query_for_〳0〵_did_not_result_in_any", resourceCulture);
            }
        }
        
        public static string Global__The_regular_expression_contains_invalid_characters〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_regular_expression_contains_invalid_characters〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_selected_codebook_file_cannot_be_loaded_because_its {
            get {
                return ResourceManager.GetString("Global__The_selected_codebook_file_cannot_be_loaded_because_its", resourceCulture);
            }
        }
        
        public static string Global__The_selected_shortcut_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_refer_to_a {
            get {
                return ResourceManager.GetString("Global__The_selected_shortcut_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_refer_to_a", resourceCulture);
            }
        }
        
        public static string Global__The_selected_shortcut_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_refer_to_a_valid {
            get {
                return ResourceManager.GetString("Global__The_selected_shortcut_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_refer_to_a_valid", resourceCulture);
            }
        }
        
        public static string Global__The_session_timed_out_restarting_chat〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_session_timed_out_restarting_chat〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__The_smart_code_〳0〵_depends_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("Global__The_smart_code_〳0〵_depends_on_the_code_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__The_survey_cannot_be_exported_because_the_question_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__The_survey_cannot_be_exported_because_the_question_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations {
            get {
                return ResourceManager.GetString("Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations", resourceCulture);
            }
        }
        
        public static string Global__There_already_is_a_version_of_the_project_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Global__There_already_is_a_version_of_the_project_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__There_are_no_entities_selected_in_the_entities_list {
            get {
                return ResourceManager.GetString("Global__There_are_no_entities_selected_in_the_entities_list", resourceCulture);
            }
        }
        
        public static string Global__There_is_not_enough_space_on_the_drive_〳0〵 {
            get {
                return ResourceManager.GetString("Global__There_is_not_enough_space_on_the_drive_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__This_audio_or_video_document_has_no_transcript〳Period〵 {
            get {
                return ResourceManager.GetString("Global__This_audio_or_video_document_has_no_transcript〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__This_file_cannot_be_used_as_a_transcript_because {
            get {
                return ResourceManager.GetString("Global__This_file_cannot_be_used_as_a_transcript_because", resourceCulture);
            }
        }
        
        public static string Global__This_project_is_protected_by_a_password〳Period〵_Enter_the {
            get {
                return ResourceManager.GetString("Global__This_project_is_protected_by_a_password〳Period〵_Enter_the", resourceCulture);
            }
        }
        
        public static string Global__This_project_is_protected_by_a_password〳Period〵_Please_enter {
            get {
                return ResourceManager.GetString("Global__This_project_is_protected_by_a_password〳Period〵_Please_enter", resourceCulture);
            }
        }
        
        public static string Global__This_Week {
            get {
                return ResourceManager.GetString("Global__This_Week", resourceCulture);
            }
        }
        
        public static string Global__This_will_remove_all_codings_from_the_selected_Documents〳Period〵 {
            get {
                return ResourceManager.GetString("Global__This_will_remove_all_codings_from_the_selected_Documents〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Threshold {
            get {
                return ResourceManager.GetString("Global__Threshold", resourceCulture);
            }
        }
        
        public static string Global__Title〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Title〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__To_enable_saving_this_project〳Comma〵_remove_all_entities_exceeding {
            get {
                return ResourceManager.GetString("Global__To_enable_saving_this_project〳Comma〵_remove_all_entities_exceeding", resourceCulture);
            }
        }
        
        public static string Global__To_import_social_network_comments〳Comma〵_open_your_web_browser〳Comma〵 {
            get {
                return ResourceManager.GetString("Global__To_import_social_network_comments〳Comma〵_open_your_web_browser〳Comma〵", resourceCulture);
            }
        }
        
        public static string Global__Today {
            get {
                return ResourceManager.GetString("Global__Today", resourceCulture);
            }
        }
        
        public static string Global__Tokens {
            get {
                return ResourceManager.GetString("Global__Tokens", resourceCulture);
            }
        }
        
        public static string Global__Tokens〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Tokens〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Tools {
            get {
                return ResourceManager.GetString("Global__Tools", resourceCulture);
            }
        }
        
        public static string Global__Total {
            get {
                return ResourceManager.GetString("Global__Total", resourceCulture);
            }
        }
    }
}
