namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    public partial class UiStrings_zh {

        /// <summary>
        ///    Saves the ElsaTia MCP bundle (.mcpb) so you can use ElsaTia Advanced in apps that support {0}.
        /// </summary>
        public static string ApplicationPreferences__Saves_the_ElsaTia_MCP_bundle_〳ParenOpen〵〳Period〵mcpb〳ParenClose〵_so_you_can {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Saves_the_ElsaTia_MCP_bundle_〳ParenOpen〵〳Period〵mcpb〳ParenClose〵_so_you_can", resourceCulture);
            }
        }

        /// <summary>
        ///   Select a new directory where ElsaTia stores data for the current user.
        /// </summary>
        public static string ApplicationPreferences__Select_a_new_directory_where_ElsaTia_stores_data_for {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Select_a_new_directory_where_ElsaTia_stores_data_for", resourceCulture);
            }
        }

        /// <summary>
        ///   Select your language preference (requires restart).
        /// </summary>
        public static string ApplicationPreferences__Select_your_language_preference_〳ParenOpen〵requires_restart〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Select_your_language_preference_〳ParenOpen〵requires_restart〳ParenClose〵〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Send a system report if requested by support.
        /// </summary>
        public static string ApplicationPreferences__Send_a_system_report_if_requested_by_support〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_a_system_report_if_requested_by_support〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Send anonymous usage data to ElsaTia to help improving ElsaTia.
        /// </summary>
        public static string ApplicationPreferences__Send_anonymous_usage_data_to_ElsaTia_to_help_improving {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_anonymous_usage_data_to_ElsaTia_to_help_improving", resourceCulture);
            }
        }

        /// <summary>
        ///   Send Feedback
        /// </summary>
        public static string ApplicationPreferences__Send_Feedback {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_Feedback", resourceCulture);
            }
        }

        /// <summary>
        ///   Send System Report
        /// </summary>
        public static string ApplicationPreferences__Send_System_Report {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_System_Report", resourceCulture);
            }
        }

        /// <summary>
        ///   Send us your feedback.
        /// </summary>
        public static string ApplicationPreferences__Send_us_your_feedback〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Send_us_your_feedback〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Server Region
        /// </summary>
        public static string ApplicationPreferences__Server_Region {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Server_Region", resourceCulture);
            }
        }

        /// <summary>
        ///   Skip forward/backward by the specified time (in seconds).
        /// </summary>
        public static string ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds", resourceCulture);
            }
        }

        /// <summary>
        ///   Skip forward/backward by the specified time (in seconds) while playing audio and video documents.
        /// </summary>
        public static string ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds_while {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Skip_forward_backward_by_the_specified_time_in_seconds_while", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether Concepts (&quot;AI&quot;) should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_Concepts_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or_floating〳Comma〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_Concepts_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or_floating〳Comma〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether Opinion Mining (&quot;AI&quot;) should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_Opinion_Mining_〳ParenOpen〵AI〳ParenClose〵_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Code-Co-Occurence Explorer should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵Occurence_Explorer_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵Occurence_Explorer_should_be_docked", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Code-co-occurrence Analysis window should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵occurrence_Analysis_window_should_be {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code_Co〳Hyphen〵occurrence_Analysis_window_should_be", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Code Manager should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Code_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code_Manager_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Code-Document Analysis window should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Code〳Hyphen〵Document_Analysis_window_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Code〳Hyphen〵Document_Analysis_window_should_be_docked", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Codes List should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Codes_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Codes_List_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Document Manager should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Document_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Document_Manager_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Inter-Coder Agreement should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Inter_Coder_Agreement_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Inter_Coder_Agreement_should_be_docked", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Link Manager should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Link_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Link_Manager_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Memo Manager should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Memo_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Memo_Manager_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Memos List should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Memos_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Memos_List_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Network Manager should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Network_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Network_Manager_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Networks List should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Networks_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Networks_List_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Quotation Manager should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Quotation_Manager_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Quotation_Manager_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Quotations List should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Quotations_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Quotations_List_should_be_docked_or", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Redundant Codings Analyzer should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Redundant_Codings_Analyzer_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Redundant_Codings_Analyzer_should_be_docked", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether the Word Frequencies window should be docked, or floating, or closed upon opening a project.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_the_Word_Frequencies_window_should_be_docked {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_the_Word_Frequencies_window_should_be_docked", resourceCulture);
            }
        }

        /// <summary>
        ///   Specify whether to create a new quotation automatically when adding new codes.
        /// </summary>
        public static string ApplicationPreferences__Specify_whether_to_create_a_new_quotation_automatically_when {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Specify_whether_to_create_a_new_quotation_automatically_when", resourceCulture);
            }
        }

        /// <summary>
        ///   Support and Info
        /// </summary>
        public static string ApplicationPreferences__Support_and_Info {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Support_and_Info", resourceCulture);
            }
        }

        /// <summary>
        ///    Text Analysis Directory:
        /// </summary>
        public static string ApplicationPreferences__Text_Analysis_Directory〳Colon〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Text_Analysis_Directory〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   The &quot;Worldwide&quot; option offers the best performance.
        /// </summary>
        public static string ApplicationPreferences__The_〳QuotOpen〵Worldwide〳QuotClose〵_option_offers_the_best_performance〳Period〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__The_〳QuotOpen〵Worldwide〳QuotClose〵_option_offers_the_best_performance〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   The directory where ElsaTia stores Machine Learning Models and other data caches.
        /// </summary>
        public static string ApplicationPreferences__The_directory_where_ElsaTia_stores_Machine_Learning_Models_and {
            get {
                return ResourceManager.GetString("ApplicationPreferences__The_directory_where_ElsaTia_stores_Machine_Learning_Models_and", resourceCulture);
            }
        }

        /// <summary>
        ///   The new display language will not take effect until you restart ATLAS.ti.
        /// </summary>
        public static string ApplicationPreferences__The_new_display_language_will_not_take_effect_until {
            get {
                return ResourceManager.GetString("ApplicationPreferences__The_new_display_language_will_not_take_effect_until", resourceCulture);
            }
        }

        /// <summary>
        ///   This is the location where ElsaTia stores data like projects, backups, individual settings, and other data.
        /// </summary>
        public static string ApplicationPreferences__This_is_the_location_where_ElsaTia_stores_data_like {
            get {
                return ResourceManager.GetString("ApplicationPreferences__This_is_the_location_where_ElsaTia_stores_data_like", resourceCulture);
            }
        }

        /// <summary>
        ///   Use system setting
        /// </summary>
        public static string ApplicationPreferences__Use_system_setting {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Use_system_setting", resourceCulture);
            }
        }

        /// <summary>
        ///   View ElsaTia Version, License Agreement and Copyright Notices
        /// </summary>
        public static string ApplicationPreferences__View_ElsaTia_Version〳Comma〵_License_Agreement_and_Copyright {
            get {
                return ResourceManager.GetString("ApplicationPreferences__View_ElsaTia_Version〳Comma〵_License_Agreement_and_Copyright", resourceCulture);
            }
        }

        /// <summary>
        ///   View the ElsaTia Privacy Policy Online
        /// </summary>
        public static string ApplicationPreferences__View_the_ElsaTia_Privacy_Policy_Online {
            get {
                return ResourceManager.GetString("ApplicationPreferences__View_the_ElsaTia_Privacy_Policy_Online", resourceCulture);
            }
        }

        /// <summary>
        ///   When opening projects, automatically launch the following managers:
        /// </summary>
        public static string ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_managers〳Colon〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_managers〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   When opening projects, automatically launch the following navigation areas:
        /// </summary>
        public static string ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_navigation_area {
            get {
                return ResourceManager.GetString("ApplicationPreferences__When_opening_projects〳Comma〵_automatically_launch_the_following_navigation_area", resourceCulture);
            }
        }

        /// <summary>
        ///   Word Frequencies
        /// </summary>
        public static string ApplicationPreferences__Word_Frequencies {
            get {
                return ResourceManager.GetString("ApplicationPreferences__Word_Frequencies", resourceCulture);
            }
        }

        /// <summary>
        ///   &lt;Automatic&gt;
        /// </summary>
        public static string ApplicationPreferences_Language__Automatic {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__Automatic", resourceCulture);
            }
        }

        /// <summary>
        ///   Do you want to restart ATLAS.ti?
        /// </summary>
        public static string ApplicationPreferences_Language__Do_you_want_to_restart_ElsaTia〳Question〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__Do_you_want_to_restart_ElsaTia〳Question〵", resourceCulture);
            }
        }

        public static string ApplicationPreferences_Language__https〳Colon〵_elsatia〳Period〵com_privacy {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__https〳Colon〵_elsatia〳Period〵com_privacy", resourceCulture);
            }
        }

        /// <summary>
        ///   Reset Options and Preferences
        /// </summary>
        public static string ApplicationPreferences_Language__Reset_Options_and_Preferences {
            get {
                return ResourceManager.GetString("ApplicationPreferences_Language__Reset_Options_and_Preferences", resourceCulture);
            }
        }

        /// <summary>
        ///   Automatic (&lt;0&gt;)
        /// </summary>
        public static string ApplicationPreferences_ZoomLevel__Automatic_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ApplicationPreferences_ZoomLevel__Automatic_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Error Opening Project
        /// </summary>
        public static string ApplicationUiSessionImplementation__Error_Opening_Project {
            get {
                return ResourceManager.GetString("ApplicationUiSessionImplementation__Error_Opening_Project", resourceCulture);
            }
        }

        /// <summary>
        ///   License Expired - Restriction Limits Exceeded
        /// </summary>
        public static string ApplicationUiSessionImplementation__License_Expired_〳Hyphen〵_Restriction_Limits_Exceeded {
            get {
                return ResourceManager.GetString("ApplicationUiSessionImplementation__License_Expired_〳Hyphen〵_Restriction_Limits_Exceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Opening Project
        /// </summary>
        public static string ApplicationUiSessionImplementation__Opening_Project {
            get {
                return ResourceManager.GetString("ApplicationUiSessionImplementation__Opening_Project", resourceCulture);
            }
        }

        /// <summary>
        ///   Report Options
        /// </summary>
        public static string AsposeReportSettings__Report_Options {
            get {
                return ResourceManager.GetString("AsposeReportSettings__Report_Options", resourceCulture);
            }
        }

        /// <summary>
        ///    {0} Grouped by: {1}
        /// </summary>
        public static string AsposeWordsReportGenerator__〳0〵_Grouped_by〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__〳0〵_Grouped_by〳Colon〵_〳1〵", resourceCulture);
            }
        }

        /// <summary>
        ///    {0}, {1} quotations
        /// </summary>
        public static string AsposeWordsReportGenerator__〳0〵〳Comma〵_〳1〵_quotations {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__〳0〵〳Comma〵_〳1〵_quotations", resourceCulture);
            }
        }

        /// <summary>
        ///   Active: {0}
        /// </summary>
        public static string AsposeWordsReportGenerator__Active〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Active〳Colon〵_〳0〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Audio document
        /// </summary>
        public static string AsposeWordsReportGenerator__Audio_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Audio_document", resourceCulture);
            }
        }

        /// <summary>
        ///   Audio quotation
        /// </summary>
        public static string AsposeWordsReportGenerator__Audio_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Audio_quotation", resourceCulture);
            }
        }

        /// <summary>
        ///    by {0}
        /// </summary>
        public static string AsposeWordsReportGenerator__by_〳0〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__by_〳0〵", resourceCulture);
            }
        }

        /// <summary>
        ///    by {0} on {1}
        /// </summary>
        public static string AsposeWordsReportGenerator__by_〳0〵_on_〳1〵 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__by_〳0〵_on_〳1〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Codeless
        /// </summary>
        public static string AsposeWordsReportGenerator__Codeless {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Codeless", resourceCulture);
            }
        }

        /// <summary>
        ///   Documentless
        /// </summary>
        public static string AsposeWordsReportGenerator__Documentless {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Documentless", resourceCulture);
            }
        }

        /// <summary>
        ///   Geo document
        /// </summary>
        public static string AsposeWordsReportGenerator__Geo_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Geo_document", resourceCulture);
            }
        }

        /// <summary>
        ///   Geo quotation
        /// </summary>
        public static string AsposeWordsReportGenerator__Geo_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Geo_quotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Graphic document
        /// </summary>
        public static string AsposeWordsReportGenerator__Graphic_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Graphic_document", resourceCulture);
            }
        }

        /// <summary>
        ///   Graphic quotation
        /// </summary>
        public static string AsposeWordsReportGenerator__Graphic_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Graphic_quotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Groupless
        /// </summary>
        public static string AsposeWordsReportGenerator__Groupless {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Groupless", resourceCulture);
            }
        }

        /// <summary>
        ///   modified
        /// </summary>
        public static string AsposeWordsReportGenerator__modified {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__modified", resourceCulture);
            }
        }

        /// <summary>
        ///   Normal Codes
        /// </summary>
        public static string AsposeWordsReportGenerator__Normal_Codes {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Normal_Codes", resourceCulture);
            }
        }

        /// <summary>
        ///   PDF document
        /// </summary>
        public static string AsposeWordsReportGenerator__PDF_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__PDF_document", resourceCulture);
            }
        }

        /// <summary>
        ///   PDF quotation
        /// </summary>
        public static string AsposeWordsReportGenerator__PDF_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__PDF_quotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Text document
        /// </summary>
        public static string AsposeWordsReportGenerator__Text_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Text_document", resourceCulture);
            }
        }

        /// <summary>
        ///   Text quotation
        /// </summary>
        public static string AsposeWordsReportGenerator__Text_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Text_quotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Video document
        /// </summary>
        public static string AsposeWordsReportGenerator__Video_document {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Video_document", resourceCulture);
            }
        }

        /// <summary>
        ///   Video quotation
        /// </summary>
        public static string AsposeWordsReportGenerator__Video_quotation {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__Video_quotation", resourceCulture);
            }
        }

        /// <summary>
        ///   {0} retweeted
        /// </summary>
        public static string ATextTwitterConverter_TweetLocation_DocumentGenerator__〳0〵_retweeted {
            get {
                return ResourceManager.GetString("ATextTwitterConverter_TweetLocation_DocumentGenerator__〳0〵_retweeted", resourceCulture);
            }
        }

        /// <summary>
        ///   Retweets: {0} Likes: {1} {2}, {3}
        /// </summary>
        public static string ATextTwitterConverter_TweetLocation_DocumentGenerator__Retweets〳Colon〵_〳0〵_Likes〳Colon〵_〳1〵_〳2〵〳Comma〵_〳3〵 {
            get {
                return ResourceManager.GetString("ATextTwitterConverter_TweetLocation_DocumentGenerator__Retweets〳Colon〵_〳0〵_Likes〳Colon〵_〳1〵_〳2〵〳Comma〵_〳3〵", resourceCulture);
            }
        }

        /// <summary>
        ///   ElsaTia Is Running
        /// </summary>
        public static string AtlasRunningView__ElsaTia_Is_Running {
            get {
                return ResourceManager.GetString("AtlasRunningView__ElsaTia_Is_Running", resourceCulture);
            }
        }

        /// <summary>
        ///   ElsaTia is running and using the ElsaTia project library.
        /// 
        ///Please
        /// </summary>
        public static string AtlasRunningView__ElsaTia_is_running_and_using_the_ElsaTia_project_library〳Period〵〳Newline〵〳Newline〵Please {
            get {
                return ResourceManager.GetString("AtlasRunningView__ElsaTia_is_running_and_using_the_ElsaTia_project_library〳Period〵〳Newline〵〳Newline〵Please", resourceCulture);
            }
        }

        /// <summary>
        ///   Dock
        /// </summary>
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Dock {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Dock", resourceCulture);
            }
        }

        /// <summary>
        ///   Move Down
        /// </summary>
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Down {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Down", resourceCulture);
            }
        }

        /// <summary>
        ///   Move Left
        /// </summary>
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Left {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Left", resourceCulture);
            }
        }

        /// <summary>
        ///   Move Right
        /// </summary>
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Right {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Right", resourceCulture);
            }
        }

        /// <summary>
        ///   Move Up
        /// </summary>
        public static string AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Up {
            get {
                return ResourceManager.GetString("AuxiliaryAreaItemImplementation_CommandsImplementation__Move_Up", resourceCulture);
            }
        }

        /// <summary>
        ///   Create a snapshot of the current project.
        /// </summary>
        public static string BackupControl__Create_a_snapshot_of_the_current_project〳Period〵 {
            get {
                return ResourceManager.GetString("BackupControl__Create_a_snapshot_of_the_current_project〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Enter a name for the snapshot of your project.
        /// </summary>
        public static string BackupControl__Enter_a_name_for_the_snapshot_of_your_project〳Period〵 {
            get {
                return ResourceManager.GetString("BackupControl__Enter_a_name_for_the_snapshot_of_your_project〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   The base library path &quot;{0}&quot; does not exist.
        /// </summary>
        public static string BaseDirectoryDoesNotExistError__The_base_library_path_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_exist〳Period〵 {
            get {
                return ResourceManager.GetString("BaseDirectoryDoesNotExistError__The_base_library_path_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_exist〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Improve your results by using more comprehensive machine learning models.
        /// </summary>
        public static string BasePageViewModel__Improve_your_results_by_using_more_comprehensive_machine_learning {
            get {
                return ResourceManager.GetString("BasePageViewModel__Improve_your_results_by_using_more_comprehensive_machine_learning", resourceCulture);
            }
        }

        /// <summary>
        ///   No supported languages detected.
        /// </summary>
        public static string BasePageViewModel__No_supported_languages_detected〳Period〵 {
            get {
                return ResourceManager.GetString("BasePageViewModel__No_supported_languages_detected〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   You are using the most comprehensive machine learning models.
        /// </summary>
        public static string BasePageViewModel__You_are_using_the_most_comprehensive_machine_learning_models〳Period〵 {
            get {
                return ResourceManager.GetString("BasePageViewModel__You_are_using_the_most_comprehensive_machine_learning_models〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Unknown Quotation
        /// </summary>
        public static string BaseQuotationTreeViewModel__Unknown_Quotation {
            get {
                return ResourceManager.GetString("BaseQuotationTreeViewModel__Unknown_Quotation", resourceCulture);
            }
        }

        /// <summary>
        ///   Quotation Browser Report
        /// </summary>
        public static string Browser__Quotation_Browser_Report {
            get {
                return ResourceManager.GetString("Browser__Quotation_Browser_Report", resourceCulture);
            }
        }

        /// <summary>
        ///   &quot;{0}&quot; is a built-in user and cannot become the &quot;current user&quot;.
        /// </summary>
        public static string BuiltInUserCurrentUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_become_the {
            get {
                return ResourceManager.GetString("BuiltInUserCurrentUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_become_the", resourceCulture);
            }
        }

        /// <summary>
        ///   &quot;{0}&quot; is a built-in user and cannot be changed.
        /// </summary>
        public static string BuiltInUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_be_changed〳Period〵 {
            get {
                return ResourceManager.GetString("BuiltInUserError__〳QuotOpen〵〳0〵〳QuotClose〵_is_a_built〳Hyphen〵in_user_and_cannot_be_changed〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Consolidating Project
        /// </summary>
        public static string BundleModelProcessor__Consolidating_Project {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Consolidating_Project", resourceCulture);
            }
        }

        /// <summary>
        ///   Preparing Project
        /// </summary>
        public static string BundleModelProcessor__Preparing_Project {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Preparing_Project", resourceCulture);
            }
        }

        /// <summary>
        ///   Processing Cases
        /// </summary>
        public static string BundleModelProcessor__Processing_Cases {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Cases", resourceCulture);
            }
        }

        /// <summary>
        ///   Processing Graphs
        /// </summary>
        public static string BundleModelProcessor__Processing_Graphs {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Graphs", resourceCulture);
            }
        }

        /// <summary>
        ///   Processing Notes
        /// </summary>
        public static string BundleModelProcessor__Processing_Notes {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Notes", resourceCulture);
            }
        }

        /// <summary>
        ///   Processing Sets
        /// </summary>
        public static string BundleModelProcessor__Processing_Sets {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Sets", resourceCulture);
            }
        }

        /// <summary>
        ///   Processing Sources
        /// </summary>
        public static string BundleModelProcessor__Processing_Sources {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Sources", resourceCulture);
            }
        }

        /// <summary>
        ///   Processing Variables
        /// </summary>
        public static string BundleModelProcessor__Processing_Variables {
            get {
                return ResourceManager.GetString("BundleModelProcessor__Processing_Variables", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot code with a category. Please choose one of the subcodes of this category.
        /// </summary>
        public static string CannotCodeWithCategoryError__Cannot_code_with_a_category〳Period〵_Please_choose_one_of {
            get {
                return ResourceManager.GetString("CannotCodeWithCategoryError__Cannot_code_with_a_category〳Period〵_Please_choose_one_of", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot code with a folder.
        /// </summary>
        public static string CannotCodeWithFolderError__Cannot_code_with_a_folder〳Period〵 {
            get {
                return ResourceManager.GetString("CannotCodeWithFolderError__Cannot_code_with_a_folder〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot add subcodes to code &apos;{0}&apos; because it is used for indirect coding.
        /// </summary>
        public static string CannotConvertIndependentCodeWithCodingsToCategoryError__Cannot_add_subcodes_to_code_〳Apos〵〳0〵〳Apos〵_because_it_is {
            get {
                return ResourceManager.GetString("CannotConvertIndependentCodeWithCodingsToCategoryError__Cannot_add_subcodes_to_code_〳Apos〵〳0〵〳Apos〵_because_it_is", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot create a variable or variable value for a folder or category.
        /// </summary>
        public static string CannotCreateVariableOrVariableValueError__Cannot_create_a_variable_or_variable_value_for_a {
            get {
                return ResourceManager.GetString("CannotCreateVariableOrVariableValueError__Cannot_create_a_variable_or_variable_value_for_a", resourceCulture);
            }
        }

        /// <summary>
        ///   ElsaTia cannot delete the project because it is currently running. Please close the project window and try again.
        /// </summary>
        public static string CannotDeleteOpenProjectError__ElsaTia_cannot_delete_the_project_because_it_is_currently {
            get {
                return ResourceManager.GetString("CannotDeleteOpenProjectError__ElsaTia_cannot_delete_the_project_because_it_is_currently", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot get an existing code or create a new one. Please check if you have permissions to create new codes.
        /// </summary>
        public static string CannotGetOrCreateTagError__Cannot_get_an_existing_code_or_create_a_new {
            get {
                return ResourceManager.GetString("CannotGetOrCreateTagError__Cannot_get_an_existing_code_or_create_a_new", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot merge categories.
        /// </summary>
        public static string CannotMergeCategoriesError__Cannot_merge_categories〳Period〵 {
            get {
                return ResourceManager.GetString("CannotMergeCategoriesError__Cannot_merge_categories〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot merge folders.
        /// </summary>
        public static string CannotMergeFoldersError__Cannot_merge_folders〳Period〵 {
            get {
                return ResourceManager.GetString("CannotMergeFoldersError__Cannot_merge_folders〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Cannot merge a user into itself.
        /// </summary>
        public static string CannotMergeUserIntoItselfError__Cannot_merge_a_user_into_itself {
            get {
                return ResourceManager.GetString("CannotMergeUserIntoItselfError__Cannot_merge_a_user_into_itself", resourceCulture);
            }
        }

        /// <summary>
        ///   ElsaTia cannot open document &quot;{0}&quot;.
        /// </summary>
        public static string CannotOpenDocumentService__ElsaTia_cannot_open_document_〳0〵〳Period〵 {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__ElsaTia_cannot_open_document_〳0〵〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Unable to open document
        /// </summary>
        public static string CannotOpenDocumentService__Unable_to_open_document {
            get {
                return ResourceManager.GetString("CannotOpenDocumentService__Unable_to_open_document", resourceCulture);
            }
        }

        /// <summary>
        ///   This is not an ad-hoc network.
        /// </summary>
        public static string CannotSaveRegularNetworkViewError__This_is_not_an_ad_hoc_network〳Period〵 {
            get {
                return ResourceManager.GetString("CannotSaveRegularNetworkViewError__This_is_not_an_ad_hoc_network〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Confirm Password:
        /// </summary>
        public static string ChangePasswordDialog__Confirm_Password〳Colon〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__Confirm_Password〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   New Password:
        /// </summary>
        public static string ChangePasswordDialog__New_Password〳Colon〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__New_Password〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Old Password:
        /// </summary>
        public static string ChangePasswordDialog__Old_Password〳Colon〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__Old_Password〳Colon〵", resourceCulture);
            }
        }

        /// <summary>
        ///   The passwords you entered do not match.
        /// </summary>
        public static string ChangePasswordDialog__The_passwords_you_entered_do_not_match〳Period〵 {
            get {
                return ResourceManager.GetString("ChangePasswordDialog__The_passwords_you_entered_do_not_match〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Checking Existing Documents
        /// </summary>
        public static string CheckExistingStep__Checking_Existing_Documents {
            get {
                return ResourceManager.GetString("CheckExistingStep__Checking_Existing_Documents", resourceCulture);
            }
        }

        /// <summary>
        ///   Checking Document Quality
        /// </summary>
        public static string CheckFileQualityStep__Checking_Document_Quality {
            get {
                return ResourceManager.GetString("CheckFileQualityStep__Checking_Document_Quality", resourceCulture);
            }
        }

        /// <summary>
        ///   This file does not contain graphic elements.
        /// </summary>
        public static string CheckGrahicsFileQualityStep__This_file_does_not_contain_graphic_elements〳Period〵 {
            get {
                return ResourceManager.GetString("CheckGrahicsFileQualityStep__This_file_does_not_contain_graphic_elements〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   This file cannot be imported as a linked file.
        /// </summary>
        public static string CheckLinkedVideoStep__This_file_cannot_be_imported_as_a_linked_file〳Period〵 {
            get {
                return ResourceManager.GetString("CheckLinkedVideoStep__This_file_cannot_be_imported_as_a_linked_file〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   This is not a multimedia file or the file may be damaged. Please try another file.
        /// </summary>
        public static string CheckMultimediaFileQualityStep__This_is_not_a_multimedia_file_or_the_file {
            get {
                return ResourceManager.GetString("CheckMultimediaFileQualityStep__This_is_not_a_multimedia_file_or_the_file", resourceCulture);
            }
        }

        /// <summary>
        ///   This is not a PDF file.
        /// </summary>
        public static string CheckPDFFileQualitystep__This_is_not_a_PDF_file〳Period〵 {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__This_is_not_a_PDF_file〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   This PDF file cannot be used:
        ///- the file may be secured (encrypted) 
        ///- the file may not contain text which can be sensed
        /// </summary>
        public static string CheckPDFFileQualitystep__This_PDF_file_cannot_be_used〳Colon〵_〳Newline〵〳Hyphen〵_the_file {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__This_PDF_file_cannot_be_used〳Colon〵_〳Newline〵〳Hyphen〵_the_file", resourceCulture);
            }
        }

        /// <summary>
        ///   This file does not contain text.
        /// </summary>
        public static string CheckTextFileQuality__This_file_does_not_contain_text〳Period〵 {
            get {
                return ResourceManager.GetString("CheckTextFileQuality__This_file_does_not_contain_text〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   All Files (*.*)
        /// </summary>
        public static string ChooseAction__All_Files_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ChooseAction__All_Files_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }

        /// <summary>
        ///   ATLAS.ti {0} Library Backups (*.{1})
        /// </summary>
        public static string ChooseAction__ElsaTia_〳0〵_Library_Backups_〳ParenOpen〵〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("ChooseAction__ElsaTia_〳0〵_Library_Backups_〳ParenOpen〵〳1〵〳ParenClose〵", resourceCulture);
            }
        }

        /// <summary>
        ///   ATLAS.ti Library Backup
        /// </summary>
        public static string ChooseAction__ElsaTia_Library_Backup {
            get {
                return ResourceManager.GetString("ChooseAction__ElsaTia_Library_Backup", resourceCulture);
            }
        }

        /// <summary>
        ///   Backup ATLAS.ti Library to File
        /// </summary>
        public static string ChooseAction__Backup_ElsaTia_Library_to_File {
            get {
                return ResourceManager.GetString("ChooseAction__Backup_ElsaTia_Library_to_File", resourceCulture);
            }
        }

        /// <summary>
        ///   Restore ATLAS.ti Library from File
        /// </summary>
        public static string ChooseAction__Restore_ElsaTia_Library_from_File {
            get {
                return ResourceManager.GetString("ChooseAction__Restore_ElsaTia_Library_from_File", resourceCulture);
            }
        }
    }
}
