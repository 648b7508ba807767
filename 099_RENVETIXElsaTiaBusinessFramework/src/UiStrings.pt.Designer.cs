namespace RENVETIX.ElsaTia.BusinessFramework.I18N.I18N {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para procurar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente,
    // ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiStrings_pt {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiStrings_pt() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por esta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.BusinessFramework.I18N.I18N.UiStrings.pt", typeof(UiStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que utilizam esta classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Adicionando ID de versão em arquivos de texto....
        /// </summary>
        public static string AddVersionIdToTextFilesStep__get_ProgressStatusText {
            get {
                return ResourceManager.GetString("AddVersionIdToTextFilesStep__get_ProgressStatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Preparando a adição da versão ao texto do documento....
        /// </summary>
        public static string AddVersionIdToTextFilesStep__Process {
            get {
                return ResourceManager.GetString("AddVersionIdToTextFilesStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Consolidar Projeto.
        /// </summary>
        public static string BundleModelProcessor__ConsolidateProject {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ConsolidateProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Criar Projeto.
        /// </summary>
        public static string BundleModelProcessor__EnsureProjectCreated {
            get {
                return ResourceManager.GetString("BundleModelProcessor__EnsureProjectCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar Modelo.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter entradas de código com sete quotations em quotations com código.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel10 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de grupos de grupos.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel11 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de documentos.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel2 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar pastas..
        /// </summary>
        public static string BundleModelProcessor__ProcessModel3 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de memos.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel4 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de networks.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel5 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de codes.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel6 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de code links.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel7 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de code families.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel8 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter entradas de código com cinco quotations em quotations com código.
        /// </summary>
        public static string BundleModelProcessor__ProcessModel9 {
            get {
                return ResourceManager.GetString("BundleModelProcessor__ProcessModel9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A versão &quot;{0}&quot; da bundle não é suportada..
        /// </summary>
        public static string BundleVersionNotSupported__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("BundleVersionNotSupported__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Checando qualidade dos arquivos gráficos....
        /// </summary>
        public static string CheckGrahicsFileQualityStep__Process {
            get {
                return ResourceManager.GetString("CheckGrahicsFileQualityStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Checando qualidade dos arquivos multimidia....
        /// </summary>
        public static string CheckMultimediaFileQualityStep__Process {
            get {
                return ResourceManager.GetString("CheckMultimediaFileQualityStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Checando qualidade dos arquivos PDF....
        /// </summary>
        public static string CheckPDFFileQualitystep__Process {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Checando suporte a todas as funções do PDF.....
        /// </summary>
        public static string CheckPDFFileQualitystep__Process2 {
            get {
                return ResourceManager.GetString("CheckPDFFileQualitystep__Process2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Checando a qualidade dos arquivos de texto...
        /// </summary>
        public static string CheckTextFileQuality__Process {
            get {
                return ResourceManager.GetString("CheckTextFileQuality__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Checando qualidade dos arquivos de texto....
        /// </summary>
        public static string CheckTranscriptTextFileQuality__Process {
            get {
                return ResourceManager.GetString("CheckTranscriptTextFileQuality__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo arquivos de texto....
        /// </summary>
        public static string ConvertTextFilesStep__Process {
            get {
                return ResourceManager.GetString("ConvertTextFilesStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo arquivos de transcrição....
        /// </summary>
        public static string ConvertTranscriptFileStep__Process {
            get {
                return ResourceManager.GetString("ConvertTranscriptFileStep__Process", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Seu projeto contém documentos sem conteúdo. Corrija este problema e exporte novamente..
        /// </summary>
        public static string CreateQDAProjectExchangeBundleAction_DocumentsWithoutContent__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_DocumentsWithoutContent__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Caminho de exportação inválido..
        /// </summary>
        public static string CreateQDAProjectExchangeBundleAction_InvalidBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_InvalidBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O bundle não cabe no dispositivo escolhido..
        /// </summary>
        public static string CreateQDAProjectExchangeBundleAction_NotEnoughSpaceOnDrive__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_NotEnoughSpaceOnDrive__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esportação falhou..
        /// </summary>
        public static string CreateQDAProjectExchangeBundleAction_ProjectBundleExportFailedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_ProjectBundleExportFailedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O caminho de exportação do Bundle está sem permissões.
        /// </summary>
        public static string CreateQDAProjectExchangeBundleAction_UnusableBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateQDAProjectExchangeBundleAction_UnusableBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Seu projeto contém documentos sem conteúdo. Corrija este problema e exporte novamente..
        /// </summary>
        public static string CreateTransferBundleProjectAction_DocumentsWithoutContent__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_DocumentsWithoutContent__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Seu projeto contém documentos cujo conteúdo será modificado para incluir a versão do documento no texto antes do texto original. Corrija este problema e exporte novamente..
        /// </summary>
        public static string CreateTransferBundleProjectAction_ExcludedDocumentContents__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_ExcludedDocumentContents__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Caminho de exportação inválido..
        /// </summary>
        public static string CreateTransferBundleProjectAction_InvalidBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_InvalidBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O bundle não cabe no dispositivo escolhido..
        /// </summary>
        public static string CreateTransferBundleProjectAction_NotEnoughSpaceOnDrive__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_NotEnoughSpaceOnDrive__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esportação falhou..
        /// </summary>
        public static string CreateTransferBundleProjectAction_TrandferBundleFailedError__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_TrandferBundleFailedError__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O caminho de exportação do Bundle está sem permissões.
        /// </summary>
        public static string CreateTransferBundleProjectAction_UnusableBundlePath__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("CreateTransferBundleProjectAction_UnusableBundlePath__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Arquivo externo {0} não disponível..
        /// </summary>
        public static string ExternalContentFileIsNotAvailable__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("ExternalContentFileIsNotAvailable__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Gerar plano de migração para localizações de texto quebradas.
        /// </summary>
        public static string GenerateProjectBrokenAtextLocationsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectBrokenAtextLocationsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Gerar plano de migração para comentários.
        /// </summary>
        public static string GenerateProjectCommentsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectCommentsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Gerar plano de migração para documentos.
        /// </summary>
        public static string GenerateProjectDocumentsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectDocumentsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Gerar plano de migração para caracteres ilegais por problemas no PDF.
        /// </summary>
        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute {
            get {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Gerar plano de migração para caracteres ilegais por problemas no PDF.
        /// </summary>
        public static string GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute2 {
            get {
                return ResourceManager.GetString("GenerateProjectIllegalCharsByPDFMigrationPlanService__InternalExecute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Gerar plano de migração para notas de memo.
        /// </summary>
        public static string GenerateProjectMemosMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectMemosMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Gerar plano de migração para localizações de texto.
        /// </summary>
        public static string GenerateProjectTextLocationsMigrationPlanService__InternalExecute__heading {
            get {
                return ResourceManager.GetString("GenerateProjectTextLocationsMigrationPlanService__InternalExecute__heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo arquivos gráficos no projeto .... Isso pode levar alguns minutos.
        /// </summary>
        public static string GetSupportedGraphicsFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedGraphicsFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo arquivos multimídia no projeto .... Isso pode levar alguns minutos.
        /// </summary>
        public static string GetSupportedMultimediaFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo arquivos multimídia no projeto.
        /// </summary>
        public static string GetSupportedMultimediaFileTypesService__InternalExecute__description2 {
            get {
                return ResourceManager.GetString("GetSupportedMultimediaFileTypesService__InternalExecute__description2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo arquivos PDF no formato mais recente. Isso pode levar alguns minutos...
        /// </summary>
        public static string GetSupportedPDFFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedPDFFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Preparando a alteração do formato de texto no projeto. Isso pode levar alguns minutos.
        /// </summary>
        public static string GetSupportedTextFileTypesService__InternalExecute__description {
            get {
                return ResourceManager.GetString("GetSupportedTextFileTypesService__InternalExecute__description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo os anotações pendentes...
        /// </summary>
        public static string LegacyProjectReader__ConvertPendingLocations__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("LegacyProjectReader__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *cmLink;NlsNeutral;;;......CardHandlerEntry(&quot;cmLink&quot;,  NlsNeutral,    CmLink.Create,  null,    LegacyProjectReader.ProcessCmLink,    CmLink.QueryCardById,  CmLink.QueryCardByName,        ProcessingPhase.Phase3).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cmLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cmLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *code;NlsNeutral;;;......CardHandlerEntry(&quot;code&quot;,    NlsNeutral,        Code.Create,    null,        LegacyProjectReader.ProcessCode,        Code.QueryCardById,    Code.QueryCardByName,        ProcessingPhase.Phase1).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__code__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__code__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *codeFamily;NlsNeutral;;;......CardHandlerEntry(&quot;codeFamily&quot;,  NlsNeutral,          CodeFamily.Create,  null,        LegacyProjectReader.ProcessCodeFamily,  CodeFamily.QueryCardById,  CodeFamily.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeFamily__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeFamily__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *codeLink;NlsNeutral;;;......CardHandlerEntry(&quot;codeLink&quot;,    NlsNeutral,        CodeLink.Create,    null,        LegacyProjectReader.ProcessCodeLink,    CodeLink.QueryCardById,    CodeLink.QueryCardByName,        ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *codeRelation;NlsNeutral;;;......CardHandlerEntry(&quot;codeRelation&quot;,  NlsNeutral,          CodeRelation.Create,  null,        LegacyProjectReader.ProcessCodeRelation,  CodeRelation.QueryCardById,  CodeRelation.QueryCardByName,      ProcessingPhase.Phase1).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeRelation__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__codeRelation__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *cq;NlsNeutral;;;......CardHandlerEntry(&quot;cq&quot;,        NlsNeutral,      CQ.Create,      null,        LegacyProjectReader.ProcessCQ,        CQ.QueryCardById,      CQ.QueryCardByName,          ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cq__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__cq__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *dataSource;NlsNeutral;;;......CardHandlerEntry(&quot;dataSource&quot;,    NlsNeutral,        DataSource.Create,    null,        LegacyProjectReader.ProcessDataSource,    DataSource.QueryCardById,    DataSource.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__dataSource__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__dataSource__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *hermUnit;NlsNeutral;;;......CardHandlerEntry(&quot;hermUnit&quot;,    NlsNeutral,        HermUnit.Create,    null,        LegacyProjectReader.ProcessHermUnit,    HermUnit.QueryCardById,    HermUnit.QueryCardByName,        ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hermUnit__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hermUnit__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *hyperLink;NlsNeutral;;;......CardHandlerEntry(&quot;hyperLink&quot;,  NlsNeutral,          HyperLink.Create,  null,        LegacyProjectReader.ProcessHyperLink,  HyperLink.QueryCardById,  HyperLink.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *hyperRelation;NlsNeutral;;;......CardHandlerEntry(&quot;hyperRelation&quot;,  NlsNeutral,          HyperRelation.Create,  null,        LegacyProjectReader.ProcessHyperRelation,  HyperRelation.QueryCardById,  HyperRelation.QueryCardByName,      ProcessingPhase.Phase1).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperRelation__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__hyperRelation__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *mcLink;NlsNeutral;;;......CardHandlerEntry(&quot;mcLink&quot;,  NlsNeutral,      McLink.Create,  null,      LegacyProjectReader.ProcessMcLink,      McLink.QueryCardById,    McLink.QueryCardByName,      ProcessingPhase.Phase3).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mcLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mcLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *memo;NlsNeutral;;;......CardHandlerEntry(&quot;memo&quot;,      NlsNeutral,      Memo.Create,    null,        LegacyProjectReader.ProcessMemo,        Memo.QueryCardById,      Memo.QueryCardByName,        ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memo__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memo__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *memoFamily;NlsNeutral;;;......CardHandlerEntry(&quot;memoFamily&quot;,  NlsNeutral,          MemoFamily.Create,  null,        LegacyProjectReader.ProcessMemoFamily,  MemoFamily.QueryCardById,  MemoFamily.QueryCardByName,      ProcessingPhase.Phase1).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memoFamily__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__memoFamily__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *mmLink;NlsNeutral;;;......CardHandlerEntry(&quot;mmLink&quot;,  NlsNeutral,      MmLink.Create,  null,      LegacyProjectReader.ProcessMmLink,      MmLink.QueryCardById,    MmLink.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mmLink__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mmLink__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *mq;NlsNeutral;;;......CardHandlerEntry(&quot;mq&quot;,        NlsNeutral,      MQ.Create,      null,        LegacyProjectReader.ProcessMQ,        MQ.QueryCardById,      MQ.QueryCardByName,          ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mq__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__mq__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *netWork;NlsNeutral;;;......CardHandlerEntry(&quot;netWork&quot;,    NlsNeutral,      NetWork.Create,    null,        LegacyProjectReader.ProcessNetWork,    NetWork.QueryCardById,    null,                          ProcessingPhase.Phase3).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__netWork__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__netWork__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *pt;NlsNeutral;;;......CardHandlerEntry(&quot;pt&quot;,        NlsNeutral,    Primary.Create,  null,        LegacyProjectReader.ProcessPT,        Primary.QueryCardById,  Primary.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__pt__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__pt__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *ptFamily;NlsNeutral;;;......CardHandlerEntry(&quot;ptFamily&quot;,    NlsNeutral,      PrimaryFamily.Create,    null,        LegacyProjectReader.ProcessPrimaryFamily,    PrimaryFamily.QueryCardById,  PrimaryFamily.QueryCardByName,    ProcessingPhase.Phase0).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__ptFamily__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__ptFamily__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *q;NlsNeutral;;;......CardHandlerEntry(&quot;q&quot;,        NlsNeutral,      Quotation.Create,  null,        LegacyProjectReader.ProcessQuotation,    Quotation.QueryCardById,    Quotation.QueryCardByName,    ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__q__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__q__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *scf;NlsNeutral;;;......CardHandlerEntry(&quot;scf&quot;,        NlsNeutral,    SignificantCodeFamily.Create,  null,        LegacyProjectReader.ProcessSCF,        SignificantCodeFamily.QueryCardById,  SignificantCodeFamily.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scf__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scf__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *scode;NlsNeutral;;;......CardHandlerEntry(&quot;scode&quot;,    NlsNeutral,    Significantcode.Create,  null,        LegacyProjectReader.ProcessSCode,        Significantcode.QueryCardById,      Significantcode.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scode__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__scode__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *smf;NlsNeutral;;;......CardHandlerEntry(&quot;smf&quot;,        NlsNeutral,    SignificantMemoFamily.Create,  null,        LegacyProjectReader.ProcessSMF,        SignificantMemoFamily.QueryCardById,  SignificantMemoFamily.QueryCardByName,      ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__smf__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__smf__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *spf;NlsNeutral;;;......CardHandlerEntry(&quot;spf&quot;,  NlsNeutral,      SignificantPrimaryFamily.Create,  null,        LegacyProjectReader.ProcessSPF,        SignificantPrimaryFamily.QueryCardById,    SignificantPrimaryFamily.QueryCardByName,    ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__spf__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__spf__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *teamLibrary;NlsNeutral;;;......CardHandlerEntry(&quot;teamLibrary&quot;,  NlsNeutral,        null,        null,      null,      null,              null,                  ProcessingPhase.Phase2).
        /// </summary>
        public static string LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__teamLibrary__NlsNeutral_____ctor_CardHandlerEntry {
            get {
                return ResourceManager.GetString("LegacyProjectReader__PrepareCardHandlers__this_CardHandlers__teamLibrary__NlsNeutral_____ctor_CardHandlerEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter para o novo formato de projeto... {0}% concluído.
        /// </summary>
        public static string LegacyProjectReader__SetProgress__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("LegacyProjectReader__SetProgress__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo anotações {0} di {1}...
        /// </summary>
        public static string LocationConverter__ConvertTextLocations__message {
            get {
                return ResourceManager.GetString("LocationConverter__ConvertTextLocations__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esta bundle está protegida por senha. Por favor, informe &quot;Bundle/Senha&quot;...
        /// </summary>
        public static string MergeBundleToProjectAction_PasswordRequiredForBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_PasswordRequiredForBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Nenhum bundle selecionado. Por favor, selecione uma válida e tente novamente..
        /// </summary>
        public static string MergeBundleToProjectAction_UnspecifiedBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Nenhuma estratégia de merge selecionada. Por favor, selecione uma estratégia válida e tente novamente.
        /// </summary>
        public static string MergeBundleToProjectAction_UnspecifiedMergeStrategy__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_UnspecifiedMergeStrategy__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A senha informada não corresponde a esta bundle. Por favor, informe &quot;Bundle/Senha&quot; novamente..
        /// </summary>
        public static string MergeBundleToProjectAction_WrongPasswordForBundle__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MergeBundleToProjectAction_WrongPasswordForBundle__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esta bundle tem problemas com conteúdo, que ainda não foram resolvidos, mas também foram aceitos você por continuar com a migração..
        /// </summary>
        public static string MigrateTransferBundleProjectAction_UnsolvedButAcceptedContentIssues__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsolvedButAcceptedContentIssues__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esta bundle tem problemas com conteúdo, que ainda não foram resolvidos por isso a migração foi cancelada..
        /// </summary>
        public static string MigrateTransferBundleProjectAction_UnsolvedContentIssues__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsolvedContentIssues__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Esta bundle de versão {0} não suporta migração.
        /// </summary>
        public static string MigrateTransferBundleProjectAction_UnsupportedVersion__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("MigrateTransferBundleProjectAction_UnsupportedVersion__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Adiciona comentário para indicar que o {0} {1} foi dropado.
        /// </summary>
        public static string MobileBundleProjectProcessor__AddComment__this_FailureDescription {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__AddComment__this_FailureDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo os anotações pendentes...
        /// </summary>
        public static string MobileBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Documento &quot;{0}&quot; não pode ser importado..
        /// </summary>
        public static string MobileBundleProjectProcessor__ProcessDocumentsSection__this_FailureDescription {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__ProcessDocumentsSection__this_FailureDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Memo &quot;{0}&quot; com conteúdo vazio foi dropado.
        /// </summary>
        public static string MobileBundleProjectProcessor__ValidateMemoMedium__this_FailureDescription {
            get {
                return ResourceManager.GetString("MobileBundleProjectProcessor__ValidateMemoMedium__this_FailureDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Nenhuma bundle válida foi escolhida..
        /// </summary>
        public static string NoValidBundleHasBeenChoosen__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("NoValidBundleHasBeenChoosen__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Anotação {0} no arquivo de texto {1}.
        /// </summary>
        public static string PendingSynchronizationTextPositionEntry__DescribeLocationOrigin {
            get {
                return ResourceManager.GetString("PendingSynchronizationTextPositionEntry__DescribeLocationOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter para o novo formato de projeto... 0% concluído.
        /// </summary>
        public static string Plugin__ApplicationSessionCreated__text {
            get {
                return ResourceManager.GetString("Plugin__ApplicationSessionCreated__text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O documento &quot;{0}&quot; não pode ser migrado. Por favor, copie manualmente os dados necessários para o dispositivo móvel..
        /// </summary>
        public static string PresentationInfoNotGenerated__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("PresentationInfoNotGenerated__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Um &quot;com código Código&quot; foi transformada em um &quot;Quotation com código&quot; por uma incompatibilidade entre versões..
        /// </summary>
        public static string QDPXConvertedSmartCodeExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXConvertedSmartCodeExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Um &quot;com código Grupo de códigos&quot; foi transformada em um &quot;Grupo &quot; por uma incompatibilidade entre versões.
        /// </summary>
        public static string QDPXConvertedSmartGroupExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXConvertedSmartGroupExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O documento &quot;{0}&quot; ({1}) não pode ser importado..
        /// </summary>
        public static string QDPXDocumentNotImportedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXDocumentNotImportedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Um &quot;Grupo de código vazio&quot; foi transformada em um &quot;code &quot; por uma incompatibilidade entre versões.
        /// </summary>
        public static string QDPXEmptyGroupExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXEmptyGroupExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O Grupo de código vazio &quot;{0}&quot; ({1}) não pode ser importado..
        /// </summary>
        public static string QDPXEmptyGroupNotImportedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXEmptyGroupNotImportedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O nó {0} &quot;{1}&quot; ({2}) foi removido do relacionamento {3} &quot;{4}&quot; ({5}) devido à diferenças de versão do programa..
        /// </summary>
        public static string QDPXGeoDocumentDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXGeoDocumentDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a A vértice network {0} &quot;{1}&quot; ({2}) foi removida do {3} network &quot;{4}&quot; ({5}) devido à diferença de versão do programa..
        /// </summary>
        public static string QDPXGraphVertexDropped__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXGraphVertexDropped__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O membro link &quot;{0}&quot; ({1}) não pode ser importado..
        /// </summary>
        public static string QDPXMissingLinkMemberWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXMissingLinkMemberWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Um &quot;com código mixed set&quot; foi atualizado para &quot;com código Network&quot; por uma incompatibilidade de versão..
        /// </summary>
        public static string QDPXMixedSetSubstitutedByNetworkWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXMixedSetSubstitutedByNetworkWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Um &quot;com código Network&quot; foi transformada em um &quot;com código mixed set&quot; por uma incompatibilidade entre versões.
        /// </summary>
        public static string QDPXNetworkGroupDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXNetworkGroupDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Todos os relacionamentos devido a uma diferença de versão entre versões anteriores do ATLAS.ti e a versão de exportação.
        /// </summary>
        public static string QDPXNetworkNodeDroppedExportWarning__messageTemplate {
            get {
                return ResourceManager.GetString("QDPXNetworkNodeDroppedExportWarning__messageTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a devido a uma diferença de versão entre versões ATLAS.ti mais antigas e a versão de exportação.
        /// </summary>
        public static string QDPXNetworkNodeDroppedExportWarning__messageTemplate2 {
            get {
                return ResourceManager.GetString("QDPXNetworkNodeDroppedExportWarning__messageTemplate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O projeto importado não contém informações do usuário..
        /// </summary>
        public static string QDPXNoUsersSpecifiedImportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXNoUsersSpecifiedImportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Sem informações do usuário.
        /// </summary>
        public static string QDPXNoUsersSpecifiedImportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXNoUsersSpecifiedImportWarning__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O projeto está protegido por senha e, portanto, será exportado em um arquivo protegido por senha. Por favor, certifique-se de fornecer a senha do share manager como senha de exportação..
        /// </summary>
        public static string QDPXPasswordProtectedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXPasswordProtectedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Projeto criptografado.
        /// </summary>
        public static string QDPXPasswordProtectedExportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXPasswordProtectedExportWarning__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Um memo no documento &quot;{0}&quot; ({1}) em {2} ({3:D}%) precisava ser dividido em múltiplos quotations, porque ele abrange múltiplos parágrafos. A primeira parte do memo foi atribuída à quotation original com id &quot;{4}&quot; enquanto os parágrafos restantes ganharam quotations próprias em novos documentos com números de página adaptados..
        /// </summary>
        public static string QDPXPDFQuotationsSplittedExportWarning__messageTemplate {
            get {
                return ResourceManager.GetString("QDPXPDFQuotationsSplittedExportWarning__messageTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string QDPXPDFQuotationsSplittedExportWarning__messageTemplate2 {
            get {
                return ResourceManager.GetString("QDPXPDFQuotationsSplittedExportWarning__messageTemplate2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Muitos memos em documentos PDF que envolvem mais de um parágrafo, bem como memos que envolvem quebras de página foram divididos em várias áreas. Isso afeta os seguintes quotations:.
        /// </summary>
        public static string QDPXPDFQuotationsSplittedExportWarning__prolog {
            get {
                return ResourceManager.GetString("QDPXPDFQuotationsSplittedExportWarning__prolog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O esquema do projeto contém tipos de relacionamento que não estão presentes no seu esquema atual e, nesse caso, não podem ser importados. Essas descrições de relações afetadas são:.
        /// </summary>
        public static string QDPXRelationTypesWillBeDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXRelationTypesWillBeDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a tipos de relação não correspondentes.
        /// </summary>
        public static string QDPXRelationTypesWillBeDroppedExportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXRelationTypesWillBeDroppedExportWarning__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Networks, listas stop and go e demonstrações não são suportados pelo formato de exportação. O seguinte será exportado:.
        /// </summary>
        public static string QDPXStopAndGoListsWillBeDroppedExportWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXStopAndGoListsWillBeDroppedExportWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Saída de informações.
        /// </summary>
        public static string QDPXStopAndGoListsWillBeDroppedExportWarning__this_Title {
            get {
                return ResourceManager.GetString("QDPXStopAndGoListsWillBeDroppedExportWarning__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O documento texto &quot;{0}&quot; ({1}) não pode ser importado..
        /// </summary>
        public static string QDPXTextDocumentNotImportedWarning__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("QDPXTextDocumentNotImportedWarning__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Validação do Schema falhou:.
        /// </summary>
        public static string SchemaValidationFailed__get_DefaultErrorText {
            get {
                return ResourceManager.GetString("SchemaValidationFailed__get_DefaultErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a na qualidade de &quot;{0}&quot;.
        /// </summary>
        public static string SelectionToQuotationConverter__PerformConvertions__locationDescription {
            get {
                return ResourceManager.GetString("SelectionToQuotationConverter__PerformConvertions__locationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string SelectionToQuotationConverter__PerformConvertions__message {
            get {
                return ResourceManager.GetString("SelectionToQuotationConverter__PerformConvertions__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Nomes de memo não vazios devem ter comprimento máximo de {0} caracteres..
        /// </summary>
        public static string TransferBundleProjectBuilder__EnsureMemoNameToBeValid__rule_Name {
            get {
                return ResourceManager.GetString("TransferBundleProjectBuilder__EnsureMemoNameToBeValid__rule_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Convertendo os anotações pendentes...
        /// </summary>
        public static string TransferBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ConvertPendingLocations__this_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar Modelo.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter entradas de código com sete quotations em quotations com código.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel10 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de grupos de grupos.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel11 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar códigos relacionados para lookup de códigos...
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel12 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de comentários.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel13 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de documentos.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel14 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar pastas..
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel15 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de memos.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel16 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de codes.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel17 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de code links.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel18 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de code families.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel19 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de documentos.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel2 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter entradas de código com cinco quotations em quotations com código.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel20 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de networks.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel21 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar demonstrações.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel22 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter entradas de código com três quotations em quotations com código.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel3 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter códigos em grupos de códigos.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel4 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção List of Stop Codes.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel5 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de relacionamentos.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel6 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Converter entradas de código com duas quotations em quotations com código.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel7 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Processar seção de grupos vazios.
        /// </summary>
        public static string TransferBundleProjectProcessor__ProcessModel9 {
            get {
                return ResourceManager.GetString("TransferBundleProjectProcessor__ProcessModel9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Atualizando total de localizações...
        /// </summary>
        public static string XMLExportGenerator__WriteCoefficient2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteCoefficient2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo documento...
        /// </summary>
        public static string XMLExportGenerator__WriteDocument {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo lista de documentos...
        /// </summary>
        public static string XMLExportGenerator__WriteDocumentsList {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteDocumentsList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho do resumo do projeto...
        /// </summary>
        public static string XMLExportGenerator__WriteHeader3 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho da lista de networks...
        /// </summary>
        public static string XMLExportGenerator__WriteHeader5 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho da lista de memos...
        /// </summary>
        public static string XMLExportGenerator__WriteHeader6 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho do resumo de documentos...
        /// </summary>
        public static string XMLExportGenerator__WriteHeader7 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho da lista de famílias de memos...
        /// </summary>
        public static string XMLExportGenerator__WriteHeader8 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho da lista de documentos...
        /// </summary>
        public static string XMLExportGenerator__WriteHeader9 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteHeader9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo informações adicionais do resumo do projeto...
        /// </summary>
        public static string XMLExportGenerator__WriteInfo {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo informações da lista de networks...
        /// </summary>
        public static string XMLExportGenerator__WriteInfo2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo informações da lista de memos...
        /// </summary>
        public static string XMLExportGenerator__WriteInfo3 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo informações adicionais do resumo de documentos...
        /// </summary>
        public static string XMLExportGenerator__WriteInfo4 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo informações da lista de famílias de memos...
        /// </summary>
        public static string XMLExportGenerator__WriteInfo5 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteInfo5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda do resumo do projeto...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda da lista de networks...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda da lista de memos...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend3 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda do resumo de documentos...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend4 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda da lista de famílias de memos...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend5 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda da lista de documentos...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend6 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda da lista de memos com código...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend7 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legenda da lista de networks com código...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend8 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo legendas do projeto...
        /// </summary>
        public static string XMLExportGenerator__WriteLegend9 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteLegend9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo observador...
        /// </summary>
        public static string XMLExportGenerator__WriteObserver {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteObserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo lista de domínios semânticos de memo com código...
        /// </summary>
        public static string XMLExportGenerator__WriteSemanticDomain {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteSemanticDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo lista de informações sobre domínios semânticos de memo com código...
        /// </summary>
        public static string XMLExportGenerator__WriteSemanticDomain2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteSemanticDomain2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Exportar documentos....
        /// </summary>
        public static string XMLExportGenerator__WriteTitle__method2 {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteTitle__method2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Exportar fonte primária....
        /// </summary>
        public static string XMLExportGenerator__WriteTitle__project {
            get {
                return ResourceManager.GetString("XMLExportGenerator__WriteTitle__project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a *0;System;Drawing;;Pen;Pen();.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_0_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_1_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_2_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_ {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada.
        /// </summary>
        public static string XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__SetCellPattern__this_CellPatterns_3_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho dos dados de domínios semânticos...
        /// </summary>
        public static string XMLReportGenerator2__WriteDataTableHeader {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho de estatísticas descritivas....
        /// </summary>
        public static string XMLReportGenerator2__WriteDataTableHeader2 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho de desvio padrão...
        /// </summary>
        public static string XMLReportGenerator2__WriteDataTableHeader3 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo cabeçalho de anotações....
        /// </summary>
        public static string XMLReportGenerator2__WriteDataTableHeader4 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo dados da tabela principal....
        /// </summary>
        public static string XMLReportGenerator2__WriteDataTableHeader5 {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteDataTableHeader5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo dados da tabela principal...
        /// </summary>
        public static string XMLReportGenerator2__WriteMainDataTable {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteMainDataTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Escrevendo domínios semânticos...
        /// </summary>
        public static string XMLReportGenerator2__WriteSemanticDomains {
            get {
                return ResourceManager.GetString("XMLReportGenerator2__WriteSemanticDomains", resourceCulture);
            }
        }
    }
}
