namespace RENVETIX.ElsaTia.ApplicationModules.Common.I18N {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class XamlStrings_id {
        
        internal static string MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_Ribbon_QuickAccessItems_QuickAccessMenuItem_SplitButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Button", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton2", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton3", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_DropDownButton4", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid2", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid3", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid5 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid5", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_Grid6", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton19", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton20", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton22", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton23", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton25", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton26", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton28", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton29", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton31", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton32", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton34", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton38 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton38", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox_SplitButton8", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox12 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox12", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox13 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox13", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox14 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox14", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox17 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox17", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox2", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox21 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox21", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox22 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox22", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox23 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox23", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox29 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox29", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox6 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox6", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox7 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox7", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox9 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem_RibbonGroupBox9", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem2 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem2", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem3 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem3", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem4 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem4", resourceCulture);
            }
        }
        
        internal static string MainRibbon_Ribbon_RibbonTabItem5 {
            get {
                return ResourceManager.GetString("MainRibbon_Ribbon_RibbonTabItem5", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string MemoGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinit" +
                        "ion", resourceCulture);
            }
        }
        
        internal static string MemoGroupModelList__CheckableListView {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView", resourceCulture);
            }
        }
        
        internal static string MemoGroupModelList__CheckableListView_DetailsViewColumns__MemoCount {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_DetailsViewColumns__MemoCount", resourceCulture);
            }
        }
        
        internal static string MemoGroupModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        internal static string MemoGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoGroupModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__A" +
                        "rray__MenuItem", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__A" +
                        "rray__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_GroupItems__MemoGroupList_CustomContextMenuItems__A" +
                        "rray__MenuItem3", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonContextualTabGroup__MemoGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonContextualTabGroup__MemoGroupsManager_Context" +
                        "ualGroup", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Explore2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Explore2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Report {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTabs__MemoGroups__Report", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Men" +
                        "uItem", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__Men" +
                        "uItem2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplic" +
                        "ate_Group", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__GroupManager_RibbonTemplates__MemoGroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("MemoGroupsManager__GroupManager_RibbonTemplates__MemoGroupManager_ExcelExport", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__RibbonTab__Duplicate_Group_DisableReason {
            get {
                return ResourceManager.GetString("MemoGroupsManager__RibbonTab__Duplicate_Group_DisableReason", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__RibbonTab__Duplicate_Group_Text {
            get {
                return ResourceManager.GetString("MemoGroupsManager__RibbonTab__Duplicate_Group_Text", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager__RibbonTab__Duplicate_Group_Title {
            get {
                return ResourceManager.GetString("MemoGroupsManager__RibbonTab__Duplicate_Group_Title", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_C" +
                        "ustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_C" +
                        "ustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_C" +
                        "ustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_C" +
                        "ustomContextMenuItems_Array5", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_GroupItems_MemoGroupList_MemoGroupList_C" +
                        "ustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup3", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitBut" +
                        "ton", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackP" +
                        "anel", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackP" +
                        "anel2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager2 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager2", resourceCulture);
            }
        }
        
        internal static string MemoGroupsManager_GroupManager3 {
            get {
                return ResourceManager.GetString("MemoGroupsManager_GroupManager3", resourceCulture);
            }
        }
        
        internal static string MemoList__GenericListView_DetailsViewColumns__DensityFrequency {
            get {
                return ResourceManager.GetString("MemoList__GenericListView_DetailsViewColumns__DensityFrequency", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView {
            get {
                return ResourceManager.GetString("MemoList_GenericListView", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        internal static string MemoList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_DisableReason {
            get {
                return ResourceManager.GetString("MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_DisableReason", resourceCulture);
            }
        }
        
        internal static string MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Text {
            get {
                return ResourceManager.GetString("MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Title {
            get {
                return ResourceManager.GetString("MemoManager__RibbonTemplates__DuplicateMemo_Button__ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string MemoModelList__CheckableListView {
            get {
                return ResourceManager.GetString("MemoModelList__CheckableListView", resourceCulture);
            }
        }
        
        internal static string MemoModelList__CheckableListView_DetailsViewColumns__Name {
            get {
                return ResourceManager.GetString("MemoModelList__CheckableListView_DetailsViewColumns__Name", resourceCulture);
            }
        }
        
        internal static string MemoModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition {
            get {
                return ResourceManager.GetString("MemoModelList__CheckableListView_SingleColumnViewColumn__ColumnDefinition", resourceCulture);
            }
        }
        
        internal static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        internal static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        internal static string MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("MemosBrowser__Browser_ItemsList__MemoList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        internal static string MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array4 {
            get {
                return ResourceManager.GetString("MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Arra" +
                        "y4", resourceCulture);
            }
        }
        
        internal static string MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Array5 {
            get {
                return ResourceManager.GetString("MemosBrowser_Browser_Browser_ItemsList_MemoList_MemoList_CustomContextMenuItems_Arra" +
                        "y5", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        internal static string MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("MemosManager__Manager_GroupsList__MemoGroupList_CustomContextMenuItems__Array__MenuI" +
                        "tem2", resourceCulture);
            }
        }
    }
}
