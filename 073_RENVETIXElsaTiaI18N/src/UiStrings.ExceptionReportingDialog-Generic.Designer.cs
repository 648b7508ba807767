namespace RENVETIX.ElsaTia.I18N
{
    public partial class UiStrings {

        /// <summary>
        ///   Looks up a localized string similar to Send Error Report....
        /// </summary>
        public static string ExceptionReportingDialog__Send_Error_Report {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Send_Error_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your E-Mail address (Recommended):.
        /// </summary>
        public static string ExceptionReportingDialog__Your_e〳Hyphen〵mail_address {
            get {
                return ResourceManager.GetString("ExceptionReportingDialog__Your_e〳Hyphen〵mail_address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No relation provided..
        /// </summary>
        public static string ExplicitRelationTypeNotGivenError__No_relation_provided〳Period〵 {
            get {
                return ResourceManager.GetString("ExplicitRelationTypeNotGivenError__No_relation_provided〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 documents will be excluded from the export.
        /// </summary>
        public static string ExportControl__〳0〵_documents_will_be_excluded_from_the_export {
            get {
                return ResourceManager.GetString("ExportControl__〳0〵_documents_will_be_excluded_from_the_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All documents are exported..
        /// </summary>
        public static string ExportControl__All_documents_are_exported {
            get {
                return ResourceManager.GetString("ExportControl__All_documents_are_exported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All documents will be excluded from the export.
        /// </summary>
        public static string ExportControl__All_documents_will_be_excluded_from_the_export {
            get {
                return ResourceManager.GetString("ExportControl__All_documents_will_be_excluded_from_the_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot Export Project Bundle without a Valid License.
        /// </summary>
        public static string ExportControl__Cannot_Export_Project_Bundle_without_a_Valid_License {
            get {
                return ResourceManager.GetString("ExportControl__Cannot_Export_Project_Bundle_without_a_Valid_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportControl__Collecting_Data_〳EnDash〵_Please_Wait〳Ellipsis〵.
        /// </summary>
        public static string ExportControl__Collecting_Data_〳EnDash〵_Please_Wait〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ExportControl__Collecting_Data_〳EnDash〵_Please_Wait〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create QDPX project bundle.
        /// </summary>
        public static string ExportControl__Create_QDPX_project_bundle {
            get {
                return ResourceManager.GetString("ExportControl__Create_QDPX_project_bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export a bundle in QDA-XML standard for exchanging processed, qualitative data across different software environments..
        /// </summary>
        public static string ExportControl__Export_a_bundle_in_QDA〳Hyphen〵XML_standard_for_exchanging_processed {
            get {
                return ResourceManager.GetString("ExportControl__Export_a_bundle_in_QDA〳Hyphen〵XML_standard_for_exchanging_processed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Project Bundle.
        /// </summary>
        public static string ExportControl__Export_Project_Bundle {
            get {
                return ResourceManager.GetString("ExportControl__Export_Project_Bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export QDPX Project.
        /// </summary>
        public static string ExportControl__Export_QDPX_Project {
            get {
                return ResourceManager.GetString("ExportControl__Export_QDPX_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Path.
        /// </summary>
        public static string ExportControl__Invalid_Path {
            get {
                return ResourceManager.GetString("ExportControl__Invalid_Path", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One document will be excluded from the export.
        /// </summary>
        public static string ExportControl__One_document_will_be_excluded_from_the_export {
            get {
                return ResourceManager.GetString("ExportControl__One_document_will_be_excluded_from_the_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please note that the deselected documents and all their associations will be excluded from the export..
        /// </summary>
        public static string ExportControl__Please_note_that_the_deselected_documents_and_all_their {
            get {
                return ResourceManager.GetString("ExportControl__Please_note_that_the_deselected_documents_and_all_their", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Bundle.
        /// </summary>
        public static string ExportControl__Project_Bundle {
            get {
                return ResourceManager.GetString("ExportControl__Project_Bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Export.
        /// </summary>
        public static string ExportControl__Project_Export {
            get {
                return ResourceManager.GetString("ExportControl__Project_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Export Cancelled.
        /// </summary>
        public static string ExportControl__Project_Export_Cancelled {
            get {
                return ResourceManager.GetString("ExportControl__Project_Export_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Export Completed.
        /// </summary>
        public static string ExportControl__Project_Export_Completed {
            get {
                return ResourceManager.GetString("ExportControl__Project_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Export Failed.
        /// </summary>
        public static string ExportControl__Project_Export_Failed {
            get {
                return ResourceManager.GetString("ExportControl__Project_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project export finished..
        /// </summary>
        public static string ExportControl__Project_export_finished〳Period〵 {
            get {
                return ResourceManager.GetString("ExportControl__Project_export_finished〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QDA Export Failed.
        /// </summary>
        public static string ExportControl__QDA_export_failed {
            get {
                return ResourceManager.GetString("ExportControl__QDA_export_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QDPX Project.
        /// </summary>
        public static string ExportControl__QDPX_Project {
            get {
                return ResourceManager.GetString("ExportControl__QDPX_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QDPX Project Bundle.
        /// </summary>
        public static string ExportControl__QDPX_Project_Bundle {
            get {
                return ResourceManager.GetString("ExportControl__QDPX_Project_Bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reduce Bundle Size.
        /// </summary>
        public static string ExportControl__Reduce_Bundle_Size {
            get {
                return ResourceManager.GetString("ExportControl__Reduce_Bundle_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecting a file for the project export failed..
        /// </summary>
        public static string ExportControl__Selecting_a_file_for_the_project_export_failed〳Period〵 {
            get {
                return ResourceManager.GetString("ExportControl__Selecting_a_file_for_the_project_export_failed〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecting a file for the QDA export failed..
        /// </summary>
        public static string ExportControl__Selecting_a_file_for_the_QDA_export_failed〳Period〵 {
            get {
                return ResourceManager.GetString("ExportControl__Selecting_a_file_for_the_QDA_export_failed〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The choosen path is invalid..
        /// </summary>
        public static string ExportControl__The_choosen_path_is_invalid〳Period〵_Please_try_a_shorter {
            get {
                return ResourceManager.GetString("ExportControl__The_choosen_path_is_invalid〳Period〵_Please_try_a_shorter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Project Bundle compiles all of your project data into a single container that can be imported into other Qualitative Data Analysis Software that supports the QDPX-XML-standard..
        /// </summary>
        public static string ExportControl__The_Project_Bundle_compiles_all_of_your_project_data {
            get {
                return ResourceManager.GetString("ExportControl__The_Project_Bundle_compiles_all_of_your_project_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The project was exported successfully..
        /// </summary>
        public static string ExportControl__The_project_was_exported_successfully〳Period〵_Due_to_the_limitations {
            get {
                return ResourceManager.GetString("ExportControl__The_project_was_exported_successfully〳Period〵_Due_to_the_limitations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your project contains large multimedia files..
        /// </summary>
        public static string ExportControl__Your_project_contains_large_multimedia_files〳Period〵_In_order_to {
            get {
                return ResourceManager.GetString("ExportControl__Your_project_contains_large_multimedia_files〳Period〵_In_order_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string ExportDocumentModelList__Status {
            get {
                return ResourceManager.GetString("ExportDocumentModelList__Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document is not accessible and will therefore not be exported..
        /// </summary>
        public static string ExportDocumentModelList__The_document_is_not_accessible_and_will_therefore_not {
            get {
                return ResourceManager.GetString("ExportDocumentModelList__The_document_is_not_accessible_and_will_therefore_not", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot create a file for the document &apos;〳0〵&apos;..
        /// </summary>
        public static string ExportDocumentsContentAction__ElsaTia_cannot_create_a_file_for_the_document_〳0〵 {
            get {
                return ResourceManager.GetString("ExportDocumentsContentAction__ElsaTia_cannot_create_a_file_for_the_document_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot create the file &apos;〳0〵&apos; for the multimedia document &apos;〳1〵&apos;..
        /// </summary>
        public static string ExportDocumentsContentAction__ElsaTia_cannot_create_the_file_〳0〵_for_the_multimedia {
            get {
                return ResourceManager.GetString("ExportDocumentsContentAction__ElsaTia_cannot_create_the_file_〳0〵_for_the_multimedia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The library does not contain data for the document &apos;〳0〵&apos;..
        /// </summary>
        public static string ExportDocumentsContentAction__The_library_does_not_contain_data_for_the_document {
            get {
                return ResourceManager.GetString("ExportDocumentsContentAction__The_library_does_not_contain_data_for_the_document", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The linked file &apos;〳0〵&apos; for the multimedia document &apos;〳1〵&apos; was not found..
        /// </summary>
        public static string ExportDocumentsContentAction__The_linked_file_〳0〵_for_the_multimedia_document_〳1〵 {
            get {
                return ResourceManager.GetString("ExportDocumentsContentAction__The_linked_file_〳0〵_for_the_multimedia_document_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to any.
        /// </summary>
        public static string ExportFilterDescription__any {
            get {
                return ResourceManager.GetString("ExportFilterDescription__any", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportFilterDescription__Show_documents_in_〳0〵_of_the_groups〳Colon〵.
        /// </summary>
        public static string ExportFilterDescription__Show_documents_in_〳0〵_of_the_groups〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_documents_in_〳0〵_of_the_groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show documents of the group:.
        /// </summary>
        public static string ExportFilterDescription__Show_documents_of_the_group〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_documents_of_the_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportFilterDescription__Show_memos_in_〳0〵_of_the_groups〳Colon〵.
        /// </summary>
        public static string ExportFilterDescription__Show_memos_in_〳0〵_of_the_groups〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_memos_in_〳0〵_of_the_groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show memos in of the group:.
        /// </summary>
        public static string ExportFilterDescription__Show_memos_in_of_the_group〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_memos_in_of_the_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportFilterDescription__Show_networks_in_〳0〵_of_the_groups〳Colon〵.
        /// </summary>
        public static string ExportFilterDescription__Show_networks_in_〳0〵_of_the_groups〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_networks_in_〳0〵_of_the_groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show networks of the group:.
        /// </summary>
        public static string ExportFilterDescription__Show_networks_of_the_group〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_networks_of_the_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExportFilterDescription__Show_quotations_coded_with_〳0〵_of_the_codes〳Colon〵.
        /// </summary>
        public static string ExportFilterDescription__Show_quotations_coded_with_〳0〵_of_the_codes〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_quotations_coded_with_〳0〵_of_the_codes〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show quotations coded with the code:.
        /// </summary>
        public static string ExportFilterDescription__Show_quotations_coded_with_the_code〳Colon〵 {
            get {
                return ResourceManager.GetString("ExportFilterDescription__Show_quotations_coded_with_the_code〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editor.
        /// </summary>
        public static string ExportModeConverter__Editor {
            get {
                return ResourceManager.GetString("ExportModeConverter__Editor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File and Run.
        /// </summary>
        public static string ExportModeConverter__File_and_Run {
            get {
                return ResourceManager.GetString("ExportModeConverter__File_and_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Days.
        /// </summary>
        public static string ExtendDaysConverter__〳0〵_Days {
            get {
                return ResourceManager.GetString("ExtendDaysConverter__〳0〵_Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Four Months.
        /// </summary>
        public static string ExtendDaysConverter__Four_Months {
            get {
                return ResourceManager.GetString("ExtendDaysConverter__Four_Months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Month.
        /// </summary>
        public static string ExtendDaysConverter__One_Month {
            get {
                return ResourceManager.GetString("ExtendDaysConverter__One_Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Week.
        /// </summary>
        public static string ExtendDaysConverter__One_Week {
            get {
                return ResourceManager.GetString("ExtendDaysConverter__One_Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Three Months.
        /// </summary>
        public static string ExtendDaysConverter__Three_Months {
            get {
                return ResourceManager.GetString("ExtendDaysConverter__Three_Months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Two Months.
        /// </summary>
        public static string ExtendDaysConverter__Two_Months {
            get {
                return ResourceManager.GetString("ExtendDaysConverter__Two_Months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Two Weeks.
        /// </summary>
        public static string ExtendDaysConverter__Two_Weeks {
            get {
                return ResourceManager.GetString("ExtendDaysConverter__Two_Weeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 days ago.
        /// </summary>
        public static string Extensions__〳0〵_days_ago {
            get {
                return ResourceManager.GetString("Extensions__〳0〵_days_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 hours ago.
        /// </summary>
        public static string Extensions__〳0〵_hours_ago {
            get {
                return ResourceManager.GetString("Extensions__〳0〵_hours_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 minutes ago.
        /// </summary>
        public static string Extensions__〳0〵_minutes_ago {
            get {
                return ResourceManager.GetString("Extensions__〳0〵_minutes_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 months ago.
        /// </summary>
        public static string Extensions__〳0〵_months_ago {
            get {
                return ResourceManager.GetString("Extensions__〳0〵_months_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 seconds ago.
        /// </summary>
        public static string Extensions__〳0〵_seconds_ago {
            get {
                return ResourceManager.GetString("Extensions__〳0〵_seconds_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 years ago.
        /// </summary>
        public static string Extensions__〳0〵_years_ago {
            get {
                return ResourceManager.GetString("Extensions__〳0〵_years_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a minute ago.
        /// </summary>
        public static string Extensions__a_minute_ago {
            get {
                return ResourceManager.GetString("Extensions__a_minute_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to a second ago.
        /// </summary>
        public static string Extensions__a_second_ago {
            get {
                return ResourceManager.GetString("Extensions__a_second_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to an hour ago.
        /// </summary>
        public static string Extensions__an_hour_ago {
            get {
                return ResourceManager.GetString("Extensions__an_hour_ago", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to last month.
        /// </summary>
        public static string Extensions__last_month {
            get {
                return ResourceManager.GetString("Extensions__last_month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to last year.
        /// </summary>
        public static string Extensions__last_year {
            get {
                return ResourceManager.GetString("Extensions__last_year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to yesterday.
        /// </summary>
        public static string Extensions__yesterday {
            get {
                return ResourceManager.GetString("Extensions__yesterday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imported annotation.
        /// </summary>
        public static string ExtractAnnotationStep__Imported_annotation {
            get {
                return ResourceManager.GetString("ExtractAnnotationStep__Imported_annotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDF Annotation.
        /// </summary>
        public static string ExtractAnnotationStep__PDF_Annotation {
            get {
                return ResourceManager.GetString("ExtractAnnotationStep__PDF_Annotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imported comment.
        /// </summary>
        public static string ExtractCommentStep__Imported_comment {
            get {
                return ResourceManager.GetString("ExtractCommentStep__Imported_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to create target folder for linked documents:
        ///&apos;〳0〵&apos;.
        /// </summary>
        public static string FailedToCreateLinkedDocumentsFolder__Failed_to_create_target_folder_for_linked_documents〳Colon〵〳Newline〵〳0〵 {
            get {
                return ResourceManager.GetString("FailedToCreateLinkedDocumentsFolder__Failed_to_create_target_folder_for_linked_documents〳Colon〵〳Newline〵〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FallbackOwnerFixMigrationPlanService__Checking_Owner_Issue〳Period〵.
        /// </summary>
        public static string FallbackOwnerFixMigrationPlanService__Checking_Owner_Issue〳Period〵 {
            get {
                return ResourceManager.GetString("FallbackOwnerFixMigrationPlanService__Checking_Owner_Issue〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A quick question...
        /// </summary>
        public static string FeedbackUtilities__A_quick_question〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("FeedbackUtilities__A_quick_question〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ask Me Later.
        /// </summary>
        public static string FeedbackUtilities__Ask_me_later {
            get {
                return ResourceManager.GetString("FeedbackUtilities__Ask_me_later", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you enjoy working with ATLAS.ti?.
        /// </summary>
        public static string FeedbackUtilities__Do_you_enjoy_working_with_ElsaTia〳Question〵 {
            get {
                return ResourceManager.GetString("FeedbackUtilities__Do_you_enjoy_working_with_ElsaTia〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FeedbackUtilities__That〳SglQuotClose〵s_great_to_hear〳Exclamation〵.
        /// </summary>
        public static string FeedbackUtilities__That〳SglQuotClose〵s_great_to_hear〳Exclamation〵 {
            get {
                return ResourceManager.GetString("FeedbackUtilities__That〳SglQuotClose〵s_great_to_hear〳Exclamation〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FeedbackUtilities__We〳SglQuotClose〵re_really_sorry_to_hear_that〳Exclamation〵.
        /// </summary>
        public static string FeedbackUtilities__We〳SglQuotClose〵re_really_sorry_to_hear_that〳Exclamation〵 {
            get {
                return ResourceManager.GetString("FeedbackUtilities__We〳SglQuotClose〵re_really_sorry_to_hear_that〳Exclamation〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to provide feedback?.
        /// </summary>
        public static string FeedbackUtilities__Would_you_like_to_provide_feedback〳Question〵 {
            get {
                return ResourceManager.GetString("FeedbackUtilities__Would_you_like_to_provide_feedback〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Documents Folder.
        /// </summary>
        public static string FileDialogHelper__Linked_Documents_Folder {
            get {
                return ResourceManager.GetString("FileDialogHelper__Linked_Documents_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Content Folder.
        /// </summary>
        public static string FileDialogHelper__Missing_Content_Folder {
            get {
                return ResourceManager.GetString("FileDialogHelper__Missing_Content_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please locate the missing content file for this document..
        /// </summary>
        public static string FileDialogHelper__Please_locate_the_missing_content_file {
            get {
                return ResourceManager.GetString("FileDialogHelper__Please_locate_the_missing_content_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please locate the missing content file for document: 
        ///〳0〵.
        /// </summary>
        public static string FileDialogHelper__Please_locate_the_missing_content_file_for_document〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("FileDialogHelper__Please_locate_the_missing_content_file_for_document〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dock in Main Window.
        /// </summary>
        public static string FloatingPrimaryWindow__Dock_in_Main_Window {
            get {
                return ResourceManager.GetString("FloatingPrimaryWindow__Dock_in_Main_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nothing to redo.
        /// </summary>
        public static string FloatingWindow__Nothing_to_redo {
            get {
                return ResourceManager.GetString("FloatingWindow__Nothing_to_redo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nothing to undo.
        /// </summary>
        public static string FloatingWindow__Nothing_to_undo {
            get {
                return ResourceManager.GetString("FloatingWindow__Nothing_to_undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undone 〳0〵 operations.
        /// </summary>
        public static string FloatingWindow__Undone_〳0〵_operations {
            get {
                return ResourceManager.GetString("FloatingWindow__Undone_〳0〵_operations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find code &quot;〳0〵&quot; in document &quot;〳1〵&quot;.
        /// </summary>
        public static string FocusGroupAutoCodingHandler__Find_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHandler__Find_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create code &quot;〳0〵&quot; in document &quot;〳1〵&quot;.
        /// </summary>
        public static string FocusGroupAutoCodingHelper__Create_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("FocusGroupAutoCodingHelper__Create_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Coding.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__Choose_Coding {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Choose_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Pattern.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__Choose_Pattern {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Choose_Pattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string FocusGroupdataAutoCodingViewModel__Next {
            get {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating Image References on Text.
        /// </summary>
        public static string GenerateProjectBrokenAtextImageReferenceMigrationPlanService__Validating_Image_References_on_Text {
            get {
                return ResourceManager.GetString("GenerateProjectBrokenAtextImageReferenceMigrationPlanService__Validating_Image_References_on_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GenerateProjectBrokenAtextLocationsMigrationPlanService__Fixing_Text_Locations〳Colon〵_〳0〵.
        /// </summary>
        public static string GenerateProjectBrokenAtextLocationsMigrationPlanService__Fixing_Text_Locations〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("GenerateProjectBrokenAtextLocationsMigrationPlanService__Fixing_Text_Locations〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converting Comment.
        /// </summary>
        public static string GenerateProjectCommentsMigrationPlanService__Converting_Comment {
            get {
                return ResourceManager.GetString("GenerateProjectCommentsMigrationPlanService__Converting_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GenerateProjectDocumentsMigrationPlanService__Converting_Document〳Colon〵_〳0〵.
        /// </summary>
        public static string GenerateProjectDocumentsMigrationPlanService__Converting_Document〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("GenerateProjectDocumentsMigrationPlanService__Converting_Document〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating Names.
        /// </summary>
        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Names {
            get {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Names", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating Word Lists.
        /// </summary>
        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Word_Lists {
            get {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Word_Lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GenerateProjectMemosMigrationPlanService__Converting_Memo〳Colon〵_〳0〵.
        /// </summary>
        public static string GenerateProjectMemosMigrationPlanService__Converting_Memo〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("GenerateProjectMemosMigrationPlanService__Converting_Memo〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GenerateProjectTextLocationsMigrationPlanService__Updating_Text_Locations〳Colon〵_〳0〵.
        /// </summary>
        public static string GenerateProjectTextLocationsMigrationPlanService__Updating_Text_Locations〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("GenerateProjectTextLocationsMigrationPlanService__Updating_Text_Locations〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic__〳0〵.
        /// </summary>
        public static string Generic__〳0〵 {
            get {
                return ResourceManager.GetString("Generic__〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic__〳0〵_1.
        /// </summary>
        public static string Generic__〳0〵_1 {
            get {
                return ResourceManager.GetString("Generic__〳0〵_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic__100〳Percent〵_〳Equals〵_〳0〳Colon〵N0〵_document_units.
        /// </summary>
        public static string Generic__100〳Percent〵_〳Equals〵_〳0〳Colon〵N0〵_document_units {
            get {
                return ResourceManager.GetString("Generic__100〳Percent〵_〳Equals〵_〳0〳Colon〵N0〵_document_units", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A &quot;〳None〵&quot; condition can contain only one rule. To combine conditions, use the &quot;And&quot; and &quot;Or&quot; conditions..
        /// </summary>
        public static string Generic__A_〳QuotOpen〵none〳QuotClose〵_condition_can_contain_only_one_rule〳Period〵_To {
            get {
                return ResourceManager.GetString("Generic__A_〳QuotOpen〵none〳QuotClose〵_condition_can_contain_only_one_rule〳Period〵_To", resourceCulture);
            }
        }
        
        public static string Generic__A_coder_has_applied_two_or_more_codes_from {
            get {
                return ResourceManager.GetString("Generic__A_coder_has_applied_two_or_more_codes_from", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A semantic domain consists of codes that are logically related, such as types of recreational activities. Under each semantic domain are sets of related concepts that define actual cultural knowledge. Semantic domains tend to imply some kind of conceptual hierarchy by which hyponyms (types)—such as domino, charade and crosswords—are linked as members to a co-hyponym (kinds of)—such as games. These share a taxonomic relationship—in this case, games..
        /// </summary>
        public static string Generic__A_semantic_domain_consists_of_codes_that_are_logically {
            get {
                return ResourceManager.GetString("Generic__A_semantic_domain_consists_of_codes_that_are_logically", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Coder.
        /// </summary>
        public static string Generic__Add_Coder {
            get {
                return ResourceManager.GetString("Generic__Add_Coder", resourceCulture);
            }
        }
        
        public static string Generic__Add_one_or_more_documents_that_have_been_coded {
            get {
                return ResourceManager.GetString("Generic__Add_one_or_more_documents_that_have_been_coded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add one or more documents to be analyzed..
        /// </summary>
        public static string Generic__Add_one_or_more_documents_to_be_analyzed〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__Add_one_or_more_documents_to_be_analyzed〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Semantic Domain.
        /// </summary>
        public static string Generic__Add_Semantic_Domain {
            get {
                return ResourceManager.GetString("Generic__Add_Semantic_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot preview hyperlink.
        /// </summary>
        public static string Generic__Cannot_preview_hyperlink {
            get {
                return ResourceManager.GetString("Generic__Cannot_preview_hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change your avatar picture at 〳BracketOpen〵Gravatar〳BracketClose〵..
        /// </summary>
        public static string Generic__Change_your_avatar_picture_at_〳BracketOpen〵Gravatar〳BracketClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Generic__Change_your_avatar_picture_at_〳BracketOpen〵Gravatar〳BracketClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to see the document continuum.
        /// </summary>
        public static string Generic__Click_to_see_the_document_continuum {
            get {
                return ResourceManager.GetString("Generic__Click_to_see_the_document_continuum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to see the document continuum and matrices.
        /// </summary>
        public static string Generic__Click_to_see_the_document_continuum_and_matrices {
            get {
                return ResourceManager.GetString("Generic__Click_to_see_the_document_continuum_and_matrices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic__Code_group_〳0〵_applied_〳1〳Colon〵N0〵_times_by_〳2〵_to.
        /// </summary>
        public static string Generic__Code_group_〳0〵_applied_〳1〳Colon〵N0〵_times_by_〳2〵_to {
            get {
                return ResourceManager.GetString("Generic__Code_group_〳0〵_applied_〳1〳Colon〵N0〵_times_by_〳2〵_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic__Created_by_〳0〵_on_〳1〳Colon〵d〵.
        /// </summary>
        public static string Generic__Created_by_〳0〵_on_〳1〳Colon〵d〵 {
            get {
                return ResourceManager.GetString("Generic__Created_by_〳0〵_on_〳1〳Colon〵d〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generic__Current_user_〳0〵.
        /// </summary>
        public static string Generic__Current_user_〳0〵 {
            get {
                return ResourceManager.GetString("Generic__Current_user_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable intercoder functions.
        /// </summary>
        public static string Generic__Disable_intercoder_functions {
            get {
                return ResourceManager.GetString("Generic__Disable_intercoder_functions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabling Intercoder Mode will prepare your project for normal use, as if Intercoder Mode had never been activated..
        /// </summary>
        public static string Generic__Disabling_Intercoder_Mode_will_prepare_your_project_for_normal {
            get {
                return ResourceManager.GetString("Generic__Disabling_Intercoder_Mode_will_prepare_your_project_for_normal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents, Codes and Coders.
        /// </summary>
        public static string Generic__Documents〳Comma〵_Codes_and_Coders {
            get {
                return ResourceManager.GetString("Generic__Documents〳Comma〵_Codes_and_Coders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download from Cloud.
        /// </summary>
        public static string Generic__Download_from_Cloud {
            get {
                return ResourceManager.GetString("Generic__Download_from_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Project.
        /// </summary>
        public static string Generic__Duplicate_Project {
            get {
                return ResourceManager.GetString("Generic__Duplicate_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit in full text editor.
        /// </summary>
        public static string Generic__Edit_in_full_text_editor {
            get {
                return ResourceManager.GetString("Generic__Edit_in_full_text_editor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable intercoder functions.
        /// </summary>
        public static string Generic__Enable_intercoder_functions {
            get {
                return ResourceManager.GetString("Generic__Enable_intercoder_functions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabling Intercoder Mode is a prerequisite for an intercoder analysis, but also means you will not be able to disable it once its activated anymore..
        /// </summary>
        public static string Generic__Enabling_Intercoder_Mode_is_a_prerequisite_for_an_intercoder {
            get {
                return ResourceManager.GetString("Generic__Enabling_Intercoder_Mode_is_a_prerequisite_for_an_intercoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to Quotation.
        /// </summary>
        public static string Generic__Go_to_Quotation {
            get {
                return ResourceManager.GetString("Generic__Go_to_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        public static string Generic__Group {
            get {
                return ResourceManager.GetString("Generic__Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hide.
        /// </summary>
        public static string Generic__Hide {
            get {
                return ResourceManager.GetString("Generic__Hide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you are using a multi-user license and need this option to be disabled by default, you can make change go to PROJECTS &gt; Settings and enable the &apos;multi-user&apos; setting..
        /// </summary>
        public static string Generic__If_you_are_using_a_multi〳Hyphen〵user_license_and_need {
            get {
                return ResourceManager.GetString("Generic__If_you_are_using_a_multi〳Hyphen〵user_license_and_need", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import as Text.
        /// </summary>
        public static string Generic__Import_as_Text {
            get {
                return ResourceManager.GetString("Generic__Import_as_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Individual Documents.
        /// </summary>
        public static string Generic__Import_Individual_Documents {
            get {
                return ResourceManager.GetString("Generic__Import_Individual_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Without Transcript.
        /// </summary>
        public static string Generic__Import_Without_Transcript {
            get {
                return ResourceManager.GetString("Generic__Import_Without_Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intercoder Mode changes how codings are managed and provides additional views in the network editor when comparing coder paths. Intercoder analysis allows you to compare the codings of multiple coders using the Investigator tool..
        /// </summary>
        public static string Generic__Intercoder_Mode_changes_how_codings_are_managed_and_provides {
            get {
                return ResourceManager.GetString("Generic__Intercoder_Mode_changes_how_codings_are_managed_and_provides", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last modified on 〳0〳Colon〵d〵.
        /// </summary>
        public static string Generic__Last_modified_on_〳0〳Colon〵d〵 {
            get {
                return ResourceManager.GetString("Generic__Last_modified_on_〳0〳Colon〵d〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last modified: Never.
        /// </summary>
        public static string Generic__Last_modified〳Colon〵_Never {
            get {
                return ResourceManager.GetString("Generic__Last_modified〳Colon〵_Never", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Owner.
        /// </summary>
        public static string Generic__License_Owner {
            get {
                return ResourceManager.GetString("Generic__License_Owner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading Preview...
        /// </summary>
        public static string Generic__Loading_Preview〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Generic__Loading_Preview〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Out and Restart.
        /// </summary>
        public static string Generic__Log_Out_and_Restart {
            get {
                return ResourceManager.GetString("Generic__Log_Out_and_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move All to Tab-Group.
        /// </summary>
        public static string Generic__Move_All_to_Tab_Group {
            get {
                return ResourceManager.GetString("Generic__Move_All_to_Tab_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move to Tab-Group.
        /// </summary>
        public static string Generic__Move_to_Tab_Group {
            get {
                return ResourceManager.GetString("Generic__Move_to_Tab_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multimedia content unavailable.
        /// </summary>
        public static string Generic__Multimedia_content_unavailable {
            get {
                return ResourceManager.GetString("Generic__Multimedia_content_unavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Tab-Group.
        /// </summary>
        public static string Generic__New_Tab_Group {
            get {
                return ResourceManager.GetString("Generic__New_Tab_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Normally, a specific code can only be applied once per quotation. With the option &apos;allow multiple codings of the same code&apos; selected, you will be able to apply a specific code several times per quotation..
        /// </summary>
        public static string Generic__Normally〳Comma〵_a_specific_code_can_only_be_applied_once {
            get {
                return ResourceManager.GetString("Generic__Normally〳Comma〵_a_specific_code_can_only_be_applied_once", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Once you disable Intercoder Mode, you can no longer go back. However, you will still be able to use the Investigator tool to compare multiple coders&apos; codings..
        /// </summary>
        public static string Generic__Once_you_disable_Intercoder_Mode〳Comma〵_you_can_no_longer {
            get {
                return ResourceManager.GetString("Generic__Once_you_disable_Intercoder_Mode〳Comma〵_you_can_no_longer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Documents.
        /// </summary>
        public static string Generic__Only_Documents {
            get {
                return ResourceManager.GetString("Generic__Only_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Group.
        /// </summary>
        public static string Generic__Option_Group {
            get {
                return ResourceManager.GetString("Generic__Option_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paste Codes.
        /// </summary>
        public static string Generic__Paste_Codes {
            get {
                return ResourceManager.GetString("Generic__Paste_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Playback Rate 〳0〳Colon〵0〳Period〵〵x.
        /// </summary>
        public static string Generic__Playback_Rate_〳0〳Colon〵0〳Period〵_〵x {
            get {
                return ResourceManager.GetString("Generic__Playback_Rate_〳0〳Colon〵0〳Period〵_〵x", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please repair the link to make the file accessible.
        /// </summary>
        public static string Generic__Please_repair_the_link_to_make_the_file_accessible {
            get {
                return ResourceManager.GetString("Generic__Please_repair_the_link_to_make_the_file_accessible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preview〳Colon〵.
        /// </summary>
        public static string Generic__Preview〳Colon〵 {
            get {
                return ResourceManager.GetString("Generic__Preview〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Overview.
        /// </summary>
        public static string Generic__Project_Overview {
            get {
                return ResourceManager.GetString("Generic__Project_Overview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove from Cloud.
        /// </summary>
        public static string Generic__Remove_from_Cloud {
            get {
                return ResourceManager.GetString("Generic__Remove_from_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reserve.
        /// </summary>
        public static string Generic__Reserve {
            get {
                return ResourceManager.GetString("Generic__Reserve", resourceCulture);
            }
        }
    }
}
