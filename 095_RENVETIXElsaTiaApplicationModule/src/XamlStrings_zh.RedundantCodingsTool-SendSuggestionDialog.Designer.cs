namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class XamlStrings_zh {
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveLeftCodingTem" +
                        "plate__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTem" +
                        "plate__Button", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTem" +
                        "plate__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__RemoveRightCodingTem" +
                        "plate__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTempla" +
                        "te__Button", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTempla" +
                        "te__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowLeftCodingTempla" +
                        "te__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTemplate__Button {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTempl" +
                        "ate__Button", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTemplate__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTempl" +
                        "ate__Button__ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTemplate__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("RedundantCodingsTool__PrimaryContentUserControl_RibbonTemplates__ShowRightCodingTempl" +
                        "ate__Button__ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RelationCategoryList_GenericListView {
            get {
                return ResourceManager.GetString("RelationCategoryList_GenericListView", resourceCulture);
            }
        }
        
        public static string RelationCategoryList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("RelationCategoryList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string RelationCategoryList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("RelationCategoryList_GenericListView_GenericListView_SingleColumnViewColumn", resourceCulture);
            }
        }
        
        public static string RelationTypeEditor__UserControl__RelationTypeInfo__Label {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label", resourceCulture);
            }
        }
        
        public static string RelationTypeEditor__UserControl__RelationTypeInfo__Label2 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label2", resourceCulture);
            }
        }
        
        public static string RelationTypeEditor__UserControl__RelationTypeInfo__Label3 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label3", resourceCulture);
            }
        }
        
        public static string RelationTypeEditor__UserControl__RelationTypeInfo__Label4 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label4", resourceCulture);
            }
        }
        
        public static string RelationTypeEditor__UserControl__RelationTypeInfo__Label5 {
            get {
                return ResourceManager.GetString("RelationTypeEditor__UserControl__RelationTypeInfo__Label5", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_DetailsViewColumns5 {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_DetailsViewColumns5", resourceCulture);
            }
        }
        
        public static string RelationTypeList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("RelationTypeList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager__Manager_RibbonTemplates__ControlTemplate__DropDownButton__Gallery__ListBox_ItemTemplate__DataTemplate__StackPanel__Label {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager__Manager_RibbonTemplates__ControlTemplate__DropDownButto" +
                        "n__Gallery__ListBox_ItemTemplate__DataTemplate__StackPanel__Label", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array" +
                        "__MenuItem", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array" +
                        "__MenuItem2", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_ItemsList__RelationTypeList_CustomContextMenuItems__Array" +
                        "__MenuItem3", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonContextualTabGroup__RelationTypeManager_ContextualGroup {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonContextualTabGroup__RelationTypeManager_Contextual" +
                        "Group", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__New2 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__New2", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__Report {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager__Report", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager3 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager3", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonTabs__RelationTypeManager4 {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTabs__RelationTypeManager4", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonTemplates__CodeCode__ToggleButton {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTemplates__CodeCode__ToggleButton", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonTemplates__HyperLink__ToggleButton {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTemplates__HyperLink__ToggleButton", resourceCulture);
            }
        }
        
        public static string RelationTypeManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem {
            get {
                return ResourceManager.GetString("RelationTypeManager__Manager_RibbonTemplates__SetLineColor__buttonLineColor__MenuItem", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_ItemsList_RelationTypeList_RelationTypeList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_ItemsList_RelationTypeList_RelationTypeList_Custom" +
                        "ContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton3", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton4 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton4", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton5 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton5", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton6 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_RibbonTemplates_ControlTemplate_DropDownButton6", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("RelationTypeManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog__EmbeddedDialog__Grid__RenameButton {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__RenameButton", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog__EmbeddedDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("RenameRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string RenameSemanticDomainDialog__EmbeddedDialog__Grid__Button__Content {
            get {
                return ResourceManager.GetString("RenameSemanticDomainDialog__EmbeddedDialog__Grid__Button__Content", resourceCulture);
            }
        }
        
        public static string RenameSemanticDomainDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RenameSemanticDomainDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string RenumberDocumentsDialog__EmbeddedDialog__Grid__RenumberButton {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog__EmbeddedDialog__Grid__RenumberButton", resourceCulture);
            }
        }
        
        public static string RenumberDocumentsDialog__EmbeddedDialog__Grid__StartNumberEditor {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog__EmbeddedDialog__Grid__StartNumberEditor", resourceCulture);
            }
        }
        
        public static string RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("RenumberDocumentsDialog_EmbeddedDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__PrimaryContentUserControl_RibbonContextualTabGroup__ReportPresenter_ContextualGroup {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__PrimaryContentUserControl_RibbonContextualTabGroup__ReportPresen" +
                        "ter_ContextualGroup", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Button {
            get {
                return ResourceManager.GetString("ReportPresenterWindow__PrimaryContentUserControl_RibbonTemplates__SaveTemplate__Button", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("ReportPresenterWindow_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplat" +
                        "es_ControlTemplate_Button", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__NormalDialog__Grid__DockPanel__Button {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__DockPanel__Button", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__NormalDialog__Grid__DockPanel__Oldversion__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__DockPanel__Oldversion__TextBlock_Text__Multi" +
                        "Binding", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__FeedbackText__HintTextBox_Hint__Label", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog__NormalDialog__Grid__SubHeader {
            get {
                return ResourceManager.GetString("ReportProblemDialog__NormalDialog__Grid__SubHeader", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog_NormalDialog_Grid {
            get {
                return ResourceManager.GetString("ReportProblemDialog_NormalDialog_Grid", resourceCulture);
            }
        }
        
        public static string ReportProblemDialog_NormalDialog_Grid_Button2 {
            get {
                return ResourceManager.GetString("ReportProblemDialog_NormalDialog_Grid_Button2", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock" +
                        "", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock2 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock" +
                        "2", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock3 {
            get {
                return ResourceManager.GetString("ReportSettingsDialog__NormalDialog__Grid__GroupBox__StackPanel__RadioButton__TextBlock" +
                        "3", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox {
            get {
                return ResourceManager.GetString("ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox", resourceCulture);
            }
        }
        
        public static string ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox_GroupBox_Header {
            get {
                return ResourceManager.GetString("ReportSettingsDialog_NormalDialog_Grid_Grid_GroupBox_GroupBox_Header", resourceCulture);
            }
        }
        
        public static string SaveAsControl__UserControl__Grid__ActionButton {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__ActionButton", resourceCulture);
            }
        }
        
        public static string SaveAsControl__UserControl__Grid__ActionButton2 {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__ActionButton2", resourceCulture);
            }
        }
        
        public static string SaveAsControl__UserControl__Grid__NewProjectName {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__NewProjectName", resourceCulture);
            }
        }
        
        public static string SaveAsControl__UserControl__Grid__PassWDControl {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__PassWDControl", resourceCulture);
            }
        }
        
        public static string SaveAsControl__UserControl__Grid__PassWDControl__PasWDCeckbox {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__PassWDControl__PasWDCeckbox", resourceCulture);
            }
        }
        
        public static string SaveAsControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string SaveAsControl__UserControl__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("SaveAsControl__UserControl__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string SaveAsControl_UserControl_Grid_CheckBox_TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl_UserControl_Grid_CheckBox_TextBlock", resourceCulture);
            }
        }
        
        public static string SaveAsControl_UserControl_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl_UserControl_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string SaveAsControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("SaveAsControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string SaveBackupControl__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("SaveBackupControl__UserControl__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel {
            get {
                return ResourceManager.GetString("SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel", resourceCulture);
            }
        }
        
        public static string SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2 {
            get {
                return ResourceManager.GetString("SaveBackupControl_UserControl_Grid_TabControl_TabItem_TabItem_Header_StackPanel2", resourceCulture);
            }
        }
        
        public static string ScopeListView__GenericListView {
            get {
                return ResourceManager.GetString("ScopeListView__GenericListView", resourceCulture);
            }
        }
        
        public static string ScopeListView__GenericListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("ScopeListView__GenericListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        public static string ScopeListView__GenericListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("ScopeListView__GenericListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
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
    }
}
