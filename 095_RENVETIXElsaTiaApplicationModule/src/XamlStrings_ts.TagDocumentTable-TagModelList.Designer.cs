namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_ts {
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__Che" +
                        "ckBox__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__Che" +
                        "ckBox__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__CheckBox__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Binarize__Che" +
                        "ckBox__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodeAsColumns" +
                        "__ToggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CodesAsRows__T" +
                        "oggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnRelativ" +
                        "eFrequencies__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__Spinner {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnSize__S" +
                        "pinner", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ColumnTotals_" +
                        "_CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable" +
                        "__Button__Header", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable" +
                        "__Button__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable__Button__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CompressTable" +
                        "__Button__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotations__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountQuotation" +
                        "s__ToggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__CountWords__To" +
                        "ggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Export__Button" +
                        "", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox__Header {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeader" +
                        "s__CheckBox__Header", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Text {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeader" +
                        "s__CheckBox_ToolTip__ScreenTip__Text", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeaders__CheckBox_ToolTip__ScreenTip__Title {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ExtendedHeader" +
                        "s__CheckBox_ToolTip__ScreenTip__Title", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__FreezeRowHeade" +
                        "rs__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Che" +
                        "ckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Che" +
                        "ckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Normalize__Che" +
                        "ckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Button {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__Refresh__Butto" +
                        "n", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHeaders__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RotateColumnHea" +
                        "ders__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFrequencies__CheckBox_ToolTip__ScreenTip2 {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowRelativeFre" +
                        "quencies__CheckBox_ToolTip__ScreenTip2", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__CheckBox {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__RowTotals__Che" +
                        "ckBox", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionLists__ToggleButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__ShowSelectionL" +
                        "ists__ToggleButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeF" +
                        "requencies__CheckBox_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__CheckBox_ToolTip__ScreenTip__DisableReason {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeF" +
                        "requencies__CheckBox_ToolTip__ScreenTip__DisableReason", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeF" +
                        "requencies__RadioButton", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeFrequencies__RadioButton_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_RibbonTemplates__TableRelativeF" +
                        "requencies__RadioButton_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        public static string TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable__Self__PrimaryContentUserControl_StatusBar__StatusBarItem", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup6 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup6", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_RibbonTab_RibbonGroup7 {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_RibbonTabs_R" +
                        "ibbonTab_RibbonGroup7", resourceCulture);
            }
        }
        
        public static string TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagDocumentTable_PrimaryContentUserControl_PrimaryContentUserControl_StatusBar_S" +
                        "tatusBar_StatusBarItem", resourceCulture);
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
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        public static string TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        public static string TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason {
            get {
                return ResourceManager.GetString("TagGroupManager__RibbonTemplates__Duplicate_Group__Button_DisableReason", resourceCulture);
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
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        public static string TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDef" +
                        "inition", resourceCulture);
            }
        }
        
        public static string TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_Colu" +
                        "mnDefinition", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__A" +
                        "rray__MenuItem", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__A" +
                        "rray__MenuItem2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_GroupItems__TagGroupList_CustomContextMenuItems__A" +
                        "rray__MenuItem3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonContextualTabGroup__TagGroupsManager_Context" +
                        "ualGroup", resourceCulture);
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
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Me" +
                        "nuItem", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Me" +
                        "nuItem2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Dupl" +
                        "icate_Group", resourceCulture);
            }
        }
        
        public static string TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("TagGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_C" +
                        "ustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_C" +
                        "ustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_C" +
                        "ustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_C" +
                        "ustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_GroupItems_TagGroupList_TagGroupList_C" +
                        "ustomContextMenuItems_Array6", resourceCulture);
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
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitB" +
                        "utton", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stac" +
                        "kPanel", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_Stac" +
                        "kPanel2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        public static string TagGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("TagGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        public static string TagGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTagGroup__Button {
            get {
                return ResourceManager.GetString("TagGroupsManagerRibbonTemplates__RibbonTemplateCollection__EditSmartTagGroup__But" +
                        "ton", resourceCulture);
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
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition1", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        public static string TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        public static string TagModelList_CheckableListView {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView", resourceCulture);
            }
        }
        
        public static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        public static string TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("TagModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
    }
}
