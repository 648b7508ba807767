namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen
    // novamente com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class XamlStrings_pt {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal XamlStrings_pt() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.XamlStrings.pt", typeof(XamlStrings_pt).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AboutAtlasControl__EmbeddedDialog__Grid__Button {
            get {
                return ResourceManager.GetString("AboutAtlasControl__EmbeddedDialog__Grid__Button", resourceCulture);
            }
        }

        public static string AboutAtlasControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("AboutAtlasControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }

        public static string AboutAtlasControl_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AboutAtlasControl_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }

        public static string ActionPageView__UserControl__Grid__RadioButton {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton", resourceCulture);
            }
        }

        public static string ActionPageView__UserControl__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton2", resourceCulture);
            }
        }

        public static string ActionPageView__UserControl__Grid__RadioButton3 {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__RadioButton3", resourceCulture);
            }
        }

        public static string ActionPageView__UserControl__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ActionPageView__UserControl__Grid__TextBlock", resourceCulture);
            }
        }

        public static string AddCodeDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddCodeDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }

        public static string AddCodeDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText {
            get {
                return ResourceManager.GetString("AddCodeDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText", resourceCulture);
            }
        }

        public static string AddCodeGroupDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddCodeGroupDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddCodeGroupDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddCodeGroupDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }

        public static string AddDocumentControl__UserControl__AddDocumentControlGrid__Border__DocumentPreviewer {
            get {
                return ResourceManager.GetString("AddDocumentControl__UserControl__AddDocumentControlGrid__Border__DocumentPreviewer", resourceCulture);
            }
        }

        public static string AddDocumentDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddDocumentDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddDocumentDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }

        public static string AddDocumentDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__SelectDialogContents__ShowOnlyFilteredItemsText", resourceCulture);
            }
        }

        public static string AddDocumentDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddDocumentDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddDocumentGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddDocumentGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddDocumentGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat", resourceCulture);
            }
        }

        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat2 {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat2", resourceCulture);
            }
        }

        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat3 {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_TextBlock_Text_Binding_Binding_StringFormat3", resourceCulture);
            }
        }

        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }

        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style", resourceCulture);
            }
        }

        public static string AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style_Style_Triggers_DataTrigger {
            get {
                return ResourceManager.GetString("AddDocumentsResultDialog_EmbeddedDialog_Grid_Grid_TextBlock_TextBlock_Style_Style_Style_Triggers_DataTrigger", resourceCulture);
            }
        }

        public static string AddMemoDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddMemoDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddMemoDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddMemoDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddMemoGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddMemoGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddMemoGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddMemoGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddNetworkDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddNetworkDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddNetworkDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddNetworkDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddNetworkViewGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddNetworkViewGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddNetworkViewGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddNetworkViewGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddNodesControl__UserControl__AddNodesControlGrid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddNodesControl__UserControl__AddNodesControlGrid__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddQuotationControl__UserControl__AddQoutationControlGrid__Border__QuotationPreviewer {
            get {
                return ResourceManager.GetString("AddQuotationControl__UserControl__AddQoutationControlGrid__Border__QuotationPreviewer", resourceCulture);
            }
        }

        public static string AddQuotationDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddQuotationDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddQuotationDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddQuotationDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddTagDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddTagDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddTagDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddTagDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddTagGroupDialog__NormalDialog__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddTagGroupDialog__NormalDialog__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddTagGroupDialog__NormalDialog__Title {
            get {
                return ResourceManager.GetString("AddTagGroupDialog__NormalDialog__Title", resourceCulture);
            }
        }

        public static string AddUserDialog__NormalDialog__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("AddUserDialog__NormalDialog__Grid__Button__TextBlock", resourceCulture);
            }
        }

        public static string AddUserDialog__NormalDialog__Grid__Title {
            get {
                return ResourceManager.GetString("AddUserDialog__NormalDialog__Grid__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__MainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__M" +
                        "ainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__MainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__M" +
                        "ainGrid__Results__ResultQuotations__Grid__EmptyStatesControl__Title2", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Description" +
                        "", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__CodeLists__ColumnCodeList__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Description", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__CodeLists__RowCodeList__EmptyStatesControl__Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__Results__Grid__EmptyStatesControl__Description", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__Results__Grid__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Descr" +
                        "iption", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__OverlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Description2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__O" +
                        "verlayGrid__MainGrid__Results__Grid__ResultQuotations__EmptyStatesControl__Descr" +
                        "iption2", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTabs__Main__Visualisation__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__Print__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTabs__Main__Visualisation__Print__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTabs__Main__Visualisation__RotateDiagram__Header" +
                        "", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTabs__Sankey__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTabs__Sankey__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__Scree" +
                        "nTip_Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__ANDOperator__CheckBox__ToolTip__Scree" +
                        "nTip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__FitToWindow__Button__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenT" +
                        "ip_Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__FitToWindow__Button__ToolTip__ScreenT" +
                        "ip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Both__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Both__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Both__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Both__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Gray__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Gray__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Gray__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Gray__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Source__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Source__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Source__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Source__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Target__Header", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Target__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__Target__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__Target__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__ToolTip", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__SplitButton__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__LinkColoringModeSwitchTemplate__Split" +
                        "Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }

        public static string ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__PrimaryContentUserControl_RibbonTemplates__Print__Button__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Analysis_Analytics_CodeCooccurrenceTables_CodeCooccurrenceTable_Self__P" +
                        "rimaryContentUserControl_RibbonTemplates__Print__Button__Header", resourceCulture);
            }
        }
    }
}
