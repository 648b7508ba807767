namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Custom8.
        /// </summary>
        public static string CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return XamlStrings.ResourceManager.GetString("CodesBrowser__Browser_ItemsList__TagList_CustomContextMenuItems__Array__MenuItem9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show interval text.
        /// </summary>
        public static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show full text.
        /// </summary>
        public static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2 {
            get {
                return XamlStrings.ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0} / {1} codes.
        /// </summary>
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton {
            get {
                return XamlStrings.ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0} {1} codes.
        /// </summary>
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description {
            get {
                return XamlStrings.ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0} {1} codes.
        /// </summary>
        public static string CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Link.
        /// </summary>
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return XamlStrings.ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAME OF RELATION (link type).
        /// </summary>
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAME OF LINK.
        /// </summary>
        public static string CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create word list.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__CreateButton {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 - 3 words.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2 - 4 words.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton2 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COUNT MODE.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count filter.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock2 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4 - 5 words.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock3 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exclude common words?.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock4 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created from context of codes:.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock5 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of words created.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock6 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A maximum of 5 codes creates a word list containing 4 to 5 words..
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock7 {
            get {
                return XamlStrings.ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support for project creators.
        /// </summary>
        public static string CreditControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("CreditControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support for project creators.
        /// </summary>
        public static string CreditControl_EmbeddedDialog_Grid_TextBlock2 {
            get {
                return XamlStrings.ResourceManager.GetString("CreditControl_EmbeddedDialog_Grid_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete project.
        /// </summary>
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton {
            get {
                return XamlStrings.ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the project {0} (ID: {1}) including all data?.
        /// </summary>
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you really want to delete the project {0} (ID:{1}) including all data?.
        /// </summary>
        public static string DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return XamlStrings.ResourceManager.GetString("DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable ICR mode.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog {
            get {
                return XamlStrings.ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not show this message when switching cursor mode again.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In the margin of the main window another cursor mode may be selected..
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return XamlStrings.ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ICR mode has been deactivated.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog2 {
            get {
                return XamlStrings.ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn off the Instant Cursor Reader mode (ICR) in the options menu..
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog3 {
            get {
                return XamlStrings.ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error message.
        /// </summary>
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The control displaying generic list items.
        /// </summary>
        public static string DocumentGroupList_GenericListView {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A collection of custom GridViewColumn instances used to display all availble Properties in the details view.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn used to display a check box along side the property name..
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No description..
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contents are empty..
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A collection of custom GridViewColumn instances used to display all availble Properties in the details view.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for displaying list items with embedded buttons..
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for displaying list items with embedded buttons..
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The control displaying check list items for document groups..
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A collection of custom GridViewColumn items for the details view..
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for displaying a check box with a realtive properity name..
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for single column view (tile/list view)..
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create copy of selected group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GROUP TOOLS.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New group (free).
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New group (smart).
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cloud and text (AND).
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-coding.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to Excel.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to documents.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename group.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete group.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate group.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open in Document Manager.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to Focus Group/Remove from Focus Group.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto-coding.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;File&gt; Export &gt; Document Group List.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A template for defining a Split Button control..
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The status bar.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An item for display in a StatusBar. This element can support the display of any element, and shows grip before if elements are external to the control..
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The arranging panel for visible contents of the item..
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content is here :).
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default StatusBar Scope - Separated.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right bound Scope - Separated.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stretched Scope - Separated.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The UI responsible for displaying all properties related to a document group..
        /// </summary>
        public static string DocumentGroupsManager_GroupManager5 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The control displaying generic list items.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager6 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManager_GroupManager6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit SMART group.
        /// </summary>
        public static string DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocumentGroup__Button {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocum" +
                        "entGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The control displaying generic list items.
        /// </summary>
        public static string DocumentList_GenericListView {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A collection of custom GridViewColumn instances used to display all availble Properties in the details view.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn used to display a check box along side the property name..
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fallback content, usually Text block with text &apos;Warning.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_D" +
                        "ataTemplate_Grid2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No description..
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open the page for this item..
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contents are empty..
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A collection of custom GridViewColumn instances used to display all availble Properties in the details view.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for displaying list items with embedded buttons..
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A collection of custom GridViewColumn instances used to display mini pdf preview as a red greyish box with thumbnail image..
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for displaying list items with embedded buttons..
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinitio" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fallback content, usually Text block with text &apos;Warning.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinitio" +
                        "n_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import transcript.
        /// </summary>
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The document appears highlighted (blue background) in the PDF Viewer when quotations are created from the transcript..
        /// </summary>
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Butto" +
                        "n_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The control displaying check list items for document groups..
        /// </summary>
        public static string DocumentModelList_CheckableListView {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A collection of custom GridViewColumn items for the details view..
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for displaying a check box with a item template..
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefi" +
                        "nition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No fallback content..
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefi" +
                        "nition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for displaying a check box along side the property name..
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefi" +
                        "nition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A custom GridViewColumn for single column view (tile/list view)..
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_Column" +
                        "Definition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No fallback content..
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_Column" +
                        "Definition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open in Document Manager.
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New quotation (without link).
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New analytic memo (without link).
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New article memo (without link).
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New project memo (without link).
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to Focus Group/Remove from Focus Group.
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove filter.
        /// </summary>
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Ar" +
                        "ray__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New quotation (without link).
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate.
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open in Document Manager.
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add to Focus Group/Remove from Focus Group.
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__M" +
                        "enuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DOCUMENT TOOLS.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup {
            get {
                return XamlStrings.ResourceManager.GetString("DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGr" +
                        "oup", resourceCulture);
            }
        }
    }
}
