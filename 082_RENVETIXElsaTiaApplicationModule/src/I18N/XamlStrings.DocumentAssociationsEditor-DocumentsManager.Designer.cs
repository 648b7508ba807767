namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    internal partial class XamlStrings {
        
        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_ListView_ListView_View_GridView {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_ListView_ListView_View_Gri" +
                        "dView", resourceCulture);
            }
        }

        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_Ri" +
                        "bbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_Ri" +
                        "bbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }

        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_Button {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_Ri" +
                        "bbonTemplates_ControlTemplate_Button", resourceCulture);
            }
        }
        
        internal static string DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTemplates_ControlTemplate_ToggleButton {
            get {
                return ResourceManager.GetString("DocumentAssociationsEditor_PrimaryContentUserControl_PrimaryContentUserControl_Ri" +
                        "bbonTemplates_ControlTemplate_ToggleButton", resourceCulture);
            }
        }
        
        internal static string DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content", resourceCulture);
            }
        }

        internal static string DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefini" +
                        "tion", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefini" +
                        "tion2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefini" +
                        "tion3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDe" +
                        "finition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_Co" +
                        "lumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_" +
                        "ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMe" +
                        "nuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMe" +
                        "nuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMe" +
                        "nuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMe" +
                        "nuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManage" +
                        "r_ContextualGroup", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__AutoCoding__GroupManager_Auto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__AutoCoding__GroupManager_Aut" +
                        "o_Coding", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton" +
                        "__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton" +
                        "__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager" +
                        "_Duplicate_Group", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupM" +
                        "anager_FocusGroupAuto_Coding", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_Docu" +
                        "mentGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_Docu" +
                        "mentGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_Docu" +
                        "mentGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_Docu" +
                        "mentGroupList_CustomContextMenuItems_Array4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_Docu" +
                        "mentGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_Docu" +
                        "mentGroupList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_S" +
                        "plitButton", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem" +
                        "_StackPanel", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem" +
                        "_StackPanel2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager5", resourceCulture);
            }
        }
        
        internal static string DocumentGroupsManager_GroupManager6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager6", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_" +
                        "DataTemplate_Grid2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        internal static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinit" +
                        "ion_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDef" +
                        "inition", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDef" +
                        "inition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDef" +
                        "inition2", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_Colu" +
                        "mnDefinition", resourceCulture);
            }
        }
        
        internal static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_Colu" +
                        "mnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem6", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem7", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem8", resourceCulture);
            }
        }
        
        internal static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem9", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem3", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGro" +
                        "up", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Documents__Analyze {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Documents__Analyze", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTabs__Tools__ImportExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools__ImportExport", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem" +
                        "2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem" +
                        "3", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem" +
                        "4", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem" +
                        "5", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AddFileDocuments__SplitButton__MenuItem" +
                        "6", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__DocumentManager_Auto_Coding {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__DocumentManager_Auto_Codin" +
                        "g", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__AutoCoding__MenuItem", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__ClearGlobalDocFilter__Button2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuIt" +
                        "em", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__CreateNewDocuments__SplitButton__MenuIt" +
                        "em2", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DeleteCodings__Button", resourceCulture);
            }
        }
        
        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_BrowseGeoLocation", resourceCulture);
            }
        }

        internal static string DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTemplates__DocumentManager_DocumentContentExport", resourceCulture);
            }
        }
    }
}
