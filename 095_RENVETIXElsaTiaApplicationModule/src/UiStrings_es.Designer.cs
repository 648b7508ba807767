namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UiStrings_es {
        
        /// <summary>
        ///   Looks up a localized string similar to Papel:.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar código del Concepto.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar código del Concepto y de la Cita.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modificar Cita:.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modificar Concepto:.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir.
        /// </summary>
        public static string CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagQuotationTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabla de co-ocurrencia.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concepto(s):.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Códigos en la Unidad hermenéutica.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código(s):.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar todo el co-ocurrencia.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir hasta...
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir adelante.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir atrás.
        /// </summary>
        public static string CooccurrenceTagsTreeViewModel__CreateExpandMenu3 {
            get {
                return ResourceManager.GetString("CooccurrenceTagsTreeViewModel__CreateExpandMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir.
        /// </summary>
        public static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir hasta....
        /// </summary>
        public static string CooccurrenceTagTagTreeViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("CooccurrenceTagTagTreeViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Co-ocurrencia.
        /// </summary>
        public static string CooccurrenceValueToTextConverter__Convert {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expansiones de código{0}.
        /// </summary>
        public static string CooccurrenceValueToTextConverter__Convert__term {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string CooccurrenceValueToTextConverter__Convert__term2 {
            get {
                return ResourceManager.GetString("CooccurrenceValueToTextConverter__Convert__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de la unidad hermenéutica.
        /// </summary>
        public static string CoocHeaderInformation__GetExportValueTerm {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de documento.
        /// </summary>
        public static string CoocHeaderInformation__GetExportValueTerm2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Número de cita.
        /// </summary>
        public static string CoocHeaderInformation__GetExportValueTerm3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__GetExportValueTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Working PaperLibrary.
        /// </summary>
        public static string CoocHeaderInformation__TextExportLabels {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documento.
        /// </summary>
        public static string CoocHeaderInformation__TextExportLabels2 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cita.
        /// </summary>
        public static string CoocHeaderInformation__TextExportLabels3 {
            get {
                return ResourceManager.GetString("CoocHeaderInformation__TextExportLabels3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de documentos.
        /// </summary>
        public static string CreateDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó nuevo grupo de documentos..
        /// </summary>
        public static string CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de documentos.
        /// </summary>
        public static string CreateDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre.
        /// </summary>
        public static string CreateDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crear grupo de documentos.
        /// </summary>
        public static string CreateDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El tipo de código no será anexado en la creación de un nuevo código libre..
        /// </summary>
        public static string CreateFreeCodesDialog__HintText {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__HintText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intersección.
        /// </summary>
        public static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_IntersectionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asociación.
        /// </summary>
        public static string CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagMultipleItemsCriterion__this_UnionHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sólo en Lista de códigos.
        /// </summary>
        public static string CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading {
            get {
                return ResourceManager.GetString("CreateListCodesDialog_GlobalTagSingleItemCriterion__this_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar.
        /// </summary>
        public static string CreateMemoDialogClient__this_CreateAction {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_CreateAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó un nuevo memo..
        /// </summary>
        public static string CreateMemoDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El memo pertenece a un {0}.
        /// </summary>
        public static string CreateMemoDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memo.
        /// </summary>
        public static string CreateMemoDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ya existe otro memo con este nombre..
        /// </summary>
        public static string CreateMemoDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El memo no puede estar vacío..
        /// </summary>
        public static string CreateMemoDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateMemoDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de memos.
        /// </summary>
        public static string CreateMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó el grupo de memos..
        /// </summary>
        public static string CreateMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de memos.
        /// </summary>
        public static string CreateMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre.
        /// </summary>
        public static string CreateMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crear grupo de memos.
        /// </summary>
        public static string CreateMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar.
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_Action {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó una nueva vista de red..
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to La vista de red pertenece a un {0}.
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vista de red.
        /// </summary>
        public static string CreateNetworkViewDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNetworkViewDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de vistas de red.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó el grupo de vistas de red..
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de vistas de red.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crear grupo de vistas de red.
        /// </summary>
        public static string CreateNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó un nuevo tipo de vínculo..
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__done {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo tipo de vínculo.
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__namingRule_Name {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__namingRule_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo tipo de vínculo.
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__undo {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__undo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crear un nuevo tipo de relación.
        /// </summary>
        public static string CreateNewRelationService__InternalExecute__undo2 {
            get {
                return ResourceManager.GetString("CreateNewRelationService__InternalExecute__undo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} de documento.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó un nuevo grupo normal de documentos..
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo normal pertenece a un {0}.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupo normal.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo normal de documentos.
        /// </summary>
        public static string CreateNormalDocumentGroupDialogClient__this_Watermark {
            get {
                return ResourceManager.GetString("CreateNormalDocumentGroupDialogClient__this_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} de memos.
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado un nuevo grupo normal de memos..
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo normal pertenece a un {0}.
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo normal.
        /// </summary>
        public static string CreateNormalMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} de vistas de red.
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó un nuevo grupo normal de vistas de red..
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo normal pertenece a un {0}.
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo normal.
        /// </summary>
        public static string CreateNormalNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} de Conceptos.
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se creó un nuevo grupo normal de Conceptos..
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo normal pertenece a un {0}.
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo normal.
        /// </summary>
        public static string CreateNormalTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateNormalTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El nombre del tipo de relación no puede estar vacío..
        /// </summary>
        public static string CreateRelationTypeDialog__Validate__errorText {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El una relación con este nombre existe ya..
        /// </summary>
        public static string CreateRelationTypeDialog__Validate__errorText2 {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__Validate__errorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Guardar.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha guardado un código inteligente en la lista de códigos..
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_ExecuteSavingChangesMessage {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ExecuteSavingChangesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado un nuevo código inteligente..
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El código inteligente pertenece a un {0}.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código inteligente.
        /// </summary>
        public static string CreateSmartCodeDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El código no es válido..
        /// </summary>
        public static string CreateSmartCodeDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El código no puede estar vacío..
        /// </summary>
        public static string CreateSmartCodeDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ya existe otro código con este nombre..
        /// </summary>
        public static string CreateSmartCodeDialogClient__Validate3 {
            get {
                return ResourceManager.GetString("CreateSmartCodeDialogClient__Validate3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} inteligentes de documento.
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se acaba de crear un nuevo grupo inteligente de documentos..
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo inteligente pertenece a un {0}.
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo inteligente.
        /// </summary>
        public static string CreateSmartDocumentGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartDocumentGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} de memos.
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se acaba de crear un nuevo grupo inteligente de memos..
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo inteligente pertenece a un {0}.
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo inteligente.
        /// </summary>
        public static string CreateSmartMemoGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartMemoGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} de vistas de red.
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se acaba de crear un nuevo grupo inteligente de vistas de red..
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo inteligente pertenece a un {0}.
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo inteligente.
        /// </summary>
        public static string CreateSmartNetworkViewGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartNetworkViewGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} de Conceptos.
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__SetDefaultName {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__SetDefaultName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado un nuevo grupo inteligente de Conceptos..
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo inteligente pertenece a un {0}.
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo inteligente.
        /// </summary>
        public static string CreateSmartTagGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateSmartTagGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de Conceptos.
        /// </summary>
        public static string CreateTagGroupDialogClient {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado un nuevo grupo de Conceptos..
        /// </summary>
        public static string CreateTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo grupo de Conceptos.
        /// </summary>
        public static string CreateTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre.
        /// </summary>
        public static string CreateTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crear grupo de Conceptos.
        /// </summary>
        public static string CreateTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("CreateTagGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crear nuevo usuario.
        /// </summary>
        public static string CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_CreateAction__ctor_CreateUserAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Para agregarse a la unidad hermenéutica como usuario..
        /// </summary>
        public static string CreateUserDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nuevo usuario.
        /// </summary>
        public static string CreateUserDialogClient__this_Title {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El nombre de usuario está vacío..
        /// </summary>
        public static string CreateUserDialogClient__Validate {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El servicio de acceso a datos no está disponible. Asegúrese de que su usuario tiene acceso a ella. De no ser éste el caso póngase en contacto con soporte.
        /// </summary>
        public static string CreateUserDialogClient__Validate2 {
            get {
                return ResourceManager.GetString("CreateUserDialogClient__Validate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No existe un código igual a.
        /// </summary>
        public static string CreateWordListDialog__NameChanged__this_ErrorTerm {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ya existe otro código con este nombre..
        /// </summary>
        public static string CreateWordListDialog__NameChanged__this_ErrorTerm2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NameChanged__this_ErrorTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar vínculo.
        /// </summary>
        public static string CutLinks__caption {
            get {
                return ResourceManager.GetString("CutLinks__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El vínculo fue removido..
        /// </summary>
        public static string CutLinks__success {
            get {
                return ResourceManager.GetString("CutLinks__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar el vínculo.
        /// </summary>
        public static string CutLinks__undoText {
            get {
                return ResourceManager.GetString("CutLinks__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminando el vínculo....
        /// </summary>
        public static string CutLinks__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("CutLinks__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Elija el modo de vinculación.
        /// </summary>
        public static string DefaultDropHelper__CreateMenuTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crear nuevo elemento en: {0}.
        /// </summary>
        public static string DefaultDropHelper__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("DefaultDropHelper__CreateMenuTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionar tipo de vínculo....
        /// </summary>
        public static string DefaultDropHelper__OpenContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DefaultDropHelper__OpenContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mover código o memo.
        /// </summary>
        public static string DefaultDropHelper__PerformActionsDirect__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DefaultDropHelper__PerformActionsDirect__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar proyecto.
        /// </summary>
        public static string DeleteProjectDialog__DeleteButton_Click {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El proyecto ha sido eliminado completamente..
        /// </summary>
        public static string DeleteProjectDialog__DeleteButton_Click__successMessage {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Borrar unidad hermenéutica....
        /// </summary>
        public static string DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__DeleteButton_Click__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating...
        /// </summary>
        public static string DeleteProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El código está siendo usado en {0}, ¿está seguro de querer eliminarlo completamente?.
        /// </summary>
        public static string DeleteTagHelper__AskUser__message {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El elemento de lista de códigos seleccionado está siendo utilizado {0}, ¿está seguro que quiere eliminarlo completamente?.
        /// </summary>
        public static string DeleteTagHelper__AskUser__message2 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hay {0} codificados, lo que daría acceso sólo a usted..
        /// </summary>
        public static string DeleteTagHelper__AskUser__message3 {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__message3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Borrar código.
        /// </summary>
        public static string DeleteTagHelper__AskUser__result__Ask_caption {
            get {
                return ResourceManager.GetString("DeleteTagHelper__AskUser__result__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to el tipo .
        /// </summary>
        public static string DelimiterConverter__Convert__typeString {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to el tipo de grupo .
        /// </summary>
        public static string DelimiterConverter__Convert__typeString2 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to el tipo de grupo seleccionado .
        /// </summary>
        public static string DelimiterConverter__Convert__typeString3 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tipo vacío .
        /// </summary>
        public static string DelimiterConverter__Convert__typeString4 {
            get {
                return ResourceManager.GetString("DelimiterConverter__Convert__typeString4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desactivar el modo SD..
        /// </summary>
        public static string DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__DisableIcr_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculando pesos de documento.
        /// </summary>
        public static string DocumentCalculation {
            get {
                return ResourceManager.GetString("DocumentCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coeficiente.
        /// </summary>
        public static string DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("DocumentCalculation__Prepare__this_Document_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imprimir errores.
        /// </summary>
        public static string DocumentGroupErrorDialog__PrintErrors {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__PrintErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Razón del error.
        /// </summary>
        public static string DocumentGroupErrorDialog__this_ErrorReason {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motivo del error.
        /// </summary>
        public static string DocumentGroupErrorDialog__this_ErrorReason2 {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__this_ErrorReason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar grupo.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asociación.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu__item_Header {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intersección.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vincular....
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documento(s):.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu11 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupo normal de documentos.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu12 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar grupos seleccionados.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu13 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seleccionados:.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu14 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar grupos vacíos.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu15 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documento(s):.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupo normal.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar todos los grupos.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Todos los Documentos:.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupos inteligentes de documentos.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu6 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grupos inteligentes:.
        /// </summary>
        public static string DocumentGroupModel__CreateContextMenu9 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateContextMenu9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir.
        /// </summary>
        public static string DocumentGroupModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandir a...
        /// </summary>
        public static string DocumentGroupModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("DocumentGroupModel__CreateExpandMenu2", resourceCulture);
            }
        }
    }
}
