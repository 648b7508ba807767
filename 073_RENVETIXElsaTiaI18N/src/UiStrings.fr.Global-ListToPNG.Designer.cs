namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {
        
        public static string Global__List_Quotations {
            get {
                return ResourceManager.GetString("Global__List_Quotations", resourceCulture);
            }
        }
        
        public static string Global__List_Type〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__List_Type〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__List_with_Comments {
            get {
                return ResourceManager.GetString("Global__List_with_Comments", resourceCulture);
            }
        }
        
        public static string Global__Loading_Diagram〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Loading_Diagram〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Loading_Import_Project {
            get {
                return ResourceManager.GetString("Global__Loading_Import_Project", resourceCulture);
            }
        }
        
        public static string Global__Loading〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Loading〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Loc {
            get {
                return ResourceManager.GetString("Global__Loc", resourceCulture);
            }
        }
        
        public static string Global__Location {
            get {
                return ResourceManager.GetString("Global__Location", resourceCulture);
            }
        }
        
        public static string Global__Locations {
            get {
                return ResourceManager.GetString("Global__Locations", resourceCulture);
            }
        }
        
        public static string Global__Log_in_with_the_ElsaTia_account_that_you_used {
            get {
                return ResourceManager.GetString("Global__Log_in_with_the_ElsaTia_account_that_you_used", resourceCulture);
            }
        }
        
        public static string Global__Login {
            get {
                return ResourceManager.GetString("Global__Login", resourceCulture);
            }
        }
        
        public static string Global__Manage {
            get {
                return ResourceManager.GetString("Global__Manage", resourceCulture);
            }
        }
        
        public static string Global__Manage_Models {
            get {
                return ResourceManager.GetString("Global__Manage_Models", resourceCulture);
            }
        }
        
        public static string Global__Manage_Users {
            get {
                return ResourceManager.GetString("Global__Manage_Users", resourceCulture);
            }
        }
        
        public static string Global__Managers {
            get {
                return ResourceManager.GetString("Global__Managers", resourceCulture);
            }
        }
        
        public static string Global__Margin_Entities {
            get {
                return ResourceManager.GetString("Global__Margin_Entities", resourceCulture);
            }
        }
        
        public static string Global__Mark_quotation_as_Source {
            get {
                return ResourceManager.GetString("Global__Mark_quotation_as_Source", resourceCulture);
            }
        }
        
        public static string Global__Mark_Quotations_as_Source {
            get {
                return ResourceManager.GetString("Global__Mark_Quotations_as_Source", resourceCulture);
            }
        }
        
        public static string Global__Master {
            get {
                return ResourceManager.GetString("Global__Master", resourceCulture);
            }
        }
        
        public static string Global__Media_Type {
            get {
                return ResourceManager.GetString("Global__Media_Type", resourceCulture);
            }
        }
        
        public static string Global__Memo {
            get {
                return ResourceManager.GetString("Global__Memo", resourceCulture);
            }
        }
        
        public static string Global__Memo_〳EnDash〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Memo_quot__0_quot_", resourceCulture);
            }
        }
        
        public static string Global__Memo_Deleted {
            get {
                return ResourceManager.GetString("Global__Memo_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Memo_Group {
            get {
                return ResourceManager.GetString("Global__Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Memo_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("Global__Memo_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        public static string Global__Memo_Group_Deleted {
            get {
                return ResourceManager.GetString("Global__Memo_Group_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Memo_Group_Level {
            get {
                return ResourceManager.GetString("Global__Memo_Group_Level", resourceCulture);
            }
        }
        
        public static string Global__Memo_Group_Manager {
            get {
                return ResourceManager.GetString("Global__Memo_Group_Manager", resourceCulture);
            }
        }
        
        public static string Global__Memo_group_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Memo_group_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Memo_group_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Memo_group_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Memo_Group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Memo_Group_Colon____", resourceCulture);
            }
        }
        
        public static string Global__Memo_Groups {
            get {
                return ResourceManager.GetString("Global__Memo_Groups", resourceCulture);
            }
        }
        
        public static string Global__Memo_Groups_Deleted {
            get {
                return ResourceManager.GetString("Global__Memo_Groups_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Memo_Level {
            get {
                return ResourceManager.GetString("Global__Memo_Level", resourceCulture);
            }
        }
        
        public static string Global__Memo_Manager {
            get {
                return ResourceManager.GetString("Global__Memo_Manager", resourceCulture);
            }
        }
        
        public static string Global__Memo_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Memo_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Memo_Removed_from_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Memo_Removed_from_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Memo_Report {
            get {
                return ResourceManager.GetString("Global__Memo_Report", resourceCulture);
            }
        }
        
        public static string Global__Memo_Type {
            get {
                return ResourceManager.GetString("Global__Memo_Type", resourceCulture);
            }
        }
        
        public static string Global__Memo_Types {
            get {
                return ResourceManager.GetString("Global__Memo_Types", resourceCulture);
            }
        }
        
        public static string Global__Memo〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Memo_Colon____", resourceCulture);
            }
        }
        
        public static string Global__Memos {
            get {
                return ResourceManager.GetString("Global__Memos", resourceCulture);
            }
        }
        
        public static string Global__Memos_Deleted {
            get {
                return ResourceManager.GetString("Global__Memos_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Memos_List {
            get {
                return ResourceManager.GetString("Global__Memos_List", resourceCulture);
            }
        }
        
        public static string Global__Memos_Removed_from_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Memos_Removed_from_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Memos〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Memos〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Mentions {
            get {
                return ResourceManager.GetString("Global__Mentions", resourceCulture);
            }
        }
        
        public static string Global__Merge {
            get {
                return ResourceManager.GetString("Global__Merge", resourceCulture);
            }
        }
        
        public static string Global__Merge_Codes {
            get {
                return ResourceManager.GetString("Global__Merge_Codes", resourceCulture);
            }
        }
        
        public static string Global__Merge_Codings {
            get {
                return ResourceManager.GetString("Global__Merge_Codings", resourceCulture);
            }
        }
        
        public static string Global__Merge_Conflict_Detected {
            get {
                return ResourceManager.GetString("Global__Merge_Conflict_Detected", resourceCulture);
            }
        }
        
        public static string Global__Merge_Conflicts {
            get {
                return ResourceManager.GetString("Global__Merge_Conflicts", resourceCulture);
            }
        }
        
        public static string Global__Merge_into〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Merge_into〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Merge_Projects {
            get {
                return ResourceManager.GetString("Global__Merge_Projects", resourceCulture);
            }
        }
        
        public static string Global__Merge_Quotations {
            get {
                return ResourceManager.GetString("Global__Merge_Quotations", resourceCulture);
            }
        }
        
        public static string Global__Merge_Result {
            get {
                return ResourceManager.GetString("Global__Merge_Result", resourceCulture);
            }
        }
        
        public static string Global__Microsoft_OneDrive {
            get {
                return ResourceManager.GetString("Global__Microsoft_OneDrive", resourceCulture);
            }
        }
        
        public static string Global__Miscellaneous {
            get {
                return ResourceManager.GetString("Global__Miscellaneous", resourceCulture);
            }
        }
        
        public static string Global__Modified {
            get {
                return ResourceManager.GetString("Global__Modified", resourceCulture);
            }
        }
        
        public static string Global__Modified_by {
            get {
                return ResourceManager.GetString("Global__Modified_by", resourceCulture);
            }
        }
        
        public static string Global__Modified〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Modified〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Modifying_User {
            get {
                return ResourceManager.GetString("Global__Modifying_User", resourceCulture);
            }
        }
        
        public static string Global__Move_Code {
            get {
                return ResourceManager.GetString("Global__Move_Code", resourceCulture);
            }
        }
        
        public static string Global__Move_Codes {
            get {
                return ResourceManager.GetString("Global__Move_Codes", resourceCulture);
            }
        }
        
        public static string Global__Move_current_library_to_a_new_location {
            get {
                return ResourceManager.GetString("Global__Move_current_library_to_a_new_location", resourceCulture);
            }
        }
        
        public static string Global__Move_Memo_into_Group {
            get {
                return ResourceManager.GetString("Global__Move_Memo_into_Group", resourceCulture);
            }
        }
        
        public static string Global__Move_or_Resize_Network_Node {
            get {
                return ResourceManager.GetString("Global__Move_or_Resize_Network_Node", resourceCulture);
            }
        }
        
        public static string Global__Move_paragraph_closer_to_the_left_margin〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Move_paragraph_closer_to_the_left_margin〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Move_paragraph_farther_away_from_the_left_margin〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Move_paragraph_farther_away_from_the_left_margin〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Moving_to_Folder〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Moving_to_Folder〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__MULTIMEDIA_DOCUMENTS_IN_THIS_PROJECT {
            get {
                return ResourceManager.GetString("Global__MULTIMEDIA_DOCUMENTS_IN_THIS_PROJECT", resourceCulture);
            }
        }
        
        public static string Global__Multiple〳Hyphen〵Answer_Question {
            get {
                return ResourceManager.GetString("Global__Multiple〳Hyphen〵Answer_Question", resourceCulture);
            }
        }
        
        public static string Global__n_a {
            get {
                return ResourceManager.GetString("Global__n_a", resourceCulture);
            }
        }
        
        public static string Global__N_A_1 {
            get {
                return ResourceManager.GetString("Global__N_A_1", resourceCulture);
            }
        }
        
        public static string Global__Name {
            get {
                return ResourceManager.GetString("Global__Name", resourceCulture);
            }
        }
        
        public static string Global__Name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Name〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Name〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Navigator {
            get {
                return ResourceManager.GetString("Global__Navigator", resourceCulture);
            }
        }
        
        public static string Global__Negative {
            get {
                return ResourceManager.GetString("Global__Negative", resourceCulture);
            }
        }
        
        public static string Global__Network {
            get {
                return ResourceManager.GetString("Global__Network", resourceCulture);
            }
        }
        
        public static string Global__Network_Deleted {
            get {
                return ResourceManager.GetString("Global__Network_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Network_Export_Completed {
            get {
                return ResourceManager.GetString("Global__Network_Export_Completed", resourceCulture);
            }
        }
        
        public static string Global__Network_Group {
            get {
                return ResourceManager.GetString("Global__Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Network_Group_Deleted {
            get {
                return ResourceManager.GetString("Global__Network_Group_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Network_Group_Level {
            get {
                return ResourceManager.GetString("Global__Network_Group_Level", resourceCulture);
            }
        }
        
        public static string Global__Network_Group_Manager {
            get {
                return ResourceManager.GetString("Global__Network_Group_Manager", resourceCulture);
            }
        }
        
        public static string Global__Network_group_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Network_group_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Network_group_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Network_group_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Network_Groups {
            get {
                return ResourceManager.GetString("Global__Network_Groups", resourceCulture);
            }
        }
        
        public static string Global__Network_Level {
            get {
                return ResourceManager.GetString("Global__Network_Level", resourceCulture);
            }
        }
        
        public static string Global__Network_Manager {
            get {
                return ResourceManager.GetString("Global__Network_Manager", resourceCulture);
            }
        }
        
        public static string Global__Network_Node {
            get {
                return ResourceManager.GetString("Global__Network_Node", resourceCulture);
            }
        }
        
        public static string Global__Network_Nodes {
            get {
                return ResourceManager.GetString("Global__Network_Nodes", resourceCulture);
            }
        }
        
        public static string Global__Network_Removed_from_Network_Group {
            get {
                return ResourceManager.GetString("Global__Network_Removed_from_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Network〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Network_quot__0_quot_", resourceCulture);
            }
        }
        
        public static string Global__Networks {
            get {
                return ResourceManager.GetString("Global__Networks", resourceCulture);
            }
        }
        
        public static string Global__Networks_Deleted {
            get {
                return ResourceManager.GetString("Global__Networks_Deleted", resourceCulture);
            }
        }
        
        public static string Global__Networks_List {
            get {
                return ResourceManager.GetString("Global__Networks_List", resourceCulture);
            }
        }
        
        public static string Global__Networks_Removed_from_Network_Group {
            get {
                return ResourceManager.GetString("Global__Networks_Removed_from_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Neutral {
            get {
                return ResourceManager.GetString("Global__Neutral", resourceCulture);
            }
        }
        
        public static string Global__New {
            get {
                return ResourceManager.GetString("Global__New", resourceCulture);
            }
        }
        
        public static string Global__New_Category_Code_from_Selection {
            get {
                return ResourceManager.GetString("Global__New_Category_Code_from_Selection", resourceCulture);
            }
        }
        
        public static string Global__New_Code {
            get {
                return ResourceManager.GetString("Global__New_Code", resourceCulture);
            }
        }
        
        public static string Global__New_Codes {
            get {
                return ResourceManager.GetString("Global__New_Codes", resourceCulture);
            }
        }
        
        public static string Global__New_Folder {
            get {
                return ResourceManager.GetString("Global__New_Folder", resourceCulture);
            }
        }
        
        public static string Global__New_Folder_from_Selection {
            get {
                return ResourceManager.GetString("Global__New_Folder_from_Selection", resourceCulture);
            }
        }
        
        public static string Global__New_from_Selected_Item〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__New_from_Selected_Item_ParenOpen_s_ParenClose_", resourceCulture);
            }
        }
        
        public static string Global__New_Geo_Document {
            get {
                return ResourceManager.GetString("Global__New_Geo_Document", resourceCulture);
            }
        }
        
        public static string Global__New_Group {
            get {
                return ResourceManager.GetString("Global__New_Group", resourceCulture);
            }
        }
        
        public static string Global__New_Group_from_Selection {
            get {
                return ResourceManager.GetString("Global__New_Group_from_Selection", resourceCulture);
            }
        }
        
        public static string Global__New_Memo {
            get {
                return ResourceManager.GetString("Global__New_Memo", resourceCulture);
            }
        }
        
        public static string Global__New_Network {
            get {
                return ResourceManager.GetString("Global__New_Network", resourceCulture);
            }
        }
        
        public static string Global__New_Project {
            get {
                return ResourceManager.GetString("Global__New_Project", resourceCulture);
            }
        }
        
        public static string Global__New_Quotation {
            get {
                return ResourceManager.GetString("Global__New_Quotation", resourceCulture);
            }
        }
        
        public static string Global__New_Relation {
            get {
                return ResourceManager.GetString("Global__New_Relation", resourceCulture);
            }
        }
        
        public static string Global__New_Relation_Type {
            get {
                return ResourceManager.GetString("Global__New_Relation_Type", resourceCulture);
            }
        }
        
        public static string Global__New_Semantic_Domain {
            get {
                return ResourceManager.GetString("Global__New_Semantic_Domain", resourceCulture);
            }
        }
        
        public static string Global__New_Smart_Code {
            get {
                return ResourceManager.GetString("Global__New_Smart_Code", resourceCulture);
            }
        }
        
        public static string Global__New_Smart_Group {
            get {
                return ResourceManager.GetString("Global__New_Smart_Group", resourceCulture);
            }
        }
        
        public static string Global__New_Text_Document {
            get {
                return ResourceManager.GetString("Global__New_Text_Document", resourceCulture);
            }
        }
        
        public static string Global__NN {
            get {
                return ResourceManager.GetString("Global__NN", resourceCulture);
            }
        }
        
        public static string Global__No {
            get {
                return ResourceManager.GetString("Global__No", resourceCulture);
            }
        }
        
        public static string Global__No_cell_or_edge_selected {
            get {
                return ResourceManager.GetString("Global__No_cell_or_edge_selected", resourceCulture);
            }
        }
        
        public static string Global__No_change_detected〳Period〵 {
            get {
                return ResourceManager.GetString("Global__No_change_detected〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__No_code_groups {
            get {
                return ResourceManager.GetString("Global__No_code_groups", resourceCulture);
            }
        }
        
        public static string Global__No_codes {
            get {
                return ResourceManager.GetString("Global__No_codes", resourceCulture);
            }
        }
        
        public static string Global__No_Color {
            get {
                return ResourceManager.GetString("Global__No_Color", resourceCulture);
            }
        }
        
        public static string Global__No_document_groups {
            get {
                return ResourceManager.GetString("Global__No_document_groups", resourceCulture);
            }
        }
        
        public static string Global__No_documents {
            get {
                return ResourceManager.GetString("Global__No_documents", resourceCulture);
            }
        }
        
        public static string Global__No_Hits_for_Query {
            get {
                return ResourceManager.GetString("Global__No_Hits_for_Query", resourceCulture);
            }
        }
        
        public static string Global__No_License {
            get {
                return ResourceManager.GetString("Global__No_License", resourceCulture);
            }
        }
        
        public static string Global__No_license〳Question〵 {
            get {
                return ResourceManager.GetString("Global__No_license〳Question〵", resourceCulture);
            }
        }
        
        public static string Global__No_memo_groups {
            get {
                return ResourceManager.GetString("Global__No_memo_groups", resourceCulture);
            }
        }
        
        public static string Global__No_memos {
            get {
                return ResourceManager.GetString("Global__No_memos", resourceCulture);
            }
        }
        
        public static string Global__No_multimedia_file_or_document_chosen {
            get {
                return ResourceManager.GetString("Global__No_multimedia_file_or_document_chosen", resourceCulture);
            }
        }
        
        public static string Global__No_network_groups {
            get {
                return ResourceManager.GetString("Global__No_network_groups", resourceCulture);
            }
        }
        
        public static string Global__No_networks {
            get {
                return ResourceManager.GetString("Global__No_networks", resourceCulture);
            }
        }
        
        public static string Global__No_printer_found {
            get {
                return ResourceManager.GetString("Global__No_printer_found", resourceCulture);
            }
        }
        
        public static string Global__No_quotation_pair_selected〳Period〵 {
            get {
                return ResourceManager.GetString("Global__No_quotation_pair_selected〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__No_quotation_selected {
            get {
                return ResourceManager.GetString("Global__No_quotation_selected", resourceCulture);
            }
        }
        
        public static string Global__No_quotations {
            get {
                return ResourceManager.GetString("Global__No_quotations", resourceCulture);
            }
        }
        
        public static string Global__No_Results {
            get {
                return ResourceManager.GetString("Global__No_Results", resourceCulture);
            }
        }
        
        public static string Global__Node {
            get {
                return ResourceManager.GetString("Global__Node", resourceCulture);
            }
        }
        
        public static string Global__Node_Level {
            get {
                return ResourceManager.GetString("Global__Node_Level", resourceCulture);
            }
        }
        
        public static string Global__Nodes {
            get {
                return ResourceManager.GetString("Global__Nodes", resourceCulture);
            }
        }
        
        public static string Global__None {
            get {
                return ResourceManager.GetString("Global__None", resourceCulture);
            }
        }
        
        public static string Global__Normalize {
            get {
                return ResourceManager.GetString("Global__Normalize", resourceCulture);
            }
        }
        
        public static string Global__NOT {
            get {
                return ResourceManager.GetString("Global__NOT", resourceCulture);
            }
        }
        
        public static string Global__Not_all_contents_available〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Not_all_contents_available〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Not_calculated {
            get {
                return ResourceManager.GetString("Global__Not_calculated", resourceCulture);
            }
        }
        
        public static string Global__Nothing_to_display〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Nothing_to_display〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Nothing_to_Redo {
            get {
                return ResourceManager.GetString("Global__Nothing_to_Redo", resourceCulture);
            }
        }
        
        public static string Global__Nothing_to_Undo {
            get {
                return ResourceManager.GetString("Global__Nothing_to_Undo", resourceCulture);
            }
        }
        
        public static string Global__Number_of_Coders {
            get {
                return ResourceManager.GetString("Global__Number_of_Coders", resourceCulture);
            }
        }
        
        public static string Global__Number_of_Codes {
            get {
                return ResourceManager.GetString("Global__Number_of_Codes", resourceCulture);
            }
        }
        
        public static string Global__Number_of_Documents {
            get {
                return ResourceManager.GetString("Global__Number_of_Documents", resourceCulture);
            }
        }
        
        public static string Global__Number_of_Memos {
            get {
                return ResourceManager.GetString("Global__Number_of_Memos", resourceCulture);
            }
        }
        
        public static string Global__Number_of_Networks {
            get {
                return ResourceManager.GetString("Global__Number_of_Networks", resourceCulture);
            }
        }
        
        public static string Global__Numbering {
            get {
                return ResourceManager.GetString("Global__Numbering", resourceCulture);
            }
        }
        
        public static string Global__Offline_Availability {
            get {
                return ResourceManager.GetString("Global__Offline_Availability", resourceCulture);
            }
        }
        
        public static string Global__Offline_Validation {
            get {
                return ResourceManager.GetString("Global__Offline_Validation", resourceCulture);
            }
        }
        
        public static string Global__OK {
            get {
                return ResourceManager.GetString("Global__OK", resourceCulture);
            }
        }
        
        public static string Global__Older {
            get {
                return ResourceManager.GetString("Global__Older", resourceCulture);
            }
        }
        
        public static string Global__ONE_OF {
            get {
                return ResourceManager.GetString("Global__ONE_OF", resourceCulture);
            }
        }
        
        public static string Global__One_or_more_projects_are_still_syncing_with_the {
            get {
                return ResourceManager.GetString("Global__One_or_more_projects_are_still_syncing_with_the", resourceCulture);
            }
        }
        
        public static string Global__Open {
            get {
                return ResourceManager.GetString("Global__Open", resourceCulture);
            }
        }
        
        public static string Global__Open_an_existing_library {
            get {
                return ResourceManager.GetString("Global__Open_an_existing_library", resourceCulture);
            }
        }
        
        public static string Global__Open_in_Manager {
            get {
                return ResourceManager.GetString("Global__Open_in_Manager", resourceCulture);
            }
        }
        
        public static string Global__Open_Memo {
            get {
                return ResourceManager.GetString("Global__Open_Memo", resourceCulture);
            }
        }
        
        public static string Global__Open_navigation_tools_as_follows〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Open_navigation_tools_as_follows〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Open_Network {
            get {
                return ResourceManager.GetString("Global__Open_Network", resourceCulture);
            }
        }
        
        public static string Global__Open_the_document_and_show_this_quotation〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Open_the_document_and_show_this_quotation〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Open_Word_List {
            get {
                return ResourceManager.GetString("Global__Open_Word_List", resourceCulture);
            }
        }
        
        public static string Global__Open〳Hyphen〵Ended_Question {
            get {
                return ResourceManager.GetString("Global__Open〳Hyphen〵Ended_Question", resourceCulture);
            }
        }
        
        public static string Global__Options {
            get {
                return ResourceManager.GetString("Global__Options", resourceCulture);
            }
        }
        
        public static string Global__OR {
            get {
                return ResourceManager.GetString("Global__OR", resourceCulture);
            }
        }
        
        public static string Global__Organization {
            get {
                return ResourceManager.GetString("Global__Organization", resourceCulture);
            }
        }
        
        public static string Global__Orientation {
            get {
                return ResourceManager.GetString("Global__Orientation", resourceCulture);
            }
        }
        
        public static string Global__Other {
            get {
                return ResourceManager.GetString("Global__Other", resourceCulture);
            }
        }
        
        public static string Global__Other_Semantic_Domains {
            get {
                return ResourceManager.GetString("Global__Other_Semantic_Domains", resourceCulture);
            }
        }
        
        public static string Global__Overlapped_By {
            get {
                return ResourceManager.GetString("Global__Overlapped_By", resourceCulture);
            }
        }
        
        public static string Global__Overlaps {
            get {
                return ResourceManager.GetString("Global__Overlaps", resourceCulture);
            }
        }
        
        public static string Global__Overwrite {
            get {
                return ResourceManager.GetString("Global__Overwrite", resourceCulture);
            }
        }
        
        public static string Global__Owner {
            get {
                return ResourceManager.GetString("Global__Owner", resourceCulture);
            }
        }
        
        public static string Global__Paragraph {
            get {
                return ResourceManager.GetString("Global__Paragraph", resourceCulture);
            }
        }
        
        public static string Global__Parts_of_Speech {
            get {
                return ResourceManager.GetString("Global__Parts_of_Speech", resourceCulture);
            }
        }
        
        public static string Global__Password {
            get {
                return ResourceManager.GetString("Global__Password", resourceCulture);
            }
        }
        
        public static string Global__Paste {
            get {
                return ResourceManager.GetString("Global__Paste", resourceCulture);
            }
        }
        
        public static string Global__Paste_Plain_Text {
            get {
                return ResourceManager.GetString("Global__Paste_Plain_Text", resourceCulture);
            }
        }
        
        public static string Global__Paste_Special {
            get {
                return ResourceManager.GetString("Global__Paste_Special", resourceCulture);
            }
        }
        
        public static string Global__Path_Too_Long {
            get {
                return ResourceManager.GetString("Global__Path_Too_Long", resourceCulture);
            }
        }
        
        public static string Global__PDF {
            get {
                return ResourceManager.GetString("Global__PDF", resourceCulture);
            }
        }
        
        public static string Global__Percent_Agreement {
            get {
                return ResourceManager.GetString("Global__Percent_Agreement", resourceCulture);
            }
        }
        
        public static string Global__Percent_Agreement〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Percent_Agreement_Colon___0_Colon__P1_", resourceCulture);
            }
        }
        
        public static string Global__Person {
            get {
                return ResourceManager.GetString("Global__Person", resourceCulture);
            }
        }
        
        public static string Global__Picture {
            get {
                return ResourceManager.GetString("Global__Picture", resourceCulture);
            }
        }
        
        public static string Global__Pinned {
            get {
                return ResourceManager.GetString("Global__Pinned", resourceCulture);
            }
        }
        
        public static string Global__pixels {
            get {
                return ResourceManager.GetString("Global__pixels", resourceCulture);
            }
        }
        
        public static string Global__Play {
            get {
                return ResourceManager.GetString("Global__Play", resourceCulture);
            }
        }
        
        public static string Global__Playback_Rate {
            get {
                return ResourceManager.GetString("Global__Playback_Rate", resourceCulture);
            }
        }
        
        public static string Global__Please_confirm_library_switch〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Please_confirm_library_switch〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Please_contact_support〳Period〵〳Newline〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("Global__Please_contact_support_Period__Newline__Newline__0_", resourceCulture);
            }
        }
        
        public static string Global__Please_do_not_delete_these_groups〳Period〵_They_are_needed {
            get {
                return ResourceManager.GetString("Global__Please_do_not_delete_these_groups〳Period〵_They_are_needed", resourceCulture);
            }
        }
        
        public static string Global__Please_enter_the_new_name_for_your_project〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Please_enter_the_new_name_for_your_project〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Please_import_transcript_files_〳ParenOpen〵〳Period〵vtt_or_〳Period〵srt〳ParenClose〵_one_by {
            get {
                return ResourceManager.GetString("Global__Please_import_transcript_files_ParenOpen__Period_vtt_or_", resourceCulture);
            }
        }
        
        public static string Global__Please_repeat_the_Twitter_authentication〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Please_repeat_the_Twitter_authentication〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Please_use_the_Social_Network_Comments_feature_to_import {
            get {
                return ResourceManager.GetString("Global__Please_use_the_Social_Network_Comments_feature_to_import", resourceCulture);
            }
        }
        
        public static string Global__Please_wait〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Please_wait〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png {
            get {
                return ResourceManager.GetString("Global__PNG_ParenOpen__Asterisk__Period_png_ParenClose__Asterisk__Period_png", resourceCulture);
            }
        }
    }
}
