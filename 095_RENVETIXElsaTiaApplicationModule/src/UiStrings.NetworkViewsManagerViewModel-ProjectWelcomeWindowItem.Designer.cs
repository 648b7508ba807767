namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    public partial class UiStrings {
        
        public static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_E" +
                    "xcelExportColumnDefinition", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_ExcelExportColumnDefinition2 {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetExcelExportDefinitions__definition__ctor_E" +
                    "xcelExportColumnDefinition2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title {
            get {
                return ResourceManager.GetString("NetworkViewsManagerViewModel__GetExcelExportMetaData__meta_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__capti" +
                    "on", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__caption2 {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__capti" +
                    "on2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__succe" +
                    "ss", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__success2 {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__succe" +
                    "ss2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoT" +
                    "ext", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoText2 {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__GetRemoveItemsFromGroupExecuteWorkInfo__undoT" +
                    "ext2", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cancelMessage {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_cance" +
                    "lMessage", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savingChangesText {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_savin" +
                    "gChangesText", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_successMessage {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_succe" +
                    "ssMessage", resourceCulture);
            }
        }
        
        public static string NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoTitle {
            get {
                return ResourceManager.GetString(
                    "NetworkViewsManagerViewModel__SetGlobalNetworkFilter_Execute__Execute_undoT" +
                    "itle", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu__item_Header2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__item_Header2", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu4 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu4", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu5 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu5", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu7 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu7", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateContextMenu8 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateContextMenu8", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateMultiSelectionContextMenu {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__CreateMultiSelectionContextMenu2 {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__CreateMultiSelectionContextMenu2", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__caption", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__success", resourceCulture);
            }
        }
        
        public static string NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText {
            get {
                return ResourceManager.GetString("NetworkViewViewModel__GetDeleteItemsExecuteWorkInfo__undoText", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__message {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__message2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message2", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__message3 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message3", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__message4 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message4", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__message5 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message5", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__message6 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message6", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__message7 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__message7", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ReportError__title {
            get {
                return ResourceManager.GetString("NewProjectDialog__ReportError__title", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ValidateWorker {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker", resourceCulture);
            }
        }
        
        public static string NewProjectDialog__ValidateWorker2 {
            get {
                return ResourceManager.GetString("NewProjectDialog__ValidateWorker2", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__Nodes_CollectionChanged__this_SomeText {
            get {
                return ResourceManager.GetString("NodeListViewModel__Nodes_CollectionChanged__this_SomeText", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__SomeTextProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("NodeListViewModel__SomeTextProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__this_Title {
            get {
                return ResourceManager.GetString("NodeListViewModel__this_Title", resourceCulture);
            }
        }
        
        public static string NodeListViewModel__TitleProperty__ctor_PropertyMetadata {
            get {
                return ResourceManager.GetString("NodeListViewModel__TitleProperty__ctor_PropertyMetadata", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName2 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName2", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName3 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName3", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName4 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName4", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName5 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName5", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName6 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName6", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName7 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName7", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName8 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName8", resourceCulture);
            }
        }
        
        public static string NodeTypeConverter__Convert__typeName9 {
            get {
                return ResourceManager.GetString("NodeTypeConverter__Convert__typeName9", resourceCulture);
            }
        }
        
        public static string NodeVM__this_LabelText {
            get {
                return ResourceManager.GetString("NodeVM__this_LabelText", resourceCulture);
            }
        }
        
        public static string NotebookViewModel__LoadChildren__Execute_savingChangesText {
            get {
                return ResourceManager.GetString("NotebookViewModel__LoadChildren__Execute_savingChangesText", resourceCulture);
            }
        }
        
        public static string NotebookViewModel__LoadChildren__Execute_undoTitle {
            get {
                return ResourceManager.GetString("NotebookViewModel__LoadChildren__Execute_undoTitle", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__CodeInVivo {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CodeInVivo", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__CutLinkCommand_Execute__info {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__CutLinkCommand_Execute__info2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__CutLinkCommand_Execute__info3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__CutLinkCommand_Execute__info3", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__NotDeleteEntitiesReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntitiesReason3", resourceCulture);
            }
        }
        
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
        
        public static string ObjectExplorerCommands__NotDeleteEntityReason {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__NotDeleteEntityReason2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__NotDeleteEntityReason3 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__NotDeleteEntityReason3", resourceCulture);
            }
        }
        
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
        
        public static string ObjectExplorerCommands__QuickCoding {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__QuickCoding", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__ReportNotDeleted__title {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title", resourceCulture);
            }
        }
        
        public static string ObjectExplorerCommands__ReportNotDeleted__title2 {
            get {
                return ResourceManager.GetString("ObjectExplorerCommands__ReportNotDeleted__title2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader3", resourceCulture);
            }
        }
        
        public static string ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4 {
            get {
                return ResourceManager.GetString("ObjectExplorerManager__SetRibbonHeader__this_ObjectExplorerRibbonHeader4", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddCopyToClipboradCommand__item_Header", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddExpandMenu__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__item_Header", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddExpandMenu__mainItem_Header", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header2 {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header2", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header3 {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header3", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header4 {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__item_Header4", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__mainItem_Header {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__AddOpenRetrievalToolCommand__mainItem_Header", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string ObjectExplorerTreeViewModel__this__Name {
            get {
                return ResourceManager.GetString("ObjectExplorerTreeViewModel__this__Name", resourceCulture);
            }
        }
        
        public static string OpenQueryToolService__InternalExecute__caption {
            get {
                return ResourceManager.GetString("OpenQueryToolService__InternalExecute__caption", resourceCulture);
            }
        }
        
        public static string OpenTextDocumentService3__CreateDocumentViewerHost__group_Header {
            get {
                return ResourceManager.GetString("OpenTextDocumentService3__CreateDocumentViewerHost__group_Header", resourceCulture);
            }
        }
        
        public static string PDFDocumentBusinessLogic__AddCopyToContextMenu__item_Header {
            get {
                return ResourceManager.GetString("PDFDocumentBusinessLogic__AddCopyToContextMenu__item_Header", resourceCulture);
            }
        }
        
        public static string PDFDocumentRibbonTemplates__SearchDocumentCommand_Execute__Caption {
            get {
                return ResourceManager.GetString("PDFDocumentRibbonTemplates__SearchDocumentCommand_Execute__Caption", resourceCulture);
            }
        }
        
        public static string PercentAgreementCalculation__SetTexts__metric_CoefficientShortText {
            get {
                return ResourceManager.GetString("PercentAgreementCalculation__SetTexts__metric_CoefficientShortText", resourceCulture);
            }
        }
        
        public static string PercentAgreementCalculation_Calculation__Complete__this_SemanticDomain_CoefficientText {
            get {
                return ResourceManager.GetString(
                    "PercentAgreementCalculation_Calculation__Complete__this_SemanticDomain_Coeff" +
                    "icientText", resourceCulture);
            }
        }
        
        public static string PhraseSearchListItem__CreateSynonmsDescription__this_SynonymDescription {
            get {
                return ResourceManager.GetString("PhraseSearchListItem__CreateSynonmsDescription__this_SynonymDescription", resourceCulture);
            }
        }
        
        public static string PhraseSearchListItem__PopulateSynonymComboBox__ctor_SynonymViewModel {
            get {
                return ResourceManager.GetString("PhraseSearchListItem__PopulateSynonymComboBox__ctor_SynonymViewModel", resourceCulture);
            }
        }
        
        public static string PhraseSearchViewModel__ExecuteQuery__Execute_cancelMessage {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__ExecuteQuery__Execute_cancelMessage", resourceCulture);
            }
        }
        
        public static string PhraseSearchViewModel__ExecuteQuery__Execute_caption {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__ExecuteQuery__Execute_caption", resourceCulture);
            }
        }
        
        public static string PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector", resourceCulture);
            }
        }
        
        public static string PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2 {
            get {
                return ResourceManager.GetString("PhraseSearchViewModel__Reload__this_ContextSelector__ctor_RetrievalContextSelector2", resourceCulture);
            }
        }
        
        public static string PinlessAuthenticationStrategy__ProcessContext__formattedAtlasId {
            get {
                return ResourceManager.GetString("PinlessAuthenticationStrategy__ProcessContext__formattedAtlasId", resourceCulture);
            }
        }
        
        public static string PinlessAuthenticationStrategy__ProcessContext__formattedTwitterId {
            get {
                return ResourceManager.GetString("PinlessAuthenticationStrategy__ProcessContext__formattedTwitterId", resourceCulture);
            }
        }
        
        public static string PinlessAuthenticationStrategy__ProcessContext__htmlBody {
            get {
                return ResourceManager.GetString("PinlessAuthenticationStrategy__ProcessContext__htmlBody", resourceCulture);
            }
        }
        
        public static string PreviewerViewModel__FailedOpeningMedium {
            get {
                return ResourceManager.GetString("PreviewerViewModel__FailedOpeningMedium", resourceCulture);
            }
        }
        
        public static string PreviewerViewModel__FailedOpeningMedium2 {
            get {
                return ResourceManager.GetString("PreviewerViewModel__FailedOpeningMedium2", resourceCulture);
            }
        }
        
        public static string ProjectArchivedDialog__InformProjectArchived__text {
            get {
                return ResourceManager.GetString("ProjectArchivedDialog__InformProjectArchived__text", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__SetPassword_Click__dlg_ButtonText {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ButtonText", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__SetPassword_Click__dlg_Subtitle {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Subtitle", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__SetPassword_Click__dlg_Title {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_Title", resourceCulture);
            }
        }
        
        public static string ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction {
            get {
                return ResourceManager.GetString("ProjectInfoControl__SetPassword_Click__dlg_ValidateOldPasswordFunction", resourceCulture);
            }
        }
        
        public static string ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription {
            get {
                return ResourceManager.GetString("ProjectInfoViewModel__CheckIsProjectValid__this_ErrorDescription", resourceCulture);
            }
        }
        
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition", resourceCulture);
            }
        }
        
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition2 {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition2", resourceCulture);
            }
        }
        
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition3 {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition3", resourceCulture);
            }
        }
        
        public static string ProjectListViewModel__UpdateProjectList__item_GroupingDefinition4 {
            get {
                return ResourceManager.GetString("ProjectListViewModel__UpdateProjectList__item_GroupingDefinition4", resourceCulture);
            }
        }
        
        public static string ProjectUnarchivedDialog__InformProjectUnarchived__text {
            get {
                return ResourceManager.GetString("ProjectUnarchivedDialog__InformProjectUnarchived__text", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__CreateContextMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__CreateContextMenu__menu_Title {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu__menu_Title", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__CreateContextMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu2", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__CreateContextMenu3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateContextMenu3", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__CreateExpandMenu {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__CreateExpandMenu2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__CreateExpandMenu2", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model__ctor_EntitiesTreeViewModel2", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model2 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model2", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model3 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model3", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model4 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model4", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model5 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model5", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model6 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model6", resourceCulture);
            }
        }
        
        public static string ProjectViewModel__LoadChildren__model7 {
            get {
                return ResourceManager.GetString("ProjectViewModel__LoadChildren__model7", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__SortChanged__term {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__SortChanged__term2 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term2", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__SortChanged__term3 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term3", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__SortChanged__term4 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__SortChanged__term4", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__containmentInfo {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__containmentInfo", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern10 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern10", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern11 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern11", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern12 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern12", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern13 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern13", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern14 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern14", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern2 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern2", resourceCulture);
            }
        }
        
        public static string ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern3 {
            get {
                return ResourceManager.GetString("ProjectWelcomeWindowItem__UpdateContainmentInfo__pattern3", resourceCulture);
            }
        }
    }
}
