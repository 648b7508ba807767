namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {
        
        public static string Generic__Reserve_for〳Colon〵 {
            get {
                return ResourceManager.GetString("Generic__Reserve_for〳Colon〵", resourceCulture);
            }
        }
        
        public static string Generic__Select_Media_File {
            get {
                return ResourceManager.GetString("Generic__Select_Media_File", resourceCulture);
            }
        }
        
        public static string Generic__Share {
            get {
                return ResourceManager.GetString("Generic__Share", resourceCulture);
            }
        }
        
        public static string Generic__Show_AI_Indicator {
            get {
                return ResourceManager.GetString("Generic__Show_AI_Indicator", resourceCulture);
            }
        }
        
        public static string Generic__Show_in_Document {
            get {
                return ResourceManager.GetString("Generic__Show_in_Document", resourceCulture);
            }
        }
        
        public static string Generic__Show_License_Info {
            get {
                return ResourceManager.GetString("Generic__Show_License_Info", resourceCulture);
            }
        }
        
        public static string Generic__Show_the_Krippendorff_calculation_matrices_for_this_metric〳Period〵_The {
            get {
                return ResourceManager.GetString("Generic__Show_the_Krippendorff_calculation_matrices_for_this_metric〳Period〵_The" +
                        "", resourceCulture);
            }
        }
        
        public static string Generic__Single_Column {
            get {
                return ResourceManager.GetString("Generic__Single_Column", resourceCulture);
            }
        }
        
        public static string Generic__Slide_to_confirm {
            get {
                return ResourceManager.GetString("Generic__Slide_to_confirm", resourceCulture);
            }
        }
        
        public static string Generic__Smart_Code_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Code_Group", resourceCulture);
            }
        }
        
        public static string Generic__Smart_Code〳Colon〵 {
            get {
                return ResourceManager.GetString("Generic__Smart_Code〳Colon〵", resourceCulture);
            }
        }
        
        public static string Generic__Smart_Document_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Document_Group", resourceCulture);
            }
        }
        
        public static string Generic__Smart_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Group", resourceCulture);
            }
        }
        
        public static string Generic__Smart_Memo_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Memo_Group", resourceCulture);
            }
        }
        
        public static string Generic__Smart_Network_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Network_Group", resourceCulture);
            }
        }
        
        public static string Generic__The_document_units_depend_on_the_type_of_document〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_document_units_depend_on_the_type_of_document〳Period〵", resourceCulture);
            }
        }
        
        public static string Generic__The_metrics_indicate_the_agreement_achieved_between_the_coders〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_metrics_indicate_the_agreement_achieved_between_the_coders〳Period〵", resourceCulture);
            }
        }
        
        public static string Generic__The_project_has_no_comment〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_project_has_no_comment〳Period〵", resourceCulture);
            }
        }
        
        public static string Generic__The_relevance_metric_indicates_the_extent_to_which_coders {
            get {
                return ResourceManager.GetString("Generic__The_relevance_metric_indicates_the_extent_to_which_coders", resourceCulture);
            }
        }
        
        public static string Generic__The_text_is_being_edited_in_another_editor {
            get {
                return ResourceManager.GetString("Generic__The_text_is_being_edited_in_another_editor", resourceCulture);
            }
        }
        
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_agree {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_agree", resourceCulture);
            }
        }
        
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_can {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_can", resourceCulture);
            }
        }
        
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_can_identify {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_can_identify", resourceCulture);
            }
        }
        
        public static string Generic__This_metric_indicates_whether_coders_can_distinguish_the_different {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_whether_coders_can_distinguish_the_different", resourceCulture);
            }
        }
        
        public static string Generic__This_metric_specifies_whether_coders_can_distinguish_codes_within {
            get {
                return ResourceManager.GetString("Generic__This_metric_specifies_whether_coders_can_distinguish_codes_within", resourceCulture);
            }
        }
        
        public static string Generic__This_project_is_currently_open〳Period〵_Please_close_the_project {
            get {
                return ResourceManager.GetString("Generic__This_project_is_currently_open〳Period〵_Please_close_the_project", resourceCulture);
            }
        }
        
        public static string Generic__To_analyze_intercoder_agreement〳Comma〵_you_must_choose_at_least {
            get {
                return ResourceManager.GetString("Generic__To_analyze_intercoder_agreement〳Comma〵_you_must_choose_at_least", resourceCulture);
            }
        }
        
        public static string Generic__To_delete_items_in_the_margin〳Comma〵_such_as_quotations {
            get {
                return ResourceManager.GetString("Generic__To_delete_items_in_the_margin〳Comma〵_such_as_quotations", resourceCulture);
            }
        }
        
        public static string Generic__To_determine_intercoder_agreement〳Comma〵_you_must_add_one_or {
            get {
                return ResourceManager.GetString("Generic__To_determine_intercoder_agreement〳Comma〵_you_must_add_one_or", resourceCulture);
            }
        }
        
        public static string Generic__To_perform_intercoder_agreement_analysis〳Comma〵_add_two_or_more {
            get {
                return ResourceManager.GetString("Generic__To_perform_intercoder_agreement_analysis〳Comma〵_add_two_or_more", resourceCulture);
            }
        }
        
        public static string Generic__Treemap {
            get {
                return ResourceManager.GetString("Generic__Treemap", resourceCulture);
            }
        }
        
        public static string Generic__Upload_to_Cloud {
            get {
                return ResourceManager.GetString("Generic__Upload_to_Cloud", resourceCulture);
            }
        }
        
        public static string Generic__Version_〳0〵 {
            get {
                return ResourceManager.GetString("Generic__Version_〳0〵", resourceCulture);
            }
        }
        
        public static string Generic__View_your_〳BracketOpen〵ElsaTia_Account〳BracketClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__View_your_〳BracketOpen〵ElsaTia_Account〳BracketClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string Generic__When_you_disable_Intercoder_Mode〳Comma〵_all_duplicate_codings_created {
            get {
                return ResourceManager.GetString("Generic__When_you_disable_Intercoder_Mode〳Comma〵_all_duplicate_codings_created", resourceCulture);
            }
        }
        
        public static string Generic__You_must_add_at_least_one_code_to_the {
            get {
                return ResourceManager.GetString("Generic__You_must_add_at_least_one_code_to_the", resourceCulture);
            }
        }
        
        public static string Generic__You_must_define_at_least_one_semantic_domain_containing {
            get {
                return ResourceManager.GetString("Generic__You_must_define_at_least_one_semantic_domain_containing", resourceCulture);
            }
        }
        
        public static string Generic__You_must_define_at_least_one_semantic_domain_holding {
            get {
                return ResourceManager.GetString("Generic__You_must_define_at_least_one_semantic_domain_holding", resourceCulture);
            }
        }
        
        public static string GetSupportedGraphicsFileTypesService__Graphic_Documents {
            get {
                return ResourceManager.GetString("GetSupportedGraphicsFileTypesService__Graphic_Documents", resourceCulture);
            }
        }
        
        public static string GetSupportedMultimediaFileTypesService__Audio_Documents {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__Audio_Documents", resourceCulture);
            }
        }
        
        public static string GetSupportedMultimediaFileTypesService__Video_Documents {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__Video_Documents", resourceCulture);
            }
        }
        
        public static string GetSupportedPDFFileTypesService__PDF_Documents {
            get {
                return ResourceManager.GetString("GetSupportedPDFFileTypesService__PDF_Documents", resourceCulture);
            }
        }
        
        public static string GetSupportedTextFileTypesService__Text_Documents {
            get {
                return ResourceManager.GetString("GetSupportedTextFileTypesService__Text_Documents", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__Enter_Search_Term〳Colon〵 {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__Enter_Search_Term〳Colon〵", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__GIS_Address_Query {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__GIS_Address_Query", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__No_match_found_for〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__No_match_found_for〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__Not_Connected {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__Not_Connected", resourceCulture);
            }
        }
        
        public static string GISAddressQueryDialog__You_need_an_active_Internet_connection_to_search_for {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__You_need_an_active_Internet_connection_to_search_for", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__Creating_Snapshot {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Creating_Snapshot", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__Error_Creating_Snapshot {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Error_Creating_Snapshot", resourceCulture);
            }
        }
        
        public static string GISDocumentRibbonTemplates__Geo_Snapshot_〳0〵〳Colon〵〳1〵 {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Geo_Snapshot_〳0〵〳Colon〵〳1〵", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__Address〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Address〳Colon〵", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__Codes_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Codes_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__Lat_Lon〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Lat_Lon〳Colon〵", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__Memos_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Memos_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        
        public static string GISQuotationTooltipControl__Quotation〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Quotation〳Colon〵", resourceCulture);
            }
        }
        
        public static string GivenTagIsNotSmartError__Smart_code_required_to_create_snapshot〳Period〵 {
            get {
                return ResourceManager.GetString("GivenTagIsNotSmartError__Smart_code_required_to_create_snapshot〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__ {
            get {
                return ResourceManager.GetString("Global__", resourceCulture);
            }
        }
        
        public static string Global__〳〳Width_〳0〵〳Comma〵_Height_〳1〵〵〵 {
            get {
                return ResourceManager.GetString("Global__〳〳Width_〳0〵〳Comma〵_Height_〳1〵〵〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_by_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_by_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Code {
            get {
                return ResourceManager.GetString("Global__〳0〵_Code", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_code_groups {
            get {
                return ResourceManager.GetString("Global__〳0〵_code_groups", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_codes {
            get {
                return ResourceManager.GetString("Global__〳0〵_codes", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Codes_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Codes_1", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Document {
            get {
                return ResourceManager.GetString("Global__〳0〵_Document", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_document_groups {
            get {
                return ResourceManager.GetString("Global__〳0〵_document_groups", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_documents {
            get {
                return ResourceManager.GetString("Global__〳0〵_documents", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Documents_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Documents_1", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_filtered_participants_and_〳1〵_filtered_questions {
            get {
                return ResourceManager.GetString("Global__〳0〵_filtered_participants_and_〳1〵_filtered_questions", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_for_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_for_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Memo {
            get {
                return ResourceManager.GetString("Global__〳0〵_Memo", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Memos {
            get {
                return ResourceManager.GetString("Global__〳0〵_Memos", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_not_in_group {
            get {
                return ResourceManager.GetString("Global__〳0〵_not_in_group", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_participants_and_〳1〵_questions {
            get {
                return ResourceManager.GetString("Global__〳0〵_participants_and_〳1〵_questions", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_quotations {
            get {
                return ResourceManager.GetString("Global__〳0〵_quotations", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Quotations_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_1", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_quotations_for_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_quotations_for_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Quotations_for_Code_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_for_Code_〳1〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_undone_operations {
            get {
                return ResourceManager.GetString("Global__〳0〵_undone_operations", resourceCulture);
            }
        }
        
        public static string Global__〳0〵_users {
            get {
                return ResourceManager.GetString("Global__〳0〵_users", resourceCulture);
            }
        }
        
        public static string Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__〳ParenOpen〵〳0〵〳ParenClose〵_quotations {
            get {
                return ResourceManager.GetString("Global__〳ParenOpen〵〳0〵〳ParenClose〵_quotations", resourceCulture);
            }
        }
        
        public static string Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵 {
            get {
                return ResourceManager.GetString("Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵" +
                        "", resourceCulture);
            }
        }
        
        public static string Global__〳Percent〵 {
            get {
                return ResourceManager.GetString("Global__〳Percent〵", resourceCulture);
            }
        }
        
        public static string Global__〳Question〵〳Question〵 {
            get {
                return ResourceManager.GetString("Global__〳Question〵〳Question〵", resourceCulture);
            }
        }
        
        public static string Global__〳SqrBracketOpen〵Manage〳SqrBracketClose〵_your_licenses〳Period〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Manage〳SqrBracketClose〵_your_licenses〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__〳SqrBracketOpen〵Reset_your_password〳SqrBracketClose〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Reset_your_password〳SqrBracketClose〵", resourceCulture);
            }
        }
        
        public static string Global__〳SqrBracketOpen〵Save〳SqrBracketClose〵_support_information〳Period〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Save〳SqrBracketClose〵_support_information〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__A_list_with_this_name_already_exists〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("Global__A_list_with_this_name_already_exists〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        public static string Global__A_newer_version_of_this_project_is_available_in {
            get {
                return ResourceManager.GetString("Global__A_newer_version_of_this_project_is_available_in", resourceCulture);
            }
        }
        
        public static string Global__About_ElsaTia {
            get {
                return ResourceManager.GetString("Global__About_ElsaTia", resourceCulture);
            }
        }
        
        public static string Global__Absolute {
            get {
                return ResourceManager.GetString("Global__Absolute", resourceCulture);
            }
        }
        
        public static string Global__Accept {
            get {
                return ResourceManager.GetString("Global__Accept", resourceCulture);
            }
        }
        
        public static string Global__Add {
            get {
                return ResourceManager.GetString("Global__Add", resourceCulture);
            }
        }
        
        public static string Global__Add_a_Hyperlink {
            get {
                return ResourceManager.GetString("Global__Add_a_Hyperlink", resourceCulture);
            }
        }
        
        public static string Global__Add_at_least_two_coders_to_enable_Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Add_at_least_two_coders_to_enable_Intercoder_Mode", resourceCulture);
            }
        }
        
        public static string Global__Add_Clipboard_content_to_your_document〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Add_Clipboard_content_to_your_document〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__Add_Code {
            get {
                return ResourceManager.GetString("Global__Add_Code", resourceCulture);
            }
        }
        
        public static string Global__Add_Code_Group {
            get {
                return ResourceManager.GetString("Global__Add_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Add_Code_Group_to_Term {
            get {
                return ResourceManager.GetString("Global__Add_Code_Group_to_Term", resourceCulture);
            }
        }
        
        public static string Global__Add_Code_to_Code_Group {
            get {
                return ResourceManager.GetString("Global__Add_Code_to_Code_Group", resourceCulture);
            }
        }
        
        public static string Global__Add_Coders {
            get {
                return ResourceManager.GetString("Global__Add_Coders", resourceCulture);
            }
        }
        
        public static string Global__Add_coders_before_adding_documents {
            get {
                return ResourceManager.GetString("Global__Add_coders_before_adding_documents", resourceCulture);
            }
        }
        
        public static string Global__Add_Codes {
            get {
                return ResourceManager.GetString("Global__Add_Codes", resourceCulture);
            }
        }
        
        public static string Global__Add_codes_to_the_semantic_domain {
            get {
                return ResourceManager.GetString("Global__Add_codes_to_the_semantic_domain", resourceCulture);
            }
        }
        
        public static string Global__Add_Co〳Hyphen〵Occurring_Codes {
            get {
                return ResourceManager.GetString("Global__Add_Co〳Hyphen〵Occurring_Codes", resourceCulture);
            }
        }
        
        public static string Global__Add_Document {
            get {
                return ResourceManager.GetString("Global__Add_Document", resourceCulture);
            }
        }
        
        public static string Global__Add_Document_to_Document_Group {
            get {
                return ResourceManager.GetString("Global__Add_Document_to_Document_Group", resourceCulture);
            }
        }
        
        public static string Global__Add_Document_to_Query_Term_Scope {
            get {
                return ResourceManager.GetString("Global__Add_Document_to_Query_Term_Scope", resourceCulture);
            }
        }
        
        public static string Global__Add_Documents {
            get {
                return ResourceManager.GetString("Global__Add_Documents", resourceCulture);
            }
        }
        
        public static string Global__Add_documents_to_the_intercoder_agreement_analysis {
            get {
                return ResourceManager.GetString("Global__Add_documents_to_the_intercoder_agreement_analysis", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Code_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Code_Groups_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Codes_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Codes_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Document_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Document_Groups_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Documents_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Documents_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Groups_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Memo_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Memo_Groups_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Memos_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Memos_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Network_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Network_Groups_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Networks_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Networks_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_Duplicated_Nodes_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Nodes_to_Network", resourceCulture);
            }
        }
        
        public static string Global__Add_File〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Add_File〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string Global__Add_Folder {
            get {
                return ResourceManager.GetString("Global__Add_Folder", resourceCulture);
            }
        }
        
        public static string Global__Add_Folder_Contents {
            get {
                return ResourceManager.GetString("Global__Add_Folder_Contents", resourceCulture);
            }
        }
        
        public static string Global__Add_from_URL {
            get {
                return ResourceManager.GetString("Global__Add_from_URL", resourceCulture);
            }
        }
        
        public static string Global__Add_Group {
            get {
                return ResourceManager.GetString("Global__Add_Group", resourceCulture);
            }
        }
        
        public static string Global__Add_Linked_Video_Audio {
            get {
                return ResourceManager.GetString("Global__Add_Linked_Video_Audio", resourceCulture);
            }
        }
        
        public static string Global__Add_Memo_to_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Add_Memo_to_Memo_Group", resourceCulture);
            }
        }
        
        public static string Global__Add_Neighbors {
            get {
                return ResourceManager.GetString("Global__Add_Neighbors", resourceCulture);
            }
        }
        
        public static string Global__Add_Network_to_Network_Group {
            get {
                return ResourceManager.GetString("Global__Add_Network_to_Network_Group", resourceCulture);
            }
        }
        
        public static string Global__Add_Nodes {
            get {
                return ResourceManager.GetString("Global__Add_Nodes", resourceCulture);
            }
        }
        
        public static string Global__Add_specific_coders_to_the_analysis {
            get {
                return ResourceManager.GetString("Global__Add_specific_coders_to_the_analysis", resourceCulture);
            }
        }
        
        public static string Global__Add_to_Go_List {
            get {
                return ResourceManager.GetString("Global__Add_to_Go_List", resourceCulture);
            }
        }
        
        public static string Global__Add_to_Stop_List {
            get {
                return ResourceManager.GetString("Global__Add_to_Stop_List", resourceCulture);
            }
        }
        
        public static string Global__Added_〳0〵_〳1〵〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Added_〳0〵_〳1〵〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Adding_Codes_to_Quotation〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Adding_Codes_to_Quotation〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__Adding_Documents {
            get {
                return ResourceManager.GetString("Global__Adding_Documents", resourceCulture);
            }
        }
        
        public static string Global__Adding_to_Group〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Adding_to_Group〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string Global__After_the_chat〳Comma〵_OpenAI_will_forget_your_data_and {
            get {
                return ResourceManager.GetString("Global__After_the_chat〳Comma〵_OpenAI_will_forget_your_data_and", resourceCulture);
            }
        }
        
        public static string Global__Agreement_Coefficient〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Agreement_Coefficient〳Colon〵", resourceCulture);
            }
        }
        
        public static string Global__Agreement_Measure {
            get {
                return ResourceManager.GetString("Global__Agreement_Measure", resourceCulture);
            }
        }
        
        public static string Global__Agreement_Metrics {
            get {
                return ResourceManager.GetString("Global__Agreement_Metrics", resourceCulture);
            }
        }
        
        public static string Global__Agreement〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Agreement〳Colon〵_〳0〳Colon〵P1〵", resourceCulture);
            }
        }
        
        public static string Global__AI_Features_Disabled_by_Administrator {
            get {
                return ResourceManager.GetString("Global__AI_Features_Disabled_by_Administrator", resourceCulture);
            }
        }
        
        public static string Global__AI_features_disabled_by_license_owner〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_disabled_by_license_owner〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__AI_features_disabled〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_disabled〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__AI_features_enabled〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_enabled〳Period〵", resourceCulture);
            }
        }
        
        public static string Global__AI_Summaries {
            get {
                return ResourceManager.GetString("Global__AI_Summaries", resourceCulture);
            }
        }
        
        public static string Global__AI_Summary〳Colon〵_Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__AI_Summary〳Colon〵_Code_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Code_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__AI_Summary〳Colon〵_Document_〳0〵_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Document_〳0〵_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__AI_Summary〳Colon〵_Document_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Document_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string Global__Align_Left {
            get {
                return ResourceManager.GetString("Global__Align_Left", resourceCulture);
            }
        }
        
        public static string Global__Align_Right {
            get {
                return ResourceManager.GetString("Global__Align_Right", resourceCulture);
            }
        }
        
        public static string Global__Align_selected_nodes_horizontally_to_the_center_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_horizontally_to_the_center_of_the", resourceCulture);
            }
        }
    }
}
