namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class XamlStrings_ts {
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowDiagram__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ShowTable__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleAutoLayout__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleDisplayIconsTemplate__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_TagsDocumentsTables_TagDocumentTable_Self__PrimaryContentUserControl_RibbonTemplates__ToggleLayoutMode__ToggleButton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__ButtonHeading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__ButtonHeading", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__HelpText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__ButtonPreference__HelpText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__ChooseHelpText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__ChooseHelpText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__DirectoryDialogTitle {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__DirectoryDialogTitle", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__HelpText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__HelpText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongErrorMessage {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongErrorMessage", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongWarnMessage {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__DocumentsPathGroup__TextAnalysisPath__PathTooLongWarnMessage", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__HelpText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__CheckBoxPreference__HelpText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__DescriptionPreference__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__DescriptionPreference__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__Heading {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_ApplicationPreferences__ExperimentalFeaturesGroup__Heading", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_CreateProjectControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_CreateProjectControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__CheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__CheckBox__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TabItem_Content__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TransferBundleTab__TabItem_Content__Grid__Border__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ExportControl_TheExportControl__Grid__TabControl__TransferBundleTab__TabItem_Content__Grid__Border__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ImportProjectControl_TheImportDialog__Grid__TextBlock__Run__Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ImportProjectControl_TheImportDialog__Grid__TextBlock__Run__Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_MergeConflictResultControl__PrimaryContentUserControl_RibbonTemplates__StartMerge__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__EmptyStatesCtrl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__Content {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__Content", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__Grid__ShowAllCheckBox__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_ProjectListControl__UserControl_Resources__ProjectWelcomeWindowItemDataTemplate__Grid__NoChromeButton__Image__ToolTip2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__AbsentContentTitle__TextBlock_Text__MultiBinding__StringFormat {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__AbsentContentTitle__TextBlock_Text__MultiBinding__StringFormat", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ButtonPickMissingContentFolder__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__AbsentContentGroup__ListView_View__GridViewColumn__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Controls_TransferBundleChooserControl_TheTransferBundleChooserControl__Grid__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Dialogs_NewProjectDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Dialogs_NewProjectDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Documents_StandardDocumentRibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__ContentSize__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__ContentSize__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__DataTemplate__Grid__Image__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__DataTemplate__Grid__Image__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_ExportDocumentModelList__GenericListView_DetailsViewColumns__DocumentAccessible__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__Reference__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__Reference__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__TextContent__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_Lists_QuotationList__GenericListView_DetailsViewColumns__TextContent__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__OnlineResources__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__OnlineResources__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__IS__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Help__OnlineGroup__SocialMedia__IS__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__OpenHelp__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__OpenHelp__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__QuickTour__CommandParameter {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__HelpGroup__QuickTour__CommandParameter", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Common_MainRibbon_TheRibbon__Home__New__AddDocuments__MenuItem__Header", resourceCulture);
            }
        }
    }
}
