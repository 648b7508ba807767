namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    public partial class UiStrings_zh {
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Aquatic.
        /// </summary>
        public static string TEMP__High_Contrast_Aquatic {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Aquatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Desert.
        /// </summary>
        public static string TEMP__High_Contrast_Desert {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Desert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Dusk.
        /// </summary>
        public static string TEMP__High_Contrast_Dusk {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Dusk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Night Sky.
        /// </summary>
        public static string TEMP__High_Contrast_Night_Sky {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Night_Sky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How important is this to you ?.
        /// </summary>
        public static string TEMP__How_important_is_this_to_you_ {
            get {
                return ResourceManager.GetString("TEMP__How_important_is_this_to_you_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If support has asked you to send a system report, please proceed..
        /// </summary>
        public static string TEMP__If_support_has_asked_you_to_send_a_system_report__please_proceed_ {
            get {
                return ResourceManager.GetString("TEMP__If_support_has_asked_you_to_send_a_system_report__please_proceed_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A default message that instructs on how to include recordings.
        ///   Looks up a localized string similar to &quot;If you already have a corresponding transcript, you can use it by clicking on &quot;Select Transcript File&quot;..
        /// </summary>
        public static string TEMP__If_you_already_have_a_corresponding_transcript__you_can_use_it_by_clicking_on__Select_Transcript_File__ {
            get {
                return ResourceManager.GetString("TEMP__If_you_already_have_a_corresponding_transcript__you_can_use_it_by_clicking_on__Select_Transcript_File__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Important.
        /// </summary>
        public static string TEMP__Important {
            get {
                return ResourceManager.GetString("TEMP__Important", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A label for requesting a transcript in a specific language.
        ///   Looks up a localized string similar to Language:.
        /// </summary>
        public static string TEMP__Language_ {
            get {
                return ResourceManager.GetString("TEMP__Language_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An action item in a Transcript ready dialog.
        ///   Looks up a localized string similar to Learn more about Conversational AI.
        /// </summary>
        public static string TEMP__Learn_more_about_Conversational_AI {
            get {
                return ResourceManager.GetString("TEMP__Learn_more_about_Conversational_AI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Light.
        /// </summary>
        public static string TEMP__Light {
            get {
                return ResourceManager.GetString("TEMP__Light", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The category name for linked documents that have been added to the project.
        ///   Looks up a localized string similar to Linked Documents.
        /// </summary>
        public static string TEMP__Linked_Documents {
            get {
                return ResourceManager.GetString("TEMP__Linked_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The category name for linked memos that have been added to the project.
        ///   Looks up a localized string similar to Linked Memos.
        /// </summary>
        public static string TEMP__Linked_Memos {
            get {
                return ResourceManager.GetString("TEMP__Linked_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The category name for linked network views that have been added to the project.
        ///   Looks up a localized string similar to Linked Networks.
        /// </summary>
        public static string TEMP__Linked_Networks {
            get {
                return ResourceManager.GetString("TEMP__Linked_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing a link to a memo that is loaded in the background.
        ///   Looks up a localized string similar to Loading Memo&apos;.
        /// </summary>
        public static string TEMP__Loading_Memo_ {
            get {
                return ResourceManager.GetString("TEMP__Loading_Memo_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A title explaining that memo folders were not exported while exporting memos.
        ///   Looks up a localized string similar to Memo Export.
        /// </summary>
        public static string TEMP__Memo_Export {
            get {
                return ResourceManager.GetString("TEMP__Memo_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A comment description of folders found in the memo manager.
        ///   Looks up a localized string similar to Memo Folder.
        /// </summary>
        public static string TEMP__Memo_Folder {
            get {
                return ResourceManager.GetString("TEMP__Memo_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A comment title for folders found in the memo manager.
        ///   Looks up a localized string similar to Memo Folders.
        /// </summary>
        public static string TEMP__Memo_Folders {
            get {
                return ResourceManager.GetString("TEMP__Memo_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A message explaining that memo folders were not exported while exporting memos.
        ///   Looks up a localized string similar to Memo folders were not exported. The exchange format does not support memo folders..
        /// </summary>
        public static string TEMP__Memo_folders_were_not_exported__The_exchange_format_does_not_support_memo_folders_ {
            get {
                return ResourceManager.GetString("TEMP__Memo_folders_were_not_exported__The_exchange_format_does_not_support_memo_folders_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing a memo in a dialog about merging projects. the memo is being added.
        ///   Looks up a localized string similar to Memo will be added.
        /// </summary>
        public static string TEMP__Memo_will_be_added {
            get {
                return ResourceManager.GetString("TEMP__Memo_will_be_added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing a memo in a dialog about merging projects. This memo has different content that is not going to be merged.
        ///   Looks up a localized string similar to Memo with different content.
        /// </summary>
        public static string TEMP__Memo_with_different_content {
            get {
                return ResourceManager.GetString("TEMP__Memo_with_different_content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing memos in a dialog about merging projects. the memos are being added.
        ///   Looks up a localized string similar to Memos will be added.
        /// </summary>
        public static string TEMP__Memos_will_be_added {
            get {
                return ResourceManager.GetString("TEMP__Memos_will_be_added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing memos in a dialog about merging projects. These memos have different content that are not going to be merged.
        ///   Looks up a localized string similar to Memos with different content.
        /// </summary>
        public static string TEMP__Memos_with_different_content {
            get {
                return ResourceManager.GetString("TEMP__Memos_with_different_content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A name for moving documents and folders in a tree control.
        ///   Looks up a localized string similar to Move Documents.
        /// </summary>
        public static string TEMP__Move_Documents {
            get {
                return ResourceManager.GetString("TEMP__Move_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A name for moving documents and folders in the memo manager.
        ///   Looks up a localized string similar to Move Memos.
        /// </summary>
        public static string TEMP__Move_Memos {
            get {
                return ResourceManager.GetString("TEMP__Move_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A name for moving networks and folders in a tree control.
        ///   Looks up a localized string similar to Move Networks.
        /// </summary>
        public static string TEMP__Move_Networks {
            get {
                return ResourceManager.GetString("TEMP__Move_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A comment description of folders found in the network view manager.
        ///   Looks up a localized string similar to Network Folder.
        /// </summary>
        public static string TEMP__Network_Folder {
            get {
                return ResourceManager.GetString("TEMP__Network_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A comment title for folders found in the network view manager.
        ///   Looks up a localized string similar to Network Folders.
        /// </summary>
        public static string TEMP__Network_Folders {
            get {
                return ResourceManager.GetString("TEMP__Network_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A message explaining that network view folders were not exported while exporting network views.
        ///   Looks up a localized string similar to Network folders were not exported. The exchange format does not support network view folders..
        /// </summary>
        public static string TEMP__Network_folders_were_not_exported__The_exchange_format_does_not_support_network_view_folders_ {
            get {
                return ResourceManager.GetString("TEMP__Network_folders_were_not_exported__The_exchange_format_does_not_support_network_view" +
                        "_folders_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A comment title for folders found in the network view manager.
        ///   Looks up a localized string similar to Network View Folder.
        /// </summary>
        public static string TEMP__Network_View_Folder {
            get {
                return ResourceManager.GetString("TEMP__Network_View_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nice to have.
        /// </summary>
        public static string TEMP__Nice_to_have {
            get {
                return ResourceManager.GetString("TEMP__Nice_to_have", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Quotations.
        /// </summary>
        public static string TEMP__No_Quotations {
            get {
                return ResourceManager.GetString("TEMP__No_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No transcribable audio found.
        /// </summary>
        public static string TEMP__No_transcribable_audio_found {
            get {
                return ResourceManager.GetString("TEMP__No_transcribable_audio_found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Important.
        /// </summary>
        public static string TEMP__Not_Important {
            get {
                return ResourceManager.GetString("TEMP__Not_Important", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can also be used together with TEMP__Yes, to use another Option instead.
        ///   Looks up a localized string similar to Not Now.
        /// </summary>
        public static string TEMP__Not_Now {
            get {
                return ResourceManager.GetString("TEMP__Not_Now", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A label to request specific information from the user.
        ///   Looks up a localized string similar to Please describe the issue you are experiencing..
        /// </summary>
        public static string TEMP__Please_describe_the_issue_you_are_experiencing_ {
            get {
                return ResourceManager.GetString("TEMP__Please_describe_the_issue_you_are_experiencing_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A label to request specific actions from the user.
        ///   Looks up a localized string similar to Please do the following:.
        /// </summary>
        public static string TEMP__Please_do_the_following_ {
            get {
                return ResourceManager.GetString("TEMP__Please_do_the_following_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prepare Report.
        /// </summary>
        public static string TEMP__Prepare_Report {
            get {
                return ResourceManager.GetString("TEMP__Prepare_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A progress indicator while preparing the system report.
        ///   Looks up a localized string similar to Preparing Report&apos;.
        /// </summary>
        public static string TEMP__Preparing_Report_ {
            get {
                return ResourceManager.GetString("TEMP__Preparing_Report_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A description of our preferred AI tools.
        ///   Looks up a localized string similar to Remove &quot;ah&quot;, &quot;um&quot;, and other filler words.
        /// </summary>
        public static string TEMP__Remove__ah____um___and_other_filler_words_ {
            get {
                return ResourceManager.GetString("TEMP__Remove__ah____um___and_other_filler_words_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A on/off switch for our AI tools.
        ///   Looks up a localized string similar to Remove Filler Words.
        /// </summary>
        public static string TEMP__Remove_Filler_Words {
            get {
                return ResourceManager.GetString("TEMP__Remove_Filler_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removed from Folder.
        /// </summary>
        public static string TEMP__Removed_from_Folder {
            get {
                return ResourceManager.GetString("TEMP__Removed_from_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text option to link only the second quotation
        ///   Looks up a localized string similar to Second Quotation Only.
        /// </summary>
        public static string TEMP__Second_Quotation_Only {
            get {
                return ResourceManager.GetString("TEMP__Second_Quotation_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A instructions to select a document or folder to show its comment beside it.
        ///   Looks up a localized string similar to Select a document or folder to show its comment..
        /// </summary>
        public static string TEMP__Select_a_document_or_folder_to_show_its_comment {
            get {
                return ResourceManager.GetString("TEMP__Select_a_document_or_folder_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A instructions to select a memo or folder to show its comment beside it.
        ///   Looks up a localized string similar to Select a memo or folder to show its comment..
        /// </summary>
        public static string TEMP__Select_a_memo_or_folder_to_show_its_comment {
            get {
                return ResourceManager.GetString("TEMP__Select_a_memo_or_folder_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A instructions to select a memo to show its preview beside it.
        ///   Looks up a localized string similar to Select a memo to show its preview..
        /// </summary>
        public static string TEMP__Select_a_memo_to_show_its_preview {
            get {
                return ResourceManager.GetString("TEMP__Select_a_memo_to_show_its_preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a network view or folder to show its comment..
        /// </summary>
        public static string TEMP__Select_a_network_view_or_folder_to_show_its_comment {
            get {
                return ResourceManager.GetString("TEMP__Select_a_network_view_or_folder_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Density.
        /// </summary>
        public static string TEMP__Show_Density {
            get {
                return ResourceManager.GetString("TEMP__Show_Density", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The name of a feature.
        ///   Looks up a localized string similar to Show Groundedness.
        /// </summary>
        public static string TEMP__Show_Groundedness {
            get {
                return ResourceManager.GetString("TEMP__Show_Groundedness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text containing a link to show all linked quotations in a dialog about merging projects.
        ///   Looks up a localized string similar to Show Linked Quotations.
        /// </summary>
        public static string TEMP__Show_Linked_Quotations {
            get {
                return ResourceManager.GetString("TEMP__Show_Linked_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing a set of source groups in an info message. Not necessarily direct group members.
        ///   Looks up a localized string similar to Source Groups.
        /// </summary>
        public static string TEMP__Source_Groups {
            get {
                return ResourceManager.GetString("TEMP__Source_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing a set of Sourceless codes in an info message.
        ///   Looks up a localized string similar to Sourceless.
        /// </summary>
        public static string TEMP__Sourceless {
            get {
                return ResourceManager.GetString("TEMP__Sourceless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing a set of sources in an info message.
        ///   Looks up a localized string similar to Sources.
        /// </summary>
        public static string TEMP__Sources {
            get {
                return ResourceManager.GetString("TEMP__Sources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A on/off switch for our AI tools.
        ///   Looks up a localized string similar to Speaker Diarization.
        /// </summary>
        public static string TEMP__Speaker_Diarization {
            get {
                return ResourceManager.GetString("TEMP__Speaker_Diarization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Split Quotations.
        /// </summary>
        public static string TEMP__Split_Quotations {
            get {
                return ResourceManager.GetString("TEMP__Split_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text describing memos in a dialog about merging projects. The memos are being added.
        ///   Looks up a localized string similar to The following memos will be added to the project because they have been edited either in the current project or in the merged project:.
        /// </summary>
        public static string TEMP__The_following_memos_will_be_added_to_the_project_because_they_have_been_edited_either_in_the_current_project_or_in_the_merged_project_ {
            get {
                return ResourceManager.GetString("TEMP__The_following_memos_will_be_added_to_the_project_because_they_have_been_edited_eith" +
                        "er_in_the_current_project_or_in_the_merged_project_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text displaying the name of a memo that is being added in a dialog about merging projects.
        ///   Looks up a localized string similar to The memo &quot;{0}&quot; will be added to the project because it has been edited either in the current project or in the merged project .
        /// </summary>
        public static string TEMP__The_memo___0___will_be_added_to_the_project_because_it_has_been_edited_either_in_the_current_project_or_in_the_merged_project_ {
            get {
                return ResourceManager.GetString("TEMP__The_memo___0___will_be_added_to_the_project_because_it_has_been_edited_either_in_t" +
                        "he_current_project_or_in_the_merged_project_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new color theme will not take effect until ATLAS.ti is restarted..
        /// </summary>
        public static string TEMP__The_new_color_theme_will_not_take_effect_until_ATLAS_ti_is_restarted_ {
            get {
                return ResourceManager.GetString("TEMP__The_new_color_theme_will_not_take_effect_until_ATLAS_ti_is_restarted_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A question asked while undoing a memo change, when the memo has unsaved changes.
        ///   Looks up a localized string similar to The undo operation must close memo &quot;{0}&quot;, but it has unsaved changes. Do you want to continue without saving the changes?.
        /// </summary>
        public static string TEMP__The_undo_operation_must_close_memo__0__but_it_has_unsaved_changes__Do_you_want_to_continue_without_saving_the_changes_ {
            get {
                return ResourceManager.GetString("TEMP__The_undo_operation_must_close_memo__0__but_it_has_unsaved_changes__Do_you_want_to_co" +
                        "ntinue_without_saving_the_changes_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Action text referring to either Audio or Video transcription based on the media type we are importing.
        ///   Looks up a localized string similar to Transcribe.
        /// </summary>
        public static string TEMP__Transcribe {
            get {
                return ResourceManager.GetString("TEMP__Transcribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu item to transcribe an audio file using an AI service.
        ///   Looks up a localized string similar to Transcribe Audio.
        /// </summary>
        public static string TEMP__Transcribe_Audio {
            get {
                return ResourceManager.GetString("TEMP__Transcribe_Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu item to transcribe a video&apos;s audio track using an AI service.
        ///   Looks up a localized string similar to Transcribe Video.
        /// </summary>
        public static string TEMP__Transcribe_Video {
            get {
                return ResourceManager.GetString("TEMP__Transcribe_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Short message showing that we are communicating with the AI service.
        ///   Looks up a localized string similar to Transcribing Audio.
        /// </summary>
        public static string TEMP__Transcribing_Audio {
            get {
                return ResourceManager.GetString("TEMP__Transcribing_Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Short message showing that we are communicating with the AI service.
        ///   Looks up a localized string similar to Transcribing Video.
        /// </summary>
        public static string TEMP__Transcribing_Video {
            get {
                return ResourceManager.GetString("TEMP__Transcribing_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to transcribe.
        /// </summary>
        public static string TEMP__Unable_to_transcribe {
            get {
                return ResourceManager.GetString("TEMP__Unable_to_transcribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Short message showing that we are communicating with the AI service.
        ///   Looks up a localized string similar to Uploading Audio.
        /// </summary>
        public static string TEMP__Uploading_Audio {
            get {
                return ResourceManager.GetString("TEMP__Uploading_Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Short message showing that we are communicating with the AI service.
        ///   Looks up a localized string similar to Uploading Video.
        /// </summary>
        public static string TEMP__Uploading_Video {
            get {
                return ResourceManager.GetString("TEMP__Uploading_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A action to use the system&apos;s standard email application.
        ///   Looks up a localized string similar to Using your email application, prepare an email to this address:.
        /// </summary>
        public static string TEMP__Using_your_email_application__prepare_an_email_to_this_address_ {
            get {
                return ResourceManager.GetString("TEMP__Using_your_email_application__prepare_an_email_to_this_address_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An explanation that the feedback is sent to a human, and unlikely to anything other than feedback.
        ///   Looks up a localized string similar to Would you like to send us your feedback? We promise to read it all..
        /// </summary>
        public static string TEMP__Would_you_like_to_send_us_your_feedback__We_promise_to_read_it_all_ {
            get {
                return ResourceManager.GetString("TEMP__Would_you_like_to_send_us_your_feedback__We_promise_to_read_it_all_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An error message displayed when the app is offline.
        ///   Looks up a localized string similar to You are currently offline. Please check your network connection and try again..
        /// </summary>
        public static string TEMP__You_are_currently_offline__Please_check_your_network_connection_and_try_again_ {
            get {
                return ResourceManager.GetString("TEMP__You_are_currently_offline__Please_check_your_network_connection_and_try_again_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A message explaining the process of transcribing audio or video into text and pasting the result into ATLAS.ti.
        ///   Looks up a localized string similar to You are importing an audio or video file. If you need the spoken content as text, click on Transcribe to let ATLAS.ti automatically generate a transcript for you..
        /// </summary>
        public static string TEMP__You_are_importing_an_audio_or_video_file__If_you_need_the_spoken_content_as_text__click_on__Transcribe__to_let_ATLAS_ti_automatically_generate_a_transcript_for_you_ {
            get {
                return ResourceManager.GetString("TEMP__You_are_importing_an_audio_or_video_file__If_you_need_the_spoken_content_as_text__c" +
                        "lick_on__Transcribe__to_let_ATLAS_ti_automatically_generate_a_transcript_for_y" +
                        "ou_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A message that the user does not have enough auto transcription credits.
        ///   Looks up a localized string similar to You do not have enough auto transcription credits.
        /// </summary>
        public static string TEMP__You_do_not_have_enough_auto_transcription_credits {
            get {
                return ResourceManager.GetString("TEMP__You_do_not_have_enough_auto_transcription_credits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Email.
        /// </summary>
        public static string TEMP__Your_Email {
            get {
                return ResourceManager.GetString("TEMP__Your_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A button title soliciting user feedback.
        ///   Looks up a localized string similar to Your Feedback.
        /// </summary>
        public static string TEMP__Your_Feedback {
            get {
                return ResourceManager.GetString("TEMP__Your_Feedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A letter of thanks for reporting an issue and sending us the associated system report.
        ///   Looks up a localized string similar to Your project is in good hands. We are looking forward to fixing it as soon as possible. Detailed instructions will be arriving shortly..
        /// </summary>
        public static string TEMP__Your_project_is_in_good_hands__We_are_looking_forward_to_fixing_it_as_soon_as_possible__Detailed_instructions_will_be_arriving_shortly_ {
            get {
                return ResourceManager.GetString("TEMP__Your_project_is_in_good_hands__We_are_looking_forward_to_fixing_it_as_soon_as_possi" +
                        "ble__Detailed_instructions_will_be_arriving_shortly_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text that explains why the side panel is empty.
        ///   Looks up a localized string similar to Zero or multiple memos selected.
        /// </summary>
        public static string TEMP__Zero_or_multiple_memos_selected {
            get {
                return ResourceManager.GetString("TEMP__Zero_or_multiple_memos_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti writes temporary files into the Windows &lt;code&gt;Temporary Files\*&lt;/code&gt; folder (or into the corresponding macOS folder). Installing a new snapshot while anti-virus software is still scanning the temporary files can lead to a corruption of the project on your computer..
        /// </summary>
        public static string TempFolderAntiVirusDialog__ATLASti_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵 {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog__ATLASti_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incompatible Anti-Virus Software.
        /// </summary>
        public static string TempFolderAntiVirusDialog__Incompatible_Anti〳Hyphen〵Virus_Software {
            get {
                return ResourceManager.GetString("TempFolderAntiVirusDialog__Incompatible_Anti〳Hyphen〵Virus_Software", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti writes temporary files into the Windows &apos;Temporary Files&apos; folder (or into the corresponding macOS folder) If you start a backup, migration, or recovery process while the temporary file system is full, one of these processes might fail..
        /// </summary>
        public static string TempFolderFullDialog__ATLASti_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵 {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__ATLASti_writes_temporary_files_into_the_Windows_〳Asterisk〵Temporary_Files〳Asterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clean Temp Folder.
        /// </summary>
        public static string TempFolderFullDialog__Clean_Temp_Folder {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__Clean_Temp_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Temporary Files folder is full.
        /// </summary>
        public static string TempFolderFullDialog__Temporary_Files_folder_is_full {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__Temporary_Files_folder_is_full", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows Disk Cleanup.
        /// </summary>
        public static string TempFolderFullDialog__Windows_Disk_Cleanup {
            get {
                return ResourceManager.GetString("TempFolderFullDialog__Windows_Disk_Cleanup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A placeholder text for empty terms.
        ///   Looks up a localized string similar to &lt;Empty Term&gt;.
        /// </summary>
        public static string Templates__Empty_term_placeholder {
            get {
                return ResourceManager.GetString("Templates__Empty_term_placeholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A more descriptive prefix for the group operator when drawn as a tooltip target.
        ///   Looks up a localized string similar to Overlapped by.
        /// </summary>
        public static string Templates__Overlapped_by {
            get {
                return ResourceManager.GetString("Templates__Overlapped_by", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A message explaining that a query operator is incompatible to its sibling or parent items.
        ///   Looks up a localized string similar to Operator is incompatible.
        /// </summary>
        public static string TermOperatorIncompatibleError__Operator_is_incompatible {
            get {
                return ResourceManager.GetString("TermOperatorIncompatibleError__Operator_is_incompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The query holder must not contain itself as a holder item.
        /// </summary>
        public static string TermRecursionError__The_query_holder_must_not_contain_itself_as_a {
            get {
                return ResourceManager.GetString("TermRecursionError__The_query_holder_must_not_contain_itself_as_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drop.
        /// </summary>
        public static string Text_Drop {
            get {
                return ResourceManager.GetString("Text_Drop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error preparing to print.
        /// </summary>
        public static string TextDocumentPrintService__Error_preparing_to_print {
            get {
                return ResourceManager.GetString("TextDocumentPrintService__Error_preparing_to_print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preparing to print.
        /// </summary>
        public static string TextDocumentPrintService__Preparing_to_print {
            get {
                return ResourceManager.GetString("TextDocumentPrintService__Preparing_to_print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Quotation.
        /// </summary>
        public static string TextDocumentRibbonTemplates__Insert_Quotation {
            get {
                return ResourceManager.GetString("TextDocumentRibbonTemplates__Insert_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Hyperlink.
        /// </summary>
        public static string TextDocumentToolbarTemplates__Insert_Hyperlink {
            get {
                return ResourceManager.GetString("TextDocumentToolbarTemplates__Insert_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to load document!
        ///
        ///{0}.
        /// </summary>
        public static string TextDocumentViewer3__Failed_to_load_document〳Period〵〳Newline〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__Failed_to_load_document〳Period〵〳Newline〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Document.
        /// </summary>
        public static string TextDocumentViewer3__Open_Document {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__Open_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The undo operation must close document &quot;{0}:{1}&quot;, but it has unsaved changes. Do you want to continue without saving the changes?.
        /// </summary>
        public static string TextDocumentViewer3__The_undo_operation_must_close_document_D〳0〵〳Colon〵_〳1〵〳Comma〵_but {
            get {
                return ResourceManager.GetString("TextDocumentViewer3__The_undo_operation_must_close_document_D〳0〵〳Colon〵_〳1〵〳Comma〵_but", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document &quot;{0}::{1}&quot;.
        /// </summary>
        public static string TextDocumentViewerPlaceholder3__D_〳0〳Colon〵D〵〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("TextDocumentViewerPlaceholder3__D_〳0〳Colon〵D〵〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Document&apos;.
        /// </summary>
        public static string TextDocumentViewerPlaceholder3__Loading_Document〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("TextDocumentViewerPlaceholder3__Loading_Document〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edited &quot;{0}&quot; by &quot;{1}&quot;.
        /// </summary>
        public static string TextEditorContent__Edited_〳0〳Colon〵g〵_by_〳1〵 {
            get {
                return ResourceManager.GetString("TextEditorContent__Edited_〳0〳Colon〵g〵_by_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edited by &quot;{0}&quot;.
        /// </summary>
        public static string TextEditorContent__Edited_by_〳0〵 {
            get {
                return ResourceManager.GetString("TextEditorContent__Edited_by_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Images (*.jpg, *.jpeg, *.png, *.bmp)|*.jpg;*.jpeg;*.png;*.bmp|All Files (*.*)|*.*.
        /// </summary>
        public static string TextEditorViewModel__Images_〳Asterisk〵〳Period〵jpg_〳Asterisk〵〳Period〵jpeg_〳Asterisk〵〳Period〵png_〳Asterisk〵〳Period〵bmp_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("TextEditorViewModel__Images_〳Asterisk〵〳Period〵jpg_〳Asterisk〵〳Period〵jpeg_〳Asterisk〵〳Period〵png_〳Asterisk〵〳Period〵bmp_All_Files_〳Asterisk〵〳Period〵〳Asterisk〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Image.
        /// </summary>
        public static string TextEditorViewModel__Insert_Image {
            get {
                return ResourceManager.GetString("TextEditorViewModel__Insert_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A error message shown in a message box when a selection of an image file has failed.
        ///   Looks up a localized string similar to Invalid Image File.
        /// </summary>
        public static string TextEditorViewModel__Invalid_Image_File {
            get {
                return ResourceManager.GetString("TextEditorViewModel__Invalid_Image_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A dialog title for scaling an image attached to a text document.
        ///   Looks up a localized string similar to Resize Image.
        /// </summary>
        public static string TextEditorViewModel__Resize_Image {
            get {
                return ResourceManager.GetString("TextEditorViewModel__Resize_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A caption label within a style preview for an single list element of an enumeration.
        ///   Looks up a localized string similar to Index.
        /// </summary>
        public static string TextEnumerationTestControl__Index {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A caption label within a style preview for a multi-paragraph list element of an enumeration.
        ///   Looks up a localized string similar to Multi-Paragraph.
        /// </summary>
        public static string TextEnumerationTestControl__Multi〳Hyphen〵Paragraph {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__Multi〳Hyphen〵Paragraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A caption label within a style preview for a single-paragraph list element of an enumeration.
        ///   Looks up a localized string similar to Sentence.
        /// </summary>
        public static string TextEnumerationTestControl__Sentence {
            get {
                return ResourceManager.GetString("TextEnumerationTestControl__Sentence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A message text indicating that the selected document should be exchanged.
        ///   Looks up a localized string similar to This text document is not a transcript for an audio or video file. But would you like to use it as a media linked file?\nIt will replace the current document and will be linked to the media file (where possible)..
        /// </summary>
        public static string TextHostExtensionViewModel__This_text_document_is_not_a_transcript_for_an {
            get {
                return ResourceManager.GetString("TextHostExtensionViewModel__This_text_document_is_not_a_transcript_for_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alphabetic Lowercase.
        /// </summary>
        public static string TextMediumEditor__Alphabetic_Lowercase {
            get {
                return ResourceManager.GetString("TextMediumEditor__Alphabetic_Lowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alphabetic Uppercase.
        /// </summary>
        public static string TextMediumEditor__Alphabetic_Uppercase {
            get {
                return ResourceManager.GetString("TextMediumEditor__Alphabetic_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Circle.
        /// </summary>
        public static string TextMediumEditor__Circle {
            get {
                return ResourceManager.GetString("TextMediumEditor__Circle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Color.
        /// </summary>
        public static string TextMediumEditor__Default_Color {
            get {
                return ResourceManager.GetString("TextMediumEditor__Default_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disc.
        /// </summary>
        public static string TextMediumEditor__Disc {
            get {
                return ResourceManager.GetString("TextMediumEditor__Disc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highlight.
        /// </summary>
        public static string TextMediumEditor__Highlight {
            get {
                return ResourceManager.GetString("TextMediumEditor__Highlight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More Colors...
        /// </summary>
        public static string TextMediumEditor__More_Colors {
            get {
                return ResourceManager.GetString("TextMediumEditor__More_Colors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numbers.
        /// </summary>
        public static string TextMediumEditor__Numbers {
            get {
                return ResourceManager.GetString("TextMediumEditor__Numbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roman Lowercase.
        /// </summary>
        public static string TextMediumEditor__Roman_Lowercase {
            get {
                return ResourceManager.GetString("TextMediumEditor__Roman_Lowercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roman Uppercase.
        /// </summary>
        public static string TextMediumEditor__Roman_Uppercase {
            get {
                return ResourceManager.GetString("TextMediumEditor__Roman_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square.
        /// </summary>
        public static string TextMediumEditor__Square {
            get {
                return ResourceManager.GetString("TextMediumEditor__Square", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter search expression:.
        /// </summary>
        public static string TextSearchDialog__Enter_Search_Expression〳Colon〵 {
            get {
                return ResourceManager.GetString("TextSearchDialog__Enter_Search_Expression〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replace.
        /// </summary>
        public static string TextSearchDialog__Replace {
            get {
                return ResourceManager.GetString("TextSearchDialog__Replace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replace All.
        /// </summary>
        public static string TextSearchDialog__Replace_All {
            get {
                return ResourceManager.GetString("TextSearchDialog__Replace_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A command label to replace all matched text expressions by a given string.
        ///   Looks up a localized string similar to Replace all matches.
        /// </summary>
        public static string TextSearchDialog__Replace_all_matches {
            get {
                return ResourceManager.GetString("TextSearchDialog__Replace_all_matches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A command label to replace only the currently selected, matched text expressions by a given string.
        ///   Looks up a localized string similar to Replace the current match.
        /// </summary>
        public static string TextSearchDialog__Replace_the_current_match {
            get {
                return ResourceManager.GetString("TextSearchDialog__Replace_the_current_match", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Viewer.
        /// </summary>
        public static string TextViewer__Text_Viewer {
            get {
                return ResourceManager.GetString("TextViewer__Text_Viewer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot link more than {0} items at once..
        /// </summary>
        public static string TooManySourceItemsValidationError__Cannot_link_more_than_〳0〵_items_at_once〳Period〵 {
            get {
                return ResourceManager.GetString("TooManySourceItemsValidationError__Cannot_link_more_than_〳0〵_items_at_once〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A second label for speaker diarization that may be unnecessary if this is included in the definition of &quot;Speaker Diarization&quot;. Looks up a localized string similar to Detect different speakers in the audio..
        /// </summary>
        public static string TranscribeAI__Detect_different_speakers_in_the_audio〳Period〵 {
            get {
                return ResourceManager.GetString("TranscribeAI__Detect_different_speakers_in_the_audio〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get more....
        /// </summary>
        public static string TranscribeAI__Get_more〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("TranscribeAI__Get_more〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove &quot;ah&quot;, &quot;um&quot;, and other filler words..
        /// </summary>
        public static string TranscribeAI__Remove_〳QuotOpen〵ah〳QuotClose〵〳Comma〵_〳QuotOpen〵um〳QuotClose〵〳Comma〵_and_other_filler_words〳Period〵 {
            get {
                return ResourceManager.GetString("TranscribeAI__Remove_〳QuotOpen〵ah〳QuotClose〵〳Comma〵_〳QuotOpen〵um〳QuotClose〵〳Comma〵_and_other_filler_words〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Filler Words.
        /// </summary>
        public static string TranscribeAI__Remove_Filler_Words {
            get {
                return ResourceManager.GetString("TranscribeAI__Remove_Filler_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speaker Diarization.
        /// </summary>
        public static string TranscribeAI__Speaker_Diarization {
            get {
                return ResourceManager.GetString("TranscribeAI__Speaker_Diarization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A menu item for running an audio/video transcription.
        ///   Looks up a localized string similar to Transcribe.
        /// </summary>
        public static string TranscribeAI__Transcribe {
            get {
                return ResourceManager.GetString("TranscribeAI__Transcribe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A text message within a modal dialog to indicate to the user that he or she has too little balance on the transcription account to process an audio/video file.
        ///   Looks up a localized string similar to You have &lt;0&gt; of transcription time in your account. You need {1} more to complete this transcription. Please add more time to your account..
        /// </summary>
        public static string TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵 {
            get {
                return ResourceManager.GetString("TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A text message within a modal dialog to indicate to the user that he or she has too little balance on the transcription account. This variant is for premium transcription services where extra hours are offered.
        ///   Looks up a localized string similar to You have &lt;0&gt; of transcription time in your account. You need {1} more to complete this transcription. Please add more time to your account..
        /// </summary>
        public static string TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵_You {
            get {
                return ResourceManager.GetString("TranscribeAI__You_have_〳0〵_of_transcription_time_in_your_account〳Period〵_You", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A message clarifying that both a media file and its transcript will be imported.
        ///   Looks up a localized string similar to You are importing a media file and a transcript..
        /// </summary>
        public static string TranscriptAndMultimediaImport__You_are_importing_a_media_file_and_a_transcript {
            get {
                return ResourceManager.GetString("TranscriptAndMultimediaImport__You_are_importing_a_media_file_and_a_transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   More explanation text for the default on transcript imports.
        ///   Looks up a localized string similar to Alternatively, you can simply add the transcript as a {0}.
        /// </summary>
        public static string TranscriptImport__Alternatively〳Comma〵_you_can_simply_add_the_transcript_as_a {
            get {
                return ResourceManager.GetString("TranscriptImport__Alternatively〳Comma〵_you_can_simply_add_the_transcript_as_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A short message to clarify what the TranscriptImportDialog should do.
        ///   Looks up a localized string similar to You are importing a transcript file. If you have an associated audio/video file, click on &quot;Add Media as Linked File&quot; and assign the audio/video file..
        /// </summary>
        public static string TranscriptImport__You_are_importing_a_transcript_file〳Period〵_If_you_have {
            get {
                return ResourceManager.GetString("TranscriptImport__You_are_importing_a_transcript_file〳Period〵_If_you_have", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The command button title for importing a media file as sourceless. That means, only its transcript will be imported, but no associated audio or video file.
        ///   Looks up a localized string similar to Add Media as Linked File.
        /// </summary>
        public static string TranscriptImportLinkedMedia__Add_Media_as_Linked_File {
            get {
                return ResourceManager.GetString("TranscriptImportLinkedMedia__Add_Media_as_Linked_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An explanation that ATLAS.ti can link to external files and instruction how to link a media file.
        ///   Looks up a localized string similar to Instead of copying the file into the library, ATLAS.ti can simply create a link to it. Do not move or rename the file after you linked it, otherwise ATLAS.ti will not be able to find it..
        /// </summary>
        public static string TranscriptImportLinkedMedia__Instead_of_copying_the_file_into_the_library〳Comma〵_ATLASti {
            get {
                return ResourceManager.GetString("TranscriptImportLinkedMedia__Instead_of_copying_the_file_into_the_library〳Comma〵_ATLASti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wording pattern of the identically phrased labels in a transfer bundle chooser control.
        ///   Looks up a localized string similar to &lt;located document&gt; additional document contents found.
        /// </summary>
        public static string TransferBundleChooserControl__〳0〵_additional_document_contents_found〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_additional_document_contents_found〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Part of a dynamic message that clarifies why a transfer bundle exchange is problematic. Juxtaposed to {TransferBundleChooserControl__Overwrite_existing_project}.
        ///   Looks up a localized string similar to &lt;located document&gt; document is not linked..
        /// </summary>
        public static string TransferBundleChooserControl__〳0〵_document_is_not_linked〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_document_is_not_linked〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;located+1 documents&gt; documents are not linked..
        /// </summary>
        public static string TransferBundleChooserControl__〳0〵_documents_are_not_linked〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_documents_are_not_linked〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Part of a dynamic message that clarifies why a transfer bundle exchange is problematic.
        ///   Looks up a localized string similar to &lt;x+y+z media sources&gt; media sources not available.
        ///
        ///You can relink them in the leftSilverPane:documentsList control, or continue without linking documents..
        /// </summary>
        public static string TransferBundleChooserControl__〳0〵_media_sources_not_available〳Period〵_You_can_relink_them {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__〳0〵_media_sources_not_available〳Period〵_You_can_relink_them", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A project with this name already exists. Please change the project name or select &quot;Overwrite existing project&quot; in order to import this project package..
        /// </summary>
        public static string TransferBundleChooserControl__A_project_with_this_name_already_exists〳Period〵_Please_change {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__A_project_with_this_name_already_exists〳Period〵_Please_change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Part of a dynamic message that clarifies why a transfer bundle exchange is acceptable. Juxtaposed to {TransferBundleChooserControl__Overwrite_existing_project}.
        ///   Looks up a localized string similar to All documents are available..
        /// </summary>
        public static string TransferBundleChooserControl__All_documents_are_available〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__All_documents_are_available〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse folder to find missing documents....
        /// </summary>
        public static string TransferBundleChooserControl__Browse_folder_to_find_missing_documents {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Browse_folder_to_find_missing_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse Missing Content (&lt;0&gt;).
        /// </summary>
        public static string TransferBundleChooserControl__Browse_Missing_Content_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Browse_Missing_Content_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a valid folder to store your linked documents..
        /// </summary>
        public static string TransferBundleChooserControl__Choose_a_valid_folder_to_store_your_linked_documents〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Choose_a_valid_folder_to_store_your_linked_documents〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find Missing Document Content.
        /// </summary>
        public static string TransferBundleChooserControl__Find_Missing_Document_Content {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Find_Missing_Document_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Documents Folder:.
        /// </summary>
        public static string TransferBundleChooserControl__Linked_Documents_Folder〳Colon〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Linked_Documents_Folder〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No additional document content found..
        /// </summary>
        public static string TransferBundleChooserControl__No_additional_document_content_found〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__No_additional_document_content_found〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One document content found..
        /// </summary>
        public static string TransferBundleChooserControl__One_document_content_found〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__One_document_content_found〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite existing project.
        /// </summary>
        public static string TransferBundleChooserControl__Overwrite_existing_project {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Overwrite_existing_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an ATLAS.ti Project Bundle..
        /// </summary>
        public static string TransferBundleChooserControl__Please_select_an_ATLASti_Project_Bundle〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Please_select_an_ATLASti_Project_Bundle〳Period〵", resourceCulture);
            }
        }
    }
}
