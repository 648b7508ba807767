namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_es {
        
        internal static string RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string RenumberDocumentsDialog__EmbeddedDialog__Grid__RenumberButton {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog__EmbeddedDialog__Grid__RenumberButton", resourceCulture);
            }
        }
        
        internal static string RenumberDocumentsDialog__EmbeddedDialog__Grid__StartNumberEditor {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog__EmbeddedDialog__Grid__StartNumberEditor", resourceCulture);
            }
        }
        
        internal static string RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow__PrimaryContentUserControl_RibbonContextualTabGroup__ReportPresenter_ContextualGroup {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__PrimaryContentUserControl_RibbonContextualTabGroup__ReportPresenter" +
                        "_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Button {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Button", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbo" +
                        "nTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_C" +
                        "ontrolTemplate_Button", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__NormalDialog__Grid__DockPanel__Button {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__DockPanel__Button", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__NormalDialog__Grid__DockPanel__Oldversion__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__DockPanel__Oldversion__TextBlock_Text__MultiBinding" +
                        "", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__NormalDialog__Grid__SubHeader {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__SubHeader", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog_NormalDialog_Grid {
            get {
                return ResourceManager.GetString("ReportProblemDialog_NormalDialog_Grid", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog_NormalDialog_Grid_Button2 {
            get {
                return ResourceManager.GetString("ReportProblemDialog_NormalDialog_Grid_Button2", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock2 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock2", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock3 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock3", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox {
            get {
                return ResourceManager.GetString("ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox_GroupBox_Header {
            get {
                return ResourceManager.GetString("ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox_GroupBox_Header", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__UserControl__Grid__NewProjectName {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__NewProjectName", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__UserControl__Grid__PassWDControl {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__PassWDControl", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__UserControl__Grid__PassWDControl__PasWDCeckbox {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__PassWDControl__PasWDCeckbox", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SaveAsControl__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SaveAsControl_UserControl_Grid_CheckBox_TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl_UserControl_Grid_CheckBox_TextBlock", resourceCulture);
            }
        }
        
        internal static string SaveAsControl_UserControl_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl_UserControl_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string SaveAsControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string SaveBackupControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SaveBackupControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        internal static string SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        internal static string ScopeListView__GenericListView {
            get {
                return ResourceManager.GetString("ScopeListView__GenericListView", resourceCulture);
            }
        }
        
        internal static string ScopeListView__GenericListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("ScopeListView__GenericListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        internal static string ScopeListView__GenericListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("ScopeListView__GenericListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        internal static string SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Description {
            get {
                return ResourceManager.GetString("SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }
        
        internal static string SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Title {
            get {
                return ResourceManager.GetString("SelectMergeCodeTargetDialog__EmbeddedDialog__Grid__DockPanel__Title", resourceCulture);
            }
        }
        
        internal static string SelectTableDialog__TheDialog__Grid__DockPanel__SelectButton {
            get {
                return ResourceManager.GetString("SelectTableDialog__TheDialog__Grid__DockPanel__SelectButton", resourceCulture);
            }
        }
        
        internal static string SelectTableDialog_EmbeddedDialog_Grid_Grid_DockPanel_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("SelectTableDialog_EmbeddedDialog_Grid_Grid_DockPanel_ListView_ListView_View_GridView", resourceCulture);
            }
        }
        
        internal static string SendSuggestionDialog__NormalDialog__Grid__EMailAddress__HintTextBox_Hint__Label {
            get {
                return ResourceManager.GetString("SendSuggestionDialog__NormalDialog__Grid__EMailAddress__HintTextBox_Hint__Label", resourceCulture);
            }
        }
        
        internal static string SendSuggestionDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label {
            get {
                return ResourceManager.GetString("SendSuggestionDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label", resourceCulture);
            }
        }
        
        internal static string SendSuggestionDialog_NormalDialog_Grid_Button2 {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_Button2", resourceCulture);
            }
        }
        
        internal static string SendSuggestionDialog_NormalDialog_Grid_TextBlock {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string SendSuggestionDialog_NormalDialog_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string SendSuggestionDialog_NormalDialog_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("SendSuggestionDialog_NormalDialog_Grid_TextBlock3", resourceCulture);
            }
        }
        
        internal static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel", resourceCulture);
            }
        }
        
        internal static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid", resourceCulture);
            }
        }
        
        internal static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid_Grid {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_Grid_Grid", resourceCulture);
            }
        }
        
        internal static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock", resourceCulture);
            }
        }
        
        internal static string SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("SetMemoTypeDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        internal static string SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string SplitCodeItemList_CheckableListView3 {
            get {
                return ResourceManager.GetString("SplitCodeItemList_CheckableListView3", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__Button {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__Button", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__Button__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__Button__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__Button__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__Button__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__Button2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__Button2", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__Button3 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__Button3", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__CheckBox {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__Description {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__Description", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__KeepCodeCheckedBox {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__KeepCodeCheckedBox", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__QuotationPreviewer {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__QuotationPreviewer", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__ShowMemosBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__ShowMemosBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__ShowNetworkViewsBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__ShowNetworkViewsBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__ShowQueriesBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__ShowQueriesBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__ShowQuotationsBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__ShowQuotationsBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__ShowTagGroupsBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__ShowTagGroupsBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__ShowTagsBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__ShowTagsBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SplitCodesDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("SplitCodesDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        
        internal static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__Button {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__Button", resourceCulture);
            }
        }
        
        internal static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem", resourceCulture);
            }
        }
        
        internal static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem2 {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__AutoCoding__MenuItem2", resourceCulture);
            }
        }
        
        internal static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameLinkTarget__Button {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameLinkTarget__Button", resourceCulture);
            }
        }
        
        internal static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameQuotation__Button2 {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameQuotation__Button2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__GoListRadioButton {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__GoListRadioButton", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__StopListRadioButton {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__StopListRadioButton", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock3", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__TextBlock4", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__Me" +
                        "nuItem", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__WordListList__ListView_ContextMenu__Me" +
                        "nuItem2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTemplateColumn {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTempla" +
                        "teColumn", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextColumn {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextCo" +
                        "lumn", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextColumn2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_Columns__DataGridTextCo" +
                        "lumn2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem2 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem2" +
                        "", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem3 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem3" +
                        "", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem4 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem4" +
                        "", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem5 {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__Words__DataGrid_ContextMenu__MenuItem5" +
                        "", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonContextualTabGroup__StopGoList_StopGoList {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonContextualTabGroup__StopGoList_StopGoLis" +
                        "t", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__WordLists {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__WordLists", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__Words {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTabs__StopGoList__Words", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWord__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWord__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DeleteWordList__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__DuplicateWordList__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ExportWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ExportWordList__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ImportWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__ImportWordList__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWord__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWord__Button", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWordList__Button {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl_RibbonTemplates__NewWordList__Button", resourceCulture);
            }
        }
        
        internal static string SummaryControl__UserControl__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("SummaryControl__UserControl__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string SummaryControl__UserControl__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryControl__UserControl__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SummaryMoveLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryMoveLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SummaryNewLibraryPageView__BaseSummaryPageView__Grid__TextBlock2", resourceCulture);
            }
        }
        
        internal static string SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SummaryOpenLibraryPageView__BaseSummaryPageView__Grid__TextBlock", resourceCulture);
            }
        }
    }
}
