/*
 * Exposes user-interface text as static read-only string properties of UiStrings_de, and each
 * getter makes one call to ResourceManager.GetString with a fixed key literal and the
 * resourceCulture value. Nothing is stored or cached in these getters, so every read repeats the
 * lookup and uses whatever resourceCulture holds at that moment. No getter formats text or fills
 * in arguments; the string comes back as the resources hold it. The key literal selects the entry,
 * not the property identifier, and several keys are spelled differently from their identifiers, so
 * the literal and the resource data must be kept in step when either is edited.
 */
namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_de {

        /// <summary>
        /// The key here does not repeat the identifier: the bracketed marker words are replaced by
        /// escaped quotation marks and other characters. The entry is found only through this exact
        /// literal, and retyping the key from the property name would look up a different string.
        /// </summary>
        public static string CurrentUserError__User_〳QuotOpen〵〳0〵〳QuotClose〵_is_the_current_user〳Period〵 {
            get {
                return ResourceManager.GetString("CurrentUserError__User_­\"Open­\"0­\"Close­\"_is_the_current_user­.", resourceCulture);
            }
        }
        
        /// <summary>
        /// These getters are static and name ResourceManager and resourceCulture without
        /// qualification, so both must be static members reachable from UiStrings_de. This key,
        /// like those of the next several getters, is the identifier text word for word.
        /// </summary>
        public static string DefaultCreateNewCategoryValueAndCodeService__Create_and_apply_new_subcode {
            get {
                return ResourceManager.GetString("DefaultCreateNewCategoryValueAndCodeService__Create_and_apply_new_subcode", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from the key above only in Created_and_applied versus Create_and_apply, so the
        /// two getters fetch separate entries; making one literal equal to the other would make
        /// both return the same text.
        /// </summary>
        public static string DefaultCreateNewCategoryValueAndCodeService__Created_and_applied_new_subcode {
            get {
                return ResourceManager.GetString("DefaultCreateNewCategoryValueAndCodeService__Created_and_applied_new_subcode", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next are the same up to their last word, codes versus quotations; the
        /// lookup uses the whole string, so each getter gets its own entry.
        /// </summary>
        public static string DefaultCreateNewRelationService__Create_new_relation_and_link_codes {
            get {
                return ResourceManager.GetString("DefaultCreateNewRelationService__Create_new_relation_and_link_codes", resourceCulture);
            }
        }
        
        public static string DefaultCreateNewRelationService__Create_new_relation_and_link_quotations {
            get {
                return ResourceManager.GetString("DefaultCreateNewRelationService__Create_new_relation_and_link_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares the DefaultCreateNewRelationService prefix with the two keys above, but the
        /// prefix is only part of the key text and groups nothing in the lookup; this is a separate
        /// entry.
        /// </summary>
        public static string DefaultCreateNewRelationService__Created_relation_and_link {
            get {
                return ResourceManager.GetString("DefaultCreateNewRelationService__Created_relation_and_link", resourceCulture);
            }
        }
        
        public static string DefaultOpenNetworkViewService__Opening_Ad_Hoc_Network {
            get {
                return ResourceManager.GetString("DefaultOpenNetworkViewService__Opening_Ad_Hoc_Network", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the first getter, this key keeps the bracketed marker characters exactly as they
        /// appear in the identifier, so here identifier and literal can be copied from each other.
        /// </summary>
        public static string DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵_and {
            get {
                return ResourceManager.GetString("DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵_and", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins with the whole of the previous key and adds a further segment. Being a
        /// different string, it selects a different entry; trimming that segment would make this
        /// getter return the previous getter's text.
        /// </summary>
        public static string DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵_and_〳1〵 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵_and_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares its opening with the two keys above and then continues with other markers; all
        /// three are separate entries, and editing one literal leaves the other two getters
        /// unchanged.
        /// </summary>
        public static string DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵〳Newline〵This_will {
            get {
                return ResourceManager.GetString("DeleteTagHelper__You_are_about_to_delete_the_code_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵〳Newline〵This_will", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the next two keep keys identical to their identifiers, so a new sibling
        /// needs the same text in the identifier, the literal and the resource entry.
        /// </summary>
        public static string DelimiterConverter__Comma {
            get {
                return ResourceManager.GetString("DelimiterConverter__Comma", resourceCulture);
            }
        }
        
        public static string DelimiterConverter__Semicolon {
            get {
                return ResourceManager.GetString("DelimiterConverter__Semicolon", resourceCulture);
            }
        }
        
        public static string DelimiterConverter__Tab {
            get {
                return ResourceManager.GetString("DelimiterConverter__Tab", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only in their closing words, current path versus default
        /// folder; the two literals must stay distinct, since two getters sharing one key would
        /// return the same entry.
        /// </summary>
        public static string DirectoryPathPreference__The_reset_button_is_disabled_because_the_current_path {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__The_reset_button_is_disabled_because_the_current_path", resourceCulture);
            }
        }
        
        public static string DirectoryPathPreference__The_reset_button_is_disabled_because_the_default_folder {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__The_reset_button_is_disabled_because_the_default_folder", resourceCulture);
            }
        }
        
        /// <summary>
        /// Both identifier and key keep the bracketed Period marker, so the literal matches the
        /// identifier character for character.
        /// </summary>
        public static string DirectoryPathPreference__Windows_file_paths_have_a_limited_length〳Period〵_ATLASti_needs {
            get {
                return ResourceManager.GetString("DirectoryPathPreference__Windows_file_paths_have_a_limited_length〳Period〵_ATLASti_needs", resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts a run of DocumentBusinessLogic_LocalSelectSession getters whose keys all equal
        /// their identifiers; each read does its own lookup and does not reuse an earlier result.
        /// </summary>
        public static string DocumentBusinessLogic_LocalSelectSession__Copy_Coding {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Copy_Coding", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Copying_Hyperlink {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Copying_Hyperlink", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Create_Memo_Quotation_Link {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Create_Memo_Quotation_Link", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Cut_all_links {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Cut_all_links", resourceCulture);
            }
        }
        
        /// <summary>
        /// Cutting_link_from_Quotation here and Link_from_Quotation_cut further down use the same
        /// words in a different order; they are separate keys and return separate entries.
        /// </summary>
        public static string DocumentBusinessLogic_LocalSelectSession__Cutting_link_from_Quotation {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Cutting_link_from_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter only fetches text stored under this key; it performs no renumbering and
        /// reports nothing by itself.
        /// </summary>
        public static string DocumentBusinessLogic_LocalSelectSession__Error_Renumbering_Quotations {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Error_Renumbering_Quotations", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Link_from_Quotation_cut {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Link_from_Quotation_cut", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Link_Reversed {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Link_Reversed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Move_Coding and the Copy_Coding key above differ in one word and are separate entries,
        /// as are the Moving_Hyperlink and Copying_Hyperlink keys.
        /// </summary>
        public static string DocumentBusinessLogic_LocalSelectSession__Move_Coding {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Move_Coding", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Moving_Hyperlink {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Moving_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the bracketed 0 marker as part of its text. The getter returns the stored
        /// string without inserting any argument, so a caller that wants a value in it must
        /// substitute it after reading.
        /// </summary>
        public static string DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_〳0〵 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three Replace_Coding_with keys differ only in their last segment, so each keeps its
        /// own entry.
        /// </summary>
        public static string DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_Coding {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_Coding", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_Hyperlink {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        /// Parallels the Replace_Coding_with_ getter above with Hyperlink in place of Coding; again
        /// the bracketed 0 marker is literal key text and no argument is filled in here.
        /// </summary>
        public static string DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_〳0〵 {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_〳0〵", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_Coding {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_Coding", resourceCulture);
            }
        }
        
        public static string DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_Hyperlink {
            get {
                return ResourceManager.GetString("DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_Hyperlink", resourceCulture);
            }
        }
        
        public static string DocumentCalculation__Add_a_semantic_domain_with_at_least_one_code {
            get {
                return ResourceManager.GetString("DocumentCalculation__Add_a_semantic_domain_with_at_least_one_code", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key ends with the bracketed Period marker exactly as the identifier does, so the
        /// punctuation marker is part of the lookup string.
        /// </summary>
        public static string DocumentCollectionIsEmptyError__No_document_in_document_collection〳Period〵 {
            get {
                return ResourceManager.GetString("DocumentCollectionIsEmptyError__No_document_in_document_collection〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three DocumentDirectoryNotAccessibleDialog keys equal their identifiers; the second
        /// keeps its trailing bracketed Period marker in the literal as well.
        /// </summary>
        public static string DocumentDirectoryNotAccessibleDialog__Please_ensure_that_the_chosen_folder_is_accessible_and {
            get {
                return ResourceManager.GetString("DocumentDirectoryNotAccessibleDialog__Please_ensure_that_the_chosen_folder_is_accessible_and", resourceCulture);
            }
        }
        
        public static string DocumentDirectoryNotAccessibleDialog__Some_features_will_not_work_as_expected〳Period〵 {
            get {
                return ResourceManager.GetString("DocumentDirectoryNotAccessibleDialog__Some_features_will_not_work_as_expected〳Period〵", resourceCulture);
            }
        }
        
        public static string DocumentDirectoryNotAccessibleDialog__Unable_to_access_ATLASti_file_location {
            get {
                return ResourceManager.GetString("DocumentDirectoryNotAccessibleDialog__Unable_to_access_ATLASti_file_location", resourceCulture);
            }
        }
        
        /// <summary>
        /// Duplicate_Selected_Document_Groups here and Selected_Document_Groups_Duplicated below
        /// share words but are separate keys, and the
        /// DocumentGroupsManager__Document_Group_Duplicated key further down is a third, unrelated
        /// entry.
        /// </summary>
        public static string DocumentGroupContextMenu__Duplicate_Selected_Document_Groups {
            get {
                return ResourceManager.GetString("DocumentGroupContextMenu__Duplicate_Selected_Document_Groups", resourceCulture);
            }
        }
        
        public static string DocumentGroupContextMenu__Selected_Document_Groups_Duplicated {
            get {
                return ResourceManager.GetString("DocumentGroupContextMenu__Selected_Document_Groups_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next share the DocumentGroupErrorDialog prefix and then diverge; each
        /// getter reads its own entry.
        /// </summary>
        public static string DocumentGroupErrorDialog__The_document_group_import_was_aborted_because_the_import {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__The_document_group_import_was_aborted_because_the_import", resourceCulture);
            }
        }
        
        public static string DocumentGroupErrorDialog__The_document_groups_and_document_memberships_in_these_groups {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__The_document_groups_and_document_memberships_in_these_groups", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three DocumentGroupResultViewModel keys differ in their middle words, document names
        /// in the import, document names in the project, and group names in the import; the full
        /// string chooses the entry.
        /// </summary>
        public static string DocumentGroupResultViewModel__Please_ensure_that_all_document_names_in_the_import {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__Please_ensure_that_all_document_names_in_the_import", resourceCulture);
            }
        }
        
        public static string DocumentGroupResultViewModel__Please_ensure_that_all_document_names_in_the_project {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__Please_ensure_that_all_document_names_in_the_project", resourceCulture);
            }
        }
        
        public static string DocumentGroupResultViewModel__Please_ensure_that_all_group_names_in_the_import {
            get {
                return ResourceManager.GetString("DocumentGroupResultViewModel__Please_ensure_that_all_group_names_in_the_import", resourceCulture);
            }
        }
        
        /// <summary>
        /// Here the bracketed 0 marker follows the double underscore directly in both identifier
        /// and key; the getter hands back the stored text with nothing substituted.
        /// </summary>
        public static string DocumentGroupsManager__〳0〵_documents_in_group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__〳0〵_documents_in_group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Add_Documents_to_Document_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Add_Documents_to_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding_Document_to_Document_Group and the next key, Adding_Documents_to_Document_Group,
        /// differ by one letter; a slip in either literal would fetch the other getter's entry.
        /// </summary>
        public static string DocumentGroupsManager__Adding_Document_to_Document_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Adding_Document_to_Document_Group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Adding_Documents_to_Document_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Adding_Documents_to_Document_Group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Click_on_the_New_Group_button_in_the_Document {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Click_on_the_New_Group_button_in_the_Document", resourceCulture);
            }
        }
        
        /// <summary>
        /// Document_Added_to_Document_Group and Documents_Added_to_Document_Group further down
        /// differ by a single letter in the same way and must stay distinct.
        /// </summary>
        public static string DocumentGroupsManager__Document_Added_to_Document_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Document_Added_to_Document_Group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Document_Group_Duplicated {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Document_Group_Duplicated", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Document_Group_Report {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Document_Group_Report", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Document_Groups_Excel_Export {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Document_Groups_Excel_Export", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Documents_Added_to_Document_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Documents_Added_to_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next differ only by not_, and both keep the bracketed Colon marker
        /// verbatim in the literal.
        /// </summary>
        public static string DocumentGroupsManager__Documents_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Documents_in_group〳Colon〵", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Documents_not_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Documents_not_in_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        /// No_documents_in_group and No_documents_outside_group are separate keys for separate
        /// entries.
        /// </summary>
        public static string DocumentGroupsManager__No_documents_in_group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__No_documents_in_group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__No_documents_outside_group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__No_documents_outside_group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Number_of_Document_Groups {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Number_of_Document_Groups", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__Select_a_document_group_to_show_its_comment {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__Select_a_document_group_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the DocumentGroupsTransferHelper keys, all identical to their identifiers; export
        /// and import each have their own cancelled and failed keys, and swapping them would show
        /// one operation's text for the other.
        /// </summary>
        public static string DocumentGroupsTransferHelper__Document_Group_Import {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Group_Import", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__Document_Groups_Export {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Groups_Export", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__Document_Groups_Export_Cancelled {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Groups_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        /// The export success key ends in Export_Completed while the import one ends in Imported;
        /// the keys follow no single pattern, so each has to be copied exactly.
        /// </summary>
        public static string DocumentGroupsTransferHelper__Document_Groups_Export_Completed {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Groups_Export_Completed", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__Document_Groups_Export_Failed {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Groups_Export_Failed", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__Document_Groups_Import_Cancelled {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Groups_Import_Cancelled", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__Document_Groups_Import_Failed {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Groups_Import_Failed", resourceCulture);
            }
        }
        
        public static string DocumentGroupsTransferHelper__Document_Groups_Imported {
            get {
                return ResourceManager.GetString("DocumentGroupsTransferHelper__Document_Groups_Imported", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key drops the bracket markers: 0 and 1 appear as plain text and Colon is spelled out
        /// without brackets, so the literal cannot be produced by copying the identifier.
        /// </summary>
        public static string DocumentGroupWordCountAction__〳0〵_Document_Groups〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__0_Document_GroupsColon_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same spelling as the key above: Colon and 0 as plain text with no marker brackets.
        /// </summary>
        public static string DocumentGroupWordCountAction__Document_group〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("DocumentGroupWordCountAction__Document_groupColon_0", resourceCulture);
            }
        }
        
        public static string DocumentManagerRibbonTemplates__Merge_Documents {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__Merge_Documents", resourceCulture);
            }
        }
        
        public static string DocumentMargin__Error_Layouting_Margin {
            get {
                return ResourceManager.GetString("DocumentMargin__Error_Layouting_Margin", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key spells ParenOpen and ParenClose as plain words, with no brackets and no
        /// underscores around Missing.
        /// </summary>
        public static string DocumentMediaLocationConverter__〳ParenOpen〵Missing〳ParenClose〵 {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__ParenOpenMissingParenClose", resourceCulture);
            }
        }
        
        /// <summary>
        /// Internal, Library and the Geo key below are separate single-word entries under their own
        /// prefixes.
        /// </summary>
        public static string DocumentMediaLocationConverter__Internal {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__Internal", resourceCulture);
            }
        }
        
        public static string DocumentMediaLocationConverter__Library {
            get {
                return ResourceManager.GetString("DocumentMediaLocationConverter__Library", resourceCulture);
            }
        }
        
        public static string DocumentMediaTypeConverter__Geo {
            get {
                return ResourceManager.GetString("DocumentMediaTypeConverter__Geo", resourceCulture);
            }
        }
        
        public static string DocumentNumberMigrationPlanService__Repair_document_numbers {
            get {
                return ResourceManager.GetString("DocumentNumberMigrationPlanService__Repair_document_numbers", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the bracketed Period marker, matching the identifier exactly.
        /// </summary>
        public static string DocumentPrintService_Parameters__An_unknown_error_occurred_while_printing_the_document〳Period〵 {
            get {
                return ResourceManager.GetString("DocumentPrintService_Parameters__An_unknown_error_occurred_while_printing_the_document〳Period〵", resourceCulture);
            }
        }
        
        public static string DocumentPrintService_Parameters__ATLASti_Document {
            get {
                return ResourceManager.GetString("DocumentPrintService_Parameters__ATLASti_Document", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs__Display {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__Display", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTabs__Margin_Layout {
            get {
                return ResourceManager.GetString("DocumentRibbonTabs__Margin_Layout", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates__Browse_Geolocation {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__Browse_Geolocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Changing_Relation and Relation_Changed below are separate keys and return separate
        /// entries.
        /// </summary>
        public static string DocumentRibbonTemplates__Changing_Relation {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__Changing_Relation", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates__Highlight_on_Hover {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__Highlight_on_Hover", resourceCulture);
            }
        }
        
        public static string DocumentRibbonTemplates__Relation_Changed {
            get {
                return ResourceManager.GetString("DocumentRibbonTemplates__Relation_Changed", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with the first getter, the key replaces the bracketed quote markers with escaped
        /// quotation marks and other characters, so only this exact literal finds the entry.
        /// </summary>
        public static string DocumentsFolderWarning__Cannot_write_to_directory_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("DocumentsFolderWarning__Cannot_write_to_directory_­\"Open­\"0­\"Close­\"", resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares the DocumentsFolderWarning prefix and the same quote sequence as the key above
        /// but continues with different words, giving a separate entry.
        /// </summary>
        public static string DocumentsFolderWarning__The_directory_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_exist {
            get {
                return ResourceManager.GetString("DocumentsFolderWarning__The_directory_­\"Open­\"0­\"Close­\"_does_not_exist", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key writes 0 and 1 without brackets and uses a plain Period with underscores on both
        /// sides, where the identifier uses bracket markers.
        /// </summary>
        public static string DocumentsManager__〳0〵_documents_exported〳Period〵_〳1〵_documents_not_exported {
            get {
                return ResourceManager.GetString("DocumentsManager__0_documents_exported_Period_1_documents_not_exported", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the neighbouring DocumentsManager keys that drop their markers, this one keeps
        /// the bracketed 0 exactly as it appears in the identifier.
        /// </summary>
        public static string DocumentsManager__〳0〵_filtered_documents {
            get {
                return ResourceManager.GetString("DocumentsManager__〳0〵_filtered_documents", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key leaves out the Newline marker and writes 0 and Period as plain text, so it is
        /// shorter than the identifier.
        /// </summary>
        public static string DocumentsManager__〳0〵〳Newline〵Choose_the_correct_document_file〳Period〵 {
            get {
                return ResourceManager.GetString("DocumentsManager__0_Choose_the_correct_document_file_Period", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key's words differ from the identifier's, not only in how markers are spelled, so
        /// the identifier gives no guide to the entry. It also differs from the next getter's key
        /// only in underscores and the case of one letter.
        /// </summary>
        public static string DocumentsManager__〳ParenOpen〵〳0〵〳ParenClose〵_documents {
            get {
                return ResourceManager.GetString("DocumentsManager__FilteredDocumentsQuotOpenQuot0QuotCloseQuot", resourceCulture);
            }
        }
        
        /// <summary>
        /// These two keys stay apart only through those underscore and letter-case differences;
        /// this one also differs from the Filtered_Documents key further down, which has no quote
        /// words.
        /// </summary>
        public static string DocumentsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Filtered_documents_QuotOpenQuot0QuotCloseQuot", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Click_on_the_Add_Documents_button_in_the_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Click_on_the_Add_Documents_button_in_the_Documents", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Code_Distribution_across_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Code_Distribution_across_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        /// Document_Export and Documents_Export below differ by one letter and are separate
        /// entries.
        /// </summary>
        public static string DocumentsManager__Document_Export {
            get {
                return ResourceManager.GetString("DocumentsManager__Document_Export", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key leaves out the Newline and bracketed 0 markers and keeps only the words, so the
        /// literal is shorter than the identifier.
        /// </summary>
        public static string DocumentsManager__Document_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in {
            get {
                return ResourceManager.GetString("DocumentsManager__Document_Groups_cannot_be_deleted_as_they_are_used_in", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Documents_Export {
            get {
                return ResourceManager.GetString("DocumentsManager__Documents_Export", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Drag_documents_here_to_group_them {
            get {
                return ResourceManager.GetString("DocumentsManager__Drag_documents_here_to_group_them", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and DocumentsManagerViewModel__Export_Document further down differ in prefix
        /// and letter case, so each getter reads its own entry.
        /// </summary>
        public static string DocumentsManager__Export_document {
            get {
                return ResourceManager.GetString("DocumentsManager__Export_document", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Export_Documents_Treemap_as_Image {
            get {
                return ResourceManager.GetString("DocumentsManager__Export_Documents_Treemap_as_Image", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Filtered_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Filtered_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        /// Geo_Document and Text_Document below are separate keys under the same prefix.
        /// </summary>
        public static string DocumentsManager__Geo_Document {
            get {
                return ResourceManager.GetString("DocumentsManager__Geo_Document", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Import_Files {
            get {
                return ResourceManager.GetString("DocumentsManager__Import_Files", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Import_Folder_Contents {
            get {
                return ResourceManager.GetString("DocumentsManager__Import_Folder_Contents", resourceCulture);
            }
        }
        
        /// <summary>
        /// Incorrect_file here and the Choose_the_correct_document_file key above are distinct
        /// entries despite related words.
        /// </summary>
        public static string DocumentsManager__Incorrect_file {
            get {
                return ResourceManager.GetString("DocumentsManager__Incorrect_file", resourceCulture);
            }
        }
        
        public static string DocumentsManager__No_documents_exported {
            get {
                return ResourceManager.GetString("DocumentsManager__No_documents_exported", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Reference_External_Multimedia_Documents {
            get {
                return ResourceManager.GetString("DocumentsManager__Reference_External_Multimedia_Documents", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Select_a_document_to_show_its_preview {
            get {
                return ResourceManager.GetString("DocumentsManager__Select_a_document_to_show_its_preview", resourceCulture);
            }
        }
        
        /// <summary>
        /// The identifier uses Paren markers but the key spells QuotOpenQuot and QuotCloseQuot
        /// without brackets, so the marker words in the literal do not match the identifier's.
        /// </summary>
        public static string DocumentsManager__Selected_documents_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("DocumentsManager__Selected_documents_QuotOpenQuot0QuotCloseQuot", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Text_Document {
            get {
                return ResourceManager.GetString("DocumentsManager__Text_Document", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key stops after a quote sequence around the word Open and includes none of the
        /// identifier's 0 or Period markers, so it holds less text than the identifier suggests.
        /// </summary>
        public static string DocumentsManagerViewModel__Cannot_export_the_document_into_the_folder_〳0〵_〳Period〵 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Cannot_export_the_document_into_the_folder_­\"Open­\"", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Document_Export_Failed {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Document_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        /// Documents_Renumbered and Renumbering_Documents below use the same words in a different
        /// order and are separate entries.
        /// </summary>
        public static string DocumentsManagerViewModel__Documents_Renumbered {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Documents_Renumbered", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Export_Document {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Export_Document", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Export_Documents {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Export_Documents", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Export_Warning {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Export_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key writes Period as a plain word between underscores and leaves out the Colon
        /// marker that ends the identifier.
        /// </summary>
        public static string DocumentsManagerViewModel__Missing_content〳Period〵_The_following_documents_will_not_be_exported〳Colon〵 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Missing_content_Period_The_following_documents_will_not_be_exported", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Quotation_Count {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Quotation_Count", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Renumbering_Documents {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Renumbering_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key writes LessThan and GreaterThan as plain words without brackets, while the
        /// underscore after Item is kept as in the identifier.
        /// </summary>
        public static string DocumentsManagerViewModel__Show_documents_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_created_or_modified_by_LessThanItem_GreaterThan", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Show_documents_created_or_modified_today {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_created_or_modified_today", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every marker is flattened to plain words, giving a long literal that differs from the
        /// next getter's key only in all versus any; a slip in that one word would make both
        /// getters return the same entry.
        /// </summary>
        public static string DocumentsManagerViewModel__Show_documents_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_in_LessThanOperatorGreaterThanallLessThanOperatorGreaterThan_of_the_groups_LessThanItemListGreaterThan", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Show_documents_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_in_LessThanOperatorGreaterThananyLessThanOperatorGreaterThan_of_the_groups_LessThanItemListGreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        /// Same flattening of LessThan and GreaterThan as the other Show_documents keys that carry
        /// markers.
        /// </summary>
        public static string DocumentsManagerViewModel__Show_documents_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_in_group_LessThanItem_GreaterThan", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Show_documents_modified_this_week {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_modified_this_week", resourceCulture);
            }
        }
        
        /// <summary>
        /// Differs from the created_or_modified_by key above by the inserted not_; its brackets are
        /// dropped in the same way.
        /// </summary>
        public static string DocumentsManagerViewModel__Show_documents_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_not_created_or_modified_by_LessThanItem_GreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and its today counterpart above, like the this_week pair and the with_comments
        /// and without_comments pair, differ only by a negating word and equal their identifiers.
        /// </summary>
        public static string DocumentsManagerViewModel__Show_documents_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_not_created_or_modified_today", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Show_documents_not_modified_this_week {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_not_modified_this_week", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Show_documents_with_comments {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_with_comments", resourceCulture);
            }
        }
        
        public static string DocumentsManagerViewModel__Show_documents_without_comments {
            get {
                return ResourceManager.GetString("DocumentsManagerViewModel__Show_documents_without_comments", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three DocumentToolbarTemplates keys equal their identifiers.
        /// </summary>
        public static string DocumentToolbarTemplates__In_Vivo {
            get {
                return ResourceManager.GetString("DocumentToolbarTemplates__In_Vivo", resourceCulture);
            }
        }
        
        public static string DocumentToolbarTemplates__Margin {
            get {
                return ResourceManager.GetString("DocumentToolbarTemplates__Margin", resourceCulture);
            }
        }
        
        public static string DocumentToolbarTemplates__Quick {
            get {
                return ResourceManager.GetString("DocumentToolbarTemplates__Quick", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is written as two string literals joined with +; both are constants, so the
        /// compiler joins them into one key and the split has no effect at run time. Like the other
        /// quote-marker keys, it uses escaped quotation marks and other characters in place of the
        /// bracket markers.
        /// </summary>
        public static string DocumentUsedError_DocumentUsedInQueryError__The_document_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_query〳Period〵 {
            get {
                return ResourceManager.GetString("DocumentUsedError_DocumentUsedInQueryError__The_document_­\"Open­\"0­\"Close­\"_is_part_of_a_query­" +
                        ".", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key matches the identifier, as do most keys in this class.
        /// </summary>
        public static string DocumentViewerContextMenuCommands__Create_Hyperlink_Source {
            get {
                return ResourceManager.GetString("DocumentViewerContextMenuCommands__Create_Hyperlink_Source", resourceCulture);
            }
        }
    }
}
