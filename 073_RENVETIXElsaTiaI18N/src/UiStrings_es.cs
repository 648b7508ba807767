namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas etc.
    /// </summary>
    // StronglyTypedResourceBuilder generó automáticamente esta clase
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    public partial class UiStrings_es {

        /// <summary>
        ///   Reserve for〳Colon〵.
        /// </summary>
        public static string Generic__Reserve_for〳Colon〵 {
            get {
                return ResourceManager.GetString("Generic__Reserve_for〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Select Media File.
        /// </summary>
        public static string Generic__Select_Media_File {
            get {
                return ResourceManager.GetString("Generic__Select_Media_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Share.
        /// </summary>
        public static string Generic__Share {
            get {
                return ResourceManager.GetString("Generic__Share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show AI Indicator.
        /// </summary>
        public static string Generic__Show_AI_Indicator {
            get {
                return ResourceManager.GetString("Generic__Show_AI_Indicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show in Document.
        /// </summary>
        public static string Generic__Show_in_Document {
            get {
                return ResourceManager.GetString("Generic__Show_in_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show License Info.
        /// </summary>
        public static string Generic__Show_License_Info {
            get {
                return ResourceManager.GetString("Generic__Show_License_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Show the Krippendorff calculation matrices for this metric〳Period〵 The matrices displayed depend on the metric selected. Coincidence matrix: shows the number of agreements or disagreements based on coding units. You can switch to the segment view from the list below the matrix. Distance matrix: indicates the difference between codes. Only available for the Krippendorff Alpha (interval or ratio).
        ///Individual coder Agreements: (only for Krippendorff&apos;s Alpha metrics) shows codes that were used by one coder but not another. In qualitative research, such differences are not always negative. Some coders may be able to identify codes that others miss, adding value for the purpose of the analysis..
        /// </summary>
        public static string Generic__Show_the_Krippendorff_calculation_matrices_for_this_metric〳Period〵_The {
            get {
                return ResourceManager.GetString("Generic__Show_the_Krippendorff_calculation_matrices_for_this_metric〳Period〵_The", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Single Column.
        /// </summary>
        public static string Generic__Single_Column {
            get {
                return ResourceManager.GetString("Generic__Single_Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Slide to confirm.
        /// </summary>
        public static string Generic__Slide_to_confirm {
            get {
                return ResourceManager.GetString("Generic__Slide_to_confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart Code Group.
        /// </summary>
        public static string Generic__Smart_Code_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart Code〳Colon〵.
        /// </summary>
        public static string Generic__Smart_Code〳Colon〵 {
            get {
                return ResourceManager.GetString("Generic__Smart_Code〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart Document Group.
        /// </summary>
        public static string Generic__Smart_Document_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart Group.
        /// </summary>
        public static string Generic__Smart_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart Memo Group.
        /// </summary>
        public static string Generic__Smart_Memo_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart Network Group.
        /// </summary>
        public static string Generic__Smart_Network_Group {
            get {
                return ResourceManager.GetString("Generic__Smart_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The document units depend on the type of document〳Period〵.
        /// </summary>
        public static string Generic__The_document_units_depend_on_the_type_of_document〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_document_units_depend_on_the_type_of_document〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The metrics indicate the agreement achieved between the coders〳Period〵.
        /// </summary>
        public static string Generic__The_metrics_indicate_the_agreement_achieved_between_the_coders〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_metrics_indicate_the_agreement_achieved_between_the_coders〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The project has no comment〳Period〵.
        /// </summary>
        public static string Generic__The_project_has_no_comment〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__The_project_has_no_comment〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The relevance metric indicates the extent to which coders.
        /// </summary>
        public static string Generic__The_relevance_metric_indicates_the_extent_to_which_coders {
            get {
                return ResourceManager.GetString("Generic__The_relevance_metric_indicates_the_extent_to_which_coders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The text is being edited in another editor.
        /// </summary>
        public static string Generic__The_text_is_being_edited_in_another_editor {
            get {
                return ResourceManager.GetString("Generic__The_text_is_being_edited_in_another_editor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This metric indicates the extent to which coders agree.
        /// </summary>
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_agree {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_agree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This metric indicates the extent to which coders can.
        /// </summary>
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_can {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_can", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This metric indicates the extent to which coders can identify.
        /// </summary>
        public static string Generic__This_metric_indicates_the_extent_to_which_coders_can_identify {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_the_extent_to_which_coders_can_identify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This metric indicates whether coders can distinguish the different.
        /// </summary>
        public static string Generic__This_metric_indicates_whether_coders_can_distinguish_the_different {
            get {
                return ResourceManager.GetString("Generic__This_metric_indicates_whether_coders_can_distinguish_the_different", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This metric specifies whether coders can distinguish codes within.
        /// </summary>
        public static string Generic__This_metric_specifies_whether_coders_can_distinguish_codes_within {
            get {
                return ResourceManager.GetString("Generic__This_metric_specifies_whether_coders_can_distinguish_codes_within", resourceCulture);
            }
        }
        
        /// <summary>
        ///   This project is currently open〳Period〵 Please close the project.
        /// </summary>
        public static string Generic__This_project_is_currently_open〳Period〵_Please_close_the_project {
            get {
                return ResourceManager.GetString("Generic__This_project_is_currently_open〳Period〵_Please_close_the_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   To analyze intercoder agreement〳Comma〵 you must choose at least.
        /// </summary>
        public static string Generic__To_analyze_intercoder_agreement〳Comma〵_you_must_choose_at_least {
            get {
                return ResourceManager.GetString("Generic__To_analyze_intercoder_agreement〳Comma〵_you_must_choose_at_least", resourceCulture);
            }
        }
        
        /// <summary>
        ///   To delete items in the margin〳Comma〵 such as quotations.
        /// </summary>
        public static string Generic__To_delete_items_in_the_margin〳Comma〵_such_as_quotations {
            get {
                return ResourceManager.GetString("Generic__To_delete_items_in_the_margin〳Comma〵_such_as_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   To determine intercoder agreement〳Comma〵 you must add one or.
        /// </summary>
        public static string Generic__To_determine_intercoder_agreement〳Comma〵_you_must_add_one_or {
            get {
                return ResourceManager.GetString("Generic__To_determine_intercoder_agreement〳Comma〵_you_must_add_one_or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   To perform intercoder agreement analysis〳Comma〵 add two or more.
        /// </summary>
        public static string Generic__To_perform_intercoder_agreement_analysis〳Comma〵_add_two_or_more {
            get {
                return ResourceManager.GetString("Generic__To_perform_intercoder_agreement_analysis〳Comma〵_add_two_or_more", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Treemap.
        /// </summary>
        public static string Generic__Treemap {
            get {
                return ResourceManager.GetString("Generic__Treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Upload to Cloud.
        /// </summary>
        public static string Generic__Upload_to_Cloud {
            get {
                return ResourceManager.GetString("Generic__Upload_to_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version 〳0〵.
        /// </summary>
        public static string Generic__Version_〳0〵 {
            get {
                return ResourceManager.GetString("Generic__Version_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   View your 〳BracketOpen〵ATLASti Account〳BracketClose〵〳Period〵.
        /// </summary>
        public static string Generic__View_your_〳BracketOpen〵ATLASti_Account〳BracketClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__View_your_〳BracketOpen〵ATLASti_Account〳BracketClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   When you disable Intercoder Mode〳Comma〵 all duplicate codings created.
        /// </summary>
        public static string Generic__When_you_disable_Intercoder_Mode〳Comma〵_all_duplicate_codings_created {
            get {
                return ResourceManager.GetString("Generic__When_you_disable_Intercoder_Mode〳Comma〵_all_duplicate_codings_created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   You must add at least one code to the.
        /// </summary>
        public static string Generic__You_must_add_at_least_one_code_to_the {
            get {
                return ResourceManager.GetString("Generic__You_must_add_at_least_one_code_to_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   You must define at least one semantic domain containing.
        /// </summary>
        public static string Generic__You_must_define_at_least_one_semantic_domain_containing {
            get {
                return ResourceManager.GetString("Generic__You_must_define_at_least_one_semantic_domain_containing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   You must define at least one semantic domain holding.
        /// </summary>
        public static string Generic__You_must_define_at_least_one_semantic_domain_holding {
            get {
                return ResourceManager.GetString("Generic__You_must_define_at_least_one_semantic_domain_holding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Graphic Documents.
        /// </summary>
        public static string GetSupportedGraphicsFileTypesService__Graphic_Documents {
            get {
                return ResourceManager.GetString("GetSupportedGraphicsFileTypesService__Graphic_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Audio Documents.
        /// </summary>
        public static string GetSupportedMultimediaFileTypesService__Audio_Documents {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__Audio_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Video Documents.
        /// </summary>
        public static string GetSupportedMultimediaFileTypesService__Video_Documents {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__Video_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PDF Documents.
        /// </summary>
        public static string GetSupportedPDFFileTypesService__PDF_Documents {
            get {
                return ResourceManager.GetString("GetSupportedPDFFileTypesService__PDF_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Text Documents.
        /// </summary>
        public static string GetSupportedTextFileTypesService__Text_Documents {
            get {
                return ResourceManager.GetString("GetSupportedTextFileTypesService__Text_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enter Search Term〳Colon〵.
        /// </summary>
        public static string GISAddressQueryDialog__Enter_Search_Term〳Colon〵 {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__Enter_Search_Term〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GIS Address Query.
        /// </summary>
        public static string GISAddressQueryDialog__GIS_Address_Query {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__GIS_Address_Query", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No match found for〳Colon〵 〳0〵.
        /// </summary>
        public static string GISAddressQueryDialog__No_match_found_for〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__No_match_found_for〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Connected.
        /// </summary>
        public static string GISAddressQueryDialog__Not_Connected {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__Not_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   You need an active Internet connection to search for a specific address or city name〳Period〵.
        /// </summary>
        public static string GISAddressQueryDialog__You_need_an_active_Internet_connection_to_search_for {
            get {
                return ResourceManager.GetString("GISAddressQueryDialog__You_need_an_active_Internet_connection_to_search_for", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Creating Snapshot.
        /// </summary>
        public static string GISDocumentRibbonTemplates__Creating_Snapshot {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Creating_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error Creating Snapshot.
        /// </summary>
        public static string GISDocumentRibbonTemplates__Error_Creating_Snapshot {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Error_Creating_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Geo Snapshot 〳0〵〳Colon〵〳1〵.
        /// </summary>
        public static string GISDocumentRibbonTemplates__Geo_Snapshot_〳0〵〳Colon〵〳1〵 {
            get {
                return ResourceManager.GetString("GISDocumentRibbonTemplates__Geo_Snapshot_〳0〵〳Colon〵〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Address〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Address〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Address〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Codes 〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Codes_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Codes_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lat Lon〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Lat_Lon〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Lat_Lon〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Memos 〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Memos_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Memos_〳ParenOpen〵〳0〵〳ParenClose〵〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Quotation〳Colon〵.
        /// </summary>
        public static string GISQuotationTooltipControl__Quotation〳Colon〵 {
            get {
                return ResourceManager.GetString("GISQuotationTooltipControl__Quotation〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Smart code required to create snapshot〳Period〵.
        /// </summary>
        public static string GivenTagIsNotSmartError__Smart_code_required_to_create_snapshot〳Period〵 {
            get {
                return ResourceManager.GetString("GivenTagIsNotSmartError__Smart_code_required_to_create_snapshot〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ⌀ .
        /// </summary>
        public static string Global__ {
            get {
                return ResourceManager.GetString("Global__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳〳Width_〳0〵〳Comma〵_Height_〳1〵〵〵.
        /// </summary>
        public static string Global__〳〳Width_〳0〵〳Comma〵_Height_〳1〵〵〵 {
            get {
                return ResourceManager.GetString("Global__〳〳Width_〳0〵〳Comma〵_Height_〳1〵〵〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵.
        /// </summary>
        public static string Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_〳ParenOpen〵Snapshot_〳1〳Colon〵yyyy〳Hyphen〵M〳Hyphen〵d_HH〳Colon〵mm〳Colon〵ss〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵.
        /// </summary>
        public static string Global__〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_〳SqrBracketOpen〵SN_〳1〵〳SqrBracketClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_by_〳1〵.
        /// </summary>
        public static string Global__〳0〵_by_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_by_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Code.
        /// </summary>
        public static string Global__〳0〵_Code {
            get {
                return ResourceManager.GetString("Global__〳0〵_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_code_groups.
        /// </summary>
        public static string Global__〳0〵_code_groups {
            get {
                return ResourceManager.GetString("Global__〳0〵_code_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_codes.
        /// </summary>
        public static string Global__〳0〵_codes {
            get {
                return ResourceManager.GetString("Global__〳0〵_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Codes.
        /// </summary>
        public static string Global__〳0〵_Codes_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Codes_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Document.
        /// </summary>
        public static string Global__〳0〵_Document {
            get {
                return ResourceManager.GetString("Global__〳0〵_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_document_groups.
        /// </summary>
        public static string Global__〳0〵_document_groups {
            get {
                return ResourceManager.GetString("Global__〳0〵_document_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_documents.
        /// </summary>
        public static string Global__〳0〵_documents {
            get {
                return ResourceManager.GetString("Global__〳0〵_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Documents.
        /// </summary>
        public static string Global__〳0〵_Documents_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Documents_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_filtered_participants_and_〳1〵_filtered_questions.
        /// </summary>
        public static string Global__〳0〵_filtered_participants_and_〳1〵_filtered_questions {
            get {
                return ResourceManager.GetString("Global__〳0〵_filtered_participants_and_〳1〵_filtered_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_for_〳1〵.
        /// </summary>
        public static string Global__〳0〵_for_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_for_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Memo.
        /// </summary>
        public static string Global__〳0〵_Memo {
            get {
                return ResourceManager.GetString("Global__〳0〵_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Memos.
        /// </summary>
        public static string Global__〳0〵_Memos {
            get {
                return ResourceManager.GetString("Global__〳0〵_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_not_in_group.
        /// </summary>
        public static string Global__〳0〵_not_in_group {
            get {
                return ResourceManager.GetString("Global__〳0〵_not_in_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_participants_and_〳1〵_questions.
        /// </summary>
        public static string Global__〳0〵_participants_and_〳1〵_questions {
            get {
                return ResourceManager.GetString("Global__〳0〵_participants_and_〳1〵_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_quotations.
        /// </summary>
        public static string Global__〳0〵_quotations {
            get {
                return ResourceManager.GetString("Global__〳0〵_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Quotations.
        /// </summary>
        public static string Global__〳0〵_Quotations_1 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_quotations_for_〳1〵.
        /// </summary>
        public static string Global__〳0〵_quotations_for_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_quotations_for_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Quotations_for_Code_〳1〵.
        /// </summary>
        public static string Global__〳0〵_Quotations_for_Code_〳1〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_for_Code_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵.
        /// </summary>
        public static string Global__〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__〳0〵_Quotations_of_〳QuotOpen〵〳1〵〳QuotClose〵_and_〳QuotOpen〵〳2〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_undone_operations.
        /// </summary>
        public static string Global__〳0〵_undone_operations {
            get {
                return ResourceManager.GetString("Global__〳0〵_undone_operations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳0〵_users.
        /// </summary>
        public static string Global__〳0〵_users {
            get {
                return ResourceManager.GetString("Global__〳0〵_users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵.
        /// </summary>
        public static string Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__〳BracketOpen〵menu〳BracketClose〵_that_contain_the_following〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳ParenOpen〵〳0〵〳ParenClose〵_quotations.
        /// </summary>
        public static string Global__〳ParenOpen〵〳0〵〳ParenClose〵_quotations {
            get {
                return ResourceManager.GetString("Global__〳ParenOpen〵〳0〵〳ParenClose〵_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵.
        /// </summary>
        public static string Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵 {
            get {
                return ResourceManager.GetString("Global__〳ParenOpen〵〳ParenClose〵〳〵〳SqrBracketOpen〵〳SqrBracketClose〵_〳Plus〵〳Hyphen〵_〳Percent〵_〳QuotOpen〵〳QuotClose〵_〳SglQuotOpen〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳Percent〵.
        /// </summary>
        public static string Global__〳Percent〵 {
            get {
                return ResourceManager.GetString("Global__〳Percent〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳Question〵〳Question〵.
        /// </summary>
        public static string Global__〳Question〵〳Question〵 {
            get {
                return ResourceManager.GetString("Global__〳Question〵〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳SqrBracketOpen〵Manage〳SqrBracketClose〵_your_licenses〳Period〵.
        /// </summary>
        public static string Global__〳SqrBracketOpen〵Manage〳SqrBracketClose〵_your_licenses〳Period〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Manage〳SqrBracketClose〵_your_licenses〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳SqrBracketOpen〵Reset_your_password〳SqrBracketClose〵.
        /// </summary>
        public static string Global__〳SqrBracketOpen〵Reset_your_password〳SqrBracketClose〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Reset_your_password〳SqrBracketClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   〳SqrBracketOpen〵Save〳SqrBracketClose〵_support_information〳Period〵.
        /// </summary>
        public static string Global__〳SqrBracketOpen〵Save〳SqrBracketClose〵_support_information〳Period〵 {
            get {
                return ResourceManager.GetString("Global__〳SqrBracketOpen〵Save〳SqrBracketClose〵_support_information〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A list with this name already exists〳Period〵 Please choose..
        /// </summary>
        public static string Global__A_list_with_this_name_already_exists〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("Global__A_list_with_this_name_already_exists〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A newer version of this project is available in.
        /// </summary>
        public static string Global__A_newer_version_of_this_project_is_available_in {
            get {
                return ResourceManager.GetString("Global__A_newer_version_of_this_project_is_available_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   About ATLAS.ti.
        /// </summary>
        public static string Global__About_ATLASti {
            get {
                return ResourceManager.GetString("Global__About_ATLASti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Absolute.
        /// </summary>
        public static string Global__Absolute {
            get {
                return ResourceManager.GetString("Global__Absolute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Accept.
        /// </summary>
        public static string Global__Accept {
            get {
                return ResourceManager.GetString("Global__Accept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add.
        /// </summary>
        public static string Global__Add {
            get {
                return ResourceManager.GetString("Global__Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add a Hyperlink.
        /// </summary>
        public static string Global__Add_a_Hyperlink {
            get {
                return ResourceManager.GetString("Global__Add_a_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add at least two coders to enable Intercoder Mode.
        /// </summary>
        public static string Global__Add_at_least_two_coders_to_enable_Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Add_at_least_two_coders_to_enable_Intercoder_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Clipboard content to your document〳Period〵.
        /// </summary>
        public static string Global__Add_Clipboard_content_to_your_document〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Add_Clipboard_content_to_your_document〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Code.
        /// </summary>
        public static string Global__Add_Code {
            get {
                return ResourceManager.GetString("Global__Add_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Code Group.
        /// </summary>
        public static string Global__Add_Code_Group {
            get {
                return ResourceManager.GetString("Global__Add_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Code Group to Term.
        /// </summary>
        public static string Global__Add_Code_Group_to_Term {
            get {
                return ResourceManager.GetString("Global__Add_Code_Group_to_Term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Code to Code Group.
        /// </summary>
        public static string Global__Add_Code_to_Code_Group {
            get {
                return ResourceManager.GetString("Global__Add_Code_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Coders.
        /// </summary>
        public static string Global__Add_Coders {
            get {
                return ResourceManager.GetString("Global__Add_Coders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add coders before adding documents.
        /// </summary>
        public static string Global__Add_coders_before_adding_documents {
            get {
                return ResourceManager.GetString("Global__Add_coders_before_adding_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Codes.
        /// </summary>
        public static string Global__Add_Codes {
            get {
                return ResourceManager.GetString("Global__Add_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add codes to the semantic domain.
        /// </summary>
        public static string Global__Add_codes_to_the_semantic_domain {
            get {
                return ResourceManager.GetString("Global__Add_codes_to_the_semantic_domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Co〳Hyphen〵Occurring Codes.
        /// </summary>
        public static string Global__Add_Co〳Hyphen〵Occurring_Codes {
            get {
                return ResourceManager.GetString("Global__Add_Co〳Hyphen〵Occurring_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Document.
        /// </summary>
        public static string Global__Add_Document {
            get {
                return ResourceManager.GetString("Global__Add_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Document to Document Group.
        /// </summary>
        public static string Global__Add_Document_to_Document_Group {
            get {
                return ResourceManager.GetString("Global__Add_Document_to_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Document to Query Term Scope.
        /// </summary>
        public static string Global__Add_Document_to_Query_Term_Scope {
            get {
                return ResourceManager.GetString("Global__Add_Document_to_Query_Term_Scope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Documents.
        /// </summary>
        public static string Global__Add_Documents {
            get {
                return ResourceManager.GetString("Global__Add_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add documents to the intercoder agreement analysis.
        /// </summary>
        public static string Global__Add_documents_to_the_intercoder_agreement_analysis {
            get {
                return ResourceManager.GetString("Global__Add_documents_to_the_intercoder_agreement_analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Code Groups to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Code_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Code_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Codes to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Codes_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Codes_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Document Groups to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Document_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Document_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Documents to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Documents_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Documents_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Groups to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Memo Groups to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Memo_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Memo_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Memos to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Memos_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Memos_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Network Groups to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Network_Groups_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Network_Groups_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Networks to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Networks_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Networks_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Duplicated Nodes to Network.
        /// </summary>
        public static string Global__Add_Duplicated_Nodes_to_Network {
            get {
                return ResourceManager.GetString("Global__Add_Duplicated_Nodes_to_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add File〳ParenOpen〵s〳ParenClose〵.
        /// </summary>
        public static string Global__Add_File〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Add_File〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Folder.
        /// </summary>
        public static string Global__Add_Folder {
            get {
                return ResourceManager.GetString("Global__Add_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Folder Contents.
        /// </summary>
        public static string Global__Add_Folder_Contents {
            get {
                return ResourceManager.GetString("Global__Add_Folder_Contents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add from URL.
        /// </summary>
        public static string Global__Add_from_URL {
            get {
                return ResourceManager.GetString("Global__Add_from_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Group.
        /// </summary>
        public static string Global__Add_Group {
            get {
                return ResourceManager.GetString("Global__Add_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Linked Video/Audio.
        /// </summary>
        public static string Global__Add_Linked_Video_Audio {
            get {
                return ResourceManager.GetString("Global__Add_Linked_Video_Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Memo to Memo Group.
        /// </summary>
        public static string Global__Add_Memo_to_Memo_Group {
            get {
                return ResourceManager.GetString("Global__Add_Memo_to_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Neighbors.
        /// </summary>
        public static string Global__Add_Neighbors {
            get {
                return ResourceManager.GetString("Global__Add_Neighbors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Network to Network Group.
        /// </summary>
        public static string Global__Add_Network_to_Network_Group {
            get {
                return ResourceManager.GetString("Global__Add_Network_to_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Nodes.
        /// </summary>
        public static string Global__Add_Nodes {
            get {
                return ResourceManager.GetString("Global__Add_Nodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add specific coders to the analysis.
        /// </summary>
        public static string Global__Add_specific_coders_to_the_analysis {
            get {
                return ResourceManager.GetString("Global__Add_specific_coders_to_the_analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add to Go List.
        /// </summary>
        public static string Global__Add_to_Go_List {
            get {
                return ResourceManager.GetString("Global__Add_to_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add to Stop List.
        /// </summary>
        public static string Global__Add_to_Stop_List {
            get {
                return ResourceManager.GetString("Global__Add_to_Stop_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Added 〳0〵_〳1〵〳Colon〵.
        /// </summary>
        public static string Global__Added_〳0〵_〳1〵〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Added_〳0〵_〳1〵〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Adding Codes to Quotation〳Ellipsis〵.
        /// </summary>
        public static string Global__Adding_Codes_to_Quotation〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Adding_Codes_to_Quotation〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Adding Documents.
        /// </summary>
        public static string Global__Adding_Documents {
            get {
                return ResourceManager.GetString("Global__Adding_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Adding to Group〳Ellipsis〵.
        /// </summary>
        public static string Global__Adding_to_Group〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Adding_to_Group〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   After the chat〳Comma〵 OpenAI will forget your data and.
        /// </summary>
        public static string Global__After_the_chat〳Comma〵_OpenAI_will_forget_your_data_and {
            get {
                return ResourceManager.GetString("Global__After_the_chat〳Comma〵_OpenAI_will_forget_your_data_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Agreement Coefficient〳Colon〵.
        /// </summary>
        public static string Global__Agreement_Coefficient〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Agreement_Coefficient〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Agreement Measure.
        /// </summary>
        public static string Global__Agreement_Measure {
            get {
                return ResourceManager.GetString("Global__Agreement_Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Agreement Metrics.
        /// </summary>
        public static string Global__Agreement_Metrics {
            get {
                return ResourceManager.GetString("Global__Agreement_Metrics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Agreement〳Colon〵 〳0〳Colon〵P1〵.
        /// </summary>
        public static string Global__Agreement〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Agreement〳Colon〵_〳0〳Colon〵P1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI Features Disabled by Administrator.
        /// </summary>
        public static string Global__AI_Features_Disabled_by_Administrator {
            get {
                return ResourceManager.GetString("Global__AI_Features_Disabled_by_Administrator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI features disabled by license owner〳Period〵.
        /// </summary>
        public static string Global__AI_features_disabled_by_license_owner〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_disabled_by_license_owner〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI features disabled〳Period〵.
        /// </summary>
        public static string Global__AI_features_disabled〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_disabled〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI features enabled〳Period〵.
        /// </summary>
        public static string Global__AI_features_enabled〳Period〵 {
            get {
                return ResourceManager.GetString("Global__AI_features_enabled〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI Summaries.
        /// </summary>
        public static string Global__AI_Summaries {
            get {
                return ResourceManager.GetString("Global__AI_Summaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI Summary〳Colon〵 Code 〳QuotOpen〵〳0〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Code_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Code_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI Summary〳Colon〵 Code Group 〳QuotOpen〵〳0〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Code_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Code_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI Summary〳Colon〵 Document 〳0〵 〳QuotOpen〵〳1〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Document_〳0〵_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Document_〳0〵_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AI Summary〳Colon〵 Document Group 〳QuotOpen〵〳0〵〳QuotClose〵.
        /// </summary>
        public static string Global__AI_Summary〳Colon〵_Document_Group_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__AI_Summary〳Colon〵_Document_Group_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Align Left.
        /// </summary>
        public static string Global__Align_Left {
            get {
                return ResourceManager.GetString("Global__Align_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Align Right.
        /// </summary>
        public static string Global__Align_Right {
            get {
                return ResourceManager.GetString("Global__Align_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Align selected nodes horizontally to the center of the network.
        /// </summary>
        public static string Global__Align_selected_nodes_horizontally_to_the_center_of_the {
            get {
                return ResourceManager.GetString("Global__Align_selected_nodes_horizontally_to_the_center_of_the", resourceCulture);
            }
        }
    }
}
