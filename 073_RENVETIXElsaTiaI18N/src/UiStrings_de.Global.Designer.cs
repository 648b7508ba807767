namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_de {
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string Global__Edit {
            get {
                return ResourceManager.GetString("Global__Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Comment...
        /// </summary>
        public static string Global__Edit_Comment {
            get {
                return ResourceManager.GetString("Global__Edit_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Code...
        /// </summary>
        public static string Global__Edit_Smart_Code {
            get {
                return ResourceManager.GetString("Global__Edit_Smart_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Code Group...
        /// </summary>
        public static string Global__Edit_Smart_Group {
            get {
                return ResourceManager.GetString("Global__Edit_Smart_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Intercoder Mode
        /// </summary>
        public static string Global__Enable_Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Enable_Intercoder_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Refresh and Layout&apos; statistics for this document and its codings and quotations were derived from a complex network: it can take up to several seconds to update..
        /// </summary>
        public static string Global__Enabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and {
            get {
                return ResourceManager.GetString("Global__Enabled_〳Apos〵Refresh_and_Layout〳Apos〵_statistics_for_this_document_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Encloses.
        /// </summary>
        public static string Global__Encloses {
            get {
                return ResourceManager.GetString("Global__Encloses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        public static string Global__End {
            get {
                return ResourceManager.GetString("Global__End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        public static string Global__English {
            get {
                return ResourceManager.GetString("Global__English", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter Password.
        /// </summary>
        public static string Global__Enter_Password {
            get {
                return ResourceManager.GetString("Global__Enter_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the names for the relation type and its inverse&lt;period&gt;.
        /// </summary>
        public static string Global__Enter_the_names_for_the_relation_type〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Enter_the_names_for_the_relation_type〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes.
        /// </summary>
        public static string Global__Entities {
            get {
                return ResourceManager.GetString("Global__Entities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string Global__Entity {
            get {
                return ResourceManager.GetString("Global__Entity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string Global__Error {
            get {
                return ResourceManager.GetString("Global__Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Adding Documents.
        /// </summary>
        public static string Global__Error_Adding_Documents {
            get {
                return ResourceManager.GetString("Global__Error_Adding_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error Creating Geo-Documents.
        /// </summary>
        public static string Global__Error_Creating_Geo_Documents {
            get {
                return ResourceManager.GetString("Global__Error_Creating_Geo_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error importing project.
        /// </summary>
        public static string Global__Error_importing_project {
            get {
                return ResourceManager.GetString("Global__Error_importing_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to European Union.
        /// </summary>
        public static string Global__European_Union {
            get {
                return ResourceManager.GetString("Global__European_Union", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Evernote.
        /// </summary>
        public static string Global__Evernote {
            get {
                return ResourceManager.GetString("Global__Evernote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Codebook File.
        /// </summary>
        public static string Global__Excel_Codebook_File {
            get {
                return ResourceManager.GetString("Global__Excel_Codebook_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Export.
        /// </summary>
        public static string Global__Excel_Export {
            get {
                return ResourceManager.GetString("Global__Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Export Failed.
        /// </summary>
        public static string Global__Excel_Export_Failed {
            get {
                return ResourceManager.GetString("Global__Excel_Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel File (*.xlsx).
        /// </summary>
        public static string Global__Excel_File_〳Asterisk〵〳Period〵xlsx {
            get {
                return ResourceManager.GetString("Global__Excel_File_〳Asterisk〵〳Period〵xlsx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Spreadsheet.
        /// </summary>
        public static string Global__Excel_Spreadsheet {
            get {
                return ResourceManager.GetString("Global__Excel_Spreadsheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exclude.
        /// </summary>
        public static string Global__Exclude {
            get {
                return ResourceManager.GetString("Global__Exclude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string Global__Exit {
            get {
                return ResourceManager.GetString("Global__Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Explore.
        /// </summary>
        public static string Global__Explore {
            get {
                return ResourceManager.GetString("Global__Explore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Explore &amp; Analyze.
        /// </summary>
        public static string Global__Explore_Analyze {
            get {
                return ResourceManager.GetString("Global__Explore_Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export....
        /// </summary>
        public static string Global__Export {
            get {
                return ResourceManager.GetString("Global__Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export {0}.
        /// </summary>
        public static string Global__Export_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Export_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Codes....
        /// </summary>
        public static string Global__Export_Codes {
            get {
                return ResourceManager.GetString("Global__Export_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Codes as Image....
        /// </summary>
        public static string Global__Export_Codes_as_Image {
            get {
                return ResourceManager.GetString("Global__Export_Codes_as_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export codes to an Excel spreadsheet&lt;period&gt;.
        /// </summary>
        public static string Global__Export_codes_to_an_Excel_spreadsheet〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Export_codes_to_an_Excel_spreadsheet〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Error.
        /// </summary>
        public static string Global__Export_Error {
            get {
                return ResourceManager.GetString("Global__Export_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Failed.
        /// </summary>
        public static string Global__Export_Failed {
            get {
                return ResourceManager.GetString("Global__Export_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Graph to PDF….
        /// </summary>
        public static string Global__Export_Graph_to_PDF {
            get {
                return ResourceManager.GetString("Global__Export_Graph_to_PDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to Excel....
        /// </summary>
        public static string Global__Export_to_Excel {
            get {
                return ResourceManager.GetString("Global__Export_to_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Word List....
        /// </summary>
        public static string Global__Export_Word_List {
            get {
                return ResourceManager.GetString("Global__Export_Word_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exported to Excel....
        /// </summary>
        public static string Global__Exported_to_Excel {
            get {
                return ResourceManager.GetString("Global__Exported_to_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exporting the survey&lt;ellipsis&gt;.
        /// </summary>
        public static string Global__Exporting_the_survey〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Exporting_the_survey〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extent.
        /// </summary>
        public static string Global__Extent {
            get {
                return ResourceManager.GetString("Global__Extent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extracting data&lt;ellipsis&gt;.
        /// </summary>
        public static string Global__Extracting_data〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Extracting_data〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to load codebook file.
        /// </summary>
        public static string Global__Failed_to_load_codebook_file {
            get {
                return ResourceManager.GetString("Global__Failed_to_load_codebook_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Set Global Document Filter.
        /// </summary>
        public static string Global__Failed_to_Set_Global_Document_Filter {
            get {
                return ResourceManager.GetString("Global__Failed_to_Set_Global_Document_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to write the project bundle.
        /// </summary>
        public static string Global__Failed_to_write_the_project_bundle {
            get {
                return ResourceManager.GetString("Global__Failed_to_write_the_project_bundle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        public static string Global__File {
            get {
                return ResourceManager.GetString("Global__File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string Global__Filter {
            get {
                return ResourceManager.GetString("Global__Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter codes in group {Item}.
        /// </summary>
        public static string Global__Filter_codes_in_group_Item {
            get {
                return ResourceManager.GetString("Global__Filter_codes_in_group_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter codes in {Operator} all {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_codes_in_Operator_all_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_codes_in_Operator_all_Operator_of_the_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter codes in {Operator} any {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_codes_in_Operator_any_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_codes_in_Operator_any_Operator_of_the_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter documents in group {Item}.
        /// </summary>
        public static string Global__Filter_documents_in_group_Item {
            get {
                return ResourceManager.GetString("Global__Filter_documents_in_group_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter documents in {Operator} all {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_documents_in_Operator_all_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_documents_in_Operator_all_Operator_of_the_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter documents in {Operator} any {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_documents_in_Operator_any_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_documents_in_Operator_any_Operator_of_the_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter memos in group {Item}.
        /// </summary>
        public static string Global__Filter_memos_in_group_Item {
            get {
                return ResourceManager.GetString("Global__Filter_memos_in_group_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter memos in {Operator} all {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_memos_in_Operator_all_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_memos_in_Operator_all_Operator_of_the_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter memos in {Operator} any {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_memos_in_Operator_any_Operator_of_the_groups {
            get {
                return ResourceManager.GetString("Global__Filter_memos_in_Operator_any_Operator_of_the_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter quotations coded with {Item}.
        /// </summary>
        public static string Global__Filter_quotations_coded_with_Item {
            get {
                return ResourceManager.GetString("Global__Filter_quotations_coded_with_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter quotations coded with {Operator} all {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_quotations_coded_with_Operator_all_Operator_of_the {
            get {
                return ResourceManager.GetString("Global__Filter_quotations_coded_with_Operator_all_Operator_of_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter quotations coded with {Operator} any {Operator} of the groups.
        /// </summary>
        public static string Global__Filter_quotations_coded_with_Operator_any_Operator_of_the {
            get {
                return ResourceManager.GetString("Global__Filter_quotations_coded_with_Operator_any_Operator_of_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finalizing Project.
        /// </summary>
        public static string Global__Finalizing_Project {
            get {
                return ResourceManager.GetString("Global__Finalizing_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find.
        /// </summary>
        public static string Global__Find {
            get {
                return ResourceManager.GetString("Global__Find", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find [menu].
        /// </summary>
        public static string Global__Find_〳BracketOpen〵menu〳BracketClose〵 {
            get {
                return ResourceManager.GetString("Global__Find_〳BracketOpen〵menu〳BracketClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find all inflected forms:.
        /// </summary>
        public static string Global__Find_all_inflected_forms〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Find_all_inflected_forms〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find Redundant Codings.
        /// </summary>
        public static string Global__Find_Redundant_Codings {
            get {
                return ResourceManager.GetString("Global__Find_Redundant_Codings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fit Content.
        /// </summary>
        public static string Global__Fit_Content {
            get {
                return ResourceManager.GetString("Global__Fit_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fit to Window.
        /// </summary>
        public static string Global__Fit_to_Window {
            get {
                return ResourceManager.GetString("Global__Fit_to_Window", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fleiss&apos;_K.
        /// </summary>
        public static string Global__Fleiss〳SglQuotClose〵_K {
            get {
                return ResourceManager.GetString("Global__Fleiss〳SglQuotClose〵_K", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Float.
        /// </summary>
        public static string Global__Float {
            get {
                return ResourceManager.GetString("Global__Float", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Focus Group Coding.
        /// </summary>
        public static string Global__Focus_Group_Coding {
            get {
                return ResourceManager.GetString("Global__Focus_Group_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder.
        /// </summary>
        public static string Global__Folder {
            get {
                return ResourceManager.GetString("Global__Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder protected.
        /// </summary>
        public static string Global__Folder_Protected {
            get {
                return ResourceManager.GetString("Global__Folder_Protected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folders.
        /// </summary>
        public static string Global__Folders {
            get {
                return ResourceManager.GetString("Global__Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Follows.
        /// </summary>
        public static string Global__Follows {
            get {
                return ResourceManager.GetString("Global__Follows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font.
        /// </summary>
        public static string Global__Font {
            get {
                return ResourceManager.GetString("Global__Font", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font Color.
        /// </summary>
        public static string Global__Font_Color {
            get {
                return ResourceManager.GetString("Global__Font_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font Size.
        /// </summary>
        public static string Global__Font_Size {
            get {
                return ResourceManager.GetString("Global__Font_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For more information&lt;comma&gt; see the latest &quot;What is New Guide&quot; in the ATLAS.ti help.
        ///
        ///ATLAS.ti 26.3.0 (Awareness) Released: 3 March 2026.
        /// </summary>
        public static string Global__For_more_information〳Comma〵_see_the_latest {
            get {
                return ResourceManager.GetString("Global__For_more_information〳Comma〵_see_the_latest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Formal Property.
        /// </summary>
        public static string Global__Formal_Property {
            get {
                return ResourceManager.GetString("Global__Formal_Property", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format the selected text in bold&lt;period&gt;.
        /// </summary>
        public static string Global__Format_the_selected_text_in_bold〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Format_the_selected_text_in_bold〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Freeze First Column.
        /// </summary>
        public static string Global__Freeze_First_Column {
            get {
                return ResourceManager.GetString("Global__Freeze_First_Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to French.
        /// </summary>
        public static string Global__French {
            get {
                return ResourceManager.GetString("Global__French", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From File.
        /// </summary>
        public static string Global__From_File {
            get {
                return ResourceManager.GetString("Global__From_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Content.
        /// </summary>
        public static string Global__Full_Content {
            get {
                return ResourceManager.GetString("Global__Full_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to G.
        /// </summary>
        public static string Global__G {
            get {
                return ResourceManager.GetString("Global__G", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to German.
        /// </summary>
        public static string Global__German {
            get {
                return ResourceManager.GetString("Global__German", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Code Filter.
        /// </summary>
        public static string Global__Global_Code_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Code_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Code Filter Not Possible.
        /// </summary>
        public static string Global__Global_Code_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Code_Filter_Not_Possible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Document Filter.
        /// </summary>
        public static string Global__Global_Document_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Document_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Document Filter Not Possible.
        /// </summary>
        public static string Global__Global_Document_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Document_Filter_Not_Possible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Filter.
        /// </summary>
        public static string Global__Global_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Memo Filter.
        /// </summary>
        public static string Global__Global_Memo_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Memo_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Memo Filter Not Possible.
        /// </summary>
        public static string Global__Global_Memo_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Memo_Filter_Not_Possible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Network Filter.
        /// </summary>
        public static string Global__Global_Network_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Network_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Network Filter Cleared.
        /// </summary>
        public static string Global__Global_Network_Filter_Cleared {
            get {
                return ResourceManager.GetString("Global__Global_Network_Filter_Cleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Network Filter Not Possible.
        /// </summary>
        public static string Global__Global_Network_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Network_Filter_Not_Possible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Quotation Filter.
        /// </summary>
        public static string Global__Global_Quotation_Filter {
            get {
                return ResourceManager.GetString("Global__Global_Quotation_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global Quotation Filter Not Possible.
        /// </summary>
        public static string Global__Global_Quotation_Filter_Not_Possible {
            get {
                return ResourceManager.GetString("Global__Global_Quotation_Filter_Not_Possible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go List.
        /// </summary>
        public static string Global__Go_List {
            get {
                return ResourceManager.GetString("Global__Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google Drive.
        /// </summary>
        public static string Global__Google_Drive {
            get {
                return ResourceManager.GetString("Global__Google_Drive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grounded.
        /// </summary>
        public static string Global__Grounded {
            get {
                return ResourceManager.GetString("Global__Grounded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grounded: {0}.
        /// </summary>
        public static string Global__Grounded〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Grounded〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groundedness of a code (number of quotations coded by the code).
        /// </summary>
        public static string Global__Groundedness_of_a_code_〳ParenOpen〵number_of_quotations_coded_by {
            get {
                return ResourceManager.GetString("Global__Groundedness_of_a_code_〳ParenOpen〵number_of_quotations_coded_by", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Added.
        /// </summary>
        public static string Global__Group_Added {
            get {
                return ResourceManager.GetString("Global__Group_Added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group by Codes.
        /// </summary>
        public static string Global__Group_by_Codes {
            get {
                return ResourceManager.GetString("Global__Group_by_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group not Deleted.
        /// </summary>
        public static string Global__Group_not_Deleted {
            get {
                return ResourceManager.GetString("Global__Group_not_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grouping.
        /// </summary>
        public static string Global__Grouping {
            get {
                return ResourceManager.GetString("Global__Grouping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        public static string Global__Groups {
            get {
                return ResourceManager.GetString("Global__Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groups not Deleted.
        /// </summary>
        public static string Global__Groups_not_Deleted {
            get {
                return ResourceManager.GetString("Global__Groups_not_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Having trouble accessing your account&lt;question&gt;.
        /// </summary>
        public static string Global__Having_trouble_accessing_your_account〳Question〵 {
            get {
                return ResourceManager.GetString("Global__Having_trouble_accessing_your_account〳Question〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hello {username}&lt;exclamation&gt;. I&apos;m a conversational AI designed to let you interact with your work in ATLAS.ti by simply having a conversation. You can ask questions&lt;comma&gt; get insights&lt;comma&gt; and even let me analyze your project for you. I&apos;m just getting started.
        ///
        ///Note: This experimental sidebar is different from the chat panel that appears when you click togle the &quot;AI&quot; — which is for your own api key access.
        ///
        ///.
        /// </summary>
        public static string Global__Hello_〳username〵〳Exclamation〵_I〳SglQuotClose〵m_a_conversational_AI_designed_to_let {
            get {
                return ResourceManager.GetString("Global__Hello_〳username〵〳Exclamation〵_I〳SglQuotClose〵m_a_conversational_AI_designed_to_let", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Help.
        /// </summary>
        public static string Global__Help {
            get {
                return ResourceManager.GetString("Global__Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hermeneutic Units.
        /// </summary>
        public static string Global__Hermeneutic_Units {
            get {
                return ResourceManager.GetString("Global__Hermeneutic_Units", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hidden:.
        /// </summary>
        public static string Global__Hidden〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Hidden〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holsti Index.
        /// </summary>
        public static string Global__Holsti_Index {
            get {
                return ResourceManager.GetString("Global__Holsti_Index", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holsti Index: {0}.
        /// </summary>
        public static string Global__Holsti_Index〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Holsti_Index〳Colon〵_〳0〳Colon〵P1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holsti: {0}.
        /// </summary>
        public static string Global__Holsti〳Colon〵_〳0〳Colon〵P1〵 {
            get {
                return ResourceManager.GetString("Global__Holsti〳Colon〵_〳0〳Colon〵P1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string Global__Home {
            get {
                return ResourceManager.GetString("Global__Home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlink.
        /// </summary>
        public static string Global__Hyperlink {
            get {
                return ResourceManager.GetString("Global__Hyperlink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlink Relations.
        /// </summary>
        public static string Global__Hyperlink_Relations {
            get {
                return ResourceManager.GetString("Global__Hyperlink_Relations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlink Relations Excel Export.
        /// </summary>
        public static string Global__Hyperlink_Relations_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Hyperlink_Relations_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlink Target.
        /// </summary>
        public static string Global__Hyperlink_Target {
            get {
                return ResourceManager.GetString("Global__Hyperlink_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlinks.
        /// </summary>
        public static string Global__Hyperlinks {
            get {
                return ResourceManager.GetString("Global__Hyperlinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyperlinks Excel Export.
        /// </summary>
        public static string Global__Hyperlinks_Excel_Export {
            get {
                return ResourceManager.GetString("Global__Hyperlinks_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hyphens.
        /// </summary>
        public static string Global__Hyphens {
            get {
                return ResourceManager.GetString("Global__Hyphens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        public static string Global__ID {
            get {
                return ResourceManager.GetString("Global__ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification.
        /// </summary>
        public static string Global__Identification {
            get {
                return ResourceManager.GetString("Global__Identification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identification (Agreement).
        /// </summary>
        public static string Global__Identification_〳ParenOpen〵Agreement〳ParenClose〵 {
            get {
                return ResourceManager.GetString("Global__Identification_〳ParenOpen〵Agreement〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignore Case.
        /// </summary>
        public static string Global__Ignore_Case {
            get {
                return ResourceManager.GetString("Global__Ignore_Case", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignored.
        /// </summary>
        public static string Global__Ignored {
            get {
                return ResourceManager.GetString("Global__Ignored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        public static string Global__Image {
            get {
                return ResourceManager.GetString("Global__Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        public static string Global__Import {
            get {
                return ResourceManager.GetString("Global__Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import a codebook from an Excel spreadsheet&lt;period&gt;.
        /// </summary>
        public static string Global__Import_a_codebook_from_an_Excel_spreadsheet〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Import_a_codebook_from_an_Excel_spreadsheet〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Error.
        /// </summary>
        public static string Global__Import_Error {
            get {
                return ResourceManager.GetString("Global__Import_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import / Export.
        /// </summary>
        public static string Global__Import_Export {
            get {
                return ResourceManager.GetString("Global__Import_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Project.
        /// </summary>
        public static string Global__Import_Project {
            get {
                return ResourceManager.GetString("Global__Import_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Transcript.
        /// </summary>
        public static string Global__Import_Transcript {
            get {
                return ResourceManager.GetString("Global__Import_Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Documents&lt;ellipsis&gt;.
        /// </summary>
        public static string Global__Importing_Documents〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Importing_Documents〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Project.
        /// </summary>
        public static string Global__Importing_Project {
            get {
                return ResourceManager.GetString("Global__Importing_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Transcript.
        /// </summary>
        public static string Global__Importing_Transcript {
            get {
                return ResourceManager.GetString("Global__Importing_Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing Transcript&lt;ellipsis&gt;.
        /// </summary>
        public static string Global__Importing_Transcript〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Importing_Transcript〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in.
        /// </summary>
        public static string Global__in {
            get {
                return ResourceManager.GetString("Global__in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Vivo Coding.
        /// </summary>
        public static string Global__In_Vivo_Coding {
            get {
                return ResourceManager.GetString("Global__In_Vivo_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect password.
        /// </summary>
        public static string Global__Incorrect_password {
            get {
                return ResourceManager.GetString("Global__Incorrect_password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increase Indent.
        /// </summary>
        public static string Global__Increase_Indent {
            get {
                return ResourceManager.GetString("Global__Increase_Indent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Infer base forms.
        /// </summary>
        public static string Global__Infer_base_forms {
            get {
                return ResourceManager.GetString("Global__Infer_base_forms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Info.
        /// </summary>
        public static string Global__Info {
            get {
                return ResourceManager.GetString("Global__Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert.
        /// </summary>
        public static string Global__Insert {
            get {
                return ResourceManager.GetString("Global__Insert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert Date Time.
        /// </summary>
        public static string Global__Insert_Date_Time {
            get {
                return ResourceManager.GetString("Global__Insert_Date_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert images from your computer or from other computers.
        /// </summary>
        public static string Global__Insert_images_from_your_computer_or_from_other_computers {
            get {
                return ResourceManager.GetString("Global__Insert_images_from_your_computer_or_from_other_computers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserting the selected code group would result in a circular membership. Please select another code group..
        /// </summary>
        public static string Global__Inserting_the_selected_code_group_would_result_in_a {
            get {
                return ResourceManager.GetString("Global__Inserting_the_selected_code_group_would_result_in_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserting the selected code would result in a circular membership. Please select another code..
        /// </summary>
        public static string Global__Inserting_the_selected_code_would_result_in_a_circular {
            get {
                return ResourceManager.GetString("Global__Inserting_the_selected_code_would_result_in_a_circular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inserting the selected group would result in a circular membership. Please select another group..
        /// </summary>
        public static string Global__Inserting_the_selected_group_would_result_in_a_circular {
            get {
                return ResourceManager.GetString("Global__Inserting_the_selected_group_would_result_in_a_circular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intercoder Agreement.
        /// </summary>
        public static string Global__Intercoder_Agreement {
            get {
                return ResourceManager.GetString("Global__Intercoder_Agreement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intercoder Agreement for Project&lt;colon&gt;.
        /// </summary>
        public static string Global__Intercoder_Agreement_for_Project〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Intercoder_Agreement_for_Project〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intercoder Mode.
        /// </summary>
        public static string Global__Intercoder_Mode {
            get {
                return ResourceManager.GetString("Global__Intercoder_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intercoder Result.
        /// </summary>
        public static string Global__Intercoder_Result {
            get {
                return ResourceManager.GetString("Global__Intercoder_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid bundle path.
        /// </summary>
        public static string Global__Invalid_bundle_path {
            get {
                return ResourceManager.GetString("Global__Invalid_bundle_path", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Invitation Link.
        /// </summary>
        public static string Global__Invalid_Invitation_Link {
            get {
                return ResourceManager.GetString("Global__Invalid_Invitation_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid License.
        /// </summary>
        public static string Global__Invalid_License {
            get {
                return ResourceManager.GetString("Global__Invalid_License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Operation.
        /// </summary>
        public static string Global__Invalid_Operation {
            get {
                return ResourceManager.GetString("Global__Invalid_Operation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid shortcut.
        /// </summary>
        public static string Global__Invalid_shortcut {
            get {
                return ResourceManager.GetString("Global__Invalid_shortcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is greater than.
        /// </summary>
        public static string Global__is_greater_than {
            get {
                return ResourceManager.GetString("Global__is_greater_than", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is invalid.
        /// </summary>
        public static string Global__is_invalid {
            get {
                return ResourceManager.GetString("Global__is_invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is less than.
        /// </summary>
        public static string Global__is_less_than {
            get {
                return ResourceManager.GetString("Global__is_less_than", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not allowed to add a code name.
        /// </summary>
        public static string Global__It_is_not_allowed_to_add_a_code_name {
            get {
                return ResourceManager.GetString("Global__It_is_not_allowed_to_add_a_code_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not allowed to choose a name &quot;{0}&quot;.
        /// </summary>
        public static string Global__It_is_not_allowed_to_choose_a_name_〳0〵 {
            get {
                return ResourceManager.GetString("Global__It_is_not_allowed_to_choose_a_name_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italic.
        /// </summary>
        public static string Global__Italic {
            get {
                return ResourceManager.GetString("Global__Italic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Italicize the selected text&lt;period&gt;.
        /// </summary>
        public static string Global__Italicize_the_selected_text〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Italicize_the_selected_text〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Justify.
        /// </summary>
        public static string Global__Justify {
            get {
                return ResourceManager.GetString("Global__Justify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Krippendorff&apos;s Alpha.
        /// </summary>
        public static string Global__Krippendorff〳SglQuotClose〵s_Alpha {
            get {
                return ResourceManager.GetString("Global__Krippendorff〳SglQuotClose〵s_Alpha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Krippendorff&apos;s c-Alpha-binary.
        /// </summary>
        public static string Global__Krippendorff〳SglQuotClose〵s_c〳Hyphen〵Alpha〳Hyphen〵binary {
            get {
                return ResourceManager.GetString("Global__Krippendorff〳SglQuotClose〵s_c〳Hyphen〵Alpha〳Hyphen〵binary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Krippendorff&apos;s Cu-Alpha-cu-Alpha.
        /// </summary>
        public static string Global__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵Alpha_cu〳Hyphen〵Alpha {
            get {
                return ResourceManager.GetString("Global__Krippendorff〳SglQuotClose〵s_Cu〳Hyphen〵Alpha_cu〳Hyphen〵Alpha", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Large Preview.
        /// </summary>
        public static string Global__Large_Preview {
            get {
                return ResourceManager.GetString("Global__Large_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lat  {0}&lt;comma&gt; Lon  {1}.
        /// </summary>
        public static string Global__Lat〳U2009〵〳0〵_〳Comma〵_Lon〳U2009〵〳1〵 {
            get {
                return ResourceManager.GetString("Global__Lat〳U2009〵〳0〵_〳Comma〵_Lon〳U2009〵〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch new project after saving&lt;period&gt;.
        /// </summary>
        public static string Global__Launch_new_project_after_saving〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Launch_new_project_after_saving〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layout.
        /// </summary>
        public static string Global__Layout {
            get {
                return ResourceManager.GetString("Global__Layout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about coding data.
        /// </summary>
        public static string Global__Learn_more_about_coding_data {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_coding_data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about documents.
        /// </summary>
        public static string Global__Learn_more_about_documents {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about groups.
        /// </summary>
        public static string Global__Learn_more_about_groups {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about memos.
        /// </summary>
        public static string Global__Learn_more_about_memos {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about networks.
        /// </summary>
        public static string Global__Learn_more_about_networks {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_networks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about quotations.
        /// </summary>
        public static string Global__Learn_more_about_quotations {
            get {
                return ResourceManager.GetString("Global__Learn_more_about_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        public static string Global__Left {
            get {
                return ResourceManager.GetString("Global__Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length.
        /// </summary>
        public static string Global__Length {
            get {
                return ResourceManager.GetString("Global__Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Style.
        /// </summary>
        public static string Global__Line_Style {
            get {
                return ResourceManager.GetString("Global__Line_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link.
        /// </summary>
        public static string Global__Link {
            get {
                return ResourceManager.GetString("Global__Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Color Mode.
        /// </summary>
        public static string Global__Link_Color_Mode {
            get {
                return ResourceManager.GetString("Global__Link_Color_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link is Cut.
        /// </summary>
        public static string Global__Link_is_Cut {
            get {
                return ResourceManager.GetString("Global__Link_is_Cut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Manager.
        /// </summary>
        public static string Global__Link_Manager {
            get {
                return ResourceManager.GetString("Global__Link_Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Memo...
        /// </summary>
        public static string Global__Link_Memo〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Link_Memo〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link quotations with new relation type...
        /// </summary>
        public static string Global__Link_Quotations_with_New_Relation_Type {
            get {
                return ResourceManager.GetString("Global__Link_Quotations_with_New_Relation_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Source.
        /// </summary>
        public static string Global__Link_Source {
            get {
                return ResourceManager.GetString("Global__Link_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Target.
        /// </summary>
        public static string Global__Link_Target {
            get {
                return ResourceManager.GetString("Global__Link_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Audio/Video.
        /// </summary>
        public static string Global__Linked_Audio_Video {
            get {
                return ResourceManager.GetString("Global__Linked_Audio_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Code Level.
        /// </summary>
        public static string Global__Linked_Code_Level {
            get {
                return ResourceManager.GetString("Global__Linked_Code_Level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Codes.
        /// </summary>
        public static string Global__Linked_Codes {
            get {
                return ResourceManager.GetString("Global__Linked_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked Quotations.
        /// </summary>
        public static string Global__Linked_Quotations {
            get {
                return ResourceManager.GetString("Global__Linked_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links.
        /// </summary>
        public static string Global__Links {
            get {
                return ResourceManager.GetString("Global__Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List.
        /// </summary>
        public static string Global__List {
            get {
                return ResourceManager.GetString("Global__List", resourceCulture);
            }
        }
    }
}
