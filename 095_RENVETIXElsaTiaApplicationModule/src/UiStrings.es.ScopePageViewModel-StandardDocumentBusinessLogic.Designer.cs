namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_es {

        /// <summary>
        ///   Looks up a localized string similar to Término en &lt;semantic-domain&gt;.
        /// </summary>
        public static string ScopePageViewModel__get_SearchTypeName__term8 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Término en sinónimo.
        /// </summary>
        public static string ScopePageViewModel__get_SearchTypeName__term9 {
            get {
                return ResourceManager.GetString("ScopePageViewModel__get_SearchTypeName__term9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de documento.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de documento.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de documento.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de documento.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de grupo de documentos.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de grupo de documentos.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de grupo de documentos.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de grupo de documentos.
        /// </summary>
        public static string ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__AddDocumentGroupArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ámbito: Los grupos de código resultantes tienen una definición recursiva.
        /// </summary>
        public static string ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Los grupos de código resultantes tienen una definición recursiva.
        ///
        ///Esto significa que el grupo de códigos resultante &lt;resulting-group&gt; contiene a sí mismo como argumento o que alguno de sus argumentos lo contiene finalmente.
        ///Como resultado, el grupo de código resultante se considera siempre &quot;falso&quot;.
        ///
        ///Si desea corregir la definición, anule la operación actual y elimine el argumento conflictivo.
        ///
        ///¿Desea continuar, aunque el grupo de códigos resultante contenga esta definición de grupo recursiva?.
        /// </summary>
        public static string ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagGroupRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ámbito: El código resultante tiene una definición recursiva.
        /// </summary>
        public static string ScopeToolViewModel__HandleTagRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El código resultante tiene una definición recursiva.
        ///
        ///Esto significa que el código resultante &lt;resulting-code&gt; contiene a sí mismo como argumento o que alguno de sus argumentos lo contiene finalmente.
        ///Como resultado, este código resultante siempre será &quot;falso.
        ///
        ///Si desea corregir la definición, anule la operación actual y elimine el argumento conflictivo.
        ///
        ///¿Desea continuar, aunque el código resultante contenga esta definición recursiva?.
        /// </summary>
        public static string ScopeToolViewModel__HandleTagRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__HandleTagRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Nombre del código Nombre del grupo de códigos]: MATCH ANY* = &quot;{0}&quot;.
        /// </summary>
        public static string ScopeToolViewModel__InitalizeFilters__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("ScopeToolViewModel__InitalizeFilters__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;[&lt;full-name&gt;]&apos; contiene &lt;grupo-de-fragmentos&gt; Ending_with=&quot;&lt;value&gt;&quot; &lt;sentiment&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildEntityRecognitionResultContentTerm__contentPattern2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;[&lt;full-name&gt;] &gt; &lt;computation-result&gt;&quot;. El parámetro &quot;Icc&quot; es &lt;method-icc&gt; y el parámetro de longitud es &lt;method-history&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El ámbito del documento está restringido e incluye &lt;grupo-de-fragmentos&gt; &quot;&lt;document-name&gt;&quot; y &lt;additional-context-info&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to '[&lt;full-name&gt;]' contiene &lt;computation-result-1&gt; y &quot;&lt;method-icc&gt;&quot; Parámetro y el parámetro de longitud es &lt;method-history&gt; &lt;computation-result-2&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El dominio de los documentos está restringido e incluye &lt;document-group&gt; &quot;&lt;document-group-name&gt;&quot;, &apos;[&lt;full-name&gt;]&apos; contiene &lt;computation-result-1&gt; and &quot;&lt;method-icc&gt;&quot; parameter, the length parameter is &lt;method-history&gt; &lt;computation-result-2&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern4 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildExpertSearchResultContentTerm__contentPattern4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;[&lt;full-name&gt;]&apos; contiene última &lt;amount&gt; &lt;sentiment&gt; frases.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;[&lt;full-name&gt;] &gt; &lt;computation-result&gt;&quot;. Método: &lt;method-name&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultContentTerm__contentPattern2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El ámbito del documento está restringido e incluye &lt;grupo-de-fragmentos&gt; &quot;&lt;document-group-name&gt;&quot;, la última &lt;amount&gt; &lt;sentiment&gt;, y &lt;additional-context-info&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El dominio de los documentos está restringido e incluye &lt;document-group&gt; &quot;&lt;document-group-name&gt;&quot; y la última &lt;amount&gt; &lt;sentiment&gt; oraciones.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El dominio de los documentos está restringido e incluye &lt;document-group&gt; &quot;&lt;document-group-name&gt;&quot; y la última &lt;amount&gt; &lt;sentiment&gt; frases.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildSentimenAnalysisResultTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern= &lt;rules-grammar-pattern&gt; Classification Icc= &lt;expert-search-icc-value&gt;, Criterio de longitud= &lt;expert-search-history-length&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern=&quot;&lt;rules-grammar-pattern&gt;&quot; Format=&quot;&lt;regular-expression-text&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern= &lt;grammar-pattern&gt; Coefficient term weight= &lt;coefficient-term-weight&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Los valores se producen mediante SYMMETRIC_DIFFERENCE.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm4 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern= &lt;text-search-pattern&gt; with Options .
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm5 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opciones de filtro de contexto: &lt;context-search-options&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm6 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Methods= &lt;sentiment-analysis-methods-names&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm7 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern= &lt;text-semantic-domain-search-pattern&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextContentTerm__contentTerm8 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextContentTerm__contentTerm8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coincidir con el código &quot;&lt;full-name&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coincidir con el grupo de códigos &quot;&lt;full-name&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El ámbito del documento está restringido a &quot;&lt;document-name&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern3 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El alcance de los documentos está restringido a el grupo de documentos &quot;&lt;document-group-name&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern4 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No existe ningún grupo de documentos o documento inteligente en el alcance de la búsqueda..
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern5 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El ámbito del documento está restringido e incluye &quot;&lt;document-name&gt;&quot; y &lt;additional-context-info&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern6 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El dominio de los documentos está restringido e incluye los grupos de documentos &quot;&lt;document-group-name&gt;&quot;, los documentos &quot;&lt;document-name&gt;&quot; y &lt;additional-context-info&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern7 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El dominio de los documentos está restringido e incluye &lt;document-group&gt; &quot;&lt;document-group-name&gt;&quot; y documentos &quot;&lt;document-name&gt;&quot;.
        /// </summary>
        public static string SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern8 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__BuildTextSearchResultContextTerm__contentPattern8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No se seleccionó ningún resultado coincidente.
        /// </summary>
        public static string SearchDescriptionBuilder__CreateEmptyState__emptyState__ctor_TextBlockDefinition {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__CreateEmptyState__emptyState__ctor_TextBlockDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pattern= &lt;synonym-rules-grammar-pattern&gt;.
        /// </summary>
        public static string SearchDescriptionBuilder__CreateSynonymTerm {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__CreateSynonymTerm", resourceCulture);
            }
        }
        
        public static string SearchDescriptionBuilder__CreateSynonymTerm2 {
            get {
                return ResourceManager.GetString("SearchDescriptionBuilder__CreateSynonymTerm2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repetir búsqueda avanzada en el código &quot;&lt;full-name&gt;&quot;.
        /// </summary>
        public static string SelectEntityViewModel__ComputeSearchTermDescription {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repetir búsqueda avanzada en grupo de códigos &quot;&lt;full-name&gt;&quot;.
        /// </summary>
        public static string SelectEntityViewModel__ComputeSearchTermDescription2 {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repetir búsqueda avanzada en documento &quot;&lt;full-name&gt;&quot;.
        /// </summary>
        public static string SelectEntityViewModel__ComputeSearchTermDescription3 {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Repetir búsqueda avanzada en el documento &quot;&lt;full-name&gt;&quot;.
        /// </summary>
        public static string SelectEntityViewModel__ComputeSearchTermDescription4 {
            get {
                return ResourceManager.GetString("SelectEntityViewModel__ComputeSearchTermDescription4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Name of Semantic Domain] TermClass=&quot;CoefficientText&quot;.
        /// </summary>
        public static string SemanticDomainCalculation__Prepare__this_SemanticDomain_CoefficientText__ctor_Run {
            get {
                return ResourceManager.GetString("SemanticDomainCalculation__Prepare__this_SemanticDomain_CoefficientText__ctor_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ejecutar identificación de dominio semántico.
        /// </summary>
        public static string SemanticDomainDefinition__CreateSemanticDomainName {
            get {
                return ResourceManager.GetString("SemanticDomainDefinition__CreateSemanticDomainName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ejecutar identificación de dominio semántico.
        /// </summary>
        public static string SemanticDomainDefinition__CreateSemanticDomainName__this_SemanticDomainName {
            get {
                return ResourceManager.GetString("SemanticDomainDefinition__CreateSemanticDomainName__this_SemanticDomainName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resultados de dominio semántico.
        /// </summary>
        public static string SemanticDomainIdentification_VirtualCode__get_Name {
            get {
                return ResourceManager.GetString("SemanticDomainIdentification_VirtualCode__get_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El análisis de sentimiento ha sido cancelado por el usuario..
        /// </summary>
        public static string SentimentAnalysisViewModel__ExecuteQuery__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__ExecuteQuery__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Búsqueda de sentimiento.
        /// </summary>
        public static string SentimentAnalysisViewModel__ExecuteQuery__Execute_caption {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__ExecuteQuery__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código | Coeficiente | Posición de frase.
        /// </summary>
        public static string SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Código | Coeficiente | Posición de frase | Posición de documento.
        /// </summary>
        public static string SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2 {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NEGATIVO.
        /// </summary>
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Negative_ {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Negative_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NEUTRAL.
        /// </summary>
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Neutral_ {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Neutral_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POSITIVO.
        /// </summary>
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Positive_ {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_CodePrefixes_SentimentCategoryType_Positive_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NEGATIVO .
        /// </summary>
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_NegativeCodePrefix {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_NegativeCodePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NEUTRO .
        /// </summary>
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_NeutralCodePrefix {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_NeutralCodePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POSITIVO .
        /// </summary>
        public static string SentimentAnalysisViewModel__SetupCodePrefixes__this_PositiveCodePrefix {
            get {
                return ResourceManager.GetString("SentimentAnalysisViewModel__SetupCodePrefixes__this_PositiveCodePrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Establecer tipo de memo.
        /// </summary>
        public static string SetMemoTypeDialog__SetMemoType {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__SetMemoType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No hay ningún memo abierto para establecer el tipo..
        /// </summary>
        public static string SetMemoTypeDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog__ValidateWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to agregar una columna con nuevo contenido.
        /// </summary>
        public static string SimpleListReportViewModel__Save_Execute__Error_caption {
            get {
                return ResourceManager.GetString("SimpleListReportViewModel__Save_Execute__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de código.
        /// </summary>
        public static string SmartGroupEditorViewModel__AddArgument_Execute__caption {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de código.
        /// </summary>
        public static string SmartGroupEditorViewModel__AddArgument_Execute__caption2 {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de código.
        /// </summary>
        public static string SmartGroupEditorViewModel__AddArgument_Execute__undoTitle {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir argumento de memo.
        /// </summary>
        public static string SmartGroupEditorViewModel__AddArgument_Execute__undoTitle2 {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__AddArgument_Execute__undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editor de grupo de códigos: Recursión de definición de grupos de código inteligente.
        /// </summary>
        public static string SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_caption {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El grupo de códigos inteligentes tiene una definición recursiva.
        ///
        ///Esto significa que el grupo &quot;&lt;name&gt;&quot; de códigos inteligentes contiene a sí mismo como argumento o que alguno de sus argumentos lo contiene finalmente.
        ///Como resultado, el grupo de códigos siempre será &quot;falso&quot;.
        ///
        ///Si desea corregir la definición, anule la operación actual y elimine el argumento conflictivo.
        ///
        ///¿Desea continuar, aunque el grupo de códigos contenga esta definición de grupo recursiva?.
        /// </summary>
        public static string SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_text {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__HandleRecursionValidationError__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Información.
        /// </summary>
        public static string SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_caption {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Los operadores de varios argumentos solo se pueden colocar debajo del nodo raíz.
        /// </summary>
        public static string SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_text {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__InsertMultiArgumentOperator__Inform_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insertar INTERSECTION en el grupo de códigos.
        /// </summary>
        public static string SmartGroupEditorViewModel__Intersection_Execute {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Intersection_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insertar SYMMETRIC_DIFFERENCE en el grupo de códigos.
        /// </summary>
        public static string SmartGroupEditorViewModel__SymmetricalDifference_Execute {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__SymmetricalDifference_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insertar Union en el grupo de códigos.
        /// </summary>
        public static string SmartGroupEditorViewModel__Union_Execute {
            get {
                return ResourceManager.GetString("SmartGroupEditorViewModel__Union_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to grupo inteligente de documento estático.
        /// </summary>
        public static string SnapshotSmartDocumentGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado correctamente un nuevo grupo estático de documentos con el nombre &quot;{0}&quot;.
        /// </summary>
        public static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instantánea de la búsqueda de grupo de documentos inteligente.
        /// </summary>
        public static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Desea eliminar el nuevo grupo de documentos creado con el nombre &quot;{0}&quot;?.
        /// </summary>
        public static string SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre del grupo de documentos estáticos.
        /// </summary>
        public static string SnapshotSmartDocumentGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defina las propiedades del nuevo grupo estático de documentos.
        /// </summary>
        public static string SnapshotSmartDocumentGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¡Crear instantánea!.
        /// </summary>
        public static string SnapshotSmartDocumentGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartDocumentGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to instantánea de {0:yyyyMMdd-HHmmss} de {1}.
        /// </summary>
        public static string SnapshotSmartGroupDialogClient__SnapshotNamePrototype {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__SnapshotNamePrototype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tomar instantánea.
        /// </summary>
        public static string SnapshotSmartGroupDialogClient__this_ButtonText {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instantánea de grupo de códigos inteligentes.
        /// </summary>
        public static string SnapshotSmartGroupDialogClient__this_Title {
            get {
                return ResourceManager.GetString("SnapshotSmartGroupDialogClient__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to grupo de memos inteligentes instantáneos.
        /// </summary>
        public static string SnapshotSmartMemoGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado correctamente un nuevo grupo de memos con el nombre &quot;{0}&quot;.
        /// </summary>
        public static string SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instantánea de la búsqueda de grupos Memo inteligente.
        /// </summary>
        public static string SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Desea eliminar el nuevo grupo de memos creado con el nombre &quot;{0}&quot;?.
        /// </summary>
        public static string SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de grupo de memo.
        /// </summary>
        public static string SnapshotSmartMemoGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defina las propiedades del nuevo grupo de memos.
        /// </summary>
        public static string SnapshotSmartMemoGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¡Crear instantánea!.
        /// </summary>
        public static string SnapshotSmartMemoGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartMemoGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to grupo de vistas de red de instantánea inteligente.
        /// </summary>
        public static string SnapshotSmartNetworkViewGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado correctamente un nuevo grupo de vistas de red con el nombre &quot;{0}&quot;.
        /// </summary>
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instantánea de la búsqueda de grupo de vistas de red inteligente.
        /// </summary>
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Desea eliminar el nuevo grupo de redes creado con el nombre &quot;{0}&quot;?.
        /// </summary>
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre de grupo de vistas de red.
        /// </summary>
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defina las propiedades del nuevo grupo de vistas de la red.
        /// </summary>
        public static string SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¡Crear instantánea!.
        /// </summary>
        public static string SnapshotSmartNetworkViewGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartNetworkViewGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to grupo de etiquetas inteligentes instantáneas.
        /// </summary>
        public static string SnapshotSmartTagGroupDialogClient {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Se ha creado correctamente un nuevo grupo de etiquetas con el nombre &quot;{0}&quot;.
        /// </summary>
        public static string SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instantánea de la búsqueda del grupo de etiquetas inteligente.
        /// </summary>
        public static string SnapshotSmartTagGroupDialogClient__this_ExecuteTitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¿Desea eliminar el nuevo grupo de etiquetas creado con el nombre &quot;{0}&quot;?.
        /// </summary>
        public static string SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_ExecuteUndoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nombre del grupo de etiquetas.
        /// </summary>
        public static string SnapshotSmartTagGroupDialogClient__this_NameHeading {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_NameHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defina las propiedades del nuevo grupo de etiquetas.
        /// </summary>
        public static string SnapshotSmartTagGroupDialogClient__this_Subtitle {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient__this_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ¡Crear instantánea!.
        /// </summary>
        public static string SnapshotSmartTagGroupDialogClient2 {
            get {
                return ResourceManager.GetString("SnapshotSmartTagGroupDialogClient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generar código derivado de &quot;{0}&quot;.
        /// </summary>
        public static string SplitCodeViewModel__SetupHeader__ctor_QuotationColumnViewModel2 {
            get {
                return ResourceManager.GetString("SplitCodeViewModel__SetupHeader__ctor_QuotationColumnViewModel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportar a SPSS.
        /// </summary>
        public static string SPSSExportDialog__Select_ExportFile__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Select_ExportFile__parameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SPSS Syntax Files|*.sps.
        /// </summary>
        public static string SPSSExportDialog__Select_ExportFile__saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("SPSSExportDialog__Select_ExportFile__saveFileDialog_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ritwitts: {0}, Favoritos: {1}.
        /// </summary>
        public static string RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo2 {
            get {
                return ResourceManager.GetString("RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retweetear y favoritos.
        /// </summary>
        public static string RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo4 {
            get {
                return ResourceManager.GetString("RENVETIXTwitterConverterUsingGenerator__AddRetweetFavoritInfo4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to @{0}   {1} (Id {2})
        ///Publicado: {3}   Respuestas: {4}  Retweets: {5}  Me gusta: {6}.
        /// </summary>
        public static string RENVETIXTwitterConverterUsingGenerator__AppendTweet {
            get {
                return ResourceManager.GetString("RENVETIXTwitterConverterUsingGenerator__AppendTweet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir al grupo de documentos.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar la asignación de códigos.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar todas las asignaciones de código.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CodingMenuItems__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CodingMenuItems__item_Header5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Menú contextual de anotaciones.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__contextMenu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modificar / revocar resultado de análisis de sentimiento &amp;manual.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Búsqueda &amp;avanzada en código.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Búsqueda avanzada en grupo de códigos.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Ver detalles.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eliminar &amp;asignación de código.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir al &amp;grupo de códigos.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copiar &amp;cita al portapapeles.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copiar anotaciones secundarias al portapapeles.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header7 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Editar comentario.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Convertir en memo &amp;individual.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateAnnotationMenu__item_Header9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copiar anotaciones secundarias al portapapeles.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateCopySubAnnotationsToClipboardMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Añadir/editar comentario.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateEditCommentMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to El primer paso para iniciar un vínculo ha sido cancelado por el usuario..
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_cancelMessage", resourceCulture);
            }
        }
    }
}
