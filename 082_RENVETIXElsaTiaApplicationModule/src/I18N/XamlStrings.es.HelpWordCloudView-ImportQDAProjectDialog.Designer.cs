namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_es {
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title" +
                        "", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Disabl" +
                        "eReason", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title" +
                        "", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Disab" +
                        "leReason", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text" +
                        "", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Titl" +
                        "e", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason" +
                        "", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReas" +
                        "on", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableRea" +
                        "son", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title {
            get {
                return XamlStrings_es.ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistContro" +
                        "l_HitlistControl", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton" +
                        "", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioButton {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioBut" +
                        "ton", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__Check" +
                        "Box__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBo" +
                        "x", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBo" +
                        "x", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups_" +
                        "_CheckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__Chec" +
                        "kBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__Che" +
                        "ckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__Che" +
                        "ckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox" +
                        "__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox" +
                        "", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGrou" +
                        "ps__CheckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__C" +
                        "heckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__Ch" +
                        "eckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__Che" +
                        "ckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox" +
                        "__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Auth" +
                        "orSelection", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Chec" +
                        "kBox", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Chec" +
                        "kBox2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Labe" +
                        "l", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Labe" +
                        "l2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckB" +
                        "ox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox" +
                        "", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__" +
                        "CheckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__Check" +
                        "Box__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__Che" +
                        "ckBox", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__Check" +
                        "Box__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__Chec" +
                        "kBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__" +
                        "StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroup" +
                        "s__CheckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__Ch" +
                        "eckBox__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__Check" +
                        "Box__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__Check" +
                        "Box__StackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__S" +
                        "tackPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGrid" +
                        "TemplateColumn", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGrid" +
                        "TemplateColumn2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn3 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGrid" +
                        "TemplateColumn3", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn4 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGrid" +
                        "TemplateColumn4", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn5 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGrid" +
                        "TemplateColumn5", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn6 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGrid" +
                        "TemplateColumn6", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn7 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGrid" +
                        "TemplateColumn7", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup3", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup4", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup5", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup6", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab_RibbonGroup7", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_Rib" +
                        "bonTab2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Stat" +
                        "usBar_StatusBarItem", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Stat" +
                        "usBar_StatusBarItem_StackPanel", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_Stat" +
                        "usBar_StatusBarItem2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog__EmbeddedDialog__Grid__Description {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__Description", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog__EmbeddedDialog__Grid__ImportButton {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__ImportButton", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3 {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2 {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3 {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4 {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameGroup__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__Proj" +
                        "ectNameGroup__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__Proj" +
                        "ectRenameGroup__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return XamlStrings_es.ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock", XamlStrings_es.resourceCulture);
            }
        }
    }
}
