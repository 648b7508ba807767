namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_fr {

        /// <summary>
        ///   Looks up a localized string similar to Total Coverage*.
        /// </summary>
        public static string Global__Total_Coverage〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Global__Total_Coverage〳Asterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Units*.
        /// </summary>
        public static string Global__Total_Units〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Global__Total_Units〳Asterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Totals.
        /// </summary>
        public static string Global__Totals {
            get {
                return ResourceManager.GetString("Global__Totals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcript File(s).
        /// </summary>
        public static string Global__Transcript_Files {
            get {
                return ResourceManager.GetString("Global__Transcript_Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcript import.
        /// </summary>
        public static string Global__Transcript_Import {
            get {
                return ResourceManager.GetString("Global__Transcript_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcript import was cancelled by the user.
        /// </summary>
        public static string Global__Transcript_Import_Cancelled {
            get {
                return ResourceManager.GetString("Global__Transcript_Import_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transcript(s) were imported successfully!.
        /// </summary>
        public static string Global__Transcript_Import_Completed {
            get {
                return ResourceManager.GetString("Global__Transcript_Import_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The transcript(s) could not be imported!.
        /// </summary>
        public static string Global__Transcript_Import_Failed {
            get {
                return ResourceManager.GetString("Global__Transcript_Import_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trial License.
        /// </summary>
        public static string Global__Trial_License {
            get {
                return ResourceManager.GetString("Global__Trial_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Try Again.
        /// </summary>
        public static string Global__Try_Again {
            get {
                return ResourceManager.GetString("Global__Try_Again", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter.
        /// </summary>
        public static string Global__Twitter {
            get {
                return ResourceManager.GetString("Global__Twitter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Global__Type {
            get {
                return ResourceManager.GetString("Global__Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of Content.
        /// </summary>
        public static string Global__Type_of_Content {
            get {
                return ResourceManager.GetString("Global__Type_of_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type-Token Ratio.
        /// </summary>
        public static string Global__Type〳Hyphen〵Token_Ratio {
            get {
                return ResourceManager.GetString("Global__Type〳Hyphen〵Token_Ratio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type-Token Ratio: {0:N3}.
        /// </summary>
        public static string Global__Type〳Hyphen〵Token_Ratio_〳0〳Colon〵N3〵 {
            get {
                return ResourceManager.GetString("Global__Type〳Hyphen〵Token_Ratio_〳0〳Colon〵N3〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Types.
        /// </summary>
        public static string Global__Types {
            get {
                return ResourceManager.GetString("Global__Types", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Types: {0}.
        /// </summary>
        public static string Global__Types〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Types〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to check for ATLAS.ti updates.
        /// </summary>
        public static string Global__Unable_to_check_for_ElsaTia_updates〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Unable_to_check_for_ElsaTia_updates〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect with Twitter.
        /// </summary>
        public static string Global__Unable_to_connect_with_Twitter〳Exclamation〵 {
            get {
                return ResourceManager.GetString("Global__Unable_to_connect_with_Twitter〳Exclamation〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to connect with Twitter. Check your connection and your firewall settings.
        /// </summary>
        public static string Global__Unable_to_connect_with_Twitter〳Exclamation〵_Check_your_connection_and {
            get {
                return ResourceManager.GetString("Global__Unable_to_connect_with_Twitter〳Exclamation〵_Check_your_connection_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncheck All.
        /// </summary>
        public static string Global__Uncheck_All {
            get {
                return ResourceManager.GetString("Global__Uncheck_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uncoded Matter.
        /// </summary>
        public static string Global__Uncoded_Matter {
            get {
                return ResourceManager.GetString("Global__Uncoded_Matter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        public static string Global__Undefined {
            get {
                return ResourceManager.GetString("Global__Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Underline.
        /// </summary>
        public static string Global__Underline {
            get {
                return ResourceManager.GetString("Global__Underline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Underline the selected text.
        /// </summary>
        public static string Global__Underline_the_selected_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Underline_the_selected_text〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Underscores.
        /// </summary>
        public static string Global__Underscores {
            get {
                return ResourceManager.GetString("Global__Underscores", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo.
        /// </summary>
        public static string Global__Undo {
            get {
                return ResourceManager.GetString("Global__Undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo recent action(s).
        /// </summary>
        public static string Global__Undo_recent_action〳ParenOpen〵s〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Undo_recent_action〳ParenOpen〵s〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo: {0}.
        /// </summary>
        public static string Global__Undo〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Undo〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unified {0} {1}:.
        /// </summary>
        public static string Global__Unified_〳0〵_〳1〵〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Unified_〳0〵_〳1〵〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uninstalling the advanced model will free up {0} of space..
        /// </summary>
        public static string Global__Uninstalling_the_advanced_model_will_free_up_〳0〵_of {
            get {
                return ResourceManager.GetString("Global__Uninstalling_the_advanced_model_will_free_up_〳0〵_of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to United States.
        /// </summary>
        public static string Global__United_States {
            get {
                return ResourceManager.GetString("Global__United_States", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Units*:.
        /// </summary>
        public static string Global__Units〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Global__Units〳Asterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Global__Unknown {
            get {
                return ResourceManager.GetString("Global__Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Global__Unknown_Document {
            get {
                return ResourceManager.GetString("Global__Unknown_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlink.
        /// </summary>
        public static string Global__Unlink {
            get {
                return ResourceManager.GetString("Global__Unlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsaved changes.
        /// </summary>
        public static string Global__Unsaved_Changes {
            get {
                return ResourceManager.GetString("Global__Unsaved_Changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unusable bundle path.
        /// </summary>
        public static string Global__Unusable_bundle_path {
            get {
                return ResourceManager.GetString("Global__Unusable_bundle_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up.
        /// </summary>
        public static string Global__Up {
            get {
                return ResourceManager.GetString("Global__Up", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload the project to ATLAS.ti Cloud?.
        /// </summary>
        public static string Global__Upload_project_to_cloud〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Upload_project_to_cloud〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Usage.
        /// </summary>
        public static string Global__Usage {
            get {
                return ResourceManager.GetString("Global__Usage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use gradient color.
        /// </summary>
        public static string Global__Use_gradient_color {
            get {
                return ResourceManager.GetString("Global__Use_gradient_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Grep.
        /// </summary>
        public static string Global__Use_Grep {
            get {
                return ResourceManager.GetString("Global__Use_Grep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use source node color.
        /// </summary>
        public static string Global__Use_source_node_color {
            get {
                return ResourceManager.GetString("Global__Use_source_node_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use target node color.
        /// </summary>
        public static string Global__Use_target_node_color {
            get {
                return ResourceManager.GetString("Global__Use_target_node_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string Global__User {
            get {
                return ResourceManager.GetString("Global__User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Manager.
        /// </summary>
        public static string Global__User_Manager {
            get {
                return ResourceManager.GetString("Global__User_Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User:.
        /// </summary>
        public static string Global__User〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__User〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users.
        /// </summary>
        public static string Global__Users {
            get {
                return ResourceManager.GetString("Global__Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Users Excel Export.
        /// </summary>
        public static string Global__Users_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Users_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Values.
        /// </summary>
        public static string Global__Values {
            get {
                return ResourceManager.GetString("Global__Values", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very small letters just above the line of text.
        /// </summary>
        public static string Global__Very_small_letters_just_above_the_line_of_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Very_small_letters_just_above_the_line_of_text〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Very small letters just below the line of text.
        /// </summary>
        public static string Global__Very_small_letters_just_below_the_line_of_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Very_small_letters_just_below_the_line_of_text〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video.
        /// </summary>
        public static string Global__Video {
            get {
                return ResourceManager.GetString("Global__Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string Global__View {
            get {
                return ResourceManager.GetString("Global__View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING! The copy of this project in the cloud was not synced from this computer. It will be deleted..
        /// </summary>
        public static string Global__WARNING〳Exclamation〵_The_copy_of_this_project_in_the_cloud {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_The_copy_of_this_project_in_the_cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING! The copy of this project on your computer was not synced from the cloud. It will be deleted..
        /// </summary>
        public static string Global__WARNING〳Exclamation〵_The_copy_of_this_project_on_your_computer {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_The_copy_of_this_project_on_your_computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING! You do not have a copy of this project in.
        /// </summary>
        public static string Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING! You do not have a copy of this project in the cloud..
        /// </summary>
        public static string Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this_project {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Video Text Tracks.
        /// </summary>
        public static string Global__Web_Video_Text_Tracks {
            get {
                return ResourceManager.GetString("Global__Web_Video_Text_Tracks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Width.
        /// </summary>
        public static string Global__Width {
            get {
                return ResourceManager.GetString("Global__Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Window Location and Size.
        /// </summary>
        public static string Global__Window_Location_and_Size {
            get {
                return ResourceManager.GetString("Global__Window_Location_and_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows file paths have a limited length. ATLAS.ti needs to create additional folder levels for the cloud bundle. Please choose a drive closer to the root of the path..
        /// </summary>
        public static string Global__Windows_file_paths_have_a_limited_length〳Period〵_ElsaTia_needs {
            get {
                return ResourceManager.GetString("Global__Windows_file_paths_have_a_limited_length〳Period〵_ElsaTia_needs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows file paths have a limited length. Please choose a drive closer to the root of the path..
        /// </summary>
        public static string Global__Windows_file_paths_have_a_limited_length〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("Global__Windows_file_paths_have_a_limited_length〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Within.
        /// </summary>
        public static string Global__Within {
            get {
                return ResourceManager.GetString("Global__Within", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word.
        /// </summary>
        public static string Global__Word {
            get {
                return ResourceManager.GetString("Global__Word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word Cloud.
        /// </summary>
        public static string Global__Word_Cloud {
            get {
                return ResourceManager.GetString("Global__Word_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word Length.
        /// </summary>
        public static string Global__Word_Length {
            get {
                return ResourceManager.GetString("Global__Word_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word List.
        /// </summary>
        public static string Global__Word_List {
            get {
                return ResourceManager.GetString("Global__Word_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word List Excel Export.
        /// </summary>
        public static string Global__Word_List_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Word_List_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Words.
        /// </summary>
        public static string Global__Words {
            get {
                return ResourceManager.GetString("Global__Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Worldwide.
        /// </summary>
        public static string Global__Worldwide {
            get {
                return ResourceManager.GetString("Global__Worldwide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write worksheet header.
        /// </summary>
        public static string Global__Write_worksheet_header {
            get {
                return ResourceManager.GetString("Global__Write_worksheet_header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string Global__Year {
            get {
                return ResourceManager.GetString("Global__Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string Global__Yes {
            get {
                return ResourceManager.GetString("Global__Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are about to chat with an AI system..
        /// </summary>
        public static string Global__You_are_about_to_chat_with_an_AI_system〳Period〵 {
            get {
                return ResourceManager.GetString("Global__You_are_about_to_chat_with_an_AI_system〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are running the latest version of ATLAS.ti..
        /// </summary>
        public static string Global__You_are_running_the_latest_version_of_ElsaTia〳Period〵 {
            get {
                return ResourceManager.GetString("Global__You_are_running_the_latest_version_of_ElsaTia〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You will still have a copy of the project .
        /// </summary>
        public static string Global__You_will_still_have_a_copy_of_the_project {
            get {
                return ResourceManager.GetString("Global__You_will_still_have_a_copy_of_the_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You will still have a copy of the project on .
        /// </summary>
        public static string Global__You_will_still_have_a_copy_of_the_project_on {
            get {
                return ResourceManager.GetString("Global__You_will_still_have_a_copy_of_the_project_on", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom.
        /// </summary>
        public static string Global__Zoom {
            get {
                return ResourceManager.GetString("Global__Zoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom Slider.
        /// </summary>
        public static string Global__Zoom_Slider {
            get {
                return ResourceManager.GetString("Global__Zoom_Slider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Showing links whose source or target is in &lt;Operator&gt;all&lt;/&gt;.
        /// </summary>
        public static string GlobalQuotationMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵 {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter quotations in group &lt;Item &gt;.
        /// </summary>
        public static string GlobalQuotationSingleItemCriterion__Filter_quotations_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("GlobalQuotationSingleItemCriterion__Filter_quotations_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio File.
        /// </summary>
        public static string GroupingHeaderConverter__Audio_File {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Audio_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitmap.
        /// </summary>
        public static string GroupingHeaderConverter__Bitmap {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Bitmap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body Text.
        /// </summary>
        public static string GroupingHeaderConverter__Body_Text {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Body_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geographic.
        /// </summary>
        public static string GroupingHeaderConverter__Geographic {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Geographic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF Document.
        /// </summary>
        public static string GroupingHeaderConverter__PDF_Document {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__PDF_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plain Text.
        /// </summary>
        public static string GroupingHeaderConverter__Plain_Text {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Plain_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rich Text.
        /// </summary>
        public static string GroupingHeaderConverter__Rich_Text {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Rich_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video File.
        /// </summary>
        public static string GroupingHeaderConverter__Video_File {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Video_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Function coming soon - thanks for your patience!.
        /// </summary>
        public static string GroupManager__Function_coming_soon_〳EnDash〵_thanks_for_your_patience〳Exclamation〵 {
            get {
                return ResourceManager.GetString("GroupManager__Function_coming_soon_〳EnDash〵_thanks_for_your_patience〳Exclamation〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group not deleted.
        /// </summary>
        public static string GroupManager__Group_not_deleted {
            get {
                return ResourceManager.GetString("GroupManager__Group_not_deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups not deleted.
        /// </summary>
        public static string GroupManager__Groups_not_deleted {
            get {
                return ResourceManager.GetString("GroupManager__Groups_not_deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This function is coming soon - thanks for your patience!.
        /// </summary>
        public static string GroupManager__This_function_is_coming_soon_〳EnDash〵_thanks_for_your {
            get {
                return ResourceManager.GetString("GroupManager__This_function_is_coming_soon_〳EnDash〵_thanks_for_your", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The code group &quot;&lt;Open&gt;&lt;0&gt;&lt;/&gt;&quot; is used in an open query..
        /// </summary>
        public static string GroupUsedInQueryEditorError__The_code_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_used_in_an_open {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__The_code_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_used_in_an_open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document group {0} is used in the scope of an open query. .
        /// </summary>
        public static string GroupUsedInQueryEditorError__The_document_group_〳0〵_is_used_in_the_scope {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__The_document_group_〳0〵_is_used_in_the_scope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group {0} is used in an open query..
        /// </summary>
        public static string GroupUsedInQueryEditorError__The_group_〳0〵_is_used_in_an_open_query {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__The_group_〳0〵_is_used_in_an_open_query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group {0} is used in the following smart disjunction: {1}. .
        /// </summary>
        public static string GroupUsedInQueryError__The_group_〳0〵_is_used_in_the_following_smart {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__The_group_〳0〵_is_used_in_the_following_smart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group &quot;&lt;Open&gt;&lt;0&gt;&lt;/&gt;&quot; is part of the smart group or group reference &quot;{Quote}&lt;Target&gt;&lt;/&gt;&quot;..
        /// </summary>
        public static string GroupUsedInQueryError__The_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_the_smart_group {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__The_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_the_smart_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group {0} is part of the scope in {1}..
        /// </summary>
        public static string GroupUsedInScopeError__The_group_〳0〵_is_part_of_the_scope_in {
            get {
                return ResourceManager.GetString("GroupUsedInScopeError__The_group_〳0〵_is_part_of_the_scope_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group {0} is used in the following smart disjunction: {1}. .
        /// </summary>
        public static string GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_following_smart {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_following_smart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The group {0} is used in the smart code {1}. .
        /// </summary>
        public static string GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_smart_code {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_smart_code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Members:.
        /// </summary>
        public static string HeaderTooltipControl__Members〳Colon〵 {
            get {
                return ResourceManager.GetString("HeaderTooltipControl__Members〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} documents were added to the project..
        /// </summary>
        public static string Helper__〳0〵_documents_were_added_to_the_project〳Period〵 {
            get {
                return ResourceManager.GetString("Helper__〳0〵_documents_were_added_to_the_project〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Documents from Folder.
        /// </summary>
        public static string Helper__Add_Documents_from_Folder {
            get {
                return ResourceManager.GetString("Helper__Add_Documents_from_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Linked Multimedia Documents.
        /// </summary>
        public static string Helper__Add_Linked_Multimedia_Documents {
            get {
                return ResourceManager.GetString("Helper__Add_Linked_Multimedia_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Transcript.
        /// </summary>
        public static string Helper__Add_Transcript {
            get {
                return ResourceManager.GetString("Helper__Add_Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Files (*.*)|*.*.
        /// </summary>
        public static string Helper__All_Files_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Helper__All_Files_〳Asterisk〵〳Period〵〳Asterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Documents.
        /// </summary>
        public static string Helper__ElsaTia_Documents {
            get {
                return ResourceManager.GetString("Helper__ElsaTia_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finish Import.
        /// </summary>
        public static string Helper__Finish_Import {
            get {
                return ResourceManager.GetString("Helper__Finish_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Media....
        /// </summary>
        public static string Helper__Importing_Media {
            get {
                return ResourceManager.GetString("Helper__Importing_Media", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Media and Transcript....
        /// </summary>
        public static string Helper__Importing_Media_and_Transcript {
            get {
                return ResourceManager.GetString("Helper__Importing_Media_and_Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Media Import was skipped..
        /// </summary>
        public static string Helper__Media_Import_Skipped {
            get {
                return ResourceManager.GetString("Helper__Media_Import_Skipped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multimedia Documents.
        /// </summary>
        public static string Helper__Multimedia_Documents {
            get {
                return ResourceManager.GetString("Helper__Multimedia_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select only one media file..
        /// </summary>
        public static string Helper__Please_select_only_one_media_file〳Period〵 {
            get {
                return ResourceManager.GetString("Helper__Please_select_only_one_media_file〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a media and/or transcript file ....
        /// </summary>
        public static string Helper__Select_a_media_and_or_transcript_file {
            get {
                return ResourceManager.GetString("Helper__Select_a_media_and_or_transcript_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This type of video or audio file is not supported in ATLAS.ti..
        /// </summary>
        public static string Helper__This_type_of_video_or_audio_file_is_not {
            get {
                return ResourceManager.GetString("Helper__This_type_of_video_or_audio_file_is_not", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many files selected.
        /// </summary>
        public static string Helper__Too_many_files_selected {
            get {
                return ResourceManager.GetString("Helper__Too_many_files_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcript Import was skipped..
        /// </summary>
        public static string Helper__Transcript_Import_Skipped {
            get {
                return ResourceManager.GetString("Helper__Transcript_Import_Skipped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcript speakers.
        /// </summary>
        public static string Helper__Transcript_speakers {
            get {
                return ResourceManager.GetString("Helper__Transcript_speakers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Files (*.mp4)|*.mp4.
        /// </summary>
        public static string Helper__Video_Files_〳Asterisk〵〳Period〵mp4 {
            get {
                return ResourceManager.GetString("Helper__Video_Files_〳Asterisk〵〳Period〵mp4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support &amp; Live Chat.
        /// </summary>
        public static string HelpScoutDialog__Support_〳EnDash〵_Live_Chat {
            get {
                return ResourceManager.GetString("HelpScoutDialog__Support_〳EnDash〵_Live_Chat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;&gt;&lt;0&gt;&lt;/&gt; matches found for &lt;Open&gt;&lt;1&gt;&lt;/&gt;&lt;/&gt;.
        /// </summary>
        public static string HitlistControl__〳〵〳0〵_matches_found_for_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("HitlistControl__〳〵〳0〵_matches_found_for_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Authors.
        /// </summary>
        public static string HitlistControl__All_Authors {
            get {
                return ResourceManager.GetString("HitlistControl__All_Authors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string HitlistControl__Date {
            get {
                return ResourceManager.GetString("HitlistControl__Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field.
        /// </summary>
        public static string HitlistControl__Field {
            get {
                return ResourceManager.GetString("HitlistControl__Field", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Hit.
        /// </summary>
        public static string HitlistControl__First_Hit {
            get {
                return ResourceManager.GetString("HitlistControl__First_Hit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Hits:.
        /// </summary>
        public static string HitlistControl__Number_of_Hits {
            get {
                return ResourceManager.GetString("HitlistControl__Number_of_Hits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Hits Shown:.
        /// </summary>
        public static string HitlistControl__Number_of_Hits_Shown {
            get {
                return ResourceManager.GetString("HitlistControl__Number_of_Hits_Shown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible matches: {0}.
        /// </summary>
        public static string HitlistControl__Visible_matches〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("HitlistControl__Visible_matches〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extra Large.
        /// </summary>
        public static string IconSizePicker__Extra_Large {
            get {
                return ResourceManager.GetString("IconSizePicker__Extra_Large", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Godzilla.
        /// </summary>
        public static string IconSizePicker__Godzilla {
            get {
                return ResourceManager.GetString("IconSizePicker__Godzilla", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jumbo.
        /// </summary>
        public static string IconSizePicker__Jumbo {
            get {
                return ResourceManager.GetString("IconSizePicker__Jumbo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Large.
        /// </summary>
        public static string IconSizePicker__Large {
            get {
                return ResourceManager.GetString("IconSizePicker__Large", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        public static string IconSizePicker__Normal {
            get {
                return ResourceManager.GetString("IconSizePicker__Normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (continued).
        /// </summary>
        public static string ICRPrinter__〳ParenOpen〵continued〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ICRPrinter__〳ParenOpen〵continued〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Krippendorff&apos;s Alpha is a measure of reliability for reporting coding or rating agreement among an arbitrary content of coders..
        /// </summary>
        public static string ICRPrinter__Krippendorff {
            get {
                return ResourceManager.GetString("ICRPrinter__Krippendorff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Code &quot;&lt;Open&gt;&lt;0&gt;&lt;/&gt;&quot;.
        /// </summary>
        public static string ImportCodebookAction__Importing_Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("ImportCodebookAction__Importing_Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Group &quot;&lt;Open&gt;&lt;0&gt;&lt;/&gt;&quot;.
        /// </summary>
        public static string ImportCodebookAction__Importing_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("ImportCodebookAction__Importing_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My data contains headers.
        /// </summary>
        public static string ImportCodesDialog__My_data_contains_headers {
            get {
                return ResourceManager.GetString("ImportCodesDialog__My_data_contains_headers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite existing code attributes.
        /// </summary>
        public static string ImportCodesDialog__Overwrite_existing_code_attributes {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Overwrite_existing_code_attributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to read table &lt;0&gt;.
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError__Failed_to_read_table_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError__Failed_to_read_table_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table contains duplicate document names. First duplicate: &lt;0&gt;.
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError__Table_contains_duplicate_document_names〳Period〵_First_duplicate〳Colon〵_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError__Table_contains_duplicate_document_names〳Period〵_First_duplicate〳Colon〵_〳0〵_〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The import table contains two or more document groups with the same document in more than one group. The import will fail..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError__The_import_table_contains_two_or_more_document_groups {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError__The_import_table_contains_two_or_more_document_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document name &lt;0&gt; is used multiple times..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError__Document_name_〳0〵_is_used_multiple_times〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError__Document_name_〳0〵_is_used_multiple_times〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project contains ambiguous document groups..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError__Project_contains_ambiguous_document_groups〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError__Project_contains_ambiguous_document_groups〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ambiguous group types specified for group &quot;&lt;0&gt;&quot;..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__Ambiguous_group_types_specified_for_group〳Colon〵_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__Ambiguous_group_types_specified_for_group〳Colon〵_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project contains a non variable group &quot;&lt;0&gt;&quot; and a variable group with the same name. The import will fail. Rename one of these groups..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__The_project_contains_a_non_variable_group_〳0〵_and {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__The_project_contains_a_non_variable_group_〳0〵_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group name &lt;0&gt; is used for both a group and a variable group in the project. The import will fail..
        /// </summary>
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError__Group_name_〳0〵_is_used_for_both_a_group {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError__Group_name_〳0〵_is_used_for_both_a_group", resourceCulture);
            }
        }
    }
}
