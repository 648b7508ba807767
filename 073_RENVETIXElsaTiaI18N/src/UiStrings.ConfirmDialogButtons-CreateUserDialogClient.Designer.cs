#pragma warning disable 1591

namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {
        
        public static string ConfirmDialogButtons__Confirm {
            get {
                return ResourceManager.GetString("ConfirmDialogButtons__Confirm", resourceCulture);
            }
        }
        
        public static string ConfirmDialogViewModel__The_text_contents_of_the_quotations_coded_with_the {
            get {
                return ResourceManager.GetString("ConfirmDialogViewModel__The_text_contents_of_the_quotations_coded_with_the", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__〳0〵_hour {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__〳0〵_hour", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__〳0〵_hours {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__〳0〵_hours", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__〳0〵_minute {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__〳0〵_minute", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__〳0〵_minutes {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__〳0〵_minutes", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__〳0〵_second {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__〳0〵_second", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__〳0〵_seconds {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__〳0〵_seconds", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__Analyzing_〳0〵_codes_will_take_approximately_〳1〵〳Period〵 {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__Analyzing_〳0〵_codes_will_take_approximately_〳1〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__Analyzing_〳0〵_documents_will_take_approximately_〳1〵〳Period〵 {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__Analyzing_〳0〵_documents_will_take_approximately_〳1〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__Analyzing_1_code_will_take_approximately_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__Analyzing_1_code_will_take_approximately_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ConfirmDocumentMinutesStringConverter__Analyzing_1_document_will_take_approximately_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("ConfirmDocumentMinutesStringConverter__Analyzing_1_document_will_take_approximately_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string ConvertCodeToCodeCategoryServiceImplementation__Converted_Code_to_Category {
            get {
                return ResourceManager.GetString("ConvertCodeToCodeCategoryServiceImplementation__Converted_Code_to_Category", resourceCulture);
            }
        }
        
        public static string ConvertDocumentToPDFStep__The_document_may_be_password_protected〳Period〵_This_is_not {
            get {
                return ResourceManager.GetString("ConvertDocumentToPDFStep__The_document_may_be_password_protected〳Period〵_This_is_not", resourceCulture);
            }
        }
        
        public static string ConvertDocumentToPDFStep__This_file_type_is_not_supported〳Period〵_Please_try_converting {
            get {
                return ResourceManager.GetString("ConvertDocumentToPDFStep__This_file_type_is_not_supported〳Period〵_Please_try_converting", resourceCulture);
            }
        }
        
        public static string ConvertTranscriptFileStep__Transcript_import_failed〳Period〵 {
            get {
                return ResourceManager.GetString("ConvertTranscriptFileStep__Transcript_import_failed〳Period〵", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__Coefficient {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__Coefficient", resourceCulture);
            }
        }
        
        public static string CoocHeaderInformation__Count_and_Coefficient {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__Count_and_Coefficient", resourceCulture);
            }
        }
        
        public static string CreateAuthorStep__Create_Authors {
            get {
                return ResourceManager.GetString("CreateAuthorStep__Create_Authors", resourceCulture);
            }
        }
        
        public static string CreateCodesStep__Creating_Codes〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("CreateCodesStep__Creating_Codes〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string CreateDocumentGroupDialogClient__Creating_Document_Group {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__Creating_Document_Group", resourceCulture);
            }
        }
        
        public static string CreateDocumentGroupDialogClient__Document_Group_Created {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__Document_Group_Created", resourceCulture);
            }
        }
        
        public static string CreateDocumentStep__Create_Documents {
            get {
                return ResourceManager.GetString("CreateDocumentStep__Create_Documents", resourceCulture);
            }
        }
        
        public static string CreateEndnoteCommentsStep__Author_Address〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Author_Address〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateEndnoteCommentsStep__Image_URLs〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Image_URLs〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateEndnoteCommentsStep__Notes〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Notes〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateEndnoteCommentsStep__Related_URLs〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Related_URLs〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateEndnoteCommentsStep__Research_Notes〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Research_Notes〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateEndnoteCommentsStep__Text_URLs〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Text_URLs〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateEndnoteCommentsStep__Web_URLs〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateEndnoteCommentsStep__Web_URLs〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Add_Codes_to_Folder {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Add_Codes_to_Folder", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Add_Subcodes {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Add_Subcodes", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Create_Category_Code {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Create_Category_Code", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Create_codes_under_category〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Create_codes_under_category〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Create_new_codes_in_〳0〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Create_new_codes_in_〳0〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Create_new_subcodes_for_〳0〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Create_new_subcodes_for_〳0〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Enter_code_name〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Enter_code_name〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Enter_folder_name〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Enter_folder_name〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Enter_name_for_category_code {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Enter_name_for_category_code", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Enter_the_folder_name〳Period〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Enter_the_folder_name〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Enter_the_folder_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Enter_the_folder_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__Enter_your_code_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__Enter_your_code_names〳Period〵_Press_the_down_arrow_〳ParenOpen〵", resourceCulture);
            }
        }
        
        public static string CreateGISDocumentService__Geo_Document_Created {
            get {
                return ResourceManager.GetString("CreateGISDocumentService__Geo_Document_Created", resourceCulture);
            }
        }
        
        public static string CreateGroupsStep__Creating_Document_Groups〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("CreateGroupsStep__Creating_Document_Groups〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string CreateMemoDialogClient__Memos_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Memos_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateMemoGroupDialogClient__Creating_Memo_Group {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__Creating_Memo_Group", resourceCulture);
            }
        }
        
        public static string CreateMemoGroupDialogClient__Memo_Group_Created {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__Memo_Group_Created", resourceCulture);
            }
        }
        
        public static string CreateModelStep__Creating_Documents {
            get {
                return ResourceManager.GetString("CreateModelStep__Creating_Documents", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewGroupDialogClient__Creating_Network_Group {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__Creating_Network_Group", resourceCulture);
            }
        }
        
        public static string CreateNetworkViewGroupDialogClient__Network_Group_Created {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__Network_Group_Created", resourceCulture);
            }
        }
        
        public static string CreateNewTextDocumentAction__New_Document {
            get {
                return ResourceManager.GetString("CreateNewTextDocumentAction__New_Document", resourceCulture);
            }
        }
        
        public static string CreateNormalDocumentGroupDialogClient__New_document_group {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__New_document_group", resourceCulture);
            }
        }
        
        public static string CreateNormalMemoGroupDialogClient__New_memo_group {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__New_memo_group", resourceCulture);
            }
        }
        
        public static string CreateNormalNetworkViewGroupDialogClient__New_network_group {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__New_network_group", resourceCulture);
            }
        }
        
        public static string CreateNormalTagGroupDialogClient__New_code_group {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__New_code_group", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__A {
            get {
                return ResourceManager.GetString("CreateProjectAction__A", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__A_discusses_B {
            get {
                return ResourceManager.GetString("CreateProjectAction__A_discusses_B", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__A_explains_B {
            get {
                return ResourceManager.GetString("CreateProjectAction__A_explains_B", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__A_is_a_critique_of_B {
            get {
                return ResourceManager.GetString("CreateProjectAction__A_is_a_critique_of_B", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__A_is_continued_by_B {
            get {
                return ResourceManager.GetString("CreateProjectAction__A_is_continued_by_B", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__A_justifies_B {
            get {
                return ResourceManager.GetString("CreateProjectAction__A_justifies_B", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__A_supports_B {
            get {
                return ResourceManager.GetString("CreateProjectAction__A_supports_B", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Black {
            get {
                return ResourceManager.GetString("CreateProjectAction__Black", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Brown {
            get {
                return ResourceManager.GetString("CreateProjectAction__Brown", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Commentary {
            get {
                return ResourceManager.GetString("CreateProjectAction__Commentary", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__cont {
            get {
                return ResourceManager.GetString("CreateProjectAction__cont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to continued by.
        /// </summary>
        public static string CreateProjectAction__continued_by {
            get {
                return ResourceManager.GetString("CreateProjectAction__continued_by", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__crit {
            get {
                return ResourceManager.GetString("CreateProjectAction__crit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to criticizes.
        /// </summary>
        public static string CreateProjectAction__criticizes {
            get {
                return ResourceManager.GetString("CreateProjectAction__criticizes", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Dark_Blue {
            get {
                return ResourceManager.GetString("CreateProjectAction__Dark_Blue", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Dark_Green {
            get {
                return ResourceManager.GetString("CreateProjectAction__Dark_Green", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__disc {
            get {
                return ResourceManager.GetString("CreateProjectAction__disc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to discusses.
        /// </summary>
        public static string CreateProjectAction__discusses {
            get {
                return ResourceManager.GetString("CreateProjectAction__discusses", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Establish_a_meta_relation_between_a_concept_and_its {
            get {
                return ResourceManager.GetString("CreateProjectAction__Establish_a_meta_relation_between_a_concept_and_its", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Establish_a_reciprocal_relation_between_concepts〳Period〵 {
            get {
                return ResourceManager.GetString("CreateProjectAction__Establish_a_reciprocal_relation_between_concepts〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to expands.
        /// </summary>
        public static string CreateProjectAction__expands {
            get {
                return ResourceManager.GetString("CreateProjectAction__expands", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__expl {
            get {
                return ResourceManager.GetString("CreateProjectAction__expl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to explains.
        /// </summary>
        public static string CreateProjectAction__explains {
            get {
                return ResourceManager.GetString("CreateProjectAction__explains", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Gray {
            get {
                return ResourceManager.GetString("CreateProjectAction__Gray", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__If_no_other_relation_applies_for_a_link〳Comma〵_this {
            get {
                return ResourceManager.GetString("CreateProjectAction__If_no_other_relation_applies_for_a_link〳Comma〵_this", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is a.
        /// </summary>
        public static string CreateProjectAction__is_a {
            get {
                return ResourceManager.GetString("CreateProjectAction__is_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is a property of.
        /// </summary>
        public static string CreateProjectAction__is_a_property_of {
            get {
                return ResourceManager.GetString("CreateProjectAction__is_a_property_of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is associated with.
        /// </summary>
        public static string CreateProjectAction__is_associated_with {
            get {
                return ResourceManager.GetString("CreateProjectAction__is_associated_with", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is cause of.
        /// </summary>
        public static string CreateProjectAction__is_cause_of {
            get {
                return ResourceManager.GetString("CreateProjectAction__is_cause_of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is part of.
        /// </summary>
        public static string CreateProjectAction__is_part_of {
            get {
                return ResourceManager.GetString("CreateProjectAction__is_part_of", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__just {
            get {
                return ResourceManager.GetString("CreateProjectAction__just", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to justifies.
        /// </summary>
        public static string CreateProjectAction__justifies {
            get {
                return ResourceManager.GetString("CreateProjectAction__justifies", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Light_Blue {
            get {
                return ResourceManager.GetString("CreateProjectAction__Light_Blue", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Light_Green {
            get {
                return ResourceManager.GetString("CreateProjectAction__Light_Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to noname.
        /// </summary>
        public static string CreateProjectAction__noname {
            get {
                return ResourceManager.GetString("CreateProjectAction__noname", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__O {
            get {
                return ResourceManager.GetString("CreateProjectAction__O", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Orange {
            get {
                return ResourceManager.GetString("CreateProjectAction__Orange", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__P {
            get {
                return ResourceManager.GetString("CreateProjectAction__P", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Pink {
            get {
                return ResourceManager.GetString("CreateProjectAction__Pink", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Purple {
            get {
                return ResourceManager.GetString("CreateProjectAction__Purple", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__R {
            get {
                return ResourceManager.GetString("CreateProjectAction__R", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Represent_causal_links〳Comma〵_processes〳Comma〵_etc〳Period〵 {
            get {
                return ResourceManager.GetString("CreateProjectAction__Represent_causal_links〳Comma〵_processes〳Comma〵_etc〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__supp {
            get {
                return ResourceManager.GetString("CreateProjectAction__supp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to supports.
        /// </summary>
        public static string CreateProjectAction__supports {
            get {
                return ResourceManager.GetString("CreateProjectAction__supports", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Theory {
            get {
                return ResourceManager.GetString("CreateProjectAction__Theory", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Turquoise {
            get {
                return ResourceManager.GetString("CreateProjectAction__Turquoise", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Use_the_〳QuotOpen〵is_a〳QuotClose〵_relation_to_link_specific_concepts {
            get {
                return ResourceManager.GetString("CreateProjectAction__Use_the_〳QuotOpen〵is_a〳QuotClose〵_relation_to_link_specific_concepts", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Use_the_〳QuotOpen〵part_of〳QuotClose〵_relation_to_link_entities_〳ParenOpen〵not {
            get {
                return ResourceManager.GetString("CreateProjectAction__Use_the_〳QuotOpen〵part_of〳QuotClose〵_relation_to_link_entities_〳ParenOpen〵not", resourceCulture);
            }
        }
        
        public static string CreateProjectAction__Yellow {
            get {
                return ResourceManager.GetString("CreateProjectAction__Yellow", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__Access_to_library_directory_denied {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__Access_to_library_directory_denied", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__ATLASti_cannot_access_the_library_because_it_is_blocked {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__ATLASti_cannot_access_the_library_because_it_is_blocked", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__ATLASti_cannot_access_the_library_because_it_is_locked {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__ATLASti_cannot_access_the_library_because_it_is_locked", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__ATLASti_could_not_find_the_library_in_its_assigned {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__ATLASti_could_not_find_the_library_in_its_assigned", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__Create_New_Project_Failed {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__Create_New_Project_Failed", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__Create_Project〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__Create_Project〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__Enter_a_name_for_your_project〳Period〵 {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__Enter_a_name_for_your_project〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__Invalid_name〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__Invalid_name〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__The_drive_containing_the_library_is_write〳Hyphen〵protected〳Period〵 {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__The_drive_containing_the_library_is_write〳Hyphen〵protected〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__Unable_to_create_database_file {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__Unable_to_create_database_file", resourceCulture);
            }
        }
        
        public static string CreateProjectViewModel__Unable_to_create_new_project {
            get {
                return ResourceManager.GetString("CreateProjectViewModel__Unable_to_create_new_project", resourceCulture);
            }
        }
        
        public static string CreateQuotationStep__Creating_Quotations〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("CreateQuotationStep__Creating_Quotations〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__Color〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Color〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__Create_Relation_Type {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Create_Relation_Type", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__Enter_name_of_relation_type {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Enter_name_of_relation_type", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__Property〳Colon〵 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Property〳Colon〵", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Create_a_new_smart_code {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Create_a_new_smart_code", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Create_a_new_smart_code_from_query_term〳Period〵 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Create_a_new_smart_code_from_query_term〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Invalid_code_name {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Invalid_code_name", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Invalid_code_name_〳ParenOpen〵empty_or_only_blank_spaces〳ParenClose〵 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Invalid_code_name_〳ParenOpen〵empty_or_only_blank_spaces〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__Saving_Smart_Code {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Saving_Smart_Code", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__The_name_already_exists〳Period〵 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__The_name_already_exists〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__The_new_smart_code_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__The_new_smart_code_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeDialogClient__The_smart_code_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__The_smart_code_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateSmartCodeSnapshotAction__〳0〵_〳ParenOpen〵〳1〵〳ParenClose〵〳Colon〵_Created_snapshot_with_〳2〵_quotations_from_smart {
            get {
                return ResourceManager.GetString("CreateSmartCodeSnapshotAction__〳0〵_〳ParenOpen〵〳1〵〳ParenClose〵〳Colon〵_Created_snapshot_with_〳2〵_quotations_from_smart", resourceCulture);
            }
        }
        
        public static string CreateSmartDocumentGroupDialogClient__Create_a_new_smart_document_group_that_retrieves_documents {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__Create_a_new_smart_document_group_that_retrieves_documents", resourceCulture);
            }
        }
        
        public static string CreateSmartDocumentGroupDialogClient__New_smart_document_group {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__New_smart_document_group", resourceCulture);
            }
        }
        
        public static string CreateSmartMemoGroupDialogClient__Create_a_new_smart_memo_group_that_retrieves_memos {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__Create_a_new_smart_memo_group_that_retrieves_memos", resourceCulture);
            }
        }
        
        public static string CreateSmartMemoGroupDialogClient__New_smart_memo_group {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__New_smart_memo_group", resourceCulture);
            }
        }
        
        public static string CreateSmartNetworkViewGroupDialogClient__Create_a_new_smart_network_group_that_retrieves_networks {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__Create_a_new_smart_network_group_that_retrieves_networks", resourceCulture);
            }
        }
        
        public static string CreateSmartNetworkViewGroupDialogClient__New_smart_network_group {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__New_smart_network_group", resourceCulture);
            }
        }
        
        public static string CreateSmartTagGroupDialogClient__Create_a_new_smart_code_group_that_retrieves_codes {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__Create_a_new_smart_code_group_that_retrieves_codes", resourceCulture);
            }
        }
        
        public static string CreateSmartTagGroupDialogClient__New_smart_code_group {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__New_smart_code_group", resourceCulture);
            }
        }
        
        public static string CreateTagGroupDialogClient__Code_Group_Created {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__Code_Group_Created", resourceCulture);
            }
        }
        
        public static string CreateTagGroupDialogClient__Creating_Code_Group {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__Creating_Code_Group", resourceCulture);
            }
        }
        
        public static string CreateTransferBundleProjectAction_InvalidBundlePath_UnusableBundlePath_DocumentsWithoutContent_ExcludedDocumentContents__The_content_of_some_documents_will_not_be_included〳Period〵 {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_InvalidBundlePath_UnusableBundlePath_DocumentsWithoutContent_ExcludedDocumentContents__The_content_of_some_documents_will_not_be_included〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateTransferBundleProjectAction_InvalidBundlePath_UnusableBundlePath_DocumentsWithoutContent_ExcludedDocumentContents_NotEnoughSpaceOnDrive_TrandferBundleFailedError__Finalizing_Export {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_InvalidBundlePath_UnusableBundlePath_DocumentsWithoutContent_ExcludedDocumentContents_NotEnoughSpaceOnDrive_TrandferBundleFailedError__Finalizing_Export", resourceCulture);
            }
        }
        
        public static string CreateUserAction_NameAlreadyExists__A_user_already_exists_with_the_name_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("CreateUserAction_NameAlreadyExists__A_user_already_exists_with_the_name_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵", resourceCulture);
            }
        }
        
        public static string CreateUserDialogClient__New_Name {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__New_Name", resourceCulture);
            }
        }
        
        public static string CreateUserDialogClient__User_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__User_must_have_a_name〳Period〵", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
