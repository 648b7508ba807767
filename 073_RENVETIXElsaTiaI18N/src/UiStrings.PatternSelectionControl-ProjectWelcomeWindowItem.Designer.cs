namespace RENVETIX.ElsaTia.I18N {
    public partial class UiStrings {

        public static string PatternSelectionControl__Custom_Pattern〳Colon〵 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__Custom_Pattern〳Colon〵", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__Pattern_1 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__Pattern_1", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__Pattern_2 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__Pattern_2", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__Peter〳Colon〵 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__Peter〳Colon〵", resourceCulture);
            }
        }
        
        public static string PatternSelectionControl__Peter〳Colon〵_1 {
            get {
                return ResourceManager.GetString("PatternSelectionControl__Peter〳Colon〵_1", resourceCulture);
            }
        }
        
        public static string PDFBookmarkControl__The_bookmark_does_not_refer_to_a_page {
            get {
                return ResourceManager.GetString("PDFBookmarkControl__The_bookmark_does_not_refer_to_a_page", resourceCulture);
            }
        }
        
        public static string PDFDocumentRibbonTemplates__Show_Bookmarks {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__Show_Bookmarks", resourceCulture);
            }
        }
        
        public static string PDFDocumentToolbarTemplates__Concepts_〳ParenOpen〵AI〳ParenClose〵 {
            get {
                return ResourceManager.GetString("PDFDocumentToolbarTemplates__Concepts_\u3033ParenOpen\u3035AI\u3033ParenClose\u3035", resourceCulture);
            }
        }
        
        public static string PDFDocumentToolbarTemplates__Highlight_All_Quotations {
            get {
                return ResourceManager.GetString("PDFDocumentToolbarTemplates__Highlight_All_Quotations", resourceCulture);
            }
        }
        
        public static string PDFDocumentToolbarTemplates__Named_Entity_Recognition_〳ParenOpen〵AI〳ParenClose〵 {
            get {
                return ResourceManager.GetString("PDFDocumentToolbarTemplates__Named_Entity_Recognition_\u3033ParenOpen\u3035AI\u3033ParenClose\u3035", resourceCulture);
            }
        }
        
        public static string PDFDocumentToolbarTemplates__Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵 {
            get {
                return ResourceManager.GetString("PDFDocumentToolbarTemplates__Opinion_Mining_\u3033ParenOpen\u3035AI\u3033ParenClose\u3035", resourceCulture);
            }
        }
        
        public static string PDFDocumentToolbarTemplates__Sentiment_Analysis_〳ParenOpen〵AI〳ParenClose〵 {
            get {
                return ResourceManager.GetString("PDFDocumentToolbarTemplates__Sentiment_Analysis_\u3033ParenOpen\u3035AI\u3033ParenClose\u3035", resourceCulture);
            }
        }
        
        public static string PDFStatusBar__Page_Selector {
            get {
                return ResourceManager.GetString("PDFStatusBar__Page_Selector", resourceCulture);
            }
        }
        
        public static string PhraseSearchListItem__Enter_Search_Term {
            get {
                return ResourceManager.GetString("PhraseSearchListItem__Enter_Search_Term", resourceCulture);
            }
        }
        
        public static string PhraseSearchListItem__No_Synonyms {
            get {
                return ResourceManager.GetString("PhraseSearchListItem__No_Synonyms", resourceCulture);
            }
        }
        
        public static string PhraseSearchListItem__Synonyms_〳0〵_〳1〵 {
            get {
                return ResourceManager.GetString("PhraseSearchListItem__Synonyms_\u3033" +
                        "0\u3035_\u3033" +
                        "1\u3035", resourceCulture);
            }
        }
        
        public static string PhraseSearchPageView__Finds_all_inflected_forms_of_a_word〳Period〵_For_example〳Comma〵 {
            get {
                return ResourceManager.GetString("PhraseSearchPageView__Finds_all_inflected_forms_of_a_word\u3033Period\u3035_For_example\u3033C" +
                        "omma\u3035", resourceCulture);
            }
        }
        
        public static string PhraseSearchPageView__Include_inflected_forms {
            get {
                return ResourceManager.GetString("PhraseSearchPageView__Include_inflected_forms", resourceCulture);
            }
        }
        
        public static string PhraseSearchPageView__Text_Search〳Colon〵 {
            get {
                return ResourceManager.GetString("PhraseSearchPageView__Text_Search\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string PinlessAuthenticationStrategy__Authentication_successful〳Period〵_You_may_now_issue_〳0〵_queries_from {
            get {
                return ResourceManager.GetString("PinlessAuthenticationStrategy__Authentication_successful\u3033Period\u3035_You_may_now_issue_\u3033" +
                        "0\u3035_queries_from", resourceCulture);
            }
        }

        public static string Plugin__ElsaTia_could_not_start_the_Windows_multimedia_framework〳Period〵〳Newline〵〳Newline〵Please_make {
            get {
                return ResourceManager.GetString("Plugin__ElsaTia_could_not_start_the_Windows_multimedia_framework\u3033Period\u3035\u3033" +
                        "Newline\u3035\u3033Newline\u3035Please_make", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Group_Sentence_All {
            get {
                return ResourceManager.GetString("PredicateFilter__Group_Sentence_All", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Group_Sentence_Any {
            get {
                return ResourceManager.GetString("PredicateFilter__Group_Sentence_Any", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Group_Sentence_ExactlyOne {
            get {
                return ResourceManager.GetString("PredicateFilter__Group_Sentence_ExactlyOne", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Group_Sentence_None {
            get {
                return ResourceManager.GetString("PredicateFilter__Group_Sentence_None", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Main_Sentence_All {
            get {
                return ResourceManager.GetString("PredicateFilter__Main_Sentence_All", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Main_Sentence_Any {
            get {
                return ResourceManager.GetString("PredicateFilter__Main_Sentence_Any", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Main_Sentence_ExactlyOne {
            get {
                return ResourceManager.GetString("PredicateFilter__Main_Sentence_ExactlyOne", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Main_Sentence_None {
            get {
                return ResourceManager.GetString("PredicateFilter__Main_Sentence_None", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Operator_All {
            get {
                return ResourceManager.GetString("PredicateFilter__Operator_All", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Operator_Any {
            get {
                return ResourceManager.GetString("PredicateFilter__Operator_Any", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Operator_ExactlyOne {
            get {
                return ResourceManager.GetString("PredicateFilter__Operator_ExactlyOne", resourceCulture);
            }
        }
        
        public static string PredicateFilter__Operator_None {
            get {
                return ResourceManager.GetString("PredicateFilter__Operator_None", resourceCulture);
            }
        }

        public static string PredicateFilterControl__AND〳Colon〵_All_of_the_following_are_true〳Period〵 {
            get {
                return ResourceManager.GetString("PredicateFilterControl__AND\u3033Colon\u3035_All_of_the_following_are_true\u3033Period\u3035", resourceCulture);
            }
        }
        
        public static string PredicateFilterControl__NOT〳Colon〵_None_of_the_following_are_true〳Period〵 {
            get {
                return ResourceManager.GetString("PredicateFilterControl__NOT\u3033Colon\u3035_None_of_the_following_are_true\u3033Period\u3035", resourceCulture);
            }
        }

        public static string PredicateFilterControl__OR〳Colon〵_Any_of_the_following_are_true〳Period〵 {
            get {
                return ResourceManager.GetString("PredicateFilterControl__OR\u3033Colon\u3035_Any_of_the_following_are_true\u3033Period\u3035", resourceCulture);
            }
        }
        
        public static string PredicateFilterControl__XOR〳Colon〵_Exactly_one_of_the_following_is_true〳Period〵 {
            get {
                return ResourceManager.GetString("PredicateFilterControl__XOR\u3033Colon\u3035_Exactly_one_of_the_following_is_true\u3033Period\u3035", resourceCulture);
            }
        }
        
        public static string PredicateSentence__Choose_a_condition〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("PredicateSentence__Choose_a_condition\u3033Ellipsis\u3035", resourceCulture);
            }
        }

        public static string PresentationInfoNotGenerated__ElsaTia_failed_to_generate_the_presentation_info〳Period〵 {
            get {
                return ResourceManager.GetString("PresentationInfoNotGenerated__ElsaTia_failed_to_generate_the_presentation_info\u3033Period\u3035", resourceCulture);
            }
        }
        
        public static string PrimaryAreaDefaultContentControl__Created_by〳Colon〵_〳0〵_〳EnDash〵_〳1〳Colon〵f〵 {
            get {
                return ResourceManager.GetString("PrimaryAreaDefaultContentControl__Created_by〳Colon〵_〳0〵_〳EnDash〵_〳1〳Colon〵f〵", resourceCulture);
            }
        }

        public static string PrimaryAreaDefaultContentControl__Current_user〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("PrimaryAreaDefaultContentControl__Current_user\u3033Colon\u3035_\u3033" +
                        "0\u3035", resourceCulture);
            }
        }

        public static string PrimaryAreaDefaultContentControl__Last_edited_by〳Colon〵_〳0〵_〳EnDash〵_〳1〳Colon〵f〵 {
            get {
                return ResourceManager.GetString("PrimaryAreaDefaultContentControl__Last_edited_by〳Colon〵_〳0〵_〳EnDash〵_〳1〳Colon〵f〵", resourceCulture);
            }
        }
        
        public static string PrinterService_Parameters_PrinterRequestResult__Print_error {
            get {
                return ResourceManager.GetString("PrinterService_Parameters_PrinterRequestResult__Print_error", resourceCulture);
            }
        }
        
        public static string PrinterService_Parameters_PrinterRequestResult__Printer_not_available {
            get {
                return ResourceManager.GetString("PrinterService_Parameters_PrinterRequestResult__Printer_not_available", resourceCulture);
            }
        }

        public static string PrintPreview__All_pages {
            get {
                return ResourceManager.GetString("PrintPreview__All_pages", resourceCulture);
            }
        }
        
        public static string PrintPreview__Choose_the_width_of_the_margin_area_as_a {
            get {
                return ResourceManager.GetString("PrintPreview__Choose_the_width_of_the_margin_area_as_a", resourceCulture);
            }
        }
        
        public static string PrintPreview__Enter_a_page_number_or_page_range〳Comma〵_e〳Period〵_g〳Period〵 {
            get {
                return ResourceManager.GetString("PrintPreview__Enter_a_page_number_or_page_range\u3033Comma\u3035_e\u3033Period\u3035_g\u3033Period\u3035", resourceCulture);
            }
        }

        public static string PrintPreview__Margin_width {
            get {
                return ResourceManager.GetString("PrintPreview__Margin_width", resourceCulture);
            }
        }
        
        public static string PrintPreview__Page_range {
            get {
                return ResourceManager.GetString("PrintPreview__Page_range", resourceCulture);
            }
        }
        
        public static string PrintPreview__Page〳Colon〵_〳0〳Colon〵D〵_〳1〳Colon〵D〵 {
            get {
                return ResourceManager.GetString("PrintPreview__Page\u3033Colon\u3035_\u3033" +
                        "0\u3033Colon\u3035D\u3035_\u3033" +
                        "1\u3033Colon\u3035D\u3035", resourceCulture);
            }
        }
        
        public static string PrintPreview__Pages {
            get {
                return ResourceManager.GetString("PrintPreview__Pages", resourceCulture);
            }
        }
        
        public static string PrintPreview__Previous_Page {
            get {
                return ResourceManager.GetString("PrintPreview__Previous_Page", resourceCulture);
            }
        }
        
        public static string PrintPreview__Printer {
            get {
                return ResourceManager.GetString("PrintPreview__Printer", resourceCulture);
            }
        }
        
        public static string PrintPreviewDialog__Preparing_Preview〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("PrintPreviewDialog__Preparing_Preview\u3033Ellipsis\u3035", resourceCulture);
            }
        }

        public static string ProductInfo__ElsaTia_for_Android {
            get {
                return ResourceManager.GetString("ProductInfo__ElsaTia_for_Android", resourceCulture);
            }
        }
        
        public static string ProductInfo__ElsaTia_for_iOS {
            get {
                return ResourceManager.GetString("ProductInfo__ElsaTia_for_iOS", resourceCulture);
            }
        }
        
        public static string ProductInfo__ElsaTia_for_Mac_OS_X {
            get {
                return ResourceManager.GetString("ProductInfo__ElsaTia_for_Mac_OS_X", resourceCulture);
            }
        }

        public static string ProductInfo__ElsaTia_for_Windows {
            get {
                return ResourceManager.GetString("ProductInfo__ElsaTia_for_Windows", resourceCulture);
            }
        }
        
        public static string Program_implement_should_App_name_will_DbConfig__ElsaTia_is_performing_a_backup_or_restore_operation〳Period〵〳Newline〵〳Newline〵Please_close {
            get {
                return ResourceManager.GetString("Program_implement_should_App_name_will_DbConfig__ElsaTia_is_performing_a_backup_or_rest" +
                        "ore_operation\u3033Period\u3035\u3033Newline\u3035\u3033Newline\u3035Please_close", resourceCulture);
            }
        }
        
        public static string ProjectArchivedDialog__Don〳SglQuotClose〵t_display_this_message_again {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog__Don\u3033SglQuotClose\u3035t_display_this_message_again", resourceCulture);
            }
        }

        public static string ProjectArchivedDialog__Hidden_Project〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog__Hidden_Project\u3033Colon\u3035_\u3033" +
                        "0\u3035", resourceCulture);
            }
        }
        
        public static string ProjectArchivedDialog__You_have_hidden_the_project_〳Asterisk〵〳Asterisk〵〳0〵〳Asterisk〵〳Asterisk〵〳Period〵〳Newline〵〳Newline〵Hidden_projects_and_their {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog__You_have_hidden_the_project_\u3033Asterisk\u3035\u3033Asterisk\u3035" +
                        "\u3033" +
                        "0\u3035\u3033Asterisk\u3035\u3033Asterisk\u3035\u3033Period\u3035\u3033Newline\u3035\u3033Newline\u3035Hidden" +
                        "_projects_and_their", resourceCulture);
            }
        }

        public static string ProjectControl__ElsaTia_has_recovered_this_project〳Period〵_〳Newline〵Save_this_version_if {
            get {
                return ResourceManager.GetString("ProjectControl__ElsaTia_has_recovered_this_project\u3033Period\u3035\u3033Newline\u3035Save" +
                        "_this_version_if", resourceCulture);
            }
        }
        
        public static string ProjectControl__Project_Recovery {
            get {
                return ResourceManager.GetString("ProjectControl__Project_Recovery", resourceCulture);
            }
        }

        public static string ProjectImportFormat_QueryProjectImportFormatServiceResult__All_Project_Files {
            get {
                return ResourceManager.GetString("ProjectImportFormat_QueryProjectImportFormatServiceResult__All_Project_Files", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__A_password_is_required_to_open_this_project〳Period〵 {
            get {
                return ResourceManager.GetString("ProjectInfoControl__A_password_is_required_to_open_this_project\u3033Period\u3035", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__Important〳Colon〵_Your_password_cannot_be_recovered_if_lost_or {
            get {
                return ResourceManager.GetString("ProjectInfoControl__Important\u3033Colon\u3035_Your_password_cannot_be_recovered_if_lost_or", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__Protect_Project {
            get {
                return ResourceManager.GetString("ProjectInfoControl__Protect_Project", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__Set_a_password_for_this_project〳Period〵 {
            get {
                return ResourceManager.GetString("ProjectInfoControl__Set_a_password_for_this_project\u3033Period\u3035", resourceCulture);
            }
        }

        public static string ProjectInfoViewModel__This_project_file_cannot_be_loaded〳Period〵_Please_contact_the {
            get {
                return ResourceManager.GetString("ProjectInfoViewModel__This_project_file_cannot_be_loaded\u3033Period\u3035_Please_contact_th" +
                        "e", resourceCulture);
            }
        }

        public static string ProjectIntegrityProblemDialog__ElsaTia_has_detected_a_problem_with_the_integrity_of {
            get {
                return ResourceManager.GetString("ProjectIntegrityProblemDialog__ElsaTia_has_detected_a_problem_with_the_integrity_of", resourceCulture);
            }
        }
        
        public static string ProjectIntegrityProblemDialog__Do_not_continue_working_on_your_project_while_we {
            get {
                return ResourceManager.GetString("ProjectIntegrityProblemDialog__Do_not_continue_working_on_your_project_while_we", resourceCulture);
            }
        }
        
        public static string ProjectIntegrityProblemDialog__Here〳SglQuotClose〵s_what_you_need_to_do〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectIntegrityProblemDialog__Here\u3033SglQuotClose\u3035s_what_you_need_to_do\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectIntegrityProblemDialog__Our_Tech_Support_can_resolve_this_problem〳Period〵_Please_contact {
            get {
                return ResourceManager.GetString("ProjectIntegrityProblemDialog__Our_Tech_Support_can_resolve_this_problem\u3033Period\u3035_Ple" +
                        "ase_contact", resourceCulture);
            }
        }
        
        public static string ProjectIntegrityProblemDialog__Please_send_a_copy_of_your_library_to_ElsaTia {
            get {
                return ResourceManager.GetString("ProjectIntegrityProblemDialog__Please_send_a_copy_of_your_library_to_ElsaTia", resourceCulture);
            }
        }
        
        public static string ProjectIntegrityProblemDialog__Project_repairs_usually_take_1_to_2_business_days〳Period〵 {
            get {
                return ResourceManager.GetString("ProjectIntegrityProblemDialog__Project_repairs_usually_take_1_to_2_business_days\u3033Period" +
                        "\u3035", resourceCulture);
            }
        }
        
        public static string ProjectIntegrityProblemDialog__To_repair_the_project〳Comma〵_contact_ElsaTia_Tech_Support_through {
            get {
                return ResourceManager.GetString("ProjectIntegrityProblemDialog__To_repair_the_project\u3033Comma\u3035_contact_ElsaTia_Tech_S" +
                        "upport_through", resourceCulture);
            }
        }
        
        public static string ProjectLibraryAnalysis__Scanning_for_unnecessary_data〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ProjectLibraryAnalysis__Scanning_for_unnecessary_data\u3033Ellipsis\u3035", resourceCulture);
            }
        }
        
        public static string ProjectLibraryAnalysis__Searching_the_project_library〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ProjectLibraryAnalysis__Searching_the_project_library\u3033Ellipsis\u3035", resourceCulture);
            }
        }
        
        public static string ProjectListControl__ElsaTia_cannot_delete_an_open_project〳Period〵_Please_close_your {
            get {
                return ResourceManager.GetString("ProjectListControl__ElsaTia_cannot_delete_an_open_project\u3033Period\u3035_Please_close_your", resourceCulture);
            }
        }

        public static string ProjectListControl__Deleting_Project {
            get {
                return ResourceManager.GetString("ProjectListControl__Deleting_Project", resourceCulture);
            }
        }

        public static string ProjectListControl__Error_deleting_project {
            get {
                return ResourceManager.GetString("ProjectListControl__Error_deleting_project", resourceCulture);
            }
        }

        public static string ProjectListControl__Failed_to_remove_project_from_cloud {
            get {
                return ResourceManager.GetString("ProjectListControl__Failed_to_remove_project_from_cloud", resourceCulture);
            }
        }

        public static string ProjectListControl__Invite_Member {
            get {
                return ResourceManager.GetString("ProjectListControl__Invite_Member", resourceCulture);
            }
        }
        
        public static string ProjectListControl__Learn_more_about_importing_projects {
            get {
                return ResourceManager.GetString("ProjectListControl__Learn_more_about_importing_projects", resourceCulture);
            }
        }
        
        public static string ProjectListControl__No_projects {
            get {
                return ResourceManager.GetString("ProjectListControl__No_projects", resourceCulture);
            }
        }
        
        public static string ProjectListControl__Pin_to_Favorites {
            get {
                return ResourceManager.GetString("ProjectListControl__Pin_to_Favorites", resourceCulture);
            }
        }
        
        public static string ProjectListControl__To_create_a_new_project_or_to_import_an {
            get {
                return ResourceManager.GetString("ProjectListControl__To_create_a_new_project_or_to_import_an", resourceCulture);
            }
        }
        
        public static string ProjectListControl__Unpin_from_Favorites {
            get {
                return ResourceManager.GetString("ProjectListControl__Unpin_from_Favorites", resourceCulture);
            }
        }
        
        public static string ProjectListControl__Upload {
            get {
                return ResourceManager.GetString("ProjectListControl__Upload", resourceCulture);
            }
        }

        public static string ProjectListViewModel__〳0〵_〳1〵_used_of_〳2〵_〳3〵 {
            get {
                return ResourceManager.GetString("ProjectListViewModel__\u3033" +
                        "0\u3035_\u3033" +
                        "1\u3035_used_of_\u3033" +
                        "2\u3035_\u3033" +
                        "3\u3035", resourceCulture);
            }
        }
        
        public static string ProjectListViewModel__Duplication_of_project_failed {
            get {
                return ResourceManager.GetString("ProjectListViewModel__Duplication_of_project_failed", resourceCulture);
            }
        }

        public static string ProjectNameNotUniqueError__Please_modify_the_name_to_be_unique〳Exclamation〵 {
            get {
                return ResourceManager.GetString("ProjectNameNotUniqueError__Please_modify_the_name_to_be_unique\u3033Exclamation\u3035", resourceCulture);
            }
        }
        
        public static string ProjectNameToWindowTitleConverter__ElsaTia_〳BracketOpen〵expired_〳EnDash〵_renew_license_within_the_next_〳0〵 {
            get {
                return ResourceManager.GetString("ProjectNameToWindowTitleConverter__ElsaTia_〳BracketOpen〵expired_〳EnDash〵_renew_license_within_the_next_〳0〵", resourceCulture);
            }
        }
        
        public static string ProjectNameToWindowTitleConverter__ElsaTia_〳EnDash〵_Trial_Version {
            get {
                return ResourceManager.GetString("ProjectNameToWindowTitleConverter__ElsaTia_\u3033EnDash\u3035_Trial_Version", resourceCulture);
            }
        }
        
        public static string ProjectNameToWindowTitleConverter__ElsaTia_〳Hyphen〵_Unlicensed {
            get {
                return ResourceManager.GetString("ProjectNameToWindowTitleConverter__ElsaTia_\u3033Hyphen\u3035_Unlicensed", resourceCulture);
            }
        }

        public static string ProjectSession__Checking_Project_Integrity〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ProjectSession__Checking_Project_Integrity\u3033Ellipsis\u3035", resourceCulture);
            }
        }
        
        public static string ProjectSession__Updating_Project〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ProjectSession__Updating_Project\u3033Ellipsis\u3035", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__Cloud_ID〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Cloud_ID\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__Imported〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Imported\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__Last_Modified〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Last_Modified\u3033Colon\u3035", resourceCulture);
            }
        }

        public static string ProjectTooltipControl__Last_Opened〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Last_Opened\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__Library_ID〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Library_ID\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__Networks〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Networks\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__Project_ID〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Project_ID\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectTooltipControl__Save_ID〳Colon〵 {
            get {
                return ResourceManager.GetString("ProjectTooltipControl__Save_ID\u3033Colon\u3035", resourceCulture);
            }
        }
        
        public static string ProjectToWindowTitleConverter__〳0〵_〳ParenOpen〵Recovered_from_Auto_Backup〳ParenClose〵_〳EnDash〵_〳1〵 {
            get {
                return ResourceManager.GetString("ProjectToWindowTitleConverter__\u3033" +
                        "0\u3035_\u3033ParenOpen\u3035Recovered_from_Auto_Backup\u3033ParenClose\u3035_\u3033EnDash\u3035" +
                        "_\u3033" +
                        "1\u3035", resourceCulture);
            }
        }

        public static string ProjectUiSessionImplementation__Repairing_Project〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("ProjectUiSessionImplementation__Repairing_Project\u3033Ellipsis\u3035", resourceCulture);
            }
        }

        public static string ProjectUiSessionImplementation__Saving_updated_project {
            get {
                return ResourceManager.GetString("ProjectUiSessionImplementation__Saving_updated_project", resourceCulture);
            }
        }
        
        public static string ProjectUnarchivedDialog__Don〳SglQuotClose〵t_show_this_message_again {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog__Don\u3033SglQuotClose\u3035t_show_this_message_again", resourceCulture);
            }
        }

        public static string ProjectUnarchivedDialog__The_project_〳Asterisk〵〳Asterisk〵〳0〵〳Asterisk〵〳Asterisk〵_is_no_longer_hidden〳Period〵_It_will {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog__The_project_\u3033Asterisk\u3035\u3033Asterisk\u3035\u3033" +
                        "0\u3035\u3033Asterisk\u3035\u3033Asterisk\u3035_is_no_longer_hidden\u3033Period\u3035_It_will", resourceCulture);
            }
        }

        public static string ProjectUnarchivedDialog__Visible_Project〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog__Visible_Project\u3033Colon\u3035_\u3033" +
                        "0\u3035", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__Collection_Level {
            get {
                return ResourceManager.GetString("ProjectViewModel__Collection_Level", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__Member_Level {
            get {
                return ResourceManager.GetString("ProjectViewModel__Member_Level", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__〳0〵_Quotation {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__\u3033" +
                        "0\u3035_Quotation", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__〳0〵〳Comma〵_〳1〵_Code {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__〳0〵〳Comma〵_〳1〵_Code", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__〳0〵〳Comma〵_〳1〵_Codes {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__\u3033" +
                        "0\u3035\u3033Comma\u3035_\u3033" +
                        "1\u3035_Codes", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__〳0〵〳Comma〵_〳1〵_Memo {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__\u3033" +
                        "0\u3035\u3033Comma\u3035_\u3033" +
                        "1\u3035_Memo", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__〳0〵〳Comma〵_〳1〵_Memos {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__\u3033" +
                        "0\u3035\u3033Comma\u3035_\u3033" +
                        "1\u3035_Memos", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__〳0〵〳Comma〵_〳1〵_Quotation {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__\u3033" +
                        "0\u3035\u3033Comma\u3035_\u3033" +
                        "1\u3035_Quotation", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__〳0〵〳Comma〵_〳1〵_Quotations {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__\u3033" +
                        "0\u3035\u3033Comma\u3035_\u3033" +
                        "1\u3035_Quotations", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__Download_the_cloud_project {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__Download_the_cloud_project", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__Downloading {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__Downloading", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__Empty_Project {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__Empty_Project", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__Last_saved_〳0〵 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__Last_saved_\u3033" +
                        "0\u3035", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__Saved_in_cloud_〳0〵 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__Saved_in_cloud_\u3033" +
                        "0\u3035", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__The_project_is_being_downloaded_from_the_cloud〳Period〵 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_project_is_being_downloaded_from_the_cloud\u3033Period\u3035", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__The_project_is_being_uploaded_to_the_cloud〳Period〵 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_project_is_being_uploaded_to_the_cloud\u3033Period\u3035", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__The_project_is_stored_only_in_the_cloud〳Period〵 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_project_is_stored_only_in_the_cloud\u3033Period\u3035", resourceCulture);
            }
        }

        public static string ProjectWelcomeWindowItem__The_project_is_stored_only_on_this_computer〳Period〵 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_project_is_stored_only_on_this_computer\u3033Period\u3035", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer_is {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__The_version_of_the_project_stored_on_this_computer_is", resourceCulture);
            }
        }
    }
}
