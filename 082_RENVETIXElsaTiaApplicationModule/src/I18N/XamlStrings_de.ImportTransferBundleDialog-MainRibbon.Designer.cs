namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    internal partial class XamlStrings_de {
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ButtonImport {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ButtonIm" +
                        "port", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectB" +
                        "lockedInfo__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectBlockedInfo__TextBlock2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectB" +
                        "lockedInfo__TextBlock2", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__ArchiveProjectOption {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectM" +
                        "aintainanceGroup__ArchiveProjectOption", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__DeleteProjectOption {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectM" +
                        "aintainanceGroup__DeleteProjectOption", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectM" +
                        "aintainanceGroup__Grid__Image", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__Grid__Image2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectM" +
                        "aintainanceGroup__Grid__Image2", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectMaintainanceGroup__TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog__TheImportDialog__Grid__DockPanel__ProjectM" +
                        "aintainanceGroup__TextBlock", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock" +
                        "", resourceCulture);
            }
        }
        
        internal static string ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("ImportTransferBundleDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock" +
                        "2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl_UserControl_Grid_Button {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_Button", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl_UserControl_Grid_TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string LibraryLocationControl_UserControl_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationControl_UserControl_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Gr" +
                        "id__TextBlock", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Gr" +
                        "id__TextBlock2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Te" +
                        "xtBlock", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__TextBlock2 {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__Border__Grid__Button__Te" +
                        "xtBlock2", resourceCulture);
            }
        }
        
        internal static string LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LibraryLocationWizard__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog__EmbeddedDialog__Grid__OkButton {
            get {
                return ResourceManager.GetString("LicenseKeyDialog__EmbeddedDialog__Grid__OkButton", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("LicenseKeyDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_Hyperlink {
            get {
                return ResourceManager.GetString("LicenseKeyDialog_EmbeddedDialog_Grid_Grid_Grid_TextBlock_Hyperlink", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        internal static string LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("LicenseKeyDialog_EmbeddedDialog_Grid_Grid_TextBlock2", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition10 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition10", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition11 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition11", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition12 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition12", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition13 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition13", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition14 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition14", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition15 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition15", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition16 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition16", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition9 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefi" +
                        "nition9", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView_GenericListView_SingleColumnViewColumn_Colum" +
                        "nDefinition2", resourceCulture);
            }
        }
        
        internal static string LinkList_GenericListView2 {
            get {
                return ResourceManager.GetString("LinkList_GenericListView2", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array" +
                        "__MenuItem", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("LinkManager__Manager_ItemsList__LinkList_CustomContextMenuItems__Array" +
                        "__MenuItem2", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonContextualTabGroup__LinksManager_ContextualGroup {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonContextualTabGroup__LinksManager_Contextual" +
                        "Group", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTabs__Links__Explore {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Explore", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTabs__Links__Report {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__Links__Report", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonIt" +
                        "em_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonItem_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTabs__View__Layout__ShowGroupList__RibbonIt" +
                        "em_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__CodeCode__ToggleButton", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTemplates__FlipLink__Button {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__FlipLink__Button", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__HyperLink__ToggleButton", resourceCulture);
            }
        }
        
        internal static string LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button {
            get {
                return ResourceManager.GetString("LinkManager__Manager_RibbonTemplates__OpenNetworkView__Button", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextM" +
                        "enuItems_Array", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array_MenuItem {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextM" +
                        "enuItems_Array_MenuItem", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextM" +
                        "enuItems_Array2", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_ItemsList_LinkList_LinkList_CustomContextM" +
                        "enuItems_Array3", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup10", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup11", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup8", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup9", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_RibbonTabs_RibbonTab2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_RibbonTabs_RibbonTab2", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6 {
            get {
                return ResourceManager.GetString("LinkManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem6", resourceCulture);
            }
        }
        
        internal static string LocationTableGroupList_GenericListView {
            get {
                return ResourceManager.GetString("LocationTableGroupList_GenericListView", resourceCulture);
            }
        }
        
        internal static string LocationTableGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("LocationTableGroupList_GenericListView_GenericListView_DetailsViewColumn" +
                        "s", resourceCulture);
            }
        }
        
        internal static string LocationTableGroupList_GenericListView_GenericListView_SingleColumnViewColumn {
            get {
                return ResourceManager.GetString("LocationTableGroupList_GenericListView_GenericListView_SingleColumnVie" +
                        "wColumn", resourceCulture);
            }
        }
        
        internal static string LocationTableManager__Manager_ItemsList__LocationTablesList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_ItemsList__LocationTablesList_CustomCont" +
                        "extMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string LocationTableManager__Manager_ItemsList__LocationTablesList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_ItemsList__LocationTablesList_CustomCont" +
                        "extMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string LocationTableManager__Manager_RibbonContextualTabGroup__ADocsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_RibbonContextualTabGroup__ADocsManager_C" +
                        "ontextualGroup", resourceCulture);
            }
        }
        
        internal static string LocationTableManager__Manager_RibbonTemplates__CreateADoc__Button {
            get {
                return ResourceManager.GetString("LocationTableManager__Manager_RibbonTemplates__CreateADoc__Button", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_ItemsList_LocationTablesList_LocationTablesList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_ItemsList_LocationTablesList_Loca" +
                        "tionTablesList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_RibbonTabs_RibbonTab_RibbonGroup4", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("LocationTableManager_Manager_Manager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View__GridView__MultiMediaHeader {
            get {
                return ResourceManager.GetString("LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View__" +
                        "GridView__MultiMediaHeader", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View__GridView__TextHeader {
            get {
                return ResourceManager.GetString("LocationTablePreview__UserControl__Grid__RowViewModels__ListView_View_" +
                        "_GridView__TextHeader", resourceCulture);
            }
        }
        
        internal static string LocationTablePreview_UserControl_Grid_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("LocationTablePreview_UserControl_Grid_ListView_ListView_View_GridView", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns" +
                        "", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_" +
                        "ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_" +
                        "ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_" +
                        "ColumnDefinition_DataTemplate_Grid2", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_" +
                        "ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_" +
                        "ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns_" +
                        "ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_SingleColumnViewCol" +
                        "umn_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_SingleColumnViewCol" +
                        "umn_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string LocationTablesList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("LocationTablesList_GenericListView_GenericListView_SingleColumnViewCol" +
                        "umn_ColumnDefinition_DataTemplate_Grid2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue {
            get {
                return ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Redo__FallbackValue", resourceCulture);
            }
        }
        
        internal static string MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue {
            get {
                return ResourceManager.GetString("MainRibbon__QuickAccessMenuItem__Quick_Undo__FallbackValue", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocumentGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenDocumentsManager__OpenDocum" +
                        "entGroupsManagerMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelationTypeEditorMI2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenLinksManager__OpenRelation" +
                        "TypeEditorMI2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenMemosManager__OpenMemoGroup" +
                        "sManagerMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNetworkViewGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenNetworkViewsManager__OpenNe" +
                        "tworkViewGroupsManagerMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__Men" +
                        "uItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__MenuItem3 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenObjectExplorerManager__Men" +
                        "uItem3", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenQuotationManager", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsManagerMI {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Managers__OpenTagsManager__OpenTagGroupsM" +
                        "anagerMI", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Button {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Button", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__NavCodes {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavCodes", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__NavDocuments {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__NavDocuments", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuI" +
                        "tem", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenuItem2 {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__GroupSeparatorMenu" +
                        "Item2", resourceCulture);
            }
        }
        
        internal static string MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem {
            get {
                return ResourceManager.GetString("MainRibbon__TheRibbon__Home__Navigators__Navigate__MenuItem", resourceCulture);
            }
        }
    }
}
