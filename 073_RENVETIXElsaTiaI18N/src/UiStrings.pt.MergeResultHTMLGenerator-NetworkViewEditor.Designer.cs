namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_pt {
        
        /// <summary>
        ///   Looks up a localized string similar to Import:.
        /// </summary>
        public static string MergeResultHTMLGenerator__Import_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Import_Project〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link „{0}&nbsp;–&nbsp;{1}“.
        /// </summary>
        public static string MergeResultHTMLGenerator__Link_〳0〵_〳EnDash〵_〳1〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Link_〳0〵_〳EnDash〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Project.
        /// </summary>
        public static string MergeResultHTMLGenerator__Master_Project {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Master_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Project:.
        /// </summary>
        public static string MergeResultHTMLGenerator__Master_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Master_Project〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Report.
        /// </summary>
        public static string MergeResultHTMLGenerator__Merge_Report {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merge_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merged.
        /// </summary>
        public static string MergeResultHTMLGenerator__Merged {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merged project “{0}” into master project “{1}”.
        /// </summary>
        public static string MergeResultHTMLGenerator__Merged_project_〳QuotOpen〵〳0〵〳QuotClose〵_into_master_project_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merged_project_〳QuotOpen〵〳0〵〳QuotClose〵_into_master_project_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merged:.
        /// </summary>
        public static string MergeResultHTMLGenerator__Merged〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Merged〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of entities added to master project.
        /// </summary>
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_added_to_master_project {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_added_to_master_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of entities imported into master project.
        /// </summary>
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_imported_into_master_project {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_imported_into_master_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of entities in master project after merge.
        /// </summary>
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_after_merge {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_after_merge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of entities in master project before merging.
        /// </summary>
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_before_merging {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_before_merging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of entities in master project merged with matching entities in the imported project.
        /// </summary>
        public static string MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_merged_with_matching {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_entities_in_master_project_merged_with_matching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of identical entities in both master project and imported project not added (due entity not having been modified in the imported project).
        /// </summary>
        public static string MergeResultHTMLGenerator__No〳Period〵_of_identical_entities_in_both_master_project_and {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__No〳Period〵_of_identical_entities_in_both_master_project_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantitative summary of entities added, merged or skipped.
        /// </summary>
        public static string MergeResultHTMLGenerator__Quantitative_summary_of_entities_added〳Comma〵_merged_or_skipped {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Quantitative_summary_of_entities_added〳Comma〵_merged_or_skipped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        public static string MergeResultHTMLGenerator__Result {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result:.
        /// </summary>
        public static string MergeResultHTMLGenerator__Result〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Result〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skipped.
        /// </summary>
        public static string MergeResultHTMLGenerator__Skipped {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Skipped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skipped:.
        /// </summary>
        public static string MergeResultHTMLGenerator__Skipped〳Colon〵 {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Skipped〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop or Go List.
        /// </summary>
        public static string MergeResultHTMLGenerator__Stop_or_Go_List {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Stop_or_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop or Go Word.
        /// </summary>
        public static string MergeResultHTMLGenerator__Stop_or_Go_Word {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Stop_or_Go_Word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unified: {0} entities.
        /// </summary>
        public static string MergeResultHTMLGenerator__Unified〳Colon〵_〳0〵_entities {
            get {
                return ResourceManager.GetString("MergeResultHTMLGenerator__Unified〳Colon〵_〳0〵_entities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No codes to be merged.
        /// </summary>
        public static string MergeSourceNotDefinedError__No_codes_to_be_merged〳Period〵 {
            get {
                return ResourceManager.GetString("MergeSourceNotDefinedError__No_codes_to_be_merged〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source codes must not include the merge target.
        /// </summary>
        public static string MergeSourcesMustNotIncludeTargetError__Source_codes_must_not_include_the_merge_target〳Period〵 {
            get {
                return ResourceManager.GetString("MergeSourcesMustNotIncludeTargetError__Source_codes_must_not_include_the_merge_target〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotations in different cells cannot be merged.
        /// </summary>
        public static string MergeSurveyQuotationsMustBeInTheSameCellError__Quotations_in_different_cells_cannot_be_merged〳Period〵 {
            get {
                return ResourceManager.GetString("MergeSurveyQuotationsMustBeInTheSameCellError__Quotations_in_different_cells_cannot_be_merged〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a project bundle to be merged into the master project.
        /// </summary>
        public static string MergeTransferBundleControl__Select_a_project_bundle_to_be_merged_into_the {
            get {
                return ResourceManager.GetString("MergeTransferBundleControl__Select_a_project_bundle_to_be_merged_into_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge User.
        /// </summary>
        public static string MergeUserDragDropService__Merge_User {
            get {
                return ResourceManager.GetString("MergeUserDragDropService__Merge_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Users.
        /// </summary>
        public static string MergeUserDragDropService__Merge_Users {
            get {
                return ResourceManager.GetString("MergeUserDragDropService__Merge_Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project model does not comform to the the expected Qualitative Data Analysis (QDA) interchange format.
        /// </summary>
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed__The_project_model_does_not_comform_to_the_the {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed__The_project_model_does_not_comform_to_the_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The bundle version is not supported.
        /// </summary>
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported__The_bundle_version_is_not_supported〳Period〵 {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported__The_bundle_version_is_not_supported〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen bundle is not usable.
        /// </summary>
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen__The_chosen_bundle_is_not_usable〳Period〵 {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen__The_chosen_bundle_is_not_usable〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Referenced content is missing - first: {0}.
        /// </summary>
        public static string MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen_ExternalContentFileIsNotAvailable__Referenced_content_is_missing_〳Hyphen〵_first〳Colon〵_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("MigrateQDAProjectExchangeBundleAction_SchemaValidationFailed_BundleVersionNotSupported_NoValidBundleHasBeenChoosen_ExternalContentFileIsNotAvailable__Referenced_content_is_missing_〳Hyphen〵_first〳Colon〵_〳0〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer Bundle Format Not Supported.
        /// </summary>
        public static string MigrateTransferBundleProjectAction_UnsupportedVersion__Transfer_Bundle_Format_Not_Supported {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsupportedVersion__Transfer_Bundle_Format_Not_Supported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document content is missing.
        ///Repair the link to make sure the content of the document is always available..
        /// </summary>
        public static string MissingContentDocumentBusinessLogic__The_document_content_is_missing〳Period〵〳Newline〵Repair_the_link_to_make {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__The_document_content_is_missing〳Period〵〳Newline〵Repair_the_link_to_make", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document content seems to be unavailable.
        ///Repair the link to prevent this from happening..
        /// </summary>
        public static string MissingContentDocumentBusinessLogic__The_document_content_seems_to_be_unavailable〳Period〵〳Newline〵Repair_the_link {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__The_document_content_seems_to_be_unavailable〳Period〵〳Newline〵Repair_the_link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The problem could not be solved.
        /// </summary>
        public static string MissingContentDocumentBusinessLogic__The_problem_could_not_be_solved〳Period〵 {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__The_problem_could_not_be_solved〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve document content.
        /// </summary>
        public static string MissingContentDocumentBusinessLogic__Unable_to_retrieve_document_content〳Period〵 {
            get {
                return ResourceManager.GetString("MissingContentDocumentBusinessLogic__Unable_to_retrieve_document_content〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing user.
        /// </summary>
        public static string MissingUserError__Missing_user {
            get {
                return ResourceManager.GetString("MissingUserError__Missing_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import an ATLAS.ti iPad/Android project.
        /// </summary>
        public static string MobileBundleImportServiceImplementation__Import_an_ATLASti_iPad_Android_project〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Import_an_ATLASti_iPad_Android_project〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import failed.
        /// </summary>
        public static string MobileBundleImportServiceImplementation__Import_failed {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Import_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Mobile Bundle.
        /// </summary>
        public static string MobileBundleImportServiceImplementation__Importing_Mobile_Bundle {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Importing_Mobile_Bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Bundle Import.
        /// </summary>
        public static string MobileBundleImportServiceImplementation__Mobile_Bundle_Import {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Mobile_Bundle_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Bundle Imported.
        /// </summary>
        public static string MobileBundleImportServiceImplementation__Mobile_Bundle_Imported {
            get {
                return ResourceManager.GetString("MobileBundleImportServiceImplementation__Mobile_Bundle_Imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project being imported is missing a comment.
        /// </summary>
        public static string MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_comment〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_comment〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project being imported is missing a document content.
        /// </summary>
        public static string MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_document_content〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_document_content〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project being imported is missing a memo content.
        /// </summary>
        public static string MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_memo_content〳Period〵 {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__The_project_being_imported_is_missing_a_memo_content〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Improve your results by downloading and installing advanced machine learning models..
        /// </summary>
        public static string ModelDownloadManager__Improve_your_results_by_downloading_and_installing_advanced_machine {
            get {
                return ResourceManager.GetString("ModelDownloadManager__Improve_your_results_by_downloading_and_installing_advanced_machine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installed Machine Learning Models.
        /// </summary>
        public static string ModelDownloadManager__Installed_Machine_Learning_Models {
            get {
                return ResourceManager.GetString("ModelDownloadManager__Installed_Machine_Learning_Models", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Machine Learning Models.
        /// </summary>
        public static string ModelDownloadManager__Manage_Machine_Learning_Models {
            get {
                return ResourceManager.GetString("ModelDownloadManager__Manage_Machine_Learning_Models", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install Advanced Model.
        /// </summary>
        public static string ModelItemControl__Install_Advanced_Model {
            get {
                return ResourceManager.GetString("ModelItemControl__Install_Advanced_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uninstall Advanced Model.
        /// </summary>
        public static string ModelItemControl__Uninstall_Advanced_Model {
            get {
                return ResourceManager.GetString("ModelItemControl__Uninstall_Advanced_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing Codes.
        /// </summary>
        public static string ModelWriter__Writing_Codes {
            get {
                return ResourceManager.GetString("ModelWriter__Writing_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing Documents.
        /// </summary>
        public static string ModelWriter__Writing_Documents {
            get {
                return ResourceManager.GetString("ModelWriter__Writing_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Writing Links.
        /// </summary>
        public static string ModelWriter__Writing_Links {
            get {
                return ResourceManager.GetString("ModelWriter__Writing_Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Quotation.
        /// </summary>
        public static string MoveSession__Move_Quotation {
            get {
                return ResourceManager.GetString("MoveSession__Move_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Owner:.
        /// </summary>
        public static string MultiLicenseControl__Owner〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Owner〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the license you want to use:.
        /// </summary>
        public static string MultiLicenseControl__Select_the_license_you_want_to_use〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Select_the_license_you_want_to_use〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch Account.
        /// </summary>
        public static string MultiLicenseControl__Switch_Account {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Switch_Account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Selected License.
        /// </summary>
        public static string MultiLicenseControl__Use_Selected_License {
            get {
                return ResourceManager.GetString("MultiLicenseControl__Use_Selected_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose License.
        /// </summary>
        public static string MultiLicenseViewModel__Choose_License {
            get {
                return ResourceManager.GetString("MultiLicenseViewModel__Choose_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Quotation from marked position.
        /// </summary>
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Quotation_from_marked_position {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Quotation_from_marked_position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Video Snapshot.
        /// </summary>
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Video_Snapshot {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Create_Video_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position Marked.
        /// </summary>
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Position_Marked {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Position_Marked", resourceCulture);
            }
        }
        
        public static string MultimediaDocumentBusinessLogic_TextualContentIterator__Video_Frame_D_〳0〵〳Colon〵_〳1〵_〳BracketOpen〵〳2〵〳BracketClose〵 {
            get {
                return ResourceManager.GetString("MultimediaDocumentBusinessLogic_TextualContentIterator__Video_Frame_D_〳0〵〳Colon〵_〳1〵_〳BracketOpen〵〳2〵〳BracketClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capture Snapshot.
        /// </summary>
        public static string MultimediaDocumentToolbarTemplates__Capture_Snapshot {
            get {
                return ResourceManager.GetString("MultimediaDocumentToolbarTemplates__Capture_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        public static string MultimediaDocumentToolbarTemplates__Speed {
            get {
                return ResourceManager.GetString("MultimediaDocumentToolbarTemplates__Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transcript.
        /// </summary>
        public static string MultimediaDocumentViewRibbonTemplates__Transcript {
            get {
                return ResourceManager.GetString("MultimediaDocumentViewRibbonTemplates__Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you don&apos;t want to add a transcript right now, continue and add one later, either manually or automatically..
        /// </summary>
        public static string MultimediaImport__If_you_don〳SglQuotClose〵t_want_to_add_a_transcript_right {
            get {
                return ResourceManager.GetString("MultimediaImport__If_you_don〳SglQuotClose〵t_want_to_add_a_transcript_right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Speakers.
        /// </summary>
        public static string MultimediaImportCodeSpeaker__Code_Speakers {
            get {
                return ResourceManager.GetString("MultimediaImportCodeSpeaker__Code_Speakers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Code Group.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Code Groups.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Code Groups:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Code_Groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Codes:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Codes〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Codes〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Document Group.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Document Groups:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Document_Groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Documents Groups.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Documents:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Documents〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Memo Group.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Memo Groups.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Memo Groups:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memo_Groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Memos:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memos〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Memos〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Network.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Network Group.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Group {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Network Groups.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Network Groups:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Network_Groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Networks.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Networks:.
        /// </summary>
        public static string MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks〳Colon〵 {
            get {
                return ResourceManager.GetString("MultiSelectProjectExplorerControl_TreeViewDropClient_TreeViewItemDropClient__〳0〵_Networks〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot move &apos;{0}&apos; under &apos;{1}&apos;.
        ///Quotations may be coded with more than one code in the same category only if the codes are in the same code group..
        /// </summary>
        public static string MutiallyExclusiveCategoryValueError__Cannot_move_〳Apos〵〳0〵〳Apos〵_under_〳Apos〵〳1〵〳Apos〵〳Period〵_Quotations_may_be_coded {
            get {
                return ResourceManager.GetString("MutiallyExclusiveCategoryValueError__Cannot_move_〳Apos〵〳0〵〳Apos〵_under_〳Apos〵〳1〵〳Apos〵〳Period〵_Quotations_may_be_coded", resourceCulture);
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
        
        /// <summary>
        ///   Looks up a localized string similar to Arrange.
        /// </summary>
        public static string NetworkViewEditor__Arrange {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Arrange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bring to Front.
        /// </summary>
        public static string NetworkViewEditor__Bring_to_Front {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Bring_to_Front", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the stack order of layers in your network.
        ///This might be useful when you want to change the stack order of some selected layers in your network..
        /// </summary>
        public static string NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the stack order of layers in your network.
        ///This might be useful when you want to change the stack order of some selected layers in your network..
        /// </summary>
        public static string NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network〳Period〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Change_the_stack_order_of_layers_in_your_network〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Circular.
        /// </summary>
        public static string NetworkViewEditor__Circular {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Circular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Link.
        /// </summary>
        public static string NetworkViewEditor__Create_Link {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Create_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribute Horizontally.
        /// </summary>
        public static string NetworkViewEditor__Distribute_Horizontally {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Distribute_Horizontally", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distribute Vertically.
        /// </summary>
        public static string NetworkViewEditor__Distribute_Vertically {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Distribute_Vertically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag entities onto the Network Editor to discover connections.
        /// </summary>
        public static string NetworkViewEditor__Drag_entities_onto_the_Network_Editor_to_discover_connections {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Drag_entities_onto_the_Network_Editor_to_discover_connections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exporting Image….
        /// </summary>
        public static string NetworkViewEditor__Exporting_Image〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Exporting_Image〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flat.
        /// </summary>
        public static string NetworkViewEditor__Flat {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Flat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid.
        /// </summary>
        public static string NetworkViewEditor__Grid {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hierarchical.
        /// </summary>
        public static string NetworkViewEditor__Hierarchical {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hierarchical Bottom-Up.
        /// </summary>
        public static string NetworkViewEditor__Hierarchical_Bottom〳Hyphen〵Up {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Bottom〳Hyphen〵Up", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hierarchical Left-Right.
        /// </summary>
        public static string NetworkViewEditor__Hierarchical_Left〳Hyphen〵Right {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Left〳Hyphen〵Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hierarchical Right-Left.
        /// </summary>
        public static string NetworkViewEditor__Hierarchical_Right〳Hyphen〵Left {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Right〳Hyphen〵Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hierarchical Top-Down.
        /// </summary>
        public static string NetworkViewEditor__Hierarchical_Top〳Hyphen〵Down {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Hierarchical_Top〳Hyphen〵Down", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about the Network Editor.
        /// </summary>
        public static string NetworkViewEditor__Learn_more_about_the_Network_Editor〳Period〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Learn_more_about_the_Network_Editor〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Groups.
        /// </summary>
        public static string NetworkViewEditor__Linked_Groups {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Linked_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Members.
        /// </summary>
        public static string NetworkViewEditor__Members {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Members", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mini Map.
        /// </summary>
        public static string NetworkViewEditor__Mini_Map {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Mini_Map", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No entities.
        /// </summary>
        public static string NetworkViewEditor__No_entities {
            get {
                return ResourceManager.GetString("NetworkViewEditor__No_entities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orthogonal Routing.
        /// </summary>
        public static string NetworkViewEditor__Orthogonal_Routing {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Orthogonal_Routing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Node Sizes.
        /// </summary>
        public static string NetworkViewEditor__Reset_Node_Sizes {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Reset_Node_Sizes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resize all nodes to the default size.
        ///This may be sometimes necessary to restore a network that has gotten into a bad state..
        /// </summary>
        public static string NetworkViewEditor__Resize_all_nodes_to_the_default_size〳Period〵 {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Resize_all_nodes_to_the_default_size〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse.
        /// </summary>
        public static string NetworkViewEditor__Reverse {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Reverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routing.
        /// </summary>
        public static string NetworkViewEditor__Routing {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Routing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save PDF.
        /// </summary>
        public static string NetworkViewEditor__Save_PDF {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Save_PDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send to Back.
        /// </summary>
        public static string NetworkViewEditor__Send_to_Back {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Send_to_Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Code Comments.
        /// </summary>
        public static string NetworkViewEditor__Show_Code_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Code_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Density.
        /// </summary>
        public static string NetworkViewEditor__Show_Density {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Density", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Document Comments.
        /// </summary>
        public static string NetworkViewEditor__Show_Document_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Document_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Document Preview.
        /// </summary>
        public static string NetworkViewEditor__Show_Document_Preview {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Document_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Groundedness.
        /// </summary>
        public static string NetworkViewEditor__Show_Groundedness {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Groundedness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Group Comments.
        /// </summary>
        public static string NetworkViewEditor__Show_Group_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Group_Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Guides While Dragging.
        /// </summary>
        public static string NetworkViewEditor__Show_Guides_While_Dragging {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Guides_While_Dragging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Link Labels.
        /// </summary>
        public static string NetworkViewEditor__Show_Link_Labels {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Link_Labels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Memo Comments.
        /// </summary>
        public static string NetworkViewEditor__Show_Memo_Comments {
            get {
                return ResourceManager.GetString("NetworkViewEditor__Show_Memo_Comments", resourceCulture);
            }
        }
    }
}
