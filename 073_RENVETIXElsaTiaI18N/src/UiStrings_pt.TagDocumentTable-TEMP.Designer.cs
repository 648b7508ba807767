namespace RENVETIX.ElsaTia.I18N {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar cadeias de caracteres pela localização etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute o ResGen
    // novamente com a opção /str, ou recrie o projeto do VS.
    public partial class UiStrings_pt {
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Please click on a cell in the table or on a bar of a visualization for which you want to see or export the quotations..
        /// </summary>
        public static string TagDocumentTable__Click_a_cell_in_the_table_or_on_a {
            get {
                return ResourceManager.GetString("TagDocumentTable__Click_a_cell_in_the_table_or_on_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code/Document Report.
        /// </summary>
        public static string TagDocumentTable__Code_Document_Report {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code_Document_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code/Document Bar Chart.
        /// </summary>
        public static string TagDocumentTable__Code〳Hyphen〵Document_Bar_Chart {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code〳Hyphen〵Document_Bar_Chart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code/Document Sankey Diagram.
        /// </summary>
        public static string TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Column Totals.
        /// </summary>
        public static string TagDocumentTable__Column_Totals {
            get {
                return ResourceManager.GetString("TagDocumentTable__Column_Totals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Column-Rel. Period Frequencies.
        /// </summary>
        public static string TagDocumentTable__Column〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Column〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Groundedness of codes (number of quotations [coded by a code] or assigned to a document [of a document group] or percent of documents that have at least one quotation [coded by a code]).
        /// </summary>
        public static string TagDocumentTable__Groundedness_of_codes_〳ParenOpen〵number_of_quotations_coded_by_a {
            get {
                return ResourceManager.GetString("TagDocumentTable__Groundedness_of_codes_〳ParenOpen〵number_of_quotations_coded_by_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Learn more about the Code-Document Analysis.
        /// </summary>
        public static string TagDocumentTable__Learn_more_about_the_Code〳Hyphen〵Document_Analysis {
            get {
                return ResourceManager.GetString("TagDocumentTable__Learn_more_about_the_Code〳Hyphen〵Document_Analysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Number of documents in a document group or number of quotations assigned to a document.
        /// </summary>
        public static string TagDocumentTable__Number_of_documents_in_a_document_group_or_number {
            get {
                return ResourceManager.GetString("TagDocumentTable__Number_of_documents_in_a_document_group_or_number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Row Totals.
        /// </summary>
        public static string TagDocumentTable__Row_Totals {
            get {
                return ResourceManager.GetString("TagDocumentTable__Row_Totals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Row-Rel. Period Frequencies.
        /// </summary>
        public static string TagDocumentTable__Row〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Row〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Table values are binary, i.e., 0/1 = code was not/was applied.
        /// </summary>
        public static string TagDocumentTable__Table_values_are_binary {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table_values_are_binary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Table values are normalized, i.e., divided by the maximum value.
        /// </summary>
        public static string TagDocumentTable__Table_values_are_normalized {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table_values_are_normalized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Table-Rel. Period Frequencies.
        /// </summary>
        public static string TagDocumentTable__Table〳Hyphen〵Rel〳Period〵_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Table〳Hyphen〵Rel〳Period〵_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Unable to export the code-document analysis results to Excel.
        ///
        ///Please contact support if this error persists..
        /// </summary>
        public static string TagDocumentTable__Unable_to_export_the_code〳Hyphen〵document_analysis_results_to_Excel〳Period〵 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Unable_to_export_the_code〳Hyphen〵document_analysis_results_to_Excel〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a (&lt;&lt;0&gt;&gt; codes + &lt;&lt;1&gt;&gt; code groups) x (&lt;&lt;2&gt;&gt; documents + &lt;&lt;3&gt;&gt;
        ///document groups).
        /// </summary>
        public static string TagDocumentTableViewModel__〳ParenOpen〵〳0〵_codes_〳Plus〵_〳1〵_code_groups〳ParenClose〵_x_〳ParenOpen〵〳2〵_documents {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__〳ParenOpen〵〳0〵_codes_〳Plus〵_〳1〵_code_groups〳ParenClose〵_x_〳ParenOpen〵〳2〵_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Calculate Table.
        /// </summary>
        public static string TagDocumentTableViewModel__Calculate_Table {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Calculate_Table", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Code_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Code_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code or Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Code_or_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Code_or_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Document Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Document_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Document_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Document or Group:.
        /// </summary>
        public static string TagDocumentTableViewModel__Document_or_Group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Document_or_Group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Cannot add folder &apos;&lt;&lt;0&gt;&gt;&apos; to code group &apos;&lt;&lt;1&gt;&gt;&apos;.
        /// </summary>
        public static string TagGroupCannotContainFolderError__Cannot_add_folder_〳Apos〵〳0〵〳Apos〵_to_code_group_〳Apos〵〳1〵〳Apos〵〳Period〵 {
            get {
                return ResourceManager.GetString("TagGroupCannotContainFolderError__Cannot_add_folder_〳Apos〵〳0〵〳Apos〵_to_code_group_〳Apos〵〳1〵〳Apos〵〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Duplicate Selected Code Groups.
        /// </summary>
        public static string TagGroupContextMenu__Duplicate_Selected_Code_Groups {
            get {
                return ResourceManager.GetString("TagGroupContextMenu__Duplicate_Selected_Code_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Selected Code Groups Duplicated.
        /// </summary>
        public static string TagGroupContextMenu__Selected_Code_Groups_Duplicated {
            get {
                return ResourceManager.GetString("TagGroupContextMenu__Selected_Code_Groups_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; codes in group.
        /// </summary>
        public static string TagGroupsManager__〳0〵_codes_in_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__〳0〵_codes_in_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Add Codes to Code Group.
        /// </summary>
        public static string TagGroupsManager__Add_Codes_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Add_Codes_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Adding Code to Code Group.
        /// </summary>
        public static string TagGroupsManager__Adding_Code_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Adding_Code_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Adding Codes to Code Group.
        /// </summary>
        public static string TagGroupsManager__Adding_Codes_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Adding_Codes_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Click on the New Group button in the Code Groups manager to create a new code group..
        /// </summary>
        public static string TagGroupsManager__Click_on_the_New_Group_button_in_the_Code {
            get {
                return ResourceManager.GetString("TagGroupsManager__Click_on_the_New_Group_button_in_the_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Added to Code Group.
        /// </summary>
        public static string TagGroupsManager__Code_Added_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Added_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Group Duplicated.
        /// </summary>
        public static string TagGroupsManager__Code_Group_Duplicated {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Group_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Group Report.
        /// </summary>
        public static string TagGroupsManager__Code_Group_Report {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Group_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Groups Excel Export.
        /// </summary>
        public static string TagGroupsManager__Code_Groups_Excel_Export {
            get {
                return ResourceManager.GetString("TagGroupsManager__Code_Groups_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Codes Added to Code Group.
        /// </summary>
        public static string TagGroupsManager__Codes_Added_to_Code_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_Added_to_Code_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Codes in group:.
        /// </summary>
        public static string TagGroupsManager__Codes_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_in_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Codes not in group:.
        /// </summary>
        public static string TagGroupsManager__Codes_not_in_group〳Colon〵 {
            get {
                return ResourceManager.GetString("TagGroupsManager__Codes_not_in_group〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Learn more about code groups.
        /// </summary>
        public static string TagGroupsManager__Learn_more_about_code_groups {
            get {
                return ResourceManager.GetString("TagGroupsManager__Learn_more_about_code_groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a No codes in group.
        /// </summary>
        public static string TagGroupsManager__No_codes_in_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__No_codes_in_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a No codes outside group.
        /// </summary>
        public static string TagGroupsManager__No_codes_outside_group {
            get {
                return ResourceManager.GetString("TagGroupsManager__No_codes_outside_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Number of Code Groups.
        /// </summary>
        public static string TagGroupsManager__Number_of_Code_Groups {
            get {
                return ResourceManager.GetString("TagGroupsManager__Number_of_Code_Groups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Select a code group to show its comment.
        ///Multiselect not possible.
        ///.
        /// </summary>
        public static string TagGroupsManager__Select_a_code_group_to_show_its_comment {
            get {
                return ResourceManager.GetString("TagGroupsManager__Select_a_code_group_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; Code Groups:
        ///&lt;&lt;1&gt;&gt;.
        /// </summary>
        public static string TagGroupWordCountAction__〳0〵_Code_Groups〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("TagGroupWordCountAction__〳0〵_Code_Groups〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Cannot split code because it is not assigned to a quotation.
        ///Please move the cursor inside a quotation and try again.
        ///.
        /// </summary>
        public static string TagHasNoCodingError__Cannot_split_code_because_it_is_not_assigned_to {
            get {
                return ResourceManager.GetString("TagHasNoCodingError__Cannot_split_code_because_it_is_not_assigned_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Create Subcode.
        /// </summary>
        public static string TagHelper__Create_Subcode {
            get {
                return ResourceManager.GetString("TagHelper__Create_Subcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The code &apos;&lt;&lt;0&gt;&gt;&apos; cannot be duplicated.
        /// </summary>
        public static string TagNotDuplicatableError__The_code_〳Apos〵〳0〵〳Apos〵_cannot_be_duplicated〳Period〵 {
            get {
                return ResourceManager.GetString("TagNotDuplicatableError__The_code_〳Apos〵〳0〵〳Apos〵_cannot_be_duplicated〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;unknown&gt;.
        /// </summary>
        public static string TagNotVariableError__〳LessThan〵unknown〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagNotVariableError__〳LessThan〵unknown〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code &apos;&lt;&lt;0&gt;&gt;&apos; is not a variable.
        /// </summary>
        public static string TagNotVariableError__Code_〳Apos〵〳0〵〳Apos〵_is_not_a_variable〳Period〵 {
            get {
                return ResourceManager.GetString("TagNotVariableError__Code_〳Apos〵〳0〵〳Apos〵_is_not_a_variable〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; filtered codes.
        /// </summary>
        public static string TagsManager__〳0〵_filtered_codes {
            get {
                return ResourceManager.GetString("TagsManager__〳0〵_filtered_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a (&lt;&lt;0&gt;&gt;) codes.
        /// </summary>
        public static string TagsManager__〳ParenOpen〵〳0〵〳ParenClose〵_codes {
            get {
                return ResourceManager.GetString("TagsManager__〳ParenOpen〵〳0〵〳ParenClose〵_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a All (&lt;&lt;0&gt;&gt;) codes.
        /// </summary>
        public static string TagsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_codes {
            get {
                return ResourceManager.GetString("TagsManager__All_〳ParenOpen〵〳0〵〳ParenClose〵_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Click on the Free Code(s) button in the Codes view menu bar to create a new code in the Home folder..
        /// </summary>
        public static string TagsManager__Click_on_the_Free_Code〳ParenOpen〵s〳ParenClose〵_button_in_the_Codes {
            get {
                return ResourceManager.GetString("TagsManager__Click_on_the_Free_Code〳ParenOpen〵s〳ParenClose〵_button_in_the_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Distribution by Document.
        /// </summary>
        public static string TagsManager__Code_Distribution_by_Document {
            get {
                return ResourceManager.GetString("TagsManager__Code_Distribution_by_Document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code groups
        ///&lt;&lt;0&gt;&gt;
        ///cannot be deleted as they are used in Code-Document and Code-Code-Document analysis queries..
        /// </summary>
        public static string TagsManager__Code_groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in {
            get {
                return ResourceManager.GetString("TagsManager__Code_groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Density:.
        /// </summary>
        public static string TagsManager__Density〳Colon〵 {
            get {
                return ResourceManager.GetString("TagsManager__Density〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Drag codes here to create a group.
        /// </summary>
        public static string TagsManager__Drag_codes_here_to_create_a_group {
            get {
                return ResourceManager.GetString("TagsManager__Drag_codes_here_to_create_a_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Duplicate Code.
        /// </summary>
        public static string TagsManager__Duplicate_Code {
            get {
                return ResourceManager.GetString("TagsManager__Duplicate_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Duplicate Code(s).
        /// </summary>
        public static string TagsManager__Duplicate_Code〳ParenOpen〵s〳ParenClose〵 {
            get {
                return ResourceManager.GetString("TagsManager__Duplicate_Code〳ParenOpen〵s〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Filtered Codes.
        /// </summary>
        public static string TagsManager__Filtered_Codes {
            get {
                return ResourceManager.GetString("TagsManager__Filtered_Codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Groundedness:.
        /// </summary>
        public static string TagsManager__Groundedness〳Colon〵 {
            get {
                return ResourceManager.GetString("TagsManager__Groundedness〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Select a code or folder to show its preview.
        /// </summary>
        public static string TagsManager__Select_a_code_or_folder_to_show_its_preview {
            get {
                return ResourceManager.GetString("TagsManager__Select_a_code_or_folder_to_show_its_preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Selected codes (&lt;&lt;0&gt;&gt;).
        /// </summary>
        public static string TagsManager__Selected_codes_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("TagsManager__Selected_codes_〳ParenOpen〵〳0〵〳ParenClose〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Bar Chart – &lt;&lt;0&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Bar_Chart_〳EnDash〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Bar_Chart_〳EnDash〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Cloud – &lt;&lt;0&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Code_Cloud_〳EnDash〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Code_Cloud_〳EnDash〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Color Removed.
        /// </summary>
        public static string TagsManagerViewModel__Code_Color_Removed {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Code_Color_Removed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Codes Excel Export.
        /// </summary>
        public static string TagsManagerViewModel__Codes_Excel_Export {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Codes_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Create Smart Code Snapshot.
        /// </summary>
        public static string TagsManagerViewModel__Create_Smart_Code_Snapshot {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Create_Smart_Code_Snapshot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Failed to Clear Global Filter.
        /// </summary>
        public static string TagsManagerViewModel__Failed_to_Clear_Global_Filter {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Failed_to_Clear_Global_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Select a code or folder to show its comment.
        ///Multiselect shows the comment of the last selected code or folder.
        ///.
        /// </summary>
        public static string TagsManagerViewModel__Select_a_code_or_folder_to_show_its_comment {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Select_a_code_or_folder_to_show_its_comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes created or modified by &lt;&lt;0&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes created or modified today.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_created_or_modified_today {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_created_or_modified_today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes in &lt;&lt;0&gt;&gt;all&lt;&lt;1&gt;&gt; &lt;&lt;2&gt;&gt; of the groups &lt;&lt;3&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes in &lt;&lt;0&gt;&gt;any&lt;&lt;1&gt;&gt; &lt;&lt;2&gt;&gt; of the groups &lt;&lt;3&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes in group &lt;&lt;0&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_in_group_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_in_group_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes modified this week.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_modified_this_week {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_modified_this_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes not created or modified by &lt;&lt;0&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes not created or modified today.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_not_created_or_modified_today {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_created_or_modified_today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes not modified this week.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_not_modified_this_week {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_not_modified_this_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes with comments.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_with_comments {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_with_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Show codes without comments.
        /// </summary>
        public static string TagsManagerViewModel__Show_codes_without_comments {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Show_codes_without_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The file &apos;&lt;&lt;0&gt;&gt;&apos; cannot be imported.
        ///
        ///Please contact support if this error persists..
        /// </summary>
        public static string TagsManagerViewModel__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support_if {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__The_file_〳0〵_cannot_be_imported〳Period〵〳Newline〵Please_contact_support_if", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The number of codes to be exported as an Excel file is very large.
        ///This will take some time and in extreme cases could cause an out of memory exception.
        ///
        ///Do you want to continue?.
        /// </summary>
        public static string TagsManagerViewModel__The_number_of_codes_to_be_exported_as_an {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__The_number_of_codes_to_be_exported_as_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Too many codes for export.
        /// </summary>
        public static string TagsManagerViewModel__Too_many_codes_for_export {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Too_many_codes_for_export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Treemap – &lt;&lt;0&gt;&gt;.
        /// </summary>
        public static string TagsManagerViewModel__Treemap_〳Hyphen〵_〳0〵 {
            get {
                return ResourceManager.GetString("TagsManagerViewModel__Treemap_〳Hyphen〵_〳0〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The code &apos;&lt;&lt;0&gt;&gt;&apos; is used in &lt;&lt;1&gt;&gt; of the following queries:
        ///&lt;&lt;2&gt;&gt;.
        /// </summary>
        public static string TagUsedInQueryError__The_code_〳0〵_is_used_in_of_the_following {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__The_code_〳0〵_is_used_in_of_the_following", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a The code &quot;&lt;&lt;0&gt;&gt;&quot; is part of a smart code named &quot;&lt;&lt;1&gt;&gt;&quot;.
        ///Please delete the smart code first and then try again..
        /// </summary>
        public static string TagUsedInQueryError__The_code_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_smart_code {
            get {
                return ResourceManager.GetString("TagUsedInQueryError__The_code_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_smart_code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; Codes:
        ///&lt;&lt;1&gt;&gt;.
        /// </summary>
        public static string TagWordCountAction__〳0〵_Codes〳Colon〵_〳1〵 {
            get {
                return ResourceManager.GetString("TagWordCountAction__〳0〵_Codes〳Colon〵_〳1〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Keep a copy of the library in the source project.
        /// </summary>
        public static string TargetMovePageView__Keep_a_copy_of_the_library_in_the_current {
            get {
                return ResourceManager.GetString("TargetMovePageView__Keep_a_copy_of_the_library_in_the_current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a You can change this setting at any time under &lt;b&gt;Tools&lt;/b&gt; &gt; &lt;b&gt;Preferences&lt;/b&gt; &gt; &lt;&lt;0&gt;&gt; &gt; &lt;&lt;1&gt;&gt; or “transcription settings” in the audio/video toolbar..
        /// </summary>
        public static string TelemetryConsentControl__You_can_change_this_setting_at_any_time_under {
            get {
                return ResourceManager.GetString("TelemetryConsentControl__You_can_change_this_setting_at_any_time_under", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; hours.
        /// </summary>
        public static string TEMP___0__hours {
            get {
                return ResourceManager.GetString("TEMP___0__hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; hours &lt;&lt;1&gt;&gt; minutes.
        /// </summary>
        public static string TEMP___0__hours___1__minutes {
            get {
                return ResourceManager.GetString("TEMP___0__hours___1__minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; hours, 1 minute.
        /// </summary>
        public static string TEMP___0__hours__1_minute {
            get {
                return ResourceManager.GetString("TEMP___0__hours__1_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; memos exported, &lt;&lt;1&gt;&gt; memos not exported (empty).
        /// </summary>
        public static string TEMP___0__memos_exported___1__memos_not_exported_ {
            get {
                return ResourceManager.GetString("TEMP___0__memos_exported___1__memos_not_exported_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a &lt;&lt;0&gt;&gt; minutes.
        /// </summary>
        public static string TEMP___0__minutes {
            get {
                return ResourceManager.GetString("TEMP___0__minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Please attach the report to this email so support can review it..
        /// </summary>
        public static string TEMP___Please_attach_the_report_to_this_email_so_support_can_review_it__ {
            get {
                return ResourceManager.GetString("TEMP___Please_attach_the_report_to_this_email_so_support_can_review_it__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0}.{0}.
        /// </summary>
        public static string TEMP__0_0 {
            get {
                return ResourceManager.GetString("TEMP__0_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a {0} minutes.
        /// </summary>
        public static string TEMP__0_minutes {
            get {
                return ResourceManager.GetString("TEMP__0_minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a 1 hour.
        /// </summary>
        public static string TEMP__1_hour {
            get {
                return ResourceManager.GetString("TEMP__1_hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a 1 hour, {0} minutes.
        /// </summary>
        public static string TEMP__1_hour___0__minutes {
            get {
                return ResourceManager.GetString("TEMP__1_hour___0__minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a 1 hour, 1 minute.
        /// </summary>
        public static string TEMP__1_hour__1_minute {
            get {
                return ResourceManager.GetString("TEMP__1_hour__1_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a 1 minute.
        /// </summary>
        public static string TEMP__1_minute {
            get {
                return ResourceManager.GetString("TEMP__1_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a 1 Quotation.
        /// </summary>
        public static string TEMP__1_Quotation {
            get {
                return ResourceManager.GetString("TEMP__1_Quotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a 2 Quotations.
        /// </summary>
        public static string TEMP__2_Quotations {
            get {
                return ResourceManager.GetString("TEMP__2_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a A Quick Question?.
        /// </summary>
        public static string TEMP__A_Quick_Question_ {
            get {
                return ResourceManager.GetString("TEMP__A_Quick_Question_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Add codings for detected speakers?.
        /// </summary>
        public static string TEMP__Add_codings_for_detected_speakers_ {
            get {
                return ResourceManager.GetString("TEMP__Add_codings_for_detected_speakers_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the bar chart.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_bar_chart {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_bar_chart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the codebook.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_codebook {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_codebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the codes.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_codes {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_codes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the concepts cloud.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_concepts_cloud {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_concepts_cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the concepts treemap.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_concepts_treemap {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_concepts_treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the document.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_document {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_document", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the graph.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_graph {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_graph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the network.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_network {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the report.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_report {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the Sankey diagram.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_Sankey_diagram {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_Sankey_diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the word cloud.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_word_cloud {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_word_cloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while exporting the word treemap.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_exporting_the_word_treemap {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_exporting_the_word_treemap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while importing the codebook.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_importing_the_codebook {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_importing_the_codebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a An error occurred while saving the report.
        ///Please contact support if this error persists..
        /// </summary>
        public static string TEMP__An_error_occurred_while_saving_the_report {
            get {
                return ResourceManager.GetString("TEMP__An_error_occurred_while_saving_the_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Attach the report bundle...
        /// </summary>
        public static string TEMP__Attach_the_report_bundle_ {
            get {
                return ResourceManager.GetString("TEMP__Attach_the_report_bundle_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Auto Detect.
        /// </summary>
        public static string TEMP__Auto_Detect {
            get {
                return ResourceManager.GetString("TEMP__Auto_Detect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Auto Transcription.
        /// </summary>
        public static string TEMP__Auto_Transcription {
            get {
                return ResourceManager.GetString("TEMP__Auto_Transcription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Auto Transcription failed..
        /// </summary>
        public static string TEMP__Auto_Transcription_failed {
            get {
                return ResourceManager.GetString("TEMP__Auto_Transcription_failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Both Quotations.
        /// </summary>
        public static string TEMP__Both_Quotations {
            get {
                return ResourceManager.GetString("TEMP__Both_Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Click here to copy email address.
        /// </summary>
        public static string TEMP__Click_here_to_copy_email_address {
            get {
                return ResourceManager.GetString("TEMP__Click_here_to_copy_email_address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Click here to open in File Explorer.
        /// </summary>
        public static string TEMP__Click_here_to_open_in_File_Explorer {
            get {
                return ResourceManager.GetString("TEMP__Click_here_to_open_in_File_Explorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Click to open your email application... .
        /// </summary>
        public static string TEMP__Click_to_open_your_email_application {
            get {
                return ResourceManager.GetString("TEMP__Click_to_open_your_email_application", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Distribution by Source.
        /// </summary>
        public static string TEMP__Code_Distribution_by_Source {
            get {
                return ResourceManager.GetString("TEMP__Code_Distribution_by_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Folder.
        /// </summary>
        public static string TEMP__Code_Folder {
            get {
                return ResourceManager.GetString("TEMP__Code_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Code Speakers.
        /// </summary>
        public static string TEMP__Code_Speakers {
            get {
                return ResourceManager.GetString("TEMP__Code_Speakers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Color Theme.
        /// </summary>
        public static string TEMP__Color_Theme {
            get {
                return ResourceManager.GetString("TEMP__Color_Theme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Create Support Email....
        /// </summary>
        public static string TEMP__Create_Support_Email {
            get {
                return ResourceManager.GetString("TEMP__Create_Support_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Critical.
        /// </summary>
        public static string TEMP__Critical {
            get {
                return ResourceManager.GetString("TEMP__Critical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Dark.
        /// </summary>
        public static string TEMP__Dark {
            get {
                return ResourceManager.GetString("TEMP__Dark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Defines the line height and line spacing in lists (for example in managers, query and analysis tools, and the project explorer).
        /// </summary>
        public static string TEMP__Defines_the_line_height_and_line_spacing_in_lists__for_example_in_managers__query_and_analysis_tools__and_the_project_explorer_ {
            get {
                return ResourceManager.GetString("TEMP__Defines_the_line_height_and_line_spacing_in_lists__for_example_in_managers__query_and_analysis_tools__and_the_project_explorer_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Detect different speakers in the audio.
        /// </summary>
        public static string TEMP__Detect_different_speakers_in_the_audio_ {
            get {
                return ResourceManager.GetString("TEMP__Detect_different_speakers_in_the_audio_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Determining available auto transcription time...
        /// </summary>
        public static string TEMP__Determining_available_auto_transcription_time_ {
            get {
                return ResourceManager.GetString("TEMP__Determining_available_auto_transcription_time_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Document Folder.
        /// </summary>
        public static string TEMP__Document_Folder {
            get {
                return ResourceManager.GetString("TEMP__Document_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Document Folders.
        /// </summary>
        public static string TEMP__Document_Folders {
            get {
                return ResourceManager.GetString("TEMP__Document_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Document folders were not exported. The exchange format does not support document folders..
        /// </summary>
        public static string TEMP__Document_folders_were_not_exported__The_exchange_format_does_not_support_document_folders_ {
            get {
                return ResourceManager.GetString("TEMP__Document_folders_were_not_exported__The_exchange_format_does_not_support_document_folders_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Document Memo.
        /// </summary>
        public static string TEMP__Document_Memo {
            get {
                return ResourceManager.GetString("TEMP__Document_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Documents and memos will be added..
        /// </summary>
        public static string TEMP__Documents_and_memos_will_be_added {
            get {
                return ResourceManager.GetString("TEMP__Documents_and_memos_will_be_added", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Edited Memo.
        /// </summary>
        public static string TEMP__Edited_Memo {
            get {
                return ResourceManager.GetString("TEMP__Edited_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Edited Memos.
        /// </summary>
        public static string TEMP__Edited_Memos {
            get {
                return ResourceManager.GetString("TEMP__Edited_Memos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Export Audio.
        /// </summary>
        public static string TEMP__Export_Audio {
            get {
                return ResourceManager.GetString("TEMP__Export_Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Export Memo.
        /// </summary>
        public static string TEMP__Export_Memo {
            get {
                return ResourceManager.GetString("TEMP__Export_Memo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Export Transcript.
        /// </summary>
        public static string TEMP__Export_Transcript {
            get {
                return ResourceManager.GetString("TEMP__Export_Transcript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a Export Video.
        /// </summary>
        public static string TEMP__Export_Video {
            get {
                return ResourceManager.GetString("TEMP__Export_Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres traduzida semelhante a First Quotation Only.
        /// </summary>
        public static string TEMP__First_Quotation_Only {
            get {
                return ResourceManager.GetString("TEMP__First_Quotation_Only", resourceCulture);
            }
        }
    }
}
