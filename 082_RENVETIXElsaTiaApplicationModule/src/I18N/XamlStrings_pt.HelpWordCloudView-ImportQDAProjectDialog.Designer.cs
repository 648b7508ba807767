namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class XamlStrings_pt {
        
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
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Ascending_DisableReason", resourceCulture);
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
                return ResourceManager.GetString("Help_ScreenTip_AppModule_Common_WordCloudView_CharacterCountSort_Descending_DisableReason", resourceCulture);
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
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonContextualTabGroup__HitlistControl_HitlistControl", resourceCulture);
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
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchCodeLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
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
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocumentGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchDocuments__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchHyperLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemoGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchMemos__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2", resourceCulture);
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
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateC" +
                        "olumn", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateC" +
                        "olumn2", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn3 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateC" +
                        "olumn3", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn4 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateC" +
                        "olumn4", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn5 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateC" +
                        "olumn5", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn6 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateC" +
                        "olumn6", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn7 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateC" +
                        "olumn7", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup2", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup3", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup4", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup5", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup6", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_R" +
                        "ibbonGroup7", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_St" +
                        "atusBarItem", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_St" +
                        "atusBarItem_StackPanel", resourceCulture);
            }
        }
        
        internal static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_St" +
                        "atusBarItem2", resourceCulture);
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
        
        internal static string ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3", resourceCulture);
            }
        }
        
        internal static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameGr" +
                        "oup__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGr" +
                        "oup__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
    }
}
