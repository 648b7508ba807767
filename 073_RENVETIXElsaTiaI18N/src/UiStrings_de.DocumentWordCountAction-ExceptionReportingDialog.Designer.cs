namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_de {
        /// <summary>
        ///   Looks up a localized string similar to DocumentWordCountAction___0_Documents_Colon__1_.
        /// </summary>
        public static string DocumentWordCountAction__〳0〵_Documents〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("DocumentWordCountAction__〳0〵_Documents〳Colon〵_〳1〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to No action taken..
        /// </summary>
        public static string DoNothingAuthenticationStrategy__No_action_taken〳Period〵 {
            get {
                return ResourceManager.GetString("DoNothingAuthenticationStrategy__No_action_taken〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to DownloadModelViewModel___0_Colon__Downloading_Advanced_Model__ParenOpen_1_ParenClose_.
        /// </summary>
        public static string DownloadModelViewModel__〳0〵〳Colon〵_Downloading_Advanced_Model_〳ParenOpen〵〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__〳0〵〳Colon〵_Downloading_Advanced_Model_〳ParenOpen〵〳1〵〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Advanced Model.
        /// </summary>
        public static string DownloadModelViewModel__Advanced_Model {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Advanced_Model", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Advanced models require at least 8 GB of memory..
        /// </summary>
        public static string DownloadModelViewModel__Advanced_models_require_at_least_8_GB_of_memory〳Period〵 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Advanced_models_require_at_least_8_GB_of_memory〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Downloading the large _0_ Model failed._Please check your internet connection and try again later..
        /// </summary>
        public static string DownloadModelViewModel__Downloading_the_large_〳0〵_Model_failed〳Period〵_Please_check_your {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Downloading_the_large_〳0〵_Model_failed〳Period〵_Please_check_your", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to No advanced model available..
        /// </summary>
        public static string DownloadModelViewModel__No_advanced_model_available〳Period〵 {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__No_advanced_model_available〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to No Model Available.
        /// </summary>
        public static string DownloadModelViewModel__No_Model_Available {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__No_Model_Available", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Regular Model.
        /// </summary>
        public static string DownloadModelViewModel__Regular_Model {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Regular_Model", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Renaming the downloaded file to the model file failed.\nYou.
        /// </summary>
        public static string DownloadModelViewModel__Renaming_the_downloaded_file_to_the_model_file_failed〳Period〵〳Newline〵You {
            get {
                return ResourceManager.GetString("DownloadModelViewModel__Renaming_the_downloaded_file_to_the_model_file_failed〳Period〵〳Newline〵You", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Arguments Error.
        /// </summary>
        public static string DuplicateArgumentError__Duplicate_Arguments_Error {
            get {
                return ResourceManager.GetString("DuplicateArgumentError__Duplicate_Arguments_Error", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Align.
        /// </summary>
        public static string EditorInputManager__Align {
            get {
                return ResourceManager.GetString("EditorInputManager__Align", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Bottom.
        /// </summary>
        public static string EditorInputManager__Bottom {
            get {
                return ResourceManager.GetString("EditorInputManager__Bottom", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Distribute horizontally.
        /// </summary>
        public static string EditorInputManager__Distribute_horizontally {
            get {
                return ResourceManager.GetString("EditorInputManager__Distribute_horizontally", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Distribute vertically.
        /// </summary>
        public static string EditorInputManager__Distribute_vertically {
            get {
                return ResourceManager.GetString("EditorInputManager__Distribute_vertically", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Remove from Folder.
        /// </summary>
        public static string EditorInputManager__Remove_from_Folder {
            get {
                return ResourceManager.GetString("EditorInputManager__Remove_from_Folder", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Remove from Network.
        /// </summary>
        public static string EditorInputManager__Remove_from_Network {
            get {
                return ResourceManager.GetString("EditorInputManager__Remove_from_Network", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Remove from Parent.
        /// </summary>
        public static string EditorInputManager__Remove_from_Parent {
            get {
                return ResourceManager.GetString("EditorInputManager__Remove_from_Parent", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Show Comments.
        /// </summary>
        public static string EditorInputManager__Show_Comments {
            get {
                return ResourceManager.GetString("EditorInputManager__Show_Comments", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Show Preview.
        /// </summary>
        public static string EditorInputManager__Show_Preview {
            get {
                return ResourceManager.GetString("EditorInputManager__Show_Preview", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Top.
        /// </summary>
        public static string EditorInputManager__Top {
            get {
                return ResourceManager.GetString("EditorInputManager__Top", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Add Entities.
        /// </summary>
        public static string EditorVM__Add_Entities {
            get {
                return ResourceManager.GetString("EditorVM__Add_Entities", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Change Code Color.
        /// </summary>
        public static string EditorVM__Change_Code_Color {
            get {
                return ResourceManager.GetString("EditorVM__Change_Code_Color", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Move Nodes to Background.
        /// </summary>
        public static string EditorVM__Move_Nodes_to_Background {
            get {
                return ResourceManager.GetString("EditorVM__Move_Nodes_to_Background", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Open Ad Hoc Network.
        /// </summary>
        public static string EditorVM__Open_Ad_Hoc_Network {
            get {
                return ResourceManager.GetString("EditorVM__Open_Ad_Hoc_Network", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Remove Code Color.
        /// </summary>
        public static string EditorVM__Remove_Code_Color {
            get {
                return ResourceManager.GetString("EditorVM__Remove_Code_Color", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Remove Nodes from Network.
        /// </summary>
        public static string EditorVM__Remove_Nodes_from_Network {
            get {
                return ResourceManager.GetString("EditorVM__Remove_Nodes_from_Network", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Reverse Links.
        /// </summary>
        public static string EditorVM__Reverse_Links {
            get {
                return ResourceManager.GetString("EditorVM__Reverse_Links", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Something went wrong._Please check your printer and try again..
        /// </summary>
        public static string EditorVM__Something_went_wrong〳Period〵_Please_check_your_printer_and_try {
            get {
                return ResourceManager.GetString("EditorVM__Something_went_wrong〳Period〵_Please_check_your_printer_and_try", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EditorVM_CreateLinksCommandParameters___Add_Co_Hyphen_Occurring_Codes_Ellipsis_.
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Add_Co〳Hyphen〵Occurring_Codes〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Add_Co〳Hyphen〵Occurring_Codes〳Ellipsis〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Add Neighbors….
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Add_Neighbors〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Add_Neighbors〳Ellipsis〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Add New Codes to Network.
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Add_New_Codes_to_Network {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Add_New_Codes_to_Network", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Adding Neighbors….
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Adding_Neighbors〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Adding_Neighbors〳Ellipsis〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Canceled &quot;Add Neighbors&quot;.
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Canceled_〳QuotOpen〵Add_Neighbors〳QuotClose〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Canceled_〳QuotOpen〵Add_Neighbors〳QuotClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Network Groups Deleted.
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Network_Groups_Deleted {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Network_Groups_Deleted", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to No Neighbors Added.
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__No_Neighbors_Added {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__No_Neighbors_Added", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Saving Network….
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Saving_Network〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Saving_Network〳Ellipsis〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Searching Neighborhood….
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters__Searching_Neighborhood〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters__Searching_Neighborhood〳Ellipsis〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Adding new group node.
        /// </summary>
        public static string EditorVM_CreateLinksCommandParameters_MergeTagsCommandParameter_ChangeRelationTypeCommandParameters__Adding_new_group_node {
            get {
                return ResourceManager.GetString("EditorVM_CreateLinksCommandParameters_MergeTagsCommandParameter_ChangeRelationTypeCom" +
                        "mandParameters__Adding_new_group_node", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Ensure you use the same address as the one..
        /// </summary>
        public static string EmailPrompterForSupportRequests__Ensure_you_use_the_same_address_as_the_one {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Ensure_you_use_the_same_address_as_the_one", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EmailPrompterForSupportRequests__Optional_Colon__Supply_your_e_Hyphen_mail_address_for_follow_Hyphen_up_questions_Period_.
        /// </summary>
        public static string EmailPrompterForSupportRequests__Optional〳Colon〵_Supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Optional〳Colon〵_Supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Please provide your e-mail address if you would like.
        /// </summary>
        public static string EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address_if_you_would_like {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address_if_you_would_like", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EmailPrompterForSupportRequests__Please_provide_your_e_Hyphen_mail_address_Period_.
        /// </summary>
        public static string EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address〳Period〵 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Please_provide_your_e〳Hyphen〵mail_address〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EmailPrompterForSupportRequests__Please_supply_your_e_Hyphen_mail_address_for_follow_Hyphen_up_questions_Period_.
        /// </summary>
        public static string EmailPrompterForSupportRequests__Please_supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵 {
            get {
                return ResourceManager.GetString("EmailPrompterForSupportRequests__Please_supply_your_e〳Hyphen〵mail_address_for_follow〳Hyphen〵up_questions〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to No quotations provided for empty locations.
        /// </summary>
        public static string EmptyLocationValidationError__No_quotations_provided_for_empty_locations {
            get {
                return ResourceManager.GetString("EmptyLocationValidationError__No_quotations_provided_for_empty_locations", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to The database file is empty.
        /// </summary>
        public static string EmptyProjectLibraryWarning__The_database_file_is_empty {
            get {
                return ResourceManager.GetString("EmptyProjectLibraryWarning__The_database_file_is_empty", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EnableDisableAIFeatureDialog__Get_25_Percent_Off.
        /// </summary>
        public static string EnableDisableAIFeatureDialog__Get_25〳Percent〵_Off {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__Get_25〳Percent〵_Off", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EnableDisableAIFeatureDialog__https.
        /// </summary>
        public static string EnableDisableAIFeatureDialog__https {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__https", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Please note that the AI features have been disabled ..
        /// </summary>
        public static string EnableDisableAIFeatureDialog__Please_note_that_the_AI_features_have_been_disabled {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__Please_note_that_the_AI_features_have_been_disabled", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to When enabled, users can leverage ATLASti’s OpenAI-powered tools to.
        /// </summary>
        public static string EnableDisableAIFeatureDialog__When_enabled〳Comma〵_users_can_leverage_ATLASti〳SglQuotClose〵s_OpenAI〳Hyphen〵powered_tools_to {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__When_enabled〳Comma〵_users_can_leverage_ATLASti〳SglQuotClose〵s_OpenAI〳Hyphen〵powered_tools_to", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to You can enable the AI features in the options..
        /// </summary>
        public static string EnableDisableAIFeatureDialog__You_can_enable_the_AI_features_in_the_options〳Period〵 {
            get {
                return ResourceManager.GetString("EnableDisableAIFeatureDialog__You_can_enable_the_AI_features_in_the_options〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to The document ({0}) cannot be opened for import into the ATLAS.ti project (broken header)..
        /// </summary>
        public static string EndnoteCheckExistingStep__The_document_〳0〵_cannot_be_opened_for_import_into {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__The_document_〳0〵_cannot_be_opened_for_import_into", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to There is already a document with the same name in the project..
        /// </summary>
        public static string EndnoteCheckExistingStep__There_is_already_a_document_with_the_same_name {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__There_is_already_a_document_with_the_same_name", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Unable to open the document ({0}) for import into the ATLAS.ti project..
        /// </summary>
        public static string EndnoteCheckExistingStep__Unable_to_open_the_document_〳0〵_for_import_into {
            get {
                return ResourceManager.GetString("EndnoteCheckExistingStep__Unable_to_open_the_document_〳0〵_for_import_into", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Co-authors.
        /// </summary>
        public static string EndnoteImportControl__Co〳Hyphen〵authors {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Co〳Hyphen〵authors", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Create Document Groups.
        /// </summary>
        public static string EndnoteImportControl__Create_Document_Groups {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Create_Document_Groups", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Document Name Format.
        /// </summary>
        public static string EndnoteImportControl__Document_Name_Format {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Document_Name_Format", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Edition.
        /// </summary>
        public static string EndnoteImportControl__Edition {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Edition", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to First author.
        /// </summary>
        public static string EndnoteImportControl__First_author {
            get {
                return ResourceManager.GetString("EndnoteImportControl__First_author", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to If the full document is not available, ATLAS.ti can import the abstract..
        /// </summary>
        public static string EndnoteImportControl__If_the_full_document_is_not_available〳Comma〵_ATLASti_can {
            get {
                return ResourceManager.GetString("EndnoteImportControl__If_the_full_document_is_not_available〳Comma〵_ATLASti_can", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Import abstract as document.
        /// </summary>
        public static string EndnoteImportControl__Import_abstract_as_document {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Import_abstract_as_document", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Include first author name.
        /// </summary>
        public static string EndnoteImportControl__Include_first_author_name {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Include_first_author_name", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Include publishing year.
        /// </summary>
        public static string EndnoteImportControl__Include_publishing_year {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Include_publishing_year", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Issue.
        /// </summary>
        public static string EndnoteImportControl__Issue {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Issue", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Language.
        /// </summary>
        public static string EndnoteImportControl__Language {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Language", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Periodical.
        /// </summary>
        public static string EndnoteImportControl__Periodical {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Periodical", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Publisher.
        /// </summary>
        public static string EndnoteImportControl__Publisher {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Publisher", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Select exported EndNote/XML or BibTeX file:.
        /// </summary>
        public static string EndnoteImportControl__Select_exported_EndNote_XML_or_BibTeX_file〳Colon〵 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Select_exported_EndNote_XML_or_BibTeX_file〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EndnoteImportControl__Source_ParenOpenEndNote_Comma_Mendeley_Comma_Zotero_Comma_etc_Period_ParenClose_.
        /// </summary>
        public static string EndnoteImportControl__Source_〳ParenOpen〵EndNote〳Comma〵_Mendeley〳Comma〵_Zotero〳Comma〵_etc〳Period〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Source_〳ParenOpen〵EndNote〳Comma〵_Mendeley〳Comma〵_Zotero〳Comma〵_etc〳Period〵〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EndnoteImportControl__Type_ParenOpenarticle_Comma_book_Comma_etc_Period_ParenClose_.
        /// </summary>
        public static string EndnoteImportControl__Type_〳ParenOpen〵article〳Comma〵_book〳Comma〵_etc〳Period〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Type_〳ParenOpen〵article〳Comma〵_book〳Comma〵_etc〳Period〵〳ParenClose〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        public static string EndnoteImportControl__Volume {
            get {
                return ResourceManager.GetString("EndnoteImportControl__Volume", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to BibTeX Format.
        /// </summary>
        public static string EndnoteImportViewModel__BibTeX_Format {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__BibTeX_Format", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EndNote XML Export File.
        /// </summary>
        public static string EndnoteImportViewModel__EndNote_XML_Export_File {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__EndNote_XML_Export_File", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Reference Manager Files.
        /// </summary>
        public static string EndnoteImportViewModel__Reference_Manager_Files {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__Reference_Manager_Files", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Select EndNote XML Export File.
        /// </summary>
        public static string EndnoteImportViewModel__Select_EndNote_XML_Export_File {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__Select_EndNote_XML_Export_File", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string EndnoteImportViewModel__Title {
            get {
                return ResourceManager.GetString("EndnoteImportViewModel__Title", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EnsureSystemPrincipalsMigrationPlan___Checking_built_Hyphen_in_users_Period_.
        /// </summary>
        public static string EnsureSystemPrincipalsMigrationPlanService__Checking_built〳Hyphen〵in_users〳Period〵 {
            get {
                return ResourceManager.GetString("EnsureSystemPrincipalsMigrationPlanService__Checking_built〳Hyphen〵in_users〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Password:.
        /// </summary>
        public static string EnterPasswordDialog__Password〳Colon〵 {
            get {
                return ResourceManager.GetString("EnterPasswordDialog__Password〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to First Level.
        /// </summary>
        public static string EntitiesTreeViewModel__First_Level {
            get {
                return ResourceManager.GetString("EntitiesTreeViewModel__First_Level", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Code group ({0}) cannot be deleted as it is used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Code_group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Code_group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Code groups ({0}) cannot be deleted as they are used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Code_groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Code_groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Document Group ({0}) cannot be deleted as it is used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Document_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Document_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Document Groups ({0}) cannot be deleted as they are used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Document_Groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Document_Groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Memo Group ({0}) cannot be deleted as it is used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Memo_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Memo_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Memo Groups ({0}) cannot be deleted as they are used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Memo_Groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Memo_Groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Network Group ({0}) cannot be deleted as it is used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Network_Group_〳0〵_cannot_be_deleted_as_it_is {
            get {
                return ResourceManager.GetString("EntityContextMenu__Network_Group_〳0〵_cannot_be_deleted_as_it_is", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Network Groups ({0}) cannot be deleted as they are used in a network. Please remove all association with a network first..
        /// </summary>
        public static string EntityContextMenu__Network_Groups_〳0〵_cannot_be_deleted_as_they_are {
            get {
                return ResourceManager.GetString("EntityContextMenu__Network_Groups_〳0〵_cannot_be_deleted_as_they_are", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to The entity has already been given a variable value..
        /// </summary>
        public static string EntityHasAlreadyVariableValueWarning__The_entity_has_already_been_given_a_variable_value〳Period〵 {
            get {
                return ResourceManager.GetString("EntityHasAlreadyVariableValueWarning__The_entity_has_already_been_given_a_variable_value" +
                        "〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Project {0}.
        /// </summary>
        public static string EntityNameValidator__Project_〳0〵 {
            get {
                return ResourceManager.GetString("EntityNameValidator__Project_〳0〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Organizations.
        /// </summary>
        public static string EntityRecognitionCategory__Organizations {
            get {
                return ResourceManager.GetString("EntityRecognitionCategory__Organizations", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Persons.
        /// </summary>
        public static string EntityRecognitionCategory__Persons {
            get {
                return ResourceManager.GetString("EntityRecognitionCategory__Persons", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Entity Category.
        /// </summary>
        public static string EntityRecognitionCategoryView__Entity_Category {
            get {
                return ResourceManager.GetString("EntityRecognitionCategoryView__Entity_Category", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Matches.
        /// </summary>
        public static string EntityRecognitionModelList__Matches {
            get {
                return ResourceManager.GetString("EntityRecognitionModelList__Matches", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Results.
        /// </summary>
        public static string EntityRecognitionModelList__Results {
            get {
                return ResourceManager.GetString("EntityRecognitionModelList__Results", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Suggested Code.
        /// </summary>
        public static string EntityRecognitionModelList__Suggested_Code {
            get {
                return ResourceManager.GetString("EntityRecognitionModelList__Suggested_Code", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Companies, agencies, institutions, etc..
        /// </summary>
        public static string EntityRecognitionViewModel__Companies〳Comma〵_agencies〳Comma〵_institutions {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Companies_Comma_agencies_Comma_institutions", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EntityRecognitionViewModel__Everything_else.
        /// </summary>
        public static string EntityRecognitionViewModel__Everything_else {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Everything_else", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Locations other than geopolitical entities, mountain ranges, bodies of.
        /// </summary>
        public static string EntityRecognitionViewModel__Locations_other_than_geopolitical_entities_mountain_ranges〳Comma〵_bodies_of {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Locations_other_than_geopolitical_entities_mountain_ranges" +
                        "〳Comma〵_bodies_of", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EntityRecognitionViewModel__Misc.
        /// </summary>
        public static string EntityRecognitionViewModel__Misc {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Misc", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EntityRecognitionViewModel__Org.
        /// </summary>
        public static string EntityRecognitionViewModel__Org {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Org", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to People, including fictional.
        /// </summary>
        public static string EntityRecognitionViewModel__People〳Comma〵_including_fictional {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__People〳Comma〵_including_fictional", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EntityRecognitionViewModel__Pers.
        /// </summary>
        public static string EntityRecognitionViewModel__Pers {
            get {
                return ResourceManager.GetString("EntityRecognitionViewModel__Pers", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EvernoteImportHelper__0_documents_added_to_the_project.
        /// </summary>
        public static string EvernoteImportHelper__〳0〵_documents_added_to_the_project {
            get {
                return ResourceManager.GetString("EvernoteImportHelper__〳0〵_documents_added_to_the_project", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EvernoteImportTreeViewModel__Loading.
        /// </summary>
        public static string EvernoteImportTreeViewModel__Loading {
            get {
                return ResourceManager.GetString("EvernoteImportTreeViewModel__Loading", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Access to Evernote server denied.
        /// </summary>
        public static string EvernoteSystemError__Access_to_Evernote_server_denied {
            get {
                return ResourceManager.GetString("EvernoteSystemError__Access_to_Evernote_server_denied", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti could not find a valid authorization for your Evernote account..
        /// </summary>
        public static string EvernoteSystemError__ATLASti_could_not_find_a_valid_authorization_for_your {
            get {
                return ResourceManager.GetString("EvernoteSystemError__ATLASti_could_not_find_a_valid_authorization_for_your", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti is no longer authorized to access your Evernote Account. Please launch the authorization application..
        /// </summary>
        public static string EvernoteSystemError__ATLASti_is_no_longer_authorized_to_access_your_Evernote {
            get {
                return ResourceManager.GetString("EvernoteSystemError__ATLASti_is_no_longer_authorized_to_access_your_Evernote", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the Evernote server._Please try again later..
        /// </summary>
        public static string EvernoteSystemError__Could_not_connect_to_the_Evernote_server〳Period〵_Please_try {
            get {
                return ResourceManager.GetString("EvernoteSystemError__Could_not_connect_to_the_Evernote_server〳Period〵_Please_try", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to EvernoteSystemError__Evernote_reported_a_system_error_with_code_ParenOpen_0_ParenClose_Period_.
        /// </summary>
        public static string EvernoteSystemError__Evernote_reported_a_system_error_with_code_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("EvernoteSystemError__Evernote_reported_a_system_error_with_code_〳ParenOpen〵〳0〵〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to You have exceeded your hourly rate limit (imposed by Evernote). Please try again later..
        /// </summary>
        public static string EvernoteSystemError__You_have_exceeded_your_hourly_rate_limit_〳ParenOpen〵imposed_by {
            get {
                return ResourceManager.GetString("EvernoteSystemError__You_have_exceeded_your_hourly_rate_limit_〳ParenOpen〵imposed_by", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Search Columns.
        /// </summary>
        public static string ExcelExcportColumnModelList__Search_Columns {
            get {
                return ResourceManager.GetString("ExcelExcportColumnModelList__Search_Columns", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to All Items Passing Global Filter: ({0}).
        /// </summary>
        public static string ExcelExportDialog__All_Items_Passing_Global_Filter〳Colon〵_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__All_Items_Passing_Global_Filter_Colon__ParenOpen_0_ParenClose", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to All Items: ({0}).
        /// </summary>
        public static string ExcelExportDialog__All_Items〳Colon〵_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__All_Items_Colon__ParenOpen_0_ParenClose", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Filtered Items ({0}).
        /// </summary>
        public static string ExcelExportDialog__Filtered_Items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__Filtered_Items_ParenOpen_0_ParenClose", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Selected Items ({0}).
        /// </summary>
        public static string ExcelExportDialog__Selected_Items_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ExcelExportDialog__Selected_Items_ParenOpen_0_ParenClose", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Binarize:.
        /// </summary>
        public static string ExcelExportMetaData__Binarize〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Binarize〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Cluster:.
        /// </summary>
        public static string ExcelExportMetaData__Cluster〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Cluster〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Coders:.
        /// </summary>
        public static string ExcelExportMetaData__Coders〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Coders〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Count:.
        /// </summary>
        public static string ExcelExportMetaData__Count〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Count〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Document Type.
        /// </summary>
        public static string ExcelExportMetaData__Document_Type {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Document_Type", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Global Filters:.
        /// </summary>
        public static string ExcelExportMetaData__Global_Filters〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Global_Filters〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Normalize:.
        /// </summary>
        public static string ExcelExportMetaData__Normalize〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Normalize〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Query:.
        /// </summary>
        public static string ExcelExportMetaData__Query〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Query〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Semantic Domains:.
        /// </summary>
        public static string ExcelExportMetaData__Semantic_Domains〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Semantic_Domains〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Values:.
        /// </summary>
        public static string ExcelExportMetaData__Values〳Colon〵 {
            get {
                return ResourceManager.GetString("ExcelExportMetaData__Values〳Colon〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Cannot export to file {0} ..
        /// </summary>
        public static string ExcelHelper__Cannot_export_to_file_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("ExcelHelper__Cannot_export_to_file_0_Period", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to A newer version of ATLAS.ti is available..
        /// </summary>
        public static string ExceptionReportingDialog__A_newer_version_of_ATLASti_is_available〳Period〵 {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__A_newer_version_of_ATLASti_is_available〳Period〵", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to After the update has been installed, please check if.
        /// </summary>
        public static string ExceptionReportingDialog__After_the_update_has_been_installed〳Comma〵_please_check_if {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__After_the_update_has_been_installed〳Comma〵_please_check_if", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti has encountered a problem._We are sorry for.
        /// </summary>
        public static string ExceptionReportingDialog__ATLASti_has_encountered_a_problem〳Period〵_We_are_sorry_for {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__ATLASti_has_encountered_a_problem〳Period〵_We_are_sorry_for", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Problem.
        /// </summary>
        public static string ExceptionReportingDialog__ATLASti_Problem {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__ATLASti_Problem", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti would like to send the report to technical support..
        /// </summary>
        public static string ExceptionReportingDialog__ATLASti_would_like_to_send_the_report_to_technical {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__ATLASti_would_like_to_send_the_report_to_technical", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to &amp;Description.
        /// </summary>
        public static string ExceptionReportingDialog__Description {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Description", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Send.
        /// </summary>
        public static string ExceptionReportingDialog__Don_〳Apos〵t_Send {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Don_〳Apos〵t_Send", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to In order to provide more context, please briefly describe.
        /// </summary>
        public static string ExceptionReportingDialog__In_order_to_provide_more_context〳Comma〵_please_briefly_describe {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__In_order_to_provide_more_context〳Comma〵_please_briefly_describe", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Please close this window, exit ATLAS.ti and accept the.
        /// </summary>
        public static string ExceptionReportingDialog__Please_close_this_window〳Comma〵_exit_ATLASti_and_accept_the {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Please_close_this_window〳Comma〵_exit_ATLASti_and_accept_the", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to Please supply your e-mail address in case we have.
        /// </summary>
        public static string ExceptionReportingDialog__Please_supply_your_e〳Hyphen〵mail_address_in_case_we_have {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Please_supply_your_e〳Hyphen〵mail_address_in_case_we_have", resourceCulture);
            }
        }
    }
}
