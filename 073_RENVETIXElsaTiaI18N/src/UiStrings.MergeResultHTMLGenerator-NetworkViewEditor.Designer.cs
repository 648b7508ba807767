namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {
        
        public static string MergeResultHTMLGenerator__Link_〳0〵_〳EnDash〵_〳1〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Link_〳0〵_〳EnDash〵_〳1〵", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Master_Project {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Master_Project", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Master_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Master_Project〳Colon〵", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Merge_Report {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merge_Report", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Merged {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merged", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Merged_project_〳QuotOpen〵〳0〵〳QuotClose〵_into_master_project_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merged_project_〳QuotOpen〵〳0〵〳QuotClose〵_into_master_project_〳QuotOpen" +
                        "〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Merged〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merged〳Colon〵", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_added_to_master_project {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_added_to_master_project", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_imported_into_master_project {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_imported_into_master_project", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_after_merge {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_after_merge", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_before_merging {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_before_merging", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_merged_with_matching {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_merged_with_matching", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__No〳Period〵_of_identical_entities_in_both_master_project_and {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_identical_entities_in_both_master_project_and", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Quantitative_summary_of_entities_added〳Comma〵_merged_or_skipped {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Quantitative_summary_of_entities_added〳Comma〵_merged_or_skipped", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Result {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Result", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Result〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Result〳Colon〵", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Skipped {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Skipped", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Skipped〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Skipped〳Colon〵", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Stop_or_Go_List {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Stop_or_Go_List", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Stop_or_Go_Word {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Stop_or_Go_Word", resourceCulture);
            }
        }
        
        public static string MergeResultHTMLGenerator__Unified〳Colon〵_〳0〵_entities {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Unified〳Colon〵_〳0〵_entities", resourceCulture);
            }
        }
        
        public static string MergeSourceNotDefinedError__No_codes_to_be_merged〳Period〵 {
            get {
                return ResourceManager.GetString("MergeSourceNotDefinedError__No_codes_to_be_merged〳Period〵", resourceCulture);
            }
        }
        
        public static string MergeSourcesMustNotIncludeTargetError__Source_codes_must_not_include_the_merge_target〳Period〵 {
            get {
                return ResourceManager.GetString("MergeSourcesMustNotIncludeTargetError__Source_codes_must_not_include_the_merge_target〳Period〵", resourceCulture);
            }
        }
        
        public static string MergeSurveyQuotationsMustBeInTheSameCellError__Quotations_in_different_cells_cannot_be_merged〳Period〵 {
            get {
                return ResourceManager.GetString("MergeSurveyQuotationsMustBeInTheSameCellError__Quotations_in_different_cells_cannot_be_me" +
                        "rged〳Period〵", resourceCulture);
            }
        }
        
        public static string MergeTransferBundleControl__Select_a_project_bundle_to_be_merged_into_the {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__Select_a_project_bundle_to_be_merged_into_the", resourceCulture);
            }
        }
        
        public static string MergeUserDragDropService__Merge_User {
            get {
                return ResourceManager.GetString("MergeUserDragDropService__Merge_User", resourceCulture);
            }
        }
        
        public static string MergeUserDragDropService__Merge_Users {
            get {
                return ResourceManager.GetString("MergeUserDragDropService__Merge_Users", resourceCulture);
            }
        }
        
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed__The_project_model_does_not_comform_to_the_the {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed__The_project_model_does_not_comf" +
                        "orm_to_the_the", resourceCulture);
            }
        }
        
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported__The_bundle_version_is_not_supported〳Period〵 {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported__The_bu" +
                        "ndle_version_is_not_supported〳Period〵", resourceCulture);
            }
        }
        
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen__The_chosen_bundle_is_not_usable〳Period〵 {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValid" +
                        "BundleHasBeenChoosen__The_chosen_bundle_is_not_usable〳Period〵", resourceCulture);
            }
        }
        
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen_ExternalContentFileIsNotAvailable__Referenced_content_is_missing_〳Hyphen〵_first〳Colon〵_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValid" +
                        "BundleHasBeenChoosen_ExternalContentFileIsNotAvailable__Referenced_content_is_missing_〳Hyphen〵_first〳Colon〵_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        public static string MigrateTransferBundleProjectAction_UnsupportedVersion__Transfer_Bundle_Format_Not_Supported {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsupportedVersion__Transfer_Bundle_Format_Not_Suppo" +
                        "rted", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__The_document_content_is_missing〳Period〵〳Newline〵Repair_the_link_to_make {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__The_document_content_is_missing〳Period〵〳Newline〵Repair_" +
                        "the_link_to_make", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__The_document_content_seems_to_be_unavailable〳Period〵〳Newline〵Repair_the_link {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__The_document_content_seems_to_be_unavailable〳Period〵〳New" +
                        "line〵Repair_the_link", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__The_problem_could_not_be_solved〳Period〵 {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__The_problem_could_not_be_solved〳Period〵", resourceCulture);
            }
        }
        
        public static string MissingContentDocumentBusinessLogic__Unable_to_retrieve_document_content〳Period〵 {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__Unable_to_retrieve_document_content〳Period〵", resourceCulture);
            }
        }
        
        public static string MissingUserError__Missing_user {
            get {
                return ResourceManager.GetString("MissingUserError__Missing_user", resourceCulture);
            }
        }
        
        public static string MobileBundleImportServiceImplementation__Import_an_ElsaTia_iPad_Android_project〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Import_an_ElsaTia_iPad_Android_project〳Period〵", resourceCulture);
            }
        }
        
        public static string MobileBundleImportServiceImplementation__Import_failed {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Import_failed", resourceCulture);
            }
        }
        
        public static string MobileBundleImportServiceImplementation__Importing_Mobile_Bundle {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Importing_Mobile_Bundle", resourceCulture);
            }
        }
        
        public static string MobileBundleImportServiceImplementation__Mobile_Bundle_Import {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Mobile_Bundle_Import", resourceCulture);
            }
        }
        
        public static string MobileBundleImportServiceImplementation__Mobile_Bundle_Imported {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Mobile_Bundle_Imported", resourceCulture);
            }
        }
        
        public static string MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_comment〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_comment〳Period〵", resourceCulture);
            }
        }
        
        public static string MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_document_content〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_document_content〳Period〵", resourceCulture);
            }
        }
        
        public static string MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_memo_content〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_memo_content〳Period〵", resourceCulture);
            }
        }
        
        public static string ModelDownloadManager__Improve_your_results_by_downloading_and_installing_advanced_machine {
            get {
                return ResourceManager.GetString("ModelDownloadManager__Improve_your_results_by_downloading_and_installing_advanced_machine", resourceCulture);
            }
        }
        
        public static string ModelDownloadManager__Installed_Machine_Learning_Models {
            get {
                return ResourceManager.GetString("ModelDownloadManager__Installed_Machine_Learning_Models", resourceCulture);
            }
        }
        
        public static string ModelDownloadManager__Manage_Machine_Learning_Models {
            get {
                return ResourceManager.GetString("ModelDownloadManager__Manage_Machine_Learning_Models", resourceCulture);
            }
        }
        
        public static string ModelItemControl__Install_Advanced_Model {
            get {
                return ResourceManager.GetString("ModelItemControl__Install_Advanced_Model", resourceCulture);
            }
        }
        
        public static string ModelItemControl__Uninstall_Advanced_Model {
            get {
                return ResourceManager.GetString("ModelItemControl__Uninstall_Advanced_Model", resourceCulture);
            }
        }
        
        public static string ModelWriter__Writing_Codes {
            get {
                return ResourceManager.GetString("ModelWriter__Writing_Codes", resourceCulture);
            }
        }
        
        public static string ModelWriter__Writing_Documents {
            get {
                return ResourceManager.GetString("ModelWriter__Writing_Documents", resourceCulture);
            }
        }
        
        public static string ModelWriter__Writing_Links {
            get {
                return ResourceManager.GetString("ModelWriter__Writing_Links", resourceCulture);
            }
        }
        
        public static string MoveSession__Move_Quotation {
            get {
                return ResourceManager.GetString("MoveSession__Move_Quotation", resourceCulture);
            }
        }
        
        public static string MultiLicenseControl__Owner〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Owner〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiLicenseControl__Select_the_license_you_want_to_use〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Select_the_license_you_want_to_use〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiLicenseControl__Switch_Account {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Switch_Account", resourceCulture);
            }
        }
        
        public static string MultiLicenseControl__Use_Selected_License {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Use_Selected_License", resourceCulture);
            }
        }
        
        public static string MultiLicenseViewModel__Choose_License {
            get {
                return ResourceManager.GetString("MultiLicenseViewModel__Choose_License", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Quotation_from_marked_position {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Quotation_from_marked_pos" +
                        "ition", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Video_Snapshot {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Video_Snapshot", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Position_Marked {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Position_Marked", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Video_Frame_D_〳0〵〳Colon〵_〳1〵_〳BracketOpen〵〳2〵〳BracketClose〵 {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Video_Frame_D_〳0〵〳Colon〵_〳1〵_〳" +
                        "BracketOpen〵〳2〵〳BracketClose〵", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentToolbarTemplates__Capture_Snapshot {
            get {
                return ResourceManager.GetString("MultimediaDocumentToolbarTemplates__Capture_Snapshot", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentToolbarTemplates__Speed {
            get {
                return ResourceManager.GetString("MultimediaDocumentToolbarTemplates__Speed", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentViewRibbonTemplates__Transcript {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__Transcript", resourceCulture);
            }
        }
        
        public static string MultimediaImport__If_you_don〳SglQuotClose〵t_want_to_add_a_transcript_right {
            get {
                return ResourceManager.GetString("MultimediaImport__If_you_don〳SglQuotClose〵t_want_to_add_a_transcript_right", resourceCulture);
            }
        }
        
        public static string MultimediaImportCodeSpeaker__Code_Speakers {
            get {
                return ResourceManager.GetString("MultimediaImportCodeSpeaker__Code_Speakers", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Gro" +
                        "up", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Gro" +
                        "ups", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Gro" +
                        "ups〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Codes〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Codes〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documen" +
                        "t_Group", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documen" +
                        "t_Groups〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documen" +
                        "ts_Groups", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documen" +
                        "ts〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Gr" +
                        "oup", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Gr" +
                        "oups", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Gr" +
                        "oups〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memos〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memos〳C" +
                        "olon〵", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_" +
                        "Group", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_" +
                        "Groups", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_" +
                        "Groups〳Colon〵", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks" +
                        "", resourceCulture);
            }
        }
        
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks" +
                        "〳Colon〵", resourceCulture);
            }
        }
        
        public static string MutiallyExclusiveCategoryValueError__Cannot_move_〳Apos〵〳0〵〳Apos〵_under_〳Apos〵〳1〵〳Apos〵〳Period〵_Quotations_may_be_coded {
            get {
                return ResourceManager.GetString("MutiallyExclusiveCategoryValueError__Cannot_move_〳Apos〵〳0〵〳Apos〵_under_〳Apos〵〳1〵〳Apos〵〳Peri" +
                        "od〵_Quotations_may_be_coded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This name is already used. Please select a unique name..
        /// </summary>
        public static string NameNotUniqueError__This_name_is_already_used〳Period〵_Please_select_a_unique {
            get {
                return ResourceManager.GetString("NameNotUniqueError__This_name_is_already_used〳Period〵_Please_select_a_unique", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Arrange {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Arrange", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Bring_to_Front {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Bring_to_Front", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network〳Period〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network〳Period〵", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Circular {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Circular", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Create_Link {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Create_Link", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Distribute_Horizontally {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Distribute_Horizontally", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Distribute_Vertically {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Distribute_Vertically", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Drag_entities_onto_the_Network_Editor_to_discover_connections {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Drag_entities_onto_the_Network_Editor_to_discover_connections", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Exporting_Image〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Exporting_Image〳Ellipsis〵", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Flat {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Flat", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Grid {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Grid", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Hierarchical {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Hierarchical_Bottom〳Hyphen〵Up {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Bottom〳Hyphen〵Up", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Hierarchical_Left〳Hyphen〵Right {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Left〳Hyphen〵Right", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Hierarchical_Right〳Hyphen〵Left {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Right〳Hyphen〵Left", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Hierarchical_Top〳Hyphen〵Down {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Top〳Hyphen〵Down", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Learn_more_about_the_Network_Editor〳Period〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Learn_more_about_the_Network_Editor〳Period〵", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Linked_Groups {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Linked_Groups", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Members {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Members", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Mini_Map {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Mini_Map", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__No_entities {
            get {
                return ResourceManager.GetString("NetworkViewEditor__No_entities", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Orthogonal_Routing {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Orthogonal_Routing", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Reset_Node_Sizes {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Reset_Node_Sizes", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Resize_all_nodes_to_the_default_size〳Period〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Resize_all_nodes_to_the_default_size〳Period〵", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Reverse {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Reverse", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Routing {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Routing", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Save_PDF {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Save_PDF", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Send_to_Back {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Send_to_Back", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Code_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Code_Comments", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Density {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Density", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Document_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Document_Comments", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Document_Preview {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Document_Preview", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Groundedness {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Groundedness", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Group_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Group_Comments", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Guides_While_Dragging {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Guides_While_Dragging", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Link_Labels {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Link_Labels", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Memo_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Memo_Comments", resourceCulture);
            }
        }
        
        public static string NetworkViewEditor__Show_Memo_Preview {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Memo_Preview", resourceCulture);
            }
        }
    }
}
