namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_zh {

        /// <summary>
        ///   Looks up a localized string similar to Project File:.
        /// </summary>
        public static global::System.String TransferBundleChooserControl__Project_File〳Colon〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Project_File〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relink files….
        /// </summary>
        public static global::System.String TransferBundleChooserControl__Relink_files_〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Relink_files_〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a valid file..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__Select_a_valid_ATLASti_Project_Bundle〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__Select_a_valid_ATLASti_Project_Bundle〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The entered project name is not valid..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__The_entered_project_name_is_not_valid〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_entered_project_name_is_not_valid〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file is not a valid ATLAS.ti transfer bundle..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__The_file_is_not_a_valid_ATLASti_transfer_bundle {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_file_is_not_a_valid_ATLASti_transfer_bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The model component cannot be found. The version may not be supported..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__The_model_component_cannot_be_found〳Period〵_The_version_may {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_model_component_cannot_be_found〳Period〵_The_version_may", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The version of this Mac bundle is too old..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__The_version_of_this_Mac_bundle_is_too_old {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__The_version_of_this_Mac_bundle_is_too_old", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This archive appears to be broken or corrupted..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__This_archive_appears_to_be_broken_or_corrupted〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_archive_appears_to_be_broken_or_corrupted〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This bundle appears to be broken or corrupted..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__This_bundle_appears_to_be_broken_or_corrupted〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_bundle_appears_to_be_broken_or_corrupted〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This bundle version is not supported..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__This_bundle_version_is_not_supported〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_bundle_version_is_not_supported〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Mac bundle contains unsupported contents..
        /// </summary>
        public static global::System.String TransferBundleChooserControl__This_Mac_bundle_contains_unsupported_contents〳Period〵 {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__This_Mac_bundle_contains_unsupported_contents〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To import this bundle, you will need to update.
        /// </summary>
        public static global::System.String TransferBundleChooserControl__To_import_this_bundle〳Comma〵_you_will_need_to_update {
            get {
                return ResourceManager.GetString("TransferBundleChooserControl__To_import_this_bundle〳Comma〵_you_will_need_to_update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Project Bundle.
        /// </summary>
        public static global::System.String TransferBundleImportServiceImplementation__Importing_Project_Bundle {
            get {
                return ResourceManager.GetString("TransferBundleImportServiceImplementation__Importing_Project_Bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Project Bundle Imported.
        /// </summary>
        public static global::System.String TransferBundleImportServiceImplementation__Project_Bundle_Imported {
            get {
                return ResourceManager.GetString("TransferBundleImportServiceImplementation__Project_Bundle_Imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Project Bundle.
        /// </summary>
        public static global::System.String TransferBundleNamingRule__ATLASti_Project_Bundle {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__ATLASti_Project_Bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export: {0}.
        /// </summary>
        public static global::System.String TransferBundleNamingRule__Export〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__Export〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import: {0}.
        /// </summary>
        public static global::System.String TransferBundleNamingRule__Import〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("TransferBundleNamingRule__Import〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Colors.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Colors {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Colors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Contents.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Contents {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Contents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Co-Authors.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Co〳Hyphen〵Authors {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Co〳Hyphen〵Authors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Data Sources.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Data_Sources {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Data_Sources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Documents.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Documents {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Groups.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Groups {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Media.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Media {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Media", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Memo Types.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Memo_Types {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Memo_Types", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Memos.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Memos {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Networks.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Networks {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Project.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Project {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Queries.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Queries {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Queries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Relations.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Relations {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Relations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Smart Codes.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Smart_Codes {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Smart_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Stop and Go Lists.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Stop_and_Go_Lists {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Stop_and_Go_Lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing Synchronization.
        /// </summary>
        public static global::System.String TransferBundleProjectProcessor__Processing_Synchronization {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__Processing_Synchronization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Reset Failed.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Account_Reset_Failed {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Account_Reset_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Reset Successful.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Account_Reset_Successful {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Account_Reset_Successful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection lost. Please check your internet connection and try again..
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Connection_lost〳Period〵_Please_check_your_internet_connection_and_try {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Connection_lost〳Period〵_Please_check_your_internet_connection_and_try", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excluded.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Excluded {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Excluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import canceled. Please check your internet connection and try again..
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Import_canceled〳Period〵_Please_check_your_internet_connection_and_try {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Import_canceled〳Period〵_Please_check_your_internet_connection_and_try", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please check your Internet connection and try again..
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Please_check_your_Internet_connection_and_try_again〳Period〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Please_check_your_Internet_connection_and_try_again〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, we couldn&apos;t retrieve any tweets! Please try another query.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Sorry〳Comma〵_we_couldn〳SglQuotClose〵t_retrieve_any_tweets〳Exclamation〵_Please_try_another {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Sorry〳Comma〵_we_couldn〳SglQuotClose〵t_retrieve_any_tweets〳Exclamation〵_Please_try_another", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tweets: {0} of {1}. Retweets: {2}.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Tweets〳Colon〵_〳0〵_of_〳1〵_Retweets〳Colon〵_〳2〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Tweets〳Colon〵_〳0〵_of_〳1〵_Retweets〳Colon〵_〳2〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Account Reset Failed.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_Account_Reset_Failed {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Account_Reset_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Authentication Failed.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_Authentication_Failed {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Authentication_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Import.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_Import {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Import - {0}.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳0〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Import - Not Connected.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Not_Connected {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Not_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Import - Rate Limit Exceeded.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Rate_Limit_Exceeded {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import_〳EnDash〵_Rate_Limit_Exceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Import: {0}.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_Import〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_Import〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter queries will now be issued for &quot;{0}&quot;.
        ///
        ///Do you wish to continue or cancel tweet retrieval?.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Twitter_queries_will_now_be_issued_for_〳QuotOpen〵_〳0〵〳QuotClose〵〳Newline〵Do {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Twitter_queries_will_now_be_issued_for_〳QuotOpen〵_〳0〵〳QuotClose〵〳Newline〵Do", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to reset the authenticated Twitter user! Check your user name and password and then try again..
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__Unable_to_reset_the_authenticated_Twitter_user〳Exclamation〵_Check_your {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__Unable_to_reset_the_authenticated_Twitter_user〳Exclamation〵_Check_your", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have reached your rate limit. Please wait up to one hour for your quota to renew..
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes__You_have_reached_your_rate_limit〳Period〵_Please_wait_up {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes__You_have_reached_your_rate_limit〳Period〵_Please_wait_up", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A problem occurred while fetching and processing the tweets..
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes_or__A_problem_occurred_while_fetching_and_processing_the_tweets〳Period〵 {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes_or__A_problem_occurred_while_fetching_and_processing_the_tweets〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twitter Import Canceled - Lost Connection.
        /// </summary>
        public static global::System.String TwitterMiner_PosTweetQuotCodes_or__Twitter_Import_Canceled_〳EnDash〵_Lost_Connection {
            get {
                return ResourceManager.GetString("TwitterMiner_PosTweetQuotCodes_or__Twitter_Import_Canceled_〳EnDash〵_Lost_Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Author–Location.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Author〳EnDash〵Location {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Author〳EnDash〵Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Author–Mentions.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Author〳EnDash〵Mentions {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Author〳EnDash〵Mentions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authors.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Authors {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Authors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click for query syntax information..
        /// </summary>
        public static global::System.String TwitterQueryDialog__Click_for_query_syntax_information〳Period〵 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Click_for_query_syntax_information〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a code for every location defined by an Author-Location network from a tweet&apos;s Geo tag..
        /// </summary>
        public static global::System.String TwitterQueryDialog__Create_a_code_for_every_location_defined_by_an {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_a_code_for_every_location_defined_by_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create codes only from hashtags explicitly mentioned in the text of a tweet..
        /// </summary>
        public static global::System.String TwitterQueryDialog__Create_codes_only_from_hashtags_explicitly_mentioned_in_the {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_codes_only_from_hashtags_explicitly_mentioned_in_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Codings from.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Create_Codings_from {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_Codings_from", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Links.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Create_Links {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Create_Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter Query:.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Enter_Query〳Colon〵 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Enter_Query〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #hashtag1 OR #hashtag2 from:userX lang:en.
        /// </summary>
        public static global::System.String TwitterQueryDialog__hashtag1_OR_hashtag2_from〳Colon〵userX_lang〳Colon〵en {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__hashtag1_OR_hashtag2_from〳Colon〵userX_lang〳Colon〵en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hashtags.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Hashtags {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Hashtags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Images.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Images {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Images", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Include {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Include", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include both popular and real-time results if possible..
        /// </summary>
        public static global::System.String TwitterQueryDialog__Include_both_popular_and_real〳Hyphen〵time_results {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Include_both_popular_and_real〳Hyphen〵time_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Languages.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Languages {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Languages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Tweets:.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Max_Tweets〳Colon〵 {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Max_Tweets〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number of tweets to import.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Maximum_number_of_tweets_to_import {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Maximum_number_of_tweets_to_import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Mixed {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Mixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Tweets.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Number_of_Tweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Number_of_Tweets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Popular.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Popular {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Popular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferred search result type..
        /// </summary>
        public static global::System.String TwitterQueryDialog__Preferred_search_result_type {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Preferred_search_result_type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Profile Images.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Profile_Images {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Profile_Images", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queries left before 15-minute wait or different Twitter account is required:.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Queries_left_before_15〳Hyphen〵minute_wait_or_different_Twitter_account {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Queries_left_before_15〳Hyphen〵minute_wait_or_different_Twitter_account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query Hashtags Only.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Query_Hashtags_Only {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Query_Hashtags_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate = 0 – wait 15 minutes or login using a different Twitter account..
        /// </summary>
        public static global::System.String TwitterQueryDialog__Rate_〳Equals〵_0_〳EnDash〵〳GreaterThan〵_wait_15_minutes_or_login {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Rate_〳Equals〵_0_〳EnDash〵〳GreaterThan〵_wait_15_minutes_or_login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rate Limit.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Rate_Limit {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Rate_Limit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result Type.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Result_Type {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Result_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return only the most popular results..
        /// </summary>
        public static global::System.String TwitterQueryDialog__Return_only_the_most_popular_results {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Return_only_the_most_popular_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return only the most recent results.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Return_only_the_most_recent_results {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Return_only_the_most_recent_results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tweets.
        /// </summary>
        public static global::System.String TwitterQueryDialog__Tweets {
            get {
                return ResourceManager.GetString("TwitterQueryDialog__Tweets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Rights Error.
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Access_Rights_Error {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Access_Rights_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot access {0}. Please check the access rights..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_access_〳0〵_〳Period〵_Please_check_the_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_access_〳0〵_〳Period〵_Please_check_the_access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot access {0}. Please check the access rights..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_access_〳0〵_〳Period〵_Please_check_the_access_rights {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_access_〳0〵_〳Period〵_Please_check_the_access_rights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot write into {0}. Please check the access rights..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_write_into_〳0〵〳Period〵_Please_check_the_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_write_into_〳0〵_〳Period〵_Please_check_the_access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti cannot write to {0}. Please check the access rights..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_write_to_〳0〵〳Period〵_Please_check_the_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__ATLASti_cannot_write_to_〳0〵_〳Period〵_Please_check_the_access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose Folder.
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Choose_Folder {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Choose_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error: {0}.
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Error〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Error〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path in System Directory.
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Path_in_System_Directory {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Path_in_System_Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Path in Windows Directory.
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Path_in_Windows_Directory {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Path_in_Windows_Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen file is located in a system directory. Please choose another file..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_a_system_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_a_system_directory〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen file is located in the Windows directory. Please choose another file..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_the_Windows_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_file_is_located_in_the_Windows_directory〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen file path is too long. Please choose another path for saving the file..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_chosen_file_path_is_too_long〳Period〵_Please_choose {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_file_path_is_too_long〳Period〵_Please_choose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen folder is located in a system directory. Please choose another folder..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_a_system_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_a_system_directory〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The chosen folder is located in the Windows directory. Please choose another folder..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_the_Windows_directory〳Period〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_chosen_folder_is_located_in_the_Windows_directory〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file {0} cannot be read. Maybe it is written by another application and locked..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_read〳Period〵_Maybe_it_is {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_read〳Period〵_Maybe_it_is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file {0} cannot be written. Maybe it is written by another application and locked..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_written〳Period〵_Maybe_it_is {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_cannot_be_written〳Period〵_Maybe_it_is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file {0} no longer accessible. Please restore access and try again..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_no_longer_accessible〳Period〵_Please_restore_access {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_file_〳0〵_no_longer_accessible〳Period〵_Please_restore_access", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The folder {0} is no longer accessible. Please restore access and try again..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__The_folder_〳0〵_is_no_longer_accessible〳Period〵_Please_restore {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__The_folder_〳0〵_is_no_longer_accessible〳Period〵_Please_restore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows file paths have a limited length. ATLAS.ti needs more space to temporarily unpack the bundle before importing. Please consider choosing another Import folder..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵_ATLASti_needs {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵_ATLASti_needs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows file paths have a limited length. To export the desired Project, consider saving the file in another location..
        /// 
        ///The chosen path
        ///{0}
        ///is too long..
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵〳Newline〵The_chosen_path〳Newline〵〳0〵〳Newline〵 {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Windows_file_paths_have_a_limited_length〳Period〵〳Newline〵The_chosen_path〳Newline〵〳0〵〳Newline〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Write File Error.
        /// </summary>
        public static global::System.String UiServiceImplementation_Win32WindowWrapper__Write_File_Error {
            get {
                return ResourceManager.GetString("UiServiceImplementation_Win32WindowWrapper__Write_File_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t Undo.
        /// </summary>
        public static global::System.String UndoToolTipConverter__Can〳SglQuotClose〵t_Undo {
            get {
                return ResourceManager.GetString("UndoToolTipConverter__Can〳SglQuotClose〵t_Undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target folder for linked documents not specified.
        /// </summary>
        public static global::System.String UnspecifiedLinkedDocumentsFolder__Target_folder_for_linked_documents_not_specified〳Period〵 {
            get {
                return ResourceManager.GetString("UnspecifiedLinkedDocumentsFolder__Target_folder_for_linked_documents_not_specified〳Period〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to the address of the updates page.
        /// </summary>
        public static global::System.String UpdateChecker__https〳Colon〵_atlasti〳Period〵com_updates {
            get {
                return ResourceManager.GetString("UpdateChecker__https〳Colon〵_atlasti〳Period〵com_updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An update from the current version of ATLAS.ti {0} to the newest version is available. You will be able to review your license terms during the setup..
        /// </summary>
        public static global::System.String UpdateCheckHelper__An_update_from_the_current_version_of_ATLASti_〳0〵 {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__An_update_from_the_current_version_of_ATLASti_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATLAS.ti Update Available.
        /// </summary>
        public static global::System.String UpdateCheckHelper__ATLASti_Update_Available {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__ATLASti_Update_Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not start the ATLAS.ti Updater.
        /// </summary>
        public static global::System.String UpdateCheckHelper__Could_not_start_the_ATLASti_Updater {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Could_not_start_the_ATLASti_Updater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remind me later.
        ///
        ///ATLAS.ti will offer to install available updates when it is opened..
        /// </summary>
        public static global::System.String UpdateCheckHelper__Remind_me_later〳Period〵〳Newline〵ATLASti_will_offer_to_install_available_updates {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Remind_me_later〳Period〵〳Newline〵ATLASti_will_offer_to_install_available_updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Failed.
        /// </summary>
        public static global::System.String UpdateCheckHelper__Update_Failed {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Update_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update to ATLAS.ti {0} (recommended).
        ///
        ///ATLAS.ti will close and start the update process..
        /// </summary>
        public static global::System.String UpdateCheckHelper__Update_to_ATLASti_〳0〵_〳ParenOpen〵recommended〳ParenClose〵〳Newline〵ATLASti_will_close_and_start {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Update_to_ATLASti_〳0〵_〳ParenOpen〵recommended〳ParenClose〵〳Newline〵ATLASti_will_close_and_start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update to ATLAS.ti {0} Available.
        /// </summary>
        public static global::System.String UpdateCheckHelper__Update_to_ATLASti_〳0〵_Available {
            get {
                return ResourceManager.GetString("UpdateCheckHelper__Update_to_ATLASti_〳0〵_Available", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current: {0}, Latest: {1}, Minimum: {2}, Download: {3}.
        /// </summary>
        public static global::System.String UpdateInfo_ComponentInfo__Current〳Colon〵_〳0〵〳Comma〵_Latest〳Colon〵_〳1〵〳Comma〵_Minimum〳Colon〵_〳2〵〳Comma〵_Download〳Colon〵_〳3〵 {
            get {
                return ResourceManager.GetString("UpdateInfo_ComponentInfo__Current〳Colon〵_〳0〵〳Comma〵_Latest〳Colon〵_〳1〵〳Comma〵_Minimum〳Colon〵_〳2〵〳Comma〵_Download〳Colon〵_〳3〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current speed: {0} Mbps.
        /// </summary>
        public static global::System.String UpdaterViewModel_Command__Current_speed〳Colon〵_〳0〵_Mbps {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Current_speed〳Colon〵_〳0〵_Mbps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected time left: {0} seconds.
        /// </summary>
        public static global::System.String UpdaterViewModel_Command__Expected_time_left〳Colon〵_〳0〵_seconds {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Expected_time_left〳Colon〵_〳0〵_seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received: {0} MB.
        /// </summary>
        public static global::System.String UpdaterViewModel_Command__Received〳Colon〵_〳0〵_MB {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Received〳Colon〵_〳0〵_MB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total size: {0} MB.
        /// </summary>
        public static global::System.String UpdaterViewModel_Command__Total_size〳Colon〵_〳0〵_MB {
            get {
                return ResourceManager.GetString("UpdaterViewModel_Command__Total_size〳Colon〵_〳0〵_MB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bright Blue.
        /// </summary>
        public static global::System.String UpdateTwitterDefaultsAction__Bright_Blue {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Bright_Blue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grass Green.
        /// </summary>
        public static global::System.String UpdateTwitterDefaultsAction__Grass_Green {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Grass_Green", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Located.
        /// </summary>
        public static global::System.String UpdateTwitterDefaultsAction__Located {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__Located", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to m.
        /// </summary>
        public static global::System.String UpdateTwitterDefaultsAction__M {
            get {
                return ResourceManager.GetString("UpdateTwitterDefaultsAction__M", resourceCulture);
            }
        }
    }
}
