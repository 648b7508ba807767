namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_id {
        
        internal static string Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_TextQuery_HistoryList_ViewTags_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_UserManager_CreateUser_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Ascending_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Descending_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_AlphabeticSort_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReas" +
                        "on", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReas" +
                        "on", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_RecalculateWords_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_Save_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_SpiralLayout_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_TypewriterLayout_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Ascending_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Descending_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_DisableReason", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_WordCountSort_Title", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Text", resourceCulture);
            }
        }
        
        internal static string Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title {
            get {
                return ResourceManager.GetString("Help_ScreenTip_AppModules_Common_TextQuery_HitlistControl_TextSearch_Title", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_Hi" +
                        "tlistControl", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__NewSearch__RadioButton", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioButton {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__RefineSearch__RadioButton", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox_" +
                        "_StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchComment__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchContent__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__Check" +
                        "Box__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__" +
                        "StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox_" +
                        "_StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox_" +
                        "_StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__Stac" +
                        "kPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__Ch" +
                        "eckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox" +
                        "__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__" +
                        "StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__S" +
                        "tackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__Stack" +
                        "Panel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSele" +
                        "ction", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2" +
                        "", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2 {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__St" +
                        "ackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox" +
                        "__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__Sta" +
                        "ckPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__S" +
                        "tackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__St" +
                        "ackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackP" +
                        "anel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__Chec" +
                        "kBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox_" +
                        "_StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__S" +
                        "tackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__St" +
                        "ackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPa" +
                        "nel__TextBlock", resourceCulture);
            }
        }

        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempla" +
                        "teColumn", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn2 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempla" +
                        "teColumn2", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn3 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempla" +
                        "teColumn3", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn4 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempla" +
                        "teColumn4", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn5 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempla" +
                        "teColumn5", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn6 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempla" +
                        "teColumn6", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn7 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempla" +
                        "teColumn7", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup2", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup3", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup4", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup5", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup6", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "_RibbonGroup7", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab" +
                        "2", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_" +
                        "StatusBarItem", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem_StackPanel { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_" +
                        "StatusBarItem_StackPanel", resourceCulture); 
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 { 
            get { 
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_" +
                        "StatusBarItem2", resourceCulture); 
            }
        }
        
        internal static string ImportCodesDialog__EmbeddedDialog__Grid__Description { 
            get { 
                return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__Description", resourceCulture); 
            }
        }
        
        internal static string ImportCodesDialog__EmbeddedDialog__Grid__ImportButton { 
            get { 
                return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__ImportButton", resourceCulture); 
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox { 
            get { 
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox", resourceCulture); 
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2 { 
            get { 
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2", resourceCulture); 
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2 { 
            get { 
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2", resourceCulture); 
            }
        }
        
        internal static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3 { 
            get { 
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3", resourceCulture); 
            }
        }
    }
}
