namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.I18N {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class XamlStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.Analysis.I18N.XamlStrings", typeof(XamlStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string AddCodeDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        internal static string AddCodeDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        internal static string AddCodeDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText", resourceCulture);
            }
        }
        internal static string AddCodeGroupDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddCodeGroupDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        internal static string AddCodeGroupDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddCodeGroupDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        internal static string AddDocumentDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        internal static string AddDocumentDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        internal static string AddDocumentDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText", resourceCulture);
            }
        }
        internal static string AddUserDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddUserDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }
        internal static string AddUserDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddUserDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__TagsInColumnList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__TagsInColumnList", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__TagsInRowList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__TagsInRowList", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__EmptyDataHint__TextBlock {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__EmptyDataHint__TextBl" +
                        "ock", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnQuotationList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Colu" +
                        "mnQuotationList", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Colu" +
                        "mnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Colu" +
                        "mnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Colu" +
                        "mnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header" +
                        "", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Colu" +
                        "mnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header" +
                        "2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnSimpleQuotationList__SimpleSearchHintText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Colu" +
                        "mnSimpleQuotationList__SimpleSearchHintText", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ColumnActionsButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ColumnActionsButton__MenuItem__Header", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ColumnActionsButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ColumnActionsButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__RowActionsButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__RowActionsButton__MenuItem__Header", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__RowActionsButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__RowActionsButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewColumnStyleButton__MenuItem__Header", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewColumnStyleButton__MenuItem__Header2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewColumnStyleButton__ToolTip", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewRowStyleButton__MenuItem__Header", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewRowStyleButton__MenuItem__Header2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__Dock" +
                        "Panel__StackPanel__ViewRowStyleButton__ToolTip", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQu" +
                        "otationList", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQu" +
                        "otationList__GenericListView_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQu" +
                        "otationList__GenericListView_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationSimpleList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQu" +
                        "otationSimpleList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationSimpleList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQu" +
                        "otationSimpleList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationSimpleList__SimpleSearchHintText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQu" +
                        "otationSimpleList__SimpleSearchHintText", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__CodeCooccurrenceTable_ContextualGroup {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__CodeCoocc" +
                        "urrenceTable_ContextualGroup", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurrenceTable__Data {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurrenceTable" +
                        "__Data", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__" +
                        "CheckBox", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ClusterQuotations__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ClusterQuotations_" +
                        "_CheckBox", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinne" +
                        "r", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__But" +
                        "ton__Header", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__But" +
                        "ton__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__But" +
                        "ton__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__C" +
                        "heckBox__Header", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__C" +
                        "heckBox_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__C" +
                        "heckBox_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__" +
                        "CheckBox", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTable__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTable__Check" +
                        "Box", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropD" +
                        "ownButton", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropD" +
                        "ownButton__MenuItem", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropD" +
                        "ownButton__StackPanel__MenuItem", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropD" +
                        "ownButton__StackPanel__MenuItem2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem3 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropD" +
                        "ownButton__StackPanel__MenuItem3", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoefficient__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoefficient__C" +
                        "heckBox", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCountCheck {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCountCheck", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resources_DataTemplate_Grid_Border_Border_ToolTip_ToolTip_StackPanel {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resources_DataTem" +
                        "plate_Grid_Border_Border_ToolTip_ToolTip_StackPanel", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbon" +
                        "Tab", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbon" +
                        "Tab_RibbonGroup", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbon" +
                        "Tab_RibbonGroup2", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Ribbon" +
                        "Tab_RibbonGroup3", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_ToggleButton {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_C" +
                        "ontrolTemplate_ToggleButton", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusB" +
                        "ar_StatusBarItem", resourceCulture);
            }
        }
        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusB" +
                        "ar_StatusBarItem2", resourceCulture);
            }
        }
        internal static string CoderControl__UserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("CoderControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        internal static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock", resourceCulture);
            }
        }
        internal static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2", resourceCulture);
            }
        }
        internal static string DisableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }
        internal static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }
        internal static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }
        internal static string DisableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }
        internal static string DisableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }
        internal static string EnableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }
        internal static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }
        internal static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }
        internal static string EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog__StackPanel__TextBlock3", resourceCulture);
            }
        }
        internal static string EnableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }
        internal static string EnableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("EnableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }
        internal static string Generic__AddCodersHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddCodersHint__Run__Text", resourceCulture);
            }
        }
        internal static string Generic__AddCodesHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddCodesHint__Run__Text", resourceCulture);
            }
        }
        internal static string Generic__AddCodesToSemanticDomainHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddCodesToSemanticDomainHint__Run__Text", resourceCulture);
            }
        }
        internal static string Generic__AddCodeTemplate__Grid__NoChromeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__AddCodeTemplate__Grid__NoChromeButton__StackPanel__TextBlock", resourceCulture);
            }
        }
        internal static string Generic__AddDocumentsHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddDocumentsHint__Run__Text", resourceCulture);
            }
        }
        internal static string Generic__AddDocumentsShortHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddDocumentsShortHint__Run__Text", resourceCulture);
            }
        }
        internal static string Generic__AddSemanticDomainsHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__AddSemanticDomainsHint__Run__Text", resourceCulture);
            }
        }
        internal static string Generic__AgreementMetricsInfo__Text {
            get {
                return ResourceManager.GetString("Generic__AgreementMetricsInfo__Text", resourceCulture);
            }
        }
        internal static string Generic__AllSemanticDomainsInfo__Text {
            get {
                return ResourceManager.GetString("Generic__AllSemanticDomainsInfo__Text", resourceCulture);
            }
        }
        internal static string Generic__CodersInfo__Text {
            get {
                return ResourceManager.GetString("Generic__CodersInfo__Text", resourceCulture);
            }
        }
        internal static string Generic__CodingInfo__Text {
            get {
                return ResourceManager.GetString("Generic__CodingInfo__Text", resourceCulture);
            }
        }
        internal static string Generic__CodingSingleCodeSemanticDomainWarning__Text {
            get {
                return ResourceManager.GetString("Generic__CodingSingleCodeSemanticDomainWarning__Text", resourceCulture);
            }
        }
        internal static string Generic__CompactDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__CompactDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value" +
                        "", resourceCulture);
            }
        }
        internal static string Generic__DefineSemanticDomainsHint__Run__Text {
            get {
                return ResourceManager.GetString("Generic__DefineSemanticDomainsHint__Run__Text", resourceCulture);
            }
        }
        internal static string Generic__DiversifyingOnlyOneSemanticDomain__Text {
            get {
                return ResourceManager.GetString("Generic__DiversifyingOnlyOneSemanticDomain__Text", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Setter__Value", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources__DataTemplate__Grid__NoChromeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources__DataTemp" +
                        "late__Grid__NoChromeButton__StackPanel__TextBlock", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Setter__Value" +
                        "", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title2 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title2", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu_" +
                        "_MenuItem__Header", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu_" +
                        "_MenuItem__Header2", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu_" +
                        "_MenuItem__Header3", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu_" +
                        "_MenuItem__Header4", resourceCulture);
            }
        }
        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu_" +
                        "_MenuItem__Header5", resourceCulture);
            }
        }
        internal static string Generic__KrippendorffMetricTextToolTip {
            get {
                return ResourceManager.GetString("Generic__KrippendorffMetricTextToolTip", resourceCulture);
            }
        }
        internal static string Generic__OverlappedCodesInCodeDomainWarning__Text {
            get {
                return ResourceManager.GetString("Generic__OverlappedCodesInCodeDomainWarning__Text", resourceCulture);
            }
        }
        internal static string Generic__RelevanceInfo__Text {
            get {
                return ResourceManager.GetString("Generic__RelevanceInfo__Text", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentConta" +
                        "iner__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header6", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header7", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header8", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__" +
                        "Grid_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomain" +
                        "GroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContain" +
                        "er__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomain" +
                        "GroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomain" +
                        "GroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomain" +
                        "GroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomain" +
                        "GroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__Totals__TextBlock_Text {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_Ma" +
                        "trixContainer__Totals__TextBlock_Text", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__CommentaryControl {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__" +
                        "QuotationsPane__Grid__CommentaryControl", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__QuotationPreviewer {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__" +
                        "QuotationsPane__Grid__QuotationPreviewer", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__Grid__CodingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__Grid__Cod" +
                        "ingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextBlock_Text__Mu" +
                        "ltiBinding", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextBlock_ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextBlock_ToolTip", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Bor" +
                        "der__DockPanel__TextBlock", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Bor" +
                        "der__DockPanel__TextBlock2", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Bor" +
                        "der__DockPanel__TextBlock3", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Bor" +
                        "der__DockPanel__TextBlock4", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Bor" +
                        "der__DockPanel__TextBlock5", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Gri" +
                        "d__ExpanderGroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Gri" +
                        "d__ExpanderGroupBox_Header__Grid__TextBlock2", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Gri" +
                        "d__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButton__StackPanel" +
                        "__TextBlock", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Gri" +
                        "d__GroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Gri" +
                        "d__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__StackPanel__Text" +
                        "Block", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Grid__AddCodeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__SemanticDomainGrou" +
                        "pBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Grid__AddCodeButt" +
                        "on__StackPanel__TextBlock", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid" +
                        "__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContaine" +
                        "r__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid" +
                        "__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid" +
                        "__ExpanderGroupBox_ContextMenu__TitledContextMenu2", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid" +
                        "__ExpanderGroupBox_ContextMenu__TitledContextMenu3", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid" +
                        "_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGro" +
                        "upBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer" +
                        "__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGro" +
                        "upBox__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__CodingMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGro" +
                        "upBox__Grid__CodingMetric__Title", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__IdentificationMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGro" +
                        "upBox__Grid__IdentificationMetric__Title", resourceCulture);
            }
        }
        internal static string Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid__PART_MatrixButton__ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid__PART_Matr" +
                        "ixButton__ToolTip", resourceCulture);
            }
        }
        internal static string Generic__SemanticDomainIdentificationInfo__Text {
            get {
                return ResourceManager.GetString("Generic__SemanticDomainIdentificationInfo__Text", resourceCulture);
            }
        }
        internal static string Generic__SemanticDomainsInfo__Text {
            get {
                return ResourceManager.GetString("Generic__SemanticDomainsInfo__Text", resourceCulture);
            }
        }
        internal static string GenericMetricTextToolTip {
            get {
                return ResourceManager.GetString("GenericMetricTextToolTip", resourceCulture);
            }
        }
        internal static string HeaderTooltipControl__UserControl__Grid__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HeaderTooltipControl__UserControl__Grid__StackPanel__TextBlock", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorBlue_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorGreen_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorNone_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ColorRed_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Export_Excel_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Refresh_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_Rotate_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodeAsColumns_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CodesAsRows_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_ColumnTotals_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_CountWords_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Export_Excel_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_Refresh_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_TagDocumentTable_RowTotals_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_Cooc_CoocTable_Title", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Text", resourceCulture);
            }
        }
        internal static string Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_MainRibbon_TagDocumentTable_Title", resourceCulture);
            }
        }
        internal static string MainRibbon__TheRibbon__Analyze__CrossTab__CodesDocumentsTable {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Analyze__CrossTab__CodesDocumentsTable", resourceCulture);
            }
        }
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox24 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox24", resourceCulture);
            }
        }
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox25 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox25", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonContextualTabGroup__Icr_ContextualGroup {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonContextualTabGroup__Icr_ContextualGroup", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTabs__Icr {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTabs__Icr__Report {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__Report", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTabs__Icr__Stats {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__Stats", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTabs__Icr__View {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTabs__Icr__View", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__T" +
                        "oolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__T" +
                        "oolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__T" +
                        "oolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__T" +
                        "oolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__Me" +
                        "nuItem", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__Me" +
                        "nuItem__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__Me" +
                        "nuItem__ToolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__Me" +
                        "nuItem2", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__Me" +
                        "nuItem2__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__Me" +
                        "nuItem2__ToolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__To" +
                        "olTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__To" +
                        "olTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__H" +
                        "eader", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__T" +
                        "oolTip__ScreenTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__T" +
                        "oolTip__ScreenTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Titl" +
                        "e", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__Print__Button__ToolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_T" +
                        "ext", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_T" +
                        "itle", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip" +
                        "_DisableReason", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip" +
                        "_Text", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip" +
                        "_Title", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Di" +
                        "sableReason", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Te" +
                        "xt", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Ti" +
                        "tle", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Tex" +
                        "t", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Tit" +
                        "le", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem__TextBlock2", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_StatusBar__StatusBarItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem2", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_StatusBar__StatusBarItem3 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem3", resourceCulture);
            }
        }
        internal static string MainView__PrimaryContentControl_StatusBar__StatusBarItem4 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_StatusBar__StatusBarItem4", resourceCulture);
            }
        }
        internal static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSeparatorMenuItem {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSe" +
                        "paratorMenuItem", resourceCulture);
            }
        }
        internal static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSe" +
                        "paratorMenuItem2", resourceCulture);
            }
        }
        internal static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuIte" +
                        "m", resourceCulture);
            }
        }
        internal static string RenameSemanticDomainDialog__EmbeddedDialog__Grid__Button__Content {
            get {
                return ResourceManager.GetString("RenameSemanticDomainDialog__EmbeddedDialog__Grid__Button__Content", resourceCulture);
            }
        }
        internal static string RenameSemanticDomainDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("RenameSemanticDomainDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        internal static string TableContentHasBeenChanged_PleaseRefresh_Message {
            get {
                return ResourceManager.GetString("TableContentHasBeenChanged_PleaseRefresh_Message", resourceCulture);
            }
        }
        internal static string TableContentHasBeenChanged_RefreshButton_Label {
            get {
                return ResourceManager.GetString("TableContentHasBeenChanged_RefreshButton_Label", resourceCulture);
            }
        }
        internal static string TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Text", resourceCulture);
            }
        }
        internal static string TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__RibbonTemplates__CountQuotations__ToggleButton__TooTip_Title", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList__GenericListView_" +
                        "CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList__GenericListView_" +
                        "CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__OtherActionsButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPane" +
                        "l__OtherActionsButton__MenuItem__Header", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__OtherActionsButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPane" +
                        "l__OtherActionsButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPane" +
                        "l__ViewStyleButton__MenuItem__Header", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPane" +
                        "l__ViewStyleButton__MenuItem__Header2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPane" +
                        "l__ViewStyleButton__MenuItem__ToolTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPane" +
                        "l__ViewStyleButton__MenuItem__ToolTip2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPane" +
                        "l__ViewStyleButton__ToolTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__EmptyInfo__TextBlock__Run {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__EmptyInfo__TextBlock__Run", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__EmptyInfo__TextBlock__Run2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__EmptyInfo__TextBlock__Run2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__" +
                        "Grid__TextBlock", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__" +
                        "Grid__TextBlock2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__" +
                        "Grid__TextBlock5", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__TagsDocumentsTable_ContextualGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__TagsDocumentsTable" +
                        "_ContextualGroup", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__Che" +
                        "ckBox", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__Che" +
                        "ckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__Che" +
                        "ckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip4 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__Che" +
                        "ckBox_ToolTip__ScreenTip4", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__Header" +
                        "", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolT" +
                        "ip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolT" +
                        "ip__ScreenTip_Text", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolT" +
                        "ip__ScreenTip_Title", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns__ToggleButt" +
                        "on", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__ToggleButton" +
                        "", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencie" +
                        "s__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals__CheckBox", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__He" +
                        "ader", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__To" +
                        "olTip__ScreenTip_Text", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__To" +
                        "olTip__ScreenTip_Title", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotations__ToggleBut" +
                        "ton", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__ToggleButton" +
                        "", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox" +
                        "__Header", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox" +
                        "_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox" +
                        "_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBo" +
                        "x", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolT" +
                        "ip__ScreenTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolT" +
                        "ip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolT" +
                        "ip__ScreenTip2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHeaders__Check" +
                        "Box", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__C" +
                        "heckBox", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__C" +
                        "heckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__C" +
                        "heckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__C" +
                        "heckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__CheckBox", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionLists__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionLists__Toggl" +
                        "eButton", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies_" +
                        "_CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies_" +
                        "_CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies_" +
                        "_RadioButton", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies_" +
                        "_RadioButton_ToolTip__ScreenTip", resourceCulture);
            }
        }
        internal static string TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem", resourceCulture);
            }
        }
        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup", resourceCulture);
            }
        }
        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup5", resourceCulture);
            }
        }
        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup6", resourceCulture);
            }
        }
        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup7", resourceCulture);
            }
        }
        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_Sta" +
                        "tusBarItem", resourceCulture);
            }
        }
        internal static string TheMainRibbon__Analyze__InterCoderTab {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab", resourceCulture);
            }
        }
        internal static string TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement", resourceCulture);
            }
        }
        internal static string TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Text", resourceCulture);
            }
        }
        internal static string TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__InterCoderAgreement_Button__ToolTip_Title", resourceCulture);
            }
        }
        internal static string TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Text", resourceCulture);
            }
        }
        internal static string TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("TheMainRibbon__Analyze__InterCoderTab__IntercoderMode_ToggleButton__ToolTip_Title", resourceCulture);
            }
        }
        internal static string TitleControl__UserControl__Grid__TextBlock__Run {
            get {
                return ResourceManager.GetString("TitleControl__UserControl__Grid__TextBlock__Run", resourceCulture);
            }
        }
        internal static string TitleControl__UserControl__Grid__TextBlock__Run2 {
            get {
                return ResourceManager.GetString("TitleControl__UserControl__Grid__TextBlock__Run2", resourceCulture);
            }
        }
    }
}
