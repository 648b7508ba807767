namespace RENVETIX.ElsaTia.I18N {
    
    
    public partial class UiStrings_zh {

        public static string Global__Total_Coverage〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Global__Total_Coverage〳Asterisk〵", resourceCulture);
            }
        }
        
        public static string Global__Total_Units〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Global__Total_Units〳Asterisk〵", resourceCulture);
            }
        }
        
        public static string Global__Totals {
            get {
                return ResourceManager.GetString("Global__Totals", resourceCulture);
            }
        }
        
        public static string Global__Transcript_Files {
            get {
                return ResourceManager.GetString("Global__Transcript_Files", resourceCulture);
            }
        }
        
        public static string Global__Transcript_Import {
            get {
                return ResourceManager.GetString("Global__Transcript_Import", resourceCulture);
            }
        }
        
        public static string Global__Transcript_Import_Cancelled {
            get {
                return ResourceManager.GetString("Global__Transcript_Import_Cancelled", resourceCulture);
            }
        }
        
        public static string Global__Transcript_Import_Completed {
            get {
                return ResourceManager.GetString("Global__Transcript_Import_Completed", resourceCulture);
            }
        }
        
        public static string Global__Transcript_Import_Failed {
            get {
                return ResourceManager.GetString("Global__Transcript_Import_Failed", resourceCulture);
            }
        }
        
        public static string Global__Trial_License {
            get {
                return ResourceManager.GetString("Global__Trial_License", resourceCulture);
            }
        }
        
        public static string Global__Try_Again {
            get {
                return ResourceManager.GetString("Global__Try_Again", resourceCulture);
            }
        }
        
        public static string Global__Twitter {
            get {
                return ResourceManager.GetString("Global__Twitter", resourceCulture);
            }
        }
        
        public static string Global__Type {
            get {
                return ResourceManager.GetString("Global__Type", resourceCulture);
            }
        }
        
        public static string Global__Type_of_Content {
            get {
                return ResourceManager.GetString("Global__Type_of_Content", resourceCulture);
            }
        }
        
        public static string Global__Type〳Hyphen〵Token_Ratio {
            get {
                return ResourceManager.GetString("Global__Type〳Hyphen〵Token_Ratio", resourceCulture);
            }
        }
        
        public static string Global__Type〳Hyphen〵Token_Ratio_〳0〳Colon〵N3〵 {
            get {
                return ResourceManager.GetString("Global__Type〳Hyphen〵Token_Ratio_〳0〳Colon〵N3〵", resourceCulture);
            }
        }
        
        public static string Global__Types {
            get {
                return ResourceManager.GetString("Global__Types", resourceCulture);
            }
        }
        
        public static string Global__Types〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Types〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Unable_to_check_for_ATLASti_updates〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Unable_to_check_for_ATLASti_updates〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Unable_to_connect_with_Twitter〳Exclamation〵 {
            get {
                return ResourceManager.GetString("Global__Unable_to_connect_with_Twitter〳Exclamation〵", resourceCulture);
            }
        }
        
        public static string Global__Unable_to_connect_with_Twitter〳Exclamation〵_Check_your_connection_and {
            get {
                return ResourceManager.GetString("Global__Unable_to_connect_with_Twitter〳Exclamation〵_Check_your_connection_and", resourceCulture);
            }
        }
        
        public static string Global__Uncheck_All {
            get {
                return ResourceManager.GetString("Global__Uncheck_All", resourceCulture);
            }
        }
        
        public static string Global__Uncoded_Matter {
            get {
                return ResourceManager.GetString("Global__Uncoded_Matter", resourceCulture);
            }
        }
        
        public static string Global__Undefined {
            get {
                return ResourceManager.GetString("Global__Undefined", resourceCulture);
            }
        }
        
        public static string Global__Underline {
            get {
                return ResourceManager.GetString("Global__Underline", resourceCulture);
            }
        }
        
        public static string Global__Underline_the_selected_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Underline_the_selected_text〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Underscores {
            get {
                return ResourceManager.GetString("Global__Underscores", resourceCulture);
            }
        }
        
        public static string Global__Undo {
            get {
                return ResourceManager.GetString("Global__Undo", resourceCulture);
            }
        }
        
        public static string Global__Undo_recent_action〳ParenOpen〵s〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Undo_recent_action〳ParenOpen〵s〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Undo〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Undo〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string Global__Unified_〳0〵_〳1〵〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Unified_〳0〵_〳1〵〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Uninstalling_the_advanced_model_will_free_up_〳0〵_of {
            get {
                return ResourceManager.GetString("Global__Uninstalling_the_advanced_model_will_free_up_〳0〵_of", resourceCulture);
            }
        }
        
        public static string Global__United_States {
            get {
                return ResourceManager.GetString("Global__United_States", resourceCulture);
            }
        }
        
        public static string Global__Units〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Global__Units〳Asterisk〵", resourceCulture);
            }
        }
        
        public static string Global__Unknown {
            get {
                return ResourceManager.GetString("Global__Unknown", resourceCulture);
            }
        }
        
        public static string Global__Unknown_Document {
            get {
                return ResourceManager.GetString("Global__Unknown_Document", resourceCulture);
            }
        }
        
        public static string Global__Unlink {
            get {
                return ResourceManager.GetString("Global__Unlink", resourceCulture);
            }
        }
        
        public static string Global__Unsaved_Changes {
            get {
                return ResourceManager.GetString("Global__Unsaved_Changes", resourceCulture);
            }
        }
        
        public static string Global__Unusable_bundle_path {
            get {
                return ResourceManager.GetString("Global__Unusable_bundle_path", resourceCulture);
            }
        }
        
        public static string Global__Up {
            get {
                return ResourceManager.GetString("Global__Up", resourceCulture);
            }
        }
        
        public static string Global__Upload_project_to_cloud〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Upload_project_to_cloud〳Question〵", resourceCulture);
            }
        }
        
        public static string Global__Usage {
            get {
                return ResourceManager.GetString("Global__Usage", resourceCulture);
            }
        }
        
        public static string Global__Use_gradient_color {
            get {
                return ResourceManager.GetString("Global__Use_gradient_color", resourceCulture);
            }
        }
        
        public static string Global__Use_Grep {
            get {
                return ResourceManager.GetString("Global__Use_Grep", resourceCulture);
            }
        }
        
        public static string Global__Use_source_node_color {
            get {
                return ResourceManager.GetString("Global__Use_source_node_color", resourceCulture);
            }
        }
        
        public static string Global__Use_target_node_color {
            get {
                return ResourceManager.GetString("Global__Use_target_node_color", resourceCulture);
            }
        }
        
        public static string Global__User {
            get {
                return ResourceManager.GetString("Global__User", resourceCulture);
            }
        }
        
        public static string Global__User_Manager {
            get {
                return ResourceManager.GetString("Global__User_Manager", resourceCulture);
            }
        }
        
        public static string Global__User〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__User〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Users {
            get {
                return ResourceManager.GetString("Global__Users", resourceCulture);
            }
        }
        
        public static string Global__Users_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Users_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Values {
            get {
                return ResourceManager.GetString("Global__Values", resourceCulture);
            }
        }
        
        public static string Global__Very_small_letters_just_above_the_line_of_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Very_small_letters_just_above_the_line_of_text〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Very_small_letters_just_below_the_line_of_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Very_small_letters_just_below_the_line_of_text〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Video {
            get {
                return ResourceManager.GetString("Global__Video", resourceCulture);
            }
        }
        
        public static string Global__View {
            get {
                return ResourceManager.GetString("Global__View", resourceCulture);
            }
        }
        
        public static string Global__WARNING〳Exclamation〵_The_copy_of_this_project_in_the_cloud {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_The_copy_of_this_project_in_the_cloud", resourceCulture);
            }
        }
        
        public static string Global__WARNING〳Exclamation〵_The_copy_of_this_project_on_your_computer {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_The_copy_of_this_project_on_your_computer", resourceCulture);
            }
        }
        
        public static string Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this", resourceCulture);
            }
        }
        
        public static string Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this_project {
            get {
                return ResourceManager.GetString("Global__WARNING〳Exclamation〵_You_do_not_have_a_copy_of_this_project", resourceCulture);
            }
        }
        
        public static string Global__Web_Video_Text_Tracks {
            get {
                return ResourceManager.GetString("Global__Web_Video_Text_Tracks", resourceCulture);
            }
        }
        
        public static string Global__Width {
            get {
                return ResourceManager.GetString("Global__Width", resourceCulture);
            }
        }
        
        public static string Global__Window_Location_and_Size {
            get {
                return ResourceManager.GetString("Global__Window_Location_and_Size", resourceCulture);
            }
        }
        
        public static string Global__Windows_file_paths_have_a_limited_length〳Period〵_ATLASti_needs {
            get {
                return ResourceManager.GetString("Global__Windows_file_paths_have_a_limited_length〳Period〵_ATLASti_needs", resourceCulture);
            }
        }
        
        public static string Global__Windows_file_paths_have_a_limited_length〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("Global__Windows_file_paths_have_a_limited_length〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        public static string Global__Within {
            get {
                return ResourceManager.GetString("Global__Within", resourceCulture);
            }
        }
        
        public static string Global__Word {
            get {
                return ResourceManager.GetString("Global__Word", resourceCulture);
            }
        }
        
        public static string Global__Word_Cloud {
            get {
                return ResourceManager.GetString("Global__Word_Cloud", resourceCulture);
            }
        }
        
        public static string Global__Word_Length {
            get {
                return ResourceManager.GetString("Global__Word_Length", resourceCulture);
            }
        }
        
        public static string Global__Word_List {
            get {
                return ResourceManager.GetString("Global__Word_List", resourceCulture);
            }
        }
        
        public static string Global__Word_List_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Word_List_Excel_Export", resourceCulture);
            }
        }
        
        public static string Global__Words {
            get {
                return ResourceManager.GetString("Global__Words", resourceCulture);
            }
        }
        
        public static string Global__Worldwide {
            get {
                return ResourceManager.GetString("Global__Worldwide", resourceCulture);
            }
        }
        
        public static string Global__Write_worksheet_header {
            get {
                return ResourceManager.GetString("Global__Write_worksheet_header", resourceCulture);
            }
        }
        
        public static string Global__Year {
            get {
                return ResourceManager.GetString("Global__Year", resourceCulture);
            }
        }
        
        public static string Global__Yes {
            get {
                return ResourceManager.GetString("Global__Yes", resourceCulture);
            }
        }
        
        public static string Global__You_are_about_to_chat_with_an_AI_system〳Period〵 {
            get {
                return ResourceManager.GetString("Global__You_are_about_to_chat_with_an_AI_system〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__You_are_running_the_latest_version_of_ATLASti〳Period〵 {
            get {
                return ResourceManager.GetString("Global__You_are_running_the_latest_version_of_ATLASti〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__You_will_still_have_a_copy_of_the_project {
            get {
                return ResourceManager.GetString("Global__You_will_still_have_a_copy_of_the_project", resourceCulture);
            }
        }
        
        public static string Global__You_will_still_have_a_copy_of_the_project_on {
            get {
                return ResourceManager.GetString("Global__You_will_still_have_a_copy_of_the_project_on", resourceCulture);
            }
        }
        
        public static string Global__Zoom {
            get {
                return ResourceManager.GetString("Global__Zoom", resourceCulture);
            }
        }
        
        public static string Global__Zoom_Slider {
            get {
                return ResourceManager.GetString("Global__Zoom_Slider", resourceCulture);
            }
        }
        
        public static string GlobalQuotationMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵 {
            get {
                return ResourceManager.GetString("GlobalQuotationMultipleItemsCriterion__Showing_links_whose_source_or_target_is_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵", resourceCulture);
            }
        }
        
        public static string GlobalQuotationSingleItemCriterion__Filter_quotations_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("GlobalQuotationSingleItemCriterion__Filter_quotations_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__Audio_File {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Audio_File", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__Bitmap {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Bitmap", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__Body_Text {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Body_Text", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__Geographic {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Geographic", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__PDF_Document {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__PDF_Document", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__Plain_Text {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Plain_Text", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__Rich_Text {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Rich_Text", resourceCulture);
            }
        }
        
        public static string GroupingHeaderConverter__Video_File {
            get {
                return ResourceManager.GetString("GroupingHeaderConverter__Video_File", resourceCulture);
            }
        }
        
        public static string GroupManager__Function_coming_soon_〳EnDash〵_thanks_for_your_patience〳Exclamation〵 {
            get {
                return ResourceManager.GetString("GroupManager__Function_coming_soon_〳EnDash〵_thanks_for_your_patience〳Exclamation〵", resourceCulture);
            }
        }
        
        public static string GroupManager__Group_not_deleted {
            get {
                return ResourceManager.GetString("GroupManager__Group_not_deleted", resourceCulture);
            }
        }
        
        public static string GroupManager__Groups_not_deleted {
            get {
                return ResourceManager.GetString("GroupManager__Groups_not_deleted", resourceCulture);
            }
        }
        
        public static string GroupManager__This_function_is_coming_soon_〳EnDash〵_thanks_for_your {
            get {
                return ResourceManager.GetString("GroupManager__This_function_is_coming_soon_〳EnDash〵_thanks_for_your", resourceCulture);
            }
        }
        
        public static string GroupUsedInQueryEditorError__The_code_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_used_in_an_open {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__The_code_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_used_in_an_open", resourceCulture);
            }
        }
        
        public static string GroupUsedInQueryEditorError__The_document_group_〳0〵_is_used_in_the_scope {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__The_document_group_〳0〵_is_used_in_the_scope", resourceCulture);
            }
        }
        
        public static string GroupUsedInQueryEditorError__The_group_〳0〵_is_used_in_an_open_query {
            get {
                return ResourceManager.GetString("GroupUsedInQueryEditorError__The_group_〳0〵_is_used_in_an_open_query", resourceCulture);
            }
        }
        
        public static string GroupUsedInQueryError__The_group_〳0〵_is_used_in_the_following_smart {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__The_group_〳0〵_is_used_in_the_following_smart", resourceCulture);
            }
        }
        
        public static string GroupUsedInQueryError__The_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_the_smart_group {
            get {
                return ResourceManager.GetString("GroupUsedInQueryError__The_group_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_the_smart_group", resourceCulture);
            }
        }
        
        public static string GroupUsedInScopeError__The_group_〳0〵_is_part_of_the_scope_in {
            get {
                return ResourceManager.GetString("GroupUsedInScopeError__The_group_〳0〵_is_part_of_the_scope_in", resourceCulture);
            }
        }
        
        public static string GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_following_smart {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_following_smart", resourceCulture);
            }
        }
        
        public static string GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_smart_code {
            get {
                return ResourceManager.GetString("GroupUsedInSmartCodeError__The_group_〳0〵_is_used_in_the_smart_code", resourceCulture);
            }
        }
        
        public static string HeaderTooltipControl__Members〳Colon〵 {
            get {
                return ResourceManager.GetString("HeaderTooltipControl__Members〳Colon〵", resourceCulture);
            }
        }
        
        public static string Helper__〳0〵_documents_were_added_to_the_project〳Period〵 {
            get {
                return ResourceManager.GetString("Helper__〳0〵_documents_were_added_to_the_project〳Period〵", resourceCulture);
            }
        }
        
        public static string Helper__Add_Documents_from_Folder {
            get {
                return ResourceManager.GetString("Helper__Add_Documents_from_Folder", resourceCulture);
            }
        }
        
        public static string Helper__Add_Linked_Multimedia_Documents {
            get {
                return ResourceManager.GetString("Helper__Add_Linked_Multimedia_Documents", resourceCulture);
            }
        }
        
        public static string Helper__Add_Transcript {
            get {
                return ResourceManager.GetString("Helper__Add_Transcript", resourceCulture);
            }
        }
        
        public static string Helper__All_Files_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("Helper__All_Files_〳Asterisk〵〳Period〵〳Asterisk〵", resourceCulture);
            }
        }
        
        public static string Helper__ATLASti_Documents {
            get {
                return ResourceManager.GetString("Helper__ATLASti_Documents", resourceCulture);
            }
        }
        
        public static string Helper__Finish_Import {
            get {
                return ResourceManager.GetString("Helper__Finish_Import", resourceCulture);
            }
        }
        
        public static string Helper__Importing_Media {
            get {
                return ResourceManager.GetString("Helper__Importing_Media", resourceCulture);
            }
        }
        
        public static string Helper__Importing_Media_and_Transcript {
            get {
                return ResourceManager.GetString("Helper__Importing_Media_and_Transcript", resourceCulture);
            }
        }
        
        public static string Helper__Media_Import_Skipped {
            get {
                return ResourceManager.GetString("Helper__Media_Import_Skipped", resourceCulture);
            }
        }
        
        public static string Helper__Multimedia_Documents {
            get {
                return ResourceManager.GetString("Helper__Multimedia_Documents", resourceCulture);
            }
        }
        
        public static string Helper__Please_select_only_one_media_file〳Period〵 {
            get {
                return ResourceManager.GetString("Helper__Please_select_only_one_media_file〳Period〵", resourceCulture);
            }
        }
        
        public static string Helper__Select_a_media_and_or_transcript_file {
            get {
                return ResourceManager.GetString("Helper__Select_a_media_and_or_transcript_file", resourceCulture);
            }
        }
        
        public static string Helper__This_type_of_video_or_audio_file_is_not {
            get {
                return ResourceManager.GetString("Helper__This_type_of_video_or_audio_file_is_not", resourceCulture);
            }
        }
        
        public static string Helper__Too_many_files_selected {
            get {
                return ResourceManager.GetString("Helper__Too_many_files_selected", resourceCulture);
            }
        }
        
        public static string Helper__Transcript_Import_Skipped {
            get {
                return ResourceManager.GetString("Helper__Transcript_Import_Skipped", resourceCulture);
            }
        }
        
        public static string Helper__Transcript_speakers {
            get {
                return ResourceManager.GetString("Helper__Transcript_speakers", resourceCulture);
            }
        }
        
        public static string Helper__Video_Files_〳Asterisk〵〳Period〵mp4 {
            get {
                return ResourceManager.GetString("Helper__Video_Files_〳Asterisk〵〳Period〵mp4", resourceCulture);
            }
        }
        
        public static string HelpScoutDialog__Support_〳EnDash〵_Live_Chat {
            get {
                return ResourceManager.GetString("HelpScoutDialog__Support_〳EnDash〵_Live_Chat", resourceCulture);
            }
        }
        
        public static string HitlistControl__〳〵〳0〵_matches_found_for_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("HitlistControl__〳〵〳0〵_matches_found_for_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string HitlistControl__All_Authors {
            get {
                return ResourceManager.GetString("HitlistControl__All_Authors", resourceCulture);
            }
        }
        
        public static string HitlistControl__Date {
            get {
                return ResourceManager.GetString("HitlistControl__Date", resourceCulture);
            }
        }
        
        public static string HitlistControl__Field {
            get {
                return ResourceManager.GetString("HitlistControl__Field", resourceCulture);
            }
        }
        
        public static string HitlistControl__First_Hit {
            get {
                return ResourceManager.GetString("HitlistControl__First_Hit", resourceCulture);
            }
        }
        
        public static string HitlistControl__Number_of_Hits {
            get {
                return ResourceManager.GetString("HitlistControl__Number_of_Hits", resourceCulture);
            }
        }
        
        public static string HitlistControl__Number_of_Hits_Shown {
            get {
                return ResourceManager.GetString("HitlistControl__Number_of_Hits_Shown", resourceCulture);
            }
        }
        
        public static string HitlistControl__Visible_matches〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("HitlistControl__Visible_matches〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string IconSizePicker__Extra_Large {
            get {
                return ResourceManager.GetString("IconSizePicker__Extra_Large", resourceCulture);
            }
        }
        
        public static string IconSizePicker__Godzilla {
            get {
                return ResourceManager.GetString("IconSizePicker__Godzilla", resourceCulture);
            }
        }
        
        public static string IconSizePicker__Jumbo {
            get {
                return ResourceManager.GetString("IconSizePicker__Jumbo", resourceCulture);
            }
        }
        
        public static string IconSizePicker__Large {
            get {
                return ResourceManager.GetString("IconSizePicker__Large", resourceCulture);
            }
        }
        
        public static string IconSizePicker__Normal {
            get {
                return ResourceManager.GetString("IconSizePicker__Normal", resourceCulture);
            }
        }
        
        public static string ICRPrinter__〳ParenOpen〵continued〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ICRPrinter__〳ParenOpen〵continued〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string ICRPrinter__Krippendorff {
            get {
                return ResourceManager.GetString("ICRPrinter__Krippendorff", resourceCulture);
            }
        }
        
        public static string ImportCodebookAction__Importing_Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("ImportCodebookAction__Importing_Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string ImportCodebookAction__Importing_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("ImportCodebookAction__Importing_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog__My_data_contains_headers {
            get {
                return ResourceManager.GetString("ImportCodesDialog__My_data_contains_headers", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog__Overwrite_existing_code_attributes {
            get {
                return ResourceManager.GetString("ImportCodesDialog__Overwrite_existing_code_attributes", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError__Failed_to_read_table_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError__Failed_to_read_table_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError__Table_contains_duplicate_document_names〳Period〵_First_duplicate〳Colon〵_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError__Table_contains_duplicate_document_names〳Period〵_First_duplicate〳Colon〵_〳0〵_〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError__The_import_table_contains_two_or_more_document_groups {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError__The_import_table_contains_two_or_more_document_groups", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError__Document_name_〳0〵_is_used_multiple_times〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError__Document_name_〳0〵_is_used_multiple_times〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError__Project_contains_ambiguous_document_groups〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError__Project_contains_ambiguous_document_groups〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__Ambiguous_group_types_specified_for_group〳Colon〵_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__Ambiguous_group_types_specified_for_group〳Colon〵_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__The_project_contains_a_non_variable_group_〳0〵_and {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__The_project_contains_a_non_variable_group_〳0〵_and", resourceCulture);
            }
        }
        
        public static string ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError__Group_name_〳0〵_is_used_for_both_a_group {
            get {
                return ResourceManager.GetString("ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError__Group_name_〳0〵_is_used_for_both_a_group", resourceCulture);
            }
        }
    }
}
