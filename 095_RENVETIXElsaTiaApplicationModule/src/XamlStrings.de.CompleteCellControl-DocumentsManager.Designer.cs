namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N
{
    public partial class XamlStrings_de {
        
        public static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }
        
        public static string CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton2", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock7", resourceCulture);
            }
        }
        
        public static string CreditControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreditControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string CreditControl_EmbeddedDialog_Grid_TextBlock2 {
            get {
                return ResourceManager.GetString("CreditControl_EmbeddedDialog_Grid_TextBlock2", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }
        
        public static string DisableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }
        
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content", resourceCulture);
            }
        }
        
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        public static string DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_Co" +
                        "lumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuIte" +
                        "ms__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuIte" +
                        "ms__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuIte" +
                        "ms__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuIte" +
                        "ms__Array__MenuItem4", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_Co" +
                        "ntextualGroup", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Me" +
                        "nuItem", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Me" +
                        "nuItem2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Dupli" +
                        "cate_Group", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManage" +
                        "r_FocusGroupAuto_Coding", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentG" +
                        "roupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentG" +
                        "roupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentG" +
                        "roupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentG" +
                        "roupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentG" +
                        "roupList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitBu" +
                        "tton", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stac" +
                        "kPanel", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stac" +
                        "kPanel2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager5", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManager_GroupManager6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager6", resourceCulture);
            }
        }
        
        public static string DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocumentGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocumentGr" +
                        "oup__Button", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTe" +
                        "mplate_Grid2", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_Da" +
                        "taTemplate_Grid", resourceCulture);
            }
        }
        
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button", resourceCulture);
            }
        }
        
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_Too" +
                        "lTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefiniti" +
                        "on_DataTemplate_Grid", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefi" +
                        "nition", resourceCulture);
            }
        }
        
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefin" +
                        "ition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em3", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em4", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em6", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em7", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em8", resourceCulture);
            }
        }
        
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em9", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array_" +
                        "_MenuItem", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array_" +
                        "_MenuItem2", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em3", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em4", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuIt" +
                        "em5", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTabs__Documents__Analyze {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Documents__Analyze", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        public static string DocumentsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
    }
}
