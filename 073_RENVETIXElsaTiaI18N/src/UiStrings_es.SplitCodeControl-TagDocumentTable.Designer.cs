namespace RENVETIX.ElsaTia.I18N {
    using System;
    
    
    // Se generó automáticamente esta clase con StronglyTypedResourceBuilder
    // a través de una herramienta tal como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc.
    /// </summary>
    public partial class UiStrings_es {

        /// <summary>
        ///   Busca una cadena traducida similar a Copy comments.
        /// </summary>
        public static string SplitCodeControl__Copy_comments {
            get {
                return ResourceManager.GetString("SplitCodeControl__Copy_comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Copy Links.
        /// </summary>
        public static string SplitCodeControl__Copy_Links {
            get {
                return ResourceManager.GetString("SplitCodeControl__Copy_Links", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Mutually exclusive.
        /// </summary>
        public static string SplitCodeControl__Mutually_exclusive {
            get {
                return ResourceManager.GetString("SplitCodeControl__Mutually_exclusive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Select one quotation to display a preview.
        /// </summary>
        public static string SplitCodeControl__Select_one_quotation_to_display_a_preview〳Period〵 {
            get {
                return ResourceManager.GetString("SplitCodeControl__Select_one_quotation_to_display_a_preview〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El nombre «&lt;0&gt;» está reservado y no se puede utilizar.
        /// </summary>
        public static string SplitCodeNewCodesValidationService_InvalidSplitCodeTagNameError_DuplicateSplitCodeTagNameError_UndecidedSplitCodeTagNameError__The_name_〳QuotOpen〵〳0〵〳QuotClose〵_is_reserved_and_cannot_be_used {
            get {
                return ResourceManager.GetString("SplitCodeNewCodesValidationService_InvalidSplitCodeTagNameError_DuplicateSplitCodeTa" +
                        "gNameError_UndecidedSplitCodeTagNameError__The_name_QuotOpen__0__QuotClose__is_" +
                        "reserved_and_cannot_be_used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a &lt;0&gt; las citas no tienen codificaciones restantes. ¿Le gustaría?.
        /// </summary>
        public static string SplitCodeServiceImplementation__〳0〵_quotations_have_no_remaining_codings〳Period〵_Would_you_like {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__0_quotations_have_no_remaining_codings_Period__Would" +
                        "_you_like", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Code Split.
        /// </summary>
        public static string SplitCodeServiceImplementation__Code_Split {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Code_Split", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete Original Code.
        /// </summary>
        public static string SplitCodeServiceImplementation__Delete_Original_Code {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Delete_Original_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a La cita «&lt;0&gt;» no tiene codificaciones restantes. ¿Le gustaría?.
        /// </summary>
        public static string SplitCodeServiceImplementation__Quotation_〳0〵_has_no_remaining_codings〳Period〵_Would_you_like {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__Quotation_0_has_no_remaining_codings_Period__Would_y" +
                        "ou_like", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The original code is no longer assigned to any quotations. Would you like to delete it?.
        /// </summary>
        public static string SplitCodeServiceImplementation__The_original_code_is_no_longer_assigned_to_any {
            get {
                return ResourceManager.GetString("SplitCodeServiceImplementation__The_original_code_is_no_longer_assigned_to_any", resourceCulture);
            }
        }
        
        public static string SplitCodeViewModel__Press_the_space_key_to_toggle_whether_the_selected {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Press_the_space_key_to_toggle_whether_the_selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Divida los códigos copiando o moviendo los códigos a uno o más subcódigos. Esta herramienta es útil si se desea distinguir códigos que en realidad son similares o si desea hacer el proceso de codificación más selectivo..
        /// </summary>
        public static string SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_one {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_one", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Split codes by copying or moving codes to subcodes. This tool is useful if you find that codes you originally believed were similar are indeed different or if you want to make the coding process more selective..
        /// </summary>
        public static string SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_subcodes〳Period〵 {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Split_codes_by_copying_or_moving_codes_to_subcodes〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Undecided.
        /// </summary>
        public static string SplitCodeViewModel__Undecided {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__Undecided", resourceCulture);
            }
        }

        /// <summary>
        ///   Busca una cadena traducida similar a Marque la opción anterior para almacenar los datos en un archivo de variables completo (.sav)..
        /// </summary>
        public static string SPSSExportDialog__Check_the_above_option_to_store_data_in_a {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Check_the_above_option_to_store_data_in_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Check this option if any data (quotations, codes, codings), which have been counted before, are no longer in the ATLAS.ti file. If this option is marked, SPSS will delete these variable observations..
        /// </summary>
        public static string SPSSExportDialog__Check_this_option_if_any_data_〳ParenOpen〵quotations〳Comma〵_codes〳Comma〵_codings〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Check_this_option_if_any_data_ParenOpen__quotations_codes_codings_" +
                        "ParenClose__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cree la instrucción &quot;SAVE OUTFILE&quot;. Use el archivo del SPSS Job para traducir ATLAS.ti  datos en un conjunto de datos ior SPSS, que incluye todos los datos de variables que no se producen en la lista de moda. Si los datos y las variables están en un archivo, esta sección correspondiente al SPSS Job define la ubicación del conjunto de datos SPSS. La creación de una instrucción &quot;SAVE OUTFILE&quot; causará  eventualmente un aviso durante la ejecución del SPSS..
        /// </summary>
        public static string SPSSExportDialog__Create_〳QuotOpen〵SAVE_OUTFILE〳QuotClose〵_instruction〳Period〵_Use_the_SPSS_job_file {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_QuotOpen__SAVE_OUTFILE_QuotClose__instruction_Period__Use_" +
                        "the_SPSS_job_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create a fresh data file during next run.
        /// </summary>
        public static string SPSSExportDialog__Create_a_fresh_data_file_during_next_run {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_a_fresh_data_file_during_next_run", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__Create_task_section_〳ParenOpen〵〳QuotOpen〵SELECT_IF〳QuotClose〵_and_〳QuotOpen〵DESCRIPTIVES〳QuotClose〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Create_task_section_〳ParenOpen〵〳QuotOpen〵SELECT_IF〳QuotClose〵_and_〳QuotOpen〵DESCRIPTIVES〳QuotClose〵〳ParenClose〵", resourceCulture);
            }
        }

        /// <summary>
        ///   Busca una cadena traducida similar a Export target:.
        /// </summary>
        public static string SPSSExportDialog__Export_target〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Export_target〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a File:.
        /// </summary>
        public static string SPSSExportDialog__File〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__File〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Include quotation author.
        /// </summary>
        public static string SPSSExportDialog__Include_quotation_author {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Include_quotation_author", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a SPSS Job File (*.sps)|*.sps| All files (*.*)|*.*.
        /// </summary>
        public static string SPSSExportDialog__SPSS_Job_File_〳ParenOpen〵〳Asterisk〵〳Period〵sps〳ParenClose〵_〳Asterisk〵〳Period〵sps_All_files_〳ParenOpen〵〳Asterisk〵〳Period〵〳Asterisk〵〳ParenClose〵_〳Asterisk〵〳Period〵〳Asterisk〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__SPSS_Job_File_ParenOpen__Asterisk__Period_sps_ParenClose__Asterisk" +
                        "__Period_sps_All_files_ParenOpen__Asterisk__Period__Asterisk__ParenClose__Aster" +
                        "isk__Period__Asterisk_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a SPSS_Output_File_Name.
        /// </summary>
        public static string SPSSExportDialog__SPSS_Output_File_Name {
            get {
                return ResourceManager.GetString("SPSSExportDialog__SPSS_Output_File_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El separador de valor es un carácter ParenOpen_single_ParenClose_ utilizado para separar los valores de tabla en archivos de texto. Este carácter no puede ser el mismo que utilice para codificar caracteres  en archivos de texto (el carácter decimal separador) – puesto que cualquier variable que se produzca entre dos caracteres co. Por lo tanto no debe use un signo de punto (&apos;) o signo de coma (&apos;&apos;) cuando exporte su archivo para establecer en el SPSS en la configuración regional de Norteamérica..
        /// </summary>
        public static string SPSSExportDialog__The_value_separator_is_a_〳ParenOpen〵single〳ParenClose〵_character_used_to {
            get {
                return ResourceManager.GetString("SPSSExportDialog__The_value_separator_is_a_ParenOpen_single_ParenClose_character_used" +
                        "_to", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Use separate data file.
        /// </summary>
        public static string SPSSExportDialog__Use_separate_data_file {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Use_separate_data_file", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Value separator:.
        /// </summary>
        public static string SPSSExportDialog__Value_separator〳Colon〵 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Value_separator〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Write Data Matrix.
        /// </summary>
        public static string SPSSExportGenerator__Write_Data_Matrix {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__Write_Data_Matrix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Write Variables.
        /// </summary>
        public static string SPSSExportGenerator__Write_Variables {
            get {
                return ResourceManager.GetString("SPSSExportGenerator__Write_Variables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create Link Source.
        /// </summary>
        public static string StandardDocumentBusinessLogic__Create_Link_Source {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Create_Link_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create Link Target.
        /// </summary>
        public static string StandardDocumentBusinessLogic__Create_Link_Target {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Create_Link_Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Quotation marked as Source.
        /// </summary>
        public static string StandardDocumentBusinessLogic__Quotation_marked_as_Source {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__Quotation_marked_as_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a ATLAS.ti experimentó un error durante el inicio.
        /// </summary>
        public static string StartupErrorsDialog__ATLASti_experienced_an_error_during_startup〳Period〵 {
            get {
                return ResourceManager.GetString("StartupErrorsDialog__ATLASti_experienced_an_error_during_startup〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cerrar sesión y salir.
        /// </summary>
        public static string StartupLicensingUserInterface__Log_Out_and_Exit {
            get {
                return ResourceManager.GetString("StartupLicensingUserInterface__Log_Out_and_Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Iniciar modo limitado.
        /// </summary>
        public static string StartupLicensingUserInterface__Start_Limited_Mode {
            get {
                return ResourceManager.GetString("StartupLicensingUserInterface__Start_Limited_Mode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Add with new name.
        /// </summary>
        public static string StopwordListEditor__Add_with_new_name {
            get {
                return ResourceManager.GetString("StopwordListEditor__Add_with_new_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create New List.
        /// </summary>
        public static string StopwordListEditor__Create_New_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Create_New_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete Go List.
        /// </summary>
        public static string StopwordListEditor__Delete_Go_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete List.
        /// </summary>
        public static string StopwordListEditor__Delete_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete Stop List.
        /// </summary>
        public static string StopwordListEditor__Delete_Stop_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Stop_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete Word.
        /// </summary>
        public static string StopwordListEditor__Delete_Word {
            get {
                return ResourceManager.GetString("StopwordListEditor__Delete_Word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Disable All.
        /// </summary>
        public static string StopwordListEditor__Disable_All {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Disable Selected.
        /// </summary>
        public static string StopwordListEditor__Disable_Selected {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_Selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Disable Words.
        /// </summary>
        public static string StopwordListEditor__Disable_Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__Disable_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Do not import lists.
        /// </summary>
        public static string StopwordListEditor__Do_not_import_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Do_not_import_lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Duplicate Go List.
        /// </summary>
        public static string StopwordListEditor__Duplicate_Go_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_Go_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Duplicate List.
        /// </summary>
        public static string StopwordListEditor__Duplicate_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Duplicate Stop List.
        /// </summary>
        public static string StopwordListEditor__Duplicate_Stop_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Duplicate_Stop_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Enable All.
        /// </summary>
        public static string StopwordListEditor__Enable_All {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Enable Selected.
        /// </summary>
        public static string StopwordListEditor__Enable_Selected {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_Selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Enable Words.
        /// </summary>
        public static string StopwordListEditor__Enable_Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__Enable_Words", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Export List.
        /// </summary>
        public static string StopwordListEditor__Export_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__Export_List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Go List Deleted.
        /// </summary>
        public static string StopwordListEditor__Go_List_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Go List Duplicated.
        /// </summary>
        public static string StopwordListEditor__Go_List_Duplicated {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Go List Export.
        /// </summary>
        public static string StopwordListEditor__Go_List_Export {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Go List Export Completed.
        /// </summary>
        public static string StopwordListEditor__Go_List_Export_Completed {
            get {
                return ResourceManager.GetString("StopwordListEditor__Go_List_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Import Lists.
        /// </summary>
        public static string StopwordListEditor__Import_Lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Import_Lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Merge list contents.
        /// </summary>
        public static string StopwordListEditor__Merge_list_contents {
            get {
                return ResourceManager.GetString("StopwordListEditor__Merge_list_contents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a New List.
        /// </summary>
        public static string StopwordListEditor__New_List {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_List", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__New_Stop_or_Go_List_Created {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_Stop_or_Go_List_Created", resourceCulture);
            }
        }

        /// <summary>
        ///   Busca una cadena traducida similar a New Word.
        /// </summary>
        public static string StopwordListEditor__New_Word {
            get {
                return ResourceManager.GetString("StopwordListEditor__New_Word", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Override existing lists.
        /// </summary>
        public static string StopwordListEditor__Override_existing_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Override_existing_lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Regex.
        /// </summary>
        public static string StopwordListEditor__Regex {
            get {
                return ResourceManager.GetString("StopwordListEditor__Regex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Selected Words Deleted.
        /// </summary>
        public static string StopwordListEditor__Selected_Words_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Selected_Words_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Specify operations for the stop or go lists.
        /// </summary>
        public static string StopwordListEditor__Specify_operations_for_the_stop_or_go_lists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Specify_operations_for_the_stop_or_go_lists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop and Go Lists Import.
        /// </summary>
        public static string StopwordListEditor__Stop_and_Go_Lists_Import {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_and_Go_Lists_Import", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop and Go Lists Imported.
        /// </summary>
        public static string StopwordListEditor__Stop_and_Go_Lists_Imported {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_and_Go_Lists_Imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop or Go List cannot be imported.
        /// </summary>
        public static string StopwordListEditor__Stop_Go_List_cannot_be_imported {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_Go_List_cannot_be_imported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop List Deleted.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Deleted {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop List Duplicated.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Duplicated {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Duplicated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop List Export.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Export {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop List Export Completed.
        /// </summary>
        public static string StopwordListEditor__Stop_List_Export_Completed {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_List_Export_Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Stop or go list already exists.
        /// </summary>
        public static string StopwordListEditor__Stop_or_go_list_already_exists {
            get {
                return ResourceManager.GetString("StopwordListEditor__Stop_or_go_list_already_exists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Text file with stop list.
        /// </summary>
        public static string StopwordListEditor__Text_file_with_stop_list {
            get {
                return ResourceManager.GetString("StopwordListEditor__Text_file_with_stop_list", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El archivo «&lt;0&gt;» no se puede importar ya que no contiene caracteres válidos..
        /// </summary>
        public static string StopwordListEditor__The_file_〳QuotOpen〵〳0〵〳QuotClose〵_cannot_be_imported_as_it_does {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_file_QuotOpen__0__QuotClose__cannot_be_imported_as_it_does", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The following files cannot be imported as they do not contain valid characters..
        /// </summary>
        public static string StopwordListEditor__The_following_files_cannot_be_imported_as_they_do {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_following_files_cannot_be_imported_as_they_do", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a La lista de &lt;0&gt; ya existe en el proyecto.
        /// </summary>
        public static string StopwordListEditor__The_stop_or_go_list〳Colon〵〳Newline〵〳0〵〳Newline〵already_exists_in_the_project {
            get {
                return ResourceManager.GetString("StopwordListEditor__The_stop_or_go_list_Colon_Newline_0_Newline_already_exists_in_the" +
                        "_project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Words Disabled.
        /// </summary>
        public static string StopwordListEditor__Words_Disabled {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Words Enabled.
        /// </summary>
        public static string StopwordListEditor__Words_Enabled {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words_Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Words:.
        /// </summary>
        public static string StopwordListEditor__Words〳Colon〵 {
            get {
                return ResourceManager.GetString("StopwordListEditor__Words〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a &lt;0&gt; codificación(es) creada.
        /// </summary>
        public static string SummaryControl__〳0〵_coding〳ParenOpen〵s〳ParenClose〵_created〳Period〵 {
            get {
                return ResourceManager.GetString("SummaryControl__0_coding_ParenOpen_s_ParenClose__created_Period_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Codings successfully created.
        /// </summary>
        public static string SummaryControl__Codings_successfully_created {
            get {
                return ResourceManager.GetString("SummaryControl__Codings_successfully_created", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Todas ParenOpen&lt;0&gt;ParenClose.
        /// </summary>
        public static string SummaryMatchesViewModel__All_〳ParenOpen〵〳0〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SummaryMatchesViewModel__All_ParenOpen__0__ParenClose_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a to:.
        /// </summary>
        public static string SummaryMoveLibraryPageView__to〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageView__to〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Copy current library from:.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__Copy_current_library_from〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__Copy_current_library_from〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Move current library from:.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__Move_current_library_from〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__Move_current_library_from〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Crear nueva biblioteca vacía:.
        /// </summary>
        public static string SummaryNewLibraryPageView__Create_new_empty_library〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__Create_new_empty_library〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Switch to library:.
        /// </summary>
        public static string SummaryOpenLibraryPageView__Switch_to_library〳Colon〵 {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__Switch_to_library〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a contains.
        /// </summary>
        public static string SurveyAnswerOperator__contains {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__contains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a does not contain.
        /// </summary>
        public static string SurveyAnswerOperator__does_not_contain {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__does_not_contain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a is.
        /// </summary>
        public static string SurveyAnswerOperator__is {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a is empty.
        /// </summary>
        public static string SurveyAnswerOperator__is_empty {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a is not.
        /// </summary>
        public static string SurveyAnswerOperator__is_not {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a is not empty.
        /// </summary>
        public static string SurveyAnswerOperator__is_not_empty {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not_empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a is not same date.
        /// </summary>
        public static string SurveyAnswerOperator__is_not_same_date {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_not_same_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a is same date.
        /// </summary>
        public static string SurveyAnswerOperator__is_same_date {
            get {
                return ResourceManager.GetString("SurveyAnswerOperator__is_same_date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Answer filter: Conditions (hidden but still applied to the data set).
        /// </summary>
        public static string SurveyAnswersRegion__Answer_filter〳Colon〵_Conditions_hidden_but_still_applied_to_the {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__Answer_filter〳Colon〵_Conditions_hidden_but_still_applied_to_the", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Answer filter: Pick a question to test an answer.
        /// </summary>
        public static string SurveyAnswersRegion__Answer_filter〳Colon〵_Pick_a_question_to_test_an_answer {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__Answer_filter〳Colon〵_Pick_a_question_to_test_an_answer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a participants.
        /// </summary>
        public static string SurveyAnswersRegion__participants {
            get {
                return ResourceManager.GetString("SurveyAnswersRegion__participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Codes for Cases and Closed Questions.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Codes_for_Cases_and_Closed_Questions {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Codes_for_Cases_and_Closed_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Codes for Open-Ended Questions.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Codes_for_Open〳Hyphen〵Ended_Questions {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Codes_for_Open〳Hyphen〵Ended_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Single Participant.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Single_Participant {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Single_Participant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Transpose.
        /// </summary>
        public static string SurveyDocumentToolbarTemplates__Transpose {
            get {
                return ResourceManager.GetString("SurveyDocumentToolbarTemplates__Transpose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Reset filter.
        /// </summary>
        public static string SurveyFilterControl__Reset_Filter {
            get {
                return ResourceManager.GetString("SurveyFilterControl__Reset_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Codes from Survey.
        /// </summary>
        public static string SurveyImportAction__Codes_from_Survey {
            get {
                return ResourceManager.GetString("SurveyImportAction__Codes_from_Survey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Process Cases.
        /// </summary>
        public static string SurveyImportAction__Process_Cases {
            get {
                return ResourceManager.GetString("SurveyImportAction__Process_Cases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Saving Cases.
        /// </summary>
        public static string SurveyImportAction__Saving_Cases {
            get {
                return ResourceManager.GetString("SurveyImportAction__Saving_Cases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Survey questions.
        /// </summary>
        public static string SurveyImportAction__Survey_questions {
            get {
                return ResourceManager.GetString("SurveyImportAction__Survey_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Answer Separator:.
        /// </summary>
        public static string SurveyImportDialog__Answer_Separator〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Answer_Separator〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Body.
        /// </summary>
        public static string SurveyImportDialog__Body {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Body Row:.
        /// </summary>
        public static string SurveyImportDialog__Body_Row〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Body_Row〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Column Types.
        /// </summary>
        public static string SurveyImportDialog__Column_Types {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Column_Types", resourceCulture);
            }
        }

        /// <summary>
        ///   Busca una cadena traducida similar a Header.
        /// </summary>
        public static string SurveyImportDialog__Header {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Header Rows:.
        /// </summary>
        public static string SurveyImportDialog__Header_Rows〳Colon〵 {
            get {
                return ResourceManager.GetString("SurveyImportDialog__Header_Rows〳Colon〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a CODED DOCUMENT CONTENT.
        /// </summary>
        public static string SurveyImportDialogViewModel__CODED_DOCUMENT_CONTENT {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__CODED_DOCUMENT_CONTENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a DOCUMENT ATTRIBUTES.
        /// </summary>
        public static string SurveyImportDialogViewModel__DOCUMENT_ATTRIBUTES {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__DOCUMENT_ATTRIBUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a DOCUMENT GROUPS.
        /// </summary>
        public static string SurveyImportDialogViewModel__DOCUMENT_GROUPS {
            get {
                return ResourceManager.GetString("SurveyImportDialogViewModel__DOCUMENT_GROUPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Choose a field delimiter to separate values..
        /// </summary>
        public static string SurveyIportCSVDialog__Choose_a_field_delimiter_to_separate_values〳Period〵 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__Choose_a_field_delimiter_to_separate_values〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Recommended by analyzing input file: semicolon ParenOpen_ParenClose_.
        /// </summary>
        public static string SurveyIportCSVDialog__Recommended_by_analyzing_input_file〳Colon〵_semicolon_〳ParenOpen〵_〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__Recommended_by_analyzing_input_file__Colon__semicolon_ParenOpen" +
                        "__ParenClose_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a &lt;0&gt; of &lt;1&gt;.
        /// </summary>
        public static string SurveyParticipantFilter__〳0〵_of_〳1〵 {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__0_of_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a No Participants.
        /// </summary>
        public static string SurveyParticipantFilter__No_Participants {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__No_Participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Participantes (&lt;0&gt; of &lt;1&gt;).
        /// </summary>
        public static string SurveyParticipantFilter__Participants_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyParticipantFilter__Participants_ParenOpen__0__of__1__ParenClose_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a All Participants.
        /// </summary>
        public static string SurveyParticipantsRegion__All_Participants {
            get {
                return ResourceManager.GetString("SurveyParticipantsRegion__All_Participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a No Questions.
        /// </summary>
        public static string SurveyQuestionFilter__No_Questions {
            get {
                return ResourceManager.GetString("SurveyQuestionFilter__No_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Questions (&lt;0&gt; of &lt;1&gt;).
        /// </summary>
        public static string SurveyQuestionFilter__Questions_〳ParenOpen〵〳0〵_of_〳1〵〳ParenClose〵 {
            get {
                return ResourceManager.GetString("SurveyQuestionFilter__Questions_ParenOpen__0__of__1__ParenClose_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a All Questions.
        /// </summary>
        public static string SurveyQuestionsRegion__All_Questions {
            get {
                return ResourceManager.GetString("SurveyQuestionsRegion__All_Questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Show closed questions.
        /// </summary>
        public static string SurveyQuestionsRegion__Show_closed_questions {
            get {
                return ResourceManager.GetString("SurveyQuestionsRegion__Show_closed_questions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cannot determine the date. Please use the currently set format ParenOpen&lt;0&gt;ParenClose..
        /// </summary>
        public static string SurveyQuestionTest__Cannot_determine_the_date〳Period〵_Please_use_the_currently_set {
            get {
                return ResourceManager.GetString("SurveyQuestionTest__Cannot_determine_the_date〳Period〵_Please_use_the_currently_set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Cannot determine the number. Please use the currently set format ParenOpen&lt;0&gt;ParenClose..
        /// </summary>
        public static string SurveyQuestionTest__Cannot_determine_the_number〳Period〵_Please_use_the_currently_set {
            get {
                return ResourceManager.GetString("SurveyQuestionTest__Cannot_determine_the_number〳Period〵_Please_use_the_currently_set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a No user selected. Please select a user.
        /// </summary>
        public static string SwitchCurrentUserDialogClient__No_user_selected〳Period〵_Please_select_a_user〳Period〵 {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__No_user_selected_Period__Please_select_a_user_Period_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The root user is a special system user. It can not be used as the current author..
        /// </summary>
        public static string SwitchCurrentUserDialogClient__The_root_user_is_a_special_system_user〳Period〵_It {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__The_root_user_is_a_special_system_user〳Period〵_It", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Set the author to be listed for subsequent changes..
        /// </summary>
        public static string SwitchUserDialog__Set_the_author_to_be_listed_for_subsequent_changes {
            get {
                return ResourceManager.GetString("SwitchUserDialog__Set_the_author_to_be_listed_for_subsequent_changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Los vínculos simétricos son inmunes a la inversión..
        /// </summary>
        public static string SymmetricLinkPointlessReverseWarning__Symmetric_links_are_immune_to_reversing〳Period〵 {
            get {
                return ResourceManager.GetString("SymmetricLinkPointlessReverseWarning__Symmetric_links_are_immune_to_reversing〳Period〵", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a El código inteligente &lt;0&gt; depende del(os) código(s) &lt;1&gt;.
        /// </summary>
        public static string TagContextMenu__The_smart_code_〳0〵_depends_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("TagContextMenu__The_smart_code_0_depends_on_the_code_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Los códigos inteligentes &lt;0&gt; dependen de los códigos &lt;1&gt;.
        /// </summary>
        public static string TagContextMenu__The_smart_codes_〳0〵_depend_on_the_code_〳1〵 {
            get {
                return ResourceManager.GetString("TagContextMenu__The_smart_codes_0_depend_on_the_code_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Frecuencias absolutas.
        /// </summary>
        public static string TagDocumentTable__Absolute_Frequencies {
            get {
                return ResourceManager.GetString("TagDocumentTable__Absolute_Frequencies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Binaria.
        /// </summary>
        public static string TagDocumentTable__Binary {
            get {
                return ResourceManager.GetString("TagDocumentTable__Binary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Elija los códigos o grupos de códigos con los que desea combinar los documentos..
        /// </summary>
        public static string TagDocumentTable__Choose_codes_or_code_groups_in_combination_with_documents {
            get {
                return ResourceManager.GetString("TagDocumentTable__Choose_codes_or_code_groups_in_combination_with_documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Haga clic en una celda de la tabla o sobre una etiqueta de fila o columna para ordenar la tabla..
        /// </summary>
        public static string TagDocumentTable__Click_a_cell_in_the_table_or_on_a {
            get {
                return ResourceManager.GetString("TagDocumentTable__Click_a_cell_in_the_table_or_on_a", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Informe de código por documento.
        /// </summary>
        public static string TagDocumentTable__Code_Document_Report {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code_Document_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Gráfico de barras por código-documento.
        /// </summary>
        public static string TagDocumentTable__Code〳Hyphen〵Document_Bar_Chart {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code〳Hyphen〵Document_Bar_Chart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Diagrama de Sankey código/documento.
        /// </summary>
        public static string TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram {
            get {
                return ResourceManager.GetString("TagDocumentTable__Code〳Hyphen〵Document_Sankey_Diagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Totales de columna.
        /// </summary>
        public static string TagDocumentTable__Column_Totals {
            get {
                return ResourceManager.GetString("TagDocumentTable__Column_Totals", resourceCulture);
            }
        }
    }
}
