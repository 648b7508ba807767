namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    public partial class XamlStrings_ts {
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header5", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Links_LinkManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Links_LinkManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Links_LinkManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Links_LinkManager__Manager_ItemsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_MainRibbon_TheRibbon__ToolsSupport__Users__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_MainRibbon_TheRibbon__ToolsSupport__Users__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_MemoGroups_MemoGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_MemoGroups_MemoGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_MemoGroups_MemoGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_MemoGroups_MemoGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_MemoGroups_MemoGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_MemoGroups_MemoGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Memos_MemosManager__Manager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Memos_MemosManager__Manager_GroupsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Memos_MemosManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Memos_MemosManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Memos_MemosManager__Manager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Memos_MemosManager__Manager_GroupsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Memos_MemosManager__Manager_ItemsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Memos_MemosManager__Manager_ItemsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Memos_MemosManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Memos_MemosManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_Memos_MemosManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Memos_MemosManager__Manager_ItemsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViewGroups_NetworkViewGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViewGroups_NetworkViewGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViewGroups_NetworkViewGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViewGroups_NetworkViewGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViewGroups_NetworkViewGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViewGroups_NetworkViewGroupsManager__GroupManager_GroupsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_GroupsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_GroupsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_GroupsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_GroupsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_GroupsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_NetworkViews_NetworkViewsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__Header4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title2", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title3", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Title4", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
    }
}
