namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_es {

        public static string MCP_Documents_Folder {
            get {
                return ResourceManager.GetString("MCP_Documents_Folder", resourceCulture);
            }
        }

        public static string McpServerController__Access_token_renewed〳Period〵_Run_〳QuotOpen〵Copy_Configuration〳QuotClose〵_again_to_get {
            get {
                return ResourceManager.GetString("McpServerController__Access_token_renewed〳Period〵_Run_〳QuotOpen〵Copy_Configuration〳QuotClose〵_again_to_get", resourceCulture);
            }
        }

        public static string McpServerController__Apps_that_are_already_connected_via_HTTP_will_stop {
            get {
                return ResourceManager.GetString("McpServerController__Apps_that_are_already_connected_via_HTTP_will_stop", resourceCulture);
            }
        }

        public static string McpServerController__Choose_the_directory_that_will_contain_the_MCP_configuration {
            get {
                return ResourceManager.GetString("McpServerController__Choose_the_directory_that_will_contain_the_MCP_configuration", resourceCulture);
            }
        }

        public static string McpServerController__Failed_to_copy_to_clipboard〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("McpServerController__Failed_to_copy_to_clipboard〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string McpServerController__Failed_to_start〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("McpServerController__Failed_to_start〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string McpServerController__MCP_bundle_not_found〳Period〵_Please_contact_support〳Period〵 {
            get {
                return ResourceManager.GetString("McpServerController__MCP_bundle_not_found〳Period〵_Please_contact_support〳Period〵", resourceCulture);
            }
        }

        public static string McpServerController__MCP_bundle_saved {
            get {
                return ResourceManager.GetString("McpServerController__MCP_bundle_saved", resourceCulture);
            }
        }

        public static string McpServerController__MCP_configuration_copied_to_clipboard〳Period〵 {
            get {
                return ResourceManager.GetString("McpServerController__MCP_configuration_copied_to_clipboard〳Period〵", resourceCulture);
            }
        }

        public static string McpServerController__MCP_Server_failed_to_start〳Colon〵_〳0〵〳Period〵_Check_Settings_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("McpServerController__MCP_Server_failed_to_start〳Colon〵_〳0〵〳Period〵_Check_Settings_〳GreaterThan〵", resourceCulture);
            }
        }

        public static string McpServerController__MCP_server_is_disabled〳Period〵 {
            get {
                return ResourceManager.GetString("McpServerController__MCP_server_is_disabled〳Period〵", resourceCulture);
            }
        }

        public static string McpServerController__MCP_server_is_not_running〳Period〵 {
            get {
                return ResourceManager.GetString("McpServerController__MCP_server_is_not_running〳Period〵", resourceCulture);
            }
        }

        public static string McpServerController__MCP_Server_is_not_running〳Period〵_Enable_it_first〳Period〵 {
            get {
                return ResourceManager.GetString("McpServerController__MCP_Server_is_not_running〳Period〵_Enable_it_first〳Period〵", resourceCulture);
            }
        }

        public static string McpServerController__Running_on_〳0〵 {
            get {
                return ResourceManager.GetString("McpServerController__Running_on_〳0〵", resourceCulture);
            }
        }

        public static string McpServerController__Starting_MCP_server〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("McpServerController__Starting_MCP_server〳Ellipsis〵", resourceCulture);
            }
        }

        public static string MediaContentWriter__Storing_Media_Content {
            get {
                return ResourceManager.GetString("MediaContentWriter__Storing_Media_Content", resourceCulture);
            }
        }

        public static string MemoCodeLinkRule__Link_Memo_with_Code {
            get {
                return ResourceManager.GetString("MemoCodeLinkRule__Link_Memo_with_Code", resourceCulture);
            }
        }

        public static string MemoContentsControl__Memo〳Colon〵 {
            get {
                return ResourceManager.GetString("MemoContentsControl__Memo〳Colon〵", resourceCulture);
            }
        }

        public static string MemoDocumentLinkRule__Link_Memo_with_Document {
            get {
                return ResourceManager.GetString("MemoDocumentLinkRule__Link_Memo_with_Document", resourceCulture);
            }
        }
        
        public static string MemoGroupContextMenu__Duplicate_Selected_Memo_Groups {
            get {
                return ResourceManager.GetString("MemoGroupContextMenu__Duplicate_Selected_Memo_Groups", resourceCulture);
            }
        }
        
        public static string MemoGroupContextMenu__Selected_Memo_Groups_Duplicated {
            get {
                return ResourceManager.GetString("MemoGroupContextMenu__Selected_Memo_Groups_Duplicated", resourceCulture);
            }
        }
        
        public static string MemoGroupLinkRule__Link_Memo_with_Group {
            get {
                return ResourceManager.GetString("MemoGroupLinkRule__Link_Memo_with_Group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__〳0〵_memo_groups {
            get {
                return ResourceManager.GetString("MemoGroupsManager__〳0〵_memo_groups", resourceCulture);
            }
        }

        public static string MemoGroupsManager__〳0〵_memos_in_group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__〳0〵_memos_in_group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__〳0〵_memos_not_in_group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__〳0〵_memos_not_in_group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Add_Memos_to_Memo_Group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Add_Memos_to_Memo_Group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Adding_Memo_to_Memo_Group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Adding_Memo_to_Memo_Group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Adding_Memos_to_Memo_Group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Adding_Memos_to_Memo_Group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Analysis {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Analysis", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Click_on_the_New_Group_button_in_the_Memo {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Click_on_the_New_Group_button_in_the_Memo", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Memo_Added_to_Memo_Group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Memo_Added_to_Memo_Group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Memo_Group_Duplicated {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Memo_Group_Duplicated", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Memo_Group_Report {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Memo_Group_Report", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Memo_Groups_Excel_Export {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Memo_Groups_Excel_Export", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Memos_Added_to_Memo_Group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Memos_Added_to_Memo_Group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Memos_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Memos_in_group〳Colon〵", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Memos_not_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Memos_not_in_group〳Colon〵", resourceCulture);
            }
        }

        public static string MemoGroupsManager__No_memos_in_group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__No_memos_in_group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__No_memos_outside_group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__No_memos_outside_group", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Number_of_Memo_Groups {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Number_of_Memo_Groups", resourceCulture);
            }
        }

        public static string MemoGroupsManager__Select_a_memo_group_to_show_its_comment {
            get {
                return ResourceManager.GetString("MemoGroupsManager__Select_a_memo_group_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string MemoMemoLinkRule__Link_Memo_with_Memo {
            get {
                return ResourceManager.GetString("MemoMemoLinkRule__Link_Memo_with_Memo", resourceCulture);
            }
        }
        
        public static string MemoNetworkLinkRule__Link_Memo_with_Network {
            get {
                return ResourceManager.GetString("MemoNetworkLinkRule__Link_Memo_with_Network", resourceCulture);
            }
        }
        
        public static string MemoQuotationLinkRule__Link_Memo_with_Quotation {
            get {
                return ResourceManager.GetString("MemoQuotationLinkRule__Link_Memo_with_Quotation", resourceCulture);
            }
        }

        public static string MemosManager__〳0〵_filtered_memos {
            get {
                return ResourceManager.GetString("MemosManager__〳0〵_filtered_memos", resourceCulture);
            }
        }

        public static string MemosManager__〳0〵_memos {
            get {
                return ResourceManager.GetString("MemosManager__〳0〵_memos", resourceCulture);
            }
        }

        public static string MemosManager__〳ParenOpen〵〳0〵〳ParenClose〵_memos {
            get {
                return ResourceManager.GetString("MemosManager__〳ParenOpen〵〳0〵〳ParenClose〵_memos", resourceCulture);
            }
        }

        public static string MemosManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_memos {
            get {
                return ResourceManager.GetString("MemosManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_memos", resourceCulture);
            }
        }

        public static string MemosManager__Click_on_the_Create_Free_Memo_button_in_the {
            get {
                return ResourceManager.GetString("MemosManager__Click_on_the_Create_Free_Memo_button_in_the", resourceCulture);
            }
        }

        public static string MemosManager__Click_to_edit_memo {
            get {
                return ResourceManager.GetString("MemosManager__Click_to_edit_memo", resourceCulture);
            }
        }

        public static string MemosManager__Drag_memos_here_to_create_a_group {
            get {
                return ResourceManager.GetString("MemosManager__Drag_memos_here_to_create_a_group", resourceCulture);
            }
        }

        public static string MemosManager__Duplicate_Memo {
            get {
                return ResourceManager.GetString("MemosManager__Duplicate_Memo", resourceCulture);
            }
        }

        public static string MemosManager__Duplicate_Memo〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("MemosManager__Duplicate_Memo〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }

        public static string MemosManager__Filtered_Memos {
            get {
                return ResourceManager.GetString("MemosManager__Filtered_Memos", resourceCulture);
            }
        }

        public static string MemosManager__Learn_more_about_memo_groups〳Period〵 {
            get {
                return ResourceManager.GetString("MemosManager__Learn_more_about_memo_groups〳Period〵", resourceCulture);
            }
        }

        public static string MemosManager__Memo_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in {
            get {
                return ResourceManager.GetString("MemosManager__Memo_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in", resourceCulture);
            }
        }

        public static string MemosManager__Select_a_category_for_your_memo〳ParenOpen〵s〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("MemosManager__Select_a_category_for_your_memo〳ParenOpen〵s〳ParenClose〵〳Period〵", resourceCulture);
            }
        }

        public static string MemosManager__Select_a_memo_to_show_its_preview {
            get {
                return ResourceManager.GetString("MemosManager__Select_a_memo_to_show_its_preview", resourceCulture);
            }
        }

        public static string MemosManager__Selected_memos_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("MemosManager__Selected_memos_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__All_Memos {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__All_Memos", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__Duplicate_Memos {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Duplicate_Memos", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__Memo_Content {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Memo_Content", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__Memos_Excel_Export {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Memos_Excel_Export", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Memos〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Memos〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_created_or_modified_today {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_created_or_modified_today", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_modified_this_week {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_modified_this_week", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_not_created_or_modified_today", resourceCulture);
            }
        }

        public static string MemosManagerViewModel__Show_memos_not_modified_this_week {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__Show_memos_with_comments {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_with_comments", resourceCulture);
            }
        }
        
        public static string MemosManagerViewModel__Show_memos_without_comments {
            get {
                return ResourceManager.GetString("MemosManagerViewModel__Show_memos_without_comments", resourceCulture);
            }
        }
        
        public static string MemoType__AI_Summary {
            get {
                return ResourceManager.GetString("MemoType__AI_Summary", resourceCulture);
            }
        }

        public static string MenuItemFactory__Files {
            get {
                return ResourceManager.GetString("MenuItemFactory__Files", resourceCulture);
            }
        }

        public static string MergeBundleToProjectAction_UnspecifiedBundle__Unspecified_Bundle {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedBundle__Unspecified_Bundle", resourceCulture);
            }
        }

        public static string MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy__Unspecified_Merge_Strategy {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy__Unspecified_Merge_Strategy", resourceCulture);
            }
        }

        public static string MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy_PasswordRequiredForBundle__Missing_Bundle_Password {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy_PasswordRequiredForBundle__Missing_Bundle_Password", resourceCulture);
            }
        }

        public static string MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy_PasswordRequiredForBundle_WrongPasswordForBundle__Incorrect_Bundle_Password {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedBundle_UnspecifiedMergeStrategy_PasswordRequiredForBundle_WrongPasswordForBundle__Incorrect_Bundle_Password", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Color_Definitions {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Color_Definitions", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Document_with_different_content {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Document_with_different_content", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Documents_with_different_content {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Documents_with_different_content", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Merge_project_〳QuotOpen〵〳0〵〳QuotClose〵_into_master_project_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Merge_project_〳QuotOpen〵〳0〵〳QuotClose〵_into_master_project_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Merging_will_add_entities_from_the_import_project_to {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Merging_will_add_entities_from_the_import_project_to", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__No_Merge_Conflicts {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__No_Merge_Conflicts", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Pre〳Hyphen〵Merge_Summary {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Pre〳Hyphen〵Merge_Summary", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Resolve {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Resolve", resourceCulture);
            }
        }

        public static string MergeConflictHTMLGenerator__Transcript_Synchronization_Points {
            get {
                return ResourceManager.GetString("MergeConflictHTMLGenerator__Transcript_Synchronization_Points", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Backup_Canceled {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Backup_Canceled", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Backup_Created {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Backup_Created", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Cancelling_Merge {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Cancelling_Merge", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Create_Current_Project_Backup {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Create_Current_Project_Backup", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Document_will_be_added {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Document_will_be_added", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Documents_will_be_added {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Documents_will_be_added", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Finalize_Merge_Process {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Finalize_Merge_Process", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Keep {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Keep", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Merging_〳QuotOpen〵〳0〵〳QuotClose〵_into_〳QuotOpen〵〳1〵〳QuotClose〵_failed〳Period〵〳Newline〵Please_check_the_data_consistency {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Merging_〳QuotOpen〵〳0〵〳QuotClose〵_into_〳QuotOpen〵〳1〵〳QuotClose〵_failed〳Period〵〳Newline〵Please_check_the_data_consistency", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Override {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Override", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__PDF_〳ParenOpen〵〳Asterisk〵〳Period〵pdf〳ParenClose〵_〳Asterisk〵〳Period〵pdf", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Project_Merge_Failed {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Project_Merge_Failed", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__Save_Merge_Report {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__Save_Merge_Report", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__The_document_〳QuotOpen〵〳0〵〳QuotClose〵_will_be_added_to_the_project {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__The_document_〳QuotOpen〵〳0〵〳QuotClose〵_will_be_added_to_the_project", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__The_following_documents_will_be_added_to_the_project {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__The_following_documents_will_be_added_to_the_project", resourceCulture);
            }
        }

        public static string MergeConflictResultControl__The_projects_are_not_yet_merged〳Period〵_Closing_the_window {
            get {
                return ResourceManager.GetString("MergeConflictResultControl__The_projects_are_not_yet_merged〳Period〵_Closing_the_window", resourceCulture);
            }
        }

        public static string MergeControl__Merge_Project {
            get {
                return ResourceManager.GetString("MergeControl__Merge_Project", resourceCulture);
            }
        }

        public static string MergeControl__Merge_Project_Bundle {
            get {
                return ResourceManager.GetString("MergeControl__Merge_Project_Bundle", resourceCulture);
            }
        }

        public static string MergeParameters_MergeCodesAction__Unsaved_query {
            get {
                return ResourceManager.GetString("MergeParameters_MergeCodesAction__Unsaved_query", resourceCulture);
            }
        }

        public static string MergeProjectControl__Select_a_project_to_be_merged_into_your_current {
            get {
                return ResourceManager.GetString("MergeProjectControl__Select_a_project_to_be_merged_into_your_current", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Cancel_this_operation {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Cancel_this_operation", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Define_the_resulting_quotation_boundaries〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Define_the_resulting_quotation_boundaries〳Colon〵", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Expand_boundary_of_target_quotation {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Expand_boundary_of_target_quotation", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Merge_〳0〵_quotations_into_〳1〵 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Merge_〳0〵_quotations_into_〳1〵", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Merge_Quotation {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Merge_Quotation", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Merge_quotation_〳0〵_into_〳1〵 {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Merge_quotation_〳0〵_into_〳1〵", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Preserve_boundary_of_merge_target {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Preserve_boundary_of_merge_target", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Result〳Colon〵_combined_boundaries_of_source_and_target_quotations {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Result〳Colon〵_combined_boundaries_of_source_and_target_quotations", resourceCulture);
            }
        }

        public static string MergeQuotationOptionDialog__Select_one_quotation_into_which_to_merge_the_remaining {
            get {
                return ResourceManager.GetString("MergeQuotationOptionDialog__Select_one_quotation_into_which_to_merge_the_remaining", resourceCulture);
            }
        }

        public static string MergeResultHelper__Category_Code {
            get {
                return ResourceManager.GetString("MergeResultHelper__Category_Code", resourceCulture);
            }
        }

        public static string MergeResultHelper__Code_Type {
            get {
                return ResourceManager.GetString("MergeResultHelper__Code_Type", resourceCulture);
            }
        }

        public static string MergeResultHelper__Contained_in {
            get {
                return ResourceManager.GetString("MergeResultHelper__Contained_in", resourceCulture);
            }
        }

        public static string MergeResultHelper__Foreground_Color {
            get {
                return ResourceManager.GetString("MergeResultHelper__Foreground_Color", resourceCulture);
            }
        }

        public static string MergeResultHelper__Layout_Extent {
            get {
                return ResourceManager.GetString("MergeResultHelper__Layout_Extent", resourceCulture);
            }
        }

        public static string MergeResultHelper__Layout_Order {
            get {
                return ResourceManager.GetString("MergeResultHelper__Layout_Order", resourceCulture);
            }
        }

        public static string MergeResultHelper__Layout_Position {
            get {
                return ResourceManager.GetString("MergeResultHelper__Layout_Position", resourceCulture);
            }
        }

        public static string MergeResultHelper__List_Type {
            get {
                return ResourceManager.GetString("MergeResultHelper__List_Type", resourceCulture);
            }
        }

        public static string MergeResultHelper__Query_Term {
            get {
                return ResourceManager.GetString("MergeResultHelper__Query_Term", resourceCulture);
            }
        }

        public static string MergeResultHelper__Relation_Category {
            get {
                return ResourceManager.GetString("MergeResultHelper__Relation_Category", resourceCulture);
            }
        }

        public static string MergeResultHelper__Same_Name {
            get {
                return ResourceManager.GetString("MergeResultHelper__Same_Name", resourceCulture);
            }
        }

        public static string MergeResultHelper__Subcode {
            get {
                return ResourceManager.GetString("MergeResultHelper__Subcode", resourceCulture);
            }
        }

        public static string MergeResultHelper__Synchronization_Points {
            get {
                return ResourceManager.GetString("MergeResultHelper__Synchronization_Points", resourceCulture);
            }
        }

        public static string MergeResultHelper__Variable {
            get {
                return ResourceManager.GetString("MergeResultHelper__Variable", resourceCulture);
            }
        }

        public static string MergeResultHelper__Variable_Value {
            get {
                return ResourceManager.GetString("MergeResultHelper__Variable_Value", resourceCulture);
            }
        }

        public static string MergeResultHTMLGenerator__Added {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Added", resourceCulture);
            }
        }

        public static string MergeResultHTMLGenerator__Added〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Added〳Colon〵", resourceCulture);
            }
        }

        public static string MergeResultHTMLGenerator__Added〳Colon〵_〳0〵_entities {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Added〳Colon〵_〳0〵_entities", resourceCulture);
            }
        }

        public static string MergeResultHTMLGenerator__Edited_Document {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Edited_Document", resourceCulture);
            }
        }

        public static string MergeResultHTMLGenerator__Edited_Documents {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Edited_Documents", resourceCulture);
            }
        }

        public static string MergeResultHTMLGenerator__Import_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Import_Project〳Colon〵", resourceCulture);
            }
        }
    }
}
