namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_pt {
        
        public static string ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer_is {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer_is", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer_is_older {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer_is_older", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__Uploading {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__Uploading", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__Wait_for_the_project_to_be_downloaded {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__Wait_for_the_project_to_be_downloaded", resourceCulture);
            }
        }
        
        public static string QDPAProjectImportServiceImplementation__Invalid_QDPX_Project_File {
            get {
                return ResourceManager.GetString("QDPAProjectImportServiceImplementation__Invalid_QDPX_Project_File", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning__Relation_Types {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning__Relation_Types", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning__Relations_may_lose_some_of_their_character_〳ParenOpen〵short_name〳Comma〵 {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning__Relations_may_lose_some_of_their_character_〳ParenOpen〵short_name〳Comma〵", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning__Stop_and_go_lists_were_not_exported〳Period〵_The_exchange {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning__Stop_and_go_lists_were_not_exported〳Period〵_The_exchange", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning__The_exchange_file_will_not_be_password_protected〳Exclamation〵_The {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning__The_exchange_file_will_not_be_password_protected〳Exclamation〵_The", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning__The_group_does_not_have_any_members〳Period〵〳Newline〵〳ParenOpen〵Empty_groups_might {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning__The_group_does_not_have_any_members〳Period〵〳Newline〵〳ParenOpen〵Empty_groups_might", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning__Network_groups_cannot_be_exported〳Period〵_The_format_does_not {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning__Network_groups_cannot_be_exported〳Period〵_The_format_does_not", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning__Geo_Document_was_not_exported〳Period〵_The_exchange_format_does {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning__Geo_Document_was_not_exported〳Period〵_The_exchange_format_does", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning__Smart_code_was_converted_to_a_normal_code〳Period〵_The {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning__Smart_code_was_converted_to_a_normal_code〳Period〵_The", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning__Smart_group_was_converted_to_a_normal_group〳Period〵_The {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning__Smart_group_was_converted_to_a_normal_group〳Period〵_The", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning__Node_has_been_removed_from_network_because_the_entity {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning__Node_has_been_removed_from_network_because_the_entity", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning__Nodes_have_been_removed_from_network_because_the_entities {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning__Nodes_have_been_removed_from_network_because_the_entities", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_exchange_format_does_not_support_multi〳Hyphen〵page_PDF_quotations〳Period〵 {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_exchange_format_does_not_support_multi〳Hyphen〵page_PDF_quotations〳Period〵", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_following_quotation_has_been_splitted〳Colon〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_following_quotation_has_been_splitted〳Colon〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        public static string QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_following_quotations_have_been_splitted〳Colon〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_following_quotations_have_been_splitted〳Colon〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning__No_User_Information_Found {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning__No_User_Information_Found", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning__Project_does_not_contain_user_information〳Period〵_All_user_info {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning__Project_does_not_contain_user_information〳Period〵_All_user_info", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning__Document_not_imported〳Period〵 {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning__Document_not_imported〳Period〵", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning__Document_not_imported〳Period〵_The_plain_text_could_not_be {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning__Document_not_imported〳Period〵_The_plain_text_could_not_be", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning__Groups_with_members_of_different_types_not_imported〳Period〵_Added {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning__Groups_with_members_of_different_types_not_imported〳Period〵_Added", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning__Empty_group_not_imported〳Period〵 {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning__Empty_group_not_imported〳Period〵", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning_QDPXMissingLinkMemberWarning__Link_not_imported〳Colon〵_It_does_not_have_a_source {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning_QDPXMissingLinkMemberWarning__Link_not_imported〳Colon〵_It_does_not_have_a_source", resourceCulture);
            }
        }
        
        public static string QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning_QDPXMissingLinkMemberWarning_QDPXGraphVertexDropped__Node_was_not_imported〳Period〵 {
            get {
                return ResourceManager.GetString("QDPXImportWarning_QDPXNoUsersSpecifiedImportWarning_QDPXEntityRelatedImportWarning_QDPXDocumentNotImportedWarning_QDPXTextDocumentNotImportedWarning_QDPXEmptyQuotationsNotImportedWarning_QDPXMixedSetSubstitutedByNetworkWarning_QDPXEmptyGroupNotImportedWarning_QDPXMissingLinkMemberWarning_QDPXGraphVertexDropped__Node_was_not_imported〳Period〵", resourceCulture);
            }
        }
        
        public static string QueryProjecImportFormatServiceImplementation__Android_Projects {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__Android_Projects", resourceCulture);
            }
        }
        
        public static string QueryProjecImportFormatServiceImplementation__ATLASti_Projects {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__ATLASti_Projects", resourceCulture);
            }
        }
        
        public static string QueryProjecImportFormatServiceImplementation__iPad_Projects {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__iPad_Projects", resourceCulture);
            }
        }
        
        public static string QueryProjecImportFormatServiceImplementation__QDPX_Projects {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__QDPX_Projects", resourceCulture);
            }
        }
        
        public static string QueryProjecImportFormatServiceImplementation__Web_Projects {
            get {
                return ResourceManager.GetString("QueryProjecImportFormatServiceImplementation__Web_Projects", resourceCulture);
            }
        }
        
        public static string QueryTool__Content_Plus_Comments {
            get {
                return ResourceManager.GetString("QueryTool__Content_Plus_Comments", resourceCulture);
            }
        }
        
        public static string QueryTool__Editing_Scope {
            get {
                return ResourceManager.GetString("QueryTool__Editing_Scope", resourceCulture);
            }
        }
        
        public static string QueryTool__Entire_Project {
            get {
                return ResourceManager.GetString("QueryTool__Entire_Project", resourceCulture);
            }
        }
        
        public static string QueryTool__Learn_more_about_queries {
            get {
                return ResourceManager.GetString("QueryTool__Learn_more_about_queries", resourceCulture);
            }
        }
        
        public static string QueryTool__No_query_results {
            get {
                return ResourceManager.GetString("QueryTool__No_query_results", resourceCulture);
            }
        }
        
        public static string QueryTool__Operators {
            get {
                return ResourceManager.GetString("QueryTool__Operators", resourceCulture);
            }
        }
        
        public static string QueryTool__Query_Quotations {
            get {
                return ResourceManager.GetString("QueryTool__Query_Quotations", resourceCulture);
            }
        }
        
        public static string QueryTool__Scope {
            get {
                return ResourceManager.GetString("QueryTool__Scope", resourceCulture);
            }
        }
        
        public static string QueryTool__Scope_Indication {
            get {
                return ResourceManager.GetString("QueryTool__Scope_Indication", resourceCulture);
            }
        }
        
        public static string QueryTool__Scope_Quotations {
            get {
                return ResourceManager.GetString("QueryTool__Scope_Quotations", resourceCulture);
            }
        }
        
        public static string QueryTool__Scope_Quotations_〳0〵 {
            get {
                return ResourceManager.GetString("QueryTool__Scope_Quotations_〳0〵", resourceCulture);
            }
        }
        
        public static string QueryTool__Swap {
            get {
                return ResourceManager.GetString("QueryTool__Swap", resourceCulture);
            }
        }
        
        public static string QueryTool__Term_Quotations_〳0〵 {
            get {
                return ResourceManager.GetString("QueryTool__Term_Quotations_〳0〵", resourceCulture);
            }
        }
        
        public static string QueryTool__Term〳Colon〵 {
            get {
                return ResourceManager.GetString("QueryTool__Term〳Colon〵", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_Code_Groups_to_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_Code_Groups_to_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_Code_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_Code_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_Codes_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_Codes_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_CO〳Hyphen〵OCCURS_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_CO〳Hyphen〵OCCURS_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_ENCLOSES_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_ENCLOSES_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_FOLLOWS_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_FOLLOWS_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_OVERLAPPED_BY_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_OVERLAPPED_BY_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_OVERLAPS_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_OVERLAPS_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_PRECEDES_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_PRECEDES_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Add_WITHIN_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Add_WITHIN_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModel__Code_Groups_Added {
            get {
                return ResourceManager.GetString("QueryToolViewModel__Code_Groups_Added", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Add_AND_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Add_AND_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Add_NOT_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Add_NOT_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Add_ONE_OF_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Add_ONE_OF_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Add_OR_Operator_to_Smart_Code_Term {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Add_OR_Operator_to_Smart_Code_Term", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Query {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Query", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Report_for_Query〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Report_for_Query〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Report_for_Scope_Query〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Report_for_Scope_Query〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Scope_Query {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Scope_Query", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Scope〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Scope〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string QueryToolViewModelBase__Swap_Term_Arguments {
            get {
                return ResourceManager.GetString("QueryToolViewModelBase__Swap_Term_Arguments", resourceCulture);
            }
        }
        
        public static string QuotationAlreadyExistsValidationError__A_quotation_for_the_given_location_already_exists_in {
            get {
                return ResourceManager.GetString("QuotationAlreadyExistsValidationError__A_quotation_for_the_given_location_already_exists_in", resourceCulture);
            }
        }
        
        public static string QuotationDragDropDataProvider__No_Preview_Available {
            get {
                return ResourceManager.GetString("QuotationDragDropDataProvider__No_Preview_Available", resourceCulture);
            }
        }
        
        public static string QuotationExcelExporter__Cannot_export_to_file_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Cannot_export_to_file_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string QuotationExcelExporter__Excel_Export_Cancelled {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Excel_Export_Cancelled", resourceCulture);
            }
        }
        
        public static string QuotationExcelExporter__Excel_Export_Completed {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Excel_Export_Completed", resourceCulture);
            }
        }
        
        public static string QuotationExcelExporter__Quotation_Export_Failed {
            get {
                return ResourceManager.GetString("QuotationExcelExporter__Quotation_Export_Failed", resourceCulture);
            }
        }
        
        public static string QuotationItem__〳0〵_Codings {
            get {
                return ResourceManager.GetString("QuotationItem__〳0〵_Codings", resourceCulture);
            }
        }
        
        public static string QuotationItem__1_Coding {
            get {
                return ResourceManager.GetString("QuotationItem__1_Coding", resourceCulture);
            }
        }
        
        public static string QuotationItem__No_Codings {
            get {
                return ResourceManager.GetString("QuotationItem__No_Codings", resourceCulture);
            }
        }
        
        public static string QuotationModelList__Number {
            get {
                return ResourceManager.GetString("QuotationModelList__Number", resourceCulture);
            }
        }
        
        public static string QuotationReaderControl__Open_in_new_window {
            get {
                return ResourceManager.GetString("QuotationReaderControl__Open_in_new_window", resourceCulture);
            }
        }
        
        public static string QuotationReaderListViewModel__Delete_Quotation〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("QuotationReaderListViewModel__Delete_Quotation〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderPrimaryItem__Context {
            get {
                return ResourceManager.GetString("QuotationReaderPrimaryItem__Context", resourceCulture);
            }
        }
        
        public static string QuotationReaderPrimaryItem__Select {
            get {
                return ResourceManager.GetString("QuotationReaderPrimaryItem__Select", resourceCulture);
            }
        }
        
        public static string QuotationReaderPrimaryItem__Select_None {
            get {
                return ResourceManager.GetString("QuotationReaderPrimaryItem__Select_None", resourceCulture);
            }
        }
    }
}
