namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_zh {
        
        public static string NetworkViewEditor__Show_Memo_Preview {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Memo_Preview", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Mini_Map {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Mini_Map", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Network_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Network_Comments", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Quotation_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Quotation_Comments", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Quotation_Preview {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Quotation_Preview", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Straight_Routing {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Straight_Routing", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor_constructor_should_is_as__Close_〳QuotOpen〵Add_Nodes〳QuotClose〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor_constructor_should_is_as__Close_〳QuotOpen〵Add_Nodes〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor_constructor_should_is_as__Closing_Network {
            get {
                return ResourceManager.GetString("NetworkViewEditor_constructor_should_is_as__Closing_Network", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor_constructor_should_is_as__Link_Options {
            get {
                return ResourceManager.GetString("NetworkViewEditor_constructor_should_is_as__Link_Options", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor_constructor_should_is_as__This_network_has_not_been_saved〳Period〵_Do_you_want {
            get {
                return ResourceManager.GetString("NetworkViewEditor_constructor_should_is_as__This_network_has_not_been_saved〳Period〵_Do_you_want", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor_constructor_should_is_as__View_and_edit_advanced_link_options〳Period〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor_constructor_should_is_as__View_and_edit_advanced_link_options〳Period〵", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupContextMenu__Duplicate_Selected_Network_Groups {
            get {
                return ResourceManager.GetString("NetworkViewGroupContextMenu__Duplicate_Selected_Network_Groups", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupContextMenu__Selected_Network_Groups_Duplicated {
            get {
                return ResourceManager.GetString("NetworkViewGroupContextMenu__Selected_Network_Groups_Duplicated", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__〳0〵_network_groups {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__〳0〵_network_groups", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__〳0〵_networks_in_group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__〳0〵_networks_in_group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Add_Networks_to_Network_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Add_Networks_to_Network_Group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Adding_Network_to_Network_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Adding_Network_to_Network_Group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Adding_Networks_to_Network_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Adding_Networks_to_Network_Group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Click_on_the_New_Group_button_in_the_Network {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Click_on_the_New_Group_button_in_the_Network", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Network_Added_to_Network_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Network_Added_to_Network_Group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Network_Group_Duplicated {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Network_Group_Duplicated", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Network_Group_Report {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Network_Group_Report", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Network_Groups_Excel_Export {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Network_Groups_Excel_Export", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Networks_Added_to_Network_Group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Networks_Added_to_Network_Group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Networks_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Networks_in_group〳Colon〵", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Networks_not_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Networks_not_in_group〳Colon〵", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__No_networks_in_group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__No_networks_in_group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__No_networks_outside_group {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__No_networks_outside_group", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Number_of_Network_Groups {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Number_of_Network_Groups", resourceCulture);
            }
        }
        
        public static string NetworkViewGroupsManager__Select_a_network_view_group_to_show_its_comment {
            get {
                return ResourceManager.GetString("NetworkViewGroupsManager__Select_a_network_view_group_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string NetworkViewNodeList__Pos {
            get {
                return ResourceManager.GetString("NetworkViewNodeList__Pos", resourceCulture);
            }
        }
        
        public static string NetworkViewNodeList__Search_Nodes {
            get {
                return ResourceManager.GetString("NetworkViewNodeList__Search_Nodes", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__〳0〵_filtered_networks {
            get {
                return ResourceManager.GetString("NetworkViewsManager__〳0〵_filtered_networks", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__〳0〵_networks {
            get {
                return ResourceManager.GetString("NetworkViewsManager__〳0〵_networks", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Click_on_the_Create_Network_button_in_the_Networks {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Click_on_the_Create_Network_button_in_the_Networks", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Drag_networks_here_to_create_a_group {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Drag_networks_here_to_create_a_group", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Filtered_networks {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Filtered_networks", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Network_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Network_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        public static string NetworkViewsManager__Network_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in {
            get {
                return ResourceManager.GetString("NetworkViewsManager__Network_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__All_Networks {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__All_Networks", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Network_Report {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Network_Report", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Networks_Duplicated {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Networks_Duplicated", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Networks_Excel_Export {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Networks_Excel_Export", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Networks〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Networks〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_created_or_modified_today {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_modified_this_week {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_modified_this_week", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_not_modified_this_week {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_with_comments {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_with_comments", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__Show_networks_without_comments {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__Show_networks_without_comments", resourceCulture);
            }
        }
        
        public static string NewProjectControl__Create_New_Project {
            get {
                return ResourceManager.GetString("NewProjectControl__Create_New_Project", resourceCulture);
            }
        }
        
        public static string NewsFeedWindow__What〳SglQuotClose〵s_new_in_ElsaTia {
            get {
                return ResourceManager.GetString("NewsFeedWindow__What〳SglQuotClose〵s_new_in_ElsaTia", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__A_wonderful_list_of_〳0〵_nodes〳Exclamation〵 {
            get {
                return ResourceManager.GetString("NodeListViewModel__A_wonderful_list_of_〳0〵_nodes〳Exclamation〵", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__A_wonderful_list_of_nodes〳Exclamation〵 {
            get {
                return ResourceManager.GetString("NodeListViewModel__A_wonderful_list_of_nodes〳Exclamation〵", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__Changed〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("NodeListViewModel__Changed〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__Some_text〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("NodeListViewModel__Some_text〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string NodeVM__Test_Node {
            get {
                return ResourceManager.GetString("NodeVM__Test_Node", resourceCulture);
            }
        }
        
        public static string NoHyperLinkRelationValidationError__No_relation_is_provided〳Period〵 {
            get {
                return ResourceManager.GetString("NoHyperLinkRelationValidationError__No_relation_is_provided〳Period〵", resourceCulture);
            }
        }
        
        public static string NoHyperLinkSourceValidationError__No_quotation_specified_as_a_hyperlink_source〳Period〵 {
            get {
                return ResourceManager.GetString("NoHyperLinkSourceValidationError__No_quotation_specified_as_a_hyperlink_source〳Period〵", resourceCulture);
            }
        }
        
        public static string NoHyperLinkTargetValidationError__No_quotation_specified_as_hyperlink_target〳Period〵 {
            get {
                return ResourceManager.GetString("NoHyperLinkTargetValidationError__No_quotation_specified_as_hyperlink_target〳Period〵", resourceCulture);
            }
        }
        
        public static string NotAnExplicitGroupError__Entities_cannot_be_added_to_or_removed_from_a {
            get {
                return ResourceManager.GetString("NotAnExplicitGroupError__Entities_cannot_be_added_to_or_removed_from_a", resourceCulture);
            }
        }
        
        public static string NotASpreadsheetFile__The_import_file_〳0〵_does_not_contain_a_valid {
            get {
                return ResourceManager.GetString("NotASpreadsheetFile__The_import_file_〳0〵_does_not_contain_a_valid", resourceCulture);
            }
        }
        
        public static string NotASpreadsheetFile_ExecutionError__Failed_to_import_〳0〵_〳Period〵〳Newline〵Reason〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("NotASpreadsheetFile_ExecutionError__Failed_to_import_〳0〵_〳Period〵_〳Newline〵Reason〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string NotASpreadsheetFile_ExecutionError_ImportCodesAction__Create_Code_Group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("NotASpreadsheetFile_ExecutionError_ImportCodesAction__Create_Code_Group〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string NotASpreadsheetFile_ExecutionError_ImportCodesAction__Create_Code〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("NotASpreadsheetFile_ExecutionError_ImportCodesAction__Create_Code〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string NotASpreadsheetFile_ExecutionError_ImportCodesAction__Read_Codes_and_Groups {
            get {
                return ResourceManager.GetString("NotASpreadsheetFile_ExecutionError_ImportCodesAction__Read_Codes_and_Groups", resourceCulture);
            }
        }
        
        public static string NotebookViewModel__Load_Evernote_Notes {
            get {
                return ResourceManager.GetString("NotebookViewModel__Load_Evernote_Notes", resourceCulture);
            }
        }
        
        public static string NotEnoughSpaceOnTargetValidationError__Not_enough_space_on〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵_〳EnDash〵_required〳Colon〵_〳1〵_〳EnDash〵 {
            get {
                return ResourceManager.GetString("NotEnoughSpaceOnTargetValidationError__Not_enough_space_on〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵_〳EnDash〵_required〳Colon〵_〳1〵_〳EnDash〵", resourceCulture);
            }
        }
        
        public static string NoTextValidationResultError__None_of_the_selected_codes_refers_to_a_quotation {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__None_of_the_selected_codes_refers_to_a_quotation", resourceCulture);
            }
        }
        
        public static string NoTextValidationResultError__None_of_the_selected_codes_refers_to_a_quotation_in {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__None_of_the_selected_codes_refers_to_a_quotation_in", resourceCulture);
            }
        }
        
        public static string NoTextValidationResultError__None_of_the_selected_documents_is_a_text_or {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__None_of_the_selected_documents_is_a_text_or", resourceCulture);
            }
        }
        
        public static string NoTextValidationResultError__None_of_the_selected_entities_refers_to_text_content〳Period〵 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__None_of_the_selected_entities_refers_to_text_content〳Period〵", resourceCulture);
            }
        }
        
        public static string NoTextValidationResultError__None_of_the_selected_quotations_belongs_to_a_text {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__None_of_the_selected_quotations_belongs_to_a_text", resourceCulture);
            }
        }
        
        public static string NoTextValidationResultError__The_list_is_empty〳Period〵 {
            get {
                return ResourceManager.GetString("NoTextValidationResultError__The_list_is_empty〳Period〵", resourceCulture);
            }
        }
        
        public static string NothingToLinkError__No_items_for_linking {
            get {
                return ResourceManager.GetString("NothingToLinkError__No_items_for_linking", resourceCulture);
            }
        }
        
        public static string NotTextDocumentError__This_is_not_a_text_document〳Period〵_Only_text_documents {
            get {
                return ResourceManager.GetString("NotTextDocumentError__This_is_not_a_text_document〳Period〵_Only_text_documents", resourceCulture);
            }
        }
        
        public static string NoVariableValueError__No_value_given_for_code_〳Apos〵〳0〵〳Apos〵〳Period〵 {
            get {
                return ResourceManager.GetString("NoVariableValueError__No_value_given_for_code_〳Apos〵〳0〵〳Apos〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__Coding_Removed {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__Coding_Removed", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__Codings_Removed {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__Codings_Removed", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__Please_wait〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__Please_wait〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__Removing_Coding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__Removing_Coding", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__Removing_Codings {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__Removing_Codings", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__Unlinked {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__Unlinked", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__Unlinking {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__Unlinking", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__Next_Level {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__Next_Level", resourceCulture);
            }
        }
        
        public static string OfflineError__This_computer_has_no_internet_access〳Period〵 {
            get {
                return ResourceManager.GetString("OfflineError__This_computer_has_no_internet_access〳Period〵", resourceCulture);
            }
        }
        
        public static string OpenAIToolConfiguration__Estimating_duration {
            get {
                return ResourceManager.GetString("OpenAIToolConfiguration__Estimating_duration", resourceCulture);
            }
        }
        
        public static string OpenAIToolServiceImplementation__AI_features_not_available {
            get {
                return ResourceManager.GetString("OpenAIToolServiceImplementation__AI_features_not_available", resourceCulture);
            }
        }
        
        public static string OpenAIToolServiceImplementation__This_feature_requires_a_valid_ElsaTia_license〳Period〵_Please_visit {
            get {
                return ResourceManager.GetString("OpenAIToolServiceImplementation__This_feature_requires_a_valid_ElsaTia_license〳Period〵_Please_visit", resourceCulture);
            }
        }
        
        public static string OpenProjectControl__Open_Project {
            get {
                return ResourceManager.GetString("OpenProjectControl__Open_Project", resourceCulture);
            }
        }
        
        public static string OpinionMiningControl__Negative_Opinions {
            get {
                return ResourceManager.GetString("OpinionMiningControl__Negative_Opinions", resourceCulture);
            }
        }
        
        public static string OpinionMiningControl__Please_select_an_option_to_view_matching_affections {
            get {
                return ResourceManager.GetString("OpinionMiningControl__Please_select_an_option_to_view_matching_affections", resourceCulture);
            }
        }
        
        public static string OpinionMiningControl__Positive_Opinions {
            get {
                return ResourceManager.GetString("OpinionMiningControl__Positive_Opinions", resourceCulture);
            }
        }
        
        public static string OpinionMiningControlViewModel__Determine_Opinion_Mining {
            get {
                return ResourceManager.GetString("OpinionMiningControlViewModel__Determine_Opinion_Mining", resourceCulture);
            }
        }
        
        public static string OpinionMiningControlViewModel__Opinion_Mining〳Colon〵 {
            get {
                return ResourceManager.GetString("OpinionMiningControlViewModel__Opinion_Mining〳Colon〵", resourceCulture);
            }
        }
        
        public static string OpinionMiningControlViewModel__Opinion_Mining〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("OpinionMiningControlViewModel__Opinion_Mining〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string OpinionMiningControlViewModel__Sentiment〳Colon〵 {
            get {
                return ResourceManager.GetString("OpinionMiningControlViewModel__Sentiment〳Colon〵", resourceCulture);
            }
        }
        
        public static string OpinionMiningControlViewModel__Sentiment〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("OpinionMiningControlViewModel__Sentiment〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string OpinionMiningItemControl__〳0〵_Matches {
            get {
                return ResourceManager.GetString("OpinionMiningItemControl__〳0〵_Matches", resourceCulture);
            }
        }
        
        public static string OpinionMiningItemListControl__No_positive_or_negative_aspects_could_be_identified〳Period〵 {
            get {
                return ResourceManager.GetString("OpinionMiningItemListControl__No_positive_or_negative_aspects_could_be_identified〳Period〵", resourceCulture);
            }
        }
        
        public static string OpinionMiningProcessor__Determine_Opinion_Mining_Terms {
            get {
                return ResourceManager.GetString("OpinionMiningProcessor__Determine_Opinion_Mining_Terms", resourceCulture);
            }
        }
        
        public static string OpinionMiningProcessor__Read_content {
            get {
                return ResourceManager.GetString("OpinionMiningProcessor__Read_content", resourceCulture);
            }
        }
        
        public static string OwnerList__Search_Owners {
            get {
                return ResourceManager.GetString("OwnerList__Search_Owners", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Current_user_set_to〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Current_user_set_to〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Select_a_user_to_show_its_comment {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Select_a_user_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_created_or_modified_today {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_modified_this_week {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_modified_this_week", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_not_modified_this_week {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_owned_by_user_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_owned_by_user_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_owned_by_user_〳LessThan〵ItemList〳GreaterThan〵_and_〳LessThan〵_ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_owned_by_user_〳LessThan〵ItemList〳GreaterThan〵_and_〳LessThan〵_ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_owned_by_user_〳LessThan〵ItemList〳GreaterThan〵_or_〳LessThan〵_ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_owned_by_user_〳LessThan〵ItemList〳GreaterThan〵_or_〳LessThan〵_ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_with_comments {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_with_comments", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__Show_users_without_comments {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__Show_users_without_comments", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__To_delete_a_user〳Comma〵_first_select_one_or_more {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__To_delete_a_user〳Comma〵_first_select_one_or_more", resourceCulture);
            }
        }
        
        public static string OwnerViewModel_UsersManagerViewModel__User_Removed_from_Project {
            get {
                return ResourceManager.GetString("OwnerViewModel_UsersManagerViewModel__User_Removed_from_Project", resourceCulture);
            }
        }
        
        public static string PackedValue_LocationContextViewModel__Page_〳0〵 {
            get {
                return ResourceManager.GetString("PackedValue_LocationContextViewModel__Page_〳0〵", resourceCulture);
            }
        }
        
        public static string PackedValue_LocationContextViewModel__Page_〳0〵_〳EnDash〵_〳1〵 {
            get {
                return ResourceManager.GetString("PackedValue_LocationContextViewModel__Page_〳0〵_〳EnDash〵_〳1〵", resourceCulture);
            }
        }
        
        public static string PackedValue_LocationContextViewModel__Paragraph_〳0〵 {
            get {
                return ResourceManager.GetString("PackedValue_LocationContextViewModel__Paragraph_〳0〵", resourceCulture);
            }
        }
        
        public static string PackedValue_LocationContextViewModel__Paragraph_〳0〵_〳EnDash〵_〳1〵 {
            get {
                return ResourceManager.GetString("PackedValue_LocationContextViewModel__Paragraph_〳0〵_〳EnDash〵_〳1〵", resourceCulture);
            }
        }
        
        public static string ParentEffectiveTagMismatchError__The_code〳SglQuotClose〵s_parent_does_not_match_the_code〳SglQuotClose〵s_type {
            get {
                return ResourceManager.GetString("ParentEffectiveTagMismatchError__The_code〳SglQuotClose〵s_parent_does_not_match_the_code〳SglQuotClose〵s_type", resourceCulture);
            }
        }
    }
}
