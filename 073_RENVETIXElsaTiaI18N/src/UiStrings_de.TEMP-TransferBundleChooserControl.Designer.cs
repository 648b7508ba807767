namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_de {

		public static string TEMP__If_support_has_asked_you_to_send_a_system_report__please_proceed_ {
			get {
				return ResourceManager.GetString("TEMP__If_support_has_asked_you_to_send_a_system_report__please_proceed_", resourceCulture);
			}
		}

		public static string TEMP__If_you_already_have_a_corresponding_transcript__you_can_use_it_by_clicking_on__Select_Transcript_File__ {
			get {
				return ResourceManager.GetString("TEMP__If_you_already_have_a_corresponding_transcript__you_can_use_it_by_clicking_on__Select_Transcript_File__", resourceCulture);
			}
		}

		public static string TEMP__Important {
			get {
				return ResourceManager.GetString("TEMP__Important", resourceCulture);
			}
		}

		public static string TEMP__Language_ {
			get {
				return ResourceManager.GetString("TEMP__Language_", resourceCulture);
			}
		}

		public static string TEMP__Learn_more_about_Conversational_AI {
			get {
				return ResourceManager.GetString("TEMP__Learn_more_about_Conversational_AI", resourceCulture);
			}
		}

		public static string TEMP__Light {
			get {
				return ResourceManager.GetString("TEMP__Light", resourceCulture);
			}
		}

		public static string TEMP__Linked_Documents {
			get {
				return ResourceManager.GetString("TEMP__Linked_Documents", resourceCulture);
			}
		}

		public static string TEMP__Linked_Memos {
			get {
				return ResourceManager.GetString("TEMP__Linked_Memos", resourceCulture);
			}
		}

		public static string TEMP__Linked_Networks {
			get {
				return ResourceManager.GetString("TEMP__Linked_Networks", resourceCulture);
			}
		}

		public static string TEMP__Loading_Memo_ {
			get {
				return ResourceManager.GetString("TEMP__Loading_Memo_", resourceCulture);
			}
		}

		public static string TEMP__Memo_Export {
			get {
				return ResourceManager.GetString("TEMP__Memo_Export", resourceCulture);
			}
		}

		public static string TEMP__Memo_Folder {
			get {
				return ResourceManager.GetString("TEMP__Memo_Folder", resourceCulture);
			}
		}

		public static string TEMP__Memo_Folders {
			get {
				return ResourceManager.GetString("TEMP__Memo_Folders", resourceCulture);
			}
		}

		public static string TEMP__Memo_folders_were_not_exported__The_exchange_format_does_not_support_memo_folders_ {
			get {
				return ResourceManager.GetString("TEMP__Memo_folders_were_not_exported__The_exchange_format_does_not_support_memo_folders_", resourceCulture);
			}
		}

		public static string TEMP__Memo_will_be_added {
			get {
				return ResourceManager.GetString("TEMP__Memo_will_be_added", resourceCulture);
			}
		}

		public static string TEMP__Memo_with_different_content {
			get {
				return ResourceManager.GetString("TEMP__Memo_with_different_content", resourceCulture);
			}
		}

		public static string TEMP__Memos_will_be_added {
			get {
				return ResourceManager.GetString("TEMP__Memos_will_be_added", resourceCulture);
			}
		}

		public static string TEMP__Memos_with_different_content {
			get {
				return ResourceManager.GetString("TEMP__Memos_with_different_content", resourceCulture);
			}
		}

		public static string TEMP__Move_Documents {
			get {
				return ResourceManager.GetString("TEMP__Move_Documents", resourceCulture);
			}
		}

		public static string TEMP__Move_Memos {
			get {
				return ResourceManager.GetString("TEMP__Move_Memos", resourceCulture);
			}
		}

		public static string TEMP__Move_Networks {
			get {
				return ResourceManager.GetString("TEMP__Move_Networks", resourceCulture);
			}
		}

		public static string TEMP__Network_Folder {
			get {
				return ResourceManager.GetString("TEMP__Network_Folder", resourceCulture);
			}
		}

		public static string TEMP__Network_Folders {
			get {
				return ResourceManager.GetString("TEMP__Network_Folders", resourceCulture);
			}
		}

		public static string TEMP__Network_folders_were_not_exported__The_exchange_format_does_not_support_network_view_folders_ {
			get {
				return ResourceManager.GetString("TEMP__Network_folders_were_not_exported__The_exchange_format_does_not_support_network_view_folders_", resourceCulture);
			}
		}

		public static string TEMP__Network_View_Folder {
			get {
				return ResourceManager.GetString("TEMP__Network_View_Folder", resourceCulture);
			}
		}

		public static string TEMP__Nice_to_have {
			get {
				return ResourceManager.GetString("TEMP__Nice_to_have", resourceCulture);
			}
		}

		public static string TEMP__No_Quotations {
			get {
				return ResourceManager.GetString("TEMP__No_Quotations", resourceCulture);
			}
		}

		public static string TEMP__No_transcribable_audio_found {
			get {
				return ResourceManager.GetString("TEMP__No_transcribable_audio_found", resourceCulture);
			}
		}

		public static string TEMP__Not_Important {
			get {
				return ResourceManager.GetString("TEMP__Not_Important", resourceCulture);
			}
		}

		public static string TEMP__Not_Now {
			get {
				return ResourceManager.GetString("TEMP__Not_Now", resourceCulture);
			}
		}

		public static string TEMP__Please_describe_the_issue_you_are_experiencing_ {
			get {
				return ResourceManager.GetString("TEMP__Please_describe_the_issue_you_are_experiencing_", resourceCulture);
			}
		}

		public static string TEMP__Please_do_the_following_ {
			get {
				return ResourceManager.GetString("TEMP__Please_do_the_following_", resourceCulture);
			}
		}

		public static string TEMP__Prepare_Report {
			get {
				return ResourceManager.GetString("TEMP__Prepare_Report", resourceCulture);
			}
		}

		public static string TEMP__Preparing_Report_ {
			get {
				return ResourceManager.GetString("TEMP__Preparing_Report_", resourceCulture);
			}
		}

		public static string TEMP__Remove__ah____um___and_other_filler_words_ {
			get {
				return ResourceManager.GetString("TEMP__Remove__ah____um___and_other_filler_words_", resourceCulture);
			}
		}

		public static string TEMP__Remove_Filler_Words {
			get {
				return ResourceManager.GetString("TEMP__Remove_Filler_Words", resourceCulture);
			}
		}

		public static string TEMP__Removed_from_Folder {
			get {
				return ResourceManager.GetString("TEMP__Removed_from_Folder", resourceCulture);
			}
		}

		public static string TEMP__Second_Quotation_Only {
			get {
				return ResourceManager.GetString("TEMP__Second_Quotation_Only", resourceCulture);
			}
		}

		public static string TEMP__Select_a_document_or_folder_to_show_its_comment {
			get {
				return ResourceManager.GetString("TEMP__Select_a_document_or_folder_to_show_its_comment", resourceCulture);
			}
		}

		public static string TEMP__Select_a_memo_or_folder_to_show_its_comment {
			get {
				return ResourceManager.GetString("TEMP__Select_a_memo_or_folder_to_show_its_comment", resourceCulture);
			}
		}

		public static string TEMP__Select_a_memo_to_show_its_preview {
			get {
				return ResourceManager.GetString("TEMP__Select_a_memo_to_show_its_preview", resourceCulture);
			}
		}

		public static string TEMP__Select_a_network_view_or_folder_to_show_its_comment {
			get {
				return ResourceManager.GetString("TEMP__Select_a_network_view_or_folder_to_show_its_comment", resourceCulture);
			}
		}

		public static string TEMP__Show_Density {
			get {
				return ResourceManager.GetString("TEMP__Show_Density", resourceCulture);
			}
		}

		public static string TEMP__Show_Groundedness {
			get {
				return ResourceManager.GetString("TEMP__Show_Groundedness", resourceCulture);
			}
		}

		public static string TEMP__Show_Linked_Quotations {
			get {
				return ResourceManager.GetString("TEMP__Show_Linked_Quotations", resourceCulture);
			}
		}

		public static string TEMP__Source_Groups {
			get {
				return ResourceManager.GetString("TEMP__Source_Groups", resourceCulture);
			}
		}

		public static string TEMP__Sourceless {
			get {
				return ResourceManager.GetString("TEMP__Sourceless", resourceCulture);
			}
		}

		public static string TEMP__Sources {
			get {
				return ResourceManager.GetString("TEMP__Sources", resourceCulture);
			}
		}

		public static string TEMP__Speaker_Diarization {
			get {
				return ResourceManager.GetString("TEMP__Speaker_Diarization", resourceCulture);
			}
		}

		public static string TEMP__Split_Quotations {
			get {
				return ResourceManager.GetString("TEMP__Split_Quotations", resourceCulture);
			}
		}

		public static string TEMP__The_following_memos_will_be_added_to_the_project_because_they_have_been_edited_either_in_the_current_project_or_in_the_merged_project_ {
			get {
				return ResourceManager.GetString("TEMP__The_following_memos_will_be_added_to_the_project_because_they_have_been_edited_either_in_the_current_project_or_in_the_merged_project_", resourceCulture);
			}
		}

		public static string TEMP__The_memo___0___will_be_added_to_the_project_because_it_has_been_edited_either_in_the_current_project_or_in_the_merged_project_ {
			get {
				return ResourceManager.GetString("TEMP__The_memo___0___will_be_added_to_the_project_because_it_has_been_edited_either_in_the_current_project_or_in_the_merged_project_", resourceCulture);
			}
		}

		public static string TEMP__The_new_color_theme_will_not_take_effect_until_ATLAS_ti_is_restarted_ {
			get {
				return ResourceManager.GetString("TEMP__The_new_color_theme_will_not_take_effect_until_ATLAS_ti_is_restarted_", resourceCulture);
			}
		}

		public static string TEMP__The_undo_operation_must_close_memo__0__but_it_has_unsaved_changes__Do_you_want_to_continue_without_saving_the_changes_ {
			get {
				return ResourceManager.GetString("TEMP__The_undo_operation_must_close_memo__0__but_it_has_unsaved_changes__Do_you_want_to_continue_without_saving_the_changes_", resourceCulture);
			}
		}

		public static string TEMP__Transcribe {
			get {
				return ResourceManager.GetString("TEMP__Transcribe", resourceCulture);
			}
		}

		public static string TEMP__Transcribe_Audio {
			get {
				return ResourceManager.GetString("TEMP__Transcribe_Audio", resourceCulture);
			}
		}

		public static string TEMP__Transcribe_Video {
			get {
				return ResourceManager.GetString("TEMP__Transcribe_Video", resourceCulture);
			}
		}

		public static string TEMP__Transcribing_Audio {
			get {
				return ResourceManager.GetString("TEMP__Transcribing_Audio", resourceCulture);
			}
		}

		public static string TEMP__Transcribing_Video {
			get {
				return ResourceManager.GetString("TEMP__Transcribing_Video", resourceCulture);
			}
		}

		public static string TEMP__Unable_to_transcribe {
			get {
				return ResourceManager.GetString("TEMP__Unable_to_transcribe", resourceCulture);
			}
		}

		public static string TEMP__Uploading_Audio {
			get {
				return ResourceManager.GetString("TEMP__Uploading_Audio", resourceCulture);
			}
		}

		public static string TEMP__Uploading_Video {
			get {
				return ResourceManager.GetString("TEMP__Uploading_Video", resourceCulture);
			}
		}

		public static string TEMP__Using_your_email_application__prepare_an_email_to_this_address_ {
			get {
				return ResourceManager.GetString("TEMP__Using_your_email_application__prepare_an_email_to_this_address_", resourceCulture);
			}
		}

		public static string TEMP__Would_you_like_to_send_us_your_feedback__We_promise_to_read_it_all_ {
			get {
				return ResourceManager.GetString("TEMP__Would_you_like_to_send_us_your_feedback__We_promise_to_read_it_all_", resourceCulture);
			}
		}

		public static string TEMP__You_are_currently_offline__Please_check_your_network_connection_and_try_again_ {
			get {
				return ResourceManager.GetString("TEMP__You_are_currently_offline__Please_check_your_network_connection_and_try_again_", resourceCulture);
			}
		}

		public static string TEMP__You_are_importing_an_audio_or_video_file__If_you_need_the_spoken_content_as_text__click_on__Transcribe__to_let_ATLAS_ti_automatically_generate_a_transcript_for_you_ {
			get {
				return ResourceManager.GetString("TEMP__You_are_importing_an_audio_or_video_file__If_you_need_the_spoken_content_as_text__click_on__Transcribe__to_let_ATLAS_ti_automatically_generate_a_transcript_for_you_", resourceCulture);
			}
		}

		public static string TEMP__You_do_not_have_enough_auto_transcription_credits {
			get {
				return ResourceManager.GetString("TEMP__You_do_not_have_enough_auto_transcription_credits", resourceCulture);
			}
		}

		public static string TEMP__Your_Email {
			get {
				return ResourceManager.GetString("TEMP__Your_Email", resourceCulture);
			}
		}

		public static string TEMP__Your_Feedback {
			get {
				return ResourceManager.GetString("TEMP__Your_Feedback", resourceCulture);
			}
		}

		public static string TEMP__Your_project_is_in_good_hands__We_are_looking_forward_to_fixing_it_as_soon_as_possible__Detailed_instructions_will_be_arriving_shortly_ {
			get {
				return ResourceManager.GetString("TEMP__Your_project_is_in_good_hands__We_are_looking_forward_to_fixing_it_as_soon_as_possible__Detailed_instructions_will_be_arriving_shortly_", resourceCulture);
			}
		}

		public static string TEMP__Zero_or_multiple_memos_selected {
			get {
				return ResourceManager.GetString("TEMP__Zero_or_multiple_memos_selected", resourceCulture);
			}
		}

		public static string TempFolderAntiVirusDialog__ElsaTia_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵 {
			get {
				return ResourceManager.GetString("TempFolderAntiVirusDialog__ElsaTia_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵", resourceCulture);
			}
		}

		public static string TempFolderAntiVirusDialog__Incompatible_Anti〳Hyphen〵Virus_Software {
			get {
				return ResourceManager.GetString("TempFolderAntiVirusDialog__Incompatible_Anti〳Hyphen〵Virus_Software", resourceCulture);
			}
		}

		public static string TempFolderFullDialog__ElsaTia_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵 {
			get {
				return ResourceManager.GetString("TempFolderFullDialog__ElsaTia_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵", resourceCulture);
			}
		}

		public static string TempFolderFullDialog__Clean_Temp_Folder {
			get {
				return ResourceManager.GetString("TempFolderFullDialog__Clean_Temp_Folder", resourceCulture);
			}
		}

		public static string TempFolderFullDialog__Temporary_Files_folder_is_full {
			get {
				return ResourceManager.GetString("TempFolderFullDialog__Temporary_Files_folder_is_full", resourceCulture);
			}
		}

		public static string TempFolderFullDialog__Windows_Disk_Cleanup {
			get {
				return ResourceManager.GetString("TempFolderFullDialog__Windows_Disk_Cleanup", resourceCulture);
			}
		}

		public static string Templates__Empty_term_placeholder {
			get {
				return ResourceManager.GetString("Templates__Empty_term_placeholder", resourceCulture);
			}
		}

		public static string Templates__Overlapped_by {
			get {
				return ResourceManager.GetString("Templates__Overlapped_by", resourceCulture);
			}
		}

		public static string TermOperatorIncompatibleError__Operator_is_incompatible {
			get {
				return ResourceManager.GetString("TermOperatorIncompatibleError__Operator_is_incompatible", resourceCulture);
			}
		}

		public static string TermRecursionError__The_query_holder_must_not_contain_itself_as_a {
			get {
				return ResourceManager.GetString("TermRecursionError__The_query_holder_must_not_contain_itself_as_a", resourceCulture);
			}
		}

		public static string Text_Drop {
			get {
				return ResourceManager.GetString("Text_Drop", resourceCulture);
			}
		}

		public static string TextDocumentPrintService__Error_preparing_to_print {
			get {
				return ResourceManager.GetString("TextDocumentPrintService__Error_preparing_to_print", resourceCulture);
			}
		}

		public static string TextDocumentPrintService__Preparing_to_print {
			get {
				return ResourceManager.GetString("TextDocumentPrintService__Preparing_to_print", resourceCulture);
			}
		}

		public static string TextDocumentRibbonTemplates__Insert_Quotation {
			get {
				return ResourceManager.GetString("TextDocumentRibbonTemplates__Insert_Quotation", resourceCulture);
			}
		}

		public static string TextDocumentToolbarTemplates__Insert_Hyperlink {
			get {
				return ResourceManager.GetString("TextDocumentToolbarTemplates__Insert_Hyperlink", resourceCulture);
			}
		}

		public static string TextDocumentViewer3__Failed_to_load_document〳Period〵〳Newline〵〳Newline〵〳0〵 {
			get {
				return ResourceManager.GetString("TextDocumentViewer3__Failed_to_load_document〳Period〵〳Newline〵〳Newline〵〳0〵", resourceCulture);
			}
		}

		public static string TextDocumentViewer3__Open_Document {
			get {
				return ResourceManager.GetString("TextDocumentViewer3__Open_Document", resourceCulture);
			}
		}

		public static string TextDocumentViewer3__The_undo_operation_must_close_document_D〳0〵〳Colon〵_〳1〵〳Comma〵_but {
			get {
				return ResourceManager.GetString("TextDocumentViewer3__The_undo_operation_must_close_document_D〳0〵〳Colon〵_〳1〵〳Comma〵_but", resourceCulture);
			}
		}

		public static string TextDocumentViewerPlaceholder3__D_〳0〳Colon〵D〵〳Colon〵_〳1〵 {
			get {
				return ResourceManager.GetString("TextDocumentViewerPlaceholder3__D_〳0〳Colon〵D〵〳Colon〵_〳1〵", resourceCulture);
			}
		}

		public static string TextDocumentViewerPlaceholder3__Loading_Document〳Ellipsis〵 {
			get {
				return ResourceManager.GetString("TextDocumentViewerPlaceholder3__Loading_Document〳Ellipsis〵", resourceCulture);
			}
		}

		public static string TextEditorContent__Edited_〳0〳Colon〵g〵_by_〳1〵 {
			get {
				return ResourceManager.GetString("TextEditorContent__Edited_〳0〳Colon〵g〵_by_〳1〵", resourceCulture);
			}
		}

		public static string TextEditorContent__Edited_by_〳0〵 {
			get {
				return ResourceManager.GetString("TextEditorContent__Edited_by_〳0〵", resourceCulture);
			}
		}

		public static string TextEditorViewModel__Images_〳Asterisk〵〳Period〵jpg_〳Asterisk〵〳Period〵jpeg_〳Asterisk〵〳Period〵png_〳Asterisk〵〳Period〵bmp_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵 {
			get {
				return ResourceManager.GetString("TextEditorViewModel__Images_〳Asterisk〵〳Period〵jpg_〳Asterisk〵〳Period〵jpeg_〳Asterisk〵〳Period〵png_〳Asterisk〵〳Period〵bmp_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵", resourceCulture);
			}
		}

		public static string TextEditorViewModel__Insert_Image {
			get {
				return ResourceManager.GetString("TextEditorViewModel__Insert_Image", resourceCulture);
			}
		}

		public static string TextEditorViewModel__Invalid_Image_File {
			get {
				return ResourceManager.GetString("TextEditorViewModel__Invalid_Image_File", resourceCulture);
			}
		}

		public static string TextEditorViewModel__Resize_Image {
			get {
				return ResourceManager.GetString("TextEditorViewModel__Resize_Image", resourceCulture);
			}
		}

		public static string TextEnumerationTestControl__Index {
			get {
				return ResourceManager.GetString("TextEnumerationTestControl__Index", resourceCulture);
			}
		}

		public static string TextEnumerationTestControl__Multi〳Hyphen〵Paragraph {
			get {
				return ResourceManager.GetString("TextEnumerationTestControl__Multi〳Hyphen〵Paragraph", resourceCulture);
			}
		}

		public static string TextEnumerationTestControl__Sentence {
			get {
				return ResourceManager.GetString("TextEnumerationTestControl__Sentence", resourceCulture);
			}
		}

		public static string TextHostExtensionViewModel__This_text_document_is_not_a_transcript_for_an {
			get {
				return ResourceManager.GetString("TextHostExtensionViewModel__This_text_document_is_not_a_transcript_for_an", resourceCulture);
			}
		}

		public static string TextMediumEditor__Alphabetic_Lowercase {
			get {
				return ResourceManager.GetString("TextMediumEditor__Alphabetic_Lowercase", resourceCulture);
			}
		}

		public static string TextMediumEditor__Alphabetic_Uppercase {
			get {
				return ResourceManager.GetString("TextMediumEditor__Alphabetic_Uppercase", resourceCulture);
			}
		}

		public static string TextMediumEditor__Circle {
			get {
				return ResourceManager.GetString("TextMediumEditor__Circle", resourceCulture);
			}
		}

		public static string TextMediumEditor__Default_Color {
			get {
				return ResourceManager.GetString("TextMediumEditor__Default_Color", resourceCulture);
			}
		}

		public static string TextMediumEditor__Disc {
			get {
				return ResourceManager.GetString("TextMediumEditor__Disc", resourceCulture);
			}
		}

		public static string TextMediumEditor__Highlight {
			get {
				return ResourceManager.GetString("TextMediumEditor__Highlight", resourceCulture);
			}
		}

		public static string TextMediumEditor__More_Colors {
			get {
				return ResourceManager.GetString("TextMediumEditor__More_Colors", resourceCulture);
			}
		}

		public static string TextMediumEditor__Numbers {
			get {
				return ResourceManager.GetString("TextMediumEditor__Numbers", resourceCulture);
			}
		}

		public static string TextMediumEditor__Roman_Lowercase {
			get {
				return ResourceManager.GetString("TextMediumEditor__Roman_Lowercase", resourceCulture);
			}
		}

		public static string TextMediumEditor__Roman_Uppercase {
			get {
				return ResourceManager.GetString("TextMediumEditor__Roman_Uppercase", resourceCulture);
			}
		}

		public static string TextMediumEditor__Square {
			get {
				return ResourceManager.GetString("TextMediumEditor__Square", resourceCulture);
			}
		}

		public static string TextSearchDialog__Enter_Search_Expression〳Colon〵 {
			get {
				return ResourceManager.GetString("TextSearchDialog__Enter_Search_Expression〳Colon〵", resourceCulture);
			}
		}

		public static string TextSearchDialog__Replace {
			get {
				return ResourceManager.GetString("TextSearchDialog__Replace", resourceCulture);
			}
		}

		public static string TextSearchDialog__Replace_All {
			get {
				return ResourceManager.GetString("TextSearchDialog__Replace_All", resourceCulture);
			}
		}

		public static string TextSearchDialog__Replace_all_matches {
			get {
				return ResourceManager.GetString("TextSearchDialog__Replace_all_matches", resourceCulture);
			}
		}

		public static string TextSearchDialog__Replace_the_current_match {
			get {
				return ResourceManager.GetString("TextSearchDialog__Replace_the_current_match", resourceCulture);
			}
		}

		public static string TextViewer__Text_Viewer {
			get {
				return ResourceManager.GetString("TextViewer__Text_Viewer", resourceCulture);
			}
		}

		public static string TooManySourceItemsValidationError__Cannot_link_more_than_〳0〵_items_at_once〳Period〵 {
			get {
				return ResourceManager.GetString("TooManySourceItemsValidationError__Cannot_link_more_than_〳0〵_items_at_once〳Period〵", resourceCulture);
			}
		}

		public static string TranscribeAI__Detect_different_speakers_in_the_audio〳Period〵 {
			get {
				return ResourceManager.GetString("TranscribeAI__Detect_different_speakers_in_the_audio〳Period〵", resourceCulture);
			}
		}

		public static string TranscribeAI__Get_more〳Ellipsis〵 {
			get {
				return ResourceManager.GetString("TranscribeAI__Get_more〳Ellipsis〵", resourceCulture);
			}
		}

		public static string TranscribeAI__Remove_〳QuotOpen〵ah〳QuotClose〵〳Comma〵_〳QuotOpen〵um〳QuotClose〵〳Comma〵_and_other_filler_words〳Period〵 {
			get {
				return ResourceManager.GetString("TranscribeAI__Remove_〳QuotOpen〵ah〳QuotClose〵〳Comma〵_〳QuotOpen〵um〳QuotClose〵〳Comma〵_and_other_filler_words〳Period〵", resourceCulture);
			}
		}

		public static string TranscribeAI__Remove_Filler_Words {
			get {
				return ResourceManager.GetString("TranscribeAI__Remove_Filler_Words", resourceCulture);
			}
		}

		public static string TranscribeAI__Speaker_Diarization {
			get {
				return ResourceManager.GetString("TranscribeAI__Speaker_Diarization", resourceCulture);
			}
		}

		public static string TranscribeAI__Transcribe {
			get {
				return ResourceManager.GetString("TranscribeAI__Transcribe", resourceCulture);
			}
		}

		public static string TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵 {
			get {
				return ResourceManager.GetString("TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵", resourceCulture);
			}
		}

		public static string TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵_You {
			get {
				return ResourceManager.GetString("TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵_You", resourceCulture);
			}
		}

		public static string TranscriptAndMultimediaImport__You_are_importing_a_media_file_and_a_transcript {
			get {
				return ResourceManager.GetString("TranscriptAndMultimediaImport__You_are_importing_a_media_file_and_a_transcript", resourceCulture);
			}
		}

		public static string TranscriptImport__Alternatively〳Comma〵_you_can_simply_add_the_transcript_as_a {
			get {
				return ResourceManager.GetString("TranscriptImport__Alternatively〳Comma〵_you_can_simply_add_the_transcript_as_a", resourceCulture);
			}
		}

		public static string TranscriptImport__You_are_importing_a_transcript_file〳Period〵_If_you_have {
			get {
				return ResourceManager.GetString("TranscriptImport__You_are_importing_a_transcript_file〳Period〵_If_you_have", resourceCulture);
			}
		}

		public static string TranscriptImportLinkedMedia__Add_Media_as_Linked_File {
			get {
				return ResourceManager.GetString("TranscriptImportLinkedMedia__Add_Media_as_Linked_File", resourceCulture);
			}
		}

		public static string TranscriptImportLinkedMedia__Instead_of_copying_the_file_into_the_library〳Comma〵_ElsaTia {
			get {
				return ResourceManager.GetString("TranscriptImportLinkedMedia__Instead_of_copying_the_file_into_the_library〳Comma〵_ElsaTia", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__〳0〵_additional_document_contents_found〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_additional_document_contents_found〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__〳0〵_document_is_not_linked〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_document_is_not_linked〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__〳0〵_documents_are_not_linked〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_documents_are_not_linked〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__〳0〵_media_sources_not_available〳Period〵_You_can_relink_them {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_media_sources_not_available〳Period〵_You_can_relink_them", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__A_project_with_this_name_already_exists〳Period〵_Please_change {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__A_project_with_this_name_already_exists〳Period〵_Please_change", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__All_documents_are_available〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__All_documents_are_available〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Browse_folder_to_find_missing_documents {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Browse_folder_to_find_missing_documents", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Browse_Missing_Content_〳ParenOpen〵〳0〵〳ParenClose〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Browse_Missing_Content_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Choose_a_valid_folder_to_store_your_linked_documents〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Choose_a_valid_folder_to_store_your_linked_documents〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Find_Missing_Document_Content {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Find_Missing_Document_Content", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Linked_Documents_Folder〳Colon〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Linked_Documents_Folder〳Colon〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__No_additional_document_content_found〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__No_additional_document_content_found〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__One_document_content_found〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__One_document_content_found〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Overwrite_existing_project {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Overwrite_existing_project", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Please_select_an_ElsaTia_Project_Bundle〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Please_select_an_ElsaTia_Project_Bundle〳Period〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Project_File〳Colon〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Project_File〳Colon〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Relink_files_〳Ellipsis〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Relink_files_〳Ellipsis〵", resourceCulture);
			}
		}

		public static string TransferBundleChooserControl__Select_a_valid_ElsaTia_Project_Bundle〳Period〵 {
			get {
				return ResourceManager.GetString("TransferBundleChooserControl__Select_a_valid_ElsaTia_Project_Bundle〳Period〵", resourceCulture);
			}
		}
	}
}
