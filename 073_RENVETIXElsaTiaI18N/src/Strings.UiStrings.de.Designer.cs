namespace RENVETIX.ElsaTia.I18N
{
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class UiStrings_de {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Search Users ähnelt.
        /// </summary>
        public static string Global__Search_Users {
            get {
                return ResourceManager.GetString("Global__Search_Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Second Level ähnelt.
        /// </summary>
        public static string Global__Second_Level {
            get {
                return ResourceManager.GetString("Global__Second_Level", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a code to show its comment ähnelt.
        /// </summary>
        public static string Global__Select_a_code_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_code_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a document to show its comment ähnelt.
        /// </summary>
        public static string Global__Select_a_document_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_document_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a folder ähnelt.
        /// </summary>
        public static string Global__Select_a_folder {
            get {
                return ResourceManager.GetString("Global__Select_a_folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a memo to show its comment ähnelt.
        /// </summary>
        public static string Global__Select_a_memo_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_memo_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a network view to show its comment ähnelt.
        /// </summary>
        public static string Global__Select_a_network_view_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_network_view_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select a quotation to show its comment ähnelt.
        /// </summary>
        public static string Global__Select_a_quotation_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_a_quotation_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select All ähnelt.
        /// </summary>
        public static string Global__Select_All {
            get {
                return ResourceManager.GetString("Global__Select_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select all ähnelt.
        /// </summary>
        public static string Global__Select_all_1 {
            get {
                return ResourceManager.GetString("Global__Select_all_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select an item on the left ähnelt.
        /// </summary>
        public static string Global__Select_an_item_on_the_left〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Select_an_item_on_the_left〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select an item to show its comment ähnelt.
        /// </summary>
        public static string Global__Select_an_item_to_show_its_comment {
            get {
                return ResourceManager.GetString("Global__Select_an_item_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select Merge Target ähnelt.
        /// </summary>
        public static string Global__Select_Merge_Target {
            get {
                return ResourceManager.GetString("Global__Select_Merge_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select the categories you want the algorithm to look at ähnelt.
        /// </summary>
        public static string Global__Select_the_categories_you_want_the_algorithm_to_look {
            get {
                return ResourceManager.GetString("Global__Select_the_categories_you_want_the_algorithm_to_look", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Select Transcript File ähnelt.
        /// </summary>
        public static string Global__Select_Transcript_File {
            get {
                return ResourceManager.GetString("Global__Select_Transcript_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The following codes do not have unique names ähnelt.
        /// </summary>
        public static string Global__Selected_Codes_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Codes_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The following documents do not have unique names ähnelt.
        /// </summary>
        public static string Global__Selected_Documents_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Documents_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The following memos do not have unique names ähnelt.
        /// </summary>
        public static string Global__Selected_Memos_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Memos_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The following networks do not have unique names ähnelt.
        /// </summary>
        public static string Global__Selected_Networks_Duplicated {
            get {
                return ResourceManager.GetString("Global__Selected_Networks_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Semantic Domain ähnelt.
        /// </summary>
        public static string Global__Semantic_Domain {
            get {
                return ResourceManager.GetString("Global__Semantic_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Semantic Domain Identification ähnelt.
        /// </summary>
        public static string Global__Semantic_Domain_Identification {
            get {
                return ResourceManager.GetString("Global__Semantic_Domain_Identification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Semantic Domain: ähnelt.
        /// </summary>
        public static string Global__Semantic_Domain〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Semantic_Domain〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Semantic Domains ähnelt.
        /// </summary>
        public static string Global__Semantic_Domains {
            get {
                return ResourceManager.GetString("Global__Semantic_Domains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Send ähnelt.
        /// </summary>
        public static string Global__Send {
            get {
                return ResourceManager.GetString("Global__Send", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Send Anonymous Usage Data to ATLAS.ti ähnelt.
        /// </summary>
        public static string Global__Send_Anonymous_Usage_Data_to_ATLASti {
            get {
                return ResourceManager.GetString("Global__Send_Anonymous_Usage_Data_to_ATLASti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Send Usage Data to ATLAS.ti ähnelt.
        /// </summary>
        public static string Global__Send_Usage_Data_to_ATLASti {
            get {
                return ResourceManager.GetString("Global__Send_Usage_Data_to_ATLASti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sentiment ähnelt.
        /// </summary>
        public static string Global__Sentiment {
            get {
                return ResourceManager.GetString("Global__Sentiment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Code Color… ähnelt.
        /// </summary>
        public static string Global__Set_Code_Color〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Set_Code_Color〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Column Size ähnelt.
        /// </summary>
        public static string Global__Set_Column_Size {
            get {
                return ResourceManager.GetString("Global__Set_Column_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Comment… ähnelt.
        /// </summary>
        public static string Global__Set_Comment〳Ellipsis〵 {
            get {
                return ResourceManager.GetString("Global__Set_Comment〳Ellipsis〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Global Filter ähnelt.
        /// </summary>
        public static string Global__Set_Global_Filter {
            get {
                return ResourceManager.GetString("Global__Set_Global_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Memo Type ähnelt.
        /// </summary>
        public static string Global__Set_Memo_Type {
            get {
                return ResourceManager.GetString("Global__Set_Memo_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Password ähnelt.
        /// </summary>
        public static string Global__Set_Password {
            get {
                return ResourceManager.GetString("Global__Set_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Project Password ähnelt.
        /// </summary>
        public static string Global__Set_Project_Password {
            get {
                return ResourceManager.GetString("Global__Set_Project_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Set Type ähnelt.
        /// </summary>
        public static string Global__Set_Type {
            get {
                return ResourceManager.GetString("Global__Set_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Setting Global Document Filter ähnelt.
        /// </summary>
        public static string Global__Setting_Global_Document_Filter {
            get {
                return ResourceManager.GetString("Global__Setting_Global_Document_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show “non-free” codes ähnelt.
        /// </summary>
        public static string Global__Show_〳QuotOpen〵non〳Hyphen〵free〳QuotClose〵_codes {
            get {
                return ResourceManager.GetString("Global__Show_〳QuotOpen〵non〳Hyphen〵free〳QuotClose〵_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show abstract codes ähnelt.
        /// </summary>
        public static string Global__Show_abstract_codes {
            get {
                return ResourceManager.GetString("Global__Show_abstract_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show All ähnelt.
        /// </summary>
        public static string Global__Show_All {
            get {
                return ResourceManager.GetString("Global__Show_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Annotations ähnelt.
        /// </summary>
        public static string Global__Show_Annotations {
            get {
                return ResourceManager.GetString("Global__Show_Annotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Code〳Hyphen〵Document Connections ähnelt.
        /// </summary>
        public static string Global__Show_Code〳Hyphen〵Document_Connections {
            get {
                return ResourceManager.GetString("Global__Show_Code〳Hyphen〵Document_Connections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Codes ähnelt.
        /// </summary>
        public static string Global__Show_Codes {
            get {
                return ResourceManager.GetString("Global__Show_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show codes in &quot;{0}&quot; of the groups: ähnelt.
        /// </summary>
        public static string Global__Show_codes_in_〳0〵_of_the_groups〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Show_codes_in_〳0〵_of_the_groups〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show codes of the group: ähnelt.
        /// </summary>
        public static string Global__Show_codes_of_the_group〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Show_codes_of_the_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show codes with a defined color ähnelt.
        /// </summary>
        public static string Global__Show_codes_with_a_defined_color {
            get {
                return ResourceManager.GetString("Global__Show_codes_with_a_defined_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show codes without a defined color ähnelt.
        /// </summary>
        public static string Global__Show_codes_without_a_defined_color {
            get {
                return ResourceManager.GetString("Global__Show_codes_without_a_defined_color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Coding Statistics ähnelt.
        /// </summary>
        public static string Global__Show_Coding_Statistics {
            get {
                return ResourceManager.GetString("Global__Show_Coding_Statistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Comment ähnelt.
        /// </summary>
        public static string Global__Show_Comment {
            get {
                return ResourceManager.GetString("Global__Show_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Details ähnelt.
        /// </summary>
        public static string Global__Show_Details {
            get {
                return ResourceManager.GetString("Global__Show_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Document Details ähnelt.
        /// </summary>
        public static string Global__Show_Document_Details {
            get {
                return ResourceManager.GetString("Global__Show_Document_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities created or modified by “{0}” ähnelt.
        /// </summary>
        public static string Global__Show_entities_created_or_modified_by_Item {
            get {
                return ResourceManager.GetString("Global__Show_entities_created_or_modified_by_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities created or modified today ähnelt.
        /// </summary>
        public static string Global__Show_entities_created_or_modified_today {
            get {
                return ResourceManager.GetString("Global__Show_entities_created_or_modified_today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities modified this week ähnelt.
        /// </summary>
        public static string Global__Show_entities_modified_this_week {
            get {
                return ResourceManager.GetString("Global__Show_entities_modified_this_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities not created or modified by “{0}” ähnelt.
        /// </summary>
        public static string Global__Show_entities_not_created_or_modified_by_Item {
            get {
                return ResourceManager.GetString("Global__Show_entities_not_created_or_modified_by_Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities not created or modified today ähnelt.
        /// </summary>
        public static string Global__Show_entities_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("Global__Show_entities_not_created_or_modified_today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities not modified this week ähnelt.
        /// </summary>
        public static string Global__Show_entities_not_modified_this_week {
            get {
                return ResourceManager.GetString("Global__Show_entities_not_modified_this_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities with comments ähnelt.
        /// </summary>
        public static string Global__Show_entities_with_comments {
            get {
                return ResourceManager.GetString("Global__Show_entities_with_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show entities without comments ähnelt.
        /// </summary>
        public static string Global__Show_entities_without_comments {
            get {
                return ResourceManager.GetString("Global__Show_entities_without_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show free codes ähnelt.
        /// </summary>
        public static string Global__Show_free_codes {
            get {
                return ResourceManager.GetString("Global__Show_free_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Icons ähnelt.
        /// </summary>
        public static string Global__Show_Icons {
            get {
                return ResourceManager.GetString("Global__Show_Icons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show in Manager ähnelt.
        /// </summary>
        public static string Global__Show_in_Manager {
            get {
                return ResourceManager.GetString("Global__Show_in_Manager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show in Network ähnelt.
        /// </summary>
        public static string Global__Show_in_Network {
            get {
                return ResourceManager.GetString("Global__Show_in_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Lists ähnelt.
        /// </summary>
        public static string Global__Show_Lists {
            get {
                return ResourceManager.GetString("Global__Show_Lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Margin ähnelt.
        /// </summary>
        public static string Global__Show_Margin {
            get {
                return ResourceManager.GetString("Global__Show_Margin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show non〳Hyphen〵abstract codes ähnelt.
        /// </summary>
        public static string Global__Show_non〳Hyphen〵abstract_codes {
            get {
                return ResourceManager.GetString("Global__Show_non〳Hyphen〵abstract_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show non〳Hyphen〵smart codes ähnelt.
        /// </summary>
        public static string Global__Show_non〳Hyphen〵smart_codes {
            get {
                return ResourceManager.GetString("Global__Show_non〳Hyphen〵smart_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Paragraph Numbers ähnelt.
        /// </summary>
        public static string Global__Show_Paragraph_Numbers {
            get {
                return ResourceManager.GetString("Global__Show_Paragraph_Numbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Quotations ähnelt.
        /// </summary>
        public static string Global__Show_Quotations {
            get {
                return ResourceManager.GetString("Global__Show_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Results ähnelt.
        /// </summary>
        public static string Global__Show_Results {
            get {
                return ResourceManager.GetString("Global__Show_Results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show smart codes ähnelt.
        /// </summary>
        public static string Global__Show_smart_codes {
            get {
                return ResourceManager.GetString("Global__Show_smart_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show User ähnelt.
        /// </summary>
        public static string Global__Show_User {
            get {
                return ResourceManager.GetString("Global__Show_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show Users&apos; Codings ähnelt.
        /// </summary>
        public static string Global__Show_Users〳SglQuotClose〵_Codings {
            get {
                return ResourceManager.GetString("Global__Show_Users〳SglQuotClose〵_Codings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Simple Percent Agreement ähnelt.
        /// </summary>
        public static string Global__Simple_Percent_Agreement {
            get {
                return ResourceManager.GetString("Global__Simple_Percent_Agreement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Single Line ähnelt.
        /// </summary>
        public static string Global__Single_Line {
            get {
                return ResourceManager.GetString("Global__Single_Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Single〳Hyphen〵Answer Question ähnelt.
        /// </summary>
        public static string Global__Single〳Hyphen〵Answer_Question {
            get {
                return ResourceManager.GetString("Global__Single〳Hyphen〵Answer_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Single〳Hyphen〵Character Words ähnelt.
        /// </summary>
        public static string Global__Single〳Hyphen〵Character_Words {
            get {
                return ResourceManager.GetString("Global__Single〳Hyphen〵Character_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Size ähnelt.
        /// </summary>
        public static string Global__Size {
            get {
                return ResourceManager.GetString("Global__Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skip version {0}{NEWLINE}We won&apos;t remind you again until ähnelt.
        /// </summary>
        public static string Global__Skip_version_〳0〵_nWe_won〳SglQuotClose〵t_remind_you_again_until {
            get {
                return ResourceManager.GetString("Global__Skip_version_〳0〵_nWe_won〳SglQuotClose〵t_remind_you_again_until", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Small Preview ähnelt.
        /// </summary>
        public static string Global__Small_Preview {
            get {
                return ResourceManager.GetString("Global__Small_Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smart Codes ähnelt.
        /// </summary>
        public static string Global__Smart_Codes {
            get {
                return ResourceManager.GetString("Global__Smart_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Smartness ähnelt.
        /// </summary>
        public static string Global__Smartness {
            get {
                return ResourceManager.GetString("Global__Smartness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Snapshot ähnelt.
        /// </summary>
        public static string Global__Snapshot {
            get {
                return ResourceManager.GetString("Global__Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Social Network Comments Import ähnelt.
        /// </summary>
        public static string Global__Social_Network_Comments_Import {
            get {
                return ResourceManager.GetString("Global__Social_Network_Comments_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Solid ähnelt.
        /// </summary>
        public static string Global__Solid {
            get {
                return ResourceManager.GetString("Global__Solid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Source ähnelt.
        /// </summary>
        public static string Global__Source {
            get {
                return ResourceManager.GetString("Global__Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spanish ähnelt.
        /// </summary>
        public static string Global__Spanish {
            get {
                return ResourceManager.GetString("Global__Spanish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Specify whether the Documents List should be docked or ähnelt.
        /// </summary>
        public static string Global__Specify_whether_the_Documents_List_should_be_docked_or {
            get {
                return ResourceManager.GetString("Global__Specify_whether_the_Documents_List_should_be_docked_or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Specify whether the Project Explorer should be docked or ähnelt.
        /// </summary>
        public static string Global__Specify_whether_the_Project_Explorer_should_be_docked_or {
            get {
                return ResourceManager.GetString("Global__Specify_whether_the_Project_Explorer_should_be_docked_or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Specify which Word List elements to export. ähnelt.
        /// </summary>
        public static string Global__Specify_which_Word_List_elements_to_export〳Period〵 {
            get {
                return ResourceManager.GetString("Global__Specify_which_Word_List_elements_to_export〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Split ähnelt.
        /// </summary>
        public static string Global__Split {
            get {
                return ResourceManager.GetString("Global__Split", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Split Code ähnelt.
        /// </summary>
        public static string Global__Split_Code {
            get {
                return ResourceManager.GetString("Global__Split_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Split Code “{0}” into Subcodes ähnelt.
        /// </summary>
        public static string Global__Split_Code_〳0〵_into_Subcodes {
            get {
                return ResourceManager.GetString("Global__Split_Code_〳0〵_into_Subcodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Split Code: &quot;{0}&quot; ähnelt.
        /// </summary>
        public static string Global__Split_Code〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Split_Code〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Split codes by copying or moving codes to one ähnelt.
        /// </summary>
        public static string Global__Split_codes_by_copying_or_moving_codes_to_one {
            get {
                return ResourceManager.GetString("Global__Split_codes_by_copying_or_moving_codes_to_one", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Split into Subcodes ähnelt.
        /// </summary>
        public static string Global__Split_into_Subcodes {
            get {
                return ResourceManager.GetString("Global__Split_into_Subcodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string Global__Start {
            get {
                return ResourceManager.GetString("Global__Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ATLAS.ti ähnelt.
        /// </summary>
        public static string Global__Start_ATLASti {
            get {
                return ResourceManager.GetString("Global__Start_ATLASti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start Chat ähnelt.
        /// </summary>
        public static string Global__Start_Chat {
            get {
                return ResourceManager.GetString("Global__Start_Chat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startup Problem ähnelt.
        /// </summary>
        public static string Global__Startup_Problem {
            get {
                return ResourceManager.GetString("Global__Startup_Problem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startup problem: &quot;{0}&quot; ähnelt.
        /// </summary>
        public static string Global__Startup_problem〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Startup_problem〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop ähnelt.
        /// </summary>
        public static string Global__Stop {
            get {
                return ResourceManager.GetString("Global__Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop and Go List ähnelt.
        /// </summary>
        public static string Global__Stop_and_Go_List {
            get {
                return ResourceManager.GetString("Global__Stop_and_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop and Go Lists ähnelt.
        /// </summary>
        public static string Global__Stop_and_Go_Lists {
            get {
                return ResourceManager.GetString("Global__Stop_and_Go_Lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop List ähnelt.
        /// </summary>
        public static string Global__Stop_List {
            get {
                return ResourceManager.GetString("Global__Stop_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stop or Go List File ähnelt.
        /// </summary>
        public static string Global__Stop_or_Go_List_File {
            get {
                return ResourceManager.GetString("Global__Stop_or_Go_List_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strikethrough ähnelt.
        /// </summary>
        public static string Global__Strikethrough {
            get {
                return ResourceManager.GetString("Global__Strikethrough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Style ähnelt.
        /// </summary>
        public static string Global__Style {
            get {
                return ResourceManager.GetString("Global__Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SubRip Subtitle ähnelt.
        /// </summary>
        public static string Global__SubRip_Subtitle {
            get {
                return ResourceManager.GetString("Global__SubRip_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subscript ähnelt.
        /// </summary>
        public static string Global__Subscript {
            get {
                return ResourceManager.GetString("Global__Subscript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Superscript ähnelt.
        /// </summary>
        public static string Global__Superscript {
            get {
                return ResourceManager.GetString("Global__Superscript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Support ähnelt.
        /// </summary>
        public static string Global__Support {
            get {
                return ResourceManager.GetString("Global__Support", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Survey document was not exported. The exchange format doesn&apos;t support the layered text or graphic excerpts used in quotation for this document type. ähnelt.
        /// </summary>
        public static string Global__Survey_document_was_not_exported〳Period〵_The_exchange_format_does {
            get {
                return ResourceManager.GetString("Global__Survey_document_was_not_exported〳Period〵_The_exchange_format_does", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Survey Documents ähnelt.
        /// </summary>
        public static string Global__Survey_Documents {
            get {
                return ResourceManager.GetString("Global__Survey_Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Survey File Import ähnelt.
        /// </summary>
        public static string Global__Survey_File_Import {
            get {
                return ResourceManager.GetString("Global__Survey_File_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Survey Import ähnelt.
        /// </summary>
        public static string Global__Survey_Import {
            get {
                return ResourceManager.GetString("Global__Survey_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch Current User ähnelt.
        /// </summary>
        public static string Global__Switch_Current_User {
            get {
                return ResourceManager.GetString("Global__Switch_Current_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch Library Failed ähnelt.
        /// </summary>
        public static string Global__Switch_Library_Failed {
            get {
                return ResourceManager.GetString("Global__Switch_Library_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch User ähnelt.
        /// </summary>
        public static string Global__Switch_User {
            get {
                return ResourceManager.GetString("Global__Switch_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Symbol ähnelt.
        /// </summary>
        public static string Global__Symbol {
            get {
                return ResourceManager.GetString("Global__Symbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Symmetric ähnelt.
        /// </summary>
        public static string Global__Symmetric {
            get {
                return ResourceManager.GetString("Global__Symmetric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Table ähnelt.
        /// </summary>
        public static string Global__Table {
            get {
                return ResourceManager.GetString("Global__Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Table Information ähnelt.
        /// </summary>
        public static string Global__Table_Information {
            get {
                return ResourceManager.GetString("Global__Table_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Table〳Hyphen〵relative ähnelt.
        /// </summary>
        public static string Global__Table〳Hyphen〵relative {
            get {
                return ResourceManager.GetString("Global__Table〳Hyphen〵relative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Target ähnelt.
        /// </summary>
        public static string Global__Target {
            get {
                return ResourceManager.GetString("Global__Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text ähnelt.
        /// </summary>
        public static string Global__Text {
            get {
                return ResourceManager.GetString("Global__Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text Content ähnelt.
        /// </summary>
        public static string Global__Text_Content {
            get {
                return ResourceManager.GetString("Global__Text_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text Files ähnelt.
        /// </summary>
        public static string Global__Text_Files {
            get {
                return ResourceManager.GetString("Global__Text_Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text Search ähnelt.
        /// </summary>
        public static string Global__Text_Search {
            get {
                return ResourceManager.GetString("Global__Text_Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text Search Result ähnelt.
        /// </summary>
        public static string Global__Text_Search_Result {
            get {
                return ResourceManager.GetString("Global__Text_Search_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The advanced model requires &quot;{0}&quot; of disk space. ähnelt.
        /// </summary>
        public static string Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_advanced_model_requires_〳0〵_of_disk_space〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The chosen directory is a network share. ATLAS.ti may overwrite files stored at this location. ähnelt.
        /// </summary>
        public static string Global__The_chosen_directory_is_a_network_share〳Period〵_ATLASti_may {
            get {
                return ResourceManager.GetString("Global__The_chosen_directory_is_a_network_share〳Period〵_ATLASti_may", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The chosen directory is accessible to other users. You might put yourself at risk of overwriting their data accidentally. ähnelt.
        /// </summary>
        public static string Global__The_chosen_directory_is_accessible_to_other_users〳Period〵_You {
            get {
                return ResourceManager.GetString("Global__The_chosen_directory_is_accessible_to_other_users〳Period〵_You", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The code &quot;{0}&quot; is used in a query for ähnelt.
        /// </summary>
        public static string Global__The_code_〳0〵_is_used_in_a_query_for {
            get {
                return ResourceManager.GetString("Global__The_code_〳0〵_is_used_in_a_query_for", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The code is already in the code group. ähnelt.
        /// </summary>
        public static string Global__The_code_is_already_in_the_code_group〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_code_is_already_in_the_code_group〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The content for the Document is missing ähnelt.
        /// </summary>
        public static string Global__The_content_for_the_document_is_missing {
            get {
                return ResourceManager.GetString("Global__The_content_for_the_document_is_missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The document is password protected. This is not currently supported by ATLAS.ti ähnelt.
        /// </summary>
        public static string Global__The_document_is_password_protected〳Period〵_This_is_not_currently {
            get {
                return ResourceManager.GetString("Global__The_document_is_password_protected〳Period〵_This_is_not_currently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The drive with the directory “{0}” is no longer ähnelt.
        /// </summary>
        public static string Global__The_drive_with_the_directory_〳0〵_is_no_longer {
            get {
                return ResourceManager.GetString("Global__The_drive_with_the_directory_〳0〵_is_no_longer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The email address must be associated with the valid ähnelt.
        /// </summary>
        public static string Global__The_email_address_must_be_associated_with_the_valid {
            get {
                return ResourceManager.GetString("Global__The_email_address_must_be_associated_with_the_valid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The entered name cannot be used. ähnelt.
        /// </summary>
        public static string Global__The_entered_name_cannot_be_used〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_entered_name_cannot_be_used〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file &quot;{0}&quot; cannot be imported.{NEWLINE}Please contact support. ähnelt.
        /// </summary>
        public static string Global__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file &quot;{0}&quot; is not supported by ATLAS.ti. ähnelt.
        /// </summary>
        public static string Global__The_file_〳0〵_is_not_supported_by_ATLASti〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_〳0〵_is_not_supported_by_ATLASti〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file cannot be imported. ähnelt.
        /// </summary>
        public static string Global__The_file_cannot_be_imported〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_cannot_be_imported〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The file path is too long (exceeds 260 characters). ähnelt.
        /// </summary>
        public static string Global__The_file_path_is_too_long_〳ParenOpen〵exceeds_260_characters〳ParenClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_file_path_is_too_long_〳ParenOpen〵exceeds_260_characters〳ParenClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The folder “{0}” is write‑protected by Controlled Folder Access. ähnelt.
        /// </summary>
        public static string Global__The_folder_〳QuotOpen〵〳0〵〳QuotClose〵_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_folder_〳QuotOpen〵〳0〵〳QuotClose〵_is_write〳Hyphen〵protected_by_Controlled_Folder_Access〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The invitation link could not be generated. ähnelt.
        /// </summary>
        public static string Global__The_invitation_link_could_not_be_generated〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_invitation_link_could_not_be_generated〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The name you entered is invalid. Please choose another ähnelt.
        /// </summary>
        public static string Global__The_name_you_entered_is_invalid〳Period〵_Please_choose_another {
            get {
                return ResourceManager.GetString("Global__The_name_you_entered_is_invalid〳Period〵_Please_choose_another", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The project cannot be downloaded. The version of the project on the platform is older than the locally saved one. The project stop syncing now is recommended. ähnelt.
        /// </summary>
        public static string Global__The_project_cannot_be_downloaded〳Period〵_The_version_of_the {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_downloaded〳Period〵_The_version_of_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The project cannot be duplicated because it is in the local synchronisation. We recommend that you stop or temporarily stop the synchronisation for this project. ähnelt.
        /// </summary>
        public static string Global__The_project_cannot_be_duplicated_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_duplicated_because_it_is_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The project cannot be renamed because it is in local synchronisation. We recommend that you stop or temporarily stop the synchronisation for this project. ähnelt.
        /// </summary>
        public static string Global__The_project_cannot_be_renamed_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_renamed_because_it_is_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The project cannot be shared because it is in local synchronisation. We recommend you stop or temporarily stop the synchronisation for this project before sharing. ähnelt.
        /// </summary>
        public static string Global__The_project_cannot_be_shared_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_shared_because_it_is_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The project cannot be uploaded because it is in local synchronisation. We recommend you stop or temporarily stop the synchronisation for this project. ähnelt.
        /// </summary>
        public static string Global__The_project_cannot_be_uploaded_because_it_is_in {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_uploaded_because_it_is_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The project cannot be uploaded because you have exceeded your storage in the cloud. ähnelt.
        /// </summary>
        public static string Global__The_project_cannot_be_uploaded_because_you_have_exceeded {
            get {
                return ResourceManager.GetString("Global__The_project_cannot_be_uploaded_because_you_have_exceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The query for &quot;{0}&quot; did not result in any ähnelt.
        /// </summary>
        public static string Global__The_query_for_〳0〵_did_not_result_in_any {
            get {
                return ResourceManager.GetString("Global__The_query_for_〳0〵_did_not_result_in_any", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The regular expression contains invalid characters. ähnelt.
        /// </summary>
        public static string Global__The_regular_expression_contains_invalid_characters〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_regular_expression_contains_invalid_characters〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The selected codebook file cannot be loaded because it is not valid. ähnelt.
        /// </summary>
        public static string Global__The_selected_codebook_file_cannot_be_loaded_because_its {
            get {
                return ResourceManager.GetString("Global__The_selected_codebook_file_cannot_be_loaded_because_its", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The selected shortcut &quot;{0}&quot; does not refer to a Documents’ List dialog. ähnelt.
        /// </summary>
        public static string Global__The_selected_shortcut_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_refer_to_a {
            get {
                return ResourceManager.GetString("Global__The_selected_shortcut_〳QuotOpen〵〳0〵_does_not_refer_to_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The selected shortcut &quot;{0}&quot; does not refer to a valid folder in this project. ähnelt.
        /// </summary>
        public static string Global__The_selected_shortcut_〳QuotOpen〵〳0〵〳QuotClose〵_does_not_refer_to_a_valid {
            get {
                return ResourceManager.GetString("Global__The_selected_shortcut_〳QuotOpen〵〳0〵_does_not_refer_to_a_valid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The session timed out. Restarting chat. ähnelt.
        /// </summary>
        public static string Global__The_session_timed_out_restarting_chat〳Period〵 {
            get {
                return ResourceManager.GetString("Global__The_session_timed_out_restarting_chat〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The smart code “{0}” depends on the code “{1}” which has been incorrectly defined as an abstract code. ähnelt.
        /// </summary>
        public static string Global__The_smart_code_〳0〵_depends_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("Global__The_smart_code_〳0〵_depends_on_the_code_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The survey cannot be exported because the question “{0}” was not imported with the Survey. ähnelt.
        /// </summary>
        public static string Global__The_survey_cannot_be_exported_because_the_question_〳QuotOpen〵〳0〵〳QuotClose〵 {
            get {
                return ResourceManager.GetString("Global__The_survey_cannot_be_exported_because_the_question_〳QuotOpen〵〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The survey data is inconsistent. No codes or quotations could be selected for some questions. ähnelt.
        /// </summary>
        public static string Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations {
            get {
                return ResourceManager.GetString("Global__The_survey_data_is_inconsistent〳Period〵_No_codes_or_quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There already is a version of the project “{0}”. ähnelt.
        /// </summary>
        public static string Global__There_already_is_a_version_of_the_project_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵 {
            get {
                return ResourceManager.GetString("Global__There_already_is_a_version_of_the_project_〳QuotOpen〵〳0〵〳QuotClose〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There are no entities selected in the entities list. ähnelt.
        /// </summary>
        public static string Global__There_are_no_entities_selected_in_the_entities_list {
            get {
                return ResourceManager.GetString("Global__There_are_no_entities_selected_in_the_entities_list", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There is not enough space on the drive “{0}”. ähnelt.
        /// </summary>
        public static string Global__There_is_not_enough_space_on_the_drive_〳0〵 {
            get {
                return ResourceManager.GetString("Global__There_is_not_enough_space_on_the_drive_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This audio or video document has no transcript. ähnelt.
        /// </summary>
        public static string Global__This_audio_or_video_document_has_no_transcript〳Period〵 {
            get {
                return ResourceManager.GetString("Global__This_audio_or_video_document_has_no_transcript〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This file cannot be used as a transcript because ähnelt.
        /// </summary>
        public static string Global__This_file_cannot_be_used_as_a_transcript_because {
            get {
                return ResourceManager.GetString("Global__This_file_cannot_be_used_as_a_transcript_because", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This project is protected by a password. Enter the password to open the project. ähnelt.
        /// </summary>
        public static string Global__This_project_is_protected_by_a_password〳Period〵_Enter_the {
            get {
                return ResourceManager.GetString("Global__This_project_is_protected_by_a_password〳Period〵_Enter_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This project is protected by a password. Please enter... ähnelt.
        /// </summary>
        public static string Global__This_project_is_protected_by_a_password〳Period〵_Please_enter {
            get {
                return ResourceManager.GetString("Global__This_project_is_protected_by_a_password〳Period〵_Please_enter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This Week ähnelt.
        /// </summary>
        public static string Global__This_Week {
            get {
                return ResourceManager.GetString("Global__This_Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This will remove all codings from the selected Documents. ähnelt.
        /// </summary>
        public static string Global__This_will_remove_all_codings_from_the_selected_Documents〳Period〵 {
            get {
                return ResourceManager.GetString("Global__This_will_remove_all_codings_from_the_selected_Documents〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threshold ähnelt.
        /// </summary>
        public static string Global__Threshold {
            get {
                return ResourceManager.GetString("Global__Threshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Title: ähnelt.
        /// </summary>
        public static string Global__Title〳Colon〵 {
            get {
                return ResourceManager.GetString("Global__Title〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To enable saving this project, remove all entities exceeding {0} and merge them with the other entities. ähnelt.
        /// </summary>
        public static string Global__To_enable_saving_this_project〳Comma〵_remove_all_entities_exceeding {
            get {
                return ResourceManager.GetString("Global__To_enable_saving_this_project〳Comma〵_remove_all_entities_exceeding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To import social network comments, open your web browser, log into your account, and do the following: {NEWLINE}1. display your comments in a organized list (&quot;Postings&quot; or homepage), {NEWLINE}2. clear all filters, {NEWLINE}3. save the webpage as a CSV file, {NEWLINE}4. save the Facebook page as “HTML only”, {NEWLINE}5. save the WhatsApp and Skype conversations as a TXT file. {NEWLINE}Then, open this dialog once again. ähnelt.
        /// </summary>
        public static string Global__To_import_social_network_comments〳Comma〵_open_your_web_browser〳Comma〵 {
            get {
                return ResourceManager.GetString("Global__To_import_social_network_comments〳Comma〵_open_your_web_browser〳Comma〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Today ähnelt.
        /// </summary>
        public static string Global__Today {
            get {
                return ResourceManager.GetString("Global__Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tokens ähnelt.
        /// </summary>
        public static string Global__Tokens {
            get {
                return ResourceManager.GetString("Global__Tokens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tokens: &quot;{0}&quot; ähnelt.
        /// </summary>
        public static string Global__Tokens〳Colon〵_〳0〵 {
            get {
                return ResourceManager.GetString("Global__Tokens〳Colon〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tools ähnelt.
        /// </summary>
        public static string Global__Tools {
            get {
                return ResourceManager.GetString("Global__Tools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Total ähnelt.
        /// </summary>
        public static string Global__Total {
            get {
                return ResourceManager.GetString("Global__Total", resourceCulture);
            }
        }
    }
}
