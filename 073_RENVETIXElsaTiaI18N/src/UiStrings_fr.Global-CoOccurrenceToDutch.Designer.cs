namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {
        
        /// <summary>
        ///   Looks up a localized string similar to Co‐Occurence.
        /// </summary>
        public static string Global__Co〳Hyphen〵Occurrence {
            get {
                return ResourceManager.GetString("Global__Co〳Hyphen〵Occurrence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  |Co-Occurs|.
        /// </summary>
        public static string Global__Co〳Hyphen〵Occurs {
            get {
                return ResourceManager.GetString("Global__Co〳Hyphen〵Occurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        public static string Global__Copy {
            get {
                return ResourceManager.GetString("Global__Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy a selection to the Clipboard for pasting at another location.
        /// </summary>
        public static string Global__Copy_a_selection_to_the_Clipboard_for_pasting_at {
            get {
                return ResourceManager.GetString("Global__Copy_a_selection_to_the_Clipboard_for_pasting_at", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Bundles.
        /// </summary>
        public static string Global__Copy_Bundles {
            get {
                return ResourceManager.GetString("Global__Copy_Bundles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy_to_Clipboard.
        /// </summary>
        public static string Global__Copy_to_Clipboard {
            get {
                return ResourceManager.GetString("Global__Copy_to_Clipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not create a video snapshot..
        /// </summary>
        public static string Global__Could_not_create_a_video_snapshot〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Could_not_create_a_video_snapshot〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find Cloud Project Folder.
        /// </summary>
        public static string Global__Could_not_find_Cloud_Project_Folder {
            get {
                return ResourceManager.GetString("Global__Could_not_find_Cloud_Project_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find Library Info.
        /// </summary>
        public static string Global__Could_not_find_Library_Info {
            get {
                return ResourceManager.GetString("Global__Could_not_find_Library_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find Project Info.
        /// </summary>
        public static string Global__Could_not_find_Project_Info {
            get {
                return ResourceManager.GetString("Global__Could_not_find_Project_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find ShareCloud service..
        /// </summary>
        public static string Global__Could_not_find_ShareCloud_service〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Could_not_find_ShareCloud_service〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not move codes.
        /// </summary>
        public static string Global__Could_not_move_codes {
            get {
                return ResourceManager.GetString("Global__Could_not_move_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        public static string Global__Count {
            get {
                return ResourceManager.GetString("Global__Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count Codings.
        /// </summary>
        public static string Global__Count_Codings {
            get {
                return ResourceManager.GetString("Global__Count_Codings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count Words.
        /// </summary>
        public static string Global__Count_Words {
            get {
                return ResourceManager.GetString("Global__Count_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        public static string Global__Create {
            get {
                return ResourceManager.GetString("Global__Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a link in your document for click access.
        /// </summary>
        public static string Global__Create_a_link_in_your_document_for_click_access {
            get {
                return ResourceManager.GetString("Global__Create_a_link_in_your_document_for_click_access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new empty library.
        /// </summary>
        public static string Global__Create_a_new_empty_library {
            get {
                return ResourceManager.GetString("Global__Create_a_new_empty_library", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a Snapshot.
        /// </summary>
        public static string Global__Create_a_Snapshot {
            get {
                return ResourceManager.GetString("Global__Create_a_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a snapshot of your current project before the deletion.
        /// </summary>
        public static string Global__Create_a_snapshot_of_your_current_project_before_the {
            get {
                return ResourceManager.GetString("Global__Create_a_snapshot_of_your_current_project_before_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create an empty ATLAS.ti project..
        /// </summary>
        public static string Global__Create_an_empty_ElsaTia_project〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Create_an_empty_ElsaTia_project〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Code.
        /// </summary>
        public static string Global__Create_Code {
            get {
                return ResourceManager.GetString("Global__Create_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Code Group.
        /// </summary>
        public static string Global__Create_Code_Group {
            get {
                return ResourceManager.GetString("Global__Create_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Codes.
        /// </summary>
        public static string Global__Create_Codes {
            get {
                return ResourceManager.GetString("Global__Create_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Codings.
        /// </summary>
        public static string Global__Create_Codings {
            get {
                return ResourceManager.GetString("Global__Create_Codings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Document Group.
        /// </summary>
        public static string Global__Create_Document_Group {
            get {
                return ResourceManager.GetString("Global__Create_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Folder.
        /// </summary>
        public static string Global__Create_Folder {
            get {
                return ResourceManager.GetString("Global__Create_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Folders.
        /// </summary>
        public static string Global__Create_Folders {
            get {
                return ResourceManager.GetString("Global__Create_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Free Codes.
        /// </summary>
        public static string Global__Create_Free_Codes {
            get {
                return ResourceManager.GetString("Global__Create_Free_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Free Quotation.
        /// </summary>
        public static string Global__Create_Free_Quotation {
            get {
                return ResourceManager.GetString("Global__Create_Free_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create GeoDocument.
        /// </summary>
        public static string Global__Create_Geo_Document {
            get {
                return ResourceManager.GetString("Global__Create_Geo_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Hyperlink.
        /// </summary>
        public static string Global__Create_Hyperlink {
            get {
                return ResourceManager.GetString("Global__Create_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Hyperlinks.
        /// </summary>
        public static string Global__Create_Hyperlinks {
            get {
                return ResourceManager.GetString("Global__Create_Hyperlinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Memo.
        /// </summary>
        public static string Global__Create_Memo {
            get {
                return ResourceManager.GetString("Global__Create_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Memo Group.
        /// </summary>
        public static string Global__Create_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Create_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Network.
        /// </summary>
        public static string Global__Create_Network {
            get {
                return ResourceManager.GetString("Global__Create_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Network Group.
        /// </summary>
        public static string Global__Create_Network_Group {
            get {
                return ResourceManager.GetString("Global__Create_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new codes using the code names in the selected field.
        /// </summary>
        public static string Global__Create_new_codes_using_the_code_names_in_the {
            get {
                return ResourceManager.GetString("Global__Create_new_codes_using_the_code_names_in_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Stop or Go List.
        /// </summary>
        public static string Global__Create_New_Stop_or_Go_List {
            get {
                return ResourceManager.GetString("Global__Create_New_Stop_or_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Quotation.
        /// </summary>
        public static string Global__Create_Quotation {
            get {
                return ResourceManager.GetString("Global__Create_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Relation.
        /// </summary>
        public static string Global__Create_Relation {
            get {
                return ResourceManager.GetString("Global__Create_Relation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Report.
        /// </summary>
        public static string Global__Create_Report {
            get {
                return ResourceManager.GetString("Global__Create_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Code.
        /// </summary>
        public static string Global__Create_Smart_Code {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Code Group.
        /// </summary>
        public static string Global__Create_Smart_Code_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Document Group.
        /// </summary>
        public static string Global__Create_Smart_Document_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Group.
        /// </summary>
        public static string Global__Create_Smart_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Memo Group.
        /// </summary>
        public static string Global__Create_Smart_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Network Group.
        /// </summary>
        public static string Global__Create_Smart_Network_Group {
            get {
                return ResourceManager.GetString("Global__Create_Smart_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Snapshot.
        /// </summary>
        public static string Global__Create_Snapshot {
            get {
                return ResourceManager.GetString("Global__Create_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Subcodes.
        /// </summary>
        public static string Global__Create_Subcodes {
            get {
                return ResourceManager.GetString("Global__Create_Subcodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Text Document.
        /// </summary>
        public static string Global__Create_Text_Document {
            get {
                return ResourceManager.GetString("Global__Create_Text_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create User.
        /// </summary>
        public static string Global__Create_User {
            get {
                return ResourceManager.GetString("Global__Create_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created.
        /// </summary>
        public static string Global__Created {
            get {
                return ResourceManager.GetString("Global__Created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created by.
        /// </summary>
        public static string Global__Created_by {
            get {
                return ResourceManager.GetString("Global__Created_by", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created by:.
        /// </summary>
        public static string Global__Created_by〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Created_by〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created Quotation.
        /// </summary>
        public static string Global__Created_Quotation {
            get {
                return ResourceManager.GetString("Global__Created_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created:.
        /// </summary>
        public static string Global__Created〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Created〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Code...
        /// </summary>
        public static string Global__Creating_Code〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Code〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Document...
        /// </summary>
        public static string Global__Creating_Document〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Document〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Folder...
        /// </summary>
        public static string Global__Creating_Folder〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Folder〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating GeoDocument....
        /// </summary>
        public static string Global__Creating_Geo_Document {
            get {
                return ResourceManager.GetString("Global__Creating_Geo_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Group...
        /// </summary>
        public static string Global__Creating_Group〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Group〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Memo...
        /// </summary>
        public static string Global__Creating_Memo〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Memo〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating Quotation...
        /// </summary>
        public static string Global__Creating_Quotation〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Creating_Quotation〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating survey codes and quotations..
        /// </summary>
        public static string Global__Creating_survey_codes_and_quotations {
            get {
                return ResourceManager.GetString("Global__Creating_survey_codes_and_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating the Excel file failed. Please send an error report..
        /// </summary>
        public static string Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error {
            get {
                return ResourceManager.GetString("Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating the Excel file failed. Please send an error report.
        /// </summary>
        public static string Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error_report {
            get {
                return ResourceManager.GetString("Global__Creating_the_Excel_file_failed〳Period〵_Please_send_an_error_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating User.
        /// </summary>
        public static string Global__Creating_User {
            get {
                return ResourceManager.GetString("Global__Creating_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current user:.
        /// </summary>
        public static string Global__Current_user〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Current_user〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cut.
        /// </summary>
        public static string Global__Cut {
            get {
                return ResourceManager.GetString("Global__Cut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cut a selection and place it on the Clipboard.
        /// </summary>
        public static string Global__Cut_a_selection_and_place_it_on_the_Clipboard {
            get {
                return ResourceManager.GetString("Global__Cut_a_selection_and_place_it_on_the_Clipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cutting Link.
        /// </summary>
        public static string Global__Cutting_Link {
            get {
                return ResourceManager.GetString("Global__Cutting_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to d.
        /// </summary>
        public static string Global__d {
            get {
                return ResourceManager.GetString("Global__d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to D:{0}:{1}.
        /// </summary>
        public static string Global__D_〳0〵〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("Global__D_〳0〵〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to D:{0}:D.
        /// </summary>
        public static string Global__D_〳0〳Colon〵D〵 {
            get {
                return ResourceManager.GetString("Global__D_〳0〳Colon〵D〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to D:{0}:D:{1}:{2}–{3}.
        /// </summary>        
        public static string Global__D_〳0〳Colon〵D〵〳Colon〵_〳1〵_〳〳2〵〵〳3〵 {
            get {
                return ResourceManager.GetString("Global__D_〳0〳Colon〵D〵〳Colon〵_〳1〵_〳〳2〵〵〳3〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashed.
        /// </summary>
        public static string Global__Dashed {
            get {
                return ResourceManager.GetString("Global__Dashed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date:.
        /// </summary>
        public static string Global__Date〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Date〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dates and Users.
        /// </summary>
        public static string Global__Dates_and_Users {
            get {
                return ResourceManager.GetString("Global__Dates_and_Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease Indent.
        /// </summary>
        public static string Global__Decrease_Indent {
            get {
                return ResourceManager.GetString("Global__Decrease_Indent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string Global__Default {
            get {
                return ResourceManager.GetString("Global__Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Library Location.
        /// </summary>
        public static string Global__Default_Library_Location {
            get {
                return ResourceManager.GetString("Global__Default_Library_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define Query.
        /// </summary>
        public static string Global__Define_Query {
            get {
                return ResourceManager.GetString("Global__Define_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Degree.
        /// </summary>
        public static string Global__Degree {
            get {
                return ResourceManager.GetString("Global__Degree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string Global__Delete {
            get {
                return ResourceManager.GetString("Global__Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Code.
        /// </summary>
        public static string Global__Delete_Code {
            get {
                return ResourceManager.GetString("Global__Delete_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Code Group.
        /// </summary>
        public static string Global__Delete_Code_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Code Groups.
        /// </summary>
        public static string Global__Delete_Code_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Code_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Codes.
        /// </summary>
        public static string Global__Delete_Codes {
            get {
                return ResourceManager.GetString("Global__Delete_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Document.
        /// </summary>
        public static string Global__Delete_Document {
            get {
                return ResourceManager.GetString("Global__Delete_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Document Group.
        /// </summary>
        public static string Global__Delete_Document_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Document Groups.
        /// </summary>
        public static string Global__Delete_Document_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Document_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Documents.
        /// </summary>
        public static string Global__Delete_Documents {
            get {
                return ResourceManager.GetString("Global__Delete_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Entity...
        /// </summary>
        public static string Global__Delete_Entity〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Delete_Entity〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete from Project.
        /// </summary>
        public static string Global__Delete_from_Project {
            get {
                return ResourceManager.GetString("Global__Delete_from_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Link...
        /// </summary>
        public static string Global__Delete_Link〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Delete_Link〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Memo.
        /// </summary>
        public static string Global__Delete_Memo {
            get {
                return ResourceManager.GetString("Global__Delete_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Memo Group.
        /// </summary>
        public static string Global__Delete_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Memo Groups.
        /// </summary>
        public static string Global__Delete_Memo_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Memo_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Memos.
        /// </summary>
        public static string Global__Delete_Memos {
            get {
                return ResourceManager.GetString("Global__Delete_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Network.
        /// </summary>
        public static string Global__Delete_Network {
            get {
                return ResourceManager.GetString("Global__Delete_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Network Group.
        /// </summary>
        public static string Global__Delete_Network_Group {
            get {
                return ResourceManager.GetString("Global__Delete_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Network Groups.
        /// </summary>
        public static string Global__Delete_Network_Groups {
            get {
                return ResourceManager.GetString("Global__Delete_Network_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Networks.
        /// </summary>
        public static string Global__Delete_Networks {
            get {
                return ResourceManager.GetString("Global__Delete_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Orphaned Quotations.
        /// </summary>
        public static string Global__Delete_Orphaned_Quotations {
            get {
                return ResourceManager.GetString("Global__Delete_Orphaned_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Project.
        /// </summary>
        public static string Global__Delete_Project {
            get {
                return ResourceManager.GetString("Global__Delete_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete project from this computer?.
        /// </summary>
        public static string Global__Delete_project_from_this_computer〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Delete_project_from_this_computer〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Quotation.
        /// </summary>
        public static string Global__Delete_Quotation {
            get {
                return ResourceManager.GetString("Global__Delete_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Quotations.
        /// </summary>
        public static string Global__Delete_Quotations {
            get {
                return ResourceManager.GetString("Global__Delete_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Relation.
        /// </summary>
        public static string Global__Delete_Relation {
            get {
                return ResourceManager.GetString("Global__Delete_Relation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Selected Words.
        /// </summary>
        public static string Global__Delete_Selected_Words {
            get {
                return ResourceManager.GetString("Global__Delete_Selected_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete User.
        /// </summary>
        public static string Global__Delete_User {
            get {
                return ResourceManager.GetString("Global__Delete_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Code.
        /// </summary>
        public static string Global__Deleting_Code {
            get {
                return ResourceManager.GetString("Global__Deleting_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Code Group.
        /// </summary>
        public static string Global__Deleting_Code_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Code Groups.
        /// </summary>
        public static string Global__Deleting_Code_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Code_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Codes.
        /// </summary>
        public static string Global__Deleting_Codes {
            get {
                return ResourceManager.GetString("Global__Deleting_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Document.
        /// </summary>
        public static string Global__Deleting_Document {
            get {
                return ResourceManager.GetString("Global__Deleting_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Document Group.
        /// </summary>
        public static string Global__Deleting_Document_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Document Groups.
        /// </summary>
        public static string Global__Deleting_Document_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Document_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Documents.
        /// </summary>
        public static string Global__Deleting_Documents {
            get {
                return ResourceManager.GetString("Global__Deleting_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Memo.
        /// </summary>
        public static string Global__Deleting_Memo {
            get {
                return ResourceManager.GetString("Global__Deleting_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Memo Group.
        /// </summary>
        public static string Global__Deleting_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Memo Groups.
        /// </summary>
        public static string Global__Deleting_Memo_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Memo_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Memos.
        /// </summary>
        public static string Global__Deleting_Memos {
            get {
                return ResourceManager.GetString("Global__Deleting_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Network.
        /// </summary>
        public static string Global__Deleting_Network {
            get {
                return ResourceManager.GetString("Global__Deleting_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Network Group.
        /// </summary>
        public static string Global__Deleting_Network_Group {
            get {
                return ResourceManager.GetString("Global__Deleting_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Network Groups.
        /// </summary>
        public static string Global__Deleting_Network_Groups {
            get {
                return ResourceManager.GetString("Global__Deleting_Network_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Networks.
        /// </summary>
        public static string Global__Deleting_Networks {
            get {
                return ResourceManager.GetString("Global__Deleting_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Quotation.
        /// </summary>
        public static string Global__Deleting_Quotation {
            get {
                return ResourceManager.GetString("Global__Deleting_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Quotations.
        /// </summary>
        public static string Global__Deleting_Quotations {
            get {
                return ResourceManager.GetString("Global__Deleting_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Density.
        /// </summary>
        public static string Global__Density {
            get {
                return ResourceManager.GetString("Global__Density", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Density: {0}.
        /// </summary>
        public static string Global__Density〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Density〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string Global__Details {
            get {
                return ResourceManager.GetString("Global__Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determine Concepts.
        /// </summary>
        public static string Global__Determine_Concepts {
            get {
                return ResourceManager.GetString("Global__Determine_Concepts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagram.
        /// </summary>
        public static string Global__Diagram {
            get {
                return ResourceManager.GetString("Global__Diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct import from Twitter has been disabled due to recent API changes by Twitter. As an alternative method for import Twitter has a built-in Archive feature that allow storing your data and making it available for download. For more details check ATLAS.ti User Guide or visit:
        ///
        ///https://help.twitter.com/en/managing-your-account/accessing-your-twitter-data.
        /// </summary>
        public static string Global__Direct_import_from_Twitter_has_been_disabled_due_to {
            get {
                return ResourceManager.GetString("Global__Direct_import_from_Twitter_has_been_disabled_due_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable AI Features.
        /// </summary>
        public static string Global__Disable_AI_Features {
            get {
                return ResourceManager.GetString("Global__Disable_AI_Features", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Intercoder Mode.
        /// </summary>
        public static string Global__Disable_Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Disable_Intercoder_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled &apos;Refresh and Layout&apos; statistics for this document and expanded view due to the number of visible quotations..
        /// </summary>
        public static string Global__Disabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and {
            get {
                return ResourceManager.GetString("Global__Disabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Icons.
        /// </summary>
        public static string Global__Display_Icons {
            get {
                return ResourceManager.GetString("Global__Display_Icons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Language.
        /// </summary>
        public static string Global__Display_Language {
            get {
                return ResourceManager.GetString("Global__Display_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribute the selected nodes so that the horizontal space between them is equal.
        /// </summary>
        public static string Global__Distribute_the_selected_nodes_so_that_the_horizontal_space {
            get {
                return ResourceManager.GetString("Global__Distribute_the_selected_nodes_so_that_the_horizontal_space", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribute the selected nodes so that the vertical space between them is equal.
        /// </summary>
        public static string Global__Distribute_the_selected_nodes_so_that_the_vertical_space {
            get {
                return ResourceManager.GetString("Global__Distribute_the_selected_nodes_so_that_the_vertical_space", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Not Send Usage Data.
        /// </summary>
        public static string Global__Do_Not_Send_Usage_Data {
            get {
                return ResourceManager.GetString("Global__Do_Not_Send_Usage_Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not show this dialog again.
        /// </summary>
        public static string Global__Do_not_show_this_dialog_again〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Do_not_show_this_dialog_again〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you wish to accept the invitation and download it?.
        /// </summary>
        public static string Global__Do_you_wish_to_accept_the_invitation_and_download {
            get {
                return ResourceManager.GetString("Global__Do_you_wish_to_accept_the_invitation_and_download", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document.
        /// </summary>
        public static string Global__Document {
            get {
                return ResourceManager.GetString("Global__Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document conversion failed.
        /// </summary>
        public static string Global__Document_conversion_failed {
            get {
                return ResourceManager.GetString("Global__Document_conversion_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Deleted.
        /// </summary>
        public static string Global__Document_Deleted {
            get {
                return ResourceManager.GetString("Global__Document_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Group.
        /// </summary>
        public static string Global__Document_Group {
            get {
                return ResourceManager.GetString("Global__Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Group &apos;{0}&apos; cannot be deleted as it is used in Stop or Go lists..
        /// </summary>
        public static string Global__Document_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("Global__Document_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Group Deleted.
        /// </summary>
        public static string Global__Document_Group_Deleted {
            get {
                return ResourceManager.GetString("Global__Document_Group_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Group Level.
        /// </summary>
        public static string Global__Document_Group_Level {
            get {
                return ResourceManager.GetString("Global__Document_Group_Level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Group Manager.
        /// </summary>
        public static string Global__Document_Group_Manager {
            get {
                return ResourceManager.GetString("Global__Document_Group_Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document group must have a name..
        /// </summary>
        public static string Global__Document_group_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Document_group_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document group name cannot be used..
        /// </summary>
        public static string Global__Document_group_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Document_group_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Group: {0}.
        /// </summary>
        public static string Global__Document_Group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Document_Group〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Groups.
        /// </summary>
        public static string Global__Document_Groups {
            get {
                return ResourceManager.GetString("Global__Document_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Groups Deleted.
        /// </summary>
        public static string Global__Document_Groups_Deleted {
            get {
                return ResourceManager.GetString("Global__Document_Groups_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Groups Import.
        /// </summary>
        public static string Global__Document_Groups_Import {
            get {
                return ResourceManager.GetString("Global__Document_Groups_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Level.
        /// </summary>
        public static string Global__Document_Level {
            get {
                return ResourceManager.GetString("Global__Document_Level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Manager.
        /// </summary>
        public static string Global__Document_Manager {
            get {
                return ResourceManager.GetString("Global__Document_Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Removed from Document Group.
        /// </summary>
        public static string Global__Document_Removed_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Document_Removed_from_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Report.
        /// </summary>
        public static string Global__Document_Report {
            get {
                return ResourceManager.GetString("Global__Document_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents.
        /// </summary>
        public static string Global__Documents {
            get {
                return ResourceManager.GetString("Global__Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents and Groups.
        /// </summary>
        public static string Global__Documents_and_Groups {
            get {
                return ResourceManager.GetString("Global__Documents_and_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents Deleted.
        /// </summary>
        public static string Global__Documents_Deleted {
            get {
                return ResourceManager.GetString("Global__Documents_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents Excel Export.
        /// </summary>
        public static string Global__Documents_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Documents_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents List.
        /// </summary>
        public static string Global__Documents_List {
            get {
                return ResourceManager.GetString("Global__Documents_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents Removed from Document Group.
        /// </summary>
        public static string Global__Documents_Removed_from_Document_Group {
            get {
                return ResourceManager.GetString("Global__Documents_Removed_from_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents Treemap Export.
        /// </summary>
        public static string Global__Documents_Treemap_Export {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents Treemap Export Cancelled.
        /// </summary>
        public static string Global__Documents_Treemap_Export_Cancelled {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents Treemap Export Completed.
        /// </summary>
        public static string Global__Documents_Treemap_Export_Completed {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents Treemap Export Failed.
        /// </summary>
        public static string Global__Documents_Treemap_Export_Failed {
            get {
                return ResourceManager.GetString("Global__Documents_Treemap_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents:.
        /// </summary>
        public static string Global__Documents〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Documents〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents: {0}.
        /// </summary>
        public static string Global__Documents〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Documents〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document:.
        /// </summary>
        public static string Global__Document〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Document〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document: {0}.
        /// </summary>
        public static string Global__Document〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Document〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        public static string Global__Down {
            get {
                return ResourceManager.GetString("Global__Down", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download failed.
        /// </summary>
        public static string Global__Download_failed {
            get {
                return ResourceManager.GetString("Global__Download_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download latest project version from cloud?.
        /// </summary>
        public static string Global__Download_latest_project_version_from_cloud〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Download_latest_project_version_from_cloud〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Project.
        /// </summary>
        public static string Global__Download_Project {
            get {
                return ResourceManager.GetString("Global__Download_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Project Failed.
        /// </summary>
        public static string Global__Download_Project_Failed {
            get {
                return ResourceManager.GetString("Global__Download_Project_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw a line through selected text.
        /// </summary>
        public static string Global__Draw_a_line_through_selected_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Draw_a_line_through_selected_text〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dropbox.
        /// </summary>
        public static string Global__Dropbox {
            get {
                return ResourceManager.GetString("Global__Dropbox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate.
        /// </summary>
        public static string Global__Duplicate {
            get {
                return ResourceManager.GetString("Global__Duplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Code Group.
        /// </summary>
        public static string Global__Duplicate_Code_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Codes.
        /// </summary>
        public static string Global__Duplicate_Codes {
            get {
                return ResourceManager.GetString("Global__Duplicate_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Document Group.
        /// </summary>
        public static string Global__Duplicate_Document_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Document(s).
        /// </summary>
        public static string Global__Duplicate_Document〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Duplicate_Document〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Memo Group.
        /// </summary>
        public static string Global__Duplicate_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Network Group.
        /// </summary>
        public static string Global__Duplicate_Network_Group {
            get {
                return ResourceManager.GetString("Global__Duplicate_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Relation.
        /// </summary>
        public static string Global__Duplicate_Relation {
            get {
                return ResourceManager.GetString("Global__Duplicate_Relation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Selected Documents.
        /// </summary>
        public static string Global__Duplicate_Selected_Documents {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Selected Memo.
        /// </summary>
        public static string Global__Duplicate_Selected_Memo {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Selected Memos.
        /// </summary>
        public static string Global__Duplicate_Selected_Memos {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Selected Network.
        /// </summary>
        public static string Global__Duplicate_Selected_Network {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Selected Networks.
        /// </summary>
        public static string Global__Duplicate_Selected_Networks {
            get {
                return ResourceManager.GetString("Global__Duplicate_Selected_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dutch.
        /// </summary>
        public static string Global__Dutch {
            get {
                return ResourceManager.GetString("Global__Dutch", resourceCulture);
            }
        }
    }
}
