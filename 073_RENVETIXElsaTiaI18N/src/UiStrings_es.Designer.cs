namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   Una clase de recurso fuertemente tipado, para buscar cadenas traducidas.
    /// </summary>
    // StronglyTypedResourceBuilder generó automáticamente esta clase
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class UiStrings_es {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_es() {
        }
        
        /// <summary>
        ///   Devuelve la instancia de ResourceManager almacenada en caché utilizada por esta clase.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.I18N.UiStrings_es", typeof(UiStrings_es).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Reemplaza la propiedad CurrentUICulture del subproceso actual para todas las
        ///   búsquedas de recursos mediante esta clase de recurso fuertemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AboutAtlasControl__Warning〳Colon〵_ElsaTia_is_protected_by_copyright_law〳Period〵_Unauthorized_reproduction {
            get {
                return ResourceManager.GetString("AboutAtlasControl__Warning〳Colon〵_ElsaTia_is_protected_by_copyright_law〳Period〵_Unauthorized_reproduction", resourceCulture);
            }
        }

        public static string AbstractProjectListControl__Cannot_download_a_project_which_is_already_open_on {
            get {
                return ResourceManager.GetString("AbstractProjectListControl__Cannot_download_a_project_which_is_already_open_on", resourceCulture);
            }
        }

        public static string AbstractProjectListControl__The_project_cannot_be_duplicated_because_it_has_unsaved {
            get {
                return ResourceManager.GetString("AbstractProjectListControl__The_project_cannot_be_duplicated_because_it_has_unsaved", resourceCulture);
            }
        }

        public static string AbstractProjectListControl__The_project_cannot_be_renamed_because_it_has_unsaved {
            get {
                return ResourceManager.GetString("AbstractProjectListControl__The_project_cannot_be_renamed_because_it_has_unsaved", resourceCulture);
            }
        }

        public static string AbstractProjectListControl__The_project_cannot_be_shared_because_it_has_unsaved {
            get {
                return ResourceManager.GetString("AbstractProjectListControl__The_project_cannot_be_shared_because_it_has_unsaved", resourceCulture);
            }
        }

        public static string AbstractProjectListControl__The_project_cannot_be_uploaded_because_it_has_unsaved {
            get {
                return ResourceManager.GetString("AbstractProjectListControl__The_project_cannot_be_uploaded_because_it_has_unsaved", resourceCulture);
            }
        }

        public static string ActionPageView__Choose_an_action〳Colon〵 {
            get {
                return ResourceManager.GetString("ActionPageView__Choose_an_action〳Colon〵", resourceCulture);
            }
        }

        public static string ActionPageView__Move_the_library_to_a_different_location {
            get {
                return ResourceManager.GetString("ActionPageView__Move_the_library_to_a_different_location", resourceCulture);
            }
        }

        public static string ActionsCollection_ActionHolder__Perform_Drag_Drop {
            get {
                return ResourceManager.GetString("ActionsCollection_ActionHolder__Perform_Drag_Drop", resourceCulture);
            }
        }

        public static string AddCode__Add_some_code_groups_to_the_code_list {
            get {
                return ResourceManager.GetString("AddCode__Add_some_code_groups_to_the_code_list", resourceCulture);
            }
        }

        public static string AddCode__All_available_code_groups_are_already_included {
            get {
                return ResourceManager.GetString("AddCode__All_available_code_groups_are_already_included", resourceCulture);
            }
        }

        public static string AddCodeAction__Cannot_add_codes_to_subcodes {
            get {
                return ResourceManager.GetString("AddCodeAction__Cannot_add_codes_to_subcodes", resourceCulture);
            }
        }

        public static string AddDocumentControl__Zero_or_multiple_documents_selected {
            get {
                return ResourceManager.GetString("AddDocumentControl__Zero_or_multiple_documents_selected", resourceCulture);
            }
        }

        public static string AddDocumentsToDocumentGroupAction__The_document_is_already_in_the_document_group〳Period〵 {
            get {
                return ResourceManager.GetString("AddDocumentsToDocumentGroupAction__The_document_is_already_in_the_document_group〳Period〵", resourceCulture);
            }
        }

        public static string AddMemosToMemoGroupAction__The_memo_is_already_in_the_memo_group〳Period〵 {
            get {
                return ResourceManager.GetString("AddMemosToMemoGroupAction__The_memo_is_already_in_the_memo_group〳Period〵", resourceCulture);
            }
        }

        public static string AddNetworkViewsToNetworkViewGroupAction__The_network_is_already_in_the_network_group〳Period〵 {
            get {
                return ResourceManager.GetString("AddNetworkViewsToNetworkViewGroupAction__The_network_is_already_in_the_network_group〳Period〵", resourceCulture);
            }
        }

        public static string AddNodesToNetworkViewAction__The_entity_is_already_in_the_network〳Period〵 {
            get {
                return ResourceManager.GetString("AddNodesToNetworkViewAction__The_entity_is_already_in_the_network〳Period〵", resourceCulture);
            }
        }

        public static string AddNodeVM__Type〳Colon〵 {
            get {
                return ResourceManager.GetString("AddNodeVM__Type〳Colon〵", resourceCulture);
            }
        }

        public static string AddQuotationControl__Zero_or_multiple_quotations_selected {
            get {
                return ResourceManager.GetString("AddQuotationControl__Zero_or_multiple_quotations_selected", resourceCulture);
            }
        }

        public static string AddTagsToTagGroupAction_GroupInSmartTagError__The_group_〳QuotOpen〵〳1〵〳QuotClose〵_is_a_query_element_stored_in {
            get {
                return ResourceManager.GetString("AddTagsToTagGroupAction_GroupInSmartTagError__The_group_〳QuotOpen〵〳1〵〳QuotClose〵_is_a_query_element_stored_in", resourceCulture);
            }
        }

        public static string AddToClaudeDesktopResultDialog__Continue_installation_by_adding_it_to_Claude_Desktop_as {
            get {
                return ResourceManager.GetString("AddToClaudeDesktopResultDialog__Continue_installation_by_adding_it_to_Claude_Desktop_as", resourceCulture);
            }
        }

        public static string AIHelper__AI_Features_Disabled {
            get {
                return ResourceManager.GetString("AIHelper__AI_Features_Disabled", resourceCulture);
            }
        }

        public static string AIHelper__Your_AI_usage_limit_has_been_reached〳Period〵_Please_contact {
            get {
                return ResourceManager.GetString("AIHelper__Your_AI_usage_limit_has_been_reached〳Period〵_Please_contact", resourceCulture);
            }
        }

        public static string AllEntitiesAlreadyLinkedWarning__All_sources_are_already_linked_to_the_target〳Period〵 {
            get {
                return ResourceManager.GetString("AllEntitiesAlreadyLinkedWarning__All_sources_are_already_linked_to_the_target〳Period〵", resourceCulture);
            }
        }

        public static string AllQuotationsLinkedValidationError__All_sources_are_linked_to_the_target〳Period〵 {
            get {
                return ResourceManager.GetString("AllQuotationsLinkedValidationError__All_sources_are_linked_to_the_target〳Period〵", resourceCulture);
            }
        }

        public static string AllRelationTypesInUseValidationError__All_selected_relations_are_used_in_links〳Period〵 {
            get {
                return ResourceManager.GetString("AllRelationTypesInUseValidationError__All_selected_relations_are_used_in_links〳Period〵", resourceCulture);
            }
        }

        public static string AlreadyCurrentUserWarning__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_the_current_user〳Period〵 {
            get {
                return ResourceManager.GetString("AlreadyCurrentUserWarning__The_user_〳QuotOpen〵〳0〵〳QuotClose〵_is_already_the_current_user〳Period〵", resourceCulture);
            }
        }

        public static string AlreadyLockedByAnotherUserError__The_ElsaTia_library_cannot_be_locked_for_exclusive_use {
            get {
                return ResourceManager.GetString("AlreadyLockedByAnotherUserError__The_ElsaTia_library_cannot_be_locked_for_exclusive_use", resourceCulture);
            }
        }

        public static string AlreadyLockedByAnotherUserWarning__The_ElsaTia_library_has_been_locked_by_user_〳0〵 {
            get {
                return ResourceManager.GetString("AlreadyLockedByAnotherUserWarning__The_ElsaTia_library_has_been_locked_by_user_〳0〵", resourceCulture);
            }
        }

        public static string AlreadyUnlockedByAnotherUserWarning__The_ElsaTia_library_has_been_locked_by_user_〳0〵 {
            get {
                return ResourceManager.GetString("AlreadyUnlockedByAnotherUserWarning__The_ElsaTia_library_has_been_locked_by_user_〳0〵", resourceCulture);
            }
        }

        public static string App__ElsaTia_has_detected_a_potentially_corrupt_installation〳Period〵〳Newline〵〳Newline〵This_can_happen {
            get {
                return ResourceManager.GetString("App__ElsaTia_has_detected_a_potentially_corrupt_installation〳Period〵〳Newline〵〳Newline〵This_can_happen", resourceCulture);
            }
        }

        public static string App__Corrupt_ElsaTia_Installation {
            get {
                return ResourceManager.GetString("App__Corrupt_ElsaTia_Installation", resourceCulture);
            }
        }

        public static string App__Startup_Problem〳Newline〵〳Newline〵ElsaTia_could_not_start〳Period〵_Please_check_for_conflicts {
            get {
                return ResourceManager.GetString("App__Startup_Problem〳Newline〵〳Newline〵ElsaTia_could_not_start〳Period〵_Please_check_for_conflicts", resourceCulture);
            }
        }

        public static string AppendArityError__Appending_arguments_is_not_permitted〳Period〵 {
            get {
                return ResourceManager.GetString("AppendArityError__Appending_arguments_is_not_permitted〳Period〵", resourceCulture);
            }
        }

        public static string AppendToComplementError__Arguments_cannot_be_appended_to_NOT_terms〳Period〵 {
            get {
                return ResourceManager.GetString("AppendToComplementError__Arguments_cannot_be_appended_to_NOT_terms〳Period〵", resourceCulture);
            }
        }

        public static string AppendToRootError__Arguments_cannot_be_appended_to_the_root_term〳Period〵 {
            get {
                return ResourceManager.GetString("AppendToRootError__Arguments_cannot_be_appended_to_the_root_term〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__About {
            get {
                return ResourceManager.GetString("ApplicationPreferences__About", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Add_to_Claude_Desktop〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Add_to_Claude_Desktop〳Ellipsis〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Add_to_LM_Studio {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Add_to_LM_Studio", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Adds_the_ElsaTia_MCP_server_to_LM_Studio {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Adds_the_ElsaTia_MCP_server_to_LM_Studio", resourceCulture);
            }
        }

        public static string ApplicationPreferences__AI_Features {
            get {
                return ResourceManager.GetString("ApplicationPreferences__AI_Features", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Always {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Always", resourceCulture);
            }
        }

        public static string ApplicationPreferences__An_error_occurred {
            get {
                return ResourceManager.GetString("ApplicationPreferences__An_error_occurred", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Analyzing_Text_Documents_in_Library {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Analyzing_Text_Documents_in_Library", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Application_Options_and_Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Application_Options_and_Preferences", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Application〳Newline〵Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Application〳Newline〵Preferences", resourceCulture);
            }
        }

        public static string ApplicationPreferences__ElsaTia_Default_File_Location {
            get {
                return ResourceManager.GetString("ApplicationPreferences__ElsaTia_Default_File_Location", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_create_new_quotation_on_selection {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_create_new_quotation_on_selection", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Code_Co〳Hyphen〵Occurence_Explorer_in_the_navigation {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Code_Co〳Hyphen〵Occurence_Explorer_in_the_navigation", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Code_Manager〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Code_Manager〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Codes_List_in_the_navigation_area〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Codes_List_in_the_navigation_area〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Document_Manager〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Document_Manager〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Documents_List_in_the_navigation_area〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Documents_List_in_the_navigation_area〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Link_Manager〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Link_Manager〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Memo_Manager〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Memo_Manager〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Memos_List_in_the_navigation_area〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Memos_List_in_the_navigation_area〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Network_Manager〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Network_Manager〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Networks_List_in_the_navigation_area〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Networks_List_in_the_navigation_area〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Project_Explorer_in_the_navigation_area〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Project_Explorer_in_the_navigation_area〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Quotation_Manager〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Quotation_Manager〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Automatically_launch_the_Quotations_List_in_the_navigation_area〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Automatically_launch_the_Quotations_List_in_the_navigation_area〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Autopreview_audio_documents {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Autopreview_audio_documents", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Autopreview_audio_hyperlinks {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Autopreview_audio_hyperlinks", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Autopreview_audio_quotations {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Autopreview_audio_quotations", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Autopreview_video_documents {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Autopreview_video_documents", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Autopreview_video_hyperlinks {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Autopreview_video_hyperlinks", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Autopreview_video_quotations {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Autopreview_video_quotations", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Choose_a_location_for_user_data_like_Excel_exports {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Choose_a_location_for_user_data_like_Excel_exports", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Choose_New_File_Location {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Choose_New_File_Location", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Choose_new_Text_Analysis_directory {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Choose_new_Text_Analysis_directory", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Choose_the_color_theme_in_which_to_display_the {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Choose_the_color_theme_in_which_to_display_the", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Choose_the_zoom_level_for_the_entire_application〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Choose_the_zoom_level_for_the_entire_application〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Code_Co〳Hyphen〵occurrence_Analysis {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Code_Co〳Hyphen〵occurrence_Analysis", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Code〳Hyphen〵Document_Analysis {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Code〳Hyphen〵Document_Analysis", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Color_Theme {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Color_Theme", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Compact {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Compact", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Connect_compatible_AI_apps_like_Claude_Desktop_or_LM {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Connect_compatible_AI_apps_like_Claude_Desktop_or_LM", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Continue_working_and_restart_later {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Continue_working_and_restart_later", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Copies_a_JSON_snippet_with_the_server_address_and {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Copies_a_JSON_snippet_with_the_server_address_and", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Copy_Configuration {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Copy_Configuration", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Copy_MCP_server_configuration_to_clipboard {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Copy_MCP_server_configuration_to_clipboard", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Current_version〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Current_version〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Dark {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Dark", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Display_Language_Changed_to_〳0〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Display_Language_Changed_to_〳0〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Display_Options {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Display_Options", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Docked", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Done {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Done", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Download_or_remove_large_models_for_named_entity_recognition {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Download_or_remove_large_models_for_named_entity_recognition", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Download_or_remove_models {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Download_or_remove_models", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_AI_Features {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_AI_Features", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_AI_Features_to_leverage_ElsaTia〳SglQuotClose〵s_OpenAI〳Hyphen〵powered_tools_to {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_AI_Features_to_leverage_ElsaTia〳SglQuotClose〵s_OpenAI〳Hyphen〵powered_tools_to", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_automatic_audio_document_previews〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_automatic_audio_document_previews〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_automatic_audio_hyperlink_previews〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_automatic_audio_hyperlink_previews〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_automatic_audio_quotation_previews〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_automatic_audio_quotation_previews〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_automatic_video_document_previews〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_automatic_video_document_previews〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_automatic_video_hyperlink_previews〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_automatic_video_hyperlink_previews〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_automatic_video_quotation_previews〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_automatic_video_quotation_previews〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Enable_MCP_Server {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Enable_MCP_Server", resourceCulture);
            }
        }

        public static string ApplicationPreferences__File_Location〳Colon〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__File_Location〳Colon〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__File_names_in_Windows_are_limited_to_254_characters〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__File_names_in_Windows_are_limited_to_254_characters〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__File_names_in_Windows_are_limited_to_254_characters〳Period〵_Your {
            get {
                return ResourceManager.GetString("ApplicationPreferences__File_names_in_Windows_are_limited_to_254_characters〳Period〵_Your", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Floating {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Floating", resourceCulture);
            }
        }

        public static string ApplicationPreferences__General_Preferences_for_All_Projects {
            get {
                return ResourceManager.GetString("ApplicationPreferences__General_Preferences_for_All_Projects", resourceCulture);
            }
        }

        public static string ApplicationPreferences__If_this_option_is_disabled〳Comma〵_the_default_size_and {
            get {
                return ResourceManager.GetString("ApplicationPreferences__If_this_option_is_disabled〳Comma〵_the_default_size_and", resourceCulture);
            }
        }

        public static string ApplicationPreferences__If_you_enable_this_option〳Comma〵_after_you_make_a {
            get {
                return ResourceManager.GetString("ApplicationPreferences__If_you_enable_this_option〳Comma〵_after_you_make_a", resourceCulture);
            }
        }

        public static string ApplicationPreferences__If_you_enable_this_option〳Comma〵_after_you_make_a_selection {
            get {
                return ResourceManager.GetString("ApplicationPreferences__If_you_enable_this_option〳Comma〵_after_you_make_a_selection", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Install_MCP_Bundle {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Install_MCP_Bundle", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Inter_Coder_Agreement {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Inter_Coder_Agreement", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Issue_a_new_MCP_server_access_token {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Issue_a_new_MCP_server_access_token", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Issues_a_new_access_token_for_the_MCP_server〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Issues_a_new_access_token_for_the_MCP_server〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Learn_More {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Learn_More", resourceCulture);
            }
        }

        public static string ApplicationPreferences__License_and_Version_Information {
            get {
                return ResourceManager.GetString("ApplicationPreferences__License_and_Version_Information", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Light {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Light", resourceCulture);
            }
        }

        public static string ApplicationPreferences__List_Spacing {
            get {
                return ResourceManager.GetString("ApplicationPreferences__List_Spacing", resourceCulture);
            }
        }

        public static string ApplicationPreferences__MCP_Server {
            get {
                return ResourceManager.GetString("ApplicationPreferences__MCP_Server", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Media_Playback {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Media_Playback", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Multimedia {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Multimedia", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Never {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Never", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Open_managers_as_follows〳Colon〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Open_managers_as_follows〳Colon〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Open_other_tools_as_follows〳Colon〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Open_other_tools_as_follows〳Colon〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Opens_LM_Studio_and_connects_it_to_the_ElsaTia {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Opens_LM_Studio_and_connects_it_to_the_ElsaTia", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Options_and_Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Options_and_Preferences", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Port {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Port", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Privacy {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Privacy", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Project〳Newline〵Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Project〳Newline〵Preferences", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Provide_the_MCP_bundle_〳ParenOpen〵〳Period〵mcpb〳ParenClose〵_in_Windows_Explorer {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Provide_the_MCP_bundle_〳ParenOpen〵〳Period〵mcpb〳ParenClose〵_in_Windows_Explorer", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Redundant_Codings_Analyzer {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Redundant_Codings_Analyzer", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Remember_the_size_and_position_of_the_project_window {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Remember_the_size_and_position_of_the_project_window", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Renew_access_token {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Renew_access_token", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Reset_all_application_and_project_preferences_to_their_default {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Reset_all_application_and_project_preferences_to_their_default", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Reset_to_the_default_file_location〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Reset_to_the_default_file_location〳Period〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences__Restore_the_options_and_preferences_for_the_application_and {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Restore_the_options_and_preferences_for_the_application_and", resourceCulture);
            }
        }
    }
}
