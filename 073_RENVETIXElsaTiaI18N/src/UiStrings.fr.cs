namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    public partial class UiStrings_fr {
        
        /// <summary>
        ///   Looks up a localized string similar to Reserve for〳Colon〵.
        /// </summary>
        public static string Generic__Reserve_for〳Colon〵 {
            get {
                return ResourceManager.GetString("Generic__Reserve_for〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select media file.
        /// </summary>
        public static string Generic__Select_Media_File {
            get {
                return ResourceManager.GetString("Generic__Select_Media_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Share.
        /// </summary>
        public static string Generic__Share {
            get {
                return ResourceManager.GetString("Generic__Share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show AI indicator.
        /// </summary>
        public static string Generic__Show_AI_Indicator {
            get {
                return ResourceManager.GetString("Generic__Show_AI_Indicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show in document.
        /// </summary>
        public static string Generic__Show_in_Document {
            get {
                return ResourceManager.GetString("Generic__Show_in_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show license info.
        /// </summary>
        public static string Generic__Show_License_Info {
            get {
                return ResourceManager.GetString("Generic__Show_License_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show the Krippendorff calculation matrices for this metric〳Period〵 The number of non-missing data units X number of non-missing coder units for the alpha calculation.
        /// </summary>
        public static string Generic__Show_the_Krippendorff_calculation_matrices_for_this_metric〳Period〵_The {
            get {
                return ResourceManager.GetString("Generic__Show_the_Krippendorff_calculation_matrices_for_this_metric〳Period〵_The", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single column.
        /// </summary>
        public static string Generic__Single_Column {
            get {
                return ResourceManager.GetString("Generic__Single_Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slide to confirm.
        /// </summary>
        public static string Generic__Slide_to_confirm {
            get {
                return ResourceManager.GetString("Generic__Slide_to_confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart code group.
        /// </summary>
        public static string Generic__Smart_Code_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart code〳Colon〵.
        /// </summary>
        public static string Generic__Smart_Code〳Colon〵 {
            get {
                return ResourceManager.GetString("Generic__Smart_Code〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart document group.
        /// </summary>
        public static string Generic__Smart_Document_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart group.
        /// </summary>
        public static string Generic__Smart_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart memo group.
        /// </summary>
        public static string Generic__Smart_Memo_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart network group.
        /// </summary>
        public static string Generic__Smart_Network_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document units depend on the type of document〳Period〵 By default〳Comma〵 paragraph sequences in text〳Comma〵 time segments in multimedia〳Comma〵 graphic regions in images〳Comma〵 and pages in PDFs are recognized as coding units.
        /// </summary>
        public static string Generic__The_document_units_depend_on_the_type_of_document〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_document_units_depend_on_the_type_of_document〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The metrics indicate the agreement achieved between the coders〳Period〵.
        /// </summary>
        public static string Generic__The_metrics_indicate_the_agreement_achieved_between_the_coders〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_metrics_indicate_the_agreement_achieved_between_the_coders〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project has no comment.
        /// </summary>
        public static string Generic__The_project_has_no_comment〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_project_has_no_comment〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The relevance metric indicates the extent to which coders.
        /// </summary>
        public static string Generic__The_relevance_metric_indicates_the_extent_to_which_coders {
            get {
                return ResourceManager.GetString("Generic__The_relevance_metric_indicates_the_extent_to_which_coders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The text is being edited in another editor.
        /// </summary>
        public static string Generic__The_text_is_being_edited_in_another_editor {
            get {
                return ResourceManager.GetString("Generic__The_text_is_being_edited_in_another_editor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This metric indicates the extent to which coders agree.
        /// </summary>
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_agree {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_agree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This metric indicates the extent to which coders can.
        /// </summary>
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_can {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_can", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This metric indicates the extent to which coders can identify.
        /// </summary>
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_can_identify {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_can_identify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This metric indicates whether coders can distinguish the different.
        /// </summary>
        public static string Generic__This_metric_indicates_whether_coders_can_distinguish_the_different {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_whether_coders_can_distinguish_the_different", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This metric specifies whether coders can distinguish codes within.
        /// </summary>
        public static string Generic__This_metric_specifies_whether_coders_can_distinguish_codes_within {
            get {
                return ResourceManager.GetString("Generic__This_metric_specifies_whether_coders_can_distinguish_codes_within", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This project is currently open〳Period〵 Please close the project.
        /// </summary>
        public static string Generic__This_project_is_currently_open〳Period〵_Please_close_the_project {
            get {
                return ResourceManager.GetString("Generic__This_project_is_currently_open〳Period〵_Please_close_the_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To analyze intercoder agreement〳Comma〵 you must choose at least.
        /// </summary>
        public static string Generic__To_analyze_intercoder_agreement〳Comma〵_you_must_choose_at_least {
            get {
                return ResourceManager.GetString("Generic__To_analyze_intercoder_agreement〳Comma〵_you_must_choose_at_least", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To delete items in the margin〳Comma〵 such as quotations.
        /// </summary>
        public static string Generic__To_delete_items_in_the_margin〳Comma〵_such_as_quotations {
            get {
                return ResourceManager.GetString("Generic__To_delete_items_in_the_margin〳Comma〵_such_as_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To determine intercoder agreement〳Comma〵 you must add one or.
        /// </summary>
        public static string Generic__To_determine_intercoder_agreement〳Comma〵_you_must_add_one_or {
            get {
                return ResourceManager.GetString("Generic__To_determine_intercoder_agreement〳Comma〵_you_must_add_one_or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To perform intercoder agreement analysis〳Comma〵 add two or more.
        /// </summary>
        public static string Generic__To_perform_intercoder_agreement_analysis〳Comma〵_add_two_or_more {
            get {
                return ResourceManager.GetString("Generic__To_perform_intercoder_agreement_analysis〳Comma〵_add_two_or_more", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treemap.
        /// </summary>
        public static string Generic__Treemap {
            get {
                return ResourceManager.GetString("Generic__Treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload to cloud.
        /// </summary>
        public static string Generic__Upload_to_Cloud {
            get {
                return ResourceManager.GetString("Generic__Upload_to_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version 〳0〵.
        /// </summary>
        public static string Generic__Version_〳0〵 {
            get {
                return ResourceManager.GetString("Generic__Version_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View your 〳BracketOpen〵ATLAS.ti account〳BracketClose〵〳Period〵.
        /// </summary>
        public static string Generic__View_your_〳BracketOpen〵ElsaTia_Account〳BracketClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__View_your_〳BracketOpen〵ElsaTia_Account〳BracketClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When you disable Intercoder Mode〳Comma〵 all duplicate codings created.
        /// </summary>
        public static string Generic__When_you_disable_Intercoder_Mode〳Comma〵_all_duplicate_codings_created {
            get {
                return ResourceManager.GetString("Generic__When_you_disable_Intercoder_Mode〳Comma〵_all_duplicate_codings_created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must add at least one code to the.
        /// </summary>
        public static string Generic__You_must_add_at_least_one_code_to_the {
            get {
                return ResourceManager.GetString("Generic__You_must_add_at_least_one_code_to_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must define at least one semantic domain containing.
        /// </summary>
        public static string Generic__You_must_define_at_least_one_semantic_domain_containing {
            get {
                return ResourceManager.GetString("Generic__You_must_define_at_least_one_semantic_domain_containing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must define at least one semantic domain holding.
        /// </summary>
        public static string Generic__You_must_define_at_least_one_semantic_domain_holding {
            get {
                return ResourceManager.GetString("Generic__You_must_define_at_least_one_semantic_domain_holding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Graphic documents.
        /// </summary>
        public static string GetSupportedGraphicsFileTypesService__Graphic_Documents {
            get {
                return ResourceManager.GetString("GetSupportedGraphicsFileTypesService__Graphic_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio documents.
        /// </summary>
        public static string GetSupportedMultimediaFileTypesService__Audio_Documents {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__Audio_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video documents.
        /// </summary>
        public static string GetSupportedMultimediaFileTypesService__Video_Documents {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__Video_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF documents.
        /// </summary>
        public static string GetSupportedPDFFileTypesService__PDF_Documents {
            get {
                return ResourceManager.GetString("GetSupportedPDFFileTypesService__PDF_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text Documents.
        /// </summary>
        public static string GetSupportedTextFileTypesService__Text_Documents {
            get {
                return ResourceManager.GetString("GetSupportedTextFileTypesService__Text_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter search term〳Colon〵.
        /// </summary>
        public static string GISAddressQueryDialog__Enter_Search_Term〳Colon〵 {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__Enter_Search_Term〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GIS address query.
        /// </summary>
        public static string GISAddressQueryDialog__GIS_Address_Query {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__GIS_Address_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No match found for〳Colon〵 〳0〵.
        /// </summary>
        public static string GISAddressQueryDialog__No_match_found_for〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__No_match_found_for〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not connected.
        /// </summary>
        public static string GISAddressQueryDialog__Not_Connected {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__Not_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You need an active Internet connection to search for.
        /// </summary>
        public static string GISAddressQueryDialog__You_need_an_active_Internet_connection_to_search_for {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__You_need_an_active_Internet_connection_to_search_for", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating snapshot.
        /// </summary>
        public static string GISDocumentRibbonTemplates__Creating_Snapshot {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Creating_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error creating snapshot.
        /// </summary>
        public static string GISDocumentRibbonTemplates__Error_Creating_Snapshot {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Error_Creating_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geo snapshot 〳0〵〳Colon〵〳1〵.
        /// </summary>
        public static string GISDocumentRibbonTemplates__Geo_Snapshot_〳0〵〳Colon〵〳1〵 {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Geo_Snapshot_〳0〵〳Colon〵〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Address〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Address〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes 〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Codes_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Codes_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lat./Lon.〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Lat_Lon〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Lat_Lon〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memos 〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Memos_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Memos_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotation〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Quotation〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Quotation〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Smart code required to create snapshot.
        /// </summary>
        public static string GivenTagIsNotSmartError__Smart_code_required_to_create_snapshot〳Period〵 {
            get {
                return ResourceManager.GetString("GivenTagIsNotSmartError__Smart_code_required_to_create_snapshot〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  .
        /// </summary>
        public static string Global__ {
            get {
                return ResourceManager.GetString("Global__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳Width: 〳0〵〳Comma〵 Height: 〳1〵.
        /// </summary>
        public static string Global__〳〳Width_〳0〵〳Comma〵_Height_〳1〵〵〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_〳Comma______Height_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 〳ParenOpen〵Snapshot 〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵.
        /// </summary>
        public static string Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 〳SqrBracketOpen〵SN 〳1〵〳SqrBracketClose〵.
        /// </summary>
        public static string Global__〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 by 〳1〵.
        /// </summary>
        public static string Global__〳0〵_by_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_by_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Code.
        /// </summary>
        public static string Global__〳0〵_Code {
            get {
                return ResourceManager.GetString("Global__〳0〵_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 code groups.
        /// </summary>
        public static string Global__〳0〵_code_groups {
            get {
                return ResourceManager.GetString("Global__〳0〵_code_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 codes.
        /// </summary>
        public static string Global__〳0〵_codes {
            get {
                return ResourceManager.GetString("Global__〳0〵_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Codes.
        /// </summary>
        public static string Global__〳0〵_Codes_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Codes_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 document.
        /// </summary>
        public static string Global__〳0〵_Document {
            get {
                return ResourceManager.GetString("Global__〳0〵_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 document groups.
        /// </summary>
        public static string Global__〳0〵_document_groups {
            get {
                return ResourceManager.GetString("Global__〳0〵_document_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 documents.
        /// </summary>
        public static string Global__〳0〵_documents {
            get {
                return ResourceManager.GetString("Global__〳0〵_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Documents.
        /// </summary>
        public static string Global__〳0〵_Documents_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Documents_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 filtered participants and 〳1〵 filtered questions.
        /// </summary>
        public static string Global__〳0〵_filtered_participants_and_〳1〵_filtered_questions {
            get {
                return ResourceManager.GetString("Global__〳0〵_filtered_participants_and_〳1〵_filtered_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 for 〳1〵.
        /// </summary>
        public static string Global__〳0〵_for_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_for_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Memo.
        /// </summary>
        public static string Global__〳0〵_Memo {
            get {
                return ResourceManager.GetString("Global__〳0〵_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Memos.
        /// </summary>
        public static string Global__〳0〵_Memos {
            get {
                return ResourceManager.GetString("Global__〳0〵_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 not in group.
        /// </summary>
        public static string Global__〳0〵_not_in_group {
            get {
                return ResourceManager.GetString("Global__〳0〵_not_in_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 participants and 〳1〵 questions.
        /// </summary>
        public static string Global__〳0〵_participants_and_〳1〵_questions {
            get {
                return ResourceManager.GetString("Global__〳0〵_participants_and_〳1〵_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 quotations.
        /// </summary>
        public static string Global__〳0〵_quotations {
            get {
                return ResourceManager.GetString("Global__〳0〵_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Quotations.
        /// </summary>
        public static string Global__〳0〵_Quotations_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 quotations for 〳1〵.
        /// </summary>
        public static string Global__〳0〵_quotations_for_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_quotations_for_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Quotations for Code 〳1〵.
        /// </summary>
        public static string Global__〳0〵_Quotations_for_Code_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_for_Code_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Quotations of 〳QuotOpen〵〳1〵〳QuotClose〵 and 〳QuotOpen〵〳2〵〳QuotClose〵.
        /// </summary>
        public static string Global__〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 undone operations.
        /// </summary>
        public static string Global__〳0〵_undone_operations {
            get {
                return ResourceManager.GetString("Global__〳0〵_undone_operations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 users.
        /// </summary>
        public static string Global__〳0〵_users {
            get {
                return ResourceManager.GetString("Global__〳0〵_users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳BracketOpen〵menu〳BracketClose〵 that contain the following〳Colon〵.
        /// </summary>
        public static string Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳ParenOpen〵〳0〵〳ParenClose〵 quotations.
        /// </summary>
        public static string Global__〳ParenOpen〵〳0〵〳ParenClose〵_quotations {
            get {
                return ResourceManager.GetString("Global__〳ParenOpen〵〳0〵〳ParenClose〵_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳ParenOpen〵〳ParenClose〵〲〳SqrBracketOpen〵〳SqrBracketClose〵-〳Percent〵”‘.
        /// </summary>
        public static string Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵 {
            get {
                return ResourceManager.GetString("Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent" +
                        "〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳Percent〵.
        /// </summary>
        public static string Global__〳Percent〵 {
            get {
                return ResourceManager.GetString("Global__〳Percent〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳Question〵〳Question〵.
        /// </summary>
        public static string Global__〳Question〵〳Question〵 {
            get {
                return ResourceManager.GetString("Global__〳Question〵〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳SqrBracketOpen〵Manage〳SqrBracketClose〵 your licenses〳Period〵.
        /// </summary>
        public static string Global__〳SqrBracketOpen〵Manage〳SqrBracketClose〵_your_licenses〳Period〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Manage〳SqrBracketClose〵_your_licenses〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳SqrBracketOpen〵Reset your password〳SqrBracketClose〵.
        /// </summary>
        public static string Global__〳SqrBracketOpen〵Reset_your_password〳SqrBracketClose〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Reset_your_password〳SqrBracketClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳SqrBracketOpen〵Save〳SqrBracketClose〵 support information〳Period〵.
        /// </summary>
        public static string Global__〳SqrBracketOpen〵Save〳SqrBracketClose〵_support_information〳Period〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Save〳SqrBracketClose〵_support_information〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A list with this name already exists〳Period〵 Please choose another name.
        /// </summary>
        public static string Global__A_list_with_this_name_already_exists〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("Global__A_list_with_this_name_already_exists〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A newer version of this project is available in.
        /// </summary>
        public static string Global__A_newer_version_of_this_project_is_available_in {
            get {
                return ResourceManager.GetString("Global__A_newer_version_of_this_project_is_available_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About ATLAS.ti.
        /// </summary>
        public static string Global__About_ElsaTia {
            get {
                return ResourceManager.GetString("Global__About_ElsaTia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Absolute.
        /// </summary>
        public static string Global__Absolute {
            get {
                return ResourceManager.GetString("Global__Absolute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accept.
        /// </summary>
        public static string Global__Accept {
            get {
                return ResourceManager.GetString("Global__Accept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string Global__Add {
            get {
                return ResourceManager.GetString("Global__Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a hyperlink.
        /// </summary>
        public static string Global__Add_a_Hyperlink {
            get {
                return ResourceManager.GetString("Global__Add_a_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add at least two coders to enable Intercoder Mode.
        /// </summary>
        public static string Global__Add_at_least_two_coders_to_enable_Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Add_at_least_two_coders_to_enable_Intercoder_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Clipboard content to your document〳Period〵.
        /// </summary>
        public static string Global__Add_Clipboard_content_to_your_document〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Add_Clipboard_content_to_your_document〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add code.
        /// </summary>
        public static string Global__Add_Code {
            get {
                return ResourceManager.GetString("Global__Add_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add code group.
        /// </summary>
        public static string Global__Add_Code_Group {
            get {
                return ResourceManager.GetString("Global__Add_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add code group to term.
        /// </summary>
        public static string Global__Add_Code_Group_to_Term {
            get {
                return ResourceManager.GetString("Global__Add_Code_Group_to_Term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add code to code group.
        /// </summary>
        public static string Global__Add_Code_to_Code_Group {
            get {
                return ResourceManager.GetString("Global__Add_Code_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add coders.
        /// </summary>
        public static string Global__Add_Coders {
            get {
                return ResourceManager.GetString("Global__Add_Coders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add coders before adding documents.
        /// </summary>
        public static string Global__Add_coders_before_adding_documents {
            get {
                return ResourceManager.GetString("Global__Add_coders_before_adding_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add codes.
        /// </summary>
        public static string Global__Add_Codes {
            get {
                return ResourceManager.GetString("Global__Add_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add codes to the semantic domain.
        /// </summary>
        public static string Global__Add_codes_to_the_semantic_domain {
            get {
                return ResourceManager.GetString("Global__Add_codes_to_the_semantic_domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add co-occurring codes.
        /// </summary>
        public static string Global__Add_Co〳Hyphen〵Occurring_Codes {
            get {
                return ResourceManager.GetString("Global__Add_Co〳Hyphen〵Occurring_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add document.
        /// </summary>
        public static string Global__Add_Document {
            get {
                return ResourceManager.GetString("Global__Add_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add document to document group.
        /// </summary>
        public static string Global__Add_Document_to_Document_Group {
            get {
                return ResourceManager.GetString("Global__Add_Document_to_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add document to query term scope.
        /// </summary>
        public static string Global__Add_Document_to_Query_Term_Scope {
            get {
                return ResourceManager.GetString("Global__Add_Document_to_Query_Term_Scope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add documents.
        /// </summary>
        public static string Global__Add_Documents {
            get {
                return ResourceManager.GetString("Global__Add_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add documents to the intercoder agreement analysis.
        /// </summary>
        public static string Global__Add_documents_to_the_intercoder_agreement_analysis {
            get {
                return ResourceManager.GetString("Global__Add_documents_to_the_intercoder_agreement_analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated code groups to network.
        /// </summary>
        public static string Global__Add_Duplicated_Code_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Code_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated codes to network.
        /// </summary>
        public static string Global__Add_Duplicated_Codes_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Codes_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated document groups to network.
        /// </summary>
        public static string Global__Add_Duplicated_Document_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Document_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated documents to network.
        /// </summary>
        public static string Global__Add_Duplicated_Documents_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Documents_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated groups to network.
        /// </summary>
        public static string Global__Add_Duplicated_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated memo groups to network.
        /// </summary>
        public static string Global__Add_Duplicated_Memo_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Memo_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated memos to network.
        /// </summary>
        public static string Global__Add_Duplicated_Memos_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Memos_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated network groups to network.
        /// </summary>
        public static string Global__Add_Duplicated_Network_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Network_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated networks to network.
        /// </summary>
        public static string Global__Add_Duplicated_Networks_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Networks_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add duplicated nodes to network.
        /// </summary>
        public static string Global__Add_Duplicated_Nodes_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Nodes_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add file〳ParenOpen〵s〳ParenClose〵.
        /// </summary>
        public static string Global__Add_File〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Add_File〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add folder.
        /// </summary>
        public static string Global__Add_Folder {
            get {
                return ResourceManager.GetString("Global__Add_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add folder contents.
        /// </summary>
        public static string Global__Add_Folder_Contents {
            get {
                return ResourceManager.GetString("Global__Add_Folder_Contents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add from URL.
        /// </summary>
        public static string Global__Add_from_URL {
            get {
                return ResourceManager.GetString("Global__Add_from_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add group.
        /// </summary>
        public static string Global__Add_Group {
            get {
                return ResourceManager.GetString("Global__Add_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add linked video/audio.
        /// </summary>
        public static string Global__Add_Linked_Video_Audio {
            get {
                return ResourceManager.GetString("Global__Add_Linked_Video_Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add memo to memo group.
        /// </summary>
        public static string Global__Add_Memo_to_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Add_Memo_to_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add neighbors.
        /// </summary>
        public static string Global__Add_Neighbors {
            get {
                return ResourceManager.GetString("Global__Add_Neighbors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add network to network group.
        /// </summary>
        public static string Global__Add_Network_to_Network_Group {
            get {
                return ResourceManager.GetString("Global__Add_Network_to_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add nodes.
        /// </summary>
        public static string Global__Add_Nodes {
            get {
                return ResourceManager.GetString("Global__Add_Nodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add specific coders to the analysis.
        /// </summary>
        public static string Global__Add_specific_coders_to_the_analysis {
            get {
                return ResourceManager.GetString("Global__Add_specific_coders_to_the_analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to Go List.
        /// </summary>
        public static string Global__Add_to_Go_List {
            get {
                return ResourceManager.GetString("Global__Add_to_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to Stop List.
        /// </summary>
        public static string Global__Add_to_Stop_List {
            get {
                return ResourceManager.GetString("Global__Add_to_Stop_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Added 〳0〵 〳1〵〳Colon〵.
        /// </summary>
        public static string Global__Added_〳0〵_〳1〵〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Added_〳0〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding codes to quotation〳Ellipsis〵.
        /// </summary>
        public static string Global__Adding_Codes_to_Quotation〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Adding_Codes_to_Quotation〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding documents.
        /// </summary>
        public static string Global__Adding_Documents {
            get {
                return ResourceManager.GetString("Global__Adding_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding to group〳Ellipsis〵.
        /// </summary>
        public static string Global__Adding_to_Group〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Adding_to_Group〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After the chat〳Comma〵 OpenAI will forget your data and.
        /// </summary>
        public static string Global__After_the_chat〳Comma〵_OpenAI_will_forget_your_data_and {
            get {
                return ResourceManager.GetString("Global__After_the_chat〳Comma〵_OpenAI_will_forget_your_data_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agreement Coefficient〳Colon〵.
        /// </summary>
        public static string Global__Agreement_Coefficient〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Agreement_Coefficient〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agreement measure.
        /// </summary>
        public static string Global__Agreement_Measure {
            get {
                return ResourceManager.GetString("Global__Agreement_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agreement Metrics.
        /// </summary>
        public static string Global__Agreement_Metrics {
            get {
                return ResourceManager.GetString("Global__Agreement_Metrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Agreement〳Colon〵 〳0〳Colon〵P1.
        /// </summary>
        public static string Global__Agreement〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Agreement〳Colon〵_〳0〳Colon〵P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI features disabled by administrator.
        /// </summary>
        public static string Global__AI_Features_Disabled_by_Administrator {
            get {
                return ResourceManager.GetString("Global__AI_Features_Disabled_by_Administrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI features disabled by license owner〳Period〵.
        /// </summary>
        public static string Global__AI_features_disabled_by_license_owner〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_disabled_by_license_owner〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI features disabled〳Period〵.
        /// </summary>
        public static string Global__AI_features_disabled〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_disabled〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI features enabled〳Period〵.
        /// </summary>
        public static string Global__AI_features_enabled〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_enabled〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI summaries.
        /// </summary>
        public static string Global__AI_Summaries {
            get {
                return ResourceManager.GetString("Global__AI_Summaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI Summary〳Colon〵 Code 〳QuotOpen〵〳0〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI Summary〳Colon〵 Code Group 〳QuotOpen〵〳0〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Code_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Code_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI Summary〳Colon〵 Document 〳0〵 〳QuotOpen〵〳1〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Document_〳0〵_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Document_〳0〵_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AI Summary〳Colon〵 Document Group 〳QuotOpen〵〳0〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Document_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Document_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align left.
        /// </summary>
        public static string Global__Align_Left {
            get {
                return ResourceManager.GetString("Global__Align_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align right.
        /// </summary>
        public static string Global__Align_Right {
            get {
                return ResourceManager.GetString("Global__Align_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Align selected nodes horizontally to the center of the.
        /// </summary>
        public static string Global__Align_selected_nodes_horizontally_to_the_center_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_horizontally_to_the_center_of_the", resourceCulture);
            }
        }
    }
}
