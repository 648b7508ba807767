namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings_pt {

        public static string KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculation__Krippendorff〳SglQuotClose〵s_cu〳Hyphen〵Alpha_cannot_be_calculated_because_there_is_not {
            get {
                return ResourceManager.GetString("KrippendorffCuAlphaCalculation_DocumentCalculation_SemanticDomainCalculation__Krippendorff〳SglQuotClose〵s_cu〳Hyphen〵Alpha_cannot_be_calculated_because_there_is_not", resourceCulture);
            }
        }

        public static string LegacyProjectImportServiceImplementation__〳BracketOpen〵Error〳Colon〵_〳0〵〳BracketClose〵 {
            get {
                return ResourceManager.GetString("LegacyProjectImportServiceImplementation__〳BracketOpen〵Error〳Colon〵_〳0〵〳BracketClose〵", resourceCulture);
            }
        }

        public static string LegacyProjectImportServiceImplementation__If_the_problem_remains〳Comma〵_please_contact_support〳Period〵 {
            get {
                return ResourceManager.GetString("LegacyProjectImportServiceImplementation__If_the_problem_remains〳Comma〵_please_contact_support〳Period〵", resourceCulture);
            }
        }

        public static string LegacyProjectImportServiceImplementation__Import_a_project_〳ParenOpen〵aka_〳QuotOpen〵Hermeneutic_Unit〳QuotClose〵〳ParenClose〵_saved_in_ElsaTia {
            get {
                return ResourceManager.GetString("LegacyProjectImportServiceImplementation__Import_a_project_〳ParenOpen〵aka_〳QuotOpen〵Hermeneutic_Unit〳QuotClose〵〳ParenClose〵_saved_in_ElsaTia", resourceCulture);
            }
        }

        public static string LegacyProjectImportServiceImplementation__Legacy_Import_Failed {
            get {
                return ResourceManager.GetString("LegacyProjectImportServiceImplementation__Legacy_Import_Failed", resourceCulture);
            }
        }

        public static string LegacyProjectImportServiceImplementation__Legacy_Project_Import {
            get {
                return ResourceManager.GetString("LegacyProjectImportServiceImplementation__Legacy_Project_Import", resourceCulture);
            }
        }

        public static string LegacyProjectImportServiceImplementation__Please_try_to_import_your_project_using_the_Export {
            get {
                return ResourceManager.GetString("LegacyProjectImportServiceImplementation__Please_try_to_import_your_project_using_the_Export", resourceCulture);
            }
        }

        public static string LegacyProjectImportServiceImplementation__Project_Import_Complete {
            get {
                return ResourceManager.GetString("LegacyProjectImportServiceImplementation__Project_Import_Complete", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Code_Relations {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Code_Relations", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Code〳EnDash〵Memo_Links {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Code〳EnDash〵Memo_Links", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Code〳EnDash〵Quotation_Links {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Code〳EnDash〵Quotation_Links", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Data_Sources {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Data_Sources", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Libraries {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Libraries", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Memo_Links {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Memo_Links", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Memo〳EnDash〵Code_Links {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Memo〳EnDash〵Code_Links", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Memo〳EnDash〵Quotation_Links {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Memo〳EnDash〵Quotation_Links", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Processing_〳0〵 {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Processing_〳0〵", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Smart_Code_Groups {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Smart_Code_Groups", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Smart_Document_Groups {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Smart_Document_Groups", resourceCulture);
            }
        }

        public static string LegacyProjectReader__Smart_Memo_Groups {
            get {
                return ResourceManager.GetString("LegacyProjectReader__Smart_Memo_Groups", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Browse_Folder {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Browse_Folder", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Change_Password {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Change_Password", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Click_to_assign_a_password〳Period〵 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Click_to_assign_a_password〳Period〵", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Click_to_change_the_password〳Period〵 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Click_to_change_the_password〳Period〵", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Click_to_enter_the_password〳Period〵 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Click_to_enter_the_password〳Period〵", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__is_expected_but_not_set {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__is_expected_but_not_set", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__is_inaccessible {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__is_inaccessible", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__is_incomplete {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__is_incomplete", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__is_unavailable {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__is_unavailable", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Path_for_My_Library {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Path_for_My_Library", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Path_for_Project_Library〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Path_for_Project_Library〳Colon〵_〳QuotOpen〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Path_for_Team_Library {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Path_for_Team_Library", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Path_for_Textbank {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Path_for_Textbank", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Problem {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Problem", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Project_is_not_importable〳Exclamation〵_Documents_are_missing〳Period〵 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Project_is_not_importable〳Exclamation〵_Documents_are_missing〳Period〵", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__Special_Path〳Colon〵_〳QuotClose〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__Special_Path〳Colon〵_〳QuotClose〵〳0〵〳QuotClose〵", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳Apos〵〳0〵〳Apos〵〳Newline〵does_not_contain_the_expected_contents {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳Apos〵〳0〵〳Apos〵〳Newline〵does_not_contain_the_expected_contents", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵contains_no_valid_library {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵contains_no_valid_library", resourceCulture);
            }
        }

        public static string LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵is_inaccessible {
            get {
                return ResourceManager.GetString("LegacyProjectValidationResultViewModel__The_specified_path〳Colon〵〳Newline〵〳QuotOpen〵〳0〵〳QuotClose〵〳Newline〵is_inaccessible", resourceCulture);
            }
        }

        public static string LemmaWord__Inflected_Form {
            get {
                return ResourceManager.GetString("LemmaWord__Inflected_Form", resourceCulture);
            }
        }

        public static string LibraryCleanupHelper__Analyzing_Library {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__Analyzing_Library", resourceCulture);
            }
        }

        public static string LibraryCleanupHelper__Cleaning_Library {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__Cleaning_Library", resourceCulture);
            }
        }

        public static string LibraryCleanupHelper__Library_Cleanup {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__Library_Cleanup", resourceCulture);
            }
        }

        public static string LibraryCleanupHelper__Start_Cleanup {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__Start_Cleanup", resourceCulture);
            }
        }

        public static string LibraryCleanupHelper__Your_ElsaTia_Library_accumulates_non〳Hyphen〵essential_data_in_the_course {
            get {
                return ResourceManager.GetString("LibraryCleanupHelper__Your_ElsaTia_Library_accumulates_non〳Hyphen〵essential_data_in_the_course", resourceCulture);
            }
        }

        public static string LibraryDisposedError__The_project_has_been_closed〳Period〵 {
            get {
                return ResourceManager.GetString("LibraryDisposedError__The_project_has_been_closed〳Period〵", resourceCulture);
            }
        }

        public static string LibraryLocationControl__ElsaTia_cannot_write_into_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵_Please_check_your_permissions〳Period〵 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__ElsaTia_cannot_write_into_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵_Please_check_your_permissions〳Period〵", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Copy_current_library_to_a_new_location {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Copy_current_library_to_a_new_location", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Create_a_new_library {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Create_a_new_library", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Current_Location〳Colon〵 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Current_Location〳Colon〵", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Failed_to_copy_the_library_from〳Newline〵〳0〵_to〳Newline〵〳1〵〳Period〵〳Newline〵〳Newline〵ElsaTia_is_still {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Failed_to_copy_the_library_from〳Newline〵〳0〵_to〳Newline〵〳1〵〳Period〵〳Newline〵〳Newline〵ElsaTia_is_still", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Failed_to_move_the_library_from〳Newline〵〳0〵_to〳Newline〵〳1〵〳Period〵〳Newline〵〳Newline〵ElsaTia_is_still {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Failed_to_move_the_library_from〳Newline〵〳0〵_to〳Newline〵〳1〵〳Period〵〳Newline〵〳Newline〵ElsaTia_is_still", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Failed_to_set_〳Newline〵〳0〵〳Newline〵as_the_new_library〳Period〵〳Newline〵〳Newline〵ElsaTia_is_still {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Failed_to_set_〳Newline〵〳0〵〳Newline〵as_the_new_library〳Period〵〳Newline〵〳Newline〵ElsaTia_is_still", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Switch_Library〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Switch_Library〳Ellipsis〵", resourceCulture);
            }
        }

        public static string LibraryLocationControl__Switch_to_a_different_library {
            get {
                return ResourceManager.GetString("LibraryLocationControl__Switch_to_a_different_library", resourceCulture);
            }
        }

        public static string LibraryLocationControl__The_ElsaTia_Library_Location_is_where_ElsaTia_stores_your {
            get {
                return ResourceManager.GetString("LibraryLocationControl__The_ElsaTia_Library_Location_is_where_ElsaTia_stores_your", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_directory_contains_a_Library_created_by_Version {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_directory_contains_a_Library_created_by_Version", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_directory_does_not_contain_a_library〳Period〵_Please {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_directory_does_not_contain_a_library〳Period〵_Please", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_directory_is_located_in_a_system_directory〳Period〵 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_directory_is_located_in_a_system_directory〳Period〵", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_directory_is_located_in_the_Windows_directory〳Period〵 {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_directory_is_located_in_the_Windows_directory〳Period〵", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_directory_is_located_on_a_cloud_sharing {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_directory_is_located_on_a_cloud_sharing", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_directory_is_occupied〳Period〵_Please_choose_an_empty {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_directory_is_occupied〳Period〵_Please_choose_an_empty", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_directory_is_the_same_as_the_current {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_directory_is_the_same_as_the_current", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__The_chosen_path_is_too_long〳Period〵_Please_choose_a {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__The_chosen_path_is_too_long〳Period〵_Please_choose_a", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__There_is_not_enough_disk_space_to_move_your {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__There_is_not_enough_disk_space_to_move_your", resourceCulture);
            }
        }

        public static string LibraryLocationValidator__This_folder_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵_Please {
            get {
                return ResourceManager.GetString("LibraryLocationValidator__This_folder_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵_Please", resourceCulture);
            }
        }

        public static string LibraryLocationWizard__〳LessThan〵_Back {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__〳LessThan〵_Back", resourceCulture);
            }
        }

        public static string LibraryLocationWizard__Finish {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__Finish", resourceCulture);
            }
        }

        public static string LibraryLocationWizard__Next {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__Next", resourceCulture);
            }
        }

        public static string LibraryLocationWizard__Switch_Library {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__Switch_Library", resourceCulture);
            }
        }

        public static string LibraryMissingWarning__The_ElsaTia_library_is_missing〳Period〵_A_new_empty_library {
            get {
                return ResourceManager.GetString("LibraryMissingWarning__The_ElsaTia_library_is_missing〳Period〵_A_new_empty_library", resourceCulture);
            }
        }

        public static string LibraryPathNotFoundError__The_path_to_the_ElsaTia_library_is_invalid〳Period〵 {
            get {
                return ResourceManager.GetString("LibraryPathNotFoundError__The_path_to_the_ElsaTia_library_is_invalid〳Period〵", resourceCulture);
            }
        }

        public static string LicenseAuthenticateResourceOwnerPasswordFlowViewModel__Wrong_e〳Hyphen〵mail_or_password〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseAuthenticateResourceOwnerPasswordFlowViewModel__Wrong_e〳Hyphen〵mail_or_password〳Period〵", resourceCulture);
            }
        }

        public static string LicenseAuthorizeDeviceFlowControl__ElsaTia_needs_your_authorization_to_access_your_ElsaTia_account {
            get {
                return ResourceManager.GetString("LicenseAuthorizeDeviceFlowControl__ElsaTia_needs_your_authorization_to_access_your_ElsaTia_account", resourceCulture);
            }
        }

        public static string LicenseAuthorizeDeviceFlowControl__Login_authorization_code〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("LicenseAuthorizeDeviceFlowControl__Login_authorization_code〳Colon〵_〳0〵", resourceCulture);
            }
        }

        public static string LicenseAuthorizeDeviceFlowFailedView__ElsaTia_failed_to_authorize_your_account〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseAuthorizeDeviceFlowFailedView__ElsaTia_failed_to_authorize_your_account〳Period〵", resourceCulture);
            }
        }

        public static string LicenseAuthorizeDeviceFlowFailedView__Please_try_again〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseAuthorizeDeviceFlowFailedView__Please_try_again〳Period〵", resourceCulture);
            }
        }

        public static string LicenseAuthorizeResourceOwnerPasswordFlowControl__E〳Hyphen〵mail {
            get {
                return ResourceManager.GetString("LicenseAuthorizeResourceOwnerPasswordFlowControl__E〳Hyphen〵mail", resourceCulture);
            }
        }

        public static string LicenseAuthorizeResourceOwnerPasswordFlowControl__Log_In {
            get {
                return ResourceManager.GetString("LicenseAuthorizeResourceOwnerPasswordFlowControl__Log_In", resourceCulture);
            }
        }

        public static string LicenseError__ElsaTia_could_not_validate_your_license〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseError__ElsaTia_could_not_validate_your_license〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Beta_License {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Beta_License", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Campus_License {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Campus_License", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Commercial_License {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Commercial_License", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Educational_License {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Educational_License", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Government_License {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Government_License", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Student_License {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Student_License", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Training_License {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Training_License", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Trial_License_〳Hyphen〵_〳0〵_Remaining_Trial_Days {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Trial_License_〳Hyphen〵_〳0〵_Remaining_Trial_Days", resourceCulture);
            }
        }

        public static string LicenseInfo__ElsaTia_Trial_License_〳Hyphen〵_1_Remaining_Trial_Day {
            get {
                return ResourceManager.GetString("LicenseInfo__ElsaTia_Trial_License_〳Hyphen〵_1_Remaining_Trial_Day", resourceCulture);
            }
        }

        public static string LicenseInfo__Codes〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_codes〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInfo__Codes〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_codes〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInfo__Documents〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_documents〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInfo__Documents〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_documents〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInfo__License_Expired {
            get {
                return ResourceManager.GetString("LicenseInfo__License_Expired", resourceCulture);
            }
        }

        public static string LicenseInfo__Memos〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_memos〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInfo__Memos〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_memos〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInfo__Networks〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_networks〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInfo__Networks〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_networks〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInfo__Quotations〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_quotations〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInfo__Quotations〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_quotations〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInfo__The_unlicensed_version_does_not_export_projects_exceeding_a {
            get {
                return ResourceManager.GetString("LicenseInfo__The_unlicensed_version_does_not_export_projects_exceeding_a", resourceCulture);
            }
        }

        public static string LicenseInfo__The_unlicensed_version_does_not_save_projects_exceeding_a {
            get {
                return ResourceManager.GetString("LicenseInfo__The_unlicensed_version_does_not_save_projects_exceeding_a", resourceCulture);
            }
        }

        public static string LicenseInfo__This_project_cannot_be_saved_or_exported_because_it {
            get {
                return ResourceManager.GetString("LicenseInfo__This_project_cannot_be_saved_or_exported_because_it", resourceCulture);
            }
        }

        public static string LicenseInfo__To_enable_saving_and_exporting_for_this_project〳Comma〵_remove {
            get {
                return ResourceManager.GetString("LicenseInfo__To_enable_saving_and_exporting_for_this_project〳Comma〵_remove", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Available_offline_indefinitely〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Available_offline_indefinitely〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Available_offline_until_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Available_offline_until_〳0〵〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Beta_License {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Beta_License", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Campus_License {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Campus_License", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Commercial_License {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Commercial_License", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Educational_License {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Educational_License", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Government_License {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Government_License", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__License_does_not_expire〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__License_does_not_expire〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__License_expired_on_〳0〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__License_expired_on_〳0〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__License_expires_on_〳0〵_but_it_is_no_longer {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__License_expires_on_〳0〵_but_it_is_no_longer", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__License_expires_on_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__License_expires_on_〳0〵〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Remaining_trial_days〳Colon〵_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Remaining_trial_days〳Colon〵_〳0〵〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Student_License {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Student_License", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel__Training_License {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel__Training_License", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel_AvatarInfoConverter__Could_not_update_your_license_as_your_computer_is {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel_AvatarInfoConverter__Could_not_update_your_license_as_your_computer_is", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel_AvatarInfoConverter__Failed_to_update_the_license〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel_AvatarInfoConverter__Failed_to_update_the_license〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel_AvatarInfoConverter__License_offline_availability_could_not_be_extended_as_this {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel_AvatarInfoConverter__License_offline_availability_could_not_be_extended_as_this", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel_AvatarInfoConverter__License_offline_availability_could_not_be_extended〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel_AvatarInfoConverter__License_offline_availability_could_not_be_extended〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel_AvatarInfoConverter__Offline_license_availability_was_extended_until_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel_AvatarInfoConverter__Offline_license_availability_was_extended_until_〳0〵〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel_AvatarInfoConverter__The_license_was_updated〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel_AvatarInfoConverter__The_license_was_updated〳Period〵", resourceCulture);
            }
        }

        public static string LicenseInformationViewModel_AvatarInfoConverter__The_license_will_be_available_offline_forever〳Period〵 {
            get {
                return ResourceManager.GetString("LicenseInformationViewModel_AvatarInfoConverter__The_license_will_be_available_offline_forever〳Period〵", resourceCulture);
            }
        }

        public static string LicenseOfflineControl__Your_license_could_not_be_validated〳Period〵_Please_check_your {
            get {
                return ResourceManager.GetString("LicenseOfflineControl__Your_license_could_not_be_validated〳Period〵_Please_check_your", resourceCulture);
            }
        }

        public static string LicenseThankYouControl__Thank_you_for_using_ElsaTia〳Exclamation〵 {
            get {
                return ResourceManager.GetString("LicenseThankYouControl__Thank_you_for_using_ElsaTia〳Exclamation〵", resourceCulture);
            }
        }
    }
}
