#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N
{
    internal partial class XamlStrings {
        
        internal static string RelationTypeManager__Manager_RibbonTemplates__CodeCode__ToggleButton {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTemplates__CodeCode__ToggleButton", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_RibbonTemplates__HyperLink__ToggleButton {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTemplates__HyperLink__ToggleButton", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_ItemsList_RelationTypeList_RelationTypeList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_ItemsList_RelationTypeList_RelationTypeList_Cu" +
                        "stomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton" +
                        "", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton" +
                        "3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton4 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton" +
                        "4", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton5 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton" +
                        "5", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton6 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton" +
                        "6", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }

        internal static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6
        {
            get
            {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        internal static string RenameRelationTypeDialog__EmbeddedDialog__Grid__RenameButton {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__RenameButton", resourceCulture);
            }
        }
        
        internal static string RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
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
                return ResourceManager.GetString("ReportPresenterWindow__PrimaryContentUserControl_RibbonContextualTabGroup__ReportPr" +
                        "esenter_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Button {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Bu" +
                        "tton", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs" +
                        "_RibbonTab", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs" +
                        "_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemp" +
                        "lates_ControlTemplate_Button", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__NormalDialog__Grid__DockPanel__Button {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__DockPanel__Button", resourceCulture);
            }
        }
        
        internal static string ReportProblemDialog__NormalDialog__Grid__DockPanel__Oldversion__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__DockPanel__Oldversion__TextBlock_Text__MultiBinding", resourceCulture);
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
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBl" +
                        "ock", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock2 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBl" +
                        "ock2", resourceCulture);
            }
        }
        
        internal static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock3 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBl" +
                        "ock3", resourceCulture);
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
                return ResourceManager.GetString("SelectTableDialog_EmbeddedDialog_Grid_Grid_DockPanel_ListView_ListView_View_GridView" +
                        "", resourceCulture);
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
                return ResourceManager.GetString("SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefini" +
                        "tion", resourceCulture);
            }
        }
        
        internal static string SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefini" +
                        "tion2", resourceCulture);
            }
        }
        
        internal static string SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("SplitCodeItemList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefini" +
                        "tion3", resourceCulture);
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
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameLinkTarget__But" +
                        "ton", resourceCulture);
            }
        }
        
        internal static string StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameQuotation__Button2 {
            get {
                return ResourceManager.GetString("StandardDocumentRibbonTemplates__DocumentRibbonTemplatesBase__RenameQuotation__Butt" +
                        "on2", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__GoListRadioButton {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__GoListRadioButton", resourceCulture);
            }
        }
        
        internal static string StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__StopListRadioButton {
            get {
                return ResourceManager.GetString("StopwordListEditor__PrimaryContentUserControl__Grid__StackPanel__StopListRadioButton" +
                        "", resourceCulture);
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
    }
}
