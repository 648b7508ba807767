namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_zh {
        
        public static string Global__Co〳Hyphen〵Occurrence {
            get {
                return ResourceManager.GetString("Global__Co〳Hyphen〵Occurrence", resourceCulture);
            }
        }

        public static string Global__Co〳Hyphen〵Occurs {
            get {
                return ResourceManager.GetString("Global__Co〳Hyphen〵Occurs", resourceCulture);
            }
        }

        public static string Global__Copy {
            get {
                return ResourceManager.GetString("Global__Copy", resourceCulture);
            }
        }

        public static string Global__Copy_a_selection_to_the_Clipboard_for_pasting_at {
            get {
                return ResourceManager.GetString("Global__Copy_a_selection_to_the_Clipboard_for_pasting_at", resourceCulture);
            }
        }

        public static string Global__Copy_Bundles {
            get {
                return ResourceManager.GetString("Global__Copy_Bundles", resourceCulture);
            }
        }

        public static string Global__Copy_to_Clipboard {
            get {
                return ResourceManager.GetString("Global__Copy_to_Clipboard", resourceCulture);
            }
        }

        public static string Global__Could_not_create_a_video_snapshot〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Could_not_create_a_video_snapshot〳Period〵", resourceCulture);
            }
        }

        public static string Global__Could_not_find_Cloud_Project_Folder {
            get {
                return ResourceManager.GetString("Global__Could_not_find_Cloud_Project_Folder", resourceCulture);
            }
        }

        public static string Global__Could_not_find_Library_Info {
            get {
                return ResourceManager.GetString("Global__Could_not_find_Library_Info", resourceCulture);
            }
        }

        public static string Global__Could_not_find_Project_Info {
            get {
                return ResourceManager.GetString("Global__Could_not_find_Project_Info", resourceCulture);
            }
        }

        public static string Global__Could_not_find_ShareCloud_service〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Could_not_find_ShareCloud_service〳Period〵", resourceCulture);
            }
        }

        public static string Global__Could_not_move_codes {
            get {
                return ResourceManager.GetString("Global__Could_not_move_codes", resourceCulture);
            }
        }

        public static string Global__Count {
            get {
                return ResourceManager.GetString("Global__Count", resourceCulture);
            }
        }

        public static string Global__Count_Codings {
            get {
                return ResourceManager.GetString("Global__Count_Codings", resourceCulture);
            }
        }

        public static string Global__Count_Words {
            get {
                return ResourceManager.GetString("Global__Count_Words", resourceCulture);
            }
        }

        public static string Global__Create {
            get {
                return ResourceManager.GetString("Global__Create", resourceCulture);
            }
        }

        public static string Global__Create_a_link_in_your_document_for_click_access {
            get {
                return ResourceManager.GetString("Global__Create_a_link_in_your_document_for_click_access", resourceCulture);
            }
        }

        public static string Global__Create_a_new_empty_library {
            get {
                return ResourceManager.GetString("Global__Create_a_new_empty_library", resourceCulture);
            }
        }

        public static string Global__Create_a_Snapshot {
            get {
                return ResourceManager.GetString("Global__Create_a_Snapshot", resourceCulture);
            }
        }

        public static string Global__Create_a_snapshot_of_your_current_project_before_the {
            get {
                return ResourceManager.GetString("Global__Create_a_snapshot_of_your_current_project_before_the", resourceCulture);
            }
        }

        public static string Global__Create_an_empty_ElsaTia_project〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Create_an_empty_ElsaTia_project〳Period〵", resourceCulture);
            }
        }

        public static string Global__Create_Code {
            get {
                return ResourceManager.GetString("Global__Create_Code", resourceCulture);
            }
        }

        public static string Global__Create_Code_Group {
            get {
                return ResourceManager.GetString("Global__Create_Code_Group", resourceCulture);
            }
        }

        public static string Global__Create_Codes {
            get {
                return ResourceManager.GetString("Global__Create_Codes", resourceCulture);
            }
        }

        public static string Global__Create_Codings {
            get {
                return ResourceManager.GetString("Global__Create_Codings", resourceCulture);
            }
        }

        public static string Global__Create_Document_Group {
            get {
                return ResourceManager.GetString("Global__Create_Document_Group", resourceCulture);
            }
        }

        public static string Global__Create_Folder {
            get {
                return ResourceManager.GetString("Global__Create_Folder", resourceCulture);
            }
        }

        public static string Global__Create_Folders {
            get {
                return ResourceManager.GetString("Global__Create_Folders", resourceCulture);
            }
        }

        public static string Global__Create_Free_Codes {
            get {
                return ResourceManager.GetString("Global__Create_Free_Codes", resourceCulture);
            }
        }

        public static string Global__Create_Free_Quotation {
            get {
                return ResourceManager.GetString("Global__Create_Free_Quotation", resourceCulture);
            }
        }

        public static string Global__Create_Geo_Document {
            get {
                return ResourceManager.GetString("Global__Create_Geo_Document", resourceCulture);
            }
        }

        public static string Global__Create_Hyperlink {
            get {
                return ResourceManager.GetString("Global__Create_Hyperlink", resourceCulture);
            }
        }

        public static string Global__Create_Hyperlinks {
            get {
                return ResourceManager.GetString("Global__Create_Hyperlinks", resourceCulture);
            }
        }

        public static string Global__Create_Memo {
            get {
                return ResourceManager.GetString("Global__Create_Memo", resourceCulture);
            }
        }

        public static string Global__Create_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Create_Memo_Group", resourceCulture);
            }
        }

        public static string Global__Create_Network {
            get {
                return ResourceManager.GetString("Global__Create_Network", resourceCulture);
            }
        }

        public static string Global__Create_Network_Group {
            get {
                return ResourceManager.GetString("Global__Create_Network_Group", resourceCulture);
            }
        }

        public static string Global__Create_new_codes_using_the_code_names_in_the {
            get {
                return ResourceManager.GetString("Global__Create_new_codes_using_the_code_names_in_the", resourceCulture);
            }
        }

        public static string Global__Create_New_Stop_or_Go_List {
            get {
                return ResourceManager.GetString("Global__Create_New_Stop_or_Go_List", resourceCulture);
            }
        }

        public static string Global__Create_Quotation {
            get {
                return ResourceManager.GetString("Global__Create_Quotation", resourceCulture);
            }
        }

        public static string Global__Create_Relation {
            get {
                return ResourceManager.GetString("Global__Create_Relation", resourceCulture);
            }
        }

        public static string Global__Create_Report {
            get {
                return ResourceManager.GetString("Global__Create_Report", resourceCulture);
            }
        }

        public static string Global__Create_Smart_Code {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Code", resourceCulture);
            }
        }

        public static string Global__Create_Smart_Code_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Code_Group", resourceCulture);
            }
        }

        public static string Global__Create_Smart_Document_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Document_Group", resourceCulture);
            }
        }

        public static string Global__Create_Smart_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Group", resourceCulture);
            }
        }

        public static string Global__Create_Smart_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Memo_Group", resourceCulture);
            }
        }

        public static string Global__Create_Smart_Network_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Network_Group", resourceCulture);
            }
        }

        public static string Global__Create_Snapshot {
            get {
                return ResourceManager.GetString("Global__Create_Snapshot", resourceCulture);
            }
        }

        public static string Global__Create_Subcodes {
            get {
                return ResourceManager.GetString("Global__Create_Subcodes", resourceCulture);
            }
        }

        public static string Global__Create_Text_Document {
            get {
                return ResourceManager.GetString("Global__Create_Text_Document", resourceCulture);
            }
        }

        public static string Global__Create_User {
            get {
                return ResourceManager.GetString("Global__Create_User", resourceCulture);
            }
        }

        public static string Global__Created {
            get {
                return ResourceManager.GetString("Global__Created", resourceCulture);
            }
        }

        public static string Global__Created_by {
            get {
                return ResourceManager.GetString("Global__Created_by", resourceCulture);
            }
        }

        public static string Global__Created_by〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Created_by〳Colon〵", resourceCulture);
            }
        }

        public static string Global__Created_Quotation {
            get {
                return ResourceManager.GetString("Global__Created_Quotation", resourceCulture);
            }
        }

        public static string Global__Created〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Created〳Colon〵", resourceCulture);
            }
        }

        public static string Global__Creating_Code〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Code〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Creating_Document〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Document〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Creating_Folder〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Folder〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Creating_Geo_Document {
            get {
                return ResourceManager.GetString("Global__Creating_Geo_Document", resourceCulture);
            }
        }

        public static string Global__Creating_Group〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Group〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Creating_Memo〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Memo〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Creating_Quotation〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Quotation〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Creating_survey_codes_and_quotations {
            get {
                return ResourceManager.GetString("Global__Creating_survey_codes_and_quotations", resourceCulture);
            }
        }

        public static string Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error {
            get {
                return ResourceManager.GetString("Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error", resourceCulture);
            }
        }

        public static string Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error_report {
            get {
                return ResourceManager.GetString("Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error_report", resourceCulture);
            }
        }

        public static string Global__Creating_User {
            get {
                return ResourceManager.GetString("Global__Creating_User", resourceCulture);
            }
        }

        public static string Global__Current_user〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Current_user〳Colon〵", resourceCulture);
            }
        }

        public static string Global__Cut {
            get {
                return ResourceManager.GetString("Global__Cut", resourceCulture);
            }
        }

        public static string Global__Cut_a_selection_and_place_it_on_the_Clipboard {
            get {
                return ResourceManager.GetString("Global__Cut_a_selection_and_place_it_on_the_Clipboard", resourceCulture);
            }
        }

        public static string Global__Cutting_Link {
            get {
                return ResourceManager.GetString("Global__Cutting_Link", resourceCulture);
            }
        }

        public static string Global__d {
            get {
                return ResourceManager.GetString("Global__d", resourceCulture);
            }
        }

        public static string Global__D_〳0〵〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("Global__D_〳0〵〳Colon〵_〳1〵", resourceCulture);
            }
        }

        public static string Global__D_〳0〳Colon〵D〵 {
            get {
                return ResourceManager.GetString("Global__D_〳0〳Colon〵D〵", resourceCulture);
            }
        }

        public static string Global__D_〳0〳Colon〵D〵〳Colon〵_〳1〵_〳〳2〵〵〳3〵 {
            get {
                return ResourceManager.GetString("Global__D_〳0〳Colon〵D〵〳Colon〵_〳1〵_〳〳2〵〵〳3〵", resourceCulture);
            }
        }

        public static string Global__Dashed {
            get {
                return ResourceManager.GetString("Global__Dashed", resourceCulture);
            }
        }

        public static string Global__Date〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Date〳Colon〵", resourceCulture);
            }
        }

        public static string Global__Dates_and_Users {
            get {
                return ResourceManager.GetString("Global__Dates_and_Users", resourceCulture);
            }
        }

        public static string Global__Decrease_Indent {
            get {
                return ResourceManager.GetString("Global__Decrease_Indent", resourceCulture);
            }
        }

        public static string Global__Default {
            get {
                return ResourceManager.GetString("Global__Default", resourceCulture);
            }
        }

        public static string Global__Default_Library_Location {
            get {
                return ResourceManager.GetString("Global__Default_Library_Location", resourceCulture);
            }
        }

        public static string Global__Define_Query {
            get {
                return ResourceManager.GetString("Global__Define_Query", resourceCulture);
            }
        }

        public static string Global__Degree {
            get {
                return ResourceManager.GetString("Global__Degree", resourceCulture);
            }
        }

        public static string Global__Delete {
            get {
                return ResourceManager.GetString("Global__Delete", resourceCulture);
            }
        }

        public static string Global__Delete_Code {
            get {
                return ResourceManager.GetString("Global__Delete_Code", resourceCulture);
            }
        }

        public static string Global__Delete_Code_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Code_Group", resourceCulture);
            }
        }

        public static string Global__Delete_Code_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Code_Groups", resourceCulture);
            }
        }

        public static string Global__Delete_Codes {
            get {
                return ResourceManager.GetString("Global__Delete_Codes", resourceCulture);
            }
        }

        public static string Global__Delete_Document {
            get {
                return ResourceManager.GetString("Global__Delete_Document", resourceCulture);
            }
        }

        public static string Global__Delete_Document_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Document_Group", resourceCulture);
            }
        }

        public static string Global__Delete_Document_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Document_Groups", resourceCulture);
            }
        }

        public static string Global__Delete_Documents {
            get {
                return ResourceManager.GetString("Global__Delete_Documents", resourceCulture);
            }
        }

        public static string Global__Delete_Entity〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Delete_Entity〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Delete_from_Project {
            get {
                return ResourceManager.GetString("Global__Delete_from_Project", resourceCulture);
            }
        }

        public static string Global__Delete_Link〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Delete_Link〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Global__Delete_Memo {
            get {
                return ResourceManager.GetString("Global__Delete_Memo", resourceCulture);
            }
        }

        public static string Global__Delete_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Memo_Group", resourceCulture);
            }
        }

        public static string Global__Delete_Memo_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Memo_Groups", resourceCulture);
            }
        }

        public static string Global__Delete_Memos {
            get {
                return ResourceManager.GetString("Global__Delete_Memos", resourceCulture);
            }
        }

        public static string Global__Delete_Network {
            get {
                return ResourceManager.GetString("Global__Delete_Network", resourceCulture);
            }
        }

        public static string Global__Delete_Network_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Network_Group", resourceCulture);
            }
        }

        public static string Global__Delete_Network_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Network_Groups", resourceCulture);
            }
        }

        public static string Global__Delete_Networks {
            get {
                return ResourceManager.GetString("Global__Delete_Networks", resourceCulture);
            }
        }

        public static string Global__Delete_Orphaned_Quotations {
            get {
                return ResourceManager.GetString("Global__Delete_Orphaned_Quotations", resourceCulture);
            }
        }

        public static string Global__Delete_Project {
            get {
                return ResourceManager.GetString("Global__Delete_Project", resourceCulture);
            }
        }

        public static string Global__Delete_project_from_this_computer〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Delete_project_from_this_computer〳Question〵", resourceCulture);
            }
        }

        public static string Global__Delete_Quotation {
            get {
                return ResourceManager.GetString("Global__Delete_Quotation", resourceCulture);
            }
        }

        public static string Global__Delete_Quotations {
            get {
                return ResourceManager.GetString("Global__Delete_Quotations", resourceCulture);
            }
        }

        public static string Global__Delete_Relation {
            get {
                return ResourceManager.GetString("Global__Delete_Relation", resourceCulture);
            }
        }

        public static string Global__Delete_Selected_Words {
            get {
                return ResourceManager.GetString("Global__Delete_Selected_Words", resourceCulture);
            }
        }

        public static string Global__Delete_User {
            get {
                return ResourceManager.GetString("Global__Delete_User", resourceCulture);
            }
        }

        public static string Global__Deleting_Code {
            get {
                return ResourceManager.GetString("Global__Deleting_Code", resourceCulture);
            }
        }

        public static string Global__Deleting_Code_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Code_Group", resourceCulture);
            }
        }

        public static string Global__Deleting_Code_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Code_Groups", resourceCulture);
            }
        }

        public static string Global__Deleting_Codes {
            get {
                return ResourceManager.GetString("Global__Deleting_Codes", resourceCulture);
            }
        }

        public static string Global__Deleting_Document {
            get {
                return ResourceManager.GetString("Global__Deleting_Document", resourceCulture);
            }
        }

        public static string Global__Deleting_Document_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Document_Group", resourceCulture);
            }
        }

        public static string Global__Deleting_Document_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Document_Groups", resourceCulture);
            }
        }

        public static string Global__Deleting_Documents {
            get {
                return ResourceManager.GetString("Global__Deleting_Documents", resourceCulture);
            }
        }

        public static string Global__Deleting_Memo {
            get {
                return ResourceManager.GetString("Global__Deleting_Memo", resourceCulture);
            }
        }

        public static string Global__Deleting_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Memo_Group", resourceCulture);
            }
        }

        public static string Global__Deleting_Memo_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Memo_Groups", resourceCulture);
            }
        }

        public static string Global__Deleting_Memos {
            get {
                return ResourceManager.GetString("Global__Deleting_Memos", resourceCulture);
            }
        }

        public static string Global__Deleting_Network {
            get {
                return ResourceManager.GetString("Global__Deleting_Network", resourceCulture);
            }
        }

        public static string Global__Deleting_Network_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Network_Group", resourceCulture);
            }
        }

        public static string Global__Deleting_Network_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Network_Groups", resourceCulture);
            }
        }

        public static string Global__Deleting_Networks {
            get {
                return ResourceManager.GetString("Global__Deleting_Networks", resourceCulture);
            }
        }

        public static string Global__Deleting_Quotation {
            get {
                return ResourceManager.GetString("Global__Deleting_Quotation", resourceCulture);
            }
        }

        public static string Global__Deleting_Quotations {
            get {
                return ResourceManager.GetString("Global__Deleting_Quotations", resourceCulture);
            }
        }

        public static string Global__Density {
            get {
                return ResourceManager.GetString("Global__Density", resourceCulture);
            }
        }

        public static string Global__Density〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Density〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string Global__Details {
            get {
                return ResourceManager.GetString("Global__Details", resourceCulture);
            }
        }

        public static string Global__Determine_Concepts {
            get {
                return ResourceManager.GetString("Global__Determine_Concepts", resourceCulture);
            }
        }

        public static string Global__Diagram {
            get {
                return ResourceManager.GetString("Global__Diagram", resourceCulture);
            }
        }

        public static string Global__Direct_import_from_Twitter_has_been_disabled_due_to {
            get {
                return ResourceManager.GetString("Global__Direct_import_from_Twitter_has_been_disabled_due_to", resourceCulture);
            }
        }

        public static string Global__Disable_AI_Features {
            get {
                return ResourceManager.GetString("Global__Disable_AI_Features", resourceCulture);
            }
        }

        public static string Global__Disable_Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Disable_Intercoder_Mode", resourceCulture);
            }
        }

        public static string Global__Disabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and {
            get {
                return ResourceManager.GetString("Global__Disabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and", resourceCulture);
            }
        }

        public static string Global__Display_Icons {
            get {
                return ResourceManager.GetString("Global__Display_Icons", resourceCulture);
            }
        }

        public static string Global__Display_Language {
            get {
                return ResourceManager.GetString("Global__Display_Language", resourceCulture);
            }
        }

        public static string Global__Distribute_the_selected_nodes_so_that_the_horizontal_space {
            get {
                return ResourceManager.GetString("Global__Distribute_the_selected_nodes_so_that_the_horizontal_space", resourceCulture);
            }
        }

        public static string Global__Distribute_the_selected_nodes_so_that_the_vertical_space {
            get {
                return ResourceManager.GetString("Global__Distribute_the_selected_nodes_so_that_the_vertical_space", resourceCulture);
            }
        }

        public static string Global__Do_Not_Send_Usage_Data {
            get {
                return ResourceManager.GetString("Global__Do_Not_Send_Usage_Data", resourceCulture);
            }
        }

        public static string Global__Do_not_show_this_dialog_again〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Do_not_show_this_dialog_again〳Period〵", resourceCulture);
            }
        }

        public static string Global__Do_you_wish_to_accept_the_invitation_and_download {
            get {
                return ResourceManager.GetString("Global__Do_you_wish_to_accept_the_invitation_and_download", resourceCulture);
            }
        }

        public static string Global__Document {
            get {
                return ResourceManager.GetString("Global__Document", resourceCulture);
            }
        }

        public static string Global__Document_conversion_failed {
            get {
                return ResourceManager.GetString("Global__Document_conversion_failed", resourceCulture);
            }
        }

        public static string Global__Document_Deleted {
            get {
                return ResourceManager.GetString("Global__Document_Deleted", resourceCulture);
            }
        }

        public static string Global__Document_Group {
            get {
                return ResourceManager.GetString("Global__Document_Group", resourceCulture);
            }
        }

        public static string Global__Document_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("Global__Document_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }

        public static string Global__Document_Group_Deleted {
            get {
                return ResourceManager.GetString("Global__Document_Group_Deleted", resourceCulture);
            }
        }

        public static string Global__Document_Group_Level {
            get {
                return ResourceManager.GetString("Global__Document_Group_Level", resourceCulture);
            }
        }

        public static string Global__Document_Group_Manager {
            get {
                return ResourceManager.GetString("Global__Document_Group_Manager", resourceCulture);
            }
        }

        public static string Global__Document_group_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Document_group_must_have_a_name〳Period〵", resourceCulture);
            }
        }

        public static string Global__Document_group_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Document_group_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }

        public static string Global__Document_Group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Document_Group〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string Global__Document_Groups {
            get {
                return ResourceManager.GetString("Global__Document_Groups", resourceCulture);
            }
        }

        public static string Global__Document_Groups_Deleted {
            get {
                return ResourceManager.GetString("Global__Document_Groups_Deleted", resourceCulture);
            }
        }

        public static string Global__Document_Groups_Import {
            get {
                return ResourceManager.GetString("Global__Document_Groups_Import", resourceCulture);
            }
        }

        public static string Global__Document_Level {
            get {
                return ResourceManager.GetString("Global__Document_Level", resourceCulture);
            }
        }

        public static string Global__Document_Manager {
            get {
                return ResourceManager.GetString("Global__Document_Manager", resourceCulture);
            }
        }

        public static string Global__Document_Removed_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Document_Removed_from_Document_Group", resourceCulture);
            }
        }

        public static string Global__Document_Report {
            get {
                return ResourceManager.GetString("Global__Document_Report", resourceCulture);
            }
        }

        public static string Global__Documents {
            get {
                return ResourceManager.GetString("Global__Documents", resourceCulture);
            }
        }

        public static string Global__Documents_and_Groups {
            get {
                return ResourceManager.GetString("Global__Documents_and_Groups", resourceCulture);
            }
        }

        public static string Global__Documents_Deleted {
            get {
                return ResourceManager.GetString("Global__Documents_Deleted", resourceCulture);
            }
        }

        public static string Global__Documents_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Documents_Excel_Export", resourceCulture);
            }
        }

        public static string Global__Documents_List {
            get {
                return ResourceManager.GetString("Global__Documents_List", resourceCulture);
            }
        }

        public static string Global__Documents_Removed_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Documents_Removed_from_Document_Group", resourceCulture);
            }
        }

        public static string Global__Documents_Treemap_Export {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export", resourceCulture);
            }
        }

        public static string Global__Documents_Treemap_Export_Cancelled {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export_Cancelled", resourceCulture);
            }
        }

        public static string Global__Documents_Treemap_Export_Completed {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export_Completed", resourceCulture);
            }
        }

        public static string Global__Documents_Treemap_Export_Failed {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export_Failed", resourceCulture);
            }
        }

        public static string Global__Documents〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Documents〳Colon〵", resourceCulture);
            }
        }

        public static string Global__Documents〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Documents〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string Global__Document〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Document〳Colon〵", resourceCulture);
            }
        }

        public static string Global__Document〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Document〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string Global__Down {
            get {
                return ResourceManager.GetString("Global__Down", resourceCulture);
            }
        }

        public static string Global__Download_failed {
            get {
                return ResourceManager.GetString("Global__Download_failed", resourceCulture);
            }
        }

        public static string Global__Download_latest_project_version_from_cloud〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Download_latest_project_version_from_cloud〳Question〵", resourceCulture);
            }
        }

        public static string Global__Download_Project {
            get {
                return ResourceManager.GetString("Global__Download_Project", resourceCulture);
            }
        }

        public static string Global__Download_Project_Failed {
            get {
                return ResourceManager.GetString("Global__Download_Project_Failed", resourceCulture);
            }
        }

        public static string Global__Draw_a_line_through_selected_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Draw_a_line_through_selected_text〳Period〵", resourceCulture);
            }
        }

        public static string Global__Dropbox {
            get {
                return ResourceManager.GetString("Global__Dropbox", resourceCulture);
            }
        }

        public static string Global__Duplicate {
            get {
                return ResourceManager.GetString("Global__Duplicate", resourceCulture);
            }
        }

        public static string Global__Duplicate_Code_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Code_Group", resourceCulture);
            }
        }

        public static string Global__Duplicate_Codes {
            get {
                return ResourceManager.GetString("Global__Duplicate_Codes", resourceCulture);
            }
        }

        public static string Global__Duplicate_Document_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Document_Group", resourceCulture);
            }
        }

        public static string Global__Duplicate_Document〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Duplicate_Document〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }

        public static string Global__Duplicate_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Memo_Group", resourceCulture);
            }
        }

        public static string Global__Duplicate_Network_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Network_Group", resourceCulture);
            }
        }

        public static string Global__Duplicate_Relation {
            get {
                return ResourceManager.GetString("Global__Duplicate_Relation", resourceCulture);
            }
        }

        public static string Global__Duplicate_Selected_Documents {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Documents", resourceCulture);
            }
        }

        public static string Global__Duplicate_Selected_Memo {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Memo", resourceCulture);
            }
        }

        public static string Global__Duplicate_Selected_Memos {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Memos", resourceCulture);
            }
        }

        public static string Global__Duplicate_Selected_Network {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Network", resourceCulture);
            }
        }

        public static string Global__Duplicate_Selected_Networks {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Networks", resourceCulture);
            }
        }

        public static string Global__Dutch {
            get {
                return ResourceManager.GetString("Global__Dutch", resourceCulture);
            }
        }
    }
}
