namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class UiStrings_pt {
        
        /// <summary>
        ///   Looks up a localized string similar to Criar link.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Não é posśivel criar link. 
        ///
        ///Seu arquivo pode estar em modo somente leitura..
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_errorMessage {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_errorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O link foi criado.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateLinkStart_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar link.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateMenuTitle {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar nota...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateMenuTitle2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateMenuTitle2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nomear ou renomear...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateRenameMarginEntityMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateRenameMarginEntityMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A partir da seleção atual...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anotação em Múltiplas Linhas...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nota livre...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codificação Rápida...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A partir da seleção atual...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title6 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__contextMenu_Title6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codificação Multidocumento...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header10 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A partir da seleção atual...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anotação em Múltiplas Linhas...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nota livre...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Codificação Rápida...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header5 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotação e Memorando...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header8 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memorando...
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header9 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu__item_Header9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar nota.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu3 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criar nota.
        /// </summary>
        public static string StandardDocumentBusinessLogic__CreateSubAnnotationMenu4 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__CreateSubAnnotationMenu4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excluir quotação...
        /// </summary>
        public static string StandardDocumentBusinessLogic__DeleteQuotationMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__DeleteQuotationMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editar comentário...
        /// </summary>
        public static string StandardDocumentBusinessLogic__EditCommentMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__EditCommentMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link de origem...
        /// </summary>
        public static string StandardDocumentBusinessLogic__LinkSourceMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__LinkSourceMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link de destino...
        /// </summary>
        public static string StandardDocumentBusinessLogic__LinkTargetMenu__relationItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__LinkTargetMenu__relationItem_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visualizar quotações...
        /// </summary>
        public static string StandardDocumentBusinessLogic__ListQuotationMenuItem__item_Header2 {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ListQuotationMenuItem__item_Header2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Rede no Projeto...
        /// </summary>
        public static string StandardDocumentBusinessLogic__OpenInNetworkViewMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenInNetworkViewMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navegar nos links.
        /// </summary>
        public static string StandardDocumentBusinessLogic__OpenLinkContextMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenLinkContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir Manager.
        /// </summary>
        public static string StandardDocumentBusinessLogic__OpenManagerMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenManagerMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navegar entre redes...
        /// </summary>
        public static string StandardDocumentBusinessLogic__OpenNetworkMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__OpenNetworkMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nomear ou renomear quotação...
        /// </summary>
        public static string StandardDocumentBusinessLogic__RenameQuotationMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__RenameQuotationMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link de documentos....
        /// </summary>
        public static string StandardDocumentBusinessLogic__ShowLinksMenuItem__linkItem_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ShowLinksMenuItem__linkItem_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navegar na anotação...
        /// </summary>
        public static string StandardDocumentBusinessLogic__ShowSelectionContextMenu__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__ShowSelectionContextMenu__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remover link.
        /// </summary>
        public static string StandardDocumentBusinessLogic__UnlinkMenuItem__item_Header {
            get {
                return ResourceManager.GetString("StandardDocumentBusinessLogic__UnlinkMenuItem__item_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adicionar...
        /// </summary>
        public static string StopwordListCoordinator__NewStopwordListEditor__primItem__ctor_AddPrimaryItemParameters {
            get {
                return ResourceManager.GetString("StopwordListCoordinator__NewStopwordListEditor__primItem__ctor_AddPrimaryItemParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Você pode sobrescrever as palavras na lista existente, cancelar esta operação ou cancelar a operação para todos os casos de conflito nesta importação..
        /// </summary>
        public static string StopwordListEditor__AskForResolveConflict__content {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O nome da lista existe. Como você gostaria de proceder?.
        /// </summary>
        public static string StopwordListEditor__AskForResolveConflict__main {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__main", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sobrescrever.
        /// </summary>
        public static string StopwordListEditor__AskForResolveConflict__option1 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar.
        /// </summary>
        public static string StopwordListEditor__AskForResolveConflict__option2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sobrescrever tudo.
        /// </summary>
        public static string StopwordListEditor__AskForResolveConflict__option3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancelar tudo.
        /// </summary>
        public static string StopwordListEditor__AskForResolveConflict__option4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__option4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nome da lista já existe.
        /// </summary>
        public static string StopwordListEditor__AskForResolveConflict__title {
            get {
                return ResourceManager.GetString("StopwordListEditor__AskForResolveConflict__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nova lista de palavras.
        /// </summary>
        public static string StopwordListEditor__CreateNewWordList__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criando lista de palavras.
        /// </summary>
        public static string StopwordListEditor__CreateNewWordList__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nova Lista de Palavras.
        /// </summary>
        public static string StopwordListEditor__CreateNewWordList__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__CreateNewWordList__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excluir lista de palavras.
        /// </summary>
        public static string StopwordListEditor__DeleteWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excluir listas de palavras.
        /// </summary>
        public static string StopwordListEditor__DeleteWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A lista &apos;{0}&apos; foi removida.
        /// </summary>
        public static string StopwordListEditor__DeleteWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to As listas de palavras foram removidas.
        /// </summary>
        public static string StopwordListEditor__DeleteWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWordList__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excluindo palavras.
        /// </summary>
        public static string StopwordListEditor__DeleteWords__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salvando palavras.
        /// </summary>
        public static string StopwordListEditor__DeleteWords__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removendo palavras.
        /// </summary>
        public static string StopwordListEditor__DeleteWords__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__DeleteWords__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicar lista de palavras.
        /// </summary>
        public static string StopwordListEditor__DuplicateWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicar listas de palavras.
        /// </summary>
        public static string StopwordListEditor__DuplicateWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A lista &apos;{0}&apos; foi duplicada.
        /// </summary>
        public static string StopwordListEditor__DuplicateWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listas de palavras foram duplicadas.
        /// </summary>
        public static string StopwordListEditor__DuplicateWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__DuplicateWordList__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ativar/Desativar palavra.
        /// </summary>
        public static string StopwordListEditor__EnableDisableWords__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ativar/Desativar múltiplas palavras.
        /// </summary>
        public static string StopwordListEditor__EnableDisableWords__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra &apos;{0}&apos; foi alterada.
        /// </summary>
        public static string StopwordListEditor__EnableDisableWords__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavras foram alteradas.
        /// </summary>
        public static string StopwordListEditor__EnableDisableWords__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__EnableDisableWords__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportar mapa de palavras.
        /// </summary>
        public static string StopwordListEditor__ExportWordList__caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportar múltiplas listas de palavras.
        /// </summary>
        public static string StopwordListEditor__ExportWordList__caption2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arquivo compactado do ATLAS.ti (*.atlzip)|*.atlzip.
        /// </summary>
        public static string StopwordListEditor__ExportWordList__filter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lista &apos;{0}&apos; exportada.
        /// </summary>
        public static string StopwordListEditor__ExportWordList__success {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listas de palavras exportadas.
        /// </summary>
        public static string StopwordListEditor__ExportWordList__success2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__ExportWordList__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importando mapa de palavras.
        /// </summary>
        public static string StopwordListEditor__ImportWordLists__Execute_caption {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importando mapa de palavras.
        /// </summary>
        public static string StopwordListEditor__ImportWordLists__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_savingChangesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar mapa de palavras.
        /// </summary>
        public static string StopwordListEditor__ImportWordLists__Execute_undoTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arquivos compactados do ATLAS.ti (*.atlzip)|*.atlzip.
        /// </summary>
        public static string StopwordListEditor__ImportWordLists__filter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists__filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importar listas de palavras.
        /// </summary>
        public static string StopwordListEditor__ImportWordLists_Execute__parameters__DialogTitle {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists_Execute__parameters__DialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listas de palavras (*.atlzip)|*.atlzip.
        /// </summary>
        public static string StopwordListEditor__ImportWordLists_Execute__parameters__FileTypeFilter {
            get {
                return ResourceManager.GetString("StopwordListEditor__ImportWordLists_Execute__parameters__FileTypeFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alguns arquivos não foram importados. Você deseja vê-los?.
        /// </summary>
        public static string StopwordListEditor__ReportNotImportedFiles {
            get {
                return ResourceManager.GetString("StopwordListEditor__ReportNotImportedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alguns arquivos não foram importados. Você deseja vê-los?.
        /// </summary>
        public static string StopwordListEditor__ReportNotImportedFiles__message {
            get {
                return ResourceManager.GetString("StopwordListEditor__ReportNotImportedFiles__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alguns arquivos não puderam ser importados.
        /// </summary>
        public static string StopwordListEditor__ReportNotImportedFiles__title {
            get {
                return ResourceManager.GetString("StopwordListEditor__ReportNotImportedFiles__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmar.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__get_ConfirmTerm {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_ConfirmTerm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copiar ou mover.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__get_CopyOrMove {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_CopyOrMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copiar ou mover.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__get_CopyOrMove2 {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_CopyOrMove2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copiar ou mover projeto.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onde o projeto está localizado?.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__get_SourceLibraryLocation {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_SourceLibraryLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onde o projeto será colocado?.
        /// </summary>
        public static string SummaryMoveLibraryPageViewModel__get_TargetLibraryLocation {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageViewModel__get_TargetLibraryLocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Onde o projeto será criado?.
        /// </summary>
        public static string SummaryNewLibraryPageViewModel__get_LibraryLocation {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageViewModel__get_LibraryLocation", resourceCulture);
            }
        }
        
        /// <summary>
        /// Looks up a localized string similar to Criar projeto.
        /// </summary>
        public static string SummaryNewLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onde o projeto está localizado?.
        /// </summary>
        public static string SummaryOpenLibraryPageViewModel__get_LibraryLocation {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageViewModel__get_LibraryLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abrir projeto existente.
        /// </summary>
        public static string SummaryOpenLibraryPageViewModel__get_PageTitle {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageViewModel__get_PageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desculpe, ocorreu um problema. Por favor, tente selecionar outro usuário..
        /// </summary>
        public static string SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText", resourceCulture);
            }
        }
        
        public static string SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText2 {
            get {
                return ResourceManager.GetString("SwitchCurrentUserDialogClient__UpdateErrorText__this_ErrorText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documentos.
        /// </summary>
        public static string TableExporter__ExportCooccurrenceTableToExcel__worksheet {
            get {
                return ResourceManager.GetString("TableExporter__ExportCooccurrenceTableToExcel__worksheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtro de palavra.
        /// </summary>
        public static string TableExporter__ExportFilterToExcel__worksheet_Cells_k__1__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportFilterToExcel__worksheet_Cells_k__1__Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportar tabela de avaliação.
        /// </summary>
        public static string TableExporter__ExportTagDocumentHeader__worksheet_Cells_k__2__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentHeader__worksheet_Cells_k__2__Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contagem de documentos.
        /// </summary>
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documentos.
        /// </summary>
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value2 {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quotações.
        /// </summary>
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value3 {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex___mergeCount__Value3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra.
        /// </summary>
        public static string TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex__Value {
            get {
                return ResourceManager.GetString("TableExporter__ExportTagDocumentTableDataGrid__worksheet_Cells_rowIndex___1__columnIndex__Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A tabela de avaliação foi exportada com sucesso..
        /// </summary>
        public static string TagDocumentTable__ExportToExcel__message {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contagem de documentos | Quotações.
        /// </summary>
        public static string TagDocumentTable__ExportToExcel__meta_Binarized {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Binarized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contagem total de quotações.
        /// </summary>
        public static string TagDocumentTable__ExportToExcel__meta_GroundednessText {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_GroundednessText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contagem total de documentos.
        /// </summary>
        public static string TagDocumentTable__ExportToExcel__meta_GroupSizeText {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_GroupSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra.
        /// </summary>
        public static string TagDocumentTable__ExportToExcel__meta_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documentos | Quotações.
        /// </summary>
        public static string TagDocumentTable__ExportToExcel__meta_Values {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__meta_Values", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportar tabela de avaliação.
        /// </summary>
        public static string TagDocumentTable__ExportToExcel__title {
            get {
                return ResourceManager.GetString("TagDocumentTable__ExportToExcel__title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabela de avaliação.
        /// </summary>
        public static string TagDocumentTableViewModel {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra.
        /// </summary>
        public static string TagDocumentTableViewModel__CreateViewModels__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_ {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__CreateViewModels__criterion__ctor_UI_Filters_GenericSimpleTextCriterion_TagViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra.
        /// </summary>
        public static string TagDocumentTableViewModel__CreateViewModels__documentFiltercriterion__ctor_UI_Filters_GenericSimpleTextCriterion_DocumentViewModel_ {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__CreateViewModels__documentFiltercriterion__ctor_UI_Filters_GenericSimpleTextCriterion_DocumentViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nome de protótese.
        /// </summary>
        public static string TagDocumentTableViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__InitializeFilter__this_SearchNameCriterion__ctor_QuotationNameCriterion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavras da tabela foram atualizadas.
        /// </summary>
        public static string TagDocumentTableViewModel__Refresh__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Refresh__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Atualizar palavras de tabela de avaliação.
        /// </summary>
        public static string TagDocumentTableViewModel__Refresh__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__Refresh__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nome do documento.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentName {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nome do documento.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nomes de documentos.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader2 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Documentos.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader3 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoDocumentNameHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nome da protótese.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagName {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nomes de protótese.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader2 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protóteses.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader3 {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTagNameHeader3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to tabela de Avaliacão.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTitle {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_InfoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tabela de Avaliacão de protótese.
        /// </summary>
        public static string TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_ReportTitle {
            get {
                return ResourceManager.GetString("TagDocumentTableViewModel__UseQuotationExportAsExcelCommand_Execute__exporter_ReportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palavra &apos;{0}&apos; é idêntico a &apos;{1}&apos;. O nome será alterado para &apos;{2}&apos;..
        /// </summary>
        public static string TagGroupQueryViewModel__this__Name {
            get {
                return ResourceManager.GetString("TagGroupQueryViewModel__this__Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicar conjunto de palavras.
        /// </summary>
        public static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to foi duplicado..
        /// </summary>
        public static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_successMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicar conjunto de palavras.
        /// </summary>
        public static string TagGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString("TagGroupsManager__DuplicateGroupCommand_Execute__Execute_undoTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to XLS Files (*.xls)|*.xls|XLSX Files (*.xlsx)|*.xlsx.
        /// </summary>
        public static string TagGroupsManager__ExcelExport_Execute__defaults {
            get {
                return ResourceManager.GetString("TagGroupsManager__ExcelExport_Execute__defaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exportar para Excel.
        /// </summary>
        public static string TagGroupsManager__ExcelExport_Execute__defaults2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__ExcelExport_Execute__defaults2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Este conjunto de palavras não pode ser excluído porque algumas de suas palavras têm codificações com duas ou mais protótese e estas previligiam como referência na protótese..
        /// </summary>
        public static string TagGroupsManager__get_NotDeletedGroupReason {
            get {
                return ResourceManager.GetString("TagGroupsManager__get_NotDeletedGroupReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Os seguintes conjuntos de palavras selecionados não puderam ser excluídos porque algumas de suas palavras são codificadas com duas ou mais protótese:.
        /// </summary>
        public static string TagGroupsManager__get_NotDeletedGroupsReason {
            get {
                return ResourceManager.GetString("TagGroupsManager__get_NotDeletedGroupsReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adicionar a itens de protótese.
        /// </summary>
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adicionar a itens de protótese.
        /// </summary>
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__caption2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O item &apos;{0}&apos; foi adicionado ao conjunto de palavras.
        /// </summary>
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Os {0} protótese foram adicionados ao conjunto de palavras.
        /// </summary>
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__success2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adicionar o item &apos;{0}&apos; ao conjunto de palavras &apos;{1}&apos;.
        /// </summary>
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adicionar o item &apos;{0}&apos; ao conjunto de palavras &apos;{1}&apos;.
        /// </summary>
        public static string TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetAddItemsToGroupExecuteWorkInfo__undoText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remover item de protótese.
        /// </summary>
        public static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remover item de protótese.
        /// </summary>
        public static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O item &apos;{0}&apos; foi removido com sucesso a partir do conjunto de palavras selecionado..
        /// </summary>
        public static string TagGroupsManager__GetDeleteItemsExecuteWorkInfo3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GetDeleteItemsExecuteWorkInfo3", resourceCulture);
            }
        }
    }
}
