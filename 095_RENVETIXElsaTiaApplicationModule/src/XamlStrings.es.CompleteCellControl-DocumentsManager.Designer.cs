namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_es {
        
        /// <summary>
        ///   Busca una cadena traducida similar a Closes this dialog with the &quot;OK&quot; result.
        /// </summary>
        public static string CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CompleteCellControl__UserControl__Border_ToolTip__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create.
        /// </summary>
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create free code(s) by using a combination of Codes and PDs.
        /// The individual free codes are connected with a letter (e. g., free code &quot;Joy&quot; of the &quot;Happiness&quot; code and &quot;Anger&quot; of the &quot;Affect&quot; PD).
        /// 
        ///In addition to the letter, a numeric postfix is added. 2 has the meaning &quot;NOT&quot;, 3 represents &quot;UNCITED&quot;.
        ///The remaining digits represent the so-called property type modes. For example, 001 means &quot;Equals&quot;, 010 &quot;Begins with&quot;.
        /// [rest of string was truncated]&quot;;.
        /// </summary>
        public static string CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog__NormalDialog__Grid__DockPanel__Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create.
        /// </summary>
        public static string CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("CreateFreeCodesDialog_NormalDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create.
        /// </summary>
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a New relation type name:.
        /// </summary>
        public static string CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a New relation type name:.
        /// </summary>
        public static string CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock {
            get {
                return ResourceManager.GetString("CreateRelationTypeDialog_EmbeddedDialog_Grid_Grid_TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__CreateButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__CreateButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Selected individual codes.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Codes by shortcut (e. g. 4* or 4drc).
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__RadioButton2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__RadioButton2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a For creating a word list, please either:.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Select one or more codes or
        ///create a code in the code manager first..
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock2 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a The embedded source will be swipped out (kept as backups) and all attached files will be re-embedded to reduce
        /// the file size of the exchange unit..
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock3 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Upload transcripts to cloud.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock4 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Upload to cloud..
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock5 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a For creating a word list, please either:.
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock6 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Select one or more codes or
        ///create a code in the code manager first..
        /// </summary>
        public static string CreateWordListDialog__NormalDialog__Grid__TextBlock7 {
            get {
                return ResourceManager.GetString("CreateWordListDialog__NormalDialog__Grid__TextBlock7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Credit.
        /// </summary>
        public static string CreditControl__EmbeddedDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("CreditControl__EmbeddedDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete.
        /// </summary>
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__DeleteButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Do you really wish to delete the selected project?
        ///This action can not be undone..
        /// </summary>
        public static string DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock {
            get {
                return ResourceManager.GetString("DeleteProjectDialog__TheDialog__Grid__DockPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Delete.
        /// </summary>
        public static string DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2 {
            get {
                return ResourceManager.GetString("DeleteProjectDialog_EmbeddedDialog_Grid_Grid_DockPanel_TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Disable ICR mode?.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Intercoder reliability (ICR) is switched on.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a You are about to switch off the intercoder reliability mode (ICR) which will delete all versions
        ///of the primary documents, saving only the master versions of each document..
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog__StackPanel__TextBlock2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Disable ICR mode?.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog2 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Master version only.
        /// </summary>
        public static string DisableIcrModeDialog__AtlasDialog3 {
            get {
                return ResourceManager.GetString("DisableIcrModeDialog__AtlasDialog3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a OK.
        /// </summary>
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__Button__Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a This document group already exists. Try entering a different name..
        /// </summary>
        public static string DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock {
            get {
                return ResourceManager.GetString("DocumentGroupErrorDialog__NormalDialog__Grid__TextBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Double click to edit. Use the Activate command / [Enter key] to view project document member(s)..
        /// </summary>
        public static string DocumentGroupList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name;Filter.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Filter.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Modify date.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Filter.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document group.
        /// </summary>
        public static string DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Double click to rename..
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document group.
        /// </summary>
        public static string DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentGroupModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Set Filter....
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Edit Filter....
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create Smart Group....
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Network View....
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_GroupItems__DocumentGroupList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document Groups.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonContextualTabGroup__DocumentGroupsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Explore.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Explore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Report.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTabs__DocumentGroups__Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a New Normal Group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateNormalGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a New Smart Group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create Incognito List.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__CreateSmartGroup__SplitButton__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Duplicate Group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__DuplicateGroup__GroupManager_Duplicate_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Open Focused Auto Coding.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__FocusGroupAutoCoding__GroupManager_FocusGroupAuto_Coding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Excel Export.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__GroupManager_ExcelExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Open Group.
        /// </summary>
        public static string DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManager__GroupManager_RibbonTemplates__OpenManager__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Set Filter....
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Edit Filter....
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create Smart Group....
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Network View....
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Others....
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_GroupItems_DocumentGroupList_DocumentGroupList_CustomContextMenuItems_Array7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Manager.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Group.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Report.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Explore.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTabs_RibbonTab_RibbonGroup5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Create Incognito List.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_RibbonTemplates_ControlTemplate_SplitButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Status.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Total:.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Selected:.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem_StackPanel2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Mode.
        /// </summary>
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
        
        /// <summary>
        ///   Busca una cadena traducida similar a Level.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Range.
        /// </summary>
        public static string DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5 {
            get {
                return ResourceManager.GetString("DocumentGroupsManager_GroupManager_GroupManager_StatusBar_StatusBar_StatusBarItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Manager.
        /// </summary>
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
        
        /// <summary>
        ///   Busca una cadena traducida similar a Edit Locked Smart Group.
        /// </summary>
        public static string DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocumentGroup__Button {
            get {
                return ResourceManager.GetString("DocumentGroupsManagerRibbonTemplates__DocumentRibbonTemplatesBase__EditSmartDocumentGroup__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Double click to edit. Use the Activate command / [Enter key] to post the selected item..
        /// </summary>
        public static string DocumentList_GenericListView {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name;Size;Modify date;Document folder;Grounded;Density;Links.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Size.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Modify date.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document folder.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Grounded.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Density.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Links.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns_ColumnDefinition7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns2 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Size.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns3 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document folder.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_DetailsViewColumns4 {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_DetailsViewColumns4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentList_GenericListView_GenericListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Import.
        /// </summary>
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Import Interview Transcripts.
        /// </summary>
        public static string DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTip__ScreenTip {
            get {
                return ResourceManager.GetString("DocumentManagerRibbonTemplates__RibbonTemplateCollection__ImportTranscript__Button_ToolTip__ScreenTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Double click to rename..
        /// </summary>
        public static string DocumentModelList_CheckableListView {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name;Size.
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Size.
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2 {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_DetailsViewColumns_ColumnDefinition2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Document.
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Name.
        /// </summary>
        public static string DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid {
            get {
                return ResourceManager.GetString("DocumentModelList_CheckableListView_CheckableListView_SingleColumnViewColumn_ColumnDefinition_DataTemplate_Grid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Edit Content....
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Auto-code....
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Edit Content....
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Auto-code....
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Others....
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Search in current List....
        /// </summary>
        public static string DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9 {
            get {
                return ResourceManager.GetString("DocumentsBrowser__Browser_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Set Filter....
        /// </summary>
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Edit Filter....
        /// </summary>
        public static string DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Edit Content....
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Network View....
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Auto-code....
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Others....
        /// </summary>
        public static string DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Documents.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonContextualTabGroup__DocumentsManager_ContextualGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Analyze.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTabs__Documents__Analyze {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Documents__Analyze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Search.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTabs__Search {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Search.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTabs__Search2 {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Search2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Busca una cadena traducida similar a Tools.
        /// </summary>
        public static string DocumentsManager__Manager_RibbonTabs__Tools {
            get {
                return ResourceManager.GetString("DocumentsManager__Manager_RibbonTabs__Tools", resourceCulture);
            }
        }
    }
}
