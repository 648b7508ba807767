namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Uma classe de recurso fortemente tipadas para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta, como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente,
    // ou recrie o projeto VS.
    public partial class UiStrings_pt {
        
        /// <summary>
        ///   A tabela de conversão Parâmetros para definições falhou, a limpeza da grelha excel falhou.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelE" +
                        "xportColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Rede.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a remover os elementos do grupo.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a remover os elementos do grupo.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a a remoção dos elementos do grupo foi bem sucedida.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a a remoção dos elementos do grupo não foi bem sucedida.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a a remoção dos elementos do grupo foi anulada.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a a remoção dos elementos do grupo foi anulada.
        /// </summary>
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a O filtro global foi desactivado.
        /// </summary>
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessag" +
                        "e", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dados gravados na base de dados....
        /// </summary>
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a o filtro global emrede foi activado com sucesso.
        /// </summary>
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Alteração do filtro global do rede foi anulheada..
        /// </summary>
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Acções possíveis de rede.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Remover selecionado.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Rede.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a ocultar não relacionado.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a remover não relacioonado.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a remover a rede vai apagar permanentemente todos os elementos nela contidos.
        /// 
        ///Deseja continuar?.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a scusado, a remoção da rede falhou.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Expandir na tabela de conceitos.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a expandir na gerência.
        /// </summary>
        public static string NetworkViewViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a expandir a rede.
        /// </summary>
        public static string NetworkViewViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Alguns elementos a excluir são redes que não dependem desta rede e serão meramente desligadas.
        ///A eliminação ou o destacar dos mesmos?.
        /// </summary>
        public static string NetworkViewViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a rede.
        /// </summary>
        public static string NetworkViewViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Remover itemes.
        /// </summary>
        public static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a a remoção dos itemes foi bem sucedida.
        /// </summary>
        public static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a a remoção dos itemes foi anulada.
        /// </summary>
        public static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dados incompletos..
        /// </summary>
        public static string NewProjectDialog__ReportError__message {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A senha não corresponde.
        /// </summary>
        public static string NewProjectDialog__ReportError__message2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a seleccione um tipo de projecto correcto.
        /// </summary>
        public static string NewProjectDialog__ReportError__message3 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Por favor, seleccione um camimho relativo valido.
        /// </summary>
        public static string NewProjectDialog__ReportError__message4 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Na sua pasta básica o nome do projecto não pode conter espaços.
        /// </summary>
        public static string NewProjectDialog__ReportError__message5 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a o nome do projecto não pode ser o mesmo que o nome da pasta.
        /// </summary>
        public static string NewProjectDialog__ReportError__message6 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a o nome do projecto não pode ter mais do que 32 caracteres.
        /// </summary>
        public static string NewProjectDialog__ReportError__message7 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Falta de dados.
        /// </summary>
        public static string NewProjectDialog__ReportError__title {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Verificação dos dados....
        /// </summary>
        public static string NewProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Criação do projecto.
        /// </summary>
        public static string NewProjectDialog__ValidateWorker2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Termo.
        /// </summary>
        public static string NodeListViewModel__Nodes_CollectionChanged__this_SomeText {
            get {
                return ResourceManager.GetString("NodeListViewModel__Nodes_CollectionChanged__this_SomeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a NodeListViewModel.
        /// </summary>
        public static string NodeListViewModel__SomeTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("NodeListViewModel__SomeTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a descrição:.
        /// </summary>
        public static string NodeListViewModel__this_Title {
            get {
                return ResourceManager.GetString("NodeListViewModel__this_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Título da janela.
        /// </summary>
        public static string NodeListViewModel__TitleProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("NodeListViewModel__TitleProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Documento de Imagem.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a desconhecido.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Sintaxe.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName3 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Texto.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName4 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Projecto.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName5 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Aúdio.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName6 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Família.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName7 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Meio.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName8 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Vídeo.
        /// </summary>
        public static string NodeTypeConverter__Convert__typeName9 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a {detalhes}.
        /// </summary>
        public static string NodeVM__this_LabelText {
            get {
                return ResourceManager.GetString("NodeVM__this_LabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dados gravados na base de dados....
        /// </summary>
        public static string NotebookViewModel__LoadChildren__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NotebookViewModel__LoadChildren__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a NotebookViewModel__LoadChildren__try_.
        /// </summary>
        public static string NotebookViewModel__LoadChildren__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NotebookViewModel__LoadChildren__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Codificação em VIVO.
        /// </summary>
        public static string ObjectExplorerCommands__CodeInVivo {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CodeInVivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Esta acção não é possível sobre ligações.
        /// </summary>
        public static string ObjectExplorerCommands__CutLinkCommand_Execute__info {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Nenhuma das ligações selecionadas podem ser removidas.
        ///Uma delas não pertence à sua equipa....
        /// </summary>
        public static string ObjectExplorerCommands__CutLinkCommand_Execute__info2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a De acordo com a sua cota,
        ///somente pode apagar ligações que resultem de codificações suas.
        /// 
        ///Desta forma foram removidas as ligações realizadas.
        /// </summary>
        public static string ObjectExplorerCommands__CutLinkCommand_Execute__info3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Od seguintes elementos não podem ser excluídos porque pertencem a outros utilizadores.
        ///Remover primeiro a vinculação dos mesmos a redes.
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os elementos a seguir não podem ser excluídos,
        ///porque eles pertencem a outros usuários.
        ///Remova primeiro seu relacionamento com redes..
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os seguintes elementos não podem ser excluídos porque pertencem a outros utilizadores.
        ///Remova primeiro a relação a estes com redes..
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Abaixo encontram-se os seguintes elementos não podem ser apagados porque pertencem a outros utilizadores.
        ///Remova primeiro a relação a estes com redes.
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason4 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason4", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason5 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a O elemento seguinte não pode ser excluído porque ele pertence a outro usuário.
        ///Primeiro remova seu relacionamento com redes..
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntityReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os elementos abaixo não podem ser apagados porque eles pertencem a outros utilizadore.
        ///Remova a relação a estes primeiro.
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntityReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os seguintes elementos não podem ser excluídos,
        ///porque pertencem a outros usuários.
        ///Remova primeiro o relacionamento com redes..
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntityReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Os seguintes elementos não podem ser apagados,
        ///porque pertencem a outros utilizadores.
        ///Primeiro remova os relatórios que contêm estes elementos..
        /// </summary>
        public static string ObjectExplorerCommands__NotDeleteEntityReason4 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason4", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__NotDeleteEntityReason5 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Codificação Rápida.
        /// </summary>
        public static string ObjectExplorerCommands__QuickCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__QuickCoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista do elementos não eliminados.
        /// </summary>
        public static string ObjectExplorerCommands__ReportNotDeleted__title {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Lista do elementos não removidos.
        /// </summary>
        public static string ObjectExplorerCommands__ReportNotDeleted__title2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Explorador de objecto.
        /// </summary>
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Documentos.
        /// </summary>
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Codificações.
        /// </summary>
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Redes.
        /// </summary>
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Acções possíveis de objectos.
        /// </summary>
        public static string ObjectExplorerTreeViewModel {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Copiar para o Clipboard.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Tudo.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddExpandMenu__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a tudo.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Abrir na ferramenta de acesso.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Codificar com o gerenciador rápido.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header2 {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Expandir os relacionamentos.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header3 {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Codificações:.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header4 {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a abrir.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__mainItem_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__mainItem_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a expandir.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Explorador de objectos.
        /// </summary>
        public static string ObjectExplorerTreeViewModel__this__Name {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Abrir ferramenta de gerenciador rapido.
        /// </summary>
        public static string OpenQueryToolService__InternalExecute__caption {
            get {
                return ResourceManager.GetString("OpenQueryToolService__InternalExecute__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Mostrar Codificações Presentes:.
        /// </summary>
        public static string OpenTextDocumentService3__CreateDocumentViewerHost__group_Header {
            get {
                return ResourceManager.GetString("OpenTextDocumentService3__CreateDocumentViewerHost__group_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Copiar página.
        /// </summary>
        public static string PDFDocumentBusinessLogic__AddCopyToContextMenu__item_Header {
            get {
                return ResourceManager.GetString("PDFDocumentBusinessLogic__AddCopyToContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Pesquisa.
        /// </summary>
        public static string PDFDocumentRibbonTemplates__SearchDocumentCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__SearchDocumentCommand_Execute__Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Kappa e outros coeficientes.
        /// </summary>
        public static string PercentAgreementCalculation__SetTexts__metric_CoefficientShortText {
            get {
                return ResourceManager.GetString("PercentAgreementCalculation__SetTexts__metric_CoefficientShortText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Kappa e outros coeficientes.
        /// </summary>
        public static string PercentAgreementCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText {
            get {
                return ResourceManager.GetString("PercentAgreementCalculation_Calculation__Complete__this_SemanticDomain_Coefficient" +
                        "Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a sinónimos:.
        /// </summary>
        public static string PhraseSearchListItem__CreateSynonmsDescription__this_SynonymDescription {
            get {
                return ResourceManager.GetString("PhraseSearchListItem__CreateSynonmsDescription__this_SynonymDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Sinónimo.
        /// </summary>
        public static string PhraseSearchListItem__PopulateSynonymComboBox__ctor_SynonymViewModel {
            get {
                return ResourceManager.GetString("PhraseSearchListItem__PopulateSynonymComboBox__ctor_SynonymViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a pesquisa desactivada.
        /// </summary>
        public static string PhraseSearchViewModel__ExecuteQuery__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__ExecuteQuery__Execute_cancelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Resultados da pesquisa.
        /// </summary>
        public static string PhraseSearchViewModel__ExecuteQuery__Execute_caption {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__ExecuteQuery__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Contexto.
        /// </summary>
        public static string PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Não é possível carregar a janela de definir contextos.
        /// </summary>
        public static string PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2 {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector" +
                        "2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a ID ElsaTia: {0}.
        /// </summary>
        public static string PinlessAuthenticationStrategy__ProcessContext__formattedAtlasId {
            get {
                return ResourceManager.GetString("PinlessAuthenticationStrategy__ProcessContext__formattedAtlasId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Twitter-ID: {0}.
        /// </summary>
        public static string PinlessAuthenticationStrategy__ProcessContext__formattedTwitterId {
            get {
                return ResourceManager.GetString("PinlessAuthenticationStrategy__ProcessContext__formattedTwitterId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Dados de autenticação.
        ///Este formulario foi preparado automaticamente..
        /// </summary>
        public static string PinlessAuthenticationStrategy__ProcessContext__htmlBody {
            get {
                return ResourceManager.GetString("PinlessAuthenticationStrategy__ProcessContext__htmlBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Não é possível visualizar o documento..
        /// </summary>
        public static string PreviewerViewModel__FailedOpeningMedium {
            get {
                return ResourceManager.GetString("PreviewerViewModel__FailedOpeningMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A visualização do meio no código foi malsucedida.
        /// </summary>
        public static string PreviewerViewModel__FailedOpeningMedium2 {
            get {
                return ResourceManager.GetString("PreviewerViewModel__FailedOpeningMedium2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Este projecto foi arquivado. A sua capacidade de gravação foi limitada..
        /// </summary>
        public static string ProjectArchivedDialog__InformProjectArchived__text {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog__InformProjectArchived__text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Utilizar nova senha de acesso.
        /// </summary>
        public static string ProjectInfoControl__SetPassword_Click__dlg_ButtonText {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 
        ///A senha actual está vazia..
        /// </summary>
        public static string ProjectInfoControl__SetPassword_Click__dlg_Subtitle {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Definir nova senha de acesso.
        /// </summary>
        public static string ProjectInfoControl__SetPassword_Click__dlg_Title {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a senha actual é correcta ?.
        /// </summary>
        public static string ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a {detalhes}.
        /// </summary>
        public static string ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription {
            get {
                return ResourceManager.GetString("ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Alfabeticamente [a-z].
        /// </summary>
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Alfabeticamente [1-9].
        /// </summary>
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition2 {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Utilizador [usuário].
        /// </summary>
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition3 {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Data de criação.
        /// </summary>
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition4 {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Este projecto já lhe é acessível de novo.
        ///Ter em conta que o mesmo já não pode ser arquivado..
        /// </summary>
        public static string ProjectUnarchivedDialog__InformProjectUnarchived__text {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog__InformProjectUnarchived__text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Acções gerais possíveis do projecto.
        /// </summary>
        public static string ProjectViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Projecto.
        /// </summary>
        public static string ProjectViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Gravar alterações do projecto na base de dados.
        /// </summary>
        public static string ProjectViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Quando se gravam registos novos ToFMS e criado pontualmente a partir de sua base de dados.
        ///Actualizar o arquivo em conformidade.
        /// </summary>
        public static string ProjectViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a expandir projecto.
        /// </summary>
        public static string ProjectViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a expandir.
        /// </summary>
        public static string ProjectViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Modelo:.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Esboço.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Esboço dinâmico.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Sintaxes:.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Documentos:.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Codificações:.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model4 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Redes:.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model5 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Famílias de código:.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model6 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Relatórios:.
        /// </summary>
        public static string ProjectViewModel__LoadChildren__model7 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a de {0} precisão.
        /// </summary>
        public static string ProjectWelcomeWindowItem__SortChanged__term {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a de {0} precisão.
        /// </summary>
        public static string ProjectWelcomeWindowItem__SortChanged__term2 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a menos precisão.
        /// </summary>
        public static string ProjectWelcomeWindowItem__SortChanged__term3 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a mais precisão.
        /// </summary>
        public static string ProjectWelcomeWindowItem__SortChanged__term4 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Projectos criados por {0}.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__containmentInfo {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__containmentInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 2.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 1 projecto.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern10 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 1 documento.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern11 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 1 codificação.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern12 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a 1 rede.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern13 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a {0} em contentores:.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern14 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a {0} projectos.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern2 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a {0} documentos.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern3 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a {0} codificações.
        /// </summary>
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern4 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern4", resourceCulture);
            }
        }
    }
}
