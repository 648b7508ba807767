namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {
        
        public static string Global__Edit {
            get {
                return ResourceManager.GetString("Global__Edit", resourceCulture);
            }
        }
        
        public static string Global__Edit_Comment {
            get {
                return ResourceManager.GetString("Global__Edit_Comment", resourceCulture);
            }
        }
        
        public static string Global__Edit_Smart_Code {
            get {
                return ResourceManager.GetString("Global__Edit_Smart_Code", resourceCulture);
            }
        }
        
        public static string Global__Edit_Smart_Group {
            get {
                return ResourceManager.GetString("Global__Edit_Smart_Group", resourceCulture);
            }
        }
        
        public static string Global__Enable_Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Enable_Intercoder_Mode", resourceCulture);
            }
        }
        
        public static string Global__Enabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and {
            get {
                return ResourceManager.GetString("Global__Enabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and", resourceCulture);
            }
        }
        
        public static string Global__Encloses {
            get {
                return ResourceManager.GetString("Global__Encloses", resourceCulture);
            }
        }
        
        public static string Global__End {
            get {
                return ResourceManager.GetString("Global__End", resourceCulture);
            }
        }
        
        public static string Global__English {
            get {
                return ResourceManager.GetString("Global__English", resourceCulture);
            }
        }
        
        public static string Global__Enter_Password {
            get {
                return ResourceManager.GetString("Global__Enter_Password", resourceCulture);
            }
        }
        
        public static string Global__Enter_the_names_for_the_relation_type〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Enter_the_names_for_the_relation_type〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Entities {
            get {
                return ResourceManager.GetString("Global__Entities", resourceCulture);
            }
        }
        
        public static string Global__Entity {
            get {
                return ResourceManager.GetString("Global__Entity", resourceCulture);
            }
        }
        
        public static string Global__Error {
            get {
                return ResourceManager.GetString("Global__Error", resourceCulture);
            }
        }
        
        public static string Global__Error_Adding_Documents {
            get {
                return ResourceManager.GetString("Global__Error_Adding_Documents", resourceCulture);
            }
        }
        
        public static string Global__Error_Creating_Geo_Documents {
            get {
                return ResourceManager.GetString("Global__Error_Creating_Geo_Documents", resourceCulture);
            }
        }
        
        public static string Global__Error_importing_project {
            get {
                return ResourceManager.GetString("Global__Error_importing_project", resourceCulture);
            }
        }
        
        public static string Global__European_Union {
            get {
                return ResourceManager.GetString("Global__European_Union", resourceCulture);
            }
        }
        
        public static string Global__Evernote {
            get {
                return ResourceManager.GetString("Global__Evernote", resourceCulture);
            }
        }
        
        public static string Global__Excel_Codebook_File {
            get {
                return ResourceManager.GetString("Global__Excel_Codebook_File", resourceCulture);
            }
        }
        
        public static string Global__Excel_Export {
            get {
                return ResourceManager.GetString("Global__Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Excel_Export_Failed {
            get {
                return ResourceManager.GetString("Global__Excel_Export_Failed", resourceCulture);
            }
        }
        
        public static string Global__Excel_File_〳Asterisk〵〳Period〵xlsx {
            get {
                return ResourceManager.GetString("Global__Excel_File_〳Asterisk〵〳Period〵xlsx", resourceCulture);
            }
        }
        
        public static string Global__Excel_Spreadsheet {
            get {
                return ResourceManager.GetString("Global__Excel_Spreadsheet", resourceCulture);
            }
        }
        
        public static string Global__Exclude {
            get {
                return ResourceManager.GetString("Global__Exclude", resourceCulture);
            }
        }
        
        public static string Global__Exit {
            get {
                return ResourceManager.GetString("Global__Exit", resourceCulture);
            }
        }
        
        public static string Global__Explore {
            get {
                return ResourceManager.GetString("Global__Explore", resourceCulture);
            }
        }
        
        public static string Global__Explore_Analyze {
            get {
                return ResourceManager.GetString("Global__Explore_Analyze", resourceCulture);
            }
        }
        
        public static string Global__Export {
            get {
                return ResourceManager.GetString("Global__Export", resourceCulture);
            }
        }
        
        public static string Global__Export_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Export_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Export_Codes {
            get {
                return ResourceManager.GetString("Global__Export_Codes", resourceCulture);
            }
        }
        
        public static string Global__Export_Codes_as_Image {
            get {
                return ResourceManager.GetString("Global__Export_Codes_as_Image", resourceCulture);
            }
        }
        
        public static string Global__Export_codes_to_an_Excel_spreadsheet〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Export_codes_to_an_Excel_spreadsheet〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Export_Error {
            get {
                return ResourceManager.GetString("Global__Export_Error", resourceCulture);
            }
        }
        
        public static string Global__Export_Failed {
            get {
                return ResourceManager.GetString("Global__Export_Failed", resourceCulture);
            }
        }
        
        public static string Global__Export_Graph_to_PDF {
            get {
                return ResourceManager.GetString("Global__Export_Graph_to_PDF", resourceCulture);
            }
        }
        
        public static string Global__Export_to_Excel {
            get {
                return ResourceManager.GetString("Global__Export_to_Excel", resourceCulture);
            }
        }
        
        public static string Global__Export_Word_List {
            get {
                return ResourceManager.GetString("Global__Export_Word_List", resourceCulture);
            }
        }
        
        public static string Global__Exported_to_Excel {
            get {
                return ResourceManager.GetString("Global__Exported_to_Excel", resourceCulture);
            }
        }
        
        public static string Global__Exporting_the_survey〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Exporting_the_survey〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Extent {
            get {
                return ResourceManager.GetString("Global__Extent", resourceCulture);
            }
        }
        
        public static string Global__Extracting_data〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Extracting_data〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Failed_to_load_codebook_file {
            get {
                return ResourceManager.GetString("Global__Failed_to_load_codebook_file", resourceCulture);
            }
        }
        
        public static string Global__Failed_to_Set_Global_Document_Filter {
            get {
                return ResourceManager.GetString("Global__Failed_to_Set_Global_Document_Filter", resourceCulture);
            }
        }
        
        public static string Global__Failed_to_write_the_project_bundle {
            get {
                return ResourceManager.GetString("Global__Failed_to_write_the_project_bundle", resourceCulture);
            }
        }
        
        public static string Global__File {
            get {
                return ResourceManager.GetString("Global__File", resourceCulture);
            }
        }
        
        public static string Global__Filter {
            get {
                return ResourceManager.GetString("Global__Filter", resourceCulture);
            }
        }
        
        public static string Global__Filter_codes_in_group_Item {
            get {
                return ResourceManager.GetString("Global__Filter_codes_in_group_Item", resourceCulture);
            }
        }
        
        public static string Global__Filter_codes_in_Operator_all_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_codes_in_Operator_all_Operator_of_the_groups", resourceCulture);
            }
        }
        
        public static string Global__Filter_codes_in_Operator_any_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_codes_in_Operator_any_Operator_of_the_groups", resourceCulture);
            }
        }
        
        public static string Global__Filter_documents_in_group_Item {
            get {
                return ResourceManager.GetString("Global__Filter_documents_in_group_Item", resourceCulture);
            }
        }
        
        public static string Global__Filter_documents_in_Operator_all_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_documents_in_Operator_all_Operator_of_the_groups", resourceCulture);
            }
        }
        
        public static string Global__Filter_documents_in_Operator_any_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_documents_in_Operator_any_Operator_of_the_groups", resourceCulture);
            }
        }
        
        public static string Global__Filter_memos_in_group_Item {
            get {
                return ResourceManager.GetString("Global__Filter_memos_in_group_Item", resourceCulture);
            }
        }
        
        public static string Global__Filter_memos_in_Operator_all_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_memos_in_Operator_all_Operator_of_the_groups", resourceCulture);
            }
        }
        
        public static string Global__Filter_memos_in_Operator_any_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_memos_in_Operator_any_Operator_of_the_groups", resourceCulture);
            }
        }
        
        public static string Global__Filter_quotations_coded_with_Item {
            get {
                return ResourceManager.GetString("Global__Filter_quotations_coded_with_Item", resourceCulture);
            }
        }
        
        public static string Global__Filter_quotations_coded_with_Operator_all_Operator_of_the {
            get {
                return ResourceManager.GetString("Global__Filter_quotations_coded_with_Operator_all_Operator_of_the", resourceCulture);
            }
        }
        
        public static string Global__Filter_quotations_coded_with_Operator_any_Operator_of_the {
            get {
                return ResourceManager.GetString("Global__Filter_quotations_coded_with_Operator_any_Operator_of_the", resourceCulture);
            }
        }
        
        public static string Global__Finalizing_Project {
            get {
                return ResourceManager.GetString("Global__Finalizing_Project", resourceCulture);
            }
        }
        
        public static string Global__Find {
            get {
                return ResourceManager.GetString("Global__Find", resourceCulture);
            }
        }
        
        public static string Global__Find_〳BracketOpen〵menu〳BracketClose〵 {
            get {
                return ResourceManager.GetString("Global__Find_〳BracketOpen〵menu〳BracketClose〵", resourceCulture);
            }
        }
        
        public static string Global__Find_all_inflected_forms〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Find_all_inflected_forms〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Find_Redundant_Codings {
            get {
                return ResourceManager.GetString("Global__Find_Redundant_Codings", resourceCulture);
            }
        }
        
        public static string Global__Fit_Content {
            get {
                return ResourceManager.GetString("Global__Fit_Content", resourceCulture);
            }
        }
        
        public static string Global__Fit_to_Window {
            get {
                return ResourceManager.GetString("Global__Fit_to_Window", resourceCulture);
            }
        }
        
        public static string Global__Fleiss〳SglQuotClose〵_K {
            get {
                return ResourceManager.GetString("Global__Fleiss〳SglQuotClose〵_K", resourceCulture);
            }
        }
        
        public static string Global__Float {
            get {
                return ResourceManager.GetString("Global__Float", resourceCulture);
            }
        }
        
        public static string Global__Focus_Group_Coding {
            get {
                return ResourceManager.GetString("Global__Focus_Group_Coding", resourceCulture);
            }
        }
        
        public static string Global__Folder {
            get {
                return ResourceManager.GetString("Global__Folder", resourceCulture);
            }
        }
        
        public static string Global__Folder_Protected {
            get {
                return ResourceManager.GetString("Global__Folder_Protected", resourceCulture);
            }
        }
        
        public static string Global__Folders {
            get {
                return ResourceManager.GetString("Global__Folders", resourceCulture);
            }
        }
        
        public static string Global__Follows {
            get {
                return ResourceManager.GetString("Global__Follows", resourceCulture);
            }
        }
        
        public static string Global__Font {
            get {
                return ResourceManager.GetString("Global__Font", resourceCulture);
            }
        }
        
        public static string Global__Font_Color {
            get {
                return ResourceManager.GetString("Global__Font_Color", resourceCulture);
            }
        }
        
        public static string Global__Font_Size {
            get {
                return ResourceManager.GetString("Global__Font_Size", resourceCulture);
            }
        }
        
        public static string Global__For_more_information〳Comma〵_see_the_latest {
            get {
                return ResourceManager.GetString("Global__For_more_information〳Comma〵_see_the_latest", resourceCulture);
            }
        }
        
        public static string Global__Formal_Property {
            get {
                return ResourceManager.GetString("Global__Formal_Property", resourceCulture);
            }
        }
        
        public static string Global__Format_the_selected_text_in_bold〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Format_the_selected_text_in_bold〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Freeze_First_Column {
            get {
                return ResourceManager.GetString("Global__Freeze_First_Column", resourceCulture);
            }
        }
        
        public static string Global__French {
            get {
                return ResourceManager.GetString("Global__French", resourceCulture);
            }
        }
        
        public static string Global__From_File {
            get {
                return ResourceManager.GetString("Global__From_File", resourceCulture);
            }
        }
        
        public static string Global__Full_Content {
            get {
                return ResourceManager.GetString("Global__Full_Content", resourceCulture);
            }
        }
        
        public static string Global__G {
            get {
                return ResourceManager.GetString("Global__G", resourceCulture);
            }
        }
        
        public static string Global__German {
            get {
                return ResourceManager.GetString("Global__German", resourceCulture);
            }
        }
        
        public static string Global__Global_Code_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Code_Filter", resourceCulture);
            }
        }
        
        public static string Global__Global_Code_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Code_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Global_Document_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Document_Filter", resourceCulture);
            }
        }
        
        public static string Global__Global_Document_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Document_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Global_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Filter", resourceCulture);
            }
        }
        
        public static string Global__Global_Memo_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Memo_Filter", resourceCulture);
            }
        }
        
        public static string Global__Global_Memo_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Memo_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Global_Network_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Network_Filter", resourceCulture);
            }
        }
        
        public static string Global__Global_Network_Filter_Cleared {
            get {
                return ResourceManager.GetString("Global__Global_Network_Filter_Cleared", resourceCulture);
            }
        }
        
        public static string Global__Global_Network_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Network_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Global_Quotation_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Quotation_Filter", resourceCulture);
            }
        }
        
        public static string Global__Global_Quotation_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Quotation_Filter_Not_Possible", resourceCulture);
            }
        }
        
        public static string Global__Go_List {
            get {
                return ResourceManager.GetString("Global__Go_List", resourceCulture);
            }
        }
        
        public static string Global__Google_Drive {
            get {
                return ResourceManager.GetString("Global__Google_Drive", resourceCulture);
            }
        }
        
        public static string Global__Grounded {
            get {
                return ResourceManager.GetString("Global__Grounded", resourceCulture);
            }
        }
        
        public static string Global__Grounded〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Grounded〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Groundedness_of_a_code_〳ParenOpen〵number_of_quotations_coded_by {
            get {
                return ResourceManager.GetString("Global__Groundedness_of_a_code_〳ParenOpen〵number_of_quotations_coded_by", resourceCulture);
            }
        }
        
        public static string Global__Group_Added {
            get {
                return ResourceManager.GetString("Global__Group_Added", resourceCulture);
            }
        }
        
        public static string Global__Group_by_Codes {
            get {
                return ResourceManager.GetString("Global__Group_by_Codes", resourceCulture);
            }
        }
        
        public static string Global__Group_not_Deleted {
            get {
                return ResourceManager.GetString("Global__Group_not_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Grouping {
            get {
                return ResourceManager.GetString("Global__Grouping", resourceCulture);
            }
        }
        
        public static string Global__Groups {
            get {
                return ResourceManager.GetString("Global__Groups", resourceCulture);
            }
        }
        
        public static string Global__Groups_not_Deleted {
            get {
                return ResourceManager.GetString("Global__Groups_not_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Having_trouble_accessing_your_account〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Having_trouble_accessing_your_account〳Question〵", resourceCulture);
            }
        }
        
        public static string Global__Hello_〳username〵〳Exclamation〵_I〳SglQuotClose〵m_a_conversational_AI_designed_to_let {
            get {
                return ResourceManager.GetString("Global__Hello_〳username〵〳Exclamation〵_I〳SglQuotClose〵m_a_conversational_AI_designed_to_let", resourceCulture);
            }
        }
        
        public static string Global__Help {
            get {
                return ResourceManager.GetString("Global__Help", resourceCulture);
            }
        }
        
        public static string Global__Hermeneutic_Units {
            get {
                return ResourceManager.GetString("Global__Hermeneutic_Units", resourceCulture);
            }
        }
        
        public static string Global__Hidden〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Hidden〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Holsti_Index {
            get {
                return ResourceManager.GetString("Global__Holsti_Index", resourceCulture);
            }
        }
        
        public static string Global__Holsti_Index〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Holsti_Index〳Colon〵_〳0〳Colon〵P1〵", resourceCulture);
            }
        }
        
        public static string Global__Holsti〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Holsti〳Colon〵_〳0〳Colon〵P1〵", resourceCulture);
            }
        }
        
        public static string Global__Home {
            get {
                return ResourceManager.GetString("Global__Home", resourceCulture);
            }
        }
        
        public static string Global__Hyperlink {
            get {
                return ResourceManager.GetString("Global__Hyperlink", resourceCulture);
            }
        }
        
        public static string Global__Hyperlink_Relations {
            get {
                return ResourceManager.GetString("Global__Hyperlink_Relations", resourceCulture);
            }
        }
        
        public static string Global__Hyperlink_Relations_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Hyperlink_Relations_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Hyperlink_Target {
            get {
                return ResourceManager.GetString("Global__Hyperlink_Target", resourceCulture);
            }
        }
        
        public static string Global__Hyperlinks {
            get {
                return ResourceManager.GetString("Global__Hyperlinks", resourceCulture);
            }
        }
        
        public static string Global__Hyperlinks_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Hyperlinks_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Hyphens {
            get {
                return ResourceManager.GetString("Global__Hyphens", resourceCulture);
            }
        }
        
        public static string Global__ID {
            get {
                return ResourceManager.GetString("Global__ID", resourceCulture);
            }
        }
        
        public static string Global__Identification {
            get {
                return ResourceManager.GetString("Global__Identification", resourceCulture);
            }
        }
        
        public static string Global__Identification_〳ParenOpen〵Agreement〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Identification_〳ParenOpen〵Agreement〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string Global__Ignore_Case {
            get {
                return ResourceManager.GetString("Global__Ignore_Case", resourceCulture);
            }
        }
        
        public static string Global__Ignored {
            get {
                return ResourceManager.GetString("Global__Ignored", resourceCulture);
            }
        }
        
        public static string Global__Image {
            get {
                return ResourceManager.GetString("Global__Image", resourceCulture);
            }
        }
        
        public static string Global__Import {
            get {
                return ResourceManager.GetString("Global__Import", resourceCulture);
            }
        }
        
        public static string Global__Import_a_codebook_from_an_Excel_spreadsheet〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Import_a_codebook_from_an_Excel_spreadsheet〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Import_Error {
            get {
                return ResourceManager.GetString("Global__Import_Error", resourceCulture);
            }
        }
        
        public static string Global__Import_Export {
            get {
                return ResourceManager.GetString("Global__Import_Export", resourceCulture);
            }
        }
        
        public static string Global__Import_Project {
            get {
                return ResourceManager.GetString("Global__Import_Project", resourceCulture);
            }
        }
        
        public static string Global__Import_Transcript {
            get {
                return ResourceManager.GetString("Global__Import_Transcript", resourceCulture);
            }
        }
        
        public static string Global__Importing_Documents〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Importing_Documents〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Importing_Project {
            get {
                return ResourceManager.GetString("Global__Importing_Project", resourceCulture);
            }
        }
        
        public static string Global__Importing_Transcript {
            get {
                return ResourceManager.GetString("Global__Importing_Transcript", resourceCulture);
            }
        }
        
        public static string Global__Importing_Transcript〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Importing_Transcript〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__in {
            get {
                return ResourceManager.GetString("Global__in", resourceCulture);
            }
        }
        
        public static string Global__In_Vivo_Coding {
            get {
                return ResourceManager.GetString("Global__In_Vivo_Coding", resourceCulture);
            }
        }
        
        public static string Global__Incorrect_password {
            get {
                return ResourceManager.GetString("Global__Incorrect_password", resourceCulture);
            }
        }
        
        public static string Global__Increase_Indent {
            get {
                return ResourceManager.GetString("Global__Increase_Indent", resourceCulture);
            }
        }
        
        public static string Global__Infer_base_forms {
            get {
                return ResourceManager.GetString("Global__Infer_base_forms", resourceCulture);
            }
        }
        
        public static string Global__Info {
            get {
                return ResourceManager.GetString("Global__Info", resourceCulture);
            }
        }
        
        public static string Global__Insert {
            get {
                return ResourceManager.GetString("Global__Insert", resourceCulture);
            }
        }
        
        public static string Global__Insert_Date_Time {
            get {
                return ResourceManager.GetString("Global__Insert_Date_Time", resourceCulture);
            }
        }
        
        public static string Global__Insert_images_from_your_computer_or_from_other_computers {
            get {
                return ResourceManager.GetString("Global__Insert_images_from_your_computer_or_from_other_computers", resourceCulture);
            }
        }
        
        public static string Global__Inserting_the_selected_code_group_would_result_in_a {
            get {
                return ResourceManager.GetString("Global__Inserting_the_selected_code_group_would_result_in_a", resourceCulture);
            }
        }
        
        public static string Global__Inserting_the_selected_code_would_result_in_a_circular {
            get {
                return ResourceManager.GetString("Global__Inserting_the_selected_code_would_result_in_a_circular", resourceCulture);
            }
        }
        
        public static string Global__Inserting_the_selected_group_would_result_in_a_circular {
            get {
                return ResourceManager.GetString("Global__Inserting_the_selected_group_would_result_in_a_circular", resourceCulture);
            }
        }
        
        public static string Global__Intercoder_Agreement {
            get {
                return ResourceManager.GetString("Global__Intercoder_Agreement", resourceCulture);
            }
        }
        
        public static string Global__Intercoder_Agreement_for_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Intercoder_Agreement_for_Project〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Intercoder_Mode", resourceCulture);
            }
        }
        
        public static string Global__Intercoder_Result {
            get {
                return ResourceManager.GetString("Global__Intercoder_Result", resourceCulture);
            }
        }
        
        public static string Global__Invalid_bundle_path {
            get {
                return ResourceManager.GetString("Global__Invalid_bundle_path", resourceCulture);
            }
        }
        
        public static string Global__Invalid_Invitation_Link {
            get {
                return ResourceManager.GetString("Global__Invalid_Invitation_Link", resourceCulture);
            }
        }
        
        public static string Global__Invalid_License {
            get {
                return ResourceManager.GetString("Global__Invalid_License", resourceCulture);
            }
        }
        
        public static string Global__Invalid_Operation {
            get {
                return ResourceManager.GetString("Global__Invalid_Operation", resourceCulture);
            }
        }
        
        public static string Global__Invalid_shortcut {
            get {
                return ResourceManager.GetString("Global__Invalid_shortcut", resourceCulture);
            }
        }
        
        public static string Global__is_greater_than {
            get {
                return ResourceManager.GetString("Global__is_greater_than", resourceCulture);
            }
        }
        
        public static string Global__is_invalid {
            get {
                return ResourceManager.GetString("Global__is_invalid", resourceCulture);
            }
        }
        
        public static string Global__is_less_than {
            get {
                return ResourceManager.GetString("Global__is_less_than", resourceCulture);
            }
        }
        
        public static string Global__It_is_not_allowed_to_add_a_code_name {
            get {
                return ResourceManager.GetString("Global__It_is_not_allowed_to_add_a_code_name", resourceCulture);
            }
        }
        
        public static string Global__It_is_not_allowed_to_choose_a_name_〳0〵 {
            get {
                return ResourceManager.GetString("Global__It_is_not_allowed_to_choose_a_name_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Italic {
            get {
                return ResourceManager.GetString("Global__Italic", resourceCulture);
            }
        }
        
        public static string Global__Italicize_the_selected_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Italicize_the_selected_text〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Justify {
            get {
                return ResourceManager.GetString("Global__Justify", resourceCulture);
            }
        }
        
        public static string Global__Krippendorff〳SglQuotClose〵s_Alpha {
            get {
                return ResourceManager.GetString("Global__Krippendorff〳SglQuotClose〵s_Alpha", resourceCulture);
            }
        }
        
        public static string Global__Krippendorff〳SglQuotClose〵s_c〳Hyphen〵Alpha〳Hyphen〵binary {
            get {
                return ResourceManager.GetString("Global__Krippendorff〳SglQuotClose〵s_c〳Hyphen〵Alpha〳Hyphen〵binary", resourceCulture);
            }
        }
        
        public static string Global__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵Alpha_cu〳Hyphen〵Alpha {
            get {
                return ResourceManager.GetString("Global__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵Alpha_cu〳Hyphen〵Alpha", resourceCulture);
            }
        }
        
        public static string Global__Large_Preview {
            get {
                return ResourceManager.GetString("Global__Large_Preview", resourceCulture);
            }
        }
        
        public static string Global__Lat〳U2009〵〳0〵_〳Comma〵_Lon〳U2009〵〳1〵 {
            get {
                return ResourceManager.GetString("Global__Lat〳U2009〵〳0〵_〳Comma〵_Lon〳U2009〵〳1〵", resourceCulture);
            }
        }
        
        public static string Global__Launch_new_project_after_saving〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Launch_new_project_after_saving〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Layout {
            get {
                return ResourceManager.GetString("Global__Layout", resourceCulture);
            }
        }
        
        public static string Global__Learn_more_about_coding_data {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_coding_data", resourceCulture);
            }
        }
        
        public static string Global__Learn_more_about_documents {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_documents", resourceCulture);
            }
        }
        
        public static string Global__Learn_more_about_groups {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_groups", resourceCulture);
            }
        }
        
        public static string Global__Learn_more_about_memos {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_memos", resourceCulture);
            }
        }
        
        public static string Global__Learn_more_about_networks {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_networks", resourceCulture);
            }
        }
        
        public static string Global__Learn_more_about_quotations {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_quotations", resourceCulture);
            }
        }
        
        public static string Global__Left {
            get {
                return ResourceManager.GetString("Global__Left", resourceCulture);
            }
        }
        
        public static string Global__Length {
            get {
                return ResourceManager.GetString("Global__Length", resourceCulture);
            }
        }
        
        public static string Global__Line_Style {
            get {
                return ResourceManager.GetString("Global__Line_Style", resourceCulture);
            }
        }
        
        public static string Global__Link {
            get {
                return ResourceManager.GetString("Global__Link", resourceCulture);
            }
        }
        
        public static string Global__Link_Color_Mode {
            get {
                return ResourceManager.GetString("Global__Link_Color_Mode", resourceCulture);
            }
        }
        
        public static string Global__Link_is_Cut {
            get {
                return ResourceManager.GetString("Global__Link_is_Cut", resourceCulture);
            }
        }
        
        public static string Global__Link_Manager {
            get {
                return ResourceManager.GetString("Global__Link_Manager", resourceCulture);
            }
        }
        
        public static string Global__Link_Memo〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Link_Memo〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Link_Quotations_with_New_Relation_Type {
            get {
                return ResourceManager.GetString("Global__Link_Quotations_with_New_Relation_Type", resourceCulture);
            }
        }
        
        public static string Global__Link_Source {
            get {
                return ResourceManager.GetString("Global__Link_Source", resourceCulture);
            }
        }
        
        public static string Global__Link_Target {
            get {
                return ResourceManager.GetString("Global__Link_Target", resourceCulture);
            }
        }
        
        public static string Global__Linked_Audio_Video {
            get {
                return ResourceManager.GetString("Global__Linked_Audio_Video", resourceCulture);
            }
        }
        
        public static string Global__Linked_Code_Level {
            get {
                return ResourceManager.GetString("Global__Linked_Code_Level", resourceCulture);
            }
        }
        
        public static string Global__Linked_Codes {
            get {
                return ResourceManager.GetString("Global__Linked_Codes", resourceCulture);
            }
        }
        
        public static string Global__Linked_Quotations {
            get {
                return ResourceManager.GetString("Global__Linked_Quotations", resourceCulture);
            }
        }
        
        public static string Global__Links {
            get {
                return ResourceManager.GetString("Global__Links", resourceCulture);
            }
        }
        
        public static string Global__List {
            get {
                return ResourceManager.GetString("Global__List", resourceCulture);
            }
        }
    }
}
