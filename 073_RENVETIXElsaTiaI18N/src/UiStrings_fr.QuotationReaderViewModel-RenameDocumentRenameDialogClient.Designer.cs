namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_fr {
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_code_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_code_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_code_group_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_code_group_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_document_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_document_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_document_group_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_document_group_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_group_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_group_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_memo_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_memo_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationReaderViewModel__〳0〵_Quotations_of_memo_group_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationReaderViewModel__〳0〵_Quotations_of_memo_group_〳1〵", resourceCulture);
            }
        }
        
        public static string QuotationsBrowser__Word_Export {
            get {
                return ResourceManager.GetString("QuotationsBrowser__Word_Export", resourceCulture);
            }
        }
        
        public static string QuotationsManager__〳0〵_filtered_quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__〳0〵_filtered_quotations", resourceCulture);
            }
        }
        
        public static string QuotationsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_quotations", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Filtered_Quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__Filtered_Quotations", resourceCulture);
            }
        }
        
        public static string QuotationsManager__New_Folders {
            get {
                return ResourceManager.GetString("QuotationsManager__New_Folders", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Number_of_Quotations {
            get {
                return ResourceManager.GetString("QuotationsManager__Number_of_Quotations", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Select_a_quotation_to_show_its_preview {
            get {
                return ResourceManager.GetString("QuotationsManager__Select_a_quotation_to_show_its_preview", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Selected_quotations_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("QuotationsManager__Selected_quotations_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string QuotationsManager__Smart_Code {
            get {
                return ResourceManager.GetString("QuotationsManager__Smart_Code", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Relation_type_and_link_created {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Relation_type_and_link_created", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_codes {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_codes", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_codes {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_coded_with_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_codes", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_created_or_modified_today {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_modified_this_week {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_modified_this_week", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_not_modified_this_week {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_with_comments {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_with_comments", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_without_comments {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Show_quotations_without_comments", resourceCulture);
            }
        }
        
        public static string QuotationsManagerViewModel_RefreshTagFilteringTask__Uncoded {
            get {
                return ResourceManager.GetString("QuotationsManagerViewModel_RefreshTagFilteringTask__Uncoded", resourceCulture);
            }
        }
        
        public static string QuotationWordCountAction__〳0〵_Quotations〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("QuotationWordCountAction__〳0〵_Quotations〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        public static string RansomeWareDetectionWarnDialog__Check_the_〳BracketOpen〵FAQ〳BracketClose〵〳ParenOpen〵https〳Colon〵_kb〳Period〵elsatia〳Period〵com_〳ParenClose〵_for_more_details〳Period〵 {
            get {
                return ResourceManager.GetString("RansomeWareDetectionWarnDialog__Check_the_〳BracketOpen〵FAQ〳BracketClose〵〳ParenOpen〵https〳Colon〵_kb〳Period〵elsatia〳Period〵com_〳ParenClose〵_for_more_details〳Period〵", resourceCulture);
            }
        }
        
        public static string RansomeWareDetectionWarnDialog__Please_add_ElsaTia_as_a_trusted_application_or_choose {
            get {
                return ResourceManager.GetString("RansomeWareDetectionWarnDialog__Please_add_ElsaTia_as_a_trusted_application_or_choose", resourceCulture);
            }
        }
        
        public static string RansomeWareDetectionWarnDialog__See_〳BracketOpen〵Protect_important_folders_with_Controlled_Folder_Access〳BracketClose〵〳ParenOpen〵https〳Colon〵_docs〳Period〵microsoft〳Period〵com {
            get {
                return ResourceManager.GetString("RansomeWareDetectionWarnDialog__See_〳BracketOpen〵Protect_important_folders_with_Controlled_Folder_Access〳BracketClose〵〳ParenOpen〵https〳Colon〵_docs〳Period〵microsoft〳Period〵com", resourceCulture);
            }
        }
        
        public static string RansomeWareDetectionWarnDialog__The_Windows_Defender_feature_〳QuotOpen〵Controlled_Folder_Access〳QuotClose〵_is_enabled {
            get {
                return ResourceManager.GetString("RansomeWareDetectionWarnDialog__The_Windows_Defender_feature_〳QuotOpen〵Controlled_Folder_Access〳QuotClose〵_is_enabled", resourceCulture);
            }
        }
        
        public static string RansomeWareDetectionWarnDialog__This_restricts_access_to_your_Documents_folder〳Comma〵_in_which {
            get {
                return ResourceManager.GetString("RansomeWareDetectionWarnDialog__This_restricts_access_to_your_Documents_folder〳Comma〵_in_which", resourceCulture);
            }
        }
        
        public static string RedoToolTipConverter__Can〳SglQuotClose〵t_Redo {
            get {
                return ResourceManager.GetString("RedoToolTipConverter__Can〳SglQuotClose〵t_Redo", resourceCulture);
            }
        }
        
        public static string RedundantCodingPairViewModel__Codings〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__Codings〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingPairViewModel__Hyperlinks〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__Hyperlinks〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingPairViewModel__Memo_Links〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("RedundantCodingPairViewModel__Memo_Links〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingsCodeList__Redundancy {
            get {
                return ResourceManager.GetString("RedundantCodingsCodeList__Redundancy", resourceCulture);
            }
        }
        
        public static string RedundantCodingsDetectAction__Scanning_document_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RedundantCodingsDetectAction__Scanning_document_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__Codes_with_redundant_codings〳Colon〵 {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__Codes_with_redundant_codings〳Colon〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__Cut_left_Coding {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__Cut_left_Coding", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__Cut_right_Coding {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__Cut_right_Coding", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__Left_Quotation {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__Left_Quotation", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__No_Redundant_Codings_Found {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__No_Redundant_Codings_Found", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__Quotations_with_redundant_codings〳Colon〵 {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__Quotations_with_redundant_codings〳Colon〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__Right_Quotation {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__Right_Quotation", resourceCulture);
            }
        }
        
        public static string RedundantCodingsViewModel__Both_quotations_have_more_codings_than_the_selected_coding〳Period〵 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__Both_quotations_have_more_codings_than_the_selected_coding〳Period〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingsViewModel__Complex_Quotations {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__Complex_Quotations", resourceCulture);
            }
        }
        
        public static string RedundantCodingsViewModel__Keep_Orphaned_Quotation {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__Keep_Orphaned_Quotation", resourceCulture);
            }
        }
        
        public static string RedundantCodingsViewModel__Merge_quotation_〳0〵_into_〳1〵_〳ParenOpen〵〳0〵_will_be_removed〳ParenClose〵 {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__Merge_quotation_〳0〵_into_〳1〵_〳ParenOpen〵〳0〵_will_be_removed〳ParenClose〵", resourceCulture);
            }
        }
        
        public static string RedundantCodingsViewModel__Orphaned_Quotation {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__Orphaned_Quotation", resourceCulture);
            }
        }
        
        public static string RedundantCodingsViewModel__Remove_Orphaned_Quotation {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__Remove_Orphaned_Quotation", resourceCulture);
            }
        }
        
        public static string RedundantCodingsViewModel__Removing_the_selected_coding_will_orphan_quotation_〳0〵〳Period〵_Remove {
            get {
                return ResourceManager.GetString("RedundantCodingsViewModel__Removing_the_selected_coding_will_orphan_quotation_〳0〵〳Period〵_Remove", resourceCulture);
            }
        }
        
        public static string RegexSearchPageView__Case〳Hyphen〵sensitive {
            get {
                return ResourceManager.GetString("RegexSearchPageView__Case〳Hyphen〵sensitive", resourceCulture);
            }
        }
        
        public static string RegexSearchPageView__Regular_Expression_Search〳Colon〵 {
            get {
                return ResourceManager.GetString("RegexSearchPageView__Regular_Expression_Search〳Colon〵", resourceCulture);
            }
        }
        
        public static string RegexSearchPageView__The_entered_regular_expression_is_not_valid〳Period〵 {
            get {
                return ResourceManager.GetString("RegexSearchPageView__The_entered_regular_expression_is_not_valid〳Period〵", resourceCulture);
            }
        }
        
        public static string RegexSearchPageView__Use_this_text_to_check_your_regular_expression〳Period〵_Matches {
            get {
                return ResourceManager.GetString("RegexSearchPageView__Use_this_text_to_check_your_regular_expression〳Period〵_Matches", resourceCulture);
            }
        }
        
        public static string RejectUnrecognizedFilesSteps__Document_is_not_supported〳Period〵 {
            get {
                return ResourceManager.GetString("RejectUnrecognizedFilesSteps__Document_is_not_supported〳Period〵", resourceCulture);
            }
        }
        
        public static string RejectUnrecognizedFilesSteps__Validating_Documents {
            get {
                return ResourceManager.GetString("RejectUnrecognizedFilesSteps__Validating_Documents", resourceCulture);
            }
        }
        
        public static string RejectUnsupportedFilesStep__Document_type_is_not_supported〳Period〵〳Newline〵You_may_convert_the_document {
            get {
                return ResourceManager.GetString("RejectUnsupportedFilesStep__Document_type_is_not_supported〳Period〵〳Newline〵You_may_convert_the_document", resourceCulture);
            }
        }
        
        public static string RelationCategoryList__Search_Relation_Categories {
            get {
                return ResourceManager.GetString("RelationCategoryList__Search_Relation_Categories", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Code〳EnDash〵Code_Relations_Manager {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Code〳EnDash〵Code_Relations_Manager", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Color_Removed {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Color_Removed", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Delete_Relations {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Delete_Relations", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Deleting_Relation {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Deleting_Relation", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Deleting_Relations {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Deleting_Relations", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Duplicate_Relations {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Duplicate_Relations", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Hyperlink_Relation_Manager {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Hyperlink_Relation_Manager", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Created {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Created", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Deleted {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Deleted", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Renamed {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Relation_Renamed", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Relations_Deleted {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Relations_Deleted", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Select_a_relation_type_to_show_its_comment {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Select_a_relation_type_to_show_its_comment", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_created_or_modified_today {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_modified_this_week {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_modified_this_week", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_modified_this_week {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_with_comments {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_with_comments", resourceCulture);
            }
        }
        
        public static string RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_without_comments {
            get {
                return ResourceManager.GetString("RelationCategoryViewModel_RelationTypeManagerViewModel__Show_relations_without_comments", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__〳0〵_filtered_relations {
            get {
                return ResourceManager.GetString("RelationTypeManager__〳0〵_filtered_relations", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__〳0〵_relations {
            get {
                return ResourceManager.GetString("RelationTypeManager__〳0〵_relations", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Filtered_Relations {
            get {
                return ResourceManager.GetString("RelationTypeManager__Filtered_Relations", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Learn_more_about_relation_types {
            get {
                return ResourceManager.GetString("RelationTypeManager__Learn_more_about_relation_types", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manage_Relations {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manage_Relations", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__No_relation_type {
            get {
                return ResourceManager.GetString("RelationTypeManager__No_relation_type", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Number_of_Relations {
            get {
                return ResourceManager.GetString("RelationTypeManager__Number_of_Relations", resourceCulture);
            }
        }
        
        public static string RelationTypeNotOfSameCategoryError__The_relation_does_not_have_the_same_category_as {
            get {
                return ResourceManager.GetString("RelationTypeNotOfSameCategoryError__The_relation_does_not_have_the_same_category_as", resourceCulture);
            }
        }
        
        public static string RelationTypeViewModel__Formal_Property_Changed {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__Formal_Property_Changed", resourceCulture);
            }
        }
        
        public static string RelationTypeViewModel__Line_Color_Changed {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__Line_Color_Changed", resourceCulture);
            }
        }
        
        public static string RelationTypeViewModel__Line_Style_Changed {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__Line_Style_Changed", resourceCulture);
            }
        }
        
        public static string RelationTypeViewModel__Name_Changed {
            get {
                return ResourceManager.GetString("RelationTypeViewModel__Name_Changed", resourceCulture);
            }
        }
        
        public static string RemoveActionHelper__Delete_Items {
            get {
                return ResourceManager.GetString("RemoveActionHelper__Delete_Items", resourceCulture);
            }
        }
        
        public static string RemoveDocumentsFromDocumentGroupAction__The_document_is_not_in_the_document_group〳Period〵 {
            get {
                return ResourceManager.GetString("RemoveDocumentsFromDocumentGroupAction__The_document_is_not_in_the_document_group〳Period〵", resourceCulture);
            }
        }
        
        public static string RemoveMemosFromMemoGroupAction__The_memo_is_not_in_the_memo_group〳Period〵 {
            get {
                return ResourceManager.GetString("RemoveMemosFromMemoGroupAction__The_memo_is_not_in_the_memo_group〳Period〵", resourceCulture);
            }
        }
        
        public static string RemoveNetworkViewsFromNetworkViewGroupAction__The_network_is_not_in_the_network_group〳Period〵 {
            get {
                return ResourceManager.GetString("RemoveNetworkViewsFromNetworkViewGroupAction__The_network_is_not_in_the_network_group〳Period〵", resourceCulture);
            }
        }
        
        public static string RemoveTagsFromTagGroupAction__The_code_is_not_in_the_code_group〳Period〵 {
            get {
                return ResourceManager.GetString("RemoveTagsFromTagGroupAction__The_code_is_not_in_the_code_group〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Code_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Code_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Code_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Code_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Code_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Code_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Folder_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Folder_must_have_a_name〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Folder_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Folder_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Folder_Renamed〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Folder_Renamed〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Renaming_Code {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Renaming_Code", resourceCulture);
            }
        }
        
        public static string RenameCodeRenameDialogClient__Renaming_Folder {
            get {
                return ResourceManager.GetString("RenameCodeRenameDialogClient__Renaming_Folder", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__Document_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__Document_Group_Renamed〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__Rename_document_group {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__Rename_document_group", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__Rename_Document_Group_1 {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__Rename_Document_Group_1", resourceCulture);
            }
        }
        
        public static string RenameDocumentGroupDialogClient__Renaming_Document_Group {
            get {
                return ResourceManager.GetString("RenameDocumentGroupDialogClient__Renaming_Document_Group", resourceCulture);
            }
        }
        
        public static string RenameDocumentRenameDialogClient__Document_must_have_a_name〳Period〵 {
            get {
                return ResourceManager.GetString("RenameDocumentRenameDialogClient__Document_must_have_a_name〳Period〵", resourceCulture);
            }
        }
    }
}
