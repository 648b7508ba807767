namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de carateres localizadas, etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para acrescentar ou remover um associado, edite o ficheiro .ResX e, em seguida, volte a executar o ResGen
    // com a opção /str ou recrie o seu projecto do VS.
    public partial class UiStrings_pt {
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a &apos;Importação interrompida&apos;.
        /// </summary>
        public static string MainRibbon__ImportCodebook_Execute__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Falha ao importar a pasta de códigos. Por favor, contacte o suporte..
        /// </summary>
        public static string MainRibbon__ImportCodebook_Execute__errorText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodebook_Execute__errorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Falha na importação.
        /// </summary>
        public static string MainRibbon__ImportCodes_Executed__Error_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Failed to import codes.
        /// </summary>
        public static string MainRibbon__ImportCodes_Executed__Error_caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Não foi possível importar os dados do ficheiro Excel que selecionou. Por favor, contacte o suporte, enviando, se possível, o ficheiro Excel que tentou importar.
        /// </summary>
        public static string MainRibbon__ImportCodes_Executed__Error_text {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Error_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Importar os códigos.
        /// </summary>
        public static string MainRibbon__ImportCodes_Executed__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Importar os códigos.
        /// </summary>
        public static string MainRibbon__ImportCodes_Executed__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Importar os códigos].
        /// </summary>
        public static string MainRibbon__ImportCodes_Executed__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportCodes_Executed__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A importação a partir do Endnote 20 encontrou o seguinte erro:
        ///
        ///.
        /// </summary>
        public static string MainRibbon__ImportEndnote_Error__message {
            get {
                return ResourceManager.GetString("MainRibbon__ImportEndnote_Error__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Falha ao Importar Endnote.
        /// </summary>
        public static string MainRibbon__ImportEndnote_Error__title {
            get {
                return ResourceManager.GetString("MainRibbon__ImportEndnote_Error__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Importar do Endnote.
        /// </summary>
        public static string MainRibbon__ImportFromEndnote_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportFromEndnote_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Importar do Endnote].
        /// </summary>
        public static string MainRibbon__ImportFromEndnote_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportFromEndnote_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Importar de um Excel.
        /// </summary>
        public static string MainRibbon__ImportSurveyFromExcel_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Importar de um Excel].
        /// </summary>
        public static string MainRibbon__ImportSurveyFromExcel_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a O código que criou para ler a sua base de dados do Excel produziu uma Excepção.
        ///
        ///{0}.
        /// </summary>
        public static string MainRibbon__ImportSurveyFromExcel_Execute__message {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Excepção na Exportação.
        /// </summary>
        public static string MainRibbon__ImportSurveyFromExcel_Execute__Warn_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__Warn_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A processar o ficheiro, por favor aguarde....
        /// </summary>
        public static string MainRibbon__ImportSurveyFromExcel_Execute__wu_AsyncClient_StatusText {
            get {
                return ResourceManager.GetString("MainRibbon__ImportSurveyFromExcel_Execute__wu_AsyncClient_StatusText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Acordo inter-codificadores.
        /// </summary>
        public static string MainRibbon__InterCoderAgreement_Click__parameters__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("MainRibbon__InterCoderAgreement_Click__parameters__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tabela Co-ocorrência de Códigos.
        /// </summary>
        public static string MainRibbon__OpenCodeCooccurrenceTable_Executed__parameters_Title {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCooccurrenceTable_Executed__parameters_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Co-ocorrências.
        /// </summary>
        public static string MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeCoooccurenceManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Smart Codes.
        /// </summary>
        public static string MainRibbon__OpenCodeForestManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenCodeForestManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conjunto de Documentos.
        /// </summary>
        public static string MainRibbon__OpenDocumentGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista de Documentos.
        /// </summary>
        public static string MainRibbon__OpenDocumentsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenDocumentsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Hiperligações.
        /// </summary>
        public static string MainRibbon__OpenLinkManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenLinkManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conjunto de Memos.
        /// </summary>
        public static string MainRibbon__OpenMemoGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemoGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista de Memos.
        /// </summary>
        public static string MainRibbon__OpenMemosManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenMemosManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conjunto de Grafo de Rede.
        /// </summary>
        public static string MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista de Grafo de Redes.
        /// </summary>
        public static string MainRibbon__OpenNetworkViewsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenNetworkViewsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Explorador de Objetos.
        /// </summary>
        public static string MainRibbon__OpenObjectExplorerManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenObjectExplorerManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Citações.
        /// </summary>
        public static string MainRibbon__OpenQuotationManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenQuotationManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tipos de Relação.
        /// </summary>
        public static string MainRibbon__OpenRelationTypeEditor_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenRelationTypeEditor_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conjunto de Tags.
        /// </summary>
        public static string MainRibbon__OpenTagGroupsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagGroupsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Matriz de Tag-Documentos.
        /// </summary>
        public static string MainRibbon__OpenTagsDocumentsTable_Executed__parameters_Title {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsDocumentsTable_Executed__parameters_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tags.
        /// </summary>
        public static string MainRibbon__OpenTagsManager_Executed__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__OpenTagsManager_Executed__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Parabéns !
        ///
        ///A **^1** ações anteriores foram desfeitas!.
        /// </summary>
        public static string MainRibbon__Quick_Undo_MenuItemClick__msg {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Parabéns !
        ///
        ///A **^1** ação anterior foi desfeita!.
        /// </summary>
        public static string MainRibbon__Quick_Undo_MenuItemClick__msg2 {
            get {
                return ResourceManager.GetString("MainRibbon__Quick_Undo_MenuItemClick__msg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Refazer.
        /// </summary>
        public static string MainRibbon__QuickRedo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickRedo_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Desfazer.
        /// </summary>
        public static string MainRibbon__QuickUndo_Executed {
            get {
                return ResourceManager.GetString("MainRibbon__QuickUndo_Executed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Reportar um erro.
        /// </summary>
        public static string MainRibbon__ReportProblem_Click {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        public static string MainRibbon__ReportProblem_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click__ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tem de ter uma conta de utilizador activa e uma ligação activa à Internet para usar este comando.
        ///Se não tiver o programa **Teamviewer** será convidado a instalar.
        ///O programa não carece de instalação, corre em background, e nenhuma informação é guardada no seu computador.*
        ///
        ///*Dado que a ferramenta **Teamviewer** está a ser corrigida as mensagens que compõe esta janela não estão traduzídas, o reporte por este meio é de momento uma funcionalidade assistida para testes internos sendo novos testers sempre bem vindos nesta fase..
        /// </summary>
        public static string MainRibbon__ReportProblem_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para fornecer uma resposta atempada, por favor forneça informações de contato no campo comentário.
        ///Se alguma captura de tela e/ou ajuda remota for útil, por favor enviar um email para um agente de suporte teamviewer qualificado.
        ///Alternativamente, reporte-nos se tiver uma ligação à Internet.
        ///
        ///O pedido será analisado em ordem de chegada..
        /// </summary>
        public static string MainRibbon__ReportProblem_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Resposta a Problemas.
        /// </summary>
        public static string MainRibbon__ReportProblem_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__ReportProblem_Click4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Excepção na Exportação.
        /// </summary>
        public static string MainRibbon__ReportResults__Warn_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ReportResults__Warn_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Ocorreu uma Excepção:
        ///
        ///*{0}*.
        /// </summary>
        public static string MainRibbon__ReportResults__Warn_text {
            get {
                return ResourceManager.GetString("MainRibbon__ReportResults__Warn_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Aviso.
        /// </summary>
        public static string MainRibbon__ResetEvernoteAccountCommand_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("MainRibbon__ResetEvernoteAccountCommand_Execute__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Esta operação terá efeitos a partir da próxima vez que iniciar o ATLAS.ti.
        ///
        ///**Tem certeza?**.
        /// </summary>
        public static string MainRibbon__ResetEvernoteAccountCommand_Execute__message {
            get {
                return ResourceManager.GetString("MainRibbon__ResetEvernoteAccountCommand_Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Por falta tem de confirmar a remoção da informação do Evernote na interface da aplicação(no canto superior esquerdo, name do utilizador).
        ///
        ///Após a remoção das credenciais proceda a nova autenticação a partir do ícone de sincronização do Evernote na barra de tarefas junto ao sino.
        ///
        ///.
        /// </summary>
        public static string MainRibbon__ResetEvernoteAccountCommand_Execute__message2 {
            get {
                return ResourceManager.GetString("MainRibbon__ResetEvernoteAccountCommand_Execute__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Enviar uma Sugestão.
        /// </summary>
        public static string MainRibbon__SendSuggestion_Click {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a OK.
        /// </summary>
        public static string MainRibbon__SendSuggestion_Click__ok {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click__ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tem de ter uma conta de utilizador activa para usar este comando.
        /// </summary>
        public static string MainRibbon__SendSuggestion_Click2 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Para fornecer uma resposta atempada, por favor forneça informações de contato no campo comentário.
        ///Qualquer sugestão ou pedido de ajuda será analisada.
        ///.
        /// </summary>
        public static string MainRibbon__SendSuggestion_Click3 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Sugestão.
        /// </summary>
        public static string MainRibbon__SendSuggestion_Click4 {
            get {
                return ResourceManager.GetString("MainRibbon__SendSuggestion_Click4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Please close all panels and windows - excepting the Network View that your import will target.
        ///
        ///Click Yes to continue with the import.
        ///
        ///Click no to cancel..
        /// </summary>
        public static string MainRibbon__StartImport__message {
            get {
                return ResourceManager.GetString("MainRibbon__StartImport__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Start Pipeline Import.
        /// </summary>
        public static string MainRibbon__StartImport__parameters_UndoName {
            get {
                return ResourceManager.GetString("MainRibbon__StartImport__parameters_UndoName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Iniciar Importação de Pipeilne.
        /// </summary>
        public static string MainRibbon__StartPipeline__Execute_caption {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Não foi possível importar os seguintes Parâmetros: " Pipeline, ReviewId ou IssueId.
        ///
        ///Reveja os parâmetros no ficheiro ZIP e tente novamente..
        /// </summary>
        public static string MainRibbon__StartPipeline__Execute_errorMessage {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_errorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Carregue em Não se estiver a trabalhar num projeto existente ou continuar se for um novo projeto ATLAS.ti!.
        /// </summary>
        public static string MainRibbon__StartPipeline__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Importar projeto através de Pipeline.
        /// </summary>
        public static string MainRibbon__StartPipeline__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MainRibbon__StartPipeline__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Teamviewer é requerido!.
        /// </summary>
        public static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tem de ter o **Teamviewer** instalado para pode partilhar o seu ambiente de trabalho consigo ou com o Suporte a Clientes ATLAS.ti o que torna o suporte muito mais fácil.
        ///
        ///O programa não carece de instalação e nenhuma informação é guardada no seu computador. Em menos de 1 minuto será conseguirá comunicar com a Equipa de Suporte e a nossa Equipa consigo..
        /// </summary>
        public static string MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text {
            get {
                return ResourceManager.GetString("MainRibbon__StartTeamViewerSession_OnClick__res__Ask_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Pesquisa de Texto.
        /// </summary>
        public static string MainRibbon__TextSearch_Execute {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Aviso.
        /// </summary>
        public static string MainRibbon__TextSearch_Execute__Caption {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Título.
        /// </summary>
        public static string MainRibbon__TextSearch_Execute__Caption2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute__Caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Não contém o termo de pesquisa.
        /// </summary>
        public static string MainRibbon__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Contém o termo de pesquisa.
        /// </summary>
        public static string MainRibbon__TextSearch_Execute3 {
            get {
                return ResourceManager.GetString("MainRibbon__TextSearch_Execute3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A Grupo não pode ser eliminado!.
        /// </summary>
        public static string Manager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Grupos Não Eliminados!.
        /// </summary>
        public static string Manager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("Manager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a  Grupo (1/(Num Grupos_Eliminados)).
        /// </summary>
        public static string Manager__ReportNotDeletedGroups__title {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a  Grupos (1/(Num Grupos_Eliminados)).
        /// </summary>
        public static string Manager__ReportNotDeletedGroups__title2 {
            get {
                return ResourceManager.GetString("Manager__ReportNotDeletedGroups__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os ficheiros Microsoft Word com dados de texto numa grande quantidade não estão suportados na versão Demo devido a ser muito extrairem o texto a ser muito lentas e não poderem guardar as alterações ao texto feitas no ATLAS.ti:
        ///
        ///{0}.
        /// </summary>
        public static string ManagerExportResult__ReportAsposeException__pattern {
            get {
                return ResourceManager.GetString("ManagerExportResult__ReportAsposeException__pattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Gestão de Utilizadores.
        /// </summary>
        public static string ManagerHelper__OpenUserManager__parameters__Caption {
            get {
                return ResourceManager.GetString("ManagerHelper__OpenUserManager__parameters__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Filtro de Topo].
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Entre o nome do Ficheiro a criar (ou use o predefinido) para a exportação de Comentários Hiperligados [*MemoName*+*UID*], e clique em OK.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Entre o nome do Ficheiro a criar (ou use o predefinido) para a exportação de Tags Identificadas.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Entre o nome do Ficheiro a criar (ou use o predefinido) para a exportação de Tags, e clique em OK.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Entre o nome do Ficheiro a criar (ou use o predefinido) para a exportação de Memos, e clique em OK.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista de Citações.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista de Códigos.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista de Documentos.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista de Equipas.
        /// </summary>
        public static string ManagerViewModel__CreateHitListTitle__title9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__CreateHitListTitle__title9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Utilizadores e, para finalizar o filtro, clique Texto
        ///
        ///SUGESTÃO: Para uma pesquisa alargada comece com utilizadores criados esta semana . Pode depois aplicar filtros adicionais..
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Documentos e, para finalizar o filtro, clique no botão correspondente a criar a lista..
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term10 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Documentos e, para finalizar o filtro, clique Comentários.
        ///
        ///SUGESTÃO: Para uma pesquisa alargada comece com documentos criados esta semana. Pode depois aplicar filtros adicionais.
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term11 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Documentos e, para finalizar o filtro, clique na janela Co-Ocorrências relacionando para filtrar..
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term12 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Equipas e, para finalizar o filtro, clique no botão Texto.
        ///
        ///SUGESTÃO: Para uma pesquisa alargada comece com equipas criados esta semana . Pode depois aplicar filtros adicionais..
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term13 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 5. Ao seleccionar a opção acima é activada o Botão Criar. Clique Restringir para finalizar o âmbito.
        ///
        ///Por exemplo, o filtro é criado pelo utillizador [Default User] Esta Semana..
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Códigos e, para finalizar o filtro, clique no botão correspondente a criar a lista..
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term3 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Códigos e, para finalizar o filtro, clique Texto.
        ///
        ///SUGESTÃO: Para uma pesquisa alargada comece com Códigos criados esta semana. Pode depois aplicar filtros adicionais.
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term4 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Códigos e, para finalizar o filtro, clique Comentários.
        ///
        ///SUGESTÃO: Para uma pesquisa alargada comece com Códigos criados esta semana. Pode depois aplicar filtros adicionais.
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term5 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Códigos e, para finalizar o filtro, clique Memos Hiperligados.
        ///
        ///SUGESTÃO: Para uma pesquisa alargada comece com códigos criados esta semana. Pode depois aplicar filtros adicionais.
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term6 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Codes e, para finalizar o filtro, clique em Citações Ligadas.
        ///
        ///SUGESTÃO: Para uma pesquisa alargada comece com Códigos criados esta semana. Pode depois aplicar filtros adicionais.
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term7 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Códigos e, para finalizar o filtro, clique na janela Co-Ocorrências relacionando para filtrar.
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term8 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 6. Adicionar o Filtro de Grupos de Tags e, para finalizar o filtro, clique na janela Co-Ocorrências relacionando para filtrar.
        /// </summary>
        public static string ManagerViewModel__GetScopeTerm__term9 {
            get {
                return ResourceManager.GetString("ManagerViewModel__GetScopeTerm__term9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Pesquisa de Texto.
        /// </summary>
        public static string ManagerViewModel__TextSearch_Execute {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Aviso.
        /// </summary>
        public static string ManagerViewModel__TextSearch_Execute__Inform_caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__Inform_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Contém o termo de pesquisa.
        /// </summary>
        public static string ManagerViewModel__TextSearch_Execute__message {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Seleccione um dos Tipos de Relação.
        /// </summary>
        public static string ManagerViewModel__TextSearch_Execute__parameters_Caption {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute__parameters_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Aviso.
        /// </summary>
        public static string ManagerViewModel__TextSearch_Execute2 {
            get {
                return ResourceManager.GetString("ManagerViewModel__TextSearch_Execute2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conceitos.
        /// </summary>
        public static string ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__CreateSearchForItemsCriterion__ctor_EntityNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Escolha o preferido programa para abrir a ^10..
        /// </summary>
        public static string ManagerViewModelBase__Export__message {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Exportar Ficheiro de Excel.
        /// </summary>
        public static string ManagerViewModelBase__Export__title {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__Export__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Exportar Ficheiro de Excel.
        /// </summary>
        public static string ManagerViewModelBase__ExportExcel__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Exportar um Ficheiro Excel].
        /// </summary>
        public static string ManagerViewModelBase__ExportExcel__Execute_undoTitle {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__ExportExcel__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Grupos de Intersecção.
        /// </summary>
        public static string ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsIntersectionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Grupos de Uni‹o.
        /// </summary>
        public static string ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_MultipleGroupsUnionFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Resultados Filtrados.
        /// </summary>
        public static string ManagerViewModelBase__get_SingleGroupFilterHeading {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__get_SingleGroupFilterHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Comentário.
        /// </summary>
        public static string ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommentDefinition__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Criado por.
        /// </summary>
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Grupos.
        /// </summary>
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Modificado pela última vez por.
        /// </summary>
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Modificado em.
        /// </summary>
        public static string ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCommonExcelExportDefinitions__ctor_ExcelExportColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Hiperligações de Citações.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Permitir Excluir Hiperligações.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasQuotationHyperlinksCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Cor da Tag.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Objecto com cor.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_HasTagColorDefinitionCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Com comentário.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Com ou Sem comentário.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCommentedCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Criado ou Modificado pelo Utilizador.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Exportar Utilizadores do ATLAS.ti.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedByUserCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Criado ou Modificado esta Semana.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Exportar Códigos do ATLAS.ti.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedThisWeekCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Criado ou Modificado Hoje.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Exportar Alteração de Codes do ATLAS.ti.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsEntityCreatedOrModifiedTodayCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Abstracto.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Representa Tags Abstratas.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagAbstractCodeCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Codificação Normal.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Representa Tags de Codificação Normal.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagFreeCodeCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Inteligente.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Representa Tags de codificação Inteligente.
        /// </summary>
        public static string ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2 {
            get {
                return ResourceManager.GetString("ManagerViewModelBase__GetCriterionForManagerFilter__ctor_IsTagSmartCodeCriterion2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Criar Hiperligação com ^1].
        /// </summary>
        public static string MarginViewModel__LinkTo__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MarginViewModel__LinkTo__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Criar Hiperligação com ^1].
        /// </summary>
        public static string MarginViewModel__Unlink__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MarginViewModel__Unlink__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Criar Hiperligação com ^1].
        /// </summary>
        public static string MarginViewModel__Unlink__Execute_undoTitle2 {
            get {
                return ResourceManager.GetString("MarginViewModel__Unlink__Execute_undoTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A gravar Conteúdos de Tags.
        /// </summary>
        public static string MemoContentsControl__SaveContentsWorker {
            get {
                return ResourceManager.GetString("MemoContentsControl__SaveContentsWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Descrição:.
        /// </summary>
        public static string MemoContentsControl__this_DescriptionTitle {
            get {
                return ResourceManager.GetString("MemoContentsControl__this_DescriptionTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nome do Conjunto de Memos.
        /// </summary>
        public static string MemoGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("MemoGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Duplicar Conjuntos de Memos.
        /// </summary>
        public static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conjunto de memo foi duplicado com sucesso!.
        /// </summary>
        public static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a [Duplicar Conjunto de Memos].
        /// </summary>
        public static string MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("MemoGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Exportar Lista de Memos para Ficheiro Excel.
        /// </summary>
        public static string MemoGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("MemoGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A Conjunto de Memo não pode ser eliminado!.
        /// </summary>
        public static string MemoGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Conjuntos de Memos Não Eliminados!.
        /// </summary>
        public static string MemoGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
    }
}
