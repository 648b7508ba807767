namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_pt {
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchName__CheckBox", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViewGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchNetworkViews__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchQuotations__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTagGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchTags__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__AuthorSelection", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2 {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__CheckBox2", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2 {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__SearchText__Grid__Label2", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewAll__Button", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewCodeLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewComment__CheckBox", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocumentGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewDocuments__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewFirtsHitOnly__CheckBox", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewHyperLinks__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemoGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewMemos__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewName__CheckBox", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViewGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNetworkViews__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewNone__Button", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewQuotations__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTagGroups__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("HitlistControl__PrimaryContentUserControl_RibbonTemplates__ViewTags__CheckBox__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempl" +
                        "ateColumn", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempl" +
                        "ateColumn2", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn3 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempl" +
                        "ateColumn3", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn4 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempl" +
                        "ateColumn4", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn5 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempl" +
                        "ateColumn5", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn6 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempl" +
                        "ateColumn6", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTemplateColumn7 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_Grid_DataGrid_DataGrid_Columns_DataGridTempl" +
                        "ateColumn7", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b_RibbonGroup", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b_RibbonGroup4", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTa" +
                        "b2", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_" +
                        "StatusBarItem", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_" +
                        "StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        public static string HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("HitlistControl_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_" +
                        "StatusBarItem2", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog__EmbeddedDialog__Grid__Description {
            get {
                return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__Description", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog__EmbeddedDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("ImportCodesDialog__EmbeddedDialog__Grid__ImportButton", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox_TextBlock2", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2 {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_CheckBox2", resourceCulture);
            }
        }
        
        public static string ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3 {
            get {
                return ResourceManager.GetString("ImportCodesDialog_EmbeddedDialog_Grid_Grid_TextBlock3", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__EmbeddedDialog__Grid__CheckBox {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__EmbeddedDialog__Grid__CheckBox", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__EmbeddedDialog__Grid__ImportButton {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__EmbeddedDialog__Grid__ImportButton", resourceCulture);
            }
        }
        
        public static string ImportEvernoteDialog__EmbeddedDialog__Grid__Title {
            get {
                return ResourceManager.GetString("ImportEvernoteDialog__EmbeddedDialog__Grid__Title", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock3", resourceCulture);
            }
        }
        
        public static string ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4 {
            get {
                return ResourceManager.GetString("ImportMobileBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock4", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__TheImportDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ImportProjectControl__TheImportDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text {
            get {
                return ResourceManager.GetString("ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text2 {
            get {
                return ResourceManager.GetString("ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text2", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text3 {
            get {
                return ResourceManager.GetString("ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text3", resourceCulture);
            }
        }
        
        public static string ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text4 {
            get {
                return ResourceManager.GetString("ImportProjectControl__TheImportDialog__Grid__TextBlock__Run__Text4", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text" +
                        "__DataTemplate__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text" +
                        "__DataTemplate__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text" +
                        "__DataTemplate__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text__DataTemplate__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__EmbeddedDialog_Resources__ResourceDictionary__Text" +
                        "__DataTemplate__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__Import_Button__Content {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__Import_Button__Content", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__ArchiveProjectOption__Content {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Ar" +
                        "chiveProjectOption__Content", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__DeleteProjectOption__Content {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__De" +
                        "leteProjectOption__Content", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image__ToolTip {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Im" +
                        "age__ToolTip", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image__ToolTip2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Im" +
                        "age__ToolTip2", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectNameG" +
                        "roup__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__Image__ToolTip {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRena" +
                        "meGroup__Image__ToolTip", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRenameGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__ProjectNameRenameGroup__ProjectRena" +
                        "meGroup__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportQDAProjectDialog__TheDialog__Grid__DockPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ButtonImport {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ButtonImport", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextB" +
                        "lock", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextB" +
                        "lock2", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__ArchiveProjectOption {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup_" +
                        "_ArchiveProjectOption", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__DeleteProjectOption {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup_" +
                        "_DeleteProjectOption", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup_" +
                        "_Grid__Image", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup_" +
                        "_Grid__Image2", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__EmbeddedDialog__Grid__DockPanel__ButtonImport", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__EmbeddedDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__EmbeddedDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__EmbeddedDialog__Grid__Grid__DockPanel__Grid__TextBlock {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__EmbeddedDialog__Grid__Grid__DockPanel__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string ImportVersion7ProjectDialog__EmbeddedDialog__Grid__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("ImportVersion7ProjectDialog__EmbeddedDialog__Grid__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock {
            get {
                return ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTempl" +
                        "ate__StackPanel_ContextMenu__MenuItem_Header__TextBlock", resourceCulture);
            }
        }
        
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock2 {
            get {
                return ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTempl" +
                        "ate__StackPanel_ContextMenu__MenuItem_Header__TextBlock2", resourceCulture);
            }
        }
        
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock3 {
            get {
                return ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTempl" +
                        "ate__StackPanel_ContextMenu__MenuItem_Header__TextBlock3", resourceCulture);
            }
        }
        
        public static string Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTemplate__StackPanel_ContextMenu__MenuItem_Header__TextBlock4 {
            get {
                return ResourceManager.GetString("Internals_WelcomeControl_TheWelcomeControl__UserControl_Resources__ProjectListItemTempl" +
                        "ate__StackPanel_ContextMenu__MenuItem_Header__TextBlock4", resourceCulture);
            }
        }
    }
}
