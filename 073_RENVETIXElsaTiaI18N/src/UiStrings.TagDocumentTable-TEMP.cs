namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Frequencies.
        /// </summary>
        public static string TagDocumentTable__Column〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Column〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groundedness of codes (number of quotations coded by any document).
        /// </summary>
        public static string TagDocumentTable__Groundedness_of_codes_〳ParenOpen〵number_of_quotations_coded_by_a {
            get {
                return ResourceManager.GetString("TagDocumentTable__Groundedness_of_codes_〳ParenOpen〵number_of_quotations_coded_by_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about the code-document analysis table.
        /// </summary>
        public static string TagDocumentTable__Learn_more_about_the_Code〳Hyphen〵Document_Analysis {
            get {
                return ResourceManager.GetString("TagDocumentTable__Learn_more_about_the_Code〳Hyphen〵Document_Analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of documents in a document group (or number of documents in the hermeneutic unit) that use a code.
        /// </summary>
        public static string TagDocumentTable__Number_of_documents_in_a_document_group_or_number {
            get {
                return ResourceManager.GetString("TagDocumentTable__Number_of_documents_in_a_document_group_or_number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Row Totals.
        /// </summary>
        public static string TagDocumentTable__Row_Totals {
            get {
                return ResourceManager.GetString("TagDocumentTable__Row_Totals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequencies.
        /// </summary>
        public static string TagDocumentTable__Row〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Row〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table values are binary..
        /// </summary>
        public static string TagDocumentTable__Table_values_are_binary {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table_values_are_binary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table values are normalized..
        /// </summary>
        public static string TagDocumentTable__Table_values_are_normalized {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table_values_are_normalized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequencies.
        /// </summary>
        public static string TagDocumentTable__Table〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to export the code-document analysis results to Excel..
        /// </summary>
        public static string TagDocumentTable__Unable_to_export_the_code〳Hyphen〵document_analysis_results_to_Excel〳Period〵 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Unable_to_export_the_code〳Hyphen〵document_analysis_results_to_Excel〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (〳0〵 codes 〳Plus〵 〳1〵 code groups) x (〳2〵 documents).
        /// </summary>
        public static string TagDocumentTableViewModel__〳ParenOpen〵〳0〵_codes_〳Plus〵_〳1〵_code_groups〳ParenClose〵_x_〳ParenOpen〵〳2〵_documents {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__〳ParenOpen〵〳0〵_codes_〳Plus〵_〳1〵_code_groups〳ParenClose〵_x_〳ParenOpen〵〳2〵_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculate Table.
        /// </summary>
        public static string TagDocumentTableViewModel__Calculate_Table {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Calculate_Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Code_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Code_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code / Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Code_or_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Code_or_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Document_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Document_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document / Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Document_or_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Document_or_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add folder &apos;〳0〵&apos; to code group &apos;〳1〵&apos;..
        /// </summary>
        public static string TagGroupCannotContainFolderError__Cannot_add_folder_〳Apos〵〳0〵〳Apos〵_to_code_group_〳Apos〵〳1〵〳Apos〵〳Period〵 {
            get {
                return ResourceManager.GetString("TagGroupCannotContainFolderError__Cannot_add_folder_〳Apos〵〳0〵〳Apos〵_to_code_group_〳Apos〵〳1〵〳Apos〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Selected Code Groups.
        /// </summary>
        public static string TagGroupContextMenu__Duplicate_Selected_Code_Groups {
            get {
                return ResourceManager.GetString("TagGroupContextMenu__Duplicate_Selected_Code_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Code Groups Duplicated.
        /// </summary>
        public static string TagGroupContextMenu__Selected_Code_Groups_Duplicated {
            get {
                return ResourceManager.GetString("TagGroupContextMenu__Selected_Code_Groups_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 codes in group.
        /// </summary>
        public static string TagGroupsManager__〳0〵_codes_in_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__〳0〵_codes_in_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Codes to Code Group.
        /// </summary>
        public static string TagGroupsManager__Add_Codes_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Add_Codes_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding Code to Code Group.
        /// </summary>
        public static string TagGroupsManager__Adding_Code_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Adding_Code_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding Codes to Code Group.
        /// </summary>
        public static string TagGroupsManager__Adding_Codes_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Adding_Codes_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click on the New Group button in the Code Groups header..
        /// </summary>
        public static string TagGroupsManager__Click_on_the_New_Group_button_in_the_Code {
            get {
                return ResourceManager.GetString("TagGroupsManager__Click_on_the_New_Group_button_in_the_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Added to Code Group.
        /// </summary>
        public static string TagGroupsManager__Code_Added_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Added_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Group Duplicated.
        /// </summary>
        public static string TagGroupsManager__Code_Group_Duplicated {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Group_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Group Report.
        /// </summary>
        public static string TagGroupsManager__Code_Group_Report {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Group_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Groups Excel Export.
        /// </summary>
        public static string TagGroupsManager__Code_Groups_Excel_Export {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Groups_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes Added to Code Group.
        /// </summary>
        public static string TagGroupsManager__Codes_Added_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_Added_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes in group:.
        /// </summary>
        public static string TagGroupsManager__Codes_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_in_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes not in group:.
        /// </summary>
        public static string TagGroupsManager__Codes_not_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_not_in_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Learn more about code groups.
        /// </summary>
        public static string TagGroupsManager__Learn_more_about_code_groups {
            get {
                return ResourceManager.GetString("TagGroupsManager__Learn_more_about_code_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No codes in group.
        /// </summary>
        public static string TagGroupsManager__No_codes_in_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__No_codes_in_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No codes outside group.
        /// </summary>
        public static string TagGroupsManager__No_codes_outside_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__No_codes_outside_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Code Groups.
        /// </summary>
        public static string TagGroupsManager__Number_of_Code_Groups {
            get {
                return ResourceManager.GetString("TagGroupsManager__Number_of_Code_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a code group to show its comment.
        /// </summary>
        public static string TagGroupsManager__Select_a_code_group_to_show_its_comment {
            get {
                return ResourceManager.GetString("TagGroupsManager__Select_a_code_group_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Code Groups:〳1〵.
        /// </summary>
        public static string TagGroupWordCountAction__〳0〵_Code_Groups〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__〳0〵_Code_Groups〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot split code because it is not assigned to quotations..
        /// </summary>
        public static string TagHasNoCodingError__Cannot_split_code_because_it_is_not_assigned_to {
            get {
                return ResourceManager.GetString("TagHasNoCodingError__Cannot_split_code_because_it_is_not_assigned_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Subcode.
        /// </summary>
        public static string TagHelper__Create_Subcode {
            get {
                return ResourceManager.GetString("TagHelper__Create_Subcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The code &apos;〳0〵&apos; cannot be duplicated..
        /// </summary>
        public static string TagNotDuplicatableError__The_code_〳Apos〵〳0〵〳Apos〵_cannot_be_duplicated〳Period〵 {
            get {
                return ResourceManager.GetString("TagNotDuplicatableError__The_code_〳Apos〵〳0〵〳Apos〵_cannot_be_duplicated〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳LessThan〵unknown〳GreaterThan〵.
        /// </summary>
        public static string TagNotVariableError__〳LessThan〵unknown〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagNotVariableError__〳LessThan〵unknown〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code &apos;〳0〵&apos; is not a variable..
        /// </summary>
        public static string TagNotVariableError__Code_〳Apos〵〳0〵〳Apos〵_is_not_a_variable〳Period〵 {
            get {
                return ResourceManager.GetString("TagNotVariableError__Code_〳Apos〵〳0〵〳Apos〵_is_not_a_variable〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 filtered codes.
        /// </summary>
        public static string TagsManager__〳0〵_filtered_codes {
            get {
                return ResourceManager.GetString("TagsManager__〳0〵_filtered_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳ParenOpen〵〳0〵〳ParenClose〵 codes.
        /// </summary>
        public static string TagsManager__〳ParenOpen〵〳0〵〳ParenClose〵_codes {
            get {
                return ResourceManager.GetString("TagsManager__〳ParenOpen〵〳0〵〳ParenClose〵_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All 〳ParenOpen〵〳0〵〳ParenClose〵 codes.
        /// </summary>
        public static string TagsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_codes {
            get {
                return ResourceManager.GetString("TagsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click on the Free Code(s) button in the Codes header..
        /// </summary>
        public static string TagsManager__Click_on_the_Free_Code〳ParenOpen〵s〳ParenClose〵_button_in_the_Codes {
            get {
                return ResourceManager.GetString("TagsManager__Click_on_the_Free_Code〳ParenOpen〵s〳ParenClose〵_button_in_the_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Distribution by Document.
        /// </summary>
        public static string TagsManager__Code_Distribution_by_Document {
            get {
                return ResourceManager.GetString("TagsManager__Code_Distribution_by_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code groups&lt;br/&gt;〳0〵cannot be deleted as they are used in:&lt;br/&gt;〳1〵The code groups include 〳2〵. Please remove them from these queries first..
        /// </summary>
        public static string TagsManager__Code_groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in {
            get {
                return ResourceManager.GetString("TagsManager__Code_groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Density:.
        /// </summary>
        public static string TagsManager__Density〳Colon〵 {
            get {
                return ResourceManager.GetString("TagsManager__Density〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag codes here to create a group..
        /// </summary>
        public static string TagsManager__Drag_codes_here_to_create_a_group {
            get {
                return ResourceManager.GetString("TagsManager__Drag_codes_here_to_create_a_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Code.
        /// </summary>
        public static string TagsManager__Duplicate_Code {
            get {
                return ResourceManager.GetString("TagsManager__Duplicate_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate Code(s).
        /// </summary>
        public static string TagsManager__Duplicate_Code〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("TagsManager__Duplicate_Code〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtered Codes.
        /// </summary>
        public static string TagsManager__Filtered_Codes {
            get {
                return ResourceManager.GetString("TagsManager__Filtered_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Groundedness:.
        /// </summary>
        public static string TagsManager__Groundedness〳Colon〵 {
            get {
                return ResourceManager.GetString("TagsManager__Groundedness〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a code or folder to show its preview.
        /// </summary>
        public static string TagsManager__Select_a_code_or_folder_to_show_its_preview {
            get {
                return ResourceManager.GetString("TagsManager__Select_a_code_or_folder_to_show_its_preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected codes (〳0〵).
        /// </summary>
        public static string TagsManager__Selected_codes_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("TagsManager__Selected_codes_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bar Chart – 〳0〵.
        /// </summary>
        public static string TagsManagerViewModel__Bar_Chart_〳EnDash〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Bar_Chart_〳EnDash〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Cloud – 〳0〵.
        /// </summary>
        public static string TagsManagerViewModel__Code_Cloud_〳EnDash〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Code_Cloud_〳EnDash〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Color Removed.
        /// </summary>
        public static string TagsManagerViewModel__Code_Color_Removed {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Code_Color_Removed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codes Excel Export.
        /// </summary>
        public static string TagsManagerViewModel__Codes_Excel_Export {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Codes_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Smart Code Snapshot.
        /// </summary>
        public static string TagsManagerViewModel__Create_Smart_Code_Snapshot {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Create_Smart_Code_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to Clear Filter.
        /// </summary>
        public static string TagsManagerViewModel__Failed_to_Clear_Global_Filter {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Failed_to_Clear_Global_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a code or folder to show its comment.
        /// </summary>
        public static string TagsManagerViewModel__Select_a_code_or_folder_to_show_its_comment {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Select_a_code_or_folder_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes created or modified by &lt;Item /&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes created or modified today.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_created_or_modified_today {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_created_or_modified_today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes in &lt;Operator&gt;all&lt;/ Operator&gt; of the groups «&lt;ItemList /&gt;».
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes in &lt;Operator&gt;any&lt;/ Operator&gt; of the groups «&lt;ItemList /&gt;».
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes in group «&lt;Item /&gt;».
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes modified this week.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_modified_this_week {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_modified_this_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes not created or modified by &lt;Item /&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes not created or modified today.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_created_or_modified_today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes not modified this week.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_not_modified_this_week {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_modified_this_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes with comments.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_with_comments {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_with_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show codes without comments.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_without_comments {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_without_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file «〳0〵» cannot be imported..&lt;br /&gt;Please contact support if you believe this to be an error..
        /// </summary>
        public static string TagsManagerViewModel__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support_if {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support_if", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of codes to be exported as an Excel object (or their number times the number of documents) may be too large..&lt;br/&gt;&lt;br/&gt;
        ///To improve this, please check all relevant filters in the left-hand side panel.&lt;br/&gt;
        ///You can still export the  table to Excel, but the resulting file will be a .csv file..
        /// </summary>
        public static string TagsManagerViewModel__The_number_of_codes_to_be_exported_as_an {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__The_number_of_codes_to_be_exported_as_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many codes for export.
        /// </summary>
        public static string TagsManagerViewModel__Too_many_codes_for_export {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Too_many_codes_for_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treemap - 〳0〵.
        /// </summary>
        public static string TagsManagerViewModel__Treemap_〳Hyphen〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Treemap_〳Hyphen〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The code «〳0〵» is used in of the following queries..
        /// </summary>
        public static string TagUsedInQueryError__The_code_〳0〵_is_used_in_of_the_following {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__The_code_〳0〵_is_used_in_of_the_following", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The code &quot;〳0〵&quot; is part of a smart code definition. Cannot be deleted..
        /// </summary>
        public static string TagUsedInQueryError__The_code_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_smart_code {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__The_code_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_smart_code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 Codes:〳1〵.
        /// </summary>
        public static string TagWordCountAction__〳0〵_Codes〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("TagWordCountAction__〳0〵_Codes〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keep a copy of the library in the current location (recommended for major updates)..
        /// </summary>
        public static string TargetMovePageView__Keep_a_copy_of_the_library_in_the_current {
            get {
                return ResourceManager.GetString("TargetMovePageView__Keep_a_copy_of_the_library_in_the_current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can change this setting at any time under Preferences &gt; Privacy and Licensing..
        /// </summary>
        public static string TelemetryConsentControl__You_can_change_this_setting_at_any_time_under {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__You_can_change_this_setting_at_any_time_under", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 hours.
        /// </summary>
        public static string TEMP___0__hours {
            get {
                return ResourceManager.GetString("TEMP___0__hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 hours 〳1〵 minutes.
        /// </summary>
        public static string TEMP___0__hours___1__minutes {
            get {
                return ResourceManager.GetString("TEMP___0__hours___1__minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 hours, 1 minute.
        /// </summary>
        public static string TEMP___0__hours__1_minute {
            get {
                return ResourceManager.GetString("TEMP___0__hours__1_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 memos exported, 〳1〵 memos not exported. 
        ///.
        /// </summary>
        public static string TEMP___0__memos_exported___1__memos_not_exported_ {
            get {
                return ResourceManager.GetString("TEMP___0__memos_exported___1__memos_not_exported_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 minutes.
        /// </summary>
        public static string TEMP___0__minutes {
            get {
                return ResourceManager.GetString("TEMP___0__minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please attach the report to this email so support can review it.
        /// </summary>
        public static string TEMP___Please_attach_the_report_to_this_email_so_support_can_review_it__ {
            get {
                return ResourceManager.GetString("TEMP___Please_attach_the_report_to_this_email_so_support_can_review_it__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵:〳0〵.
        /// </summary>
        public static string TEMP__0_0 {
            get {
                return ResourceManager.GetString("TEMP__0_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 〳0〵 minutes.
        /// </summary>
        public static string TEMP__0_minutes {
            get {
                return ResourceManager.GetString("TEMP__0_minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 hour.
        /// </summary>
        public static string TEMP__1_hour {
            get {
                return ResourceManager.GetString("TEMP__1_hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 hour 〳0〵 minutes.
        /// </summary>
        public static string TEMP__1_hour___0__minutes {
            get {
                return ResourceManager.GetString("TEMP__1_hour___0__minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 hour, 1 minute.
        /// </summary>
        public static string TEMP__1_hour__1_minute {
            get {
                return ResourceManager.GetString("TEMP__1_hour__1_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 minute.
        /// </summary>
        public static string TEMP__1_minute {
            get {
                return ResourceManager.GetString("TEMP__1_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 Quotation.
        /// </summary>
        public static string TEMP__1_Quotation {
            get {
                return ResourceManager.GetString("TEMP__1_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2 Quotations.
        /// </summary>
        public static string TEMP__2_Quotations {
            get {
                return ResourceManager.GetString("TEMP__2_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Quick Question....
        /// </summary>
        public static string TEMP__A_Quick_Question_ {
            get {
                return ResourceManager.GetString("TEMP__A_Quick_Question_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add codings for detected speakers..
        /// </summary>
        public static string TEMP__Add_codings_for_detected_speakers_ {
            get {
                return ResourceManager.GetString("TEMP__Add_codings_for_detected_speakers_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the bar chart..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_bar_chart {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_bar_chart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the codebook..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_codebook {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_codebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the codes.
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_codes {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the concepts cloud..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_concepts_cloud {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_concepts_cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the concepts treemap..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_concepts_treemap {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_concepts_treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the document..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_document {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the graph..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_graph {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the network..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_network {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the report..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_report {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the Sankey diagram..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_Sankey_diagram {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_Sankey_diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the word cloud..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_word_cloud {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_word_cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while exporting the word treemap..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_word_treemap {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_word_treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while importing the codebook..
        /// </summary>
        public static string TEMP__An_error_occurred_while_importing_the_codebook {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_importing_the_codebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while saving the report..
        /// </summary>
        public static string TEMP__An_error_occurred_while_saving_the_report {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_saving_the_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attach the report bundle. 
        ///.
        /// </summary>
        public static string TEMP__Attach_the_report_bundle_ {
            get {
                return ResourceManager.GetString("TEMP__Attach_the_report_bundle_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Detect.
        /// </summary>
        public static string TEMP__Auto_Detect {
            get {
                return ResourceManager.GetString("TEMP__Auto_Detect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Transcription.
        /// </summary>
        public static string TEMP__Auto_Transcription {
            get {
                return ResourceManager.GetString("TEMP__Auto_Transcription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Transcription failed.
        /// </summary>
        public static string TEMP__Auto_Transcription_failed {
            get {
                return ResourceManager.GetString("TEMP__Auto_Transcription_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both Quotations.
        /// </summary>
        public static string TEMP__Both_Quotations {
            get {
                return ResourceManager.GetString("TEMP__Both_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to copy email address.
        /// </summary>
        public static string TEMP__Click_here_to_copy_email_address {
            get {
                return ResourceManager.GetString("TEMP__Click_here_to_copy_email_address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click here to open in File Explorer.
        /// </summary>
        public static string TEMP__Click_here_to_open_in_File_Explorer {
            get {
                return ResourceManager.GetString("TEMP__Click_here_to_open_in_File_Explorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to open your email application.
        /// </summary>
        public static string TEMP__Click_to_open_your_email_application {
            get {
                return ResourceManager.GetString("TEMP__Click_to_open_your_email_application", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Distribution by Source.
        /// </summary>
        public static string TEMP__Code_Distribution_by_Source {
            get {
                return ResourceManager.GetString("TEMP__Code_Distribution_by_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Folder.
        /// </summary>
        public static string TEMP__Code_Folder {
            get {
                return ResourceManager.GetString("TEMP__Code_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code Speakers.
        /// </summary>
        public static string TEMP__Code_Speakers {
            get {
                return ResourceManager.GetString("TEMP__Code_Speakers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Theme.
        /// </summary>
        public static string TEMP__Color_Theme {
            get {
                return ResourceManager.GetString("TEMP__Color_Theme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Support Email.
        /// </summary>
        public static string TEMP__Create_Support_Email {
            get {
                return ResourceManager.GetString("TEMP__Create_Support_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Critical.
        /// </summary>
        public static string TEMP__Critical {
            get {
                return ResourceManager.GetString("TEMP__Critical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dark.
        /// </summary>
        public static string TEMP__Dark {
            get {
                return ResourceManager.GetString("TEMP__Dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines the line height and line spacing in lists, for example in managers, query and analysis tools, and the project explorer..
        /// </summary>
        public static string TEMP__Defines_the_line_height_and_line_spacing_in_lists__for_example_in_managers__query_and_analysis_tools__and_the_project_explorer_ {
            get {
                return ResourceManager.GetString("TEMP__Defines_the_line_height_and_line_spacing_in_lists__for_example_in_managers__query_and_analysis_tools__and_the_project_explorer_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detect different speakers in the audio..
        /// </summary>
        public static string TEMP__Detect_different_speakers_in_the_audio_ {
            get {
                return ResourceManager.GetString("TEMP__Detect_different_speakers_in_the_audio_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Determining available auto transcription time....
        /// </summary>
        public static string TEMP__Determining_available_auto_transcription_time_ {
            get {
                return ResourceManager.GetString("TEMP__Determining_available_auto_transcription_time_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Folder.
        /// </summary>
        public static string TEMP__Document_Folder {
            get {
                return ResourceManager.GetString("TEMP__Document_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Folders.
        /// </summary>
        public static string TEMP__Document_Folders {
            get {
                return ResourceManager.GetString("TEMP__Document_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document folders were not exported. The exchange format does not support document folders..
        /// </summary>
        public static string TEMP__Document_folders_were_not_exported__The_exchange_format_does_not_support_document_folders_ {
            get {
                return ResourceManager.GetString("TEMP__Document_folders_were_not_exported__The_exchange_format_does_not_support_document_folders_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Document Memo.
        /// </summary>
        public static string TEMP__Document_Memo {
            get {
                return ResourceManager.GetString("TEMP__Document_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documents and memos will be added.
        /// </summary>
        public static string TEMP__Documents_and_memos_will_be_added {
            get {
                return ResourceManager.GetString("TEMP__Documents_and_memos_will_be_added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edited Memo.
        /// </summary>
        public static string TEMP__Edited_Memo {
            get {
                return ResourceManager.GetString("TEMP__Edited_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edited Memos.
        /// </summary>
        public static string TEMP__Edited_Memos {
            get {
                return ResourceManager.GetString("TEMP__Edited_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Audio.
        /// </summary>
        public static string TEMP__Export_Audio {
            get {
                return ResourceManager.GetString("TEMP__Export_Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Memo.
        /// </summary>
        public static string TEMP__Export_Memo {
            get {
                return ResourceManager.GetString("TEMP__Export_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Transcript.
        /// </summary>
        public static string TEMP__Export_Transcript {
            get {
                return ResourceManager.GetString("TEMP__Export_Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export Video.
        /// </summary>
        public static string TEMP__Export_Video {
            get {
                return ResourceManager.GetString("TEMP__Export_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First Quotation Only.
        /// </summary>
        public static string TEMP__First_Quotation_Only {
            get {
                return ResourceManager.GetString("TEMP__First_Quotation_Only", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Aquatic.
        /// </summary>
        public static string TEMP__High_Contrast_Aquatic {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Aquatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Desert.
        /// </summary>
        public static string TEMP__High_Contrast_Desert {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Desert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Dusk.
        /// </summary>
        public static string TEMP__High_Contrast_Dusk {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Dusk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Contrast Night Sky.
        /// </summary>
        public static string TEMP__High_Contrast_Night_Sky {
            get {
                return ResourceManager.GetString("TEMP__High_Contrast_Night_Sky", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to How important is this to you?.
        /// </summary>
        public static string TEMP__How_important_is_this_to_you_ {
            get {
                return ResourceManager.GetString("TEMP__How_important_is_this_to_you_", resourceCulture);
            }
        }
    }
}
