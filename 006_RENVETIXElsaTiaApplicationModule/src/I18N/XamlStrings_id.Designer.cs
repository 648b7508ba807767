namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.I18N
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class XamlStrings_id
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_id()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.Analysis.I18N.XamlStrings.id", typeof(XamlStrings_id).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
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
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText" +
                        "", resourceCulture);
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
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsT" +
                        "ext", resourceCulture);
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
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__" +
                        "TagsInColumnList", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__TagsInRowList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__Ta" +
                        "gsInRowList", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__EmptyDataHint__TextBlock {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__EmptyDataHin" +
                        "t__TextBlock", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnQuotationList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__ColumnQuotationList", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__ColumnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuIt" +
                        "em", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__ColumnQuotationList__GenericListView_CustomContextMenuItems__Array__MenuIt" +
                        "em2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__ColumnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__" +
                        "MenuItem__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__ColumnSimpleQuotationList__GenericListView_CustomContextMenuItems__Array__" +
                        "MenuItem__Header2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__ColumnSimpleQuotationList__SimpleSearchHintText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__ColumnSimpleQuotationList__SimpleSearchHintText", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ColumnActionsButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ColumnActionsButton__MenuItem__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ColumnActionsButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ColumnActionsButton__MenuItem__ToolTip", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__RowActionsButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__RowActionsButton__MenuItem__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__RowActionsButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__RowActionsButton__MenuItem__ToolTip", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__Header2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewColumnStyleButton__MenuItem__ToolTip2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewColumnStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewColumnStyleButton__ToolTip", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__Header2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewRowStyleButton__MenuItem__ToolTip2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__DockPanel__StackPanel__ViewRowStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__DockPanel__StackPanel__ViewRowStyleButton__ToolTip", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationList {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__RowQuotationList", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__RowQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem" +
                        "", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__RowQuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem" +
                        "2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationSimpleList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__RowQuotationSimpleList__GenericListView_CustomContextMenuItems__Array__Men" +
                        "uItem__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationSimpleList__GenericListView_CustomContextMenuItems__Array__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__RowQuotationSimpleList__GenericListView_CustomContextMenuItems__Array__Men" +
                        "uItem__Header2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__RowQuotationSimpleList__SimpleSearchHintText {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotat" +
                        "ions__RowQuotationSimpleList__SimpleSearchHintText", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__CodeCooccurrenceTable_ContextualGroup {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup" +
                        "__CodeCooccurrenceTable_ContextualGroup", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurrenceTable__Data {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTabs__CodeCooccurre" +
                        "nceTable__Data", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSize" +
                        "Columns__CheckBox", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ClusterQuotations__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Cluster" +
                        "Quotations__CheckBox", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSi" +
                        "ze__Spinner", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Compress" +
                        "Table__Button__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Compress" +
                        "Table__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Compress" +
                        "Table__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Export_" +
                        "_Button", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Extended" +
                        "Headers__CheckBox__Header", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Extended" +
                        "Headers__CheckBox_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Extended" +
                        "Headers__CheckBox_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRo" +
                        "wHeaders__CheckBox", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh_" +
                        "_Button", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTable__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateTa" +
                        "ble__CheckBox", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor_" +
                        "_DropDownButton", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor_" +
                        "_DropDownButton__MenuItem", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor_" +
                        "_DropDownButton__StackPanel__MenuItem", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor_" +
                        "_DropDownButton__StackPanel__MenuItem2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor__DropDownButton__StackPanel__MenuItem3 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__SelectColor_" +
                        "_DropDownButton__StackPanel__MenuItem3", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoefficient__CheckBox {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoeff" +
                        "icient__CheckBox", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCountCheck {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowCoun" +
                        "tCheck", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resources_DataTemplate_Grid_Border_Border_ToolTip_ToolTip_StackPanel {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Resour" +
                        "ces_DataTemplate_Grid_Border_Border_ToolTip_ToolTip_StackPanel", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Tabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_ToggleButton {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Ribbon" +
                        "Templates_ControlTemplate_ToggleButton", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Status" +
                        "Bar_StatusBar_StatusBarItem", resourceCulture);
            }
        }

        internal static string CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("CodeCooccurrenceTable_PrimaryContentUserControl_PrimaryContentUserControl_Status" +
                        "Bar_StatusBar_StatusBarItem2", resourceCulture);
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
                return ResourceManager.GetString("Generic__CompactDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Se" +
                        "tter__Value", resourceCulture);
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
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__ControlTemplate_Triggers__DataTrigger__Sette" +
                        "r__Value", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources__DataTemplate__Grid__NoChromeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate__Grid__GroupBox__Grid__ItemsControl_Resources" +
                        "__DataTemplate__Grid__NoChromeButton__StackPanel__TextBlock", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Setter__Value {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__ControlTemplate_Triggers__DataTrigger__Sett" +
                        "er__Value", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__T" +
                        "itle", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__Title2 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox__Grid__MetricView__T" +
                        "itle2", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledCo" +
                        "ntextMenu", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledCo" +
                        "ntextMenu__MenuItem__Header", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledCo" +
                        "ntextMenu__MenuItem__Header2", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledCo" +
                        "ntextMenu__MenuItem__Header3", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledCo" +
                        "ntextMenu__MenuItem__Header4", resourceCulture);
            }
        }

        internal static string Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__FullDocumentViewTemplate2__Grid__ExpanderGroupBox_ContextMenu__TitledCo" +
                        "ntextMenu__MenuItem__Header5", resourceCulture);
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
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate" +
                        "__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r2", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r3", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r4", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r5", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header6 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r6", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header7 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r7", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header8 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Heade" +
                        "r8", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header2", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header3", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header4", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__C" +
                        "ontentContainer__Grid_ContextMenu__TitledContextMenu__MenuItem__Header", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__H" +
                        "eader", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__H" +
                        "eader2", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__H" +
                        "eader3", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Header__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu__MenuItem__H" +
                        "eader4", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__Totals__TextBlock_Text {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__MatrixList__ItemsControl_ItemTemplate__DataTempla" +
                        "te__PART_MatrixContainer__Totals__TextBlock_Text", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__CommentaryControl {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemp" +
                        "late__Grid__QuotationsPane__Grid__CommentaryControl", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemplate__Grid__QuotationsPane__Grid__QuotationPreviewer {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__NoContentMessage__Style__Setter_Value__ControlTemp" +
                        "late__Grid__QuotationsPane__Grid__QuotationPreviewer", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate__Grid__CodingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextBlock_Text__MultiBinding {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__StringFormat__Style__Setter_Value__ControlTemplate_" +
                        "_Grid__CodingsList__ItemsControl_ItemTemplate__DataTemplate__Grid_ToolTip__TextB" +
                        "lock_Text__MultiBinding", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextBlock_ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__" +
                        "MatrixList__ItemsControl_ItemTemplate__DataTemplate__PART_MatrixContainer__TextB" +
                        "lock_ToolTip", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__M" +
                        "etrics__Border__DockPanel__TextBlock", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__M" +
                        "etrics__Border__DockPanel__TextBlock2", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__M" +
                        "etrics__Border__DockPanel__TextBlock3", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock4 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__M" +
                        "etrics__Border__DockPanel__TextBlock4", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__Metrics__Border__DockPanel__TextBlock5 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Grid__M" +
                        "etrics__Border__DockPanel__TextBlock5", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Scroll" +
                        "Viewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Scroll" +
                        "Viewer__Grid__ExpanderGroupBox_Header__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Scroll" +
                        "Viewer__Grid__GroupBox__ItemsControl_Resources__DataTemplate__Grid__AddCoderButto" +
                        "n__StackPanel__TextBlock", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__GroupBox_Header__Grid__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Scroll" +
                        "Viewer__Grid__GroupBox_Header__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Scroll" +
                        "Viewer__Grid__ItemsControl_Resources__DataTemplate__Grid__AddDocumentButton__Sta" +
                        "ckPanel__TextBlock", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Grid__AddCodeButton__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Text__Style__Setter_Value__ControlTemplate__Semant" +
                        "icDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__Gr" +
                        "id__AddCodeButton__StackPanel__TextBlock", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox__DockPanel__ItemsControl_Resources__DataTemplat" +
                        "e__ContentContainer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu2 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu2", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu3 {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid__ExpanderGroupBox_ContextMenu__TitledContextMenu3", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__ScrollViewer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Scro" +
                        "llViewer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__ContentContainer__Grid_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__DockPanel__CodesList__ItemsControl_Resources__DataTemplate__" +
                        "ContentContainer__Grid_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__ExpanderGroupBox_ContextMenu__TitledContextMenu", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__CodingMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__Grid__CodingMetric__Title", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__SemanticDomainGroupBox__Grid__IdentificationMetric__Title {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__Title__Style__Setter_Value__ControlTemplate__Sema" +
                        "nticDomainGroupBox__Grid__IdentificationMetric__Title", resourceCulture);
            }
        }

        internal static string Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid__PART_MatrixButton__ToolTip {
            get {
                return ResourceManager.GetString("Generic__ResourceDictionary__ToolTip__Style__Setter_Value__ControlTemplate__Grid" +
                        "__PART_MatrixButton__ToolTip", resourceCulture);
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
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns" +
                        "_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_AutoSizeColumns" +
                        "_Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotation" +
                        "s_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotations_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ClusterQuotation" +
                        "s_Title", resourceCulture);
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
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColum" +
                        "n_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColumn_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_FreezeFirstColum" +
                        "n_Title", resourceCulture);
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
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Text" +
                        "", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SelectColor_Titl" +
                        "e", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Te" +
                        "xt", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_SetColumnSize_Ti" +
                        "tle", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_" +
                        "Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowCoefficient_" +
                        "Title", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLis" +
                        "ts_Text", resourceCulture);
            }
        }

        internal static string Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLists_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_Analytics_CodeCooccurrenceTable_ShowSelectionLis" +
                        "ts_Title", resourceCulture);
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
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__M" +
                        "enuItem", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__M" +
                        "enuItem__ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__M" +
                        "enuItem__ToolTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__M" +
                        "enuItem2", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__M" +
                        "enuItem2__ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateHolsti__SplitButton__M" +
                        "enuItem2__ToolTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem__ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem__ToolTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem2", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem2__ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__MenuItem2__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__MenuItem2__ToolTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__CalculateKrippendorff__Drop" +
                        "DownButton__ToolTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip" +
                        "_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ExportToExcel__Button__ToolTip" +
                        "_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Te" +
                        "xt", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__FullRefresh__Button__ToolTip_Ti" +
                        "tle", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__" +
                        "MenuItem__Header", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__" +
                        "MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__" +
                        "MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__" +
                        "ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__" +
                        "ToolTip_Title", resourceCulture);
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
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Te" +
                        "xt", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodes__CheckBox__ToolTip_Ti" +
                        "tle", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_" +
                        "Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodings__CheckBox__ToolTip_" +
                        "Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox" +
                        "", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox" +
                        "__ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowCodingsStatistics__CheckBox" +
                        "__ToolTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__Header", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip_" +
                        "_ScreenTip_DisableReason", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip_" +
                        "_ScreenTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDetails__CheckBox__ToolTip_" +
                        "_ScreenTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__" +
                        "ToolTip_DisableReason", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__" +
                        "ToolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowDocumentDetails__CheckBox__" +
                        "ToolTip_Title", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Text {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__T" +
                        "oolTip_Text", resourceCulture);
            }
        }

        internal static string MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__ToolTip_Title {
            get {
                return ResourceManager.GetString("MainView__PrimaryContentControl_RibbonTemplates__ShowQuotations__ToggleButton__T" +
                        "oolTip_Title", resourceCulture);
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
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButto" +
                        "n__GroupSeparatorMenuItem", resourceCulture);
            }
        }

        internal static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButto" +
                        "n__GroupSeparatorMenuItem2", resourceCulture);
            }
        }

        internal static string MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButton__MenuItem {
            get {
                return ResourceManager.GetString("MainView_ICR__PrimaryContentControl_RibbonTemplates__MethodPicker__DropDownButto" +
                        "n__MenuItem", resourceCulture);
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
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList__Generi" +
                        "cListView_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList__GenericListView_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__QuotationList__Generi" +
                        "cListView_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__OtherActionsButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel" +
                        "__StackPanel__OtherActionsButton__MenuItem__Header", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__OtherActionsButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel" +
                        "__StackPanel__OtherActionsButton__MenuItem__ToolTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel" +
                        "__StackPanel__ViewStyleButton__MenuItem__Header", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel" +
                        "__StackPanel__ViewStyleButton__MenuItem__Header2", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel" +
                        "__StackPanel__ViewStyleButton__MenuItem__ToolTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel" +
                        "__StackPanel__ViewStyleButton__MenuItem__ToolTip2", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel__StackPanel__ViewStyleButton__ToolTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__LeftRightGrid__TableGrid__Border__StackPanel__DockPanel" +
                        "__StackPanel__ViewStyleButton__ToolTip", resourceCulture);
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
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Borde" +
                        "r_ToolTip__Grid__TextBlock", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Borde" +
                        "r_ToolTip__Grid__TextBlock2", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Border_ToolTip__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_Resources__CellTemplate__Borde" +
                        "r_ToolTip__Grid__TextBlock5", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__TagsDocumentsTable_ContextualGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonContextualTabGroup__Tags" +
                        "DocumentsTable_ContextualGroup", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequ" +
                        "encies__CheckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequ" +
                        "encies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequ" +
                        "encies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequencies__CheckBox_ToolTip__ScreenTip4 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AbsoluteFrequ" +
                        "encies__CheckBox_ToolTip__ScreenTip4", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColumns__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__AutoSizeColum" +
                        "ns__CheckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__Chec" +
                        "kBox__Header", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__Chec" +
                        "kBox__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__Chec" +
                        "kBox__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__Chec" +
                        "kBox__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns" +
                        "__ToggleButton", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__" +
                        "ToggleButton", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__S" +
                        "pinner", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals_" +
                        "_CheckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable_" +
                        "_Button__Header", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable_" +
                        "_Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable_" +
                        "_Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotatio" +
                        "ns__ToggleButton", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__T" +
                        "oggleButton", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Butto" +
                        "n", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeader" +
                        "s__CheckBox__Header", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeader" +
                        "s__CheckBox_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeader" +
                        "s__CheckBox_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHead" +
                        "ers__CheckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Ch" +
                        "eckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Ch" +
                        "eckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Ch" +
                        "eckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Ch" +
                        "eckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Butto" +
                        "n", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnH" +
                        "eaders__CheckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__Che" +
                        "ckBox", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionLists__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelection" +
                        "Lists__ToggleButton", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelative" +
                        "Frequencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelative" +
                        "Frequencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelative" +
                        "Frequencies__RadioButton", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelative" +
                        "Frequencies__RadioButton_ToolTip__ScreenTip", resourceCulture);
            }
        }

        internal static string TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem", resourceCulture);
            }
        }

        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab", resourceCulture);
            }
        }

        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup5", resourceCulture);
            }
        }

        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup6", resourceCulture);
            }
        }

        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup7", resourceCulture);
            }
        }

        internal static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_St" +
                        "atusBar_StatusBarItem", resourceCulture);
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
