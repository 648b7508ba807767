/*
 * Supplies localized UI text as read-only static string properties, one property per named
 * resource entry. Every getter takes the same path: it calls GetString on the class's shared
 * ResourceManager with a string literal equal to its own property name and the shared
 * resourceCulture, then returns the result unchanged. The two shared members are the only state
 * involved, and no property depends on another, so they can be read in any order. ResourceManager
 * has to be usable before any getter is first read. The keys cluster by prefix into per-screen
 * groups: context menus, empty-state panels and ribbon tool entries for several managers.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.I18N.I18N {
    
    
    public partial class XamlStrings_zh {
        
        /// <summary>
        /// This is the first of four tooltip keys for the custom context-menu items of the document
        /// group list. The unsuffixed name is the first entry, and the numbered ones that follow
        /// (2, 3, 4) are separate resource entries. A caller that picks a tooltip by position must
        /// map position one to the name without a number.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip {
            get {
                // The key passed to GetString matches the property name character for character,
                // in this getter and in every other one in the class. The literal is not derived
                // from the name, for example through nameof. So renaming the property keeps the
                // old lookup, and editing only the literal silently redirects the property to
                // another entry or to none. The compiler checks neither case.
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// No value is cached anywhere in this class. Reading this property twice performs two
        /// separate GetString calls. Reading ToolTip2 never touches the entry behind the unsuffixed
        /// ToolTip, so each numbered variant can be edited or removed independently.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip2 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip2", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the third tooltip of the group-list set. Its key differs from its neighbours
        /// only in the trailing digit, so a typo in that digit would quietly return a sibling's
        /// text instead of failing.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip3 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip3", resourceCulture);
            }
        }
        
        /// <summary>
        /// ToolTip4 closes the group-list tooltip set at four entries. A fifth menu item in that
        /// list would need a new property and a matching resource key; nothing here produces one
        /// automatically.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_GroupsList__DocumentGroupList_CustomContextMenuItems__Array__MenuItem__ToolTip4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property starts the empty-state trio for the document items list: Description,
        /// HelpLinkText and Title. The Memos, MemoGroups, NetworkViews and NetworkViewGroups blocks
        /// further down repeat the same three-key shape. The LinkManager block provides only two of
        /// the three.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Description", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter returns text only. Whatever target the help link opens is not part of this
        /// entry, so changing the displayed wording here leaves any navigation behaviour untouched.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__HelpLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Title completes the document items empty-state trio. As with every getter here, whatever
        /// GetString yields for a missing key, null included, reaches the caller unchanged, because
        /// nothing checks or substitutes the value.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsEmptyState__EmptyStatesControl__Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The document items list has five context-menu Header keys (unsuffixed through 5) but
        /// only four ToolTip keys (unsuffixed through 4). Code that pairs header N with tooltip N
        /// therefore finds no tooltip counterpart for Header5 in this class.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header2 is the second menu header in the document items list. It is independent of
        /// Header and of the group-list keys above, even though the trailing segments look alike.
        /// </summary>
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
        
        /// <summary>
        /// Header4 is the last header in this set that still has a same-numbered ToolTip4 below.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Header5 is the only fifth-numbered key in the whole class. No ToolTip5 exists for the
        /// items list.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header5 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__Header5", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key shares its trailing segments with the group-list tooltip at the top of the
        /// class. The middle segment (ItemsList__DocumentList instead of
        /// GroupsList__DocumentGroupList) makes it a distinct entry, so translating one does not
        /// translate the other.
        /// </summary>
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
        
        /// <summary>
        /// ToolTip4 ends the items-list tooltip set at four, one fewer than the header set directly
        /// above.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_ItemsList__DocumentList_CustomContextMenuItems__Array__MenuItem__ToolTip4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the outer Header of the Text_Analysis entry in the document manager's
        /// RetrievalTool ribbon template. The keys that follow insert a MenuItem segment and belong
        /// to nested items. The two keys at the end of this block, without MenuItem, cover the
        /// outer element's own tooltip.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The nested menu items come in sets of four with matching suffixes: Header (unsuffixed,
        /// 2, 3, 4), ScreenTip_Text (unsuffixed, 2, 3, 4) and ScreenTip_Title (unsuffixed, 2, 3,
        /// 4). For every item from 1 to 4, a header, a screen-tip text and a screen-tip title exist
        /// under the same suffix.
        /// </summary>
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
        
        /// <summary>
        /// This is the screen-tip body text for the first nested menu item. Its title counterpart
        /// is the unsuffixed ScreenTip_Title further down, not the property next to it. Text and
        /// title are listed in separate runs of four.
        /// </summary>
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
        
        /// <summary>
        /// ScreenTip_Text4 ends the body-text run. Its title partner is ScreenTip_Title4 at the end
        /// of the following run.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_Text4", resourceCulture);
            }
        }
        
        /// <summary>
        /// The screen-tip title run starts here, mirroring the text run above entry for entry.
        /// Adding a fifth menu item would need new keys in all three runs to keep the sets aligned.
        /// </summary>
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
        
        /// <summary>
        /// Without the MenuItem segment, this tooltip text belongs to the outer Text_Analysis
        /// element. It has no numbered variants and no DisableReason key, unlike the Object
        /// Explorer counterpart at the end of the class.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the outer element's screen-tip title, the last key of the document manager's
        /// ribbon block.
        /// </summary>
        public static string ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_Documents_DocumentsManager__Manager_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        /// The LinkManager empty state exposes only HelpLinkText and Title; no Description key for
        /// it exists in this class. Code that builds every empty-state panel from the full trio
        /// would have no entry to read here for the description.
        /// </summary>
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
        
        /// <summary>
        /// This is the only MainRibbon key in the class: a single header string with no tooltip or
        /// numbered variants.
        /// </summary>
        public static string ApplicationModules_Managers_MainRibbon_TheRibbon__ToolsSupport__Users__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_MainRibbon_TheRibbon__ToolsSupport__Users__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MemoGroups keys use the GroupManager segment and only a GroupsEmptyState. Memos and
        /// NetworkViews use Manager and carry both GroupsEmptyState and ItemsEmptyState. The exact
        /// segment spelling matters, because a key with Manager in place of GroupManager is a
        /// different entry.
        /// </summary>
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
        
        /// <summary>
        /// This property opens the Memos groups empty-state trio. It is followed by a separate
        /// items empty-state trio, so Memos has six empty-state keys in all: two panels with three
        /// texts each.
        /// </summary>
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
        
        /// <summary>
        /// This is the Memos items empty-state trio. Its keys differ from the groups trio above
        /// only in ItemsEmptyState versus GroupsEmptyState.
        /// </summary>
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
        
        /// <summary>
        /// The NetworkViewGroups block has the same shape as MemoGroups: a GroupManager segment and
        /// one groups empty-state trio.
        /// </summary>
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
        
        /// <summary>
        /// The NetworkViews block matches the Memos block: a groups trio followed by an items trio
        /// under the Manager segment.
        /// </summary>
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
        
        /// <summary>
        /// The items empty state for NetworkViews is the third text set for that screen's list
        /// area. It is independent of the groups trio just above.
        /// </summary>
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
        
        /// <summary>
        /// The Object Explorer block repeats the RetrievalTool Text_Analysis ribbon keys under its
        /// own PrimaryContentUserControl prefix. These are separate entries from the document
        /// manager's, so editing one set never changes the other. Besides the same Header, Text and
        /// Title runs, this block adds ScreenTip_DisableReason keys, which the document manager
        /// block lacks.
        /// </summary>
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__Header", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property begins the four nested menu headers of the Object Explorer Text_Analysis
        /// entry. The numbering follows the same unsuffixed, 2, 3, 4 pattern as the document
        /// manager block.
        /// </summary>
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
        
        /// <summary>
        /// This property starts a run of four DisableReason keys, one per nested menu item, in the
        /// same suffix order as the headers. It sits before the Text and Title runs, so each item
        /// here has four texts: header, disable reason, screen-tip text and screen-tip title.
        /// </summary>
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
        
        /// <summary>
        /// DisableReason4 ends the run and pairs with Header4, ScreenTip_Text4 and ScreenTip_Title4
        /// in this block.
        /// </summary>
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason4 {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__MenuItem__ToolTip__ScreenTip_DisableReason4", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the Object Explorer screen-tip body text run for the nested items, parallel to
        /// the document manager run but stored under a different key.
        /// </summary>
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
        
        /// <summary>
        /// The screen-tip title run is the last of the four parallel runs for the Object Explorer
        /// nested items.
        /// </summary>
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
        
        /// <summary>
        /// This is the outer element's DisableReason. It has no counterpart under the document
        /// manager prefix, which makes it the one outer-level key unique to the Object Explorer
        /// block.
        /// </summary>
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_DisableReason {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_DisableReason", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the outer element's screen-tip body text. Like its document manager twin, it has
        /// no numbered variants.
        /// </summary>
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Text", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the last property of the class and the outer screen-tip title for the Object
        /// Explorer Text_Analysis entry. It follows the same pattern as every getter: a key literal
        /// equal to the property name, the shared culture, and no caching.
        /// </summary>
        public static string ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title {
            get {
                return ResourceManager.GetString("ApplicationModules_Managers_ObjectExplorer_ObjectExplorerManager__PrimaryContentUserControl_RibbonTemplates__RetrievalTool__DocumentManager_Text_Analysis__ToolTip__ScreenTip_Title", resourceCulture);
            }
        }
    }
}
