namespace RENVETIX.ElsaTia.I18N
{
    public partial class UiStrings_zh
    {
        public static string ExceptionReportingDialog__Send_Error_Report
        {
            get
            {
                return ResourceManager.GetString("ExceptionReportingDialog__Send_Error_Report", resourceCulture);
            }
        }

        public static string ExceptionReportingDialog__Your_e〳Hyphen〵mail_address
        {
            get
            {
                return ResourceManager.GetString("ExceptionReportingDialog__Your_e〳Hyphen〵mail_address", resourceCulture);
            }
        }

        public static string ExplicitRelationTypeNotGivenError__No_relation_provided〳Period〵
        {
            get
            {
                return ResourceManager.GetString(
                    "ExplicitRelationTypeNotGivenError__No_relation_provided〳Period〵",
                    resourceCulture);
            }
        }

        public static string ExportControl__〳0〵_documents_will_be_excluded_from_the_export
        {
            get
            {
                return ResourceManager.GetString("ExportControl__〳0〵_documents_will_be_excluded_from_the_export",
                    resourceCulture);
            }
        }

        public static string ExportControl__All_documents_are_exported
        {
            get
            {
                return ResourceManager.GetString("ExportControl__All_documents_are_exported", resourceCulture);
            }
        }

        public static string ExportControl__All_documents_will_be_excluded_from_the_export
        {
            get
            {
                return ResourceManager.GetString("ExportControl__All_documents_will_be_excluded_from_the_export",
                    resourceCulture);
            }
        }

        public static string ExportControl__Cannot_Export_Project_Bundle_without_a_Valid_License
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Cannot_Export_Project_Bundle_without_a_Valid_License",
                    resourceCulture);
            }
        }

        public static string ExportControl__Collecting_Data_〳EnDash〵_Please_Wait〳Ellipsis〵
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Collecting_Data_-_Please_Wait…", resourceCulture);
            }
        }

        public static string ExportControl__Create_QDPX_project_bundle
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Create_QDPX_project_bundle", resourceCulture);
            }
        }

        public static string ExportControl__Export_a_bundle_in_QDA〳Hyphen〵XML_standard_for_exchanging_processed
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Export_a_bundle_in_QDA〳Hyphen〵XML_standard_for_exchanging_processed",
                    resourceCulture);
            }
        }

        public static string ExportControl__Export_Project_Bundle
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Export_Project_Bundle", resourceCulture);
            }
        }

        public static string ExportControl__Export_QDPX_Project
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Export_QDPX_Project", resourceCulture);
            }
        }

        public static string ExportControl__Invalid_Path
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Invalid_Path", resourceCulture);
            }
        }

        public static string ExportControl__One_document_will_be_excluded_from_the_export
        {
            get
            {
                return ResourceManager.GetString("ExportControl__One_document_will_be_excluded_from_the_export",
                    resourceCulture);
            }
        }

        public static string ExportControl__Please_note_that_the_deselected_documents_and_all_their
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Please_note_that_the_deselected_documents_and_all_their", resourceCulture);
            }
        }

        public static string ExportControl__Project_Bundle
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Project_Bundle", resourceCulture);
            }
        }

        public static string ExportControl__Project_Export
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Project_Export", resourceCulture);
            }
        }

        public static string ExportControl__Project_Export_Cancelled
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Project_Export_Cancelled", resourceCulture);
            }
        }

        public static string ExportControl__Project_Export_Completed
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Project_Export_Completed", resourceCulture);
            }
        }

        public static string ExportControl__Project_Export_Failed
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Project_Export_Failed", resourceCulture);
            }
        }

        public static string ExportControl__Project_export_finished〳Period〵
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Project_export_finished〳Period〵", resourceCulture);
            }
        }

        public static string ExportControl__QDA_export_failed
        {
            get
            {
                return ResourceManager.GetString("ExportControl__QDA_export_failed", resourceCulture);
            }
        }

        public static string ExportControl__QDPX_Project
        {
            get
            {
                return ResourceManager.GetString("ExportControl__QDPX_Project", resourceCulture);
            }
        }

        public static string ExportControl__QDPX_Project_Bundle
        {
            get
            {
                return ResourceManager.GetString("ExportControl__QDPX_Project_Bundle", resourceCulture);
            }
        }

        public static string ExportControl__Reduce_Bundle_Size
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Reduce_Bundle_Size", resourceCulture);
            }
        }

        public static string ExportControl__Selecting_a_file_for_the_project_export_failed〳Period〵
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Selecting_a_file_for_the_project_export_failed〳Period〵", resourceCulture);
            }
        }

        public static string ExportControl__Selecting_a_file_for_the_QDA_export_failed〳Period〵
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Selecting_a_file_for_the_QDA_export_failed〳Period〵", resourceCulture);
            }
        }

        public static string ExportControl__The_choosen_path_is_invalid〳Period〵_Please_try_a_shorter
        {
            get
            {
                return ResourceManager.GetString("ExportControl__The_choosen_path_is_invalid〳Period〵_Please_try_a_shorter", resourceCulture);
            }
        }

        public static string ExportControl__The_Project_Bundle_compiles_all_of_your_project_data
        {
            get
            {
                return ResourceManager.GetString("ExportControl__The_Project_Bundle_compiles_all_of_your_project_data",
                    resourceCulture);
            }
        }

        public static string ExportControl__The_project_was_exported_successfully〳Period〵_Due_to_the_limitations
        {
            get
            {
                return ResourceManager.GetString(
                    "ExportControl__The_project_was_exported_successfully〳Period〵_Due_to_the_limitations", resourceCulture);
            }
        }

        public static string ExportControl__Your_project_contains_large_multimedia_files〳Period〵_In_order_to
        {
            get
            {
                return ResourceManager.GetString("ExportControl__Your_project_contains_large_multimedia_files〳Period〵_In_order_to",
                    resourceCulture);
            }
        }

        public static string ExportDocumentModelList__Status
        {
            get
            {
                return ResourceManager.GetString("ExportDocumentModelList__Status", resourceCulture);
            }
        }

        public static string ExportDocumentModelList__The_document_is_not_accessible_and_will_therefore_not
        {
            get
            {
                return ResourceManager.GetString(
                    "ExportDocumentModelList__The_document_is_not_accessible_and_will_therefore_not", resourceCulture);
            }
        }

        public static string ExportDocumentsContentAction__ElsaTia_cannot_create_a_file_for_the_document_〳0〵
        {
            get
            {
                return ResourceManager.GetString(
                    "ExportDocumentsContentAction__ElsaTia_cannot_create_a_file_for_the_document_〳0〵", resourceCulture);
            }
        }

        public static string ExportDocumentsContentAction__ElsaTia_cannot_create_the_file_〳0〵_for_the_multimedia
        {
            get
            {
                return ResourceManager.GetString(
                    "ExportDocumentsContentAction__ElsaTia_cannot_create_the_file_〳0〵_for_the_multimedia", resourceCulture);
            }
        }

        public static string ExportDocumentsContentAction__The_library_does_not_contain_data_for_the_document
        {
            get
            {
                return ResourceManager.GetString(
                    "ExportDocumentsContentAction__The_library_does_not_contain_data_for_the_document", resourceCulture);
            }
        }

        public static string ExportDocumentsContentAction__The_linked_file_〳0〵_for_the_multimedia_document_〳1〵
        {
            get
            {
                return ResourceManager.GetString(
                    "ExportDocumentsContentAction__The_linked_file_“0”_for_the_multimedia_document_“1”", resourceCulture);
            }
        }

        public static string ExportFilterDescription__any
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__any", resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_documents_in_〳0〵_of_the_groups〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_documents_in_“0”_of_the_groups:",
                    resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_documents_of_the_group〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_documents_of_the_group〳Colon〵", resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_memos_in_〳0〵_of_the_groups〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_memos_in_“0”_of_the_groups:",
                    resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_memos_in_of_the_group〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_memos_in_of_the_group〳Colon〵", resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_networks_in_〳0〵_of_the_groups〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_networks_in_“0”_of_the_groups:",
                    resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_networks_of_the_group〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_networks_of_the_group〳Colon〵", resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_quotations_coded_with_〳0〵_of_the_codes〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_quotations_coded_with_“0”_of_the_codes:",
                    resourceCulture);
            }
        }

        public static string ExportFilterDescription__Show_quotations_coded_with_the_code〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("ExportFilterDescription__Show_quotations_coded_with_the_code〳Colon〵",
                    resourceCulture);
            }
        }

        public static string ExportModeConverter__Editor
        {
            get
            {
                return ResourceManager.GetString("ExportModeConverter__Editor", resourceCulture);
            }
        }

        public static string ExportModeConverter__File_and_Run
        {
            get
            {
                return ResourceManager.GetString("ExportModeConverter__File_and_Run", resourceCulture);
            }
        }

        public static string ExtendDaysConverter__〳0〵_Days
        {
            get
            {
                return ResourceManager.GetString("ExtendDaysConverter__〳0〵_Days", resourceCulture);
            }
        }

        public static string ExtendDaysConverter__Four_Months
        {
            get
            {
                return ResourceManager.GetString("ExtendDaysConverter__Four_Months", resourceCulture);
            }
        }

        public static string ExtendDaysConverter__One_Month
        {
            get
            {
                return ResourceManager.GetString("ExtendDaysConverter__One_Month", resourceCulture);
            }
        }

        public static string ExtendDaysConverter__One_Week
        {
            get
            {
                return ResourceManager.GetString("ExtendDaysConverter__One_Week", resourceCulture);
            }
        }

        public static string ExtendDaysConverter__Three_Months
        {
            get
            {
                return ResourceManager.GetString("ExtendDaysConverter__Three_Months", resourceCulture);
            }
        }

        public static string ExtendDaysConverter__Two_Months
        {
            get
            {
                return ResourceManager.GetString("ExtendDaysConverter__Two_Months", resourceCulture);
            }
        }

        public static string ExtendDaysConverter__Two_Weeks
        {
            get
            {
                return ResourceManager.GetString("ExtendDaysConverter__Two_Weeks", resourceCulture);
            }
        }

        public static string Extensions__〳0〵_days_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__〳0〵_days_ago", resourceCulture);
            }
        }

        public static string Extensions__〳0〵_hours_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__〳0〵_hours_ago", resourceCulture);
            }
        }

        public static string Extensions__〳0〵_minutes_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__〳0〵_minutes_ago", resourceCulture);
            }
        }

        public static string Extensions__〳0〵_months_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__〳0〵_months_ago", resourceCulture);
            }
        }

        public static string Extensions__〳0〵_seconds_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__〳0〵_seconds_ago", resourceCulture);
            }
        }

        public static string Extensions__〳0〵_years_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__〳0〵_years_ago", resourceCulture);
            }
        }

        public static string Extensions__a_minute_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__a_minute_ago", resourceCulture);
            }
        }

        public static string Extensions__a_second_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__a_second_ago", resourceCulture);
            }
        }

        public static string Extensions__an_hour_ago
        {
            get
            {
                return ResourceManager.GetString("Extensions__an_hour_ago", resourceCulture);
            }
        }

        public static string Extensions__last_month
        {
            get
            {
                return ResourceManager.GetString("Extensions__last_month", resourceCulture);
            }
        }

        public static string Extensions__last_year
        {
            get
            {
                return ResourceManager.GetString("Extensions__last_year", resourceCulture);
            }
        }

        public static string Extensions__yesterday
        {
            get
            {
                return ResourceManager.GetString("Extensions__yesterday", resourceCulture);
            }
        }

        public static string ExtractAnnotationStep__Imported_annotation
        {
            get
            {
                return ResourceManager.GetString("ExtractAnnotationStep__Imported_annotation", resourceCulture);
            }
        }

        public static string ExtractAnnotationStep__PDF_Annotation
        {
            get
            {
                return ResourceManager.GetString("ExtractAnnotationStep__PDF_Annotation", resourceCulture);
            }
        }

        public static string ExtractCommentStep__Imported_comment
        {
            get
            {
                return ResourceManager.GetString("ExtractCommentStep__Imported_comment", resourceCulture);
            }
        }

        public static string FailedToCreateLinkedDocumentsFolder__Failed_to_create_target_folder_for_linked_documents〳Colon〵〳Newline〵〳0〵
        {
            get
            {
                return ResourceManager.GetString(
                    "FailedToCreateLinkedDocumentsFolder__Failed_to_create_target_folder_for_linked_documents:\r\n“0”",
                    resourceCulture);
            }
        }

        public static string FallbackOwnerFixMigrationPlanService__Checking_Owner_Issue〳Period〵
        {
            get
            {
                return ResourceManager.GetString("FallbackOwnerFixMigrationPlanService__Checking_Owner_Issue〳Period〵",
                    resourceCulture);
            }
        }

        public static string FeedbackUtilities__A_quick_question〳Ellipsis〵
        {
            get
            {
                return ResourceManager.GetString("FeedbackUtilities__A_quick_question〳Ellipsis〵", resourceCulture);
            }
        }

        public static string FeedbackUtilities__Ask_me_later
        {
            get
            {
                return ResourceManager.GetString("FeedbackUtilities__Ask_me_later", resourceCulture);
            }
        }

        public static string FeedbackUtilities__Do_you_enjoy_working_with_ElsaTia〳Question〵
        {
            get
            {
                return ResourceManager.GetString("FeedbackUtilities__Do_you_enjoy_working_with_ElsaTia〳Question〵", resourceCulture);
            }
        }

        public static string FeedbackUtilities__That〳SglQuotClose〵s_great_to_hear〳Exclamation〵
        {
            get
            {
                return ResourceManager.GetString("FeedbackUtilities__That’s_great_to_hear!", resourceCulture);
            }
        }

        public static string FeedbackUtilities__We〳SglQuotClose〵re_really_sorry_to_hear_that〳Exclamation〵
        {
            get
            {
                return ResourceManager.GetString("FeedbackUtilities__We’re_really_sorry_to_hear_that!", resourceCulture);
            }
        }

        public static string FeedbackUtilities__Would_you_like_to_provide_feedback〳Question〵
        {
            get
            {
                return ResourceManager.GetString("FeedbackUtilities__Would_you_like_to_provide_feedback〳Question〵", resourceCulture);
            }
        }

        public static string FileDialogHelper__Linked_Documents_Folder
        {
            get
            {
                return ResourceManager.GetString("FileDialogHelper__Linked_Documents_Folder", resourceCulture);
            }
        }

        public static string FileDialogHelper__Missing_Content_Folder
        {
            get
            {
                return ResourceManager.GetString("FileDialogHelper__Missing_Content_Folder", resourceCulture);
            }
        }

        public static string FileDialogHelper__Please_locate_the_missing_content_file
        {
            get
            {
                return ResourceManager.GetString("FileDialogHelper__Please_locate_the_missing_content_file", resourceCulture);
            }
        }

        public static string FileDialogHelper__Please_locate_the_missing_content_file_for_document〳Colon〵_〳0〵
        {
            get
            {
                return ResourceManager.GetString("FileDialogHelper__Please_locate_the_missing_content_file_for_document:_“0”",
                    resourceCulture);
            }
        }

        public static string FloatingPrimaryWindow__Dock_in_Main_Window
        {
            get
            {
                return ResourceManager.GetString("FloatingPrimaryWindow__Dock_in_Main_Window", resourceCulture);
            }
        }

        public static string FloatingWindow__Nothing_to_redo
        {
            get
            {
                return ResourceManager.GetString("FloatingWindow__Nothing_to_redo", resourceCulture);
            }
        }

        public static string FloatingWindow__Nothing_to_undo
        {
            get
            {
                return ResourceManager.GetString("FloatingWindow__Nothing_to_undo", resourceCulture);
            }
        }

        public static string FloatingWindow__Undone_〳0〵_operations
        {
            get
            {
                return ResourceManager.GetString("FloatingWindow__Undone_〳0〵_operations", resourceCulture);
            }
        }

        public static string FocusGroupAutoCodingHandler__Find_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵
        {
            get
            {
                return ResourceManager.GetString(
                    "FocusGroupAutoCodingHandler__Find_code_“0”_in_document_“1”", resourceCulture);
            }
        }

        public static string FocusGroupAutoCodingHelper__Create_code_〳QuotOpen〵〳0〵〳QuotClose〵_in_document_〳QuotOpen〵〳1〵〳QuotClose〵
        {
            get
            {
                return ResourceManager.GetString(
                    "FocusGroupAutoCodingHelper__Create_code_“0”_in_document_“1”", resourceCulture);
            }
        }

        public static string FocusGroupdataAutoCodingViewModel__Choose_Coding
        {
            get
            {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Choose_Coding", resourceCulture);
            }
        }

        public static string FocusGroupdataAutoCodingViewModel__Choose_Pattern
        {
            get
            {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Choose_Pattern", resourceCulture);
            }
        }

        public static string FocusGroupdataAutoCodingViewModel__Next
        {
            get
            {
                return ResourceManager.GetString("FocusGroupdataAutoCodingViewModel__Next", resourceCulture);
            }
        }

        public static string GenerateProjectBrokenAtextImageReferenceMigrationPlanService__Validating_Image_References_on_Text
        {
            get
            {
                return ResourceManager.GetString(
                    "GenerateProjectBrokenAtextImageReferenceMigrationPlanService__Validating_Image_References_on_Text", resourceCulture);
            }
        }

        public static string GenerateProjectBrokenAtextLocationsMigrationPlanService__Fixing_Text_Locations〳Colon〵_〳0〵
        {
            get
            {
                return ResourceManager.GetString("GenerateProjectBrokenAtextLocationsMigrationPlanService__Fixing_Text_Locations:_“0”",
                    resourceCulture);
            }
        }

        public static string GenerateProjectCommentsMigrationPlanService__Converting_Comment
        {
            get
            {
                return ResourceManager.GetString("GenerateProjectCommentsMigrationPlanService__Converting_Comment", resourceCulture);
            }
        }

        public static string GenerateProjectDocumentsMigrationPlanService__Converting_Document〳Colon〵_〳0〵
        {
            get
            {
                return ResourceManager.GetString("GenerateProjectDocumentsMigrationPlanService__Converting_Document:_“0”",
                    resourceCulture);
            }
        }

        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Names
        {
            get
            {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Names", resourceCulture);
            }
        }

        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Word_Lists
        {
            get
            {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__Validating_Word_Lists", resourceCulture);
            }
        }

        public static string GenerateProjectMemosMigrationPlanService__Converting_Memo〳Colon〵_〳0〵
        {
            get
            {
                return ResourceManager.GetString("GenerateProjectMemosMigrationPlanService__Converting_Memo:_“0”", resourceCulture);
            }
        }

        public static string GenerateProjectTextLocationsMigrationPlanService__Updating_Text_Locations〳Colon〵_〳0〵
        {
            get
            {
                return ResourceManager.GetString("GenerateProjectTextLocationsMigrationPlanService__Updating_Text_Locations:_“0”",
                    resourceCulture);
            }
        }

        public static string Generic__〳0〵
        {
            get
            {
                return ResourceManager.GetString("Generic__〳0〵", resourceCulture);
            }
        }

        public static string Generic__〳0〵_1
        {
            get
            {
                return ResourceManager.GetString("Generic__〳0〵_1", resourceCulture);
            }
        }

        public static string Generic__100〳Percent〵_〳Equals〵_〳0〳Colon〵N0〵_document_units
        {
            get
            {
                return ResourceManager.GetString("Generic__100%_=_“0:N0”_document_units", resourceCulture);
            }
        }

        public static string Generic__A_〳QuotOpen〵none〳QuotClose〵_condition_can_contain_only_one_rule〳Period〵_To
        {
            get
            {
                return ResourceManager.GetString("Generic__A_“none”_condition_can_contain_only_one_rule._To", resourceCulture);
            }
        }

        public static string Generic__A_coder_has_applied_two_or_more_codes_from
        {
            get
            {
                return ResourceManager.GetString("Generic__A_coder_has_applied_two_or_more_codes_from", resourceCulture);
            }
        }

        public static string Generic__A_semantic_domain_consists_of_codes_that_are_logically
        {
            get
            {
                return ResourceManager.GetString("Generic__A_semantic_domain_consists_of_codes_that_are_logically",
                    resourceCulture);
            }
        }

        public static string Generic__Add_Coder
        {
            get
            {
                return ResourceManager.GetString("Generic__Add_Coder", resourceCulture);
            }
        }

        public static string Generic__Add_one_or_more_documents_that_have_been_coded
        {
            get
            {
                return ResourceManager.GetString("Generic__Add_one_or_more_documents_that_have_been_coded", resourceCulture);
            }
        }

        public static string Generic__Add_one_or_more_documents_to_be_analyzed〳Period〵
        {
            get
            {
                return ResourceManager.GetString("Generic__Add_one_or_more_documents_to_be_analyzed〳Period〵", resourceCulture);
            }
        }

        public static string Generic__Add_Semantic_Domain
        {
            get
            {
                return ResourceManager.GetString("Generic__Add_Semantic_Domain", resourceCulture);
            }
        }

        public static string Generic__Cannot_preview_hyperlink
        {
            get
            {
                return ResourceManager.GetString("Generic__Cannot_preview_hyperlink", resourceCulture);
            }
        }

        public static string Generic__Change_your_avatar_picture_at_〳BracketOpen〵Gravatar〳BracketClose〵〳Period〵
        {
            get
            {
                return ResourceManager.GetString(
                    "Generic__Change_your_avatar_picture_at_[Gravatar]._",
                    resourceCulture);
            }
        }

        public static string Generic__Click_to_see_the_document_continuum
        {
            get
            {
                return ResourceManager.GetString("Generic__Click_to_see_the_document_continuum", resourceCulture);
            }
        }

        public static string Generic__Click_to_see_the_document_continuum_and_matrices
        {
            get
            {
                return ResourceManager.GetString("Generic__Click_to_see_the_document_continuum_and_matrices", resourceCulture);
            }
        }

        public static string Generic__Code_group_〳0〵_applied_〳1〳Colon〵N0〵_times_by_〳2〵_to
        {
            get
            {
                return ResourceManager.GetString("Generic__Code_group_“0”_applied_“1:N0”_times_by_“2”_to",
                    resourceCulture);
            }
        }

        public static string Generic__Created_by_〳0〵_on_〳1〳Colon〵d〵
        {
            get
            {
                return ResourceManager.GetString("Generic__Created_by_“0”_on_“1:d”", resourceCulture);
            }
        }

        public static string Generic__Current_user_〳0〵
        {
            get
            {
                return ResourceManager.GetString("Generic__Current_user_〳0〵", resourceCulture);
            }
        }

        public static string Generic__Disable_intercoder_functions
        {
            get
            {
                return ResourceManager.GetString("Generic__Disable_intercoder_functions", resourceCulture);
            }
        }

        public static string Generic__Disabling_Intercoder_Mode_will_prepare_your_project_for_normal
        {
            get
            {
                return ResourceManager.GetString("Generic__Disabling_Intercoder_Mode_will_prepare_your_project_for_normal",
                    resourceCulture);
            }
        }

        public static string Generic__Documents〳Comma〵_Codes_and_Coders
        {
            get
            {
                return ResourceManager.GetString("Generic__Documents〳Comma〵_Codes_and_Coders", resourceCulture);
            }
        }

        public static string Generic__Download_from_Cloud
        {
            get
            {
                return ResourceManager.GetString("Generic__Download_from_Cloud", resourceCulture);
            }
        }

        public static string Generic__Duplicate_Project
        {
            get
            {
                return ResourceManager.GetString("Generic__Duplicate_Project", resourceCulture);
            }
        }

        public static string Generic__Edit_in_full_text_editor
        {
            get
            {
                return ResourceManager.GetString("Generic__Edit_in_full_text_editor", resourceCulture);
            }
        }

        public static string Generic__Enable_intercoder_functions
        {
            get
            {
                return ResourceManager.GetString("Generic__Enable_intercoder_functions", resourceCulture);
            }
        }

        public static string Generic__Enabling_Intercoder_Mode_is_a_prerequisite_for_an_intercoder
        {
            get
            {
                return ResourceManager.GetString("Generic__Enabling_Intercoder_Mode_is_a_prerequisite_for_an_intercoder",
                    resourceCulture);
            }
        }

        public static string Generic__Go_to_Quotation
        {
            get
            {
                return ResourceManager.GetString("Generic__Go_to_Quotation", resourceCulture);
            }
        }

        public static string Generic__Group
        {
            get
            {
                return ResourceManager.GetString("Generic__Group", resourceCulture);
            }
        }

        public static string Generic__Hide
        {
            get
            {
                return ResourceManager.GetString("Generic__Hide", resourceCulture);
            }
        }

        public static string Generic__If_you_are_using_a_multi〳Hyphen〵user_license_and_need
        {
            get
            {
                return ResourceManager.GetString("Generic__If_you_are_using_a_multi〳Hyphen〵user_license_and_need", resourceCulture);
            }
        }

        public static string Generic__Import_as_Text
        {
            get
            {
                return ResourceManager.GetString("Generic__Import_as_Text", resourceCulture);
            }
        }

        public static string Generic__Import_Individual_Documents
        {
            get
            {
                return ResourceManager.GetString("Generic__Import_Individual_Documents", resourceCulture);
            }
        }

        public static string Generic__Import_Without_Transcript
        {
            get
            {
                return ResourceManager.GetString("Generic__Import_Without_Transcript", resourceCulture);
            }
        }

        public static string Generic__Intercoder_Mode_changes_how_codings_are_managed_and_provides
        {
            get
            {
                return ResourceManager.GetString("Generic__Intercoder_Mode_changes_how_codings_are_managed_and_provides",
                    resourceCulture);
            }
        }

        public static string Generic__Last_modified_on_〳0〳Colon〵d〵
        {
            get
            {
                return ResourceManager.GetString("Generic__Last_modified_on_“0:d”", resourceCulture);
            }
        }

        public static string Generic__Last_modified〳Colon〵_Never
        {
            get
            {
                return ResourceManager.GetString("Generic__Last_modified〳Colon〵_Never", resourceCulture);
            }
        }

        public static string Generic__License_Owner
        {
            get
            {
                return ResourceManager.GetString("Generic__License_Owner", resourceCulture);
            }
        }

        public static string Generic__Loading_Preview〳Ellipsis〵
        {
            get
            {
                return ResourceManager.GetString("Generic__Loading_Preview〳Ellipsis〵", resourceCulture);
            }
        }

        public static string Generic__Log_Out_and_Restart
        {
            get
            {
                return ResourceManager.GetString("Generic__Log_Out_and_Restart", resourceCulture);
            }
        }

        public static string Generic__Move_All_to_Tab_Group
        {
            get
            {
                return ResourceManager.GetString("Generic__Move_All_to_Tab_Group", resourceCulture);
            }
        }

        public static string Generic__Move_to_Tab_Group
        {
            get
            {
                return ResourceManager.GetString("Generic__Move_to_Tab_Group", resourceCulture);
            }
        }

        public static string Generic__Multimedia_content_unavailable
        {
            get
            {
                return ResourceManager.GetString("Generic__Multimedia_content_unavailable", resourceCulture);
            }
        }

        public static string Generic__New_Tab_Group
        {
            get
            {
                return ResourceManager.GetString("Generic__New_Tab_Group", resourceCulture);
            }
        }

        public static string Generic__Normally〳Comma〵_a_specific_code_can_only_be_applied_once
        {
            get
            {
                return ResourceManager.GetString("Generic__Normally〳Comma〵_a_specific_code_can_only_be_applied_once", resourceCulture);
            }
        }

        public static string Generic__Once_you_disable_Intercoder_Mode〳Comma〵_you_can_no_longer
        {
            get
            {
                return ResourceManager.GetString("Generic__Once_you_disable_Intercoder_Mode〳Comma〵_you_can_no_longer", resourceCulture);
            }
        }

        public static string Generic__Only_Documents
        {
            get
            {
                return ResourceManager.GetString("Generic__Only_Documents", resourceCulture);
            }
        }

        public static string Generic__Option_Group
        {
            get
            {
                return ResourceManager.GetString("Generic__Option_Group", resourceCulture);
            }
        }

        public static string Generic__Paste_Codes
        {
            get
            {
                return ResourceManager.GetString("Generic__Paste_Codes", resourceCulture);
            }
        }

        public static string Generic__Playback_Rate_〳0〳Colon〵0〳Period〵_〵x
        {
            get
            {
                return ResourceManager.GetString("Generic__Playback_Rate_“0:0._”x",
                    resourceCulture);
            }
        }

        public static string Generic__Please_repair_the_link_to_make_the_file_accessible
        {
            get
            {
                return ResourceManager.GetString("Generic__Please_repair_the_link_to_make_the_file_accessible", resourceCulture);
            }
        }

        public static string Generic__Preview〳Colon〵
        {
            get
            {
                return ResourceManager.GetString("Generic__Preview〳Colon〵", resourceCulture);
            }
        }

        public static string Generic__Project_Overview
        {
            get
            {
                return ResourceManager.GetString("Generic__Project_Overview", resourceCulture);
            }
        }

        public static string Generic__Remove_from_Cloud
        {
            get
            {
                return ResourceManager.GetString("Generic__Remove_from_Cloud", resourceCulture);
            }
        }

        public static string Generic__Reserve
        {
            get
            {
                return ResourceManager.GetString("Generic__Reserve", resourceCulture);
            }
        }
    }
}
