namespace RENVETIX.ElsaTia.ElraVan.I18N {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para acrescentar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str fortemente tipado ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UiStrings_pt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_pt() {
        }
        
        /// <summary>
        ///   Retorna a instância do ResourceManager armazenada em cache utilizada por esta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ATLASti.ElraVan.I18N.UiStrings.pt", typeof(UiStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recurso que usam esta classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 1 - Várias equipes de trabalho encontradas, mais do que um documento com o mesmo nome aparece. Deveria continuar como está?.
        /// </summary>
        internal static string AmbiguousDocumentGroupsFoundInProjectValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AmbiguousDocumentGroupsFoundInProjectValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 13: Ambíguo o tipo de documento de equipe de trabalho.
        /// </summary>
        internal static string AmbiguousDocumentGroupTypeValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AmbiguousDocumentGroupTypeValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 14: Vários documentos encontrados no projeto com o mesmo nome..
        /// </summary>
        internal static string AmbiguousDocumentsFoundInProjectValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("AmbiguousDocumentsFoundInProjectValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar códigos.
        /// </summary>
        internal static string AsposeReportSettings__AddCodesSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddCodesSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar conteúdo.
        /// </summary>
        internal static string AsposeReportSettings__AddContentOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddContentOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar tipo de conteúdo.
        /// </summary>
        internal static string AsposeReportSettings__AddContentTypeOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddContentTypeOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar datas, usuários e comentários.
        /// </summary>
        internal static string AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar datas, usuários e comentários {0}.
        /// </summary>
        internal static string AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption2 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddDatesUsersAndCommentsOption__ctor_ReportOption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Remover equipes de trabalho.
        /// </summary>
        internal static string AsposeReportSettings__AddGroupsOption__tagOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddGroupsOption__tagOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar memorandos.
        /// </summary>
        internal static string AsposeReportSettings__AddMemosSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddMemosSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar cotações.
        /// </summary>
        internal static string AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar cotações {0}.
        /// </summary>
        internal static string AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption2 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddQuotationSubOption__newOption__ctor_ReportOption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Adicionar códigos transitivos.
        /// </summary>
        internal static string AsposeReportSettings__AddTransitiveCodesSubOption__newOption__ctor_ReportOption {
            get {
                return ResourceManager.GetString("AsposeReportSettings__AddTransitiveCodesSubOption__newOption__ctor_ReportOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Relatório de conteúdo e codificação.
        /// </summary>
        internal static string AsposeReportSettings__GetLabelForOptionsSet {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetLabelForOptionsSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Configurações de relatório em Aspose.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Incluir
        ///citações.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel10 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Incluindo
        ///códigos transitivos.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel11 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Incluindo
        ///marcas de tempo.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel2 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Seqüenciamento de memorandos.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel3 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Número de documentos, citações e códigos.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel4 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Excluindo
        ///memorandos.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel5 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Excluindo
        ///equipes de trabalho.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel6 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de documento inserido.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel7 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Inclusão de tipo de conteúdo de {0}.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel8 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Incluindo
        ///códigos.
        /// </summary>
        internal static string AsposeReportSettings__GetOptionLabel9 {
            get {
                return ResourceManager.GetString("AsposeReportSettings__GetOptionLabel9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Relatório do projeto ATLAS.ti.
        /// </summary>
        internal static string AsposeWordsDirectReportGenerator__InitDocument {
            get {
                return ResourceManager.GetString("AsposeWordsDirectReportGenerator__InitDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipo de conteúdo: {0} .
        /// </summary>
        internal static string AsposeWordsDirectReportGenerator__InitDocument2 {
            get {
                return ResourceManager.GetString("AsposeWordsDirectReportGenerator__InitDocument2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Documentos: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__AddHeader {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__AddHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Grupo de navegação de arquivos .
        /// </summary>
        internal static string AsposeWordsReportGenerator__AddHeader2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__AddHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 
        ///.
        /// </summary>
        internal static string AsposeWordsReportGenerator__AddHeader3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__AddHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Citação:
        ///.
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Memorando: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Criado (
        ///por : 
        ///em : ) .
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Editado (
        ///por : 
        ///em : ).
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Código: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Memorando ID: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Comentário:
        ///.
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra7 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Códigos: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra8 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Grupo de navegação de arquivos: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__extra9 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__extra9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a documento.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetDocumentType {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a audio.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetDocumentType2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a vídeo.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetDocumentType3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a imagem.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetDocumentType4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a pdf.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetDocumentType5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a texto.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetDocumentType6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetDocumentType6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Equipes de trabalho .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetEntityGroupName {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Códigos.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetEntityGroupName2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Memorandos.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetEntityGroupName3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Citações.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetEntityGroupName4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Pesquisas.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetEntityGroupName5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Grupos de navegação de arquivos.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetEntityGroupName6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Documentos.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetEntityGroupName7 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetEntityGroupName7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName10 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName11 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName7 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName8 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome: .
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetName9 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetName9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a texto.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetQuotationType {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a audio.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetQuotationType2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a vídeo.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetQuotationType3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a imagem.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetQuotationType4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a pdf.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetQuotationType5 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Documento.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetQuotationType6 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetQuotationType6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a  por {0}.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetUserDateString {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetUserDateString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a  em {0}.
        /// </summary>
        internal static string AsposeWordsReportGenerator__GetUserDateString2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetUserDateString2", resourceCulture);
            }
        }
        
        internal static string AsposeWordsReportGenerator__GetUserString {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__GetUserString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Incluindo o número de {0}..
        /// </summary>
        internal static string AsposeWordsReportGenerator__InitializeSubTitle__amountOfEntitiesTitle {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__amountOfEntitiesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a o projeto.
        /// </summary>
        internal static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a os documentos.
        /// </summary>
        internal static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a a equipe de trabalho.
        /// </summary>
        internal static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle3 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a o filtro.
        /// </summary>
        internal static string AsposeWordsReportGenerator__InitializeSubTitle__baseTitle4 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__InitializeSubTitle__baseTitle4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Relatório de projeto ATLAS.ti.
        /// </summary>
        internal static string AsposeWordsReportGenerator__title {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Inclusão de tipo de conteúdo de {0}.
        /// </summary>
        internal static string AsposeWordsReportGenerator__WriteContentType__text {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__WriteContentType__text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a , criado por {0}, em {1}.
        /// </summary>
        internal static string AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_ {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a , editado por {0}, em {1}.
        /// </summary>
        internal static string AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_2 {
            get {
                return ResourceManager.GetString("AsposeWordsReportGenerator__WriteEntityDates__ctor_KeyValuePair_string__string_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 2 - Esse excel não contém tabelas quer configurar .. Deveria continuar?.
        /// </summary>
        internal static string FailedToRetrieveTableValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("FailedToRetrieveTableValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 3 - Nem todos os documentos estão presentes no projeto. As configurações desses documentos serão ignoradas. Deve continuar?.
        /// </summary>
        internal static string NotAllDocumentsFoundInProject__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotAllDocumentsFoundInProject__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 4 - as configurações para Documentos não foram encontradas. Isso significa que você está fazendo um relatório onde você não tem a solicitação mínimo. Deveria continuar como está?.
        /// </summary>
        internal static string NotAllProjectDocumentsAreSpecified__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NotAllProjectDocumentsAreSpecified__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 15: O grupo especificado existe como Grupo inteligente..
        /// </summary>
        internal static string SpecifiedGroupExistsAsSmartGroupValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SpecifiedGroupExistsAsSmartGroupValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 16: Tabela contém nomes de documentos duplicados..
        /// </summary>
        internal static string TableContainsDuplicateDocumentNamesValidationError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("TableContainsDuplicateDocumentNamesValidationError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a , criado por: .
        /// </summary>
        internal static string XHtmlReportGenerator__AddCommentAttribute__commentHeader {
            get {
                return ResourceManager.GetString("XHtmlReportGenerator__AddCommentAttribute__commentHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conteúdo:.
        /// </summary>
        internal static string XHtmlReportGenerator__AddContentAttribute {
            get {
                return ResourceManager.GetString("XHtmlReportGenerator__AddContentAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Editado por: .
        /// </summary>
        internal static string XHtmlReportGenerator__AddFilterDescriptions {
            get {
                return ResourceManager.GetString("XHtmlReportGenerator__AddFilterDescriptions", resourceCulture);
            }
        }
    }
}
