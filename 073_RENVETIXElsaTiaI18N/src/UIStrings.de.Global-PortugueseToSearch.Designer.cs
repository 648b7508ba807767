namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_de {
        
        public static string Global__Portuguese {
            get {
                return ResourceManager.GetString("Global__Portuguese", resourceCulture);
            }
        }
        
        public static string Global__Positive {
            get {
                return ResourceManager.GetString("Global__Positive", resourceCulture);
            }
        }
        
        public static string Global__Precedes {
            get {
                return ResourceManager.GetString("Global__Precedes", resourceCulture);
            }
        }
        
        public static string Global__Press_the_space_key_to_toggle_whether_the_selected {
            get {
                return ResourceManager.GetString("Global__Press_the_space_key_to_toggle_whether_the_selected", resourceCulture);
            }
        }
        
        public static string Global__Preview {
            get {
                return ResourceManager.GetString("Global__Preview", resourceCulture);
            }
        }
        
        public static string Global__Preview_is_unavailable {
            get {
                return ResourceManager.GetString("Global__Preview_is_unavailable", resourceCulture);
            }
        }
        
        public static string Global__Print {
            get {
                return ResourceManager.GetString("Global__Print", resourceCulture);
            }
        }
        
        public static string Global__Print_Diagram {
            get {
                return ResourceManager.GetString("Global__Print_Diagram", resourceCulture);
            }
        }
        
        public static string Global__Print_Document {
            get {
                return ResourceManager.GetString("Global__Print_Document", resourceCulture);
            }
        }
        
        public static string Global__Print_the_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Print_the_text〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Printing {
            get {
                return ResourceManager.GetString("Global__Printing", resourceCulture);
            }
        }
        
        public static string Global__Printing_canceled {
            get {
                return ResourceManager.GetString("Global__Printing_canceled", resourceCulture);
            }
        }
        
        public static string Global__Printing_error {
            get {
                return ResourceManager.GetString("Global__Printing_error", resourceCulture);
            }
        }
        
        public static string Global__Printing_failed {
            get {
                return ResourceManager.GetString("Global__Printing_failed", resourceCulture);
            }
        }
        
        public static string Global__Printing_finished {
            get {
                return ResourceManager.GetString("Global__Printing_finished", resourceCulture);
            }
        }
        
        public static string Global__Processing_Codes {
            get {
                return ResourceManager.GetString("Global__Processing_Codes", resourceCulture);
            }
        }
        
        public static string Global__Processing_Data {
            get {
                return ResourceManager.GetString("Global__Processing_Data", resourceCulture);
            }
        }
        
        public static string Global__Processing_Links {
            get {
                return ResourceManager.GetString("Global__Processing_Links", resourceCulture);
            }
        }
        
        public static string Global__Processing_Users {
            get {
                return ResourceManager.GetString("Global__Processing_Users", resourceCulture);
            }
        }
        
        public static string Global__Project {
            get {
                return ResourceManager.GetString("Global__Project", resourceCulture);
            }
        }
        
        public static string Global__Project_bundle_can_only_be_created_when_all_documents {
            get {
                return ResourceManager.GetString("Global__Project_bundle_can_only_be_created_when_all_documents", resourceCulture);
            }
        }
        
        public static string Global__Project_Bundle_Creation_Failed {
            get {
                return ResourceManager.GetString("Global__Project_Bundle_Creation_Failed", resourceCulture);
            }
        }
        
        public static string Global__Project_contains_folders {
            get {
                return ResourceManager.GetString("Global__Project_contains_folders", resourceCulture);
            }
        }
        
        public static string Global__Project_Download_〳Hyphen〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Project_Download_〳Hyphen〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Project_Duplication_Cancelled {
            get {
                return ResourceManager.GetString("Global__Project_Duplication_Cancelled", resourceCulture);
            }
        }
        
        public static string Global__Project_Duplication_Completed {
            get {
                return ResourceManager.GetString("Global__Project_Duplication_Completed", resourceCulture);
            }
        }
        
        public static string Global__Project_Duplication_Failed {
            get {
                return ResourceManager.GetString("Global__Project_Duplication_Failed", resourceCulture);
            }
        }
        
        public static string Global__Project_Explorer {
            get {
                return ResourceManager.GetString("Global__Project_Explorer", resourceCulture);
            }
        }
        
        public static string Global__Project_Import {
            get {
                return ResourceManager.GetString("Global__Project_Import", resourceCulture);
            }
        }
        
        public static string Global__Project_Import_Failed {
            get {
                return ResourceManager.GetString("Global__Project_Import_Failed", resourceCulture);
            }
        }
        
        public static string Global__Project_is_not_importable〳Exclamation〵 {
            get {
                return ResourceManager.GetString("Global__Project_is_not_importable〳Exclamation〵", resourceCulture);
            }
        }
        
        public static string Global__Project_Launch_Settings {
            get {
                return ResourceManager.GetString("Global__Project_Launch_Settings", resourceCulture);
            }
        }
        
        public static string Global__Project_Library_not_found {
            get {
                return ResourceManager.GetString("Global__Project_Library_not_found", resourceCulture);
            }
        }
        
        public static string Global__Project_List_Failed {
            get {
                return ResourceManager.GetString("Global__Project_List_Failed", resourceCulture);
            }
        }
        
        public static string Global__Project_Merge {
            get {
                return ResourceManager.GetString("Global__Project_Merge", resourceCulture);
            }
        }
        
        public static string Global__Project_Name〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Project_Name〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Project_name〳Colon〵_1 {
            get {
                return ResourceManager.GetString("Global__Project_name〳Colon〵_1", resourceCulture);
            }
        }
        
        public static string Global__Project_Save_Aborted {
            get {
                return ResourceManager.GetString("Global__Project_Save_Aborted", resourceCulture);
            }
        }
        
        public static string Global__Project_Save_Failed {
            get {
                return ResourceManager.GetString("Global__Project_Save_Failed", resourceCulture);
            }
        }
        
        public static string Global__Project_Successfully_Saved {
            get {
                return ResourceManager.GetString("Global__Project_Successfully_Saved", resourceCulture);
            }
        }
        
        public static string Global__Project_Upload_〳Hyphen〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Project_Upload_〳Hyphen〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Project_upload_failed {
            get {
                return ResourceManager.GetString("Global__Project_upload_failed", resourceCulture);
            }
        }
        
        public static string Global__Project_upload_failed〳Colon〵_Required_space_exceeds_cloud_storage_space {
            get {
                return ResourceManager.GetString("Global__Project_upload_failed〳Colon〵_Required_space_exceeds_cloud_storage_space", resourceCulture);
            }
        }
        
        public static string Global__Project〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Project〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Project〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Project〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Property {
            get {
                return ResourceManager.GetString("Global__Property", resourceCulture);
            }
        }
        
        public static string Global__Query_Tool {
            get {
                return ResourceManager.GetString("Global__Query_Tool", resourceCulture);
            }
        }
        
        public static string Global__Quick_Coding {
            get {
                return ResourceManager.GetString("Global__Quick_Coding", resourceCulture);
            }
        }
        
        public static string Global__Quick_Tour {
            get {
                return ResourceManager.GetString("Global__Quick_Tour", resourceCulture);
            }
        }
        
        public static string Global__Quickly_add_the_current_date_time〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Quickly_add_the_current_date_time〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Quotation {
            get {
                return ResourceManager.GetString("Global__Quotation", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Content {
            get {
                return ResourceManager.GetString("Global__Quotation_Content", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Deleted {
            get {
                return ResourceManager.GetString("Global__Quotation_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Density {
            get {
                return ResourceManager.GetString("Global__Quotation_Density", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Details {
            get {
                return ResourceManager.GetString("Global__Quotation_Details", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Level {
            get {
                return ResourceManager.GetString("Global__Quotation_Level", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Manager {
            get {
                return ResourceManager.GetString("Global__Quotation_Manager", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Manager_Grouped_by_Codes {
            get {
                return ResourceManager.GetString("Global__Quotation_Manager_Grouped_by_Codes", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Name {
            get {
                return ResourceManager.GetString("Global__Quotation_Name", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Overview {
            get {
                return ResourceManager.GetString("Global__Quotation_Overview", resourceCulture);
            }
        }
        
        public static string Global__Quotation_Report {
            get {
                return ResourceManager.GetString("Global__Quotation_Report", resourceCulture);
            }
        }
        
        public static string Global__Quotation〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Quotation〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Quotations {
            get {
                return ResourceManager.GetString("Global__Quotations", resourceCulture);
            }
        }
        
        public static string Global__Quotations_Deleted {
            get {
                return ResourceManager.GetString("Global__Quotations_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Quotations_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Quotations_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Quotations_List {
            get {
                return ResourceManager.GetString("Global__Quotations_List", resourceCulture);
            }
        }
        
        public static string Global__Quotations_Marked_as_Source {
            get {
                return ResourceManager.GetString("Global__Quotations_Marked_as_Source", resourceCulture);
            }
        }
        
        public static string Global__Quotations_Renumbered {
            get {
                return ResourceManager.GetString("Global__Quotations_Renumbered", resourceCulture);
            }
        }
        
        public static string Global__Quotations〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Quotations〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Quotations〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Quotations〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Reading_documents〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Reading_documents〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Ready〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Ready〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Recent {
            get {
                return ResourceManager.GetString("Global__Recent", resourceCulture);
            }
        }
        
        public static string Global__Red {
            get {
                return ResourceManager.GetString("Global__Red", resourceCulture);
            }
        }
        
        public static string Global__Redo {
            get {
                return ResourceManager.GetString("Global__Redo", resourceCulture);
            }
        }
        
        public static string Global__Redo_recently_undone_actions〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Redo_recently_undone_actions〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Redo〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Redo〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Redundant_Codings {
            get {
                return ResourceManager.GetString("Global__Redundant_Codings", resourceCulture);
            }
        }
        
        public static string Global__Reference {
            get {
                return ResourceManager.GetString("Global__Reference", resourceCulture);
            }
        }
        
        public static string Global__Reference_Manager {
            get {
                return ResourceManager.GetString("Global__Reference_Manager", resourceCulture);
            }
        }
        
        public static string Global__Refresh {
            get {
                return ResourceManager.GetString("Global__Refresh", resourceCulture);
            }
        }
        
        public static string Global__Refresh_Layout {
            get {
                return ResourceManager.GetString("Global__Refresh_Layout", resourceCulture);
            }
        }
        
        public static string Global__Refreshing {
            get {
                return ResourceManager.GetString("Global__Refreshing", resourceCulture);
            }
        }
        
        public static string Global__Regular_Expression_Search {
            get {
                return ResourceManager.GetString("Global__Regular_Expression_Search", resourceCulture);
            }
        }
        
        public static string Global__Relation {
            get {
                return ResourceManager.GetString("Global__Relation", resourceCulture);
            }
        }
        
        public static string Global__Relation_Manager {
            get {
                return ResourceManager.GetString("Global__Relation_Manager", resourceCulture);
            }
        }
        
        public static string Global__Relation_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Relation_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Relation_Type {
            get {
                return ResourceManager.GetString("Global__Relation_Type", resourceCulture);
            }
        }
        
        public static string Global__Relations {
            get {
                return ResourceManager.GetString("Global__Relations", resourceCulture);
            }
        }
        
        public static string Global__Release_Notes {
            get {
                return ResourceManager.GetString("Global__Release_Notes", resourceCulture);
            }
        }
        
        public static string Global__release_notes_1 {
            get {
                return ResourceManager.GetString("Global__release_notes_1", resourceCulture);
            }
        }
        
        public static string Global__Relevance {
            get {
                return ResourceManager.GetString("Global__Relevance", resourceCulture);
            }
        }
        
        public static string Global__Relevance_〳ParenOpen〵Agreement〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Relevance_〳ParenOpen〵Agreement〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string Global__Reload {
            get {
                return ResourceManager.GetString("Global__Reload", resourceCulture);
            }
        }
        
        public static string Global__Remember_Last_State {
            get {
                return ResourceManager.GetString("Global__Remember_Last_State", resourceCulture);
            }
        }
        
        public static string Global__Remove {
            get {
                return ResourceManager.GetString("Global__Remove", resourceCulture);
            }
        }
        
        public static string Global__Remove_Code_from_Code_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Code_from_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_Codes_from_Code_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Codes_from_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_Coding {
            get {
                return ResourceManager.GetString("Global__Remove_Coding", resourceCulture);
            }
        }
        
        public static string Global__Remove_coding_from_left_Quotation {
            get {
                return ResourceManager.GetString("Global__Remove_coding_from_left_Quotation", resourceCulture);
            }
        }
        
        public static string Global__Remove_coding_from_right_Quotation {
            get {
                return ResourceManager.GetString("Global__Remove_coding_from_right_Quotation", resourceCulture);
            }
        }
        
        public static string Global__Remove_Codings {
            get {
                return ResourceManager.GetString("Global__Remove_Codings", resourceCulture);
            }
        }
        
        public static string Global__Remove_Color {
            get {
                return ResourceManager.GetString("Global__Remove_Color", resourceCulture);
            }
        }
        
        public static string Global__Remove_Document_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Document_from_Document_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_Documents_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Documents_from_Document_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_from_Group {
            get {
                return ResourceManager.GetString("Global__Remove_from_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_Global_Filter {
            get {
                return ResourceManager.GetString("Global__Remove_Global_Filter", resourceCulture);
            }
        }
        
        public static string Global__Remove_Memo_from_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Memo_from_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_Memos_from_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Memos_from_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_Network_from_Network_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Network_from_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_Networks_from_Network_Group {
            get {
                return ResourceManager.GetString("Global__Remove_Networks_from_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Remove_project_from_cloud〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Remove_project_from_cloud〳Question〵", resourceCulture);
            }
        }
        
        public static string Global__Removed_from_Group {
            get {
                return ResourceManager.GetString("Global__Removed_from_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_Code_from_Code_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Code_from_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_Codes_from_Code_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Codes_from_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_Codes_from_Quotation〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Removing_Codes_from_Quotation〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Removing_Document_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Document_from_Document_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_Documents_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Documents_from_Document_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_from_Group〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Removing_from_Group〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Removing_Memo_from_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Memo_from_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_Memos_from_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Memos_from_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_Network_from_Network_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Network_from_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Removing_Networks_from_Network_Group {
            get {
                return ResourceManager.GetString("Global__Removing_Networks_from_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Rename {
            get {
                return ResourceManager.GetString("Global__Rename", resourceCulture);
            }
        }
        
        public static string Global__Rename_Code {
            get {
                return ResourceManager.GetString("Global__Rename_Code", resourceCulture);
            }
        }
        
        public static string Global__Rename_Code_Group {
            get {
                return ResourceManager.GetString("Global__Rename_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Rename_Document {
            get {
                return ResourceManager.GetString("Global__Rename_Document", resourceCulture);
            }
        }
        
        public static string Global__Rename_Entity〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Rename_Entity〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Rename_Folder {
            get {
                return ResourceManager.GetString("Global__Rename_Folder", resourceCulture);
            }
        }
        
        public static string Global__Rename_Memo {
            get {
                return ResourceManager.GetString("Global__Rename_Memo", resourceCulture);
            }
        }
        
        public static string Global__Rename_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Rename_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Rename_Network {
            get {
                return ResourceManager.GetString("Global__Rename_Network", resourceCulture);
            }
        }
        
        public static string Global__Rename_Network_Group {
            get {
                return ResourceManager.GetString("Global__Rename_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Rename_Project {
            get {
                return ResourceManager.GetString("Global__Rename_Project", resourceCulture);
            }
        }
        
        public static string Global__Rename_Quotation {
            get {
                return ResourceManager.GetString("Global__Rename_Quotation", resourceCulture);
            }
        }
        
        public static string Global__Rename_Relation {
            get {
                return ResourceManager.GetString("Global__Rename_Relation", resourceCulture);
            }
        }
        
        public static string Global__Rename_Relation_Type {
            get {
                return ResourceManager.GetString("Global__Rename_Relation_Type", resourceCulture);
            }
        }
        
        public static string Global__Rename_User {
            get {
                return ResourceManager.GetString("Global__Rename_User", resourceCulture);
            }
        }
        
        public static string Global__Rendering_page_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Rendering_page_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Renumber {
            get {
                return ResourceManager.GetString("Global__Renumber", resourceCulture);
            }
        }
        
        public static string Global__Renumber_Documents {
            get {
                return ResourceManager.GetString("Global__Renumber_Documents", resourceCulture);
            }
        }
        
        public static string Global__Renumber_Quotations {
            get {
                return ResourceManager.GetString("Global__Renumber_Quotations", resourceCulture);
            }
        }
        
        public static string Global__Renumbering_Quotations {
            get {
                return ResourceManager.GetString("Global__Renumbering_Quotations", resourceCulture);
            }
        }
        
        public static string Global__Repair_Link {
            get {
                return ResourceManager.GetString("Global__Repair_Link", resourceCulture);
            }
        }
        
        public static string Global__Repair_Linked_Document_Source {
            get {
                return ResourceManager.GetString("Global__Repair_Linked_Document_Source", resourceCulture);
            }
        }
        
        public static string Global__Report {
            get {
                return ResourceManager.GetString("Global__Report", resourceCulture);
            }
        }
        
        public static string Global__Report_created_by_〳0〵_on_〳1〵 {
            get {
                return ResourceManager.GetString("Global__Report_created_by_〳0〵_on_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__Reset {
            get {
                return ResourceManager.GetString("Global__Reset", resourceCulture);
            }
        }
        
        public static string Global__Reset_Account {
            get {
                return ResourceManager.GetString("Global__Reset_Account", resourceCulture);
            }
        }
        
        public static string Global__Reset_Evernote_Account {
            get {
                return ResourceManager.GetString("Global__Reset_Evernote_Account", resourceCulture);
            }
        }
        
        public static string Global__Resolving_Documents {
            get {
                return ResourceManager.GetString("Global__Resolving_Documents", resourceCulture);
            }
        }
        
        public static string Global__Respect_Node_Placement {
            get {
                return ResourceManager.GetString("Global__Respect_Node_Placement", resourceCulture);
            }
        }
        
        public static string Global__Restart_ElsaTia_now {
            get {
                return ResourceManager.GetString("Global__Restart_ElsaTia_now", resourceCulture);
            }
        }
        
        public static string Global__Restrict_Removal_to_Word_Ends {
            get {
                return ResourceManager.GetString("Global__Restrict_Removal_to_Word_Ends", resourceCulture);
            }
        }
        
        public static string Global__Results〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Results〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Retweets {
            get {
                return ResourceManager.GetString("Global__Retweets", resourceCulture);
            }
        }
        
        public static string Global__Reverse_Link {
            get {
                return ResourceManager.GetString("Global__Reverse_Link", resourceCulture);
            }
        }
        
        public static string Global__Reverse_Link_1 {
            get {
                return ResourceManager.GetString("Global__Reverse_Link_1", resourceCulture);
            }
        }
        
        public static string Global__Reversing_Links {
            get {
                return ResourceManager.GetString("Global__Reversing_Links", resourceCulture);
            }
        }
        
        public static string Global__Review_and_edit_your_project_settings〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Review_and_edit_your_project_settings〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Right {
            get {
                return ResourceManager.GetString("Global__Right", resourceCulture);
            }
        }
        
        public static string Global__Rotate {
            get {
                return ResourceManager.GetString("Global__Rotate", resourceCulture);
            }
        }
        
        public static string Global__Rotate_Layout {
            get {
                return ResourceManager.GetString("Global__Rotate_Layout", resourceCulture);
            }
        }
        
        public static string Global__Row〳Hyphen〵relative {
            get {
                return ResourceManager.GetString("Global__Row〳Hyphen〵relative", resourceCulture);
            }
        }
        
        public static string Global__Russian {
            get {
                return ResourceManager.GetString("Global__Russian", resourceCulture);
            }
        }
        
        public static string Global__Sankey {
            get {
                return ResourceManager.GetString("Global__Sankey", resourceCulture);
            }
        }
        
        public static string Global__Sankey_Diagram {
            get {
                return ResourceManager.GetString("Global__Sankey_Diagram", resourceCulture);
            }
        }
        
        public static string Global__Save {
            get {
                return ResourceManager.GetString("Global__Save", resourceCulture);
            }
        }
        
        public static string Global__Save_As {
            get {
                return ResourceManager.GetString("Global__Save_As", resourceCulture);
            }
        }
        
        public static string Global__Save_As_a_New_Project {
            get {
                return ResourceManager.GetString("Global__Save_As_a_New_Project", resourceCulture);
            }
        }
        
        public static string Global__Save_Bar_Chart {
            get {
                return ResourceManager.GetString("Global__Save_Bar_Chart", resourceCulture);
            }
        }
        
        public static string Global__Save_changes〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Save_changes〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Save_Comment {
            get {
                return ResourceManager.GetString("Global__Save_Comment", resourceCulture);
            }
        }
        
        public static string Global__Save_Document {
            get {
                return ResourceManager.GetString("Global__Save_Document", resourceCulture);
            }
        }
        
        public static string Global__Save_Failed {
            get {
                return ResourceManager.GetString("Global__Save_Failed", resourceCulture);
            }
        }
        
        public static string Global__Save_Intercoder_Result_to_Excel {
            get {
                return ResourceManager.GetString("Global__Save_Intercoder_Result_to_Excel", resourceCulture);
            }
        }
        
        public static string Global__Save_Memo {
            get {
                return ResourceManager.GetString("Global__Save_Memo", resourceCulture);
            }
        }
        
        public static string Global__Save_Network {
            get {
                return ResourceManager.GetString("Global__Save_Network", resourceCulture);
            }
        }
        
        public static string Global__Save_project_under_a_new_name {
            get {
                return ResourceManager.GetString("Global__Save_project_under_a_new_name", resourceCulture);
            }
        }
        
        public static string Global__Save_Report {
            get {
                return ResourceManager.GetString("Global__Save_Report", resourceCulture);
            }
        }
        
        public static string Global__Save_Sankey_Diagram {
            get {
                return ResourceManager.GetString("Global__Save_Sankey_Diagram", resourceCulture);
            }
        }
        
        public static string Global__Save_without_Password {
            get {
                return ResourceManager.GetString("Global__Save_without_Password", resourceCulture);
            }
        }
        
        public static string Global__Saving_Work {
            get {
                return ResourceManager.GetString("Global__Saving_Work", resourceCulture);
            }
        }
        
        public static string Global__Scope_Changed {
            get {
                return ResourceManager.GetString("Global__Scope_Changed", resourceCulture);
            }
        }
        
        public static string Global__Scope〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Scope〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Search {
            get {
                return ResourceManager.GetString("Global__Search", resourceCulture);
            }
        }
        
        public static string Global__Search_Code {
            get {
                return ResourceManager.GetString("Global__Search_Code", resourceCulture);
            }
        }
        
        public static string Global__Search_Code_Groups {
            get {
                return ResourceManager.GetString("Global__Search_Code_Groups", resourceCulture);
            }
        }
        
        public static string Global__Search_Code_Links {
            get {
                return ResourceManager.GetString("Global__Search_Code_Links", resourceCulture);
            }
        }
        
        public static string Global__Search_Codes {
            get {
                return ResourceManager.GetString("Global__Search_Codes", resourceCulture);
            }
        }
        
        public static string Global__Search_Column_Codes {
            get {
                return ResourceManager.GetString("Global__Search_Column_Codes", resourceCulture);
            }
        }
        
        public static string Global__Search_Document {
            get {
                return ResourceManager.GetString("Global__Search_Document", resourceCulture);
            }
        }
        
        public static string Global__Search_Document_Groups {
            get {
                return ResourceManager.GetString("Global__Search_Document_Groups", resourceCulture);
            }
        }
        
        public static string Global__Search_Documents {
            get {
                return ResourceManager.GetString("Global__Search_Documents", resourceCulture);
            }
        }
        
        public static string Global__Search_Entities {
            get {
                return ResourceManager.GetString("Global__Search_Entities", resourceCulture);
            }
        }
        
        public static string Global__Search_for_combinations_of_words_and_compounds {
            get {
                return ResourceManager.GetString("Global__Search_for_combinations_of_words_and_compounds", resourceCulture);
            }
        }
        
        public static string Global__Search_Hyperlinks {
            get {
                return ResourceManager.GetString("Global__Search_Hyperlinks", resourceCulture);
            }
        }
        
        public static string Global__Search_in_Context {
            get {
                return ResourceManager.GetString("Global__Search_in_Context", resourceCulture);
            }
        }
        
        public static string Global__Search_Links {
            get {
                return ResourceManager.GetString("Global__Search_Links", resourceCulture);
            }
        }
        
        public static string Global__Search_Memo_Groups {
            get {
                return ResourceManager.GetString("Global__Search_Memo_Groups", resourceCulture);
            }
        }
        
        public static string Global__Search_Memos {
            get {
                return ResourceManager.GetString("Global__Search_Memos", resourceCulture);
            }
        }
        
        public static string Global__Search_Network_Groups {
            get {
                return ResourceManager.GetString("Global__Search_Network_Groups", resourceCulture);
            }
        }
        
        public static string Global__Search_Networks {
            get {
                return ResourceManager.GetString("Global__Search_Networks", resourceCulture);
            }
        }
        
        public static string Global__Search_Project {
            get {
                return ResourceManager.GetString("Global__Search_Project", resourceCulture);
            }
        }
        
        public static string Global__Search_Quotation_Content {
            get {
                return ResourceManager.GetString("Global__Search_Quotation_Content", resourceCulture);
            }
        }
        
        public static string Global__Search_Quotations {
            get {
                return ResourceManager.GetString("Global__Search_Quotations", resourceCulture);
            }
        }
        
        public static string Global__Search_Relations {
            get {
                return ResourceManager.GetString("Global__Search_Relations", resourceCulture);
            }
        }
        
        public static string Global__Search_Row_Codes {
            get {
                return ResourceManager.GetString("Global__Search_Row_Codes", resourceCulture);
            }
        }
        
        public static string Global__Search_Term〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Search_Term〳Colon〵", resourceCulture);
            }
        }
    }
}
