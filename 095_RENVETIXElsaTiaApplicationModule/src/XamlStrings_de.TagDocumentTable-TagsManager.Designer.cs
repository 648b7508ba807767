namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_de {

        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Colum" +
                        "nRelativeFrequencies__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Colum" +
                        "nRelativeFrequencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Colum" +
                        "nRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Colum" +
                        "nRelativeFrequencies__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Colum" +
                        "nSize__Spinner", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Colum" +
                        "nTotals__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Compr" +
                        "essTable__Button__Header", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Compr" +
                        "essTable__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Compr" +
                        "essTable__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Count" +
                        "Quotations__ToggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Count" +
                        "Words__ToggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Expor" +
                        "t__Button", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Exten" +
                        "dedHeaders__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Exten" +
                        "dedHeaders__CheckBox_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Exten" +
                        "dedHeaders__CheckBox_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Freez" +
                        "eRowHeaders__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Norma" +
                        "lize__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Norma" +
                        "lize__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Norma" +
                        "lize__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Norma" +
                        "lize__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refre" +
                        "sh__Button", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Rotat" +
                        "eColumnHeaders__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRe" +
                        "lativeFrequencies__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRe" +
                        "lativeFrequencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRe" +
                        "lativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRe" +
                        "lativeFrequencies__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTo" +
                        "tals__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionLists__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowS" +
                        "electionLists__ToggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Table" +
                        "RelativeFrequencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Table" +
                        "RelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Table" +
                        "RelativeFrequencies__RadioButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Table" +
                        "RelativeFrequencies__RadioButton_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarIt" +
                        "em", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_Rib" +
                        "bonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_Rib" +
                        "bonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_Rib" +
                        "bonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_Rib" +
                        "bonTabs_RibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_Rib" +
                        "bonTabs_RibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_Sta" +
                        "tusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDe" +
                        "finition", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDe" +
                        "finition2", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDe" +
                        "finition3", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDe" +
                        "finition4", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_Colu" +
                        "mnDefinition", resourceCulture);
            }
        }
        
        public static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason" +
                        "", resourceCulture);
            }
        }
        
        public static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Text", resourceCulture);
            }
        }
        
        public static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_Title", resourceCulture);
            }
        }
        
        public static string TagGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        public static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns" +
                        "", resourceCulture);
            }
        }
        
        public static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns" +
                        "_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewCo" +
                        "lumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenu" +
                        "Items__Array__MenuItem", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenu" +
                        "Items__Array__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenu" +
                        "Items__Array__MenuItem3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManage" +
                        "r_ContextualGroup", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Explore", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTabs__TagGroups__Report", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button" +
                        "", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitB" +
                        "utton__MenuItem", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitB" +
                        "utton__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupMana" +
                        "ger_Duplicate_Group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport" +
                        "", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGro" +
                        "upList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGro" +
                        "upList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGro" +
                        "upList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGro" +
                        "upList_CustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGro" +
                        "upList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGro" +
                        "up2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGro" +
                        "up3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTempla" +
                        "te_SplitButton", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarI" +
                        "tem", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarI" +
                        "tem_StackPanel", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarI" +
                        "tem_StackPanel2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarI" +
                        "tem2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarI" +
                        "tem3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarI" +
                        "tem4", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarI" +
                        "tem5", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        public static string TagGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTagGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTagGr" +
                        "oup__Button", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView {
            get {
                return ResourceManager.GetString("TagList_GenericListView", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion1", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion2", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion3", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion4", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion5", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinit" +
                        "ion6", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDef" +
                        "inition", resourceCulture);
            }
        }
        
        public static string TagModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView", resourceCulture);
            }
        }
        
        public static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_Colu" +
                        "mnDefinition", resourceCulture);
            }
        }
        
        public static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_Colu" +
                        "mnDefinition2", resourceCulture);
            }
        }
        
        public static string TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_" +
                        "ColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem3", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("TagsManager__Manager_GroupsList__TagGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem4", resourceCulture);
            }
        }
        
        public static string TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagsManager__Manager_ItemsList__TagList_CustomContextMenuItems__Array__M" +
                        "enuItem", resourceCulture);
            }
        }
    }
}
