#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    public partial class XamlStrings {
        
        public static string SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        public static string SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Description {
            get {
                return ResourceManager.GetString("SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }
        
        public static string SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Title {
            get {
                return ResourceManager.GetString("SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Title", resourceCulture);
            }
        }
        
        public static string SendSuggestionDialog__NormalDialog__Grid__EMailAddress__HintTextBox_Hint__Label {
            get {
                return ResourceManager.GetString("SendSuggestionDialog__NormalDialog__Grid__EMailAddress__HintTextBox_Hint__Label", resourceCulture);
            }
        }
        
        public static string SendSuggestionDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label {
            get {
                return ResourceManager.GetString("SendSuggestionDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label", resourceCulture);
            }
        }
        
        public static string SendSuggestionDialog_NormalDialog_Grid_Button2 {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_Button2", resourceCulture);
            }
        }
        
        public static string SendSuggestionDialog_NormalDialog_Grid_TextBlock {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string SendSuggestionDialog_NormalDialog_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string SendSuggestionDialog_NormalDialog_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_TextBlock3", resourceCulture);
            }
        }
        
        public static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel", resourceCulture);
            }
        }
        
        public static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid", resourceCulture);
            }
        }
        
        public static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid_Grid {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid_Grid", resourceCulture);
            }
        }
        
        public static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock", resourceCulture);
            }
        }
        
        public static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        public static string SimpleListReportDialog__EmbeddedDialog__Grid__Button__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SimpleListReportDialog__EmbeddedDialog__Grid__Button__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab {
            get {
                return ResourceManager.GetString("SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab", resourceCulture);
            }
        }
        
        public static string SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup {
            get {
                return ResourceManager.GetString("SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup", resourceCulture);
            }
        }
        
        public static string SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup2 {
            get {
                return ResourceManager.GetString("SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup2", resourceCulture);
            }
        }
        
        public static string SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup3 {
            get {
                return ResourceManager.GetString("SmartDocumentGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup3", resourceCulture);
            }
        }
        
        public static string SmartDocumentGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEditor_SmartDocumentGroupEditor {
            get {
                return ResourceManager.GetString("SmartDocumentGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEditor" +
                        "_SmartDocumentGroupEditor", resourceCulture);
            }
        }
        
        public static string SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab {
            get {
                return ResourceManager.GetString("SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab", resourceCulture);
            }
        }
        
        public static string SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup {
            get {
                return ResourceManager.GetString("SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup", resourceCulture);
            }
        }
        
        public static string SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup2 {
            get {
                return ResourceManager.GetString("SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup2", resourceCulture);
            }
        }
        
        public static string SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup3 {
            get {
                return ResourceManager.GetString("SmartMemoGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup3", resourceCulture);
            }
        }
        
        public static string SmartMemoGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEditor_SmartMemoGroupEditor {
            get {
                return ResourceManager.GetString("SmartMemoGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEditor_SmartMemoGroupEditor", resourceCulture);
            }
        }
        
        public static string SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEditor_SmartNetworkViewGroupEditor {
            get {
                return ResourceManager.GetString("SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEdit" +
                        "or_SmartNetworkViewGroupEditor", resourceCulture);
            }
        }
        
        public static string SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor {
            get {
                return ResourceManager.GetString("SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor" +
                        "", resourceCulture);
            }
        }
        
        public static string SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor__RibbonGroup {
            get {
                return ResourceManager.GetString("SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor__" +
                        "RibbonGroup", resourceCulture);
            }
        }
        
        public static string SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor__RibbonGroup2 {
            get {
                return ResourceManager.GetString("SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor__" +
                        "RibbonGroup2", resourceCulture);
            }
        }
        
        public static string SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor__RibbonGroup3 {
            get {
                return ResourceManager.GetString("SmartNetworkViewGroupEditor__SmartGroupEditor_RibbonTabs__SmartNetworkViewGroupEditor__" +
                        "RibbonGroup3", resourceCulture);
            }
        }
        
        public static string SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab {
            get {
                return ResourceManager.GetString("SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab", resourceCulture);
            }
        }
        
        public static string SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup {
            get {
                return ResourceManager.GetString("SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup", resourceCulture);
            }
        }
        
        public static string SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup2 {
            get {
                return ResourceManager.GetString("SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup2", resourceCulture);
            }
        }
        
        public static string SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup3 {
            get {
                return ResourceManager.GetString("SmartTagGroupEditor__SmartGroupEditor__SmartGroupEditor_RibbonTabs__RibbonTab__RibbonGroup3", resourceCulture);
            }
        }
        
        public static string SmartTagGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEditor_SmartTagGroupEditor {
            get {
                return ResourceManager.GetString("SmartTagGroupEditor__SmartGroupEditor_RibbonContextualTabGroup__SmartGroupEditor_Smart" +
                        "TagGroupEditor", resourceCulture);
            }
        }
        
        public static string SPSSExport__MainRibbon__RibbonTabItem__RibbonGroupBox_SPSSJob {
            get {
                return ResourceManager.GetString("SPSSExport__MainRibbon__RibbonTabItem__RibbonGroupBox_SPSSJob", resourceCulture);
            }
        }
        
        public static string SPSSExport__RibbonTabItem__RibbonGroupBox {
            get {
                return ResourceManager.GetString("SPSSExport__RibbonTabItem__RibbonGroupBox", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__CheckBox {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__CheckBox", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__CheckBox2", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__CheckBox3 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__CheckBox3", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__CheckBox4 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__CheckBox4", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__CheckBox5 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__CheckBox5", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__ImportButton", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__TextBlock7", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__TextBlock8 {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__TextBlock8", resourceCulture);
            }
        }
        
        public static string SPSSExportDialog__EmbeddedDialog__Grid__Title {
            get {
                return ResourceManager.GetString("SPSSExportDialog__EmbeddedDialog__Grid__Title", resourceCulture);
            }
        }
        
        public static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem", resourceCulture);
            }
        }
        
        public static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem2 {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem2", resourceCulture);
            }
        }
        
        public static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameLinkTarget__Button {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameLinkTarget__Button", resourceCulture);
            }
        }
        
        public static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameQuotation__Button2 {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameQuotation__Button2" +
                        "", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__GoListRadioButton {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__GoListRadioButton", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__StopListRadioButton {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__StopListRadioButton", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu" +
                        "__MenuItem", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu" +
                        "__MenuItem2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTemplateColumn {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTe" +
                        "mplateColumn", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextColumn {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTe" +
                        "xtColumn", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextColumn2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTe" +
                        "xtColumn2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuIt" +
                        "em", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuIt" +
                        "em2", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuIt" +
                        "em3", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuIt" +
                        "em4", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonContextualTabGroup__StopGoList_StopGoList {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonContextualTabGroup__StopGoList_Stop" +
                        "GoList", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__WordLists {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__WordLists", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__Words", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWord__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWord__Button", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWordList__Button", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateWordList__Button", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ExportWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ExportWordList__Button", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ImportWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ImportWordList__Button", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWord__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWord__Button", resourceCulture);
            }
        }
        
        public static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWordList__Button", resourceCulture);
            }
        }
        
        public static string SummaryControl__UserControl__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SummaryControl__UserControl__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string SummaryControl__UserControl__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryControl__UserControl__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string SummaryMoveLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string SurveyImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import {
            get {
                return ResourceManager.GetString("SurveyImport__MainRibbon__RibbonTabItem__RibbonGroupBox_Import", resourceCulture);
            }
        }
        
        public static string SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__ActionButton {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__ActionButton", resourceCulture);
            }
        }
        
        public static string SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("SurveyIportCSVDialog__EmbeddedDialog__Grid__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__CreateButton__TextBlock", resourceCulture);
            }
        }
        
        public static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run {
            get {
                return ResourceManager.GetString("SwitchUserDialog__EmbeddedDialog__Grid__StackPanel__TextBlock__Run", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Text", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Title", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTi" +
                        "p__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTi" +
                        "p__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTi" +
                        "p__Grid__TextBlock5", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__TagsDocumentsTable_ContextualGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__TagsDocumen" +
                        "tsTable_ContextualGroup", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__" +
                        "CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__" +
                        "CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__" +
                        "CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip4 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__" +
                        "CheckBox_ToolTip__ScreenTip4", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
