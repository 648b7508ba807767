namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {
        
        public static string DocumentWordCountAction__〳0〵_Documents〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__„0_Documentsīcolonļ_„1", resourceCulture);
            }
        }
        
        public static string DoNothingAuthenticationStrategy__No_action_taken〳Period〵 {
            get {
                return ResourceManager.GetString("DoNothingAuthenticationStrategy__No_action_taken〳Period〵", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__〳0〵〳Colon〵_Downloading_Advanced_Model_〳ParenOpen〵〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__„0_Downloading_Advanced_Model_ParenOpen„1_ParenClose", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Advanced_Model {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Advanced_Model", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Advanced_models_require_at_least_8_GB_of_memory〳Period〵 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Advanced_models_require_at_least_8_GB_of_memory〳Period〵", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Downloading_the_large_〳0〵_Model_failed〳Period〵_Please_check_your {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Downloading_the_large_„0_Model_failedīperiodļ_Please_check_your", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__No_advanced_model_available〳Period〵 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__No_advanced_model_available〳Period〵", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__No_Model_Available {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__No_Model_Available", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Regular_Model {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Regular_Model", resourceCulture);
            }
        }
        
        public static string DownloadModelViewModel__Renaming_the_downloaded_file_to_the_model_file_failed〳Period〵〳Newline〵You {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Renaming_the_downloaded_file_to_the_model_file_failedīperiodļ_Newlineļ_You", resourceCulture);
            }
        }
        
        public static string DuplicateArgumentError__Duplicate_Arguments_Error {
            get {
                return ResourceManager.GetString("DuplicateArgumentError__Duplicate_Arguments_Error", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Align {
            get {
                return ResourceManager.GetString("EditorInputManager__Align", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Bottom {
            get {
                return ResourceManager.GetString("EditorInputManager__Bottom", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Distribute_horizontally {
            get {
                return ResourceManager.GetString("EditorInputManager__Distribute_horizontally", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Distribute_vertically {
            get {
                return ResourceManager.GetString("EditorInputManager__Distribute_vertically", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Remove_from_Folder {
            get {
                return ResourceManager.GetString("EditorInputManager__Remove_from_Folder", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Remove_from_Network {
            get {
                return ResourceManager.GetString("EditorInputManager__Remove_from_Network", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Remove_from_Parent {
            get {
                return ResourceManager.GetString("EditorInputManager__Remove_from_Parent", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Show_Comments {
            get {
                return ResourceManager.GetString("EditorInputManager__Show_Comments", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Show_Preview {
            get {
                return ResourceManager.GetString("EditorInputManager__Show_Preview", resourceCulture);
            }
        }
        
        public static string EditorInputManager__Top {
            get {
                return ResourceManager.GetString("EditorInputManager__Top", resourceCulture);
            }
        }
        
        public static string EditorVM__Add_Entities {
            get {
                return ResourceManager.GetString("EditorVM__Add_Entities", resourceCulture);
            }
        }
        
        public static string EditorVM__Change_Code_Color {
            get {
                return ResourceManager.GetString("EditorVM__Change_Code_Color", resourceCulture);
            }
        }
        
        public static string EditorVM__Move_Nodes_to_Background {
            get {
                return ResourceManager.GetString("EditorVM__Move_Nodes_to_Background", resourceCulture);
            }
        }
        
        public static string EditorVM__Open_Ad_Hoc_Network {
            get {
                return ResourceManager.GetString("EditorVM__Open_Ad_Hoc_Network", resourceCulture);
            }
        }
        
        public static string EditorVM__Remove_Code_Color {
            get {
                return ResourceManager.GetString("EditorVM__Remove_Code_Color", resourceCulture);
            }
        }
        
        public static string EditorVM__Remove_Nodes_from_Network {
            get {
                return ResourceManager.GetString("EditorVM__Remove_Nodes_from_Network", resourceCulture);
            }
        }
        
        public static string EditorVM__Reverse_Links {
            get {
                return ResourceManager.GetString("EditorVM__Reverse_Links", resourceCulture);
            }
        }
        
        public static string EditorVM__Something_went_wrong〳Period〵_Please_check_your_printer_and_try {
            get {
                return ResourceManager.GetString("EditorVM__Something_went_wrong〳Period〵_Please_check_your_printer_and_try", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Add_Co〳Hyphen〵Occurring_Codes〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Add_CoģOccurring_Codesīellipsisļ", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Add_Neighbors〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Add_Neighbors〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Add_New_Codes_to_Network {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Add_New_Codes_to_Network", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Adding_Neighbors〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Adding_Neighbors〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Canceled_〳QuotOpen〵Add_Neighbors〳QuotClose〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Canceled_„QuotOpenļAdd_Neighborsæquotī", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Network_Groups_Deleted {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Network_Groups_Deleted", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__No_Neighbors_Added {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__No_Neighbors_Added", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Saving_Network〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Saving_Network〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters__Searching_Neighborhood〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Searching_Neighborhood〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string EditorVM_CreateLinksCommandParameters_MergeTagsCommandParameter_ChangeRelationTypeCommandParameters__Adding_new_group_node {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters_MergeTagsCommandParameter_ChangeRelationTypeCommandParameters__Adding_new_group_node", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__Ensure_you_use_the_same_address_as_the_one {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Ensure_you_use_the_same_address_as_the_one", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__Optional〳Colon〵_Supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Optionalīcolonļ_Supply_your_eģmail_address_for_followģupīperiodļ", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address_if_you_would_like {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address_if_you_would_like", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address〳Period〵 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Please_provide_your_eģmail_addressīperiodļ", resourceCulture);
            }
        }
        
        public static string EmailPrompterForSupportRequests__Please_supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Please_supply_your_eģmail_address_for_followģupīperiodļ", resourceCulture);
            }
        }
        
        public static string EmptyLocationValidationError__No_quotations_provided_for_empty_locations {
            get {
                return ResourceManager.GetString("EmptyLocationValidationError__No_quotations_provided_for_empty_locations", resourceCulture);
            }
        }
        
        public static string EmptyProjectLibraryWarning__The_database_file_is_empty {
            get {
                return ResourceManager.GetString("EmptyProjectLibraryWarning__The_database_file_is_empty", resourceCulture);
            }
        }
        
        public static string EnableDisableAIFeatureDialog__Get_25〳Percent〵_Off {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__Get_25〳Percent〵_Off", resourceCulture);
            }
        }
        
        public static string EnableDisableAIFeatureDialog__https {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__https", resourceCulture);
            }
        }
        
        public static string EnableDisableAIFeatureDialog__Please_note_that_the_AI_features_have_been_disabled {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__Please_note_that_the_AI_features_have_been_disabled", resourceCulture);
            }
        }
        
        public static string EnableDisableAIFeatureDialog__When_enabled〳Comma〵_users_can_leverage_ElsaTia〳SglQuotClose〵s_OpenAI〳Hyphen〵powered_tools_to {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__When_enabled_Comma_users_can_leverage_ElsaTia_AposrSglQuotClose_s_OpenAIģpowered_tools_to", resourceCulture);
            }
        }
        
        public static string EnableDisableAIFeatureDialog__You_can_enable_the_AI_features_in_the_options〳Period〵 {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__You_can_enable_the_AI_features_in_the_options〳Period〵", resourceCulture);
            }
        }
        
        public static string EndnoteCheckExistingStep__The_document_〳0〵_cannot_be_opened_for_import_into {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__The_document_〳0〵_cannot_be_opened_for_import_into", resourceCulture);
            }
        }
        
        public static string EndnoteCheckExistingStep__There_is_already_a_document_with_the_same_name {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__There_is_already_a_document_with_the_same_name", resourceCulture);
            }
        }
        
        public static string EndnoteCheckExistingStep__Unable_to_open_the_document_〳0〵_for_import_into {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__Unable_to_open_the_document_〳0〵_for_import_into", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Co〳Hyphen〵authors {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Co〳Hyphen〵authors", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Create_Document_Groups {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Create_Document_Groups", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Document_Name_Format {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Document_Name_Format", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Edition {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Edition", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__First_author {
            get {
                return ResourceManager.GetString("EndnoteImportControl__First_author", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__If_the_full_document_is_not_available〳Comma〵_ElsaTia_can {
            get {
                return ResourceManager.GetString("EndnoteImportControl__If_the_full_document_is_not_available〳Comma〵_ElsaTia_can", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Import_abstract_as_document {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Import_abstract_as_document", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Include_first_author_name {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Include_first_author_name", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Include_publishing_year {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Include_publishing_year", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Issue {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Issue", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Language {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Language", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Periodical {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Periodical", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Publisher {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Publisher", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Select_exported_EndNote_XML_or_BibTeX_file〳Colon〵 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Select_exported_EndNote_XML_or_BibTeX_file〳Colon〵", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Source_〳ParenOpen〵EndNote〳Comma〵_Mendeley〳Comma〵_Zotero〳Comma〵_etc〳Period〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Source_ParenOpenEndNoteīcommaļ_Mendeleyīcommaļ_Zoteroīcommaļ_etcīperiodļ_ParenClose", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Type_〳ParenOpen〵article〳Comma〵_book〳Comma〵_etc〳Period〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Type_ParenOpenarticleīcommaļ_bookīcommaļ_etcīperiodļ_ParenClose", resourceCulture);
            }
        }
        
        public static string EndnoteImportControl__Volume {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Volume", resourceCulture);
            }
        }
        
        public static string EndnoteImportViewModel__BibTeX_Format {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__BibTeX_Format", resourceCulture);
            }
        }
        
        public static string EndnoteImportViewModel__EndNote_XML_Export_File {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__EndNote_XML_Export_File", resourceCulture);
            }
        }
        
        public static string EndnoteImportViewModel__Reference_Manager_Files {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__Reference_Manager_Files", resourceCulture);
            }
        }
        
        public static string EndnoteImportViewModel__Select_EndNote_XML_Export_File {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__Select_EndNote_XML_Export_File", resourceCulture);
            }
        }
        
        public static string EndnoteImportViewModel__Title {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__Title", resourceCulture);
            }
        }
        
        public static string EnsureSystemPrincipalsMigrationPlanService__Checking_built〳Hyphen〵in_users〳Period〵 {
            get {
                return ResourceManager.GetString("EnsureSystemPrincipalsMigrationPlanService__Checking_builtģin_usersīperiodļ", resourceCulture);
            }
        }
        
        public static string EnterPasswordDialog__Password〳Colon〵 {
            get {
                return ResourceManager.GetString("EnterPasswordDialog__Password〳Colon〵", resourceCulture);
            }
        }
        
        public static string EntitiesTreeViewModel__First_Level {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__First_Level", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Code_group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Code_group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Code_groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Code_groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Document_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Document_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Document_Groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Document_Groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Memo_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Memo_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Memo_Groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Memo_Groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Network_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Network_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        
        public static string EntityContextMenu__Network_Groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Network_Groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        
        public static string EntityHasAlreadyVariableValueWarning__The_entity_has_already_been_given_a_variable_value〳Period〵 {
            get {
                return ResourceManager.GetString("EntityHasAlreadyVariableValueWarning__The_entity_has_already_been_given_a_variable_value〳Period〵", resourceCulture);
            }
        }
        
        public static string EntityNameValidator__Project_〳0〵 {
            get {
                return ResourceManager.GetString("EntityNameValidator__Project_〳0〵", resourceCulture);
            }
        }
        
        public static string EntityRecognitionCategory__Organizations {
            get {
                return ResourceManager.GetString("EntityRecognitionCategory__Organizations", resourceCulture);
            }
        }
        
        public static string EntityRecognitionCategory__Persons {
            get {
                return ResourceManager.GetString("EntityRecognitionCategory__Persons", resourceCulture);
            }
        }
        
        public static string EntityRecognitionCategoryView__Entity_Category {
            get {
                return ResourceManager.GetString("EntityRecognitionCategoryView__Entity_Category", resourceCulture);
            }
        }
        
        public static string EntityRecognitionModelList__Matches {
            get {
                return ResourceManager.GetString("EntityRecognitionModelList__Matches", resourceCulture);
            }
        }
        
        public static string EntityRecognitionModelList__Results {
            get {
                return ResourceManager.GetString("EntityRecognitionModelList__Results", resourceCulture);
            }
        }
        
        public static string EntityRecognitionModelList__Suggested_Code {
            get {
                return ResourceManager.GetString("EntityRecognitionModelList__Suggested_Code", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Companies〳Comma〵_agencies〳Comma〵_institutions {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Companies_Comma_agencies_Comma_institutions", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Everything_else {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Everything_else", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Locations_other_than_geopolitical_entities_mountain_ranges〳Comma〵_bodies_of {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Locations_other_than_geopolitical_entities_mountain_ranges〳Comma〵_bodies_of", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Misc {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Misc", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Org {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Org", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__People〳Comma〵_including_fictional {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__People〳Comma〵_including_fictional", resourceCulture);
            }
        }
        
        public static string EntityRecognitionViewModel__Pers {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Pers", resourceCulture);
            }
        }
        
        public static string EvernoteImportHelper__〳0〵_documents_added_to_the_project {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__〳0〵_documents_added_to_the_project", resourceCulture);
            }
        }
        
        public static string EvernoteImportTreeViewModel__Loading {
            get {
                return ResourceManager.GetString("EvernoteImportTreeViewModel__Loading", resourceCulture);
            }
        }
        
        public static string EvernoteSystemError__Access_to_Evernote_server_denied {
            get {
                return ResourceManager.GetString("EvernoteSystemError__Access_to_Evernote_server_denied", resourceCulture);
            }
        }
        
        public static string EvernoteSystemError__ElsaTia_could_not_find_a_valid_authorization_for_your {
            get {
                return ResourceManager.GetString("EvernoteSystemError__ElsaTia_could_not_find_a_valid_authorization_for_your", resourceCulture);
            }
        }
        
        public static string EvernoteSystemError__ElsaTia_is_no_longer_authorized_to_access_your_Evernote {
            get {
                return ResourceManager.GetString("EvernoteSystemError__ElsaTia_is_no_longer_authorized_to_access_your_Evernote", resourceCulture);
            }
        }
        
        public static string EvernoteSystemError__Could_not_connect_to_the_Evernote_server〳Period〵_Please_try {
            get {
                return ResourceManager.GetString("EvernoteSystemError__Could_not_connect_to_the_Evernote_server〳Period〵_Please_try", resourceCulture);
            }
        }
        
        public static string EvernoteSystemError__Evernote_reported_a_system_error_with_code_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("EvernoteSystemError__Evernote_reported_a_system_error_with_code_ParenOpen„0_ParenClosei", resourceCulture);
            }
        }
        
        public static string EvernoteSystemError__You_have_exceeded_your_hourly_rate_limit_〳ParenOpen〵imposed_by {
            get {
                return ResourceManager.GetString("EvernoteSystemError__You_have_exceeded_your_hourly_rate_limit_〳ParenOpen〵imposed_by", resourceCulture);
            }
        }
        
        public static string ExcelExcportColumnModelList__Search_Columns {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__Search_Columns", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__All_Items_Passing_Global_Filter〳Colon〵_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__All_Items_Passing_Global_Filterīcolonļ_ParenOpen„0_ParenClose", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__All_Items〳Colon〵_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__All_Itemsīcolonļ_ParenOpen„0_ParenClose", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__Filtered_Items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__Filtered_Items_ParenOpen„0_ParenClose", resourceCulture);
            }
        }
        
        public static string ExcelExportDialog__Selected_Items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__Selected_Items_ParenOpen„0_ParenClose", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Binarize〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Binarize〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Cluster〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Cluster〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Coders〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Coders〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Count〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Count〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Document_Type {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Document_Type", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Global_Filters〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Global_Filters〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Normalize〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Normalize〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Query〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Query〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Semantic_Domains〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Semantic_Domains〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelExportMetaData__Values〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Values〳Colon〵", resourceCulture);
            }
        }
        
        public static string ExcelHelper__Cannot_export_to_file_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("ExcelHelper__Cannot_export_to_file_„0_ļ", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__A_newer_version_of_ElsaTia_is_available〳Period〵 {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__A_newer_version_of_ElsaTia_is_available〳Period〵", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__After_the_update_has_been_installed〳Comma〵_please_check_if {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__After_the_update_has_been_installed〳Comma〵_please_check_if", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__ElsaTia_has_encountered_a_problem〳Period〵_We_are_sorry_for {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__ElsaTia_has_encountered_a_problem〳Period〵_We_are_sorry_for", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__ElsaTia_Problem {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__ElsaTia_Problem", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__ElsaTia_would_like_to_send_the_report_to_technical {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__ElsaTia_would_like_to_send_the_report_to_technical", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__Description {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Description", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__Don_〳Apos〵t_Send {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Don_〳Apos〵t_Send", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__In_order_to_provide_more_context〳Comma〵_please_briefly_describe {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__In_order_to_provide_more_context〳Comma〵_please_briefly_describe", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__Please_close_this_window〳Comma〵_exit_ElsaTia_and_accept_the {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Please_close_this_window〳Comma〵_exit_ElsaTia_and_accept_the", resourceCulture);
            }
        }
        
        public static string ExceptionReportingDialog__Please_supply_your_e〳Hyphen〵mail_address_in_case_we_have {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Please_supply_your_e〳Hyphen〵mail_address_in_case_we_have", resourceCulture);
            }
        }
    }
}
